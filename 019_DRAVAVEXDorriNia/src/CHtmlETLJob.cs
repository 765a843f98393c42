/*
 * Renders one ETL job as a section of an HTML document owned by the caller. The section holds an
 * H2 heading whose ID is the zero-padded job ID, a detail table and a footer with two links.
 * CreateHTML resolves the job's referenced ID to a path through CWahaWrapper, then hands that path
 * to SetProcessDetailTable, which adds its caption and table to the same CHtml. Both methods catch
 * any exception, write its message into the page and return false. Because of that, a failing
 * table still leaves the heading and footer in place.
 */
using System;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ETL機能Html生成クラス
    /// </summary>
    class CHtmlETLJob
    {		
        /// <summary>ヘッダー</summary>
        private const string STR_HEADER                   = "ETL機能一覧";
        /// <summary>Htmlタイトル</summary>
        private const string STR_HTML_TITLE               = "ETL機能";
        /// <summary>ボディクラス名</summary>
        private const string STR_BODY_CLASS_NAME          = "ETL";
        ///<summary>インデックス一覧へのリンク説明</summary>
        private const string STR_INDEX_LIST_LINK          = "ETL機能一覧へ";
        /// <summary>デフォルトパス</summary>
        private const string STR_PATH_DEFAULT             = "DataNatureの管理\\ジョブ設定\\ETL機能\\";
        /// <summary>エラーメッセージ（ETL機能情報なし)</summary>
        private const string STR_ERROR_ETL_INFO           = "ETL機能を取得出来ませんでした";
        /// <summary>項目(ID)</summary>
        private const string STR_ID                       = "ID";
        /// <summary>項目(処理対象ジョブ)</summary>
        private const string STR_PROC_TARGET              = "処理対象ジョブ";

        /// <summary>処理内容詳細ID</summary>
        private const int ID_DETAIL_LIST = 1;

        /// <summary>ETL情報クラス</summary>
        private CEtlInfo m_cJobInfo;
       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cJobInfo">ETL情報</param>
        public CHtmlETLJob(CEtlInfo cJobInfo) {
            // The info object is stored as given and read only by CreateHTML. Nothing here checks
            // it for null, so a null value surfaces as an exception that CreateHTML catches.
            m_cJobInfo = cJobInfo;
        }
        
        /// <summary>
        /// HTMLの生成
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <param name="cHtmlOption">目次番号リストと改行処理用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption) { 

            bool bRet = false;

            try {  

                // ヘッダー出力
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, string.Format("＜{0}＞", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name)));
                // The heading ID is the job ID padded to four digits, for example 7 becomes
                // "0007". The footer's top link below and the job-name links on the list page
                // built by CHtmlETLMngr both target this text.
                cHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(cHeadLine);


                //
                // ETL機能で登録したジョブの参照先ジョブID
                //
                CWahaWrapper wahaWrapper = new CWahaWrapper();
                // A fresh wrapper reads the job list for every job rendered, before the lookup
                // below uses it.
                wahaWrapper.ReadJobListFile();

                StringBuilder strJobPath = new StringBuilder(260);
                // The referenced ID is resolved into a buffer created with 260 characters of
                // capacity, and the same 260 is passed as its size. The text written there becomes
                // the target job cell of the detail table.
                wahaWrapper.GetJobPathByID((uint)m_cJobInfo.WahaID, strJobPath, 260, true);


                // 処理詳細情報
                this.SetProcessDetailTable(cHtml, cHtmlOption, m_cJobInfo, strJobPath.ToString());


                // フッター出力
                CList cFooterUl = new CList(CList.EListType.UL);
                cFooterUl.SetClassName("Footer");
                // 先頭へ
                CAHref cCFooterATop = new CAHref(string.Format("#{0}", string.Format("{0:D4}", m_cJobInfo.JobID)), "先頭へ");
                // "{0:D4}" yields the same four-digit text as the "0000" pattern on the heading
                // ID, so "#0007" jumps back to that heading.
                cFooterUl.Add(cCFooterATop.CreateHyperLink());
                // インデックス一覧へ
                CAHref cFooterAIndex = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFooterUl.Add(cFooterAIndex.CreateHyperLink());
                // "list.html" is relative, so the link resolves within the folder of the page this
                // section ends up in.
                cHtml.AddBody(cFooterUl);

                // Reached only when no step above threw. The result of SetProcessDetailTable is
                // not consulted, because that method writes its own failures into the page.
                bRet = true;
            }
            catch (Exception e) {
                // The message goes into the page body and is not rethrown, so CHtmlETLMngr carries
                // on with the next job.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 処理内容詳細
        /// </summary>
        /// <param name="cHtml">HTML生成用クラス</param>
        /// <param name="cHtmlOption">スケジュール情報リスト</param>
        /// <param name="cJobInfo">ジョブ情報</param>
        /// <param name="strJobPath">処理対象ジョブパス名</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption, CEtlInfo cJobInfo, string strJobPath) { 
            bool bRet = false;

            try {

                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cCaption.SetClassName("Caption");
                // The caption ID is the unpadded job ID plus "-1", for example job 7 gives "7-1",
                // unlike the four-digit heading ID.
                cCaption.SetID(string.Format("{0}-{1}", cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cCaption);

                // テーブル作成


                System.Collections.Generic.Dictionary<string, string> cTableSource = new System.Collections.Generic.Dictionary<string, string>();
                // Every label is a distinct dictionary key. Adding one twice would make Add throw
                // ArgumentException, and the table would be replaced by an error message after the
                // caption.
                cTableSource.Add("管理ID",                   SCHtmlDefine.HtmlEncode(cJobInfo.JobID.ToString()));
                cTableSource.Add("ジョブ名",                 SCHtmlDefine.HtmlEncode(cJobInfo.Name));
                cTableSource.Add("コメント",                 SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
                cTableSource.Add("属性",                     SCHtmlDefine.GetAttribute(cJobInfo.Readonly));
                cTableSource.Add(STR_ID,                     SCHtmlDefine.HtmlEncode(cJobInfo.WahaID.ToString()));
                cTableSource.Add(STR_PROC_TARGET,            SCHtmlDefine.HtmlEncode(strJobPath));

                StringBuilder strbSchedule = new StringBuilder();

                // A job with no entry in the schedule map gets an empty cell.
                if (cHtmlOption.ScheduleInfo.ContainsKey(cJobInfo.JobID)) {                
                    foreach (SCHtmlDefine.SScheduleInfo sScheduleInfo in cHtmlOption.ScheduleInfo[cJobInfo.JobID]) {
                        // When schedule pages are generated, each name links to its unID anchor in
                        // detail.html under ../Schedule, after ReplaceRelativePath adjusts the
                        // combined path. Otherwise only the encoded name is written.
                        if (cHtmlOption.IsCreateSchedule) {
                            string strSchedulePath = System.IO.Path.Combine("..", "Schedule");
                            string strFilePath     = string.Format("detail.html#{0}", sScheduleInfo.unID);
                            string strStrURL       = SCHtmlDefine.ReplaceRelativePath(System.IO.Path.Combine(strSchedulePath, strFilePath));
                            CAHref cAHref = new CAHref(strStrURL, sScheduleInfo.strName);
                            strbSchedule.Append(cAHref.CreateHyperLink());
                        }
                        else {
                            strbSchedule.Append(SCHtmlDefine.HtmlEncode(sScheduleInfo.strName));
                        }
                        // Every entry, linked or not, ends with "<br>" and CRLF. For example, two
                        // schedules A and B without links give "A<br>\r\nB<br>\r\n".
                        strbSchedule.Append("<br>");
                        strbSchedule.Append("\r\n");
                    }                
                }
                
                cTableSource.Add("このジョブを使用するスケジュール", strbSchedule.ToString());

                // Both dates use a fixed year/month/day pattern with 24-hour time, so the output
                // does not depend on the current culture's default format.
                cTableSource.Add("作成日",                   cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                cTableSource.Add("更新日",                   cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // 上記で作った情報をテーブルタグとして書き出す
                CTable cTable; 
                // CreateTable turns the label/value pairs into the table. Its return value is not
                // checked here, so a null cTable would make the next line throw into the catch
                // below.
                SCHtmlDefine.CreateTable(cTableSource, out cTable);
                cTable.SetClassName("DetailList");

                cHtml.AddBody(cTable);

                bRet = true;
            }
            catch (Exception e) {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRet;

        }
    }
}
