/*
 * Defines the text and data used to write one operation-history entry and forwards it to the
 * logging layer. Callers fill an SOperateHistoryLog struct and pass it to Write with a CLogClient.
 * Write builds "action(function)" from ActionProcess and FunctionName and passes the remaining
 * fields to SCLog.WriteOperationLog under the EXTRACT category. The two ConvertString extension
 * methods turn an EResult or a CDBAException.EActionMode into the Japanese display text that fills
 * the Result and FunctionName string fields.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 操作ログのインターフェースクラス
    /// </summary>
    public static class COperateHistoryLog
    {
        #region 定数定義

        //操作種別の書式
        private const string STR_OPERATION_KIND_FORMAT  = "{0}({1})";

        //機能名の定数定義
        public const string STR_DATASOURCE              = "別名設定";
        /// <summary>
        /// These names are meant for FunctionName, which Write places inside the parentheses; four
        /// of them are also what EActionMode.ConvertString returns.
        /// </summary>
        public const string STR_EXTRACT                 = "データ抽出設定";
        public const string STR_SCHEDEUL_EXECUTE        = "抽出実行(スケジュール)";
        public const string STR_EXCUTE                  = "抽出実行(テスト)";
        public const string STR_CONNECT                 = "DBMS接続";
        public const string STR_IMPORT                  = "Import";
        public const string STR_EXPORT                  = "Export";
        public const string STR_SAVE_SOURCE_INFOMATION  = "仕様設定ファイル保存";
        public const string STR_DELETE_SOURCE_INFOMATION= "仕様設定ファイル削除";
        public const string STR_SQL_IMPORT              = "SQLインポート";
        public const string STR_SQL_EXPORT              = "SQLエクスポート";
        public const string STR_READ_CONNECT_INFO       = "接続情報取得";
        public const string STR_READ_EXTRACT_FILE       = "抽出条件ファイル読込";
        public const string STR_SAVE_EXTRACT_FILE       = "抽出条件ファイル保存";

        #endregion

        #region 列挙体

        /// <summary>
        /// 結果
        /// </summary>
        public enum EResult : int
        {
            /// <summary>
            /// Only these four values have their own text in ConvertString; any other numeric value
            /// cast to EResult is shown as success.
            /// </summary>
            SUCCESS     = 0,        //成功
            WARNING     = 1,        //警告
            FAILED      = 2,        //エラー
            INFOMATION  = 3,        //情報
        }

        #endregion

        #region 構造体

        /// <summary>
        /// ログ情報構造体
        /// </summary>
        public struct SOperateHistoryLog
        {
            /// <summary>
            /// Placed inside the parentheses of the operation kind, e.g. "保存(データ抽出設定)" when
            /// ActionProcess is "保存".
            /// </summary>
            public string       FunctionName;          //機能名
            /// <summary>
            /// Placed before the parentheses of the operation kind; a null value formats as empty,
            /// giving "(機能名)".
            /// </summary>
            public string       ActionProcess;         //動作理由
            /// <summary>
            /// Held as text, so an EResult must first go through ConvertString before it is stored
            /// here.
            /// </summary>
            public string       Result;                //結果
            public string       TagInformation;        //日本語注釈
            public string       AddInformation;        //日本語詳細説明
            public string       LinkFilePath;          //リンクファイルパス
        }

        #endregion

        #region 各種ポート処理

        /// <summary>
        /// 結果を文言に変換する
        /// </summary>
        /// <param name="eResult">結果</param>
        /// <returns>文言</returns>
        public static string ConvertString(this COperateHistoryLog.EResult eResult)
        {
            string sReturn = "";
            switch (eResult)
            {
                case EResult.SUCCESS:
                    sReturn = "成功";
                    break;
                case EResult.WARNING:
                    sReturn = "警告";
                    break;
                case EResult.FAILED:
                    sReturn = "エラー";
                    break;
                case EResult.INFOMATION:
                    sReturn = "情報";
                    break;

                // An undefined value such as (EResult)7 falls here and is reported as success
                // rather than raising an error.
                default:
                    sReturn = "成功";
                    break;
            }

            return sReturn;
        }

        /// <summary>
        /// 実行者を文言に変換する
        /// </summary>
        /// <param name="eActionMode">実行者</param>
        /// <returns>文言</returns>
        public static string ConvertString(this CDBAException.EActionMode eActionMode)
        {
            // Starts as the alias-setting name so that any mode without a case below also yields
            // it.
            string sReturn = STR_DATASOURCE;

            switch (eActionMode)
            {
                case CDBAException.EActionMode.DATASOURCE:
                    sReturn = STR_DATASOURCE;
                    break;
                case CDBAException.EActionMode.TEST_EXECUTE:
                    sReturn = STR_EXCUTE;
                    break;

                case CDBAException.EActionMode.EXTRACT:
                    sReturn = STR_EXTRACT;
                    break;

                case CDBAException.EActionMode.TASK_SCHEDULE:
                    sReturn = STR_SCHEDEUL_EXECUTE;
                    break;
                    
                // For example, an EActionMode member other than the four listed maps to
                // STR_DATASOURCE.
                default:
                    sReturn = STR_DATASOURCE;
                    break;
            }

            return sReturn;
        }

        #endregion

        /// <summary>
        /// 操作ログを出力する
        /// </summary>
        /// <param name="cLogClient">ログクライアント</param>
        /// <param name="sOperateHistoryLog">操作ログ</param>
        public static void Write(CLogClient cLogClient, SOperateHistoryLog sOperateHistoryLog)
        {
            // With no client, nothing is logged and no exception is raised.
            if (cLogClient == null)
            {
                return;
            }

            string sOperationKind = "";
            // string.Format turns null fields into empty text, so a struct with both fields unset
            // yields "()".
            sOperationKind = string.Format(STR_OPERATION_KIND_FORMAT, sOperateHistoryLog.ActionProcess, sOperateHistoryLog.FunctionName);

            //操作ログの出力
            SCLog.WriteOperationLog(cLogClient,
                                    CLogInfo.EOpeLogCategory.EXTRACT, sOperationKind,
                                    sOperateHistoryLog.Result, sOperateHistoryLog.TagInformation, sOperateHistoryLog.AddInformation,
                                    sOperateHistoryLog.LinkFilePath);
       }

    }
}
