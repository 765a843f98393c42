/*
 * Collects HTML-output job records and renders them as a detail page and a list page. On the
 * detail page, each record's section comes from CHtmlExportHtmlJob and is followed by a horizontal
 * rule. The list page has one numbered row per record that links to that record's section by its
 * four-digit job ID. Both builders read the records in registration order from m_lstJobInfo, so
 * every job must be registered with SetExportHtmlInfo first. Each builder returns true when it
 * completes and otherwise lets the exception reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTML出力登録リストHTML作成クラス
    /// </summary>
    class CHtmlExportHtmlMngr
    {
        /// <summary>
        /// ヘッダ名
        /// </summary>
        private const string STR_HEADER = "HTMLファイル出力設定登録リスト一覧";

        /// <summary>
        /// HTMLページのタイトル
        /// </summary>
        private const string STR_HTML_TITLE = "HTMLファイル出力設定";

        /// <summary>
        /// BODYタグのクラス名
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "ExportHtml";

        /// <summary>
        /// ファイルパスの標準フォルダー
        /// </summary>
        private const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\HTMLファイル出力設定\\";

        /// <summary>
        /// 機能名
        /// </summary>
        private const string STR_FUNC_NAME = "HTMLファイル出力設定";

        /// <summary>
        /// HTMLファイルに表示する値
        /// </summary>
        private List<CExportHtmlInfo> m_lstJobInfo = new List<CExportHtmlInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExportHtmlMngr()
        {
        }

        /// <summary>
        /// データを登録する
        /// </summary>
        /// <param name="cJobInfo">HTML出力内容</param>
        public void SetExportHtmlInfo(CExportHtmlInfo cJobInfo)
        {
            // Registration order fixes both the section order on the detail page and the running
            // numbers on the list page; a record added twice appears twice.
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// HTML出力ジョブの詳細HTMLを作成
        /// </summary>
        /// <param name="strHTMLPath"></param>
        /// <param name="cHtmlOption"></param>
        /// <returns></returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            // For strHTMLPath "out\ExportHtml\detail.html" the csv folder becomes
            // "out\ExportHtml\csv", and a bare file name gives just "csv". Sections link into it
            // by the relative name "csv", so the source-file pages end up next to the detail page.
            try
            {
                // HTMLファイルにデータを出力する
                CHtml cHtml = new CHtml();

                //BODYタグにクラス名をセットする
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                //csvフォルダのフルパス
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                //csvフォルダへのリンクパス
                cHtml.CsvItemNameHtmlLinkFolder = "csv";

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);

                //HTMLファイル名に表示するタイトル
                cHtml.SetTitle(STR_HTML_TITLE);

                //見出し行の追加
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLine.SetClassName("Title");
                cHtml.AddBody(cHeadLine);

                //データを列挙する
                foreach (CExportHtmlInfo cJobInfo in m_lstJobInfo)
                {
                    //ハーフストーンルーラー
                    //改行タグ
                    CHtmlExportHtmlJob cHtmlExportHtmlJob = new CHtmlExportHtmlJob(cJobInfo);
                    // The section's result is ignored: a failing job reports the error inside its
                    // own section, and the rule and later jobs still follow.
                    cHtmlExportHtmlJob.CreateHTML(cHtml, cHtmlOption);

                    CHorizontalRule cHr = new CHorizontalRule();
                    cHtml.AddBody(cHr);
                }

                //フッターにCopyright付けます。
                CSpan cSpanFooter = new CSpan("Copyright &copy 2012 Example Software Ltd.");
                cSpanFooter.SetClassName("CopyRight");
                cHtml.AddBody(cSpanFooter);

                // Called only once every section and the footer are in place, so a single write
                // produces the whole page.
                cHtml.WriteHTML(strHTMLPath);

                bRes = true;
            }
            catch (Exception e)
            {
                // Rethrows unchanged, so the method either returns true or throws.
                throw;
            }

            return bRes;
        }

        /// <summary>
        /// HTMLファイル出力設定リストを作成します。
        /// </summary>
        /// <param name="strHTMLPath"></param>
        /// <param name="dicAllJobListTable"></param>
        /// <returns></returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool bRes = false;

            try
            {
                List<string> lstHeaderName = new List<string>();
                List<List<string>> lstTableData = new List<List<string>>();

                // The header order must match the order in which cells are added to each row
                // below.
                lstHeaderName.Add("No");
                lstHeaderName.Add("フォルダ名");
                lstHeaderName.Add("ジョブ名");
                lstHeaderName.Add("コメント");
                lstHeaderName.Add("基ファイル");
                lstHeaderName.Add("更新日");

                int iNo = 0;

                foreach (CExportHtmlInfo info in m_lstJobInfo)
                {
                    List<string> tableRowData = new List<string>();

                    //No
                    iNo++;
                    // The running number is padded to four digits: the first record gives "0001".
                    tableRowData.Add(string.Format("{0:D4}", iNo));

                    //フォルダ名
                    tableRowData.Add(SCHtmlDefine.CreateJobFolderName(info.FullPath, STR_PATH_DEFAULT));

                    //ジョブ名
                    CAHref aHrefJobName = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine("ExportHTML", string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", info.JobID))), 1), info.Name);
                    // The fragment is the job ID in four digits (JobID 12 gives
                    // "detail.html#0012"), which matches the heading ID that CHtmlExportHtmlJob
                    // sets.
                    tableRowData.Add(aHrefJobName.CreateHyperLink());

                    //コメント
                    tableRowData.Add(SCHtmlDefine.HtmlEncode(info.Comment));

                    //基ファイル
                    tableRowData.Add(Path.GetFileName(info.PathSource));

                    //更新日
                    tableRowData.Add(info.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    lstTableData.Add(tableRowData);
                }

                //htmlを作成する
                CCreateListHTML cCreateListHTML = new CCreateListHTML(
                    STR_BODY_CLASS_NAME, STR_FUNC_NAME, STR_HTML_TITLE, CHtmlAllJobList.EJobKind.HTML);

                // The headers, rows, the HTML job kind and dicAllJobListTable are passed in
                // together with strHTMLPath.
                cCreateListHTML.CreateHTML(strHTMLPath, lstHeaderName, lstTableData, dicAllJobListTable);

                bRes = true;
            }
            catch (Exception e)
            {
                // Rethrows unchanged, so callers see the original exception and stack.
                throw;
            }

            return bRes;
        }
    }
}
