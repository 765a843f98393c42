using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブログクラス
    /// </summary>
    [Serializable]
    public class CJobLogInfo
    {
        /// <summary>
        /// ジョブ実行ID
        /// </summary>
        public string JobExecuteID { get; set; }

        /// <summary>
        /// ジョブID
        /// </summary>
        public string JobID { get; set; }

        /// <summary>
        /// ファンクション種別
        /// </summary>
        public string FuncKind { get; set; }

        /// <summary>
        /// ジョブ名
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// アカウント（Windows）
        /// </summary>
        public string AccountWindows { get; set; }

        /// <summary>
        /// アカウント（データ活用）
        /// </summary>
        public string AccountDataNature { get; set; }

        /// <summary>
        /// 親プロセス
        /// </summary>
        public string Parent { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime DateTimeEnd { get; set; }

        /// <summary>
        /// 実行ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// ジョブ詳細ログへのリンク
        /// </summary>
        public string LinkJobDetailedInfo { get; set; }

        
        /// <summary>
        /// Starts with a line break. Labels are padded with full-width spaces so the colons line
        /// up. Null properties print as empty text.
        /// </summary>
        public string GetDetailMessage()
        {
            string strText = string.Format("\r\nジョブ実行ID　：{0}\r\nジョブID　　　：{1}\r\nジョブ名　　　：{2}\r\n親プロセス　　：{3}\r\nジョブ詳細ログ：{4}",
                this.JobExecuteID, this.JobID, this.JobName, this.Parent, this.LinkJobDetailedInfo
            );
            return strText;
        }
    }

    /// <summary>
    /// ジョブ詳細ログクラス
    /// </summary>
    [Serializable]
    public class CJobLogDetailedInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 実行ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// モジュール
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        public CExceptionString ExceptionString { get; set; }
        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CJobLogDetailedInfo()
        {
            // ID
            this.ID = "";
            // Level
            this.Level = 60;
            // 実行ステータス
            this.Status = "";
            // Module
            this.Module = "";
            // 概要
            this.Summary = "";
            // 例外情報
            this.ExceptionString = new CExceptionString();
        }

        /// <summary>
        /// Each field goes under its own heading. Level shows 60 unless set, and DateTime uses the
        /// current culture's format.
        /// </summary>
        public string GetDebugString()
        {
            string strText = string.Format("\r\n■ID\r\n{0}\r\n\r\n■Level\r\n{1}\r\n\r\n■DateTime\r\n{2}\r\n\r\n■Status\r\n{3}\r\n\r\n■Module\r\n{4}\r\n\r\n■Summary\r\n{5}\r\n",
                this.ID, this.Level, this.DateTime.ToString(), this.Status, this.Module, this.Summary
            );
            return strText;
        }

        /// <summary>
        /// Relies on ExceptionString being non-null, which the constructor ensures unless a caller
        /// assigns null.
        /// </summary>
        public string GetDetailMessage()
        {
            string strM = this.Summary;

            // When all three exception fields are empty, only the Summary is returned, as-is,
            // including a null Summary.
            if (string.IsNullOrEmpty(this.ExceptionString.Source) && string.IsNullOrEmpty(this.ExceptionString.Message) && string.IsNullOrEmpty(this.ExceptionString.StackTrace))
                return strM;

            return string.Format("\r\n{0}\r\n\r\n■Source\u3000\u3000：\r\n{1}\r\n\r\n■Message \u3000：\r\n{2}\r\n\r\n■StackTrace：\r\n{3}",
                    strM, this.ExceptionString.Source, this.ExceptionString.Message, this.ExceptionString.StackTrace);
        }

    }


    /// <summary>
    /// 操作ログクラス
    /// </summary>
    [Serializable]
    public class COperationLogInfo
    {
        /// <summary>
        /// ログクライアントID
        /// </summary>
        public string LogClientID { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時（文字列）
        /// </summary>
        public string DateTimeString { get; set; }

        /// <summary>
        /// アカウント（Windows）
        /// </summary>
        public string AccountWindows { get; set; }

        /// <summary>
        /// アカウント（データ活用）
        /// </summary>
        public string AccountDataNature { get; set; }

        /// <summary>
        /// 操作ログカテゴリ（列挙子）
        /// </summary>
        public CLogInfo.EOpeLogCategory OpeLogCategory { get; set; }

        /// <summary>
        /// 操作ログカテゴリ（文字列）
        /// </summary>
        public string OpeLogCategoryString { get; set; }

        /// <summary>
        /// 操作種別
        /// </summary>
        public string OperationKind { get; set; }

        /// <summary>
        /// 操作ファイルパス
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        public string Detail { get; set; }
    }

    /// <summary>
    /// システムログ管理のログクラス
    /// </summary>
    [Serializable]
    public class CSystemLogInfo
    {
        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時（文字列）
        /// </summary>
        public string DateTimeString { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// モジュール
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 機能
        /// </summary>
        public string Function { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        public string DetailMessage { get; set; }

        /// <summary>
        /// 例外情報の文字列.
        /// </summary>
        public CExceptionString ExceptionString { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSystemLogInfo()
        {
            // 例外情報
            this.ExceptionString = new CExceptionString();
        }

        /// <summary>
        /// Always emits all four sections separated by blank lines, even when some are empty.
        /// </summary>
        public string GetDetailMessage()
        {
            string strM = string.Format("{0}\r\n\r\n{1}\r\n\r\n{2}\r\n\r\n{3}",
                this.DetailMessage, this.ExceptionString.Source, this.ExceptionString.Message, this.ExceptionString.StackTrace);
            return strM;
        }
    }

    /// <summary>
    /// ユーザアクセスログ
    /// </summary>
    [Serializable]
    public class CUserAccessLogInfo
    {
        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時（文字列）
        /// </summary>
        public string DateTimeString { get; set; }

        /// <summary>
        /// ユーザアクセスログカテゴリ（列挙子）
        /// </summary>
        public CLogInfo.EUserAccessLogCategory UserAccessLogCategory { get; set; }

        /// <summary>
        /// ユーザアクセスログカテゴリ（文字列）
        /// </summary>
        public string UserAccessLogCategoryString { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// アカウント(Windows)
        /// </summary>
        public string AccountWindows { get; set; }

        /// <summary>
        /// アカウント(データ活用)
        /// </summary>
        public string AccountDataNature { get; set; }

        /// <summary>
        /// ＩＰアドレス
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// ログオンＩＤ
        /// </summary>
        public string LogonID { get; set; }

        /// <summary>
        /// セッションID
        /// </summary>
        public int SessionID { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }
    }


    /// <summary>
    /// ファイルアクセスログ
    /// </summary>
    [Serializable]
    public class CFileAccessLogInfo
    {
        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時（文字列）
        /// </summary>
        public string DateTimeString { get; set; }

        /// <summary>
        /// アカウント(Windows)
        /// </summary>
        public string AccountWindows { get; set; }

        /// <summary>
        /// アカウント(データ活用)
        /// </summary>
        public string AccountDataNature { get; set; }

        /// <summary>
        /// ＩＰアドレス
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// ファイルアクセスログカテゴリ（列挙子）
        /// </summary>
        public CLogInfo.EFileAccessLogCategory FileAccessLogCategory { get; set; }

        /// <summary>
        /// ファイルアクセスログカテゴリ（文字列）
        /// </summary>
        public string FileAccessLogCategoryString { get; set; }

        /// <summary>
        /// 処理
        /// </summary>
        public string Operation { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 概要
        /// </summary>
        public string Summary { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        public string Detail { get; set; }
    }

    /// <summary>
    /// DataNatureアプリケーションの標準のイベントログ
    /// </summary>
    [Serializable]
    public class CDataNatureEventLogInfo
    {
        /// <summary>
        /// イベントログエントリ
        /// </summary>
        public System.Diagnostics.EventLogEntry EventLogEntry { get; set; }

        /// <summary>
        /// 種類
        /// </summary>
        public string LevelString { get; set; }

        /// <summary>
        /// イベントID
        /// </summary>
        public string KeywordString { get; set; }

        /// <summary>
        /// タスクのカテゴリ
        /// </summary>
        public string CategoryString { get; set; }

        /// <summary>
        /// ユーザ
        /// </summary>
        public string UserNameString { get; set; }
    }

    /// <summary>
    /// WebAccessLogクラス
    /// </summary>
    [Serializable]
    public class CWebAccessLogInfo
    {
        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時（文字列）
        /// </summary>
        public string DateTimeString { get; set; }

        /// <summary>
        /// アカウント(Windows)
        /// </summary>
        public string AccountWindows { get; set; }

        /// <summary>
        /// アカウント(データ活用)
        /// </summary>
        public string AccountDataNature { get; set; }

        /// <summary>
        /// ＩＰアドレス
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// ホスト名
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// フルパス
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }
    }


    /// <summary>
    /// 例外を文字列化したものを扱うクラスを表現する
    /// </summary>
    [Serializable]
    public class CExceptionString
    {
        /// <summary>
        /// ソースクラスを表す文字列
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// スタックトレース
        /// </summary>
        public string StackTrace { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExceptionString()
        {
            // Empty strings rather than null, so the IsNullOrEmpty check in
            // CJobLogDetailedInfo.GetDetailMessage sees no exception details by default.
            this.Source = "";
            this.Message = "";
            this.StackTrace = "";
        }
    }
}
