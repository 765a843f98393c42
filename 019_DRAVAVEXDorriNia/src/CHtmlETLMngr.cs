using System;
using System.Collections.Generic;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ETL機能HTML生成クラス
    /// </summary>
    public class CHtmlETLMngr
    {
        /// <summary>ヘッダー</summary>
        private const string STR_HEADER              = "ETL機能一覧";
        /// <summary>Htmlタイトル</summary>
        private const string STR_HTML_TITLE          = "ETL機能";        
        /// <summary>ボディクラス名</summary>
        private const string STR_BODY_CLASS_NAME     = "ETL";
        /// <summary>項目(処理対象ジョブ)</summary>
        private const string STR_PROC_TARGET         = "処理対象ジョブ";
        /// <summary>デフォルトパス</summary>
        private const string STR_PATH_DEFAULT        = "DataNatureの管理\\ジョブ設定\\ETL機能\\";
        /// <summary>エラーメッセージ（ETL機能情報なし)</summary>
        private const string STR_ERROR_ETL_INFO      = "ETL機能を取得出来ませんでした";
        /// <summary>機能名</summary>
        private const string STR_FUNC_NAME           = "ETL機能";

        /// <summary>ETL情報リスト</summary> 
        private List<CEtlInfo> m_lstJobInfo = new List<CEtlInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlETLMngr() {
        }

        /// <summary>
        /// ETL情報の設定
        /// </summary>
        /// <param name="cJobInfo">ETL情報</param>
        public void SetETLInfo(CEtlInfo cJobInfo) {   
            // Jobs are kept in call order, which becomes the order of sections and rows. Adding
            // the same object twice yields it twice.
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// HTML生成（ETL機能）
        /// </summary>
        /// <param name="strHTMLPath">HTML出力パス</param>
        /// <param name="cHtmlOption">目次番号リストと改行処理用クラス</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption) {    
            bool bRet = false;

            try {     
                // Html生成クラス
                CHtml cHtml = new CHtml();
                
                // CSSファイルの場所を指定
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                // The body class and title constants are the same ones passed to CCreateListHTML
                // for the list page.
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);
                
                // ETL情報でループ
                foreach (CEtlInfo cJobInfo in m_lstJobInfo) {   

                    // Html生成クラス生成
                    CHtmlETLJob cHtmlSchedule = new CHtmlETLJob(cJobInfo);
                    // Each job section is appended to the one shared CHtml. A false result is
                    // ignored because the failed section has already written its error into the
                    // page, and the rule is added either way.
                    cHtmlSchedule.CreateHTML(cHtml, cHtmlOption);
                    CHorizontalRule cHorizontalRule1 = new CHorizontalRule();
                    cHtml.AddBody(cHorizontalRule1);
                }

                CSpan cSpan = new CSpan("Copyright &copy 2012 Example Corporation");
                cSpan.SetClassName("CopyRight");
                cHtml.AddBody(cSpan);

                // The file is written only after every section is in memory. An exception while
                // writing reaches the caller through the rethrow below.
                cHtml.WriteHTML(strHTMLPath);   
                bRet = true;
            }
            catch (Exception) {
                // Rethrowing keeps the original stack. As a result, bRet becomes true only when
                // the file was written.
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// ジョブ一覧HTML生成
        /// </summary>
        /// <param name="strHTMLPath">HTML出力パス</param>
        /// <param name="dicAllJobListTable">ジョブ共通一覧テーブル情報</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable) { 
            bool bRet = false;
            try {

                // 表示項目リスト
                List<string> lstItem = new List<string>();
                // ジョブ一覧項目リスト
                List<List<string>> lstJobList = new List<List<string>>();
                
                // These six headers fix the column order. Each row built below adds exactly six
                // cells in the same order.
                lstItem.Add("No");
                lstItem.Add("フォルダ名");
                lstItem.Add("ジョブ名");
                lstItem.Add("コメント");
                lstItem.Add(STR_PROC_TARGET);
                lstItem.Add("更新日");

                // No
                int nNo = 0;

                CWahaWrapper wahaWrapper = new CWahaWrapper();
                // One job list read serves every row, whereas each detail section reads its own.
                wahaWrapper.ReadJobListFile();

                // 該当ジョブリスト
                foreach (CEtlInfo cJobInfo in m_lstJobInfo) {                       
                    
                    StringBuilder strJobPath = new StringBuilder(260);
                    wahaWrapper.GetJobPathByID((uint)cJobInfo.WahaID, strJobPath, 260, true);

                    // ジョブ項目リスト
                    List<string> lstJob = new List<string>();

                    // The counter is raised before it is formatted, so rows are numbered "0001",
                    // "0002" and so on.
                    nNo++;
                    lstJob.Add(string.Format("{0:D4}", nNo));
                    // フォルダ名作成
                    lstJob.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));
                    // ジョブ名(リンク付き）
                    CAHref atagJobName = new CAHref(
                        SCHtmlDefine.GetRelativePath(System.IO.Path.Combine(STR_BODY_CLASS_NAME, 
                        string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))), 1), 
                        cJobInfo.Name
                        );

                    // The link points to detail.html in the ETL folder, with the job ID padded to
                    // four digits as the anchor. For example, job 12 gives "#0012", matching the
                    // heading ID set in CHtmlETLJob.CreateHTML. GetRelativePath adjusts the
                    // combined path first.
                    lstJob.Add(atagJobName.CreateHyperLink());

                    // コメント
                    lstJob.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
                    // 処理対象ジョブ
                    lstJob.Add(strJobPath.ToString());
                    // 更新日
                    lstJob.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    // ジョブ項目リストをジョブ一覧項目リストに追加
                    lstJobList.Add(lstJob);
                }

                // CCreateListHTML receives the header list and rows built above, plus the shared
                // job list tables, and writes the page to strHTMLPath.
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.ETL);
                // HTML書き出し
                cCreateListHTML.CreateHTML(strHTMLPath, lstItem, lstJobList, dicAllJobListTable);

                bRet = true;
            }
            catch (Exception) {
                throw;
            }

            return bRet;
        }
    }
}
