/*
 * Builds two HTML pages for registered data-extract jobs: a detail page with one section per job
 * and a list page with one row per job. Callers first pass jobs in through SetExtractInfo, then
 * call CreateDetailHTML and CreateListHtml, and both walk the same m_lstJobInfo in insertion
 * order. For the detail page, each job's condition file is read through CHtmlConverter and the
 * results go to CHtmlExtractJob, which appends its section to one shared CHtml document before the
 * file is written. Each row on the list page links to that job's anchor on the detail page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System;

namespace DRAVAVEX.DorriNia
{
    class CHtmlExtractMngr
    {
        /// <summary>
        /// 共通変数
        /// </summary>
        const string STR_HEADER = "データ抽出設定登録リスト一覧";
        const string STR_TITLE = "データ抽出設定";
        const string STR_HTML_TITLE = "データ抽出設定";
        const string STR_BODY_CLASS_NAME = "Exstract";
        const string STR_PATH_ECOX = "抽出条件ファイル";
        const string STR_FUNC_NAME = "データ抽出設定";
        /// <summary>
        /// Passed with each job's FullPath to CreateJobFolderName to produce the folder column of
        /// the list page.
        /// </summary>
        const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\データ抽出設定\\";

        /// <summary>
        /// ジョブ情報リスト
        /// </summary>
        System.Collections.Generic.List<CExtractInfo> m_lstJobInfo = new System.Collections.Generic.List<CExtractInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlExtractMngr()
        {
        }

        /// <summary>
        /// 抽出情報設定
        /// </summary>
        /// <param name="cJobInfo">ジョブ情報リスト</param>
        public void SetExtractInfo(CExtractInfo cJobInfo)
        {
            // Takes the job without checks. A null entry would fail only later, when a page
            // builder reads its members, and that exception would reach the caller.
            this.m_lstJobInfo.Add(cJobInfo);
        }

        /// <summary>
        /// データ抽出設定 - データ抽出設定 HTMLファイル生成
        /// </summary>
        /// <param name="strHTMLPath">出力ファイル</param>
        /// <param name="cHtmlOption">HTML出力オプション情報</param>
        /// <returns>成功可否</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
        {
            bool fIsReturn = false;
            try
            {
                CHtml cHtml = new CHtml();
                // 設定
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                // Physical folder next to the output file where the per-job export item pages are
                // written. The next line sets the relative folder used in links to those pages, so
                // both must name the same subfolder. For example, output
                // "D:\doc\Extract\detail.html" gives "D:\doc\Extract\" combined with
                // STR_FOLDER_CSV.
                cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), SCHtmlDefine.STR_FOLDER_CSV);
                cHtml.CsvItemNameHtmlLinkFolder = SCHtmlDefine.STR_FOLDER_CSV;
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath((int)SCHtmlDefine.ECSSFileType.COMMON);
                cHtml.SetTitle(STR_HTML_TITLE);
                CHeadLine cHeadLineTitle = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
                cHeadLineTitle.SetClassName(SCHtmlDefine.STR_CLASSNAME_TITLE);
                cHtml.AddBody( cHeadLineTitle );

                CHtmlConverter cHtmlConv = new CHtmlConverter();  // HTML Converter Class.

                // ジョブ情報格納
                foreach (CExtractInfo cJobInfo in this.m_lstJobInfo)
                {
                    // コンバートしたジョブ情報取得
                    CSQLInformationMngr cSQLInformationMngr = null;
                    SCDBAccessCommon.SDataBaseInfo        sDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();
                    SCDBAccessCommon.SODBCConnectInfo sConnectInfo = new SCDBAccessCommon.SODBCConnectInfo();
                    bool bIsReadEcox = false;
                    // GetSqlInformation fills the three values through out parameters. Its bool
                    // result tells CHtmlExtractJob whether to render the DBMS, table, column and
                    // SQL sections or an error paragraph instead.
                    bIsReadEcox = cHtmlConv.GetSqlInformation(cJobInfo.PathSpx, out cSQLInformationMngr, out sDataBaseInfo, out sConnectInfo);
                    // ジョブ詳細書き込み
                    CHtmlExtractJob cHtmlJob = new CHtmlExtractJob(cJobInfo);
                    // The return value is not checked. CHtmlExtractJob catches its own exceptions
                    // and writes the message into the page, so a failing job does not stop the
                    // loop and still gets a separator after it.
                    cHtmlJob.CreateHTML(cHtml, cHtmlOption, cSQLInformationMngr, sDataBaseInfo , sConnectInfo, bIsReadEcox);

                    // セパレータ
                    CHorizontalRule cRule = new CHorizontalRule();
                    cHtml.AddBody(cRule);

                }

                // フッター
                CSpan cSpanCopyRight = new CSpan(SCHtmlDefine.STR_COPYRIGHT);
                cSpanCopyRight.SetClassName( SCHtmlDefine.STR_CLASSNAME_COPYRIGHT );
                cHtml.AddBody(cSpanCopyRight);

                // HTMLファイルを出力する。
                cHtml.WriteHTML(strHTMLPath);
                fIsReturn = true;
            }
            catch (System.Exception)
            {
                // Exceptions are rethrown unchanged, so this method either returns true after
                // writing the file or throws. It never returns false.
                throw;
            }

            return fIsReturn;
        }

        /// <summary>
        /// データ抽出設定 - list.html生成処理
        /// </summary>
        /// <param name="strHTMLPath">出力ファイル</param>
        /// <param name="dicAllJobListTable">ジョブ一覧</param>
        /// <returns>成功可否</returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
        {
            bool fIsReturn = false;

            try
            {
                List<string> lstHeader = new List<string>();
                List<List<string>> lstValues = new List<List<string>>();
                lstHeader.Add("No");
                lstHeader.Add("フォルダ名");
                lstHeader.Add("ジョブ名");
                lstHeader.Add("コメント");
                lstHeader.Add(STR_PATH_ECOX);
                lstHeader.Add("更新日");

                int iCount = 0;
                // ジョブ情報格納
                foreach (CExtractInfo sjobInfo in this.m_lstJobInfo)
                {
                    List<string> lstValue = new List<string>();

                    // No格納
                    iCount++;
                    // The number is the row's position in m_lstJobInfo, not the JobID; the first
                    // row shows "0001".
                    lstValue.Add(string.Format("{0:D4}", iCount));
                    // フォルダー名格納
                    lstValue.Add(SCHtmlDefine.CreateJobFolderName(sjobInfo.FullPath, STR_PATH_DEFAULT ));
                    // ジョブ名格納
                    CAHref cAHrefJobName = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine("Extract", string.Format("{0}#{1:D4}", "detail.html", sjobInfo.JobID)), 1), sjobInfo.Name);
                    lstValue.Add(cAHrefJobName.CreateHyperLink());
                    // コメント
                    lstValue.Add(SCHtmlDefine.HtmlEncode(sjobInfo.Comment));
                    // データ抽出設定ファイルパス(.spx)
                    lstValue.Add(Path.GetFileName(sjobInfo.PathSpx));
                    // 更新日格納
                    lstValue.Add(sjobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                    lstValues.Add(lstValue);
                }

                // The header, the rows and the shared all-job table dictionary are handed to
                // CCreateListHTML, which writes the file under the EXTRACT job kind.
                CCreateListHTML cListHtml = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_TITLE, STR_HTML_TITLE , CHtmlAllJobList.EJobKind.EXTRACT );
                cListHtml.CreateHTML(strHTMLPath, lstHeader, lstValues, dicAllJobListTable);

                fIsReturn = true;
            }
            catch (System.Exception)
            {
                // Rethrows as CreateDetailHTML does, so the result is true or an exception.
                throw;
            }

            return fIsReturn;
        }
    }
}
