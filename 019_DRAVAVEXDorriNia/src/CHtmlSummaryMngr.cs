/*
 * Collects the jobs to report and writes two pages from them: a detail page holding every job's
 * section, and a list page with one row per job. Jobs are queued with SetSummaryInfo first;
 * CreateDetailHTML and CreateListHtml then each walk the queue in insertion order. Each list row
 * links to its job's anchor in detail.html, using the same four-digit job ID that CHtmlSummaryJob
 * sets on the job heading. Both writers rethrow any exception to the caller.
 */
namespace DRAVAVEX.DorriNia {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// ジョブ情報詳細出力クラス
    /// </summary>
    internal class CHtmlSummaryMngr {
        private const string STR_HEADER = "ファイル加工設定登録リスト一覧";
        private const string STR_TITLE = "ファイル加工設定";
        private const string STR_HTML_TITLE = "ファイル加工設定";
        /// <summary>
        /// Prefix handed to CreateJobFolderName when building each list row's folder column.
        /// </summary>
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\ファイル加工設定\";
        /// <summary>
        /// Used both as the detail page's body CSS class and as the folder name in list links
        /// (Summary then detail.html), so renaming it changes both.
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "Summary";
        private const string STR_FUNC_NAME = "ファイル加工設定";

        /// <summary>
        /// ジョブ情報
        /// </summary>
        private List<CSummaryInfo> m_lstJobInfo = new List<CSummaryInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlSummaryMngr() {
            m_lstJobInfo.Clear();
        }

        /// <summary>
        /// ジョブ情報リスト件数取得
        /// </summary>
        public int SummaryJobCount {
            get { return m_lstJobInfo.Count; }
        }

        /// <summary>
        /// ジョブ情報追加
        /// </summary>
        /// <param name="cJobInfo">ジョブ情報</param>
        public void SetSummaryInfo(CSummaryInfo cJobInfo) {
            // There is no duplicate check, so adding the same job twice renders it twice on both
            // pages.
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// ジョブ詳細を作成する
        /// </summary>
        /// <param name="strHTMLPath">出力パス</param>
        /// <returns>true：成功</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption) {
            bool bRet = false;
            try {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // CSV item-name pages are written to a csv folder beside the output file and
                // linked through the relative name csv, so these two values must name the same
                // folder.
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");  //CSV項目名HTMLを作成するフォルダ
                cHtml.CsvItemNameHtmlLinkFolder = "csv";
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                //HTML Headerを作成
                cHtml.SetTitle(STR_HTML_TITLE);

                CHeadLine cHeadLineHeader = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLineHeader.SetClassName("Title");
                cHtml.AddBody(cHeadLineHeader);

                // Jobs are rendered in the order they were added, each followed by a horizontal
                // rule. A job's CreateHTML result is not checked, since its failures are written
                // into the page.
                foreach (CSummaryInfo cJobInfo in m_lstJobInfo) {
                    CHtmlSummaryJob cHtmlJob = new CHtmlSummaryJob(cJobInfo);
                    cHtmlJob.CreateHTML(cHtml, cHtmlOption);
                    //罫線作成
                    CHorizontalRule cHR = new CHorizontalRule();
                    cHtml.AddBody(cHR);
                }

                //CopyRight作成
                CSpan cSpanCopy = new CSpan("Copyright &copy 2012 Sample Software Ltd.");
                cSpanCopy.SetClassName("CopyRight");
                cHtml.AddBody(cSpanCopy);

                // The file is written only after all sections are built, so an exception before
                // this point writes no file from this call.
                cHtml.WriteHTML(strHTMLPath);

                bRet = true;
            } catch (Exception) {
                // Exceptions propagate unchanged; true is returned only when the write completes.
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// ジョブ一覧を作成する
        /// </summary>
        /// <param name="strHTMLPath">出力HTMLパス</param>
        /// <param name="dicAllJobListTable">全ジョブ一覧リンク用テーブル</param>
        /// <returns>true：成功</returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable) {
            bool bRet = false;
            try {
                //ジョブ一覧出力用ヘッダー
                List<string> vStrHeader = new List<string>();
                //ジョブ一覧データ保持用配列
                List<List<string>> vStrData = new List<List<string>>();

                //ヘッダ情報を作成
                vStrHeader.Add("No");
                vStrHeader.Add("フォルダ名");
                vStrHeader.Add("ジョブ名");
                vStrHeader.Add("コメント");
                vStrHeader.Add("処理方法");
                vStrHeader.Add("基ファイル");
                vStrHeader.Add("更新日");

                //ListHTML出力用にジョブ情報を作成
                int nNo = 0;
                foreach (CSummaryInfo cJobInfo in m_lstJobInfo) {
                    List<string> vStrRow = new List<string>();

                    //NO
                    nNo = nNo + 1;
                    // Row numbers count from 1 and print with four digits, so 1 becomes 0001.
                    vStrRow.Add(String.Format("{0:D4}", nNo));
                    //フォルダ名
                    vStrRow.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));
                    //ジョブ名
                    CAHref cAhref = new CAHref(
                        SCHtmlDefine.GetRelativePath(Path.Combine(
                            STR_BODY_CLASS_NAME,
                            string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))),
                        1), cJobInfo.Name);
                    vStrRow.Add(cAhref.CreateHyperLink());
                    //コメント
                    vStrRow.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
                    //処理方法
                    vStrRow.Add(TypeDescriptor.GetConverter(cJobInfo.SummaryKind).ConvertToString(cJobInfo.SummaryKind));
                    //基ファイル
                    vStrRow.Add(Path.GetFileName(cJobInfo.PathSource));
                    //更新日
                    vStrRow.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));
                    //1行作成
                    vStrData.Add(vStrRow);
                }

                // The header list and row lists built above go to CCreateListHTML, together with
                // the all-jobs table map and the SUMMARY job kind.
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.SUMMARY);
                cCreateListHTML.CreateHTML(strHTMLPath, vStrHeader, vStrData, dicAllJobListTable);

                bRet = true;
            } catch (Exception) {
                throw;
            }
            return bRet;
        }
    }
}
