/*
 * Turns the server's registered jobs and settings into a static, frame-based HTML set. CreateHtml
 * first walks every job once, handing each to the builder for its kind and raising that kind's
 * count on the CHtmlOption. It then writes the top index.html, Menu.html and a placeholder
 * list.html, followed by one subfolder per enabled section, each with its own frameset, menu, list
 * page and usually a detail page. The counts from the first pass must be complete before any menu
 * is written, because every CHtmlMenu.CreateHTML call receives that same option object. A
 * dictionary shared by most list builders goes to the all-job list last, and then the contents of
 * an Html folder under the server application data folder are copied in.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Writes the whole browsable set under one output folder: a top frameset, menu and blank list,
    /// then one subfolder per job kind, each with its own index.html frameset, Menu.html, list.html
    /// and, for most kinds, detail.html.
    /// </summary>
    public class CHtmlMngr
    {
        /// <summary>
        /// The list, environment, support and variable page names all resolve to "list.html",
        /// because every subfolder frameset loads "list.html" into its contents frame (and the footers link to it).
        /// </summary>
        private const string STR_FILENAME_LIST = "list.html";
        private const string STR_FILENAME_ENVIROMENT_DETAIL = "list.html";
        private const string STR_FILENAME_SUPPORT_DETAIL = "list.html";
        private const string STR_FILENAME_VALIABLE_DETAIL = "list.html";
        /// <summary>
        /// Menu file name used in the top folder and in every subfolder; it has to match the
        /// Menu.html named in STR_HTML_FRAMESET_DATA, or the menu frame of that folder's index.html
        /// would point at a file that was never written.
        /// </summary>
        private const string STR_FILENAME_MENU = "Menu.html";

        /// <summary>
        /// Every index.html, top level or subfolder, uses this same frameset: a 310 pixel menu
        /// column and a contents frame. Menu.html opens at its "select" anchor and list.html fills
        /// the "contents" frame, so each subfolder must hold files with exactly these names.
        /// </summary>
        private const string STR_HTML_FRAMESET_DATA =
            "<frameset cols= \"310,*\">" + "\r\n" +
            "<frame src=\"Menu.html#select\"" +
            "name= \"menu\">" + "\r\n" +
            "<frame src=\"list.html\"" +
            "name= \"contents\">" + "\r\n" +
            "</frameset>" + "\r\n";

        /// <summary>
        /// Title given to every frameset page written by CreateFramesetHtml and to the placeholder
        /// list page written by CreateBlankListHtml.
        /// </summary>
        private const string STR_HTML_TITLE = "サーバー管理ツール登録リスト";
        private const string STR_HEADER = "サーバー管理ツール登録リスト";
        private const string STR_HEAD_LINE = "メインメニュー";

        /// <summary>
        /// Body class set only on the placeholder list page; section pages get their body settings
        /// from their own builders.
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "MainMenu";

        /// <summary>
        /// Heading shown in bold at the top of the placeholder list page, followed by a line break
        /// and then STR_LIST_INFO as a paragraph.
        /// </summary>
        private const string STR_LIST_TITLE = "-----登録リスト出力トップページ-----";
        private const string STR_LIST_INFO = "ここに内容が表示されます。";

        /// <summary>
        /// Each construction calls DeleteCsvItemName on the shared instance returned by
        /// CCsvItemNameMngr.GetInstance, so it runs before any CreateHtml call on this object;
        /// calling CreateHtml twice on one CHtmlMngr does not repeat it.
        /// </summary>
        public CHtmlMngr()
        { 
            CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
            cCsvItemNameMngr.DeleteCsvItemName();
        }

        /// <summary>
        /// Returns true only if every step, down to the final copy call, finished without an
        /// exception. Any exception ends the run and returns false, leaving the folders and files
        /// already written in place. An existing strOutPutFolder is accepted, because
        /// Directory.CreateDirectory does nothing for a folder that is already there. The counts on
        /// cHtmlOption are only incremented here, never reset, so they start from whatever the
        /// caller's object holds; a reused option object keeps adding to its earlier values.
        /// </summary>
        public bool CreateHtml(string strOutPutFolder, CDneSvrDataMngr cDneSvrDataMngr, CHtmlOption cHtmlOption)
        {
            bool bRet = false;
            try
            {
                // Every builder is created before the job pass. Each is fed through its Set method
                // inside the loop and asked to write pages later in its section, so the same
                // instance has to be used in both phases.
                CHtmlUserMngr cUser = new CHtmlUserMngr();
                CHtmlGroupMngr cGroup = new CHtmlGroupMngr();
                CHtmlFuncButtonMngr cFuncButton = new CHtmlFuncButtonMngr();
                // Filter
                CHtmlFilterMngr cFilter = new CHtmlFilterMngr();
                // The auto filter builder is the only one given the whole job dictionary at
                // construction; the scheduling builder just below is given cDneSvrDataMngr.Option
                // instead.
                CHtmlAutoFilterMngr cAutoFilter = new CHtmlAutoFilterMngr(cDneSvrDataMngr.JobInfo);
                CHtmlExtractMngr cExtaract = new CHtmlExtractMngr();
                CHtmlCleansingMngr cCleansing = new CHtmlCleansingMngr();
                CHtmlSummaryMngr cSummary = new CHtmlSummaryMngr();
                CHtmlETLMngr cEtl = new CHtmlETLMngr();
                CHtmlAppendMngr cAppend = new CHtmlAppendMngr();
                CHtmlDataMatchingMngr cDataMatch = new CHtmlDataMatchingMngr();
                CHtmlFileAppendMngr cFileAppend = new CHtmlFileAppendMngr();
                // 出力タスク
                CHtmlExportDataNatureMngr cExDataNature = new CHtmlExportDataNatureMngr();
                CHtmlExportExcelMngr cExExcel = new CHtmlExportExcelMngr();
                CHtmlExportCsvMngr cExCSV = new CHtmlExportCsvMngr();
                CHtmlExportPdfMngr cExPDF = new CHtmlExportPdfMngr();
                CHtmlExportHtmlMngr cExHTML = new CHtmlExportHtmlMngr();
                CHtmlExportWebRepMngr cExWeb = new CHtmlExportWebRepMngr();
                CHtmlExAppMngr cExApp = new CHtmlExAppMngr();

                // スケジューラ関係
                CHtmlSchedulingMngr cSch = new CHtmlSchedulingMngr(cDneSvrDataMngr.Option);
                // 登録リストジョブ
                CHtmlAllJobList cAllJob = new CHtmlAllJobList();


                // Folder作成
                Directory.CreateDirectory(strOutPutFolder);

                // ジョブを解析する
                foreach (CJobInfo cJobInfo in cDneSvrDataMngr.JobInfo.Values)
                {
                    // CUserInfo
                    if (cJobInfo is CUserInfo && cHtmlOption.IsCreateUser)
                    {
                        // The user test is an if statement of its own. The else-if chain starts at
                        // the group test, so a job's result here does not stop it from also being
                        // tested against that chain. A job is counted only when its kind's
                        // IsCreate flag is set, so with IsCreateUser false, UserCount keeps its
                        // starting value and the User section below is skipped.
                        CUserInfo ci = (CUserInfo)cJobInfo;
                        cUser.SetUserInfo(ci);
                        cHtmlOption.UserCount++;
                    }
                    // CGroupInfo
                    if (cJobInfo is CGroupInfo && cHtmlOption.IsCreateGroup)
                    {
                        // From the group test onward the tests form a single chain. A job goes to
                        // the first branch whose type test and flag both hold. For example, if a
                        // type passed both the CFileAppendInfo and the CAppendInfo tests with both
                        // flags set, only cFileAppend would receive it. A job whose flag is off
                        // does not stop the chain; it falls through and is tested against the
                        // later branches.
                        CGroupInfo ci = (CGroupInfo)cJobInfo;
                        cGroup.SetGroupInfo(ci);
                        cHtmlOption.GroupCount++;
                    }
                    else if (cJobInfo is CFilterInfo && cHtmlOption.IsCreateDataFilter)
                    {
                        CFilterInfo ci = (CFilterInfo)cJobInfo;
                        cFilter.SetDataFilterInfo(ci);
                        // DataFilterCount, together with IsCreateDataFilter, decides later whether
                        // the DataFilter folder is written at all.
                        cHtmlOption.DataFilterCount++;
                    }
                    else if (cJobInfo is CAutoFilterInfo && cHtmlOption.IsCreateAutoFilter)
                    {
                        CAutoFilterInfo ci = (CAutoFilterInfo)cJobInfo;
                        cAutoFilter.SetAutoFilterInfo(ci);
                        // AutoFilterCount gates the AutoFilter section the same way; the builder
                        // already holds the job dictionary from its constructor.
                        cHtmlOption.AutoFilterCount++;
                    }
                    else if (cJobInfo is CExtractInfo && cHtmlOption.IsCreateExtract)
                    {
                        CExtractInfo ci = (CExtractInfo)cJobInfo;
                        cExtaract.SetExtractInfo(ci);
                        // The Extract section is written only if this count is above zero after
                        // the whole pass.
                        cHtmlOption.ExtractCount++;
                    }
                    else if (cJobInfo is CCleansingInfo && cHtmlOption.IsCreateCleansing)
                    {
                        CCleansingInfo ci = (CCleansingInfo)cJobInfo;
                        cCleansing.SetCleansingInfo(ci);
                        // CleansingCount gates the Cleansing section, which is also the only
                        // section that hands a temp file path to its detail builder.
                        cHtmlOption.CleansingCount++;
                    }
                    else if (cJobInfo is CDataMatchingInfo && cHtmlOption.IsCreateDataMatching)
                    {
                        CDataMatchingInfo ci = (CDataMatchingInfo)cJobInfo;
                        cDataMatch.SetDataMatchingInfo(ci);
                        // Data matching jobs are tested before summary jobs; the order only
                        // matters for a type that would pass more than one test.
                        cHtmlOption.DataMatchingCount++;
                    }
                    else if (cJobInfo is CSummaryInfo && cHtmlOption.IsCreateSummary)
                    {
                        CSummaryInfo ci = (CSummaryInfo)cJobInfo;
                        cSummary.SetSummaryInfo(ci);
                        cHtmlOption.SummaryCount++;
                    }
                    else if (cJobInfo is CFileAppendInfo && cHtmlOption.IsCreateFileAppend)
                    {
                        CFileAppendInfo ci = (CFileAppendInfo)cJobInfo;
                        cFileAppend.SetFileAppendInfo(ci);
                        // File append jobs are tested before append jobs. If CFileAppendInfo were
                        // a CAppendInfo, this order would keep such jobs out of cAppend and
                        // AppendCount.
                        cHtmlOption.FileAppendCount++;
                    }
                    else if (cJobInfo is CAppendInfo && cHtmlOption.IsCreateAppend)
                    {
                        CAppendInfo ci = (CAppendInfo)cJobInfo;
                        cAppend.SetAppendInfo(ci);
                        // AppendCount is raised only for jobs that passed none of the earlier
                        // tests in the chain.
                        cHtmlOption.AppendCount++;
                    }
                    else if (cJobInfo is CEtlInfo && cHtmlOption.IsCreateETL)
                    {
                        CEtlInfo ci = (CEtlInfo)cJobInfo;
                        cEtl.SetETLInfo(ci);
                        // ETLCount gates the ETL subfolder below.
                        cHtmlOption.ETLCount++;
                    }
                    else if (cJobInfo is CExportDataNatureInfo && cHtmlOption.IsCreateDSF)
                    {
                        CExportDataNatureInfo ci = (CExportDataNatureInfo)cJobInfo;
                        cExDataNature.SetExportDataNatureInfo(ci);
                        // The DSF flag controls export data nature jobs. The section that uses
                        // this count writes its pages into a folder named ExportDataNature.
                        cHtmlOption.ExportDataNatureCount++;
                    }
                    else if (cJobInfo is CExportExcelInfo && cHtmlOption.IsCreateExcel)
                    {
                        CExportExcelInfo ci = (CExportExcelInfo)cJobInfo;
                        cExExcel.SetExportExcelInfo(ci);
                        // Each export kind keeps its own count; the sections below check these
                        // counts one by one, with no combined total.
                        cHtmlOption.ExportExcelCount++;
                    }
                    else if (cJobInfo is CExportCsvInfo && cHtmlOption.IsCreateCSV)
                    {
                        CExportCsvInfo ci = (CExportCsvInfo)cJobInfo;
                        cExCSV.SetExportCsvInfo(ci);
                        // ExportCSVCount is matched later by a folder spelled ExportCsv.
                        cHtmlOption.ExportCSVCount++;
                    }
                    else if (cJobInfo is CExportHtmlInfo && cHtmlOption.IsCreateHTML)
                    {
                        CExportHtmlInfo ci = (CExportHtmlInfo)cJobInfo;
                        cExHTML.SetExportHtmlInfo(ci);
                        // The HTML export test comes before the PDF test in this chain, but the
                        // PDF section is written before the HTML section below.
                        cHtmlOption.ExportHTMLCount++;
                    }
                    else if (cJobInfo is CExportPdfInfo && cHtmlOption.IsCreatePDF)
                    {
                        CExportPdfInfo ci = (CExportPdfInfo)cJobInfo;
                        cExPDF.SetExportPdfInfo(ci);
                        // ExportPDFCount gates the ExportPDF subfolder.
                        cHtmlOption.ExportPDFCount++;
                    }
                    else if (cJobInfo is CExportWebReportInfo && cHtmlOption.IsCreateWeb)
                    {
                        CExportWebReportInfo ci = (CExportWebReportInfo)cJobInfo;
                        cExWeb.SetExportWebReportInfo(ci);
                        // Web report jobs are counted here; their builder is the only one given
                        // the whole data manager at page-writing time.
                        cHtmlOption.ExportWebReportCount++;
                    }
                    else if (cJobInfo is CExAppInfo && cHtmlOption.IsCreateExApp)
                    {
                        CExAppInfo ci = (CExAppInfo)cJobInfo;
                        cExApp.SetExAppInfo(ci);
                        // ExAppCount gates the ExApp subfolder.
                        cHtmlOption.ExAppCount++;
                    }
                    else if (cJobInfo is CSchedulingInfo && cHtmlOption.IsCreateSchedule)
                    {
                        CSchedulingInfo ci = (CSchedulingInfo)cJobInfo;
                        cSch.SetSchedulingInfo(ci);
                        // Scheduling jobs go to the builder that was built with the option
                        // settings.
                        cHtmlOption.ScheduleCount++;
                    }
                    else if (cJobInfo is CFuncButtonInfo && cHtmlOption.IsCreateFunctionButton)
                    {
                        // Here the conversion uses as instead of a cast; after the is test it
                        // cannot yield null.
                        CFuncButtonInfo ci = cJobInfo as CFuncButtonInfo;
                        cFuncButton.SetFuncButtonInfo(ci);
                        // FunctionButtonCount is kept, but the FunctionButton section below checks
                        // only the flag and never this count.
                        cHtmlOption.FunctionButtonCount++;
                    }
                }

                // The top frameset uses layer 0 because it sits directly in strOutPutFolder. Its
                // frames load the Menu.html and list.html written next in the same folder.
                this.CreateFramesetHtml(Path.Combine(strOutPutFolder, "index.html"), 0);

                //////// 最初の画面 ////////
                // メニュー作成
                String strPathMenu = Path.Combine(strOutPutFolder, STR_FILENAME_MENU);
                CHtmlMenu cMenu = new CHtmlMenu();
                // Written after the job pass, so the menu is built from the final counts on
                // cHtmlOption. The third argument is the label this menu is built for; each
                // section below passes its own label to its own menu copy.
                cMenu.CreateHTML(strPathMenu, cHtmlOption, "初期表示");

                // 空白リストを作成
                String strPath = Path.Combine(strOutPutFolder, STR_FILENAME_LIST);
                // This placeholder list.html is what the top frameset shows in its contents frame
                // before any menu entry is chosen.
                this.CreateBlankListHtml(strPath);
                
                
                //////// メニュー、サブページ作成 ////////
                Dictionary<CHtmlAllJobList.EJobKind, CTable> dicTable = new Dictionary<CHtmlAllJobList.EJobKind, CTable>();

                // ユーザー
                if (cHtmlOption.UserCount > 0 && cHtmlOption.IsCreateUser)
                {
                    // Every job section follows the same order: make the subfolder, write its
                    // index.html with layer 1 because the subfolder is one level below
                    // strOutPutFolder, write its Menu.html, then its list and detail pages. A
                    // section is written only when its flag is set and at least one job of that
                    // kind was counted, so a set flag with zero jobs leaves no folder.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "User");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuUser = new CHtmlMenu();
                    cMenuUser.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "ユーザー");

                    // The user list builder is not handed dicTable, unlike most of the list
                    // builders below.
                    cUser.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST));
                    // The detail page is written after the list page into the same subfolder and
                    // receives the option object with its final counts.
                    cUser.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }

                // グループ
                if (cHtmlOption.GroupCount > 0 && cHtmlOption.IsCreateGroup)
                {
                    // The Group folder is written under the same two conditions as User:
                    // GroupCount above zero and IsCreateGroup set.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Group");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuGroup = new CHtmlMenu();
                    cMenuGroup.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "グループ");


                    // The group list is another list built without dicTable.
                    cGroup.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST));
                    cGroup.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }


                // 機能ボタン
                if (cHtmlOption.IsCreateFunctionButton)
                {
                    // Unlike the job sections, this folder is created whenever
                    // IsCreateFunctionButton is set, even when FunctionButtonCount is zero. In
                    // that case the list and detail pages come from a builder that received no
                    // SetFuncButtonInfo calls.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "FunctionButton");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuFunctionButton = new CHtmlMenu();
                    cMenuFunctionButton.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "機能ボタン設定");


                    // First list builder to receive dicTable. The same dictionary instance goes to
                    // every later list builder that takes one, and cAllJob reads it only after all
                    // of them have run.
                    cFuncButton.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cFuncButton.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }

                // DataFilter
                if (cHtmlOption.DataFilterCount > 0 && cHtmlOption.IsCreateDataFilter)
                {
                    // The DataFilter subfolder name is fixed here; the menus in the other folders
                    // are written by CHtmlMenu from the same option object.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "DataFilter");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuDataFilter = new CHtmlMenu();
                    cMenuDataFilter.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "データフィルター");


                    // The data filter list is written without dicTable.
                    cFilter.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST));
                    cFilter.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }

                // AutoFilter
                if (cHtmlOption.AutoFilterCount > 0 && cHtmlOption.IsCreateAutoFilter)
                {
                    // AutoFilter gets its own subfolder even though its builder was set up with
                    // the whole job dictionary.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "AutoFilter");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuAutoFilter = new CHtmlMenu();
                    cMenuAutoFilter.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "テーブルフィルター");


                    // The auto filter list is also written without dicTable.
                    cAutoFilter.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST));
                    cAutoFilter.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // Extract
                if (cHtmlOption.ExtractCount > 0 && cHtmlOption.IsCreateExtract)
                {
                    // The Extract folder is written only when ExtractCount is above zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Extract");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExtract = new CHtmlMenu();
                    cMenuExtract.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "データ抽出設定");


                    // The extract list takes dicTable, as do the list builders from here through
                    // the ExApp section.
                    cExtaract.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExtaract.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }

                // Cleansing
                if (cHtmlOption.CleansingCount > 0 && cHtmlOption.IsCreateCleansing)
                {
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Cleansing");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    // FolderTemp must exist before the cleansing detail page is written, because
                    // that page receives a file path inside it.
                    if (false == Directory.Exists(cDneSvrDataMngr.System.FolderTemp))
                    {
                        Directory.CreateDirectory(cDneSvrDataMngr.System.FolderTemp);
                    }

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuCleansing = new CHtmlMenu();
                    cMenuCleansing.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "データ加工設定");

                    // The temp file name is fixed, so two runs sharing one FolderTemp use the same
                    // DnCleansing.tmp path.
                    String strTempPathCleansingTable = Path.Combine(cDneSvrDataMngr.System.FolderTemp, "DnCleansing.tmp");

                    //// 加工設定リストページ作成
                    // データ作成
                    cCleansing.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    // 加工設定詳細ページ作成
                    cCleansing.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption, strTempPathCleansingTable);
                }
                // DataMatching
                if (cHtmlOption.DataMatchingCount > 0 && cHtmlOption.IsCreateDataMatching)
                {
                    // The DataMatching subfolder follows the same frameset, menu, list and detail
                    // order.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "DataMatching");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    // DataMatching also makes sure FolderTemp exists, but neither of its builder
                    // calls here is given a path inside it.
                    if (false == Directory.Exists(cDneSvrDataMngr.System.FolderTemp))
                    {
                        Directory.CreateDirectory(cDneSvrDataMngr.System.FolderTemp);
                    }


                    // フレーム定義ファイル作成
                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    // メニュー作成
                    CHtmlMenu cMenuDM = new CHtmlMenu();
                    // The menu for this section is written before its list and detail pages, as in
                    // every other section.
                    cMenuDM.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "データ結合設定");


                    //// 加工設定リストページ作成
                    // データ作成
                    cDataMatch.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    // 加工設定詳細ページ作成
                    cDataMatch.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // Summary
                if (cHtmlOption.SummaryCount > 0 && cHtmlOption.IsCreateSummary)
                {
                    // The Summary section is written only when SummaryCount is above zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Summary");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuSummary = new CHtmlMenu();
                    cMenuSummary.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "ファイル加工設定");


                    // The summary list adds to the same dicTable as the sections before it.
                    cSummary.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cSummary.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // FileAppend
                if (cHtmlOption.FileAppendCount > 0 && cHtmlOption.IsCreateFileAppend)
                {
                    // The FileAppend subfolder is written only when FileAppendCount is above zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "FileAppend");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    // As with DataMatching, FolderTemp is ensured here, but no path inside it is
                    // passed on.
                    if (false == Directory.Exists(cDneSvrDataMngr.System.FolderTemp))
                    {
                        Directory.CreateDirectory(cDneSvrDataMngr.System.FolderTemp);
                    }

                    // フレーム定義ファイル作成
                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    // メニュー作成
                    CHtmlMenu cMenuFA = new CHtmlMenu();
                    cMenuFA.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "ファイル統合設定");


                    //// 加工設定リストページ作成
                    // データ作成
                    cFileAppend.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    // 加工設定詳細ページ作成
                    cFileAppend.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ETL
                if (cHtmlOption.ETLCount > 0 && cHtmlOption.IsCreateETL)
                {
                    // The ETL section follows the usual pattern, with a list that takes dicTable.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ETL");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuEtl = new CHtmlMenu();
                    cMenuEtl.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "ETL機能");


                    cEtl.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cEtl.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // Append
                if (cHtmlOption.AppendCount > 0 && cHtmlOption.IsCreateAppend)
                {
                    // The Append section comes after FileAppend and ETL in writing order, although
                    // append jobs were matched in the chain before ETL.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Append");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuAppend = new CHtmlMenu();
                    cMenuAppend.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "データ連結設定");


                    cAppend.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cAppend.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportDataNature
                if (cHtmlOption.ExportDataNatureCount > 0 && cHtmlOption.IsCreateDSF)
                {
                    // The folder is named ExportDataNature while the flag is IsCreateDSF; both
                    // name the same section.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportDataNature");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportDataNature = new CHtmlMenu();
                    cMenuExportDataNature.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "オリジナルファイル出力設定");


                    cExDataNature.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExDataNature.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportExcel
                if (cHtmlOption.ExportExcelCount > 0 && cHtmlOption.IsCreateExcel)
                {
                    // The ExportExcel subfolder is written only when ExportExcelCount is above
                    // zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportExcel");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportExcel = new CHtmlMenu();
                    cMenuExportExcel.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "Excelファイル出力設定");


                    cExExcel.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExExcel.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportCSV
                if (cHtmlOption.ExportCSVCount > 0 && cHtmlOption.IsCreateCSV)
                {
                    // The folder is spelled ExportCsv while the count is ExportCSVCount; any path
                    // built elsewhere to this folder has to use this exact spelling.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportCsv");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportCSV = new CHtmlMenu();
                    cMenuExportCSV.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "CSVファイル出力設定");


                    cExCSV.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExCSV.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportPDF
                if (cHtmlOption.ExportPDFCount > 0 && cHtmlOption.IsCreatePDF)
                {
                    // The PDF section is written before the HTML section, which is the reverse of
                    // their order in the job chain.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportPDF");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportPDF = new CHtmlMenu();
                    cMenuExportPDF.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "PDFファイル出力設定");


                    cExPDF.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExPDF.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportHTML
                if (cHtmlOption.ExportHTMLCount > 0 && cHtmlOption.IsCreateHTML)
                {
                    // The ExportHTML subfolder is written only when ExportHTMLCount is above zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportHTML");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportHTML = new CHtmlMenu();
                    cMenuExportHTML.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "HTMLファイル出力設定");


                    cExHTML.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExHTML.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // ExportWeb
                if (cHtmlOption.ExportWebReportCount > 0 && cHtmlOption.IsCreateWeb)
                {
                    // Web report pages go into ExportWebReport, while the count and flag use the
                    // shorter Web names.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExportWebReport");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExportWeb = new CHtmlMenu();
                    cMenuExportWeb.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "Webレポート設定");


                    // Only the web report builders also receive cHtmlOption and the whole
                    // cDneSvrDataMngr at list and detail time, along with dicTable for the list.
                    cExWeb.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable, cHtmlOption, cDneSvrDataMngr);
                    cExWeb.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption, cDneSvrDataMngr);
                }
                // ExApp
                if (cHtmlOption.ExAppCount > 0 && cHtmlOption.IsCreateExApp)
                {
                    // The ExApp section is the last one whose list takes dicTable before the
                    // all-job list reads it.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "ExApp");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuExApp = new CHtmlMenu();
                    cMenuExApp.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "外部アプリケーション設定");


                    cExApp.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), dicTable);
                    cExApp.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // Scheduling
                if (cHtmlOption.ScheduleCount > 0 && cHtmlOption.IsCreateSchedule)
                {
                    // The Schedule section is written only when ScheduleCount is above zero.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Schedule");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);                

                    CHtmlMenu cMenuSchedule = new CHtmlMenu();
                    cMenuSchedule.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "スケジュール運用設定");


                    // The schedule list is written without dicTable.
                    cSch.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST));
                    cSch.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "detail.html"), cHtmlOption);
                }
                // TaskList
                if (cHtmlOption.IsCreateTaskList && cHtmlOption.TaskListCount > 0)
                {
                    // TaskList is gated by IsCreateTaskList and TaskListCount, and the job pass
                    // above changes neither of them, so the caller has to set both for this folder
                    // to appear.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "TaskList");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuTaskList = new CHtmlMenu();
                    cMenuTaskList.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "タスクリスト");

                    CHtmlTaskInfo cTask = new CHtmlTaskInfo();
                    // This section writes only one page, into list.html, from the task names and
                    // scheduler held on cHtmlOption; no detail.html is written.
                    cTask.CreateDetailHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), cHtmlOption.TaskNames, cHtmlOption.TaskScheduler);
                }
                //Valiable
                if (cHtmlOption.IsCreateVariable)
                {
                    // The Variable, Option, Environment and Support sections depend on their flags
                    // alone, with no count test, and each writes a single page. The folder names
                    // Valiable and Enviroment are used exactly as spelled.
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Valiable");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuValiable = new CHtmlMenu();
                    cMenuValiable.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "変数情報");


                    // The variable page is built from System.VariableMngr rather than from the job
                    // dictionary.
                    CHtmlValiableInfo cVal = new CHtmlValiableInfo();
                    // These single page sections write "list.html", the page the frameset loads.
                    cVal.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "list.html"), cDneSvrDataMngr.System.VariableMngr);
                }
                //Option
                if (cHtmlOption.IsCreateOption)
                {
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Option");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuOption = new CHtmlMenu();
                    cMenuOption.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "オプション");


                    // The option page is built from the same Option object that the scheduling
                    // builder was given.
                    CHtmlOptionInfo cOpt = new CHtmlOptionInfo(cDneSvrDataMngr.Option);
                    cOpt.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "list.html"));
                }
                //Enviroment
                if (cHtmlOption.IsCreateEnviroment)
                {
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Enviroment");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuEnviroment = new CHtmlMenu();
                    cMenuEnviroment.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "環境設定");


                    // The environment page is built from cDneSvrDataMngr.System.
                    CHtmlEnviromentInfo cEnv = new CHtmlEnviromentInfo(cDneSvrDataMngr.System);
                    cEnv.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "list.html"));
                }
                //Support
                if(cHtmlOption.IsCreateSupport)
                {
                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "Support");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);

                    CHtmlMenu cMenuSupport = new CHtmlMenu();
                    cMenuSupport.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "サポート情報");


                    // The support page is also built from cDneSvrDataMngr.System, but through its
                    // own builder.
                    CHtmlSupportInfo cSup = new CHtmlSupportInfo(cDneSvrDataMngr.System);
                    cSup.CreateDetailHTML(Path.Combine(strOutPutFolderSub, "list.html"));
                }

                // 登録リスト
                if (cHtmlOption.IsExistJob)
                {
                    // SetTableInfo runs only after every list builder that took dicTable has been
                    // called, which is why this section comes last among the page sections. Moving
                    // it earlier would give cAllJob the dictionary before the later list builders
                    // had been handed it. The IsExistJob gate is not set anywhere in this method.
                    cAllJob.SetTableInfo(dicTable);

                    String strOutPutFolderSub = Path.Combine(strOutPutFolder, "AllJobList");
                    Directory.CreateDirectory(strOutPutFolderSub);

                    this.CreateFramesetHtml(Path.Combine(strOutPutFolderSub, "index.html"), 1);


                    CHtmlMenu cMenuAllJobList = new CHtmlMenu();
                    cMenuAllJobList.CreateHTML(Path.Combine(strOutPutFolderSub, STR_FILENAME_MENU), cHtmlOption, "登録ジョブ一覧");

                    // Only a list page is written here, with no detail.html; it receives
                    // cHtmlOption as it stands after all the sections.
                    cAllJob.CreateListHtml(Path.Combine(strOutPutFolderSub, STR_FILENAME_LIST), cHtmlOption);  
                }

                //////////////// etc ////////////////
                this.CopyCssPictureFile(strOutPutFolder);

                // Reached only when nothing above threw. The copy's own result is ignored, so a
                // missing Html source folder still ends in true.
                bRet = true;
            }
            catch (Exception)
            {
            }

            return bRet;
        }

        /// <summary>
        /// Writes one index.html. nRelativeLayer is the number of folders the file sits below
        /// strOutPutFolder and is passed to SCHtmlDefine.GetCSSFileLinkPath for the stylesheet
        /// link: 0 for the top page and 1 for every section subfolder. There is no path that
        /// returns false; anything thrown inside reaches the catch in CreateHtml, and CreateHtml
        /// ignores the return value.
        /// </summary>
        private bool CreateFramesetHtml(String strHTMLPath, int nRelativeLayer)
        {

            bool bRet = false;
            // HTML定義クラス初期化
            CHtml cHtml = new CHtml();

            // CSSパス設定
            cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(nRelativeLayer);

            // セットにデータ追加
            cHtml.SetTitle(STR_HTML_TITLE);
            // The frame targets in this string are relative, so they point at Menu.html and
            // list.html in the same folder as the index.html being written.
            cHtml.AddFrameSetString(STR_HTML_FRAMESET_DATA);

            // HTMLファイル出力
            cHtml.WriteFramesetHtml(strHTMLPath);

            bRet = true;

            return bRet;
        }
        
        /// <summary>
        /// Uses layer 0, so its stylesheet link suits a page in the top output folder, which is the
        /// only place CreateHtml calls it. Being public, it can also be called by other code to
        /// write just this placeholder page.
        /// </summary>
        public bool CreateBlankListHtml(String strHTMLPath)
        {
            bool bRet = false;
            // HTML定義クラス初期化
            CHtml cHtml = new CHtml();

            // セットにデータ追加
            cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
            // CSSパス設定
            cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(0);

            cHtml.SetTitle(STR_HTML_TITLE);
            CStrong cStrong = new CStrong(STR_LIST_TITLE);
            cHtml.AddBody(cStrong);
            cHtml.AddBodyString("<br>"); // 空行用
            CParagraph cPara = new CParagraph(STR_LIST_INFO);
            cHtml.AddBody(cPara);
            CHorizontalRule cHR = new CHorizontalRule();
            cHtml.AddBody(cHR);

            CSpan cSpan = new CSpan("Copyright &copy 2012 Example Software Corporation");
            cSpan.SetClassName("CopyRight");
            cHtml.AddBody(cSpan);
            
            // HTMLファイル出力
            cHtml.WriteHTML(strHTMLPath);

            // Like CreateFramesetHtml, this method has no false path; failures can only show up as
            // exceptions.
            bRet = true;
            return bRet;
        }
        /// <summary>
        /// Copies the Html folder found under the ServerAppData special folder into strOutputFolder
        /// through CCommonFile.CopyDirectory. When that folder does not exist, it copies nothing
        /// and returns false. It runs after every page has been written.
        /// </summary>
        private bool CopyCssPictureFile(String strOutputFolder)
        {
            bool bRet = false;

            // DNE実行環境取得
            String strParentFolder;
            // If GetDneSpecialFolder leaves strParentFolder null, Path.Combine throws
            // ArgumentNullException, and the catch in CreateHtml turns that into a false result.
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerAppData, out strParentFolder);
            // 「Html」フォルダを特定
            String strSourceFolder = Path.Combine(strParentFolder, "Html");

            // 「Html」フォルダが存在する場合
            if (Directory.Exists(strSourceFolder))
            {
                // コピーを実行
                CCommonFile.CopyDirectory(strSourceFolder, strOutputFolder, false);
                // True here only means CopyDirectory returned without throwing.
                bRet = true;
            }

            return bRet;
        }
    }
}
