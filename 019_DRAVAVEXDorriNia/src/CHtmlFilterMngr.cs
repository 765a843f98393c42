/*
 * Collects data-filter jobs and writes two pages from them: a detail page holding every job's
 * section, and a list page with one row per job. Jobs must be added with SetDataFilterInfo before
 * either Create method runs, and both pages follow insertion order. Unlike the per-job builders,
 * both Create methods rethrow any exception, so each either returns true or throws.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データフィルター設定ジョブリスト管理HTML生成クラス
    /// </summary>
    class CHtmlFilterMngr
    {
        /// <summary>
        /// 一覧画面のヘッダー
        /// </summary>
        private const string STR_HEADER = "データフィルター登録リスト一覧";
        /// <summary>
        /// 一覧画面のHTMLタイトル
        /// </summary>
        private const string STR_HTML_TITLE = "データフィルター";
        /// <summary>
        /// 一覧画面のクラス名
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "DataFilter";
        /// <summary>
        /// 既定のパス
        /// </summary>
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\セキュリティ設定\データフィルター\";

        /// <summary>
        /// リスト一覧の種類
        /// </summary>
        private const string STR_FUNC_NAME = "データフィルター";
        /// <summary>
        /// 画面で使う文字列-データフィルター名
        /// </summary>
        private const string STR_FILTER_NAME = "データフィルター名";

        /// <summary>
        /// ジョブ情報リスト
        /// </summary>
        private List<CFilterInfo> m_lstJobInfo = new List<CFilterInfo>();

        /// <summary>
        /// コンストラクタ（新規）
        /// </summary>
        public CHtmlFilterMngr()
        {
            m_lstJobInfo.Clear();
        }
        /// <summary>
        /// ジョブ情報設定
        /// </summary>
        /// <param name="cJobInfo">ジョブ情報クラス</param>
        public void SetDataFilterInfo(CFilterInfo cJobInfo)
        {
            // Duplicates are not checked; a job added twice appears twice on both pages.
            m_lstJobInfo.Add(cJobInfo);
        }
        /// <summary>
        /// 詳細一覧HTML作成
        /// </summary>
        /// <param name="strHTMLPath">出力先ディレクトリ</param>
        /// <returns>作成成否</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            // fRet is set to true once the page is written; failures are thrown to the caller.
            bool fRet = false;

            try
            {
                CHtml cHtml = new CHtml();
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME); // CS規約対応
                // CSV item-name pages are written to a csv folder beside the output file. Links
                // inside the page use the relative path csv, which names that same folder as seen
                // from the page.
                cHtml.CsvItemNameHtmFolder = System.IO.Path.Combine(Path.GetDirectoryName(strHTMLPath), @"csv");
                cHtml.CsvItemNameHtmlLinkFolder = @"csv";

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);    // CSSのリンク
                cHtml.SetTitle("データフィルター");
                CHeadLine cHtmlHeader = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHtmlHeader.SetClassName("Title");
                cHtml.AddBody(cHtmlHeader);
                // All jobs share one CHtml: each CHtmlFilterJob appends its section, and a
                // horizontal rule follows every section, the last included. A failing job leaves
                // its error text in the page and the loop continues, since CreateHTML's result is
                // ignored.
                foreach (CFilterInfo cJobInfo in m_lstJobInfo)
                {
                    CHtmlFilterJob cHtmlJob = new CHtmlFilterJob(cJobInfo);
                    cHtmlJob.CreateHTML(cHtml,cHtmlOption);

                    CHorizontalRule cHr = new CHorizontalRule();
                    cHtml.AddBody(cHr);
                }
                //コピーライト

                CSpan Copyright = new CSpan("Copyright &copy 2012 Example Systems Corporation");
                Copyright.SetClassName("CopyRight");
                cHtml.AddBody(Copyright);


                // The page is written only after every job has been appended.
                cHtml.WriteHTML(strHTMLPath);

                fRet = true;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so nothing is written if any step before WriteHTML failed.
                throw;
            }

            return fRet;
        }
        /// <summary>
        /// リスト一覧HTML作成
        /// </summary>
        /// <param name="strHTMLPath">出力先ディレクトリ</param>
        /// <returns>作成成否</returns>
        public bool CreateListHtml(string strHTMLPath)
        {
            bool fRet = false;
            try
            {
                List<string> lsHeader = new List<string>();
                List<List<string>> lslsCntList = new List<List<string>>();

                // ヘッダー作成
                lsHeader.Add("No");
                lsHeader.Add(STR_FILTER_NAME);
                lsHeader.Add("コメント");
                lsHeader.Add("更新日");

                // Row numbers are one-based and padded to four digits, e.g. the first job shows
                // 0001.
                int fnCntNo = 0;
                foreach (CFilterInfo cJobInfo in m_lstJobInfo)
                {
                    // 行は毎回作成
                    List<string> lsCntList = new List<string>();

                    fnCntNo++;

                    lsCntList.Add(string.Format("{0:D4}", fnCntNo));
                    // ジョブ名
                    CManagedNarrowCndTmp cManagedNarrowCndTmp = new CManagedNarrowCndTmp();
                    // Each definition file is read again here only to get the filter name for the
                    // link text.
                    CImportHelper.EMthRetOfReadXML eErr = cManagedNarrowCndTmp.ReadSpecByXML(cJobInfo.PathFilterSetting);

                    // On success the name links to detail.html inside the DataFilter folder, at an
                    // anchor equal to the unpadded job ID, resolved through GetRelativePath. On
                    // failure the name cell carries no link.
                    if (eErr == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
                    {
                        // XML読込み成功
                        CAHref cJobName = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME,string.Format("{0}#{1}", "detail.html", cJobInfo.JobID)),1),cManagedNarrowCndTmp.Name);     // リンク(ジョブ名)
                        lsCntList.Add(cJobName.CreateHyperLink());
                    }
                    else
                    {
                        // XML読込み失敗
                        lsCntList.Add(SCHtmlDefine.HtmlEncode(""));
                    }




                    // コメント
                    lsCntList.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
                    // 更新日
                    lsCntList.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    lslsCntList.Add(lsCntList);
                }

                // List一覧HTML作成
                CCreateListHTML cCreateListHTML = new CCreateListHTML(STR_BODY_CLASS_NAME,STR_HTML_TITLE, STR_FUNC_NAME);
                // CCreateListHTML writes the whole list page from the header row and the rows
                // collected above, one per job in list order.
                cCreateListHTML.CreateHTML(strHTMLPath, lsHeader, lslsCntList);

                fRet = true;
            }
            catch (Exception)
            {
                throw;
            }
            return fRet;
        }
    }
}
