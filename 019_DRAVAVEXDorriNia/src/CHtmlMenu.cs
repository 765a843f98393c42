/*
 * Builds the main menu page: a logo, then up to four sections (management info, security, jobs,
 * schedule), each a heading followed by a list of links, and finally a paragraph with the output
 * time. cHtmlOption decides which sections and items appear and the counts shown beside items.
 * SelectTitleName marks the matching item, or the job heading, with the id Select. It also decides
 * whether paths are built at level 0 or level 1. One dictionary is reused for every section: it is
 * cleared, filled by SetMenuTitle, then copied into that section's list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// メインメニューhtml作成クラス
    /// </summary>
    class CHtmlMenu : VCJobBase
    {
        /// <summary>
        /// ヘッダー部分に出力する文字列
        /// </summary>
        private const string STR_HEADER = "サーバー管理ツール登録リスト";

        /// <summary>
        /// 見出し要素
        /// </summary>
        private const string STR_HEAD_LINE = "メインメニュー";

        /// <summary>
        /// htmlファイルのタイトル項目に設定する文字列
        /// </summary>
        private const string STR_HTML_TITLE = "サーバー管理ツール登録リスト";

        /// <summary>
        /// ボディ要素のクラス名
        /// </summary>
        private const string STR_BODY_CLASS_NAME = "MainMenu";

        // クラス名
        private const string STR_CLASS_NAME_MENU_TITLE = "MenuTitle";
        private const string STR_CLASS_NAME_SECURITY = "Security";
        private const string STR_CLASS_NAME_JOB_INFO = "JobInfo";
        private const string STR_CLASS_NAME_SCHEDULE_INFO = "ScheduleInfo";
        private const string STR_CLASS_NAME_DATA_MNGR_INFO = "DataMngrInfo";
        /// <summary>
        /// This id goes to the element whose title equals SelectTitleName. All item titles are
        /// distinct, so at most one element on the page gets it.
        /// </summary>
        private const string STR_ID_SELECT = "Select";

        // 出力書式
        private const string STR_FORMAT_DATE_TIME = "【{0} 出力】";
        /// <summary>
        /// Item labels include a count, so title ユーザー with count 3 gives ユーザー(3件).
        /// </summary>
        private const string STR_FORMAT_NUMBER = "{0}({1}件)";

        // リンク先のhtmlの見出し
        public const string STR_TITLE_INITIAL = "初期表示";

        /// <summary>
        /// These titles are both display text and dictionary keys. SelectTitleName is compared
        /// against them, so a caller must pass one of these constants for an item to be marked.
        /// </summary>
        public const string STR_TITLE_SECURITY = "セキュリティ設定";
        public const string STR_TITLE_USER = "ユーザー";
        public const string STR_TITLE_GROUP = "グループ";
        public const string STR_TITLE_FUNCTION_BUTTON = "機能ボタン設定";
        public const string STR_TITLE_DATA_FILTER = "データフィルター";
        public const string STR_TITLE_AUTO_FILTER = "テーブルフィルター";

        public const string STR_TITLE_JOBINFO = "登録ジョブ一覧";

        public const string STR_TITLE_EXTRACT = "データ抽出設定";
        public const string STR_TITLE_CLEANSING = "データ加工設定";
        public const string STR_TITLE_DATA_MATCHING = "データ結合設定";
        public const string STR_TITLE_SUMMARY = "ファイル加工設定";
        public const string STR_TITLE_FILE_APPEND = "ファイル統合設定";
        public const string STR_TITLE_ETL = "ETL機能";
        public const string STR_TITLE_APPEND = "データ連結設定";
        public const string STR_TITLE_DSF = "オリジナルファイル出力設定";
        public const string STR_TITLE_EXCEL = "Excelファイル出力設定";
        public const string STR_TITLE_CSV = "CSVファイル出力設定";
        public const string STR_TITLE_PDF = "PDFファイル出力設定";
        public const string STR_TITLE_HTML = "HTMLファイル出力設定";
        public const string STR_TITLE_WEB = "Webレポート設定";
        public const string STR_TITLE_EXAPP = "外部アプリケーション設定";

        public const string STR_TITLE_SCHEDULE_INFO = "スケジュール運用設定";
        /// <summary>
        /// This has the same text as the schedule heading. Only this constant is used as a list
        /// key, so selecting it marks the schedule item, not the heading.
        /// </summary>
        public const string STR_TITLE_SCHEDULE = "スケジュール運用設定";
        public const string STR_TITLE_TASK_LIST = "タスクリスト";

        public const string STR_TITLE_DATA_MNGR = "管理ツール情報";
        public const string STR_TITLE_VARIABLE="変数情報";
        public const string STR_TITLE_OPTION="オプション";
        public const string STR_TITLE_ENVIROMENT="環境設定";
        public const string STR_TITLE_SUPPORT = "サポート情報";



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtmlMenu()
        {

        }

        /// <summary>
        /// メインメニューを作成する
        /// １）初期表示に帰ってくるボタンの作成
        /// ２）セキュリティ表示の作成
        /// ３）ジョブ情報表示の作成
        /// ４）スケジュール情報表示の作成
        /// ５）管理情報表示の作成
        /// </summary>
        /// <param name="strHTMLPath">出力するhtmlファイルのパス</param>
        /// <param name="cHtmlOption">各メニューボタンを出力するかのオプション情報</param>
        /// <param name="SelectTitleName">選択中の見出し名</param>
        /// <returns>正常に出力できればTRUE　正常でなければFALSE</returns>
        public bool CreateHTML(string strHTMLPath, CHtmlOption cHtmlOption, string SelectTitleName)
        {

            // Returns true when the page was written; any exception is rethrown to the caller.
            bool fRet = false;

            try
            {

                CHtml cHtml = new CHtml();

                //ボディ部分のスタイルを変更
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);

                //現在のページが初期表示かどうかによってリンクの書式を変える
                int nIsInitial = 0;
                // Level 0 is used only for the initial page. Every other selection uses level 1
                // for the stylesheet, the logo and all menu links, so the whole page uses one path
                // form.
                if (STR_TITLE_INITIAL != SelectTitleName)
                {
                    nIsInitial = 1;
                }

                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(nIsInitial);

                //指定したタイトルを出力
                cHtml.SetTitle(STR_HTML_TITLE);

                // ロゴの出力
                CImage img = new CImage(SCHtmlDefine.GetRelativePath(Path.Combine("pic", "DNS_logo_M.png"), nIsInitial));
                // The logo comes before every section heading.
                cHtml.AddBody(img);




                // Keys are item titles, so SetMenuTitle's Add throws if one section uses a title
                // twice. The dictionary is cleared at the start of each section, so items never
                // carry over.
                Dictionary<string, CListElement> dicListElement = new Dictionary<string, CListElement>();



                //-------------------------------------------------------------
                // ここから各カテゴリごとの構文
                //-------------------------------------------------------------
                // リスト要素を作成するのに使用する変数

                /////////////////////////////////////////////////////////////
                // 管理情報を出力
                //　a)
                /////////////////////////////////////////////////////////////
                if (cHtmlOption.IsExistDataMngr)
                {

                    // The management section is written first, ahead of security, jobs and
                    // schedule.
                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, STR_TITLE_DATA_MNGR);
                    cHeadLine.SetClassName(STR_CLASS_NAME_DATA_MNGR_INFO);
                    cHtml.AddBody(cHeadLine);

                    //各メニュー項目配列を初期化
                    dicListElement.Clear();

                    // These four items use the overload without a count, so each one is a link
                    // whenever its flag is set.
                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateSupport, STR_TITLE_SUPPORT,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Support", "index.html"), nIsInitial), "Support");    // サポート情報

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateEnviroment, STR_TITLE_ENVIROMENT,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Enviroment", "index.html"), nIsInitial), "Enviroment");    // 環境設定

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateOption, STR_TITLE_OPTION,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Option", "index.html"), nIsInitial), "Option");    // オプション

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateVariable, STR_TITLE_VARIABLE,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Valiable", "index.html"), nIsInitial), "Valiable");    // 変数情報


                    CList cListDataMngrInfo = new CList(CList.EListType.UL);
                    cListDataMngrInfo.SetClassName(STR_CLASS_NAME_DATA_MNGR_INFO);

                    // Each item is checked against the selection before it is added to the
                    // section's list.
                    foreach (string strKey in dicListElement.Keys)
                    {
                        //見出し要素IDを変える
                        if (SelectTitleName == strKey)
                        {
                            // Only an exact, case-sensitive string match sets the id.
                            dicListElement[strKey].SetID(STR_ID_SELECT);
                        }

                        cListDataMngrInfo.Add(dicListElement[strKey]);
                    }
                    cHtml.AddBody(cListDataMngrInfo);
                    //---------- 管理情報終わり ---------------------------------------------

                }

                /////////////////////////////////////////////////////////////
                // セキュリティ設定
                // 　b)　I~O
                /////////////////////////////////////////////////////////////

                if (cHtmlOption.IsExistSecurity)
                {
                    //---------- セキュリティー情報始まり -----------------------------------
                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, STR_TITLE_SECURITY);
                    cHeadLine.SetClassName(STR_CLASS_NAME_SECURITY);
                    cHtml.AddBody(cHeadLine);

                    //各メニュー項目配列を初期化
                    dicListElement.Clear();

                    // These use the counted overload, so an item whose count is 0 is shown as
                    // plain text without a link.
                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateUser, STR_TITLE_USER,
                        SCHtmlDefine.GetRelativePath(Path.Combine("User", "index.html"), nIsInitial), cHtmlOption.UserCount, "User");               // ユーザー設定

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateGroup, STR_TITLE_GROUP,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Group", "index.html"), nIsInitial), cHtmlOption.GroupCount, "Group");            // グループ設定

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateFunctionButton, STR_TITLE_FUNCTION_BUTTON,
                        SCHtmlDefine.GetRelativePath(Path.Combine("FunctionButton", "index.html"), nIsInitial), cHtmlOption.FunctionButtonCount, "FunctionButton");// 機能ボタン設定

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateDataFilter, STR_TITLE_DATA_FILTER,
                        SCHtmlDefine.GetRelativePath(Path.Combine("DataFilter", "index.html"), nIsInitial), cHtmlOption.DataFilterCount, "DataFilter");      // データフィルター

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateAutoFilter, STR_TITLE_AUTO_FILTER,
                        SCHtmlDefine.GetRelativePath(Path.Combine("AutoFilter", "index.html"), nIsInitial), cHtmlOption.AutoFilterCount, "AutoFilter");      // テーブルフィルター

                    // The list carries the same class name as the section heading.
                    CList cListSecInfo = new CList(CList.EListType.UL);
                    cListSecInfo.SetClassName(STR_CLASS_NAME_SECURITY);

                    foreach (string strKey in dicListElement.Keys)
                    {
                        //見出し要素IDを変える
                        if (SelectTitleName == strKey)
                        {
                            dicListElement[strKey].SetID(STR_ID_SELECT);
                        }

                        cListSecInfo.Add(dicListElement[strKey]);
                    }
                    cHtml.AddBody(cListSecInfo);
                    //---------- セキュリティー情報終わり -----------------------------------
                }


                /////////////////////////////////////////////////////////////
                // ジョブ設定
                // 　c) A〜H,I〜N&O
                /////////////////////////////////////////////////////////////
                if (cHtmlOption.IsExistJob)
                {
                    //---------- ジョブ情報始まり -------------------------------------------
                    // 見出しの部分に全ジョブ数を表示

                    // 全ジョブ一覧リンクを作成
                    string linkPath = SCHtmlDefine.GetRelativePath(Path.Combine("AllJobList", "index.html"), nIsInitial);
                    // The job heading is itself a link to the all-jobs page and shows the total
                    // count, for example 登録ジョブ一覧(12件). Unlike counted items, it stays a link even
                    // when the total is 0.
                    CAHref alllink = new CAHref(linkPath, string.Format(STR_FORMAT_NUMBER, STR_TITLE_JOBINFO, cHtmlOption.TotalJobCount));
                    // _top opens the target in the whole window rather than inside a frame.
                    alllink.SetTarget("_top");

                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, alllink.CreateHyperLink());
                    cHeadLine.SetClassName(STR_CLASS_NAME_JOB_INFO);

                    //見出し要素IDを変える
                    if (STR_TITLE_JOBINFO == SelectTitleName)
                    {
                        // The job section is the only one whose heading can receive the Select id.
                        cHeadLine.SetID(STR_ID_SELECT);
                    }

                    cHtml.AddBody(cHeadLine);

                    //各メニュー項目配列を初期化
                    dicListElement.Clear();

                    // Fourteen job kinds follow, and each is shown only if its IsCreate flag is
                    // set.
                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateExtract, STR_TITLE_EXTRACT,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Extract", "index.html"), nIsInitial), cHtmlOption.ExtractCount, "Extract");                       // データ抽出

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateCleansing, STR_TITLE_CLEANSING,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Cleansing", "index.html"), nIsInitial), cHtmlOption.CleansingCount, "Cleansing");                    // データ加工

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateDataMatching, STR_TITLE_DATA_MATCHING,
                        SCHtmlDefine.GetRelativePath(Path.Combine("DataMatching", "index.html"), nIsInitial), cHtmlOption.DataMatchingCount, "DataMatching");              // データ結合

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateSummary, STR_TITLE_SUMMARY,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Summary", "index.html"), nIsInitial), cHtmlOption.SummaryCount, "Summary");                        // ファイル加工

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateFileAppend, STR_TITLE_FILE_APPEND,
                        SCHtmlDefine.GetRelativePath(Path.Combine("FileAppend", "index.html"), nIsInitial), cHtmlOption.FileAppendCount, "FileAppend");                  // ファイル統合

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateETL, STR_TITLE_ETL,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ETL", "index.html"), nIsInitial), cHtmlOption.ETLCount, "ETL");                                // ETL

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateAppend, STR_TITLE_APPEND,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Append", "index.html"), nIsInitial), cHtmlOption.AppendCount, "Append");                          // データ連結

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateDSF, STR_TITLE_DSF,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportDataNature", "index.html"), nIsInitial), cHtmlOption.ExportDataNatureCount, "ExportDataNature");                // オリジナルファイル出力

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateExcel, STR_TITLE_EXCEL,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportExcel", "index.html"), nIsInitial), cHtmlOption.ExportExcelCount, "ExportExcel");               // Excelファイル出力

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateCSV, STR_TITLE_CSV,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportCsv", "index.html"), nIsInitial), cHtmlOption.ExportCSVCount, "ExportCsv");                    // CSVファイル出力

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreatePDF, STR_TITLE_PDF,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportPDF", "index.html"), nIsInitial), cHtmlOption.ExportPDFCount, "ExportPDF");                    // PDFファイル出力

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateHTML, STR_TITLE_HTML,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportHTML", "index.html"), nIsInitial), cHtmlOption.ExportHTMLCount, "ExportHTML");                  // HTMLファイル出力

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateWeb, STR_TITLE_WEB,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExportWebReport", "index.html"), nIsInitial), cHtmlOption.ExportWebReportCount, "ExportWebReport");         // Webレポート

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateExApp, STR_TITLE_EXAPP,
                        SCHtmlDefine.GetRelativePath(Path.Combine("ExApp", "index.html"), nIsInitial), cHtmlOption.ExAppCount, "ExApp");                            // 外部アプリケーション設定



                    // This list holds the job items and carries the JobInfo class.
                    CList cListSchedule = new CList(CList.EListType.UL);
                    cListSchedule.SetClassName(STR_CLASS_NAME_JOB_INFO);

                    foreach (string strKey in dicListElement.Keys)
                    {
                        //見出し要素IDを変える
                        if (SelectTitleName == strKey)
                        {
                            dicListElement[strKey].SetID(STR_ID_SELECT);
                        }

                        cListSchedule.Add(dicListElement[strKey]);
                    }

                    cHtml.AddBody(cListSchedule);
                    //---------- 全ジョブ情報終わり -----------------------------------------


                }

                /////////////////////////////////////////////////////////////
                // スケジュール情報を出力
                // 　d)　P,Q
                /////////////////////////////////////////////////////////////
                if (cHtmlOption.IsExistSchedule)
                {
                    //---------- スケジュール情報始まり -------------------------------------

                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2, STR_TITLE_SCHEDULE_INFO);
                    // The heading text equals STR_TITLE_SCHEDULE, but the heading is never
                    // compared with SelectTitleName.
                    cHeadLine.SetClassName(STR_CLASS_NAME_SCHEDULE_INFO);
                    cHtml.AddBody(cHeadLine);

                    //各メニュー項目配列を初期化
                    dicListElement.Clear();

                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateSchedule, STR_TITLE_SCHEDULE,
                        SCHtmlDefine.GetRelativePath(Path.Combine("Schedule", "index.html"), nIsInitial), cHtmlOption.ScheduleCount, "Schedule");               // スケジュール運用設定


                    SetMenuTitle(dicListElement, cHtmlOption.IsCreateTaskList, STR_TITLE_TASK_LIST,
                        SCHtmlDefine.GetRelativePath(Path.Combine("TaskList", "index.html"), nIsInitial), cHtmlOption.TaskListCount, "TaskList");              // タスクリスト


                    CList cListDataMngrInfo = new CList(CList.EListType.UL);
                    // The schedule items are placed in a list with the JobInfo class, while
                    // ScheduleInfo is used only on the heading.
                    cListDataMngrInfo.SetClassName(STR_CLASS_NAME_JOB_INFO);

                    foreach (string strKey in dicListElement.Keys)
                    {
                        //見出し要素IDを変える
                        if (SelectTitleName == strKey)
                        {
                            dicListElement[strKey].SetID(STR_ID_SELECT);
                        }

                        cListDataMngrInfo.Add(dicListElement[strKey]);
                    }

                    cHtml.AddBody(cListDataMngrInfo);
                }

                /////////////////////////////////////////////////////////////
                // 出力日時
                /////////////////////////////////////////////////////////////
                CList cListVersion = new CList(CList.EListType.UL);


                // The output time comes from DateTime.Now in the current culture's default format
                // and is wrapped as 【time 出力】.
                CParagraph cPara =new CParagraph(string.Format(STR_FORMAT_DATE_TIME,DateTime.Now.ToString()));
                cHtml.AddBody(cPara);

                //指定したパスにHTMLファイルを生成
                cHtml.WriteHTML(strHTMLPath);



                //成功
                fRet = true;
            }
            catch (Exception e)
            {
                //メインの最上位ファンクションに引き上げる
                throw e;
            }




            return fRet;
        }

        /// <summary>
        /// メニューボタンを作成する
        /// </summary>
        /// <param name="dicListElement">リスト要素を格納する辞書</param>
        /// <param name="fIsCreate">ボタン要素を作るかどうかのフラグ</param>
        /// <param name="strTitleName">表示名</param>
        /// <param name="strTitleLink">リンク先htmlへのパス</param>
        /// <param name="nCount">表示する数</param>
        /// <param name="strClassName">css部分でデザインを当てるクラス名</param>
        private void SetMenuTitle(Dictionary<string, CListElement> dicListElement, bool fIsCreate, string strTitleName, string strTitleLink, int nCount, string strClassName)
        {
            //第一引数がtrueならば出力
            if (true == fIsCreate)
            {
                string strLink;

                // A count above zero becomes a link labelled with the title and count. A count of
                // zero or less gives the same label as plain text, for example グループ(0件).
                if (0 < nCount)
                {
                    //0より大きい場合はハイパーリンクを作成する
                    CAHref cLink = new CAHref(strTitleLink, string.Format(STR_FORMAT_NUMBER, strTitleName, nCount));
                    // _top makes the linked page open in the whole window.
                    cLink.SetTarget("_top");
                    strLink = cLink.CreateHyperLink();
                }
                else
                {
                    //0の場合はハイパーリンクは作成しない
                    strLink = string.Format(STR_FORMAT_NUMBER, strTitleName, nCount);
                }

                CListElement cListElement = new CListElement(strLink);
                cListElement.SetClassName(strClassName);
                // This throws ArgumentException if the title is already in the dictionary.
                // Disabled items are simply absent, so a section's list can be empty while its
                // heading is still written.
                dicListElement.Add(strTitleName, cListElement);
            }
        }


        //---------------------------------------------------
        // ハイパーリンクがすべてのボタンで同じ場合の
        // セットメニュータイトル
        //---------------------------------------------------
        private void SetMenuTitle(Dictionary<string, CListElement> dicListElement, bool fIsCreate, string strTitleName, string strTitleLink, string strClassName)
        {
            //第一引数がtrueならば出力
            if (true == fIsCreate)
            {
                string strLink;

                //ハイパーリンクを作成する
                CAHref cLink = new CAHref(strTitleLink, strTitleName);
                cLink.SetTarget("_top");
                strLink = cLink.CreateHyperLink();

                CListElement cListElement = new CListElement(strLink);
                cListElement.SetClassName(strClassName);
                // Duplicate titles throw here just as in the counted overload.
                dicListElement.Add(strTitleName, cListElement);
            }
        }
    }
}
