/*
 * Collects export-job records and renders them as two pages: a detail page and a list page. On the
 * detail page, each record's section is produced by CHtmlExportExcelJob and followed by a
 * horizontal rule. The list page has one numbered row per record that links back into the detail
 * page. Both builders read the records in registration order from m_lstJobInfo, so every job must
 * be registered with SetExportExcelInfo before either Create method is called. Each builder
 * returns true when it completes and otherwise lets the exception reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    class CHtmlExportExcelMngr
    {
        private const string STR_HEADER = "Excelファイル出力設定登録リスト一覧";
        private const string STR_HTML_TITLE = "Excelファイル出力設定";

        private const string STR_BODY_CLASS_NAME = "ExportExcel";

        //ファイルパスの標準フォルダ
        private const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\Excelファイル出力設定\\";

        //機能名
        private const string STR_FUNC_NAME = "Excelファイル出力設定";

        /// <summary>
        /// Filled only by SetExportExcelInfo, which keeps duplicates, so a record registered twice
        /// gets two sections and two list rows.
        /// </summary>
        private List<CExportExcelInfo> m_lstJobInfo = new List<CExportExcelInfo>();

        public CHtmlExportExcelMngr()
        {
        }

        public void SetExportExcelInfo(CExportExcelInfo cJobInfo)
        {
            m_lstJobInfo.Add(cJobInfo);
        }

        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool bRes = false;

            // The csv folder sits beside the output page. For strHTMLPath
            // "out\ExportExcel\detail.html" it is "out\ExportExcel\csv", and pages link to it by
            // the relative name "csv".
            try
            {
                // HTMLファイルにデータを出力する
                CHtml cHtml = new CHtml();

                ////BODYタグにクラス名をセットする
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

                ////データを列挙する
                foreach (CExportExcelInfo cJobInfo in m_lstJobInfo)
                {
                    //ハーフストーンルーラー
                    //改行タグ
                    CHtmlExportExcelJob cHtmlExportExcelJob = new CHtmlExportExcelJob(cJobInfo);
                    // The job section writes into the shared cHtml and its result is not checked,
                    // so a failing job still gets its rule and the page is still written.
                    cHtmlExportExcelJob.CreateHTML(cHtml, cHtmlOption);

                    CHorizontalRule cHr = new CHorizontalRule();
                    cHtml.AddBody(cHr);
                }

                //フッターにCopyright付けます。
                CSpan cSpanFooter = new CSpan("Copyright &copy 2012 Example Software Ltd.");
                cSpanFooter.SetClassName("CopyRight");
                cHtml.AddBody(cSpanFooter);

                // WriteHTML is called only after every section and the footer are appended, so an
                // exception earlier means this call writes nothing.
                cHtml.WriteHTML(strHTMLPath);

                bRes = true;
            }
            catch (Exception e)
            {
                // Rethrows unchanged, so the method either returns true or throws; it never
                // returns false.
                throw;
            }

            return bRes;
        }

        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool bRes = false;

            try
            {
                List<string> lstHeaderName = new List<string>();
                List<List<string>> lstTableData = new List<List<string>>();

                lstHeaderName.Add("No");
                lstHeaderName.Add("フォルダ名");
                lstHeaderName.Add("ジョブ名");
                lstHeaderName.Add("コメント");
                lstHeaderName.Add("基ファイル");
                lstHeaderName.Add("更新日");

                int iNo = 0;

                foreach (CExportExcelInfo info in m_lstJobInfo)
                {
                    List<string> tableRowData = new List<string>();

                    //No
                    iNo++;
                    // D4 pads the running number: the third record gives "0003", and values past
                    // 9999 simply grow wider.
                    tableRowData.Add(string.Format("{0:D4}", iNo));

                    //フォルダ名
                    tableRowData.Add(SCHtmlDefine.CreateJobFolderName(info.FullPath, STR_PATH_DEFAULT));

                    //ジョブ名
                    CAHref aHrefJobName = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", info.JobID))), 1), info.Name);
                    // The link points at detail.html under ExportExcel, with the job ID in four
                    // digits as the fragment (JobID 12 gives "detail.html#0012"), passed through
                    // GetRelativePath with 1.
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
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_FUNC_NAME, STR_HTML_TITLE,
                    CHtmlAllJobList.EJobKind.EXCEL);

                // The six header names and each row's six cells line up by position; the EXCEL
                // kind and dicAllJobListTable go along with them.
                cCreateListHTML.CreateHTML(strHTMLPath, lstHeaderName, lstTableData, dicAllJobListTable);

                bRes = true;
            }
            catch (Exception e)
            {
                throw;
            }

            return bRes;
        }
    }
}
