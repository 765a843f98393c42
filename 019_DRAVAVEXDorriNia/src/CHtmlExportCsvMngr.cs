/*
 * Collects CSV-export job infos and turns them into two HTML pages: a detail page where
 * CHtmlExportCsvJob adds one section per job, and a list page with one row per job that links into
 * it. SetExportCsvInfo must be called for every job before either page is built, because both
 * pages walk the same list in insertion order. STR_BODY_CLASS_NAME serves both as the detail
 * page's body class and as the folder name in the list links. Both build methods rethrow any
 * exception instead of returning false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTML作成用クラス
    /// </summary>
    class CHtmlExportCsvMngr
    {
        /// <summary>エクスポートCSV設定HTMLのヘッダ</summary>
        const string STR_HEADER = "CSVファイル出力設定登録リスト一覧";
        /// <summary>HTMLタイトル</summary>
        const string STR_HTML_TITLE = "CSVファイル出力設定";
        /// <summary>HTMLのbodyタグのクラス名称</summary>
        const string STR_BODY_CLASS_NAME = "ExportCsv";
        /// <summary>フォルダのルートパス</summary>
        const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\CSVファイル出力設定\";
        /// <summary>HTML作成の機能名</summary>
        private const string STR_FUNC_NAME = "CSVファイル出力設定";

        /// <summary>説明書きを出力させる情報</summary>
        List<CExportCsvInfo> m_lstJobInfo = new List<CExportCsvInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExportCsvMngr()
        {
        }

        /// <summary>
        /// Duplicates are kept, so the same job added twice appears twice on both pages.
        /// </summary>
        public void SetExportCsvInfo(CExportCsvInfo cJobInfo)
        {
            m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// Detail.HTMLを作成する
        /// </summary>
        /// <param name="strHTMLPath">出力先HTMLパス</param>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool bRet = false;

            try
            {
				CHtml cHtml = new CHtml();
				cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
				// The CSV item-name pages that CHtmlExportCsvJob creates are written under a csv
				// folder beside the output file (out\ExportCsv\detail.html gives
				// out\ExportCsv\csv). Their links use the relative name csv.
				cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
				cHtml.CsvItemNameHtmlLinkFolder = "csv";
				//各HTMLからのCSSの参照パスを取得する（現在は上の階層にある）
				cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
				//HTMLタイトル
				cHtml.SetTitle(STR_HTML_TITLE);

                //見出し
                CHeadLine hlType1 = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                hlType1.SetClassName("Title");
                cHtml.AddBody(hlType1);

                //ジョブ１個分
                foreach (var item in m_lstJobInfo)
                {
                    //クラスの作成
                    CHtmlExportCsvJob cHtmlJob = new CHtmlExportCsvJob(item);
                    //ファイル名、ジョブの処理等をBodyに追加
                    cHtmlJob.CreateHTML(cHtml, cHtmlOption);
                    //区切り線
                    CHorizontalRule hr = new CHorizontalRule();
                    // The return value of CreateHTML is ignored. The job writes its own errors
                    // into the page, so every job is still followed by a rule and then by the next
                    // job.
                    cHtml.AddBody(hr);
                }
                //著作権表
                CSpan spanRight = new CSpan("Copyright &copy 2012 Example Software Corporation");
                spanRight.SetClassName("CopyRight");
                cHtml.AddBody(spanRight);

                //最後にかく
                cHtml.WriteHTML(strHTMLPath);

                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// List.HTMLを作成する
        /// </summary>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool bRet = false;

            try
            {
                List<string> tableHead = new List<string>();
                List<List<string>> tableData = new List<List<string>>();

                tableHead.Add("No");
                tableHead.Add("フォルダ名");
                tableHead.Add("ジョブ名");
                tableHead.Add("コメント");
                tableHead.Add("基ファイル");
                tableHead.Add("更新日");

                int No = 0;

                foreach (var item in m_lstJobInfo)
                {
                    List<string> clmData = new List<string>();
                    No++;

                    // Four-digit row number counted from 1 in list order, for example 0003 for the
                    // third job.
                    clmData.Add(string.Format("{0:D4}", No));

                    string childPath = "";
                    childPath = SCHtmlDefine.CreateJobFolderName(item.FullPath, STR_PATH_DEFAULT);
                    clmData.Add(childPath);

                    //jobNameに設定
                    CAHref aHref = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", item.JobID))), SCHtmlDefine.ELinkType.CANNOT_USE_DATAVIEWER), item.Name);
                    // Targets ExportCsv\detail.html#0012 for job 12, which is the same four-digit
                    // form CHtmlExportCsvJob uses as the job heading's id.
                    clmData.Add(aHref.CreateHyperLink());

                    clmData.Add(SCHtmlDefine.HtmlEncode(item.Comment));

                    //基ファイル名
                    clmData.Add(Path.GetFileName(item.PathSource));

                    //更新日付
                    clmData.Add(item.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    // Each row carries six cells in header order. The base-file cell shows only
                    // the file name from PathSource, while the detail page shows the full path.
                    tableData.Add(clmData);
                }

                //HTMLを作成
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.CSV);
                // The rows are handed to CCreateListHTML together with dicAllJobListTable, under
                // the CSV kind.
                cCreateListHTML.CreateHTML(strHTMLPath, tableHead, tableData, dicAllJobListTable);

                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;


        }

    }

}
