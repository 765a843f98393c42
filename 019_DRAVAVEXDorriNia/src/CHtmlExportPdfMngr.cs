/*
 * Collects PDF export jobs and writes two HTML reports from them: one detail page holding every
 * job's section and one index page with a row per job. Jobs must be added with SetExportPdfInfo
 * before either Create method is called, and both methods walk the list in the order the jobs were
 * added. CreateDetailHTML hands the same CHtml page to a CHtmlExportPdfJob for each job and writes
 * the file once at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia {
    // ##############################################################################
    // ###                             PDFファイル出力管理クラス                  ###
    // ##############################################################################
    class CHtmlExportPdfMngr {
        private const string STR_HEADER = "PDFファイル出力設定登録リスト一覧";
        private const string STR_HTML_TITLE = "PDFファイル出力設定";
        private const string STR_BODY_CLASS_NAME = "ExportPDF";
        /// <summary>
        /// Default path given with each job's full path to CreateJobFolderName for the folder-name
        /// column.
        /// </summary>
        private const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\PDFファイル出力設定\\";

        private const string STR_FUNC_NAME = "PDFファイル出力設定";

        /// <summary>
        /// Jobs in the order they were added; both pages list them in this order.
        /// </summary>
        private List<CExportPdfInfo> m_lstJobInfo;

        public CHtmlExportPdfMngr() {
            m_lstJobInfo = new List<CExportPdfInfo>();
        }

        public void SetExportPdfInfo(CExportPdfInfo cJobInfo) {
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// 詳細
        /// </summary>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption) {
            bool bResult = false;

            try {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // Companion pages for source files go into a csv folder beside the detail file,
                // and the page links to them by the relative name "csv".
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                cHtml.CsvItemNameHtmlLinkFolder = "csv";
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                cHtml.SetTitle(STR_HTML_TITLE);
                CHeadLine cHeadLineAdd2 = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLineAdd2.SetClassName("Title");
                cHtml.AddBody(cHeadLineAdd2);

                foreach (CExportPdfInfo cJobInfo in m_lstJobInfo) {
                    CHtmlExportPdfJob cHtmlExportpdfJob = new CHtmlExportPdfJob(cJobInfo);
                    // The job's result is not checked; a failed job has already written its error
                    // into the page, and a rule still separates it from the next job.
                    cHtmlExportpdfJob.CreateHTML(cHtml, cHtmlOption);


                    CHorizontalRule cHrAdd = new CHorizontalRule();
                    cHtml.AddBody(cHrAdd);
                }

                CSpan cSpanAdd = new CSpan("Copyright &copy 2012 Sample Software Inc.");
                cSpanAdd.SetClassName("CopyRight");
                cHtml.AddBody(cSpanAdd);

                cHtml.WriteHTML(strHTMLPath);
                bResult = true;
            }
            catch (Exception) {
                // Exceptions are rethrown, so whenever this method returns, it returns true; the
                // same holds for CreateListHtml.
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// リストファイルの作成
        /// </summary>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable) {
            bool bResult = false;

            try {
                List<string> lstHeader = new List<string>();
                List<List<string>> lstContents = new List<List<string>>();

                lstHeader.Add("No");
                lstHeader.Add("フォルダ名");
                lstHeader.Add("ジョブ名");
                lstHeader.Add("コメント");
                lstHeader.Add("基ファイル");
                lstHeader.Add("更新日");

                int iOrderNo = 0;
                foreach (CExportPdfInfo cJobInfo in m_lstJobInfo) {
                    List<string> lstData = new List<string>();
                    iOrderNo++;
                    // Running number padded to four digits, e.g. the third job shows "0003".
                    lstData.Add(string.Format("{0:D4}", iOrderNo));
                    lstData.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));
                    // Links to detail.html#{JobID:D4} under the ExportPDF folder, the id that
                    // CHtmlExportPdfJob gives each job heading, with the path passed through
                    // GetRelativePath at level 1.
                    CAHref cAHrefLink = new CAHref(
                        SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))), 1),
                        cJobInfo.Name);
                    lstData.Add(cAHrefLink.CreateHyperLink());
                    lstData.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
                    // Only the source file name is shown, without its folder.
                    lstData.Add(Path.GetFileName(cJobInfo.PathSource));
                    lstData.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));
                    lstContents.Add(lstData);
                }


                // The body class name and the title go to CCreateListHTML, which builds the page
                // from these rows together with the all-jobs tables.
                CCreateListHTML LinkTable = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_HTML_TITLE, CHtmlAllJobList.EJobKind.PDF);
                LinkTable.CreateHTML(strHTMLPath, lstHeader, lstContents, dicAllJobListTable);

                bResult = true;
            }
            catch (Exception) {
                throw;
            }

            return bResult;
        }

    }
}
