/*
 * Builds two HTML pages that document registered Web report jobs: a detail page with one section
 * per job, and a list page with one row per job followed by tables of the report's pages and menu.
 * Jobs are first collected through SetExportWebReportInfo into one shared list. CreateDetailHTML,
 * CreateListHtml and the private CreatePageDesign all read that list, so every job must be added
 * before either page is generated. CreateListHtml gathers the job rows itself and gets the page
 * and menu tables from CreatePageDesign as extra body elements. It then hands both to
 * CCreateListHTML, which writes the file.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Keeps jobs in the order they are added, and that order becomes the section order of the
    /// detail page and the row order of the list page.
    /// </summary>
    public class CHtmlExportWebRepMngr
    {
        #region // 定数定義
        // ヘッダー
        private const string STR_HEADER = "Webレポート設定登録リスト一覧";
        // HTMLタイトル
        private const string STR_HTML_TITLE = "Webレポート設定";
        // BodyのClass名
        private const string STR_BODY_CLASS_NAME = "ExportWebReport";
        // デフォルトのパス
        private const string STR_PATH_DEFAULT = @"DataNatureの管理\ジョブ設定\Webレポート設定\";

        // 覧表ファイル一覧作成で使う機能名称
        private const string STR_FUNC_NAME = "Webレポート設定";

        // Class名
        private const string STR_CLASSNAME_JOB_LIST = "JobList";
        #endregion

        #region // 公開プロパティ
        /// <summary>
        /// JobInfo取得
        /// </summary>
        public List<CExportWebReportInfo> JobInfo { get { return m_lstJobInfo; } }
        #endregion

        #region // 内部変数
        /// <summary>
        /// Filled only by SetExportWebReportInfo and never cleared here, so repeated calls keep
        /// appending, and a job added twice appears twice on both pages. The JobInfo property
        /// returns this same list instance, so changes a caller makes through it are seen by the
        /// page builders.
        /// </summary>
        private List<CExportWebReportInfo> m_lstJobInfo = new List<CExportWebReportInfo>();
        #endregion

        /// <summary>
        /// 設定情報を設定する。
        /// </summary>
        /// <param name="cJobInfo">設定したい出力オプション</param>
        public void SetExportWebReportInfo(CExportWebReportInfo cJobInfo)
        {
            m_lstJobInfo.Add(cJobInfo);
            return;
        }

        /// <summary>
        /// 詳細HTMLの作成
        /// </summary>
        /// <returns>詳細情報作成成否</returns>
        public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption, CDneSvrDataMngr cDneSvrDataMngr)
        {
            bool fResult = false;
            try
            {
                // The CSS link path uses the same JOB_CONFIG hierarchy level that the job links in
                // this class pass to GetRelativePath.
                CHtml cWriteHtml = new CHtml();

                // CSSファイルのLinkパスを設定
                cWriteHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath((int)SCHtmlDefine.ECSSHierarchy.JOB_CONFIG);

                // BodyのClass名をWebレポートに設定する。
                cWriteHtml.SetBodyClassName(CHtmlExportWebRepMngr.STR_BODY_CLASS_NAME);

                // The two CSV values must agree. The folder is where item-name pages are written,
                // next to the output HTML file. The link folder is the relative name used in page
                // links. For example, strHTMLPath C:\out\detail.html writes into C:\out\csv, and
                // pages link to csv\<name>.html.
                cWriteHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
                cWriteHtml.CsvItemNameHtmlLinkFolder = "csv";

                // HTMLページタイトルの作成
                cWriteHtml.SetTitle(CHtmlExportWebRepMngr.STR_HTML_TITLE);

                // ヘッダーの作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, String.Format("-{0}-", CHtmlExportWebRepMngr.STR_HEADER));
                cHeadLine.SetClassName("Title");
                cWriteHtml.AddBody(cHeadLine);

                foreach (CExportWebReportInfo cJobExportWebReportInfo in m_lstJobInfo)
                {
                    CHtmlExportWebRepJob cHtmlExportWebRepJob = new CHtmlExportWebRepJob(cJobExportWebReportInfo);
                    cHtmlExportWebRepJob.CreateHTML(cWriteHtml, cHtmlOption);
                    CHorizontalRule cHorizontalRule = new CHorizontalRule();
                    cWriteHtml.AddBody(cHorizontalRule);
                }

                // 最下行（Copyright）
                CSpan cSpan = new CSpan("Copyright &copy 2012 Example Systems Ltd.");
                cSpan.SetClassName("CopyRight");
                cWriteHtml.AddBody(cSpan);

                // HTMLファイルを開いて内容を書き込む
                cWriteHtml.WriteHTML(strHTMLPath);

                // Reached only after WriteHTML returns. The catch rethrows any exception, so the
                // caller gets either true or the exception, never false.
                fResult = true;
            }
            catch (Exception cException)
            {
                throw;
            }
            return fResult;
        }


        /// <summary>
        /// Webレポート設定の見栄えを作る。
        /// </summary>
        /// <param name="BodyElement">HTMLの見栄えを作成したい要素</param>
        /// <param name="cHtmlOption">HTMLのオプション</param>
        /// <param name="cDneSvrDataMngr">CdneSvrDataMngr</param>
        /// <returns>作成可否</returns>
        private bool CreatePageDesign(List<ICBodyElement> BodyElement, CHtmlOption cHtmlOption, CDneSvrDataMngr cDneSvrDataMngr)
        {
            bool bResult = false;

            // Returns true only when both the page table and the menu table have been appended. On
            // an exception, the catch appends the message instead, and any elements already added
            // stay in BodyElement.
            try
            {

                // ページ情報読み込み
                TreeView cTreeView = new TreeView();
                // The environment info is built from the server data manager and a new TreeView
                // that is not placed on any form here.
                CExportWebReportEnvironmentInfo cWebReportInfo = new CExportWebReportEnvironmentInfo(cDneSvrDataMngr, cTreeView);
                // LoadPageSetting has to run before GetPageInfo. The returned pages are keyed by a
                // 64-bit ID, and rows follow the dictionary's enumeration order.
                cWebReportInfo.LoadPageSetting();
                Dictionary<UInt64, CExportWebReportPageInfo> dicPage = cWebReportInfo.GetPageInfo();

                #region 登録ページ一覧表
                {
                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, "登録ページ");
                    cHeadLine.SetClassName(String.Format("{0}", "Title"));
                    BodyElement.Add(cHeadLine);

                    CTable cTable = new CTable();
                    cTable.SetClassName(CHtmlExportWebRepMngr.STR_CLASSNAME_JOB_LIST);

                    {
                        // ヘッダー生成
                        CTableRow cRow = new CTableRow();
                        cRow.AddHeader("No");
                        cRow.AddHeader("ID");
                        cRow.AddHeader("タイトル");
                        cRow.AddHeader("ジョブ名");
                        cRow.AddHeader("種別");
                        cRow.AddHeader("テンプレート名");

                        cTable.Add(cRow);
                    }

                    // These are caches keyed by a job's absolute theme path. The first part that
                    // uses a theme loads it with LoadThemeFile, and later parts with the same path
                    // reuse its template ID list and template dictionary. Entries are cached
                    // whatever LoadThemeFile returns. On a cache hit, eTemplateMngrError keeps its
                    // SUCCESS starting value, so the lookup runs against whatever the cached
                    // dictionary holds.
                    Dictionary<String, List<uint>> lstTemplateIdForKey = new Dictionary<string, List<uint>>();
                    Dictionary<String, Dictionary<UInt32, CTemplateInfo>> dicTemplate = new Dictionary<string, Dictionary<uint, CTemplateInfo>>();
                    int number = 1;
                    foreach (var cPage in dicPage.Values)
                    {
                        CTableRow cRow = new CTableRow();
                        // No is a running four-digit counter across pages, so the 12th page gets
                        // 0012. The page name is HTML-encoded; the numeric ID is not.
                        cRow.AddData(String.Format("{0:D4}", number++), cPage.PartsList.Count, 1);
                        cRow.AddData(cPage.PageID.ToString(), cPage.PartsList.Count, 1);
                        cRow.AddData(SCHtmlDefine.HtmlEncode(cPage.PageName), cPage.PartsList.Count, 1);

                        // 記載そろえる為、改行はAddReturnを使って行っている
                        foreach (var cpart in cPage.PartsList)
                        {
                            // ジョブ情報を取得
                            String strJobLink = String.Empty;
                            String strTemplateType = String.Empty;
                            String strTemplateName = String.Empty;
                            CJobInfo cJobInfo = cDneSvrDataMngr.GetJobInfo(cpart.JobID);
                            // Only parts whose job exists and is a CExportWebReportInfo get the
                            // job, type and template cells. For any other part no cells are added,
                            // and the part contributes only the AddReturn line break.
                            if ((cJobInfo != null) && (cJobInfo is CExportWebReportInfo))
                            {
                                // テンプレート情報を取得
                                List<uint> lstTemplateId = new List<uint>();
                                Dictionary<uint, CTemplateInfo> dicTemplateForId = new Dictionary<uint, CTemplateInfo>();

                                // ファイル読み込み時の引数集
                                Dictionary<UInt32, CTemplateGroupInfo> dicTemplateGroup = new Dictionary<uint, CTemplateGroupInfo>();
                                CTemplateMngr.ETemplateMngrError eTemplateMngrError = CTemplateMngr.ETemplateMngrError.SUCCESS;

                                String strThemePath = ((CExportWebReportInfo)cJobInfo).PathTheme_Absolute;
                                if (lstTemplateIdForKey.ContainsKey(strThemePath))
                                {
                                    lstTemplateId = lstTemplateIdForKey[strThemePath];
                                    dicTemplateForId = dicTemplate[strThemePath];
                                }
                                else
                                {
                                    eTemplateMngrError = CTemplateMngr.LoadThemeFile(strThemePath, lstTemplateId, dicTemplateForId, dicTemplateGroup);

                                    // キャッシュに登録する
                                    lstTemplateIdForKey.Add(strThemePath, lstTemplateId);
                                    dicTemplate.Add(strThemePath, dicTemplateForId);
                                }
                                if (eTemplateMngrError == CTemplateMngr.ETemplateMngrError.SUCCESS)
                                {
                                    // テンプレート情報へのリンクを作成
                                    UInt32 unTemplateID = cpart.TemplateId;
                                    // A template ID of 0 on the part means none was set, so the
                                    // part's own job supplies it. The fallback searches only the
                                    // jobs added to this manager. If the part's job is not among
                                    // them, the ID stays 0 and is looked up as is.
                                    if (unTemplateID == 0)
                                    {
                                        // 部品にテンプレートが設定されていない場合はジョブのテンプレートを使う。
                                        foreach (CExportWebReportInfo cjob in m_lstJobInfo)
                                        {
                                            if (cjob.JobID == cpart.JobID)
                                            {
                                                unTemplateID = cjob.TemplateID;
                                                break;
                                            }
                                        }

                                    }
                                    // If the template ID is not in the theme, all three cells stay
                                    // empty strings but are still added, so the cell count per
                                    // part does not change.
                                    if (dicTemplateForId.ContainsKey(unTemplateID))
                                    {
                                        // テンプレートへのリンクを設定
                                        CAHref cAHrefJob = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(CHtmlExportWebRepMngr.STR_BODY_CLASS_NAME, String.Format("{0}#{1}", "detail.html", String.Format("{0:D4}", cJobInfo.JobID))), ((int)SCHtmlDefine.ECSSHierarchy.JOB_CONFIG)), cJobInfo.Name);
                                        strJobLink = cAHrefJob.CreateHyperLink();

                                        strTemplateType = dicTemplateForId[unTemplateID].TypeString;
                                        strTemplateName = SCHtmlDefine.HtmlEncode(dicTemplateForId[unTemplateID].Name);
                                    }
                                }

                                cRow.AddData(strJobLink);
                                cRow.AddData(strTemplateType);
                                cRow.AddData(strTemplateName);
                            }

                            cRow.AddReturn();
                        }

                        cTable.Add(cRow);
                    }

                    BodyElement.Add(cTable);
                }

                #endregion

                #region メニュー一覧表
                {
                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, "メニュー構成");
                    cHeadLine.SetClassName(String.Format("{0}", "Title"));
                    BodyElement.Add(cHeadLine);

                    // Menus are loaded into a second new TreeView through the same environment
                    // info that loaded the pages. GetMenuInfo is read only after LoadMenuSetting.
                    TreeView cTreeMenuView = new TreeView();
                    cWebReportInfo.LoadMenuSetting(cTreeMenuView);

                    Dictionary<UInt64, CExportWebReportMenuInfo> dicMenu = cWebReportInfo.GetMenuInfo();

                    CTable cTable = new CTable();
                    cTable.SetClassName(CHtmlExportWebRepMngr.STR_CLASSNAME_JOB_LIST);

                    {
                        // ヘッダー生成
                        CTableRow cRow = new CTableRow();
                        cRow.AddHeader("No");
                        cRow.AddHeader("フォルダ名");
                        cRow.AddHeader("ID");
                        cRow.AddHeader("タイトル");
                        cRow.AddHeader("要素");
                        cRow.AddHeader("アクセス制御");

                        cTable.Add(cRow);
                    }

                    // Menu numbering restarts at 0001 and is independent of the page table's
                    // counter.
                    int number = 1;
                    // アクセス権（複数行分の文字列指定）用バッファー
                    StringBuilder cGroup = new StringBuilder();
                    foreach (CExportWebReportMenuInfo cMenu in dicMenu.Values)
                    {
                        CTableRow cRow = new CTableRow();
                        cRow.AddData(String.Format("{0:D4}", number++));

                        string menuName = string.Empty;
                        if (!string.IsNullOrEmpty(cMenu.FullPath))
                        {
                            // Removes the root label from the full path, so the folder column
                            // shows only the path below the root. A null or empty FullPath leaves
                            // the cell empty.
                            menuName = cMenu.FullPath.Replace("WEBレポートのルート", "");
                        }
                        cRow.AddData(menuName);
                        // A PageID of 0 is shown as an empty cell rather than as 0.
                        cRow.AddData((0 < cMenu.PageID) ? cMenu.PageID.ToString() : string.Empty);
                        cRow.AddData(SCHtmlDefine.HtmlEncode(cMenu.Name));
                        cRow.AddData(cMenu.Element);

                        // アクセスグループを列挙
                        cGroup.Length = 0;
                        foreach (ulong GroupId in cMenu.GroupIdList)
                        {
                            if (cHtmlOption.GroupInfo.ContainsKey(GroupId))
                            {
                                if (0 < cGroup.Length)
                                {
                                    cGroup.Append("<br>");
                                    cGroup.Append(System.Environment.NewLine);
                                }
                                cGroup.Append(SCHtmlDefine.HtmlEncode(cHtmlOption.GroupInfo[GroupId].Name));
                            }
                        }

                        cRow.AddData(cGroup.ToString());

                        cTable.Add(cRow);
                    }

                    BodyElement.Add(cTable);
                    bResult = true;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The error text takes the place of the missing tables on the list page, so the
                // page is still written.
                BodyElement.Add(new CPreformattedText(ex.Message));
            }

            return bResult;
        }

        /// <summary>
        /// HTML一覧表の生成
        /// </summary>
        /// <param name="strHTMLPath">一覧HTMLファイルパス</param>
        /// <param name="dicAllJobListTable">HTML全体一覧表</param>
        /// <param name="cHtmlOption">HTMLオプション情報</param>
        /// <returns></returns>
        public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable, CHtmlOption cHtmlOption, CDneSvrDataMngr cDneSvrDataMngr)
        {
            bool fResult = false;

            // ヘッダーを作る
            List<String> lstLineHeader = new List<string>();
            List<List<String>> lstLineData = new List<List<String>>();
            // Each data row below adds exactly these six cells in this order, so adding or moving
            // a column means changing both places.
            lstLineHeader.Add("No");
            lstLineHeader.Add("フォルダ名");
            lstLineHeader.Add("ジョブ名");
            lstLineHeader.Add("コメント");
            lstLineHeader.Add("基ファイル");
            lstLineHeader.Add("更新日");

            int number = 1;
            // One row per added job, in list order. The folder name is derived from the job's full
            // path and the default Web report settings path. Only the file name of the source path
            // is shown, and the update time is formatted as yyyy/MM/dd HH:mm:ss.
            foreach (CExportWebReportInfo cJobInfo in m_lstJobInfo)
            {

                List<String> lstEachLineData = new List<string>();
                lstEachLineData.Add(String.Format("{0:D4}", number++));

                lstEachLineData.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));

                CAHref cAHrefJob = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(CHtmlExportWebRepMngr.STR_BODY_CLASS_NAME, String.Format("{0}#{1}", "detail.html", String.Format("{0:D4}", cJobInfo.JobID))), ((int)SCHtmlDefine.ECSSHierarchy.JOB_CONFIG)), cJobInfo.Name);
                lstEachLineData.Add(cAHrefJob.CreateHyperLink());

                lstEachLineData.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));

                lstEachLineData.Add(Path.GetFileName(cJobInfo.PathSource));
                lstEachLineData.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                lstLineData.Add(lstEachLineData);
            }

            List<ICBodyElement> lstAdditional = new List<ICBodyElement>();
            // The return value is not read. lstAdditional is passed on either way, and after a
            // failure it ends with the error text.
            CreatePageDesign(lstAdditional, cHtmlOption, cDneSvrDataMngr);

            // 一覧HTMLの生成
            CCreateListHTML CHtmlWebReport = new CCreateListHTML(
                CHtmlExportWebRepMngr.STR_BODY_CLASS_NAME,
                CHtmlExportWebRepMngr.STR_HTML_TITLE,
                CHtmlExportWebRepMngr.STR_FUNC_NAME,
                CHtmlAllJobList.EJobKind.WEB);

            // The extra elements are set before CreateHTML runs. dicAllJobListTable is passed
            // through unchanged, along with the WEB job kind given to the constructor.
            CHtmlWebReport.SetBodyElement(lstAdditional);
            CHtmlWebReport.CreateHTML(strHTMLPath, lstLineHeader, lstLineData, dicAllJobListTable);

            // There is no catch in this method, so reaching this line means CreateHTML returned,
            // and any exception goes to the caller.
            fResult = true;

            return fResult;
        }       
    }
}
