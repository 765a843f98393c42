/*
 * Builds an HTML page describing named scheduled tasks and writes it to a path. CreateDetailHTML
 * looks up each name in the given TaskScheduler. For every task found, it calls SetTaskTable to
 * append an H2 with the task name, an H3 caption and a key/value table, then adds a rule. When
 * none of the names resolve, a paragraph saying the task information could not be retrieved is
 * added instead. Exceptions are reported through SCHtmlDefine.SetErrorMessageOfHtml and turn into
 * a false result.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// タスク情報一覧
    /// </summary>
    class CHtmlTaskInfo
    {

        #region フィールド

        #region クラス用固定文字列

        /// <summary>ヘッダー文字列</summary>
        const string STR_HEADER = "タスクリスト一覧";
        /// <summary>HTMLのTitle。</summary>
        const string STR_HTML_TITLE = "タスクリスト";
        /// <summary>bodyのclass名</summary>
        const string STR_BODY_CLASS_NAME = "TaskList";

        /// <summary>タスクリスト一覧テーブルのclass名。</summary>
        const string STR_CLASS_NAME_TASK_INFO = "TaskInfo";

        // 見出し文字列

        /// <summary>タスクリストにタスクがひとつもない</summary>
        const string STR_ERROR_TASK_INFO = "タスク情報を取得出来ませんでした";
        /// <summary>タスクリスト部分の見出し</summary>
        const string STR_TITLE_TASK_INFO = "タスク内容詳細";
        /// <summary>タスク名項目</summary>
        const string STR_TASK_NAME = "タスク名";

        /// <summary>DataNature Smart ジョブマネージャーのファイル名</summary>
        const string STR_FILE_NAME_DNEP_JOBMNGR = "dnepJobMngr.exe";
        /// <summary>DataNature Smart ジョブマネージャー以外のソフト</summary>
        const string STR_OTHER_APPLICATION = "他のアプリケーション";

        /// <summary>
        /// タスク登録されていない場合のデフォルトの時間
        /// </summary>
        const string STR_DEFAULT_TIME = "0001/01/01 0:00:00";

        /// <summary>スケジュール項目</summary>
        const string STR_SCHEDULE = "スケジュール";
        /// <summary>開始時刻項目</summary>
        const string STR_RUNTIME = "開始時刻";
        /// <summary>前回の実行時刻項目</summary>
        const string STR_MOST_RECENT_RUNTIME = "前回の実行時刻";
        /// <summary>（実行時刻なし）</summary>
        const string STR_TIME_NOTHING = "なし";


        /// <summary>状態項目</summary>
        const string STR_STATUS_MESSAGE = "状態";
        /// <summary>前回の実行結果項目</summary>
        const string STR_EXIT_CODE = "前回の実行結果";
        /// <summary>作成者項目</summary>
        const string STR_CREATOR = "作成者";


        #endregion


        #region テーブルのclassName

        /// <summary>
        /// タスクリスト情報
        /// </summary>
        const int ID_TASK_INFO = 1;

        #endregion

        #endregion

        #region メソッド

        #region Constractor

        /// <summary>
        /// Constractor
        /// </summary>
        public CHtmlTaskInfo()
        {
        }

        #endregion

        #region 詳細情報HTML作成

        /// <summary>
        /// 詳細情報HTML作成
        /// </summary>
        /// <param name="strHTMLPath">保存先</param>
        /// <param name="strTaskNames">タスク名</param>
        /// <param name="TaskScheduler">タスクスケジューラ</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool CreateDetailHTML(string strHTMLPath, string[] strTaskNames, TaskScheduler TaskScheduler)
        {
            // 結果用変数
            bool bRes = false;

            // HTMLクラス作成
            CHtml cOutHTML = new CHtml();

            // The try covers every step including WriteHTML; a null strTaskNames or any other
            // thrown exception lands in the catch, and false is returned.
            try
            {
                // スタイルシートセット
                cOutHTML.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath((int)SCHtmlDefine.ECSSFileType.COMMON);

                // bodyにクラス名セット
                cOutHTML.SetBodyClassName(STR_BODY_CLASS_NAME);

                //**********************************************************************
                //詳細情報一覧ヘッダーの作成
                {
                    // HTMLクラスにタイトルセット
                    cOutHTML.SetTitle(STR_HTML_TITLE);


                    // 見出しクラスの作成
                    CHeadLine cHeadLine = new CHeadLine(
                        CHeadLine.EHeadLineType.H1,
                        string.Format("-{0}-", STR_HEADER));
                    cHeadLine.SetClassName("Title");
                    cOutHTML.AddBody(cHeadLine);
                }

                //**********************************************************************
                //タスクごとの詳細情報テーブルの作成

                int nTaskCount = 0;
                // Names are processed in array order, so the page lists tasks in the caller's
                // order.
                for (int nIndex = 0; nIndex < strTaskNames.Length; nIndex++)
                {
                    // A name with no registered task yields null and is skipped, adding no
                    // heading, table or rule.
                    Task objTask = TaskScheduler.GetTask(strTaskNames[nIndex]);
                    // 実際にタスクが登録されているときだけテーブルを作成
                    if (null != objTask)
                    {
                        // Only found tasks are counted. The No passed to SetTaskTable is nIndex +
                        // 1, the position in strTaskNames, not this count: for names A, B, C with
                        // B missing, the rows read 0001 and 0003.
                        nTaskCount++;

                        //**********************************************************************
                        //各種設定情報のクラスの作成
                        SetTaskTable(cOutHTML, objTask, strTaskNames[nIndex], nIndex + 1);

                        //**********************************************************************
                        // 水平線
                        CHorizontalRule cHorizontalRule = new CHorizontalRule();
                        cOutHTML.AddBody(cHorizontalRule);
                    }
                }

                // もし登録されているタスクがひとつもなければ
                if (nTaskCount == 0)
                {
                    //タスク情報を取得出来ませんでした
                    CParagraph cParagraph = new CParagraph(STR_ERROR_TASK_INFO);
                    // Added only when every lookup returned null, which includes an empty name
                    // array.
                    cOutHTML.AddBody(cParagraph);
                }


                //フッターのコピーライトのリンクを追加。
                CSpan cCopyRrightSpan
                    = new CSpan("Copyright &copy 2012 Example Systems Corporation");
                cCopyRrightSpan.SetClassName("CopyRight");
                cOutHTML.AddBody(cCopyRrightSpan);

                //**********************************************************************
                // HTMLファイル出力
                cOutHTML.WriteHTML(strHTMLPath);

                bRes = true;
            }
            catch (System.Exception e)
            {
                // The exception message is handed to SetErrorMessageOfHtml with the document,
                // which has not been written; false is returned.
                SCHtmlDefine.SetErrorMessageOfHtml(cOutHTML, e.Message);
            }

            return bRes;   // 正常終了
        }

        /// <summary>
        /// 各種設定情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <param name="objTask">TaskSchedulerから取得したタスク情報</param>
        /// <param name="strTaskName">タスク名</param>
        /// <param name="nNo">No</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetTaskTable(CHtml cHtml, Task objTask,
            string strTaskName, int nNo)
        {
            bool bRes = false;

            try
            {


                // 見出し作成
                CHeadLine cHeadLine
                    = new CHeadLine(CHeadLine.EHeadLineType.H2, string.Format("＜{0}＞", SCHtmlDefine.HtmlEncode(strTaskName)));
                // クラス名をセットしておく
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                // The task name is HTML-encoded before the full-width brackets are added around
                // it, so only the name itself is escaped.
                cHtml.AddBody(cHeadLine);


                // 見出し作成
                CHeadLine cHeadLineTaskInfo
                    = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_TASK_INFO);
                // クラス名をセットしておく
                cHeadLineTaskInfo.SetClassName("Caption");
                cHtml.AddBody(cHeadLineTaskInfo);

                // 表生成処理
                Dictionary<string, string> dicJobInfoTable = new Dictionary<string, string>();
                // The dictionary keys become the table's row labels; each label here is added
                // once, so Add does not throw on a repeat.
                dicJobInfoTable.Add("No", string.Format("{0:D4}", nNo));
                dicJobInfoTable.Add(STR_TASK_NAME, SCHtmlDefine.HtmlEncode(strTaskName));

                // タスクの種類
                if (0 <= objTask.ApplicationPath.IndexOf( STR_FILE_NAME_DNEP_JOBMNGR))
                {
                    // A task counts as DataNature Smart when its application path contains the job
                    // manager file name anywhere, found by a case-sensitive IndexOf; any other
                    // path is shown as another application.
                    dicJobInfoTable.Add("種類", "DataNature Smart");
                }
                else // ジョブマネージャー以外
                {
                    dicJobInfoTable.Add("種類", STR_OTHER_APPLICATION);
                }

                // スケジュール
                dicJobInfoTable.Add(STR_SCHEDULE, 
                    objTask.GetTriggerDescription(0));

                // 日付を文字列型にして比較（なしの判定がややこしいため）
                string strRunTime = objTask.GetNextRunTime().ToString();
                    
                // 開始時刻
                if (STR_DEFAULT_TIME == strRunTime)
                {
                    // The schedule row above describes only trigger 0. When the next-run text
                    // equals STR_DEFAULT_TIME, this row shows なし instead of a time.
                    dicJobInfoTable.Add(STR_RUNTIME, STR_TIME_NOTHING);
                }
                else
                {
                    dicJobInfoTable.Add(STR_RUNTIME, strRunTime);
                }

                // 前回の実行（日付を文字列型にして比較（なしの判定がややこしいため））
                string strMostRecentRunTIme = objTask.GetMostRecentRunTime().ToString();

                // 前回の実行時刻
                if (STR_DEFAULT_TIME == strMostRecentRunTIme)
                {
                    // The same rule applies to the most recent run: text matching the default time
                    // becomes なし.
                    dicJobInfoTable.Add(STR_MOST_RECENT_RUNTIME, STR_TIME_NOTHING);
                }
                else
                {
                    dicJobInfoTable.Add(STR_MOST_RECENT_RUNTIME, strMostRecentRunTIme);
                }

                //状態
                dicJobInfoTable.Add(STR_STATUS_MESSAGE, objTask.Status.ToString());

                // 前回の実行結果
                dicJobInfoTable.Add(STR_EXIT_CODE, objTask.GetExitCode().ToString());

                // 作成者
                dicJobInfoTable.Add(STR_CREATOR, SCHtmlDefine.HtmlEncode(objTask.Creator));

                // Status and exit code go in through ToString without HtmlEncode, while the
                // creator text is encoded.
                CTable cTable;  // Table
                bRes = SCHtmlDefine.CreateTable(dicJobInfoTable, out cTable);  // テーブルの作成
                cTable.SetClassName(STR_CLASS_NAME_TASK_INFO);
                cHtml.AddBody(cTable);  // HtmlにTableセット
                // Forced to true once the table is appended, replacing CreateTable's flag from the
                // line above; only an exception leaves it false.
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        #endregion

        #endregion
    }
}
