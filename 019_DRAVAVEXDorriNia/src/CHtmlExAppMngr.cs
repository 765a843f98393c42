/*
 * Collects external-application job infos and turns them into two HTML pages: a detail page where
 * each job adds its own section through CHtmlExAppJob, and a list page with one row per job that
 * links into the detail page. SetExAppInfo must be called for every job before either page is
 * built, because both pages walk the same list in the order it was filled. Both build methods
 * rethrow any exception, so they report failure by throwing and never by returning false.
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
    class CHtmlExAppMngr
    {
        /// <summary>外部アプリケーション設定HTMLのヘッダ</summary>
        const string STR_HEADER = "外部アプリケーション設定登録リスト一覧";
        /// <summary>HTMLタイトル</summary>
        const string STR_HTML_TITLE = "外部アプリケーション設定";
        /// <summary>HTMLのbodyタグのクラス名称</summary>
        const string STR_BODY_CLASS_NAME = "Exapp";
        /// <summary>フォルダのルートパス</summary>
        const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\外部アプリケーション設定\";
        /// <summary>HTML作成の機能名</summary>
        private const string STR_FUNC_NAME = "外部アプリケーション設定";

        /// <summary>説明書きを出力させる情報</summary>
        List<CExAppInfo> m_lstJobInfo = new List<CExAppInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExAppMngr()
        {
            m_lstJobInfo.Clear();
        }

        /// <summary>
        /// Duplicates are kept, so adding the same job twice gives it two sections and two list
        /// rows.
        /// </summary>
        public void SetExAppInfo(CExAppInfo cJobInfo)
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
                // The folder for CSV item-name pages is a csv folder beside the output file
                // (out\ExApp\detail.html gives out\ExApp\csv). Links to those pages use the
                // relative name csv, which resolves from the detail page's own folder.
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
                    CHtmlExAppJob cHtmlExAppJob = new CHtmlExAppJob(item);
                    //ファイル名、ジョブの処理等をBodyに追加
                    cHtmlExAppJob.CreateHTML(cHtml, cHtmlOption);
                    //区切り線
                    CHorizontalRule hr = new CHorizontalRule();
                    cHtml.AddBody(hr);
                }

                //著作権表
                CSpan spanRight = new CSpan("Copyright &copy 2012 Example Software Corporation");
                spanRight.SetClassName("CopyRight");
                cHtml.AddBody(spanRight);

                //最後にかく
                cHtml.WriteHTML(strHTMLPath);

                // This line is reached only after WriteHTML returns, so an exception while the
                // sections are being built skips writing the file.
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
                tableHead.Add("更新日");

                // Row numbers start at 1 and are padded to four digits, so the third job shows
                // 0003. They follow list order, not the job ID.
                int No = 0;

                foreach (var item in m_lstJobInfo)
                {
                    List<string> clmData = new List<string>();
                    No++;

                    clmData.Add(string.Format("{0:D4}", No));

                    string childPath = "";
                    childPath = SCHtmlDefine.CreateJobFolderName(item.FullPath, STR_PATH_DEFAULT);
                    clmData.Add(childPath);

                    //jobNameに設定
                    CAHref aHref = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine("ExApp", string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", item.JobID))), SCHtmlDefine.ELinkType.CANNOT_USE_DATAVIEWER), item.Name);
                    // The link points at ExApp\detail.html with the job ID padded to four digits
                    // as the fragment, so job 12 gives #0012. It lands on the job only if the
                    // job's detail section uses that same form as its anchor.
                    clmData.Add(aHref.CreateHyperLink());

                    clmData.Add(SCHtmlDefine.HtmlEncode(item.Comment));

                    clmData.Add(item.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    tableData.Add(clmData);
                }

                //HTMLを作成
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.EXAPP);
                // Each row must hold five cells in the order of the five headers above.
                // CCreateListHTML receives them together with dicAllJobListTable under the EXAPP
                // kind.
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
