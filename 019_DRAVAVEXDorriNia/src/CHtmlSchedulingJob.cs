/*
 * Renders one scheduling setting into a shared HTML document as a single section: a level-2
 * heading with the setting's name, a contents list, three titled sub-sections (processing details,
 * alert-mail recipients, job settings) and a footer of links. CreateHTML drives this order, and
 * SetJobTable calls the three sub-section builders in the same order the contents list links them.
 * GetJobNameCellData and CreateRelativePath turn each referenced job's name into a link when the
 * pages for that kind of job were also generated. Anchor IDs tie the parts together: the main
 * heading uses the job ID padded to four digits, and each sub-section heading uses "ID-n" built
 * from the ID_ constants. Every builder catches its own exceptions, writes the message into the
 * page and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// スケジュール運用設定(ジョブ出力)クラス
    /// </summary>
    class CHtmlSchedulingJob
    {
        #region 文字列の定義

        /// <summary>文字列定義：スケジュール運用設定一覧へ</summary>
        private const string STR_INDEX_LIST_LINK = "スケジュール運用設定一覧へ";
        /// <summary>文字列定義：クラス名：ジョブ設定</summary>
        private const string STR_CLASSNAME_JOB_SETTING = "JobSetting";
        /// <summary>文字列定義：クラス名：アラート通知メールの宛先</summary>
        private const string STR_CLASSNAME_DATA_ALERT_MAIL_ADDRESS = "DataAlertMailAddress";
        /// <summary>文字列定義：フォーマット：次ジョブの実行間隔</summary>
        private const string STR_FORMAT_INTERVAL = "{0}秒";
        /// <summary>文字列定義：フォーマット：次ジョブの実行</summary>
        private const string STR_FORMAT_EXECUTE_NEXT_JOB_ID = "ジョブID{0}を実行する";
        /// <summary>文字列定義：フォーマット：リトライ回数</summary>
        private const string STR_FORMAT_RETRY_TIMES = "{0}回";
        /// <summary>文字列定義：フォーマット：リトライ間隔</summary>
        private const string STR_FORMAT_RETRY_INTERVAL = "{0}秒";
        /// <summary>文字列定義：エラー：タスク未登録</summary>
        private const string STR_ERROR_NOT_TASK = "タスクに登録されていません";

        // $$$<<<< Add 2013.10.30
        /// <summary>ID：ジョブの詳細情報</summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>ID：アラート通知の宛先</summary>
        private const int ID_DATA_ALERT_MAIL_ADDRESS = 2;
        /// <summary>ID：ジョブ設定</summary>
        private const int ID_JOB_SETTING_INFO = 3;
        // $$$>>>> Add 2013.10.30

        #endregion

        #region コンテンツ一覧 文字列定義

        /// <summary>コンテンツ一覧：スケジュール</summary>
        private const string STR_SCHEDULE = "スケジュール";
        /// <summary>コンテンツ一覧：登録ジョブ数</summary>
        private const string STR_SELECTET_JOB_INFO_COUNT = "登録ジョブ数";

        #endregion

        #region ジョブの詳細情報 文字列定義

        // $$$<<<< 2013.10.30 Change 「ジョブの詳細情報」→「処理内容詳細」
        /// <summary>ジョブの詳細情報：変換する</summary>
        private const string STR_CHANGE_PATH = "変換する";
        /// <summary>ジョブの詳細情報：しない</summary>
        private const string STR_NOT_CHANGE_PATH = "変換しない";
        /// <summary>年度開始月：月</summary>
        private const string STR_MONTH = "月";
        /// <summary>締め年度開始月：日</summary>
        private const string STR_DAY = "日";

        #endregion

        #region アラート通知の宛先 文字列定義

        /// <summary>アラート通知の宛先</summary>
        private const string STR_TITLE_DATA_ALERT_MAIL_ADDRESS = "アラート通知の宛先";
        /// <summary>アラート通知の宛先：未登録</summary>
        private const string STR_DATA_ALERT_MAIL_ADDRESS_NOTHING = "宛先が登録されていません";

        #endregion

        #region ジョブ設定 文字列定義

        /// <summary>ジョブ設定</summary>
        private const string STR_TITLE_JOB_SETTING = "ジョブ設定";
        /// <summary>ジョブ設定：ジョブが未登録</summary>
        private const string STR_JOB_NOTHING = "ジョブが登録されていません";
        /// <summary>ジョブ設定：No</summary>
        private const string STR_NO = "No";
        /// <summary>ジョブ設定：種類</summary>
        private const string STR_KIND = "種類";
        /// <summary>ジョブ設定：ジョブID</summary>
        private const string STR_JOB_ID = "ジョブID";
        // $$$<<<< 2013.10.30 Change 「次ジョブの実行間隔」→「ジョブの間隔」
        /// <summary>ジョブ設定：N秒</summary>
        private const string STR_INTERVAL = "次ジョブの実行間隔";
        /// <summary>ジョブ設定：エラー時の対処</summary>
        private const string STR_RESULT_HANDLER_KIND = "エラー時の対処";
        /// <summary>ジョブ設定：リトライ回数</summary>
        private const string STR_RETRY_TIMES = "リトライ回数";
        /// <summary>ジョブ設定：リトライまでの時間</summary>
        private const string STR_RETRY_INTERVAL = "リトライまでの時間";
        /// <summary>ジョブ設定：ファイル出力オプション設定の既定値を利用する</summary>
        private const string STR_RESULT_HANDLER_DEFAULT_DO = "ファイル出力オプション設定の既定値を利用する";

        #endregion

        /// <summary>スケジュール設定情報</summary>
        private CSchedulingInfo m_cJobInfo;
        /// <summary>スケジュール設定情報</summary>
        private COptionInfo m_cOptionInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cJobInfo">スケジュール設定情報</param>
        /// <param name="cOptionInfo">スケジュール設定情報オプション</param>
        public CHtmlSchedulingJob (CSchedulingInfo cJobInfo, COptionInfo cOptionInfo)
        {
            // Both objects are kept for the life of this renderer. Every builder reads the setting
            // from m_cJobInfo, while the recipient master list and the default next-job interval
            // come from m_cOptionInfo.
            m_cJobInfo = cJobInfo;
            m_cOptionInfo = cOptionInfo;
        }

        /// <summary>
        /// スケジュール設定情報(ジョブ出力)の出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        public bool CreateHTML (CHtml cHtml, CHtmlOption cHtmlOption)
        {
            // The result stays false unless every statement in the try block completes. After an
            // exception the message is written into the page instead.
            bool fRet = false;

            try
            {
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CHeadLine h_fc = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // Pads the ID to at least four digits, so JobID 7 gives the id "0007". The
                // footer's back-to-top link and the list page's "detail.html#0007" link both rely
                // on this exact format, so changing it here alone breaks them.
                h_fc.SetID(m_cJobInfo.JobID.ToString("0000"));
                h_fc.SetClassName(string.Format("{0}", "Title"));
                // The heading must be added before SetContentsList runs, because the body is built
                // strictly in the order of the AddBody calls.
                cHtml.AddBody(h_fc);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更

                // $$$<<<< 2013.10.30 Change 新規メソッドへコンテンツ一覧の一部をコピー
                SetContentsList(cHtml);
                // $$$>>>> 2013.10.30 Change 新規メソッドへコンテンツ一覧の一部をコピー

                // 各テーブルデータの作成
                SetJobTable(cHtml, cHtmlOption);

                // フッター出力
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CList Footer = new CList(CList.EListType.UL);
                Footer.SetClassName("Footer");
                // {0:D4} produces the same padded text as ToString("0000") above. Several settings
                // share one document, so this link reaches this setting's own heading rather than
                // the top of the page.
                CAHref a = new CAHref(string.Format("#{0}", string.Format("{0:D4}", m_cJobInfo.JobID)), "先頭へ");
                Footer.Add(a.CreateHyperLink());

                // This is a relative link with no anchor, so it resolves next to the page being
                // written.
                CAHref a2 = new CAHref("list.html", STR_INDEX_LIST_LINK);
                Footer.Add(a2.CreateHyperLink());

                // The footer is appended after SetJobTable has added all three sub-sections, so it
                // ends this setting's block.
                cHtml.AddBody(Footer);
                // $$$<<<< 2013.11.05 Change タグ作成方法変更

                // 戻り値セット
                fRet = true;
            }
            catch (Exception E)
            {
                // The exception is not rethrown. The caller sees only the false result, and the
                // reader sees the message inside the page. The results of SetContentsList and
                // SetJobTable are not consulted, because they report their own failures the same
                // way.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, E.Message);
            }

            return (fRet);
        }

        // $$$<<<< 2013.10.30 Add コンテンツ一覧の出力メソッドを新規作成
        /// <summary>
        /// コンテンツ一覧の作成と出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        private bool SetContentsList(CHtml cHtml)
        {
            bool fRet = false;

            try
            {
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CList ContentsList = new CList(CList.EListType.UL);
                ContentsList.SetClassName("Contentslist");
                //ジョブの詳細情報
                CAHref a1 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                ContentsList.Add(a1.CreateHyperLink());
                //アラート通知の宛先
                CAHref a2 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DATA_ALERT_MAIL_ADDRESS), STR_TITLE_DATA_ALERT_MAIL_ADDRESS);
                ContentsList.Add(a2.CreateHyperLink());
                //ジョブ設定
                CAHref a3 = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_JOB_SETTING_INFO), STR_TITLE_JOB_SETTING);
                ContentsList.Add(a3.CreateHyperLink());

                // The list lands directly under the setting's heading, because CreateHTML calls
                // this before SetJobTable appends the sub-sections.
                cHtml.AddBody(ContentsList);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更

                // 戻り値設定
                fRet = true;
            }
            catch (Exception Err)
            {
                // A failure here leaves no contents list, but the sub-sections that follow are
                // still written.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, Err.Message);
            }

            return (fRet);
        }
        // $$$>>>> 2013.10.30 Add コンテンツ一覧の出力メソッドを新規作成

        // $$$<<<< 2013.10.30 Change メソッド名変更 ジョブ設定情報の各テーブルの作成と出力を統括するメソッドとして使用
        /// <summary>
        /// スケジュール設定情報の各テーブルの作成と出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            // Each sub-section builder catches its own exceptions. A failure in one therefore does
            // not stop the next from being written, and this catch only sees errors raised outside
            // them.
            try
            {
                // $$$<<<< 2013.10.30 Add 各情報の作成メソッドを呼び出す
                // ジョブの詳細情報
                SetProcessDetailTable(cHtml, cHtmlOption);
                // アラート通知の宛先
                SetDataAlertMailAddressTable(cHtml, cHtmlOption);
                // ジョブ設定
                SetJobSettingTable(cHtml, cHtmlOption);
                // $$$>>>> 2013.10.30 Add 各情報の作成メソッドを別メソッドに分割

                // 戻り値セット
                fRet = true;
            }
            catch (Exception E)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, E.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// ジョブの詳細情報テーブルの作成と出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                // $$$<<<< 2013.10.30 Add テーブルタイトルへのリンクを追加
                // テーブルタイトル
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CHeadLine h_fc = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                h_fc.SetClassName("Caption");
                // Must match the contents-list anchor built with ID_DETAIL_LIST, for example
                // "7-1".
                h_fc.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));

                cHtml.AddBody(h_fc);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更
                // $$$>>>> 2013.10.30 Add テーブルタイトルへのリンクを追加

                // $$$<<<< 2013.11.05 Change 複数のテーブルを項目名と値を一組とした1つのテーブルにします
                // 詳細情報の登録
                Dictionary<string, string> dicDetailInfo = new Dictionary<string, string>();
                // 管理ID
                dicDetailInfo.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
                // タスク名
                dicDetailInfo.Add("タスク名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));
                // コメント
                dicDetailInfo.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
                // アトリビュート
                dicDetailInfo.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));
                // スケジュール
                // $$$<<<< 2013.10.30 Change 他の情報とタグの扱いを統一
                // ジョブの詳細情報のスケジュールの出力をエスケープ処理する
                if (!string.IsNullOrEmpty(m_cJobInfo.TaskInfo.TriggerDescription))
                {
                    // The trigger text is HTML-encoded like the other free-text values. A null or
                    // empty description instead shows the fixed text saying the setting is not
                    // registered as a task; that text is inserted as is.
                    dicDetailInfo.Add(STR_SCHEDULE, SCHtmlDefine.HtmlEncode(m_cJobInfo.TaskInfo.TriggerDescription));
                }
                else    // タスクスケジュールの登録に失敗したことを表現
                {
                    // The same key, STR_SCHEDULE, is used on both paths, so the detail table
                    // always has exactly one schedule item.
                    dicDetailInfo.Add(STR_SCHEDULE, STR_ERROR_NOT_TASK);
                }
                // $$$>>>> 2013.10.30 Change 他の情報とタグの扱いを統一
                // $$$<<<< 2013.10.30 Add 
                // タスクスケジュールの登録
                dicDetailInfo.Add("タスクスケジュールの登録を行う", (m_cJobInfo.IsAddTask ? "有効" : "無効"));
                // $$$<<<< 2013.10.30 Add 

                // ジョブの登録件数
                dicDetailInfo.Add(STR_SELECTET_JOB_INFO_COUNT, SCHtmlDefine.HtmlEncode(m_cJobInfo.SelectedJobInfo.Count.ToString()));
                // アラート通知関連------------------------------------------------------------------
                // $$$<<<< 2013.10.30 Add エラー通知であることを表示する文字列を追加
                string strTextError = "[エラー通知] ";
                // $$$>>>> 2013.10.30 Add エラー通知であることを表示する文字列を追加
                // アラート通知の既定値を使用
                dicDetailInfo.Add(strTextError + "メール通知設定の既定値を利用する", TypeDescriptor.GetConverter(m_cJobInfo.MailAlert.eMailAlertDefault).ConvertToString(m_cJobInfo.MailAlert.eMailAlertDefault));
                // アラート通知設定
                dicDetailInfo.Add(strTextError + "メール通知設定", TypeDescriptor.GetConverter(m_cJobInfo.MailAlert.eMailAlertKind).ConvertToString(m_cJobInfo.MailAlert.eMailAlertKind));
                // ジョブの詳細ログを添付
                dicDetailInfo.Add(strTextError + "ジョブ詳細ログの内容を出力する", TypeDescriptor.GetConverter(m_cJobInfo.MailAlert.eExportSystemLog).ConvertToString(m_cJobInfo.MailAlert.eExportSystemLog));

                // $$$<<<< 2013.10.30 Add アラート通知であることを表示する文字列を追加
                string strTextDataAlert = "[アラート通知] ";
                // $$$>>>> 2013.10.30 Add アラート通知であることを表示する文字列を追加
                //アラート通知の既定値を使用
                dicDetailInfo.Add(strTextDataAlert + "メール通知設定の既定値を利用する", TypeDescriptor.GetConverter(m_cJobInfo.MailDataAlert.eUseDefault).ConvertToString(m_cJobInfo.MailDataAlert.eUseDefault));
                //アラート通知の条件
                dicDetailInfo.Add(strTextDataAlert + "メール通知設定", TypeDescriptor.GetConverter(m_cJobInfo.MailDataAlert.eMailDataAlertKind).ConvertToString(m_cJobInfo.MailDataAlert.eMailDataAlertKind));
                // アラートに合致したデータの詳細情報を出力
                dicDetailInfo.Add(strTextDataAlert + "アラートに合致したデータの名称を出力する", (m_cJobInfo.MailDataAlert.fOutputDetail ? "出力する" : "出力しない"));
                // アラート通知の説明
                dicDetailInfo.Add(strTextDataAlert + "コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.MailDataAlert.strComment));
                // パスの通知
                dicDetailInfo.Add(strTextDataAlert + "パスの通知", TypeDescriptor.GetConverter(m_cJobInfo.MailDataAlert.eNotifyPath).ConvertToString(m_cJobInfo.MailDataAlert.eNotifyPath));
                // データナチュラル　Smart（フォルダー）のパスに変換
                dicDetailInfo.Add(strTextDataAlert + "DataNature Smartフォルダーのパスに変換", (m_cJobInfo.MailDataAlert.fChangeDataNaturePath ? STR_CHANGE_PATH : STR_NOT_CHANGE_PATH));
                // 送信間隔
                dicDetailInfo.Add(strTextDataAlert + "送信間隔", TypeDescriptor.GetConverter(m_cJobInfo.MailDataAlert.eSendInterval).ConvertToString(m_cJobInfo.MailDataAlert.eSendInterval));
                // 年度開始月
                dicDetailInfo.Add(strTextDataAlert + "年度開始月", m_cJobInfo.MailDataAlert.nStartMonth.ToString() + STR_MONTH);
                // 締め日
                dicDetailInfo.Add(strTextDataAlert + "締め日", (m_cJobInfo.MailDataAlert.nCutOffDate == 99 ? "末締め" : m_cJobInfo.MailDataAlert.nCutOffDate.ToString() + STR_DAY));
                // 週の開始曜日
                dicDetailInfo.Add(strTextDataAlert + "週の開始曜日", CCommon.GetDayOfWeekString(m_cJobInfo.MailDataAlert.eStartDayOfTheWeek));
                //----------------------------------------------------------------------------------
                // $$$<<<< 2013.10.30 Add リンクを外す 作成日は記号なしで表示するようにする
                // 作成日
                dicDetailInfo.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                // 更新日
                dicDetailInfo.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));
                // $$$>>>> 2013.10.30 Add リンクを外す 作成日は記号なしで表示するようにする

                //詳細情報テーブルの作成
                CTable cDetailTable;
                // Each key of dicDetailInfo becomes an item label and its value becomes the cell.
                // Keys must be distinct, because Dictionary.Add throws on a duplicate, and that
                // exception would drop the whole table in favour of the error message. Values are
                // already encoded or are fixed or enum-derived strings. For example, nCutOffDate
                // 99 shows as 末締め, 25 shows as 25日, and nStartMonth 4 shows as 4月.
                SCHtmlDefine.CreateTable(dicDetailInfo, out cDetailTable);
                // The class name is set only after CreateTable has produced the table through its
                // out parameter.
                cDetailTable.SetClassName("DetailList");
                // Added after the caption heading, so the table sits under the "-1" anchor.
                cHtml.AddBody(cDetailTable);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更

                // $$$<<<< 2013.10.30 Add 戻り値作成
                fRet = true;
                // $$$>>>> 2013.10.30 Add 戻り値作成
            }
            catch (Exception E)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, E.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// アラート通知の宛先テーブルの作成と出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        private bool SetDataAlertMailAddressTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                // $$$<<<< 2013.10.30 Add テーブルタイトルへのリンクを追加
                // テーブルタイトル
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CHeadLine h_fc = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_DATA_ALERT_MAIL_ADDRESS);
                h_fc.SetClassName("Caption");
                // Must match the contents-list anchor built with ID_DATA_ALERT_MAIL_ADDRESS, for
                // example "7-2".
                h_fc.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DATA_ALERT_MAIL_ADDRESS));

                cHtml.AddBody(h_fc);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更
                // $$$>>>> 2013.10.30 Add テーブルタイトルへのリンクを追加

                // アラート通知メールアドレスを元に、宛先テーブルの生成と出力
                if (0 < m_cJobInfo.MailDataAlert.lstAddress.Count)
                {
                    // $$$<<<< 2013.11.05 Change タグ作成方法変更
                    // テーブルを作成
                    CTable clTable = new CTable();
                    // A single header row is built first. Data rows are appended to the same table
                    // after it.
                    CTableRow clTableRow = new CTableRow();

                    // $$$<<<< 2013.10.30 change 特定のテーブルを除き、クラス名をサブクラスで定数に置き換える
                    // $$$<<<< 2013.10.30 Add クラス名セット
                    clTable.SetClassName(STR_CLASSNAME_DATA_ALERT_MAIL_ADDRESS);
                    // $$$>>>> 2013.10.30 Add クラス名セット
                    // $$$>>>> 2013.10.30 change 特定のテーブルを除き、クラス名をサブクラスで定数に置き換える

                    // タイトルを出力
                    // No
                    clTableRow.AddHeader(STR_NO);
                    // 種別
                    clTableRow.AddHeader(STR_KIND);
                    // 名前
                    clTableRow.AddHeader("名前");
                    // メールアドレス
                    clTableRow.AddHeader("メールアドレス");
                    // The header has four columns, and each data row below adds exactly four cells
                    // in the same order: number, type, name, address.
                    clTable.Add(clTableRow);

                    // Numbering starts at 1 and advances only when a recipient is found in the
                    // master list, so skipped recipients leave no gaps. For example, three
                    // addresses where the second has no master entry give rows 1 and 2.
                    int iNo = 1;
                    // Rows follow the order of the setting's own recipient list, not the order of
                    // the master list.
                    foreach (CSchedulingInfo.stAddress st in m_cJobInfo.MailDataAlert.lstAddress)
                    {
                        // Linear search of the master address list by stored ID. The break keeps
                        // only the first match, so a repeated master ID still yields one row. A
                        // recipient whose ID is absent is left out; if none match, the table holds
                        // only its header row.
                        foreach (CMailAddressInfo cAddressInfo in m_cOptionInfo.ToMasterInfo)
                        {
                            if (cAddressInfo.ID == st.ulID)
                            {
                                CTableRow row = new CTableRow();
                                row.AddData(iNo.ToString());
                                // The address type is rendered through its TypeConverter, the same
                                // way the other enum values in this class are shown.
                                row.AddData(TypeDescriptor.GetConverter(st.eAddressType).ConvertToString(st.eAddressType));
                                // Display name and address are user data, so both are HTML-encoded
                                // before going into cells.
                                row.AddData(SCHtmlDefine.HtmlEncode(cAddressInfo.MailAddress.DisplayName));
                                row.AddData(SCHtmlDefine.HtmlEncode(cAddressInfo.MailAddress.Address));
                                clTable.Add(row);
                                iNo++;
                                break;
                            }
                        }
                    }
                    // The table is added only after all rows are in place, directly below the
                    // caption heading.
                    cHtml.AddBody(clTable);
                    // $$$<<<< 2013.11.05 Change タグ作成方法変更
                }
                else
                {
                    // アラート通知メールが一件も設定されていない可能性があるため、その旨を出力
                    // $$$<<<< 2013.11.05 Change タグ作成方法変更
                    CParagraph clParagraphNone = new CParagraph(STR_DATA_ALERT_MAIL_ADDRESS_NOTHING);
                    // Shown instead of a table when the setting has no recipients at all. A
                    // non-empty list with no master matches still produces the table.
                    cHtml.AddBody(clParagraphNone);
                    // $$$>>>> 2013.11.05 Change タグ作成方法変更
                }

                // $$$<<<< 2013.10.30 Add 戻り値作成
                fRet = true;
                // $$$>>>> 2013.10.30 Add 戻り値作成
            }
            catch (Exception E)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, E.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// ジョブ設定テーブルの作成と出力
        /// </summary>
        /// <param name="cHtml">CHtmlオブジェクト</param>
        /// <param name="cHtmlOption">ジョブ出力情報</param>
        private bool SetJobSettingTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;

            try
            {
                // $$$<<<< 2013.10.30 Add テーブルタイトルへのリンクを追加
                // テーブルタイトル
                // $$$<<<< 2013.11.05 Change タグ作成方法変更
                CHeadLine h_fc = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_JOB_SETTING);
                h_fc.SetClassName("Caption");
                // Must match the contents-list anchor built with ID_JOB_SETTING_INFO, for example
                // "7-3".
                h_fc.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_JOB_SETTING_INFO));

                cHtml.AddBody(h_fc);
                // $$$>>>> 2013.11.05 Change タグ作成方法変更
                // $$$>>>> 2013.10.30 Add テーブルタイトルへのリンクを追加
                // ジョブ設定のHTML作成
                if (0 < m_cJobInfo.SelectedJobInfo.Count)
                {
                    // $$$<<<< 2013.10.30 Add テーブルタイトルへのリンクを追加
                    CTable cJobSetting = new CTable();
                    // Uses the class constant so the stylesheet can address this table separately
                    // from the detail and recipient tables.
                    cJobSetting.SetClassName(STR_CLASSNAME_JOB_SETTING);

                    CTableRow cJobSettingTitleRow = new CTableRow();
                    // The header row has eleven columns. Every data row must add exactly eleven
                    // cells in this order, which is why each switch branch below adds a fixed
                    // number of cells, including empty ones.
                    cJobSettingTitleRow.AddHeader(STR_NO);
                    cJobSettingTitleRow.AddHeader(STR_KIND);
                    cJobSettingTitleRow.AddHeader("管理ID");
                    cJobSettingTitleRow.AddHeader("ジョブ名");

                    // 詳細情報ヘッダー名変更
                    cJobSettingTitleRow.AddHeader(STR_RESULT_HANDLER_DEFAULT_DO);

                    cJobSettingTitleRow.AddHeader(STR_INTERVAL);
                    cJobSettingTitleRow.AddHeader("前のジョブの出力ファイルを基ファイルとして使用する");
                    cJobSettingTitleRow.AddHeader("出力ファイルを自動で設定する");
                    cJobSettingTitleRow.AddHeader(STR_RESULT_HANDLER_KIND);
                    cJobSettingTitleRow.AddHeader(STR_RETRY_TIMES);
                    cJobSettingTitleRow.AddHeader(STR_RETRY_INTERVAL);
                    cJobSetting.Add(cJobSettingTitleRow);

                    int no = 0;
                    // Rows follow the order of SelectedJobInfo. ExecuteNextJobNo further down
                    // counts positions in this same order.
                    foreach (CSelectedJobInfo cSelectedJobInfo in m_cJobInfo.SelectedJobInfo)
                    {
                        // ジョブ数をカウント（最初の要素番号を「0」で初期化してしまっているため、先にカウントアップ）
                        no++;

                        // 行データを作成
                        CTableRow rowData = new CTableRow();
                        // No表示
                        rowData.AddData(no.ToString());
                        // 種類の取得
                        rowData.AddData(TypeDescriptor.GetConverter(cSelectedJobInfo.FuncKind).ConvertToString(cSelectedJobInfo.FuncKind));
                        // The raw ID is shown in its own column. The name column resolves the ID
                        // through cHtmlOption.JobInfo, which maps job IDs to names.
                        rowData.AddData(cSelectedJobInfo.ID.ToString());
                        // $$$<<<< 2013.11.05 Change ジョブが見つかるかどうかチェックを追加 見つからない場合はエラーを表示
                        if (cHtmlOption.JobInfo.ContainsKey(cSelectedJobInfo.ID))
                        {
                            // The stored name and the function kind decide whether the cell
                            // becomes a link into that kind's generated pages or stays as encoded
                            // plain text.
                            rowData.AddData(GetJobNameCellData(cHtmlOption.JobInfo[cSelectedJobInfo.ID],
                                                                cSelectedJobInfo.ID,
                                                                cSelectedJobInfo.FuncKind,
                                                                cHtmlOption));
                        }
                        else
                        {
                            // When the ID is no longer in the lookup, a warning takes the name
                            // cell, so the row still keeps eleven cells.
                            rowData.AddData("【注意】指定されたジョブが削除されています。設定をご確認ください。");
                        }
                        // $$$<<<< 2013.11.05 Change ジョブが見つかるかどうかチェックを追加 見つからない場合はエラーを表示
                        // ファイル出力オプション設定の既定値を利用するか
                        rowData.AddData(CCommon.GetEnumMessage(cSelectedJobInfo.ResultHandler.ResultHandlerDefault, typeof(CResultHandler.EResultHandlerDefault)));
                        // NONE shows the job's own interval with the seconds unit, so Interval 30
                        // gives 30秒. DO shows the option default as a bare number with no unit.
                        // Only these two cases add the interval cell.
                        switch (cSelectedJobInfo.ResultHandler.ResultHandlerDefault)
                        {
                            case CResultHandler.EResultHandlerDefault.NONE:
                                //表示間隔
                                rowData.AddData(string.Format(STR_FORMAT_INTERVAL, cSelectedJobInfo.ResultHandler.Interval));
                                break;
                            case CResultHandler.EResultHandlerDefault.DO:
                                //表示間隔
                                rowData.AddData(m_cOptionInfo.NextJobIntervalDefault.ToString());
                                break;
                        }
                        //前の出力ファイルを自動入力設定
                        rowData.AddData(CCommon.GetEnumMessage(cSelectedJobInfo.ResultHandler.AutoInputFile, typeof(CResultHandler.EAutoInputFile)));
                        //自動出力ファイル設定
                        rowData.AddData(CCommon.GetEnumMessage(cSelectedJobInfo.ResultHandler.AutoOutputFile, typeof(CResultHandler.EAutoOutputFile)));
                        // Each handler kind adds three cells: handling, retry count and retry
                        // wait. RETRY fills all three, so RetryTimes 3 and RetryInterval 60 give
                        // 3回 and 60秒. STOP and EXECUTE_JOB leave the last two cells empty.
                        switch (cSelectedJobInfo.ResultHandler.ResultHandlerKind)
                        {
                            case CResultHandler.EResultHandlerKind.STOP:
                                rowData.AddData(TypeDescriptor.GetConverter(cSelectedJobInfo.ResultHandler.ResultHandlerKind).ConvertToString(cSelectedJobInfo.ResultHandler.ResultHandlerKind));
                                rowData.AddData("");
                                rowData.AddData("");
                                break;
                            case CResultHandler.EResultHandlerKind.RETRY:
                                rowData.AddData(TypeDescriptor.GetConverter(cSelectedJobInfo.ResultHandler.ResultHandlerKind).ConvertToString(cSelectedJobInfo.ResultHandler.ResultHandlerKind));
                                rowData.AddData(string.Format(STR_FORMAT_RETRY_TIMES, cSelectedJobInfo.ResultHandler.RetryTimes));
                                rowData.AddData(string.Format(STR_FORMAT_RETRY_INTERVAL, cSelectedJobInfo.ResultHandler.RetryInterval));
                                break;
                            case CResultHandler.EResultHandlerKind.EXECUTE_JOB:
                                // ExecuteNextJobNo is treated as a 1-based position within this
                                // same SelectedJobInfo list, so 2 reads the second entry. The cell
                                // shows that entry's job ID, not the position.
                                rowData.AddData(string.Format(STR_FORMAT_EXECUTE_NEXT_JOB_ID, m_cJobInfo.SelectedJobInfo[cSelectedJobInfo.ResultHandler.ExecuteNextJobNo - 1].ID));    // 紐づく管理番号を解決してから呼び出す
                                rowData.AddData("");
                                rowData.AddData("");
                                break;
                        }

                        // テーブルに行を追加
                        cJobSetting.Add(rowData);
                    }

                    // Added after every selected job has its row, under the "-3" caption.
                    cHtml.AddBody(cJobSetting);
                }
                else
                {
                    // ジョブ設定が一件も設定されていない場合、その旨を出力
                    // $$$<<<< 2013.11.05 Change タグ作成方法変更
                    CParagraph paragraphData = new CParagraph(STR_JOB_NOTHING);
                    // Shown instead of a table when no jobs are selected. The detail table's job
                    // count then reads 0.
                    cHtml.AddBody(paragraphData);
                }

                // $$$<<<< 2013.10.30 Add 戻り値作成
                fRet = true;
                // $$$>>>> 2013.10.30 Add 戻り値作成
            }
            catch (Exception E)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, E.Message);
            }

            return (fRet);
        }


        // $$$<<<< 2013.10.30 Add  ジョブ名からリンク化してしたデータを作成するメソッド
        /// <summary>
        /// ジョブ名からリンク化してしたデータを作成
        /// </summary>
        /// <param name="strJobName">ジョブ名（リンク化名）</param>
        /// <param name="ulJobID">ジョブID</param>
        /// <param name="eFunkKind">ジョブの機能属性</param>
        /// <param name="cHtmlOption">CHtmlオプション</param>
        /// <returns>ジョブ出力時のリンク先に変換したジョブ名を返却</returns>
        private string GetJobNameCellData(string strJobName, ulong ulJobID, CJobInfo.EFuncKind eFunkKind, CHtmlOption cHtmlOption)
        {
            // Stays empty for any kind not listed below, which leaves a blank name cell.
            string cellData = "";

            // Each case pairs the folder name of that kind's generated pages with the cHtmlOption
            // flag telling whether those pages were produced. ETL points at list.html; every other
            // listed kind points at detail.html.
            switch (eFunkKind)
            {
                case CJobInfo.EFuncKind.EXTRACT:
                    cellData = CreateRelativePath(strJobName, "Extract", "detail.html", ulJobID, cHtmlOption.IsCreateExtract);
                    break;
                case CJobInfo.EFuncKind.CLEANSING:
                    cellData = CreateRelativePath(strJobName, "Cleansing", "detail.html", ulJobID, cHtmlOption.IsCreateCleansing);
                    break;
                case CJobInfo.EFuncKind.SUMMARY:
                    cellData = CreateRelativePath(strJobName, "Summary", "detail.html", ulJobID, cHtmlOption.IsCreateSummary);
                    break;
                case CJobInfo.EFuncKind.ETL:
                    cellData = CreateRelativePath(strJobName, "ETL", "list.html", ulJobID, cHtmlOption.IsCreateETL);
                    break;
                case CJobInfo.EFuncKind.APPEND:
                    cellData = CreateRelativePath(strJobName, "Append", "detail.html", ulJobID, cHtmlOption.IsCreateAppend);
                    break;
                case CJobInfo.EFuncKind.DATA_MATCHING:
                    cellData = CreateRelativePath(strJobName, "DataMatching", "detail.html", ulJobID, cHtmlOption.IsCreateAppend);
                    break;
                case CJobInfo.EFuncKind.FILE_APPEND:
                    cellData = CreateRelativePath(strJobName, "FileAppend", "detail.html", ulJobID, cHtmlOption.IsCreateAppend);
                    break;
                case CJobInfo.EFuncKind.DATANATURE:
                    cellData = CreateRelativePath(strJobName, "ExportDataNature", "detail.html", ulJobID, cHtmlOption.IsCreateDSF);
                    break;
                case CJobInfo.EFuncKind.EXCEL:
                    cellData = CreateRelativePath(strJobName, "ExportExcel", "detail.html", ulJobID, cHtmlOption.IsCreateExcel);
                    break;
                case CJobInfo.EFuncKind.CSV:
                    cellData = CreateRelativePath(strJobName, "ExportCsv", "detail.html", ulJobID, cHtmlOption.IsCreateCSV);
                    break;
                case CJobInfo.EFuncKind.PDF:
                    cellData = CreateRelativePath(strJobName, "ExportPDF", "detail.html", ulJobID, cHtmlOption.IsCreatePDF);
                    break;
                case CJobInfo.EFuncKind.HTML:
                    cellData = CreateRelativePath(strJobName, "ExportHTML", "detail.html", ulJobID, cHtmlOption.IsCreateHTML);
                    break;
                case CJobInfo.EFuncKind.WEBREPORT:
                    cellData = CreateRelativePath(strJobName, "ExportWebReport", "detail.html", ulJobID, cHtmlOption.IsCreateWeb);
                    break;
                case CJobInfo.EFuncKind.EXAPP:
                    cellData = CreateRelativePath(strJobName, "ExApp", "detail.html", ulJobID, cHtmlOption.IsCreateExApp);
                    break;
                default:
                    break;
            }
            return cellData;
        }

        // $$$<<<< 2013.10.30 Add ジョブ名の出力でリンク化ができるかの判定を行うメソッド
        /// <summary>
        /// ジョブ名の出力でリンク化ができるかの判定
        /// </summary>
        /// <param name="strJobName">ジョブ名（リンク化名）</param>
        /// <param name="strFolderName">リンク先のフォルダ名</param>
        /// <param name="strFileName">リンク先のHTML名</param>
        /// <param name="ulJobID">ジョブID</param>
        /// <param name="fCreateFlag">リンク先のHTMLが出力されているか</param>
        /// <returns>リンク化されたジョブ名を返却</returns>
        private string CreateRelativePath(string strJobName, string strFolderName, string strFileName, ulong ulJobID, bool fCreateFlag)
        {
            string returnString = "";

            // Links only when the flag says the target page was written. Otherwise the plain,
            // encoded name is returned.
            if (fCreateFlag)
            {
                // 作成したHTMLとの相対パスを求め,リンクをつける
                String strJobOut = System.IO.Path.Combine(strFolderName, strFileName);
                // ジョブのHTML作成フォルダと管理ID紐づけ
                String jobLink = string.Format("{0}#{1}", strJobOut, ulJobID);

                // The target goes through GetRelativePath with the same level argument 1 that the
                // detail page's CSS link uses. CreateHyperLink's result is converted to a string
                // so it fits into a table cell.
                CAHref b = new CAHref(SCHtmlDefine.GetRelativePath(jobLink, 1), strJobName);
                returnString = b.CreateHyperLink().ToString();
            }
            else
            {
                // The unlinked name is encoded, because the cell text is inserted into the page as
                // is.
                returnString = SCHtmlDefine.HtmlEncode(strJobName);
            }

            return returnString;
        }
        // $$$>>>> 2013.10.30 Add ジョブ名の出力でリンク化ができるかの判定を行うメソッド
    }
}
