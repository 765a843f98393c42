/*
 * Builds one support-information HTML page covering the installed product, its modules, the host
 * system, ODBC data sources and drivers, and printers, then writes it to a given path.
 * CreateDetailHTML assembles the page in a fixed order: stylesheet and body class, an H1 title, a
 * contents list of anchor links, one H3-headed section per topic, a rule and a footer span, and
 * finally WriteHTML. Each contents link is "#" plus an ID_ constant, and the matching section
 * heading gets that same number as its ID. Each section method catches its own exceptions and
 * reports them through SCHtmlDefine.SetErrorMessageOfHtml.
 */
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サポート情報一覧
    /// </summary>
    class CHtmlSupportInfo
    {

        #region フィールド

        #region クラス用固定文字列

        /// <summary>ヘッダー文字列</summary>
        const string STR_SUPPORT_HEADER = "サポート情報一覧";
        /// <summary>HTMLのTitle。</summary>
        const string STR_HTML_TITLE = "サポート情報一覧設定";
        /// <summary>bodyのclass名</summary>
        const string STR_BODY_CLASS_NAME = "Support";
        
        #region <テーブル情報見出し/>

        /// <summary>システム情報テーブル</summary>
        const string STR_CLASSNAME_SYSTEM_INFO = "SystemInfo";
        /// <summary>システムデータソース情報テーブル</summary>
        const string STR_CLASSNAME_DATA_SOUCE = "DataSource";
        /// <summary>ODBCドライバ情報テーブル</summary>
        const string STR_CLASSNAME_ODBC_DRIVER = "ODBCDriver";
        /// <summary>プリンタドライバ情報テーブル</summary>
        const string STR_CLASSNAME_PRINTER_INFO = "PrinterInfo";
        /// <summary>システムモジュール情報テーブル</summary>
        const string STR_CLASSNAME_MODULES_INFO = "ModeulsInfo";

        #endregion

        #region エラーメッセージ

        /// <summary>
        /// 選択項目が無い場合の排他メッセージ
        /// </summary>
        const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";

        #endregion


        #region テーブルのclassNameとリンク用ID

        /// <summary>
        /// DataNature_SmartInfoテーブル
        /// </summary>
        const int ID_DATANATURE_INFO = 1;

        /// <summary>
        /// システム情報テーブル
        /// </summary>
        const int ID_SYSTEM_INFO = 2;

        /// <summary>
        /// システムデータソース情報テーブル
        /// </summary>
        const int ID_DATA_SOURCE = 3;

        /// <summary>
        /// ODBCドライバー情報テーブル
        /// </summary>
        const int ID_DRIVER_INFO = 4;

        /// <summary>
        /// プリンタドライバ情報テーブル
        /// </summary>
        const int ID_PRINTER_INFO = 5;

        /// <summary>
        /// モジュール情報テーブル
        /// </summary>
        const int ID_MODULES_INFO = 6;
        #endregion

        #endregion

        /// <summary>
        /// システム情報クラス
        /// </summary>
        CSystemInfo m_cSystemInfo;

        #endregion

        #region メソッド

        #region Constractor

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="cSystemInfo">システム情報</param>
        public CHtmlSupportInfo(CSystemInfo cSystemInfo)
        {
            // Kept for SetDataNatureStudioTable, the only section that reads installation, license
            // and edition values from it; the other sections fetch their data themselves at build
            // time.
            m_cSystemInfo = cSystemInfo;
        }

        #endregion

        #region 詳細情報HTML作成

        /// <summary>
        /// 詳細情報HTML作成
        /// </summary>
        /// <param name="strHTMLPath">保存先</param>
        /// <returns>成功：true、失敗：false</returns>
        public bool CreateDetailHTML(string strHTMLPath)
        {
            // 結果用変数
            bool bRes = false;

            // HTMLクラス作成
            CHtml cOutHTML = new CHtml();

            // The HTML object is created before the try so the catch can still pass it to
            // SetErrorMessageOfHtml; an exception thrown before WriteHTML skips the write, and
            // false is returned.
            try
            {
                // スタイルシートセット
                cOutHTML.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath((int)SCHtmlDefine.ECSSFileType.COMMON);

                // bodyにクラス名セット
                cOutHTML.SetBodyClassName(STR_BODY_CLASS_NAME);

                //**********************************************************************
                //サポート情報一覧ヘッダーの作成
                {
                    // HTMLクラスにタイトルセット
                    cOutHTML.SetTitle(STR_HTML_TITLE);

                    // 見出しクラスの作成
                    CHeadLine cHeadLine = new CHeadLine(
                        CHeadLine.EHeadLineType.H1,
                        string.Format("-{0}-", STR_SUPPORT_HEADER));
                    // The H1 gets class Title, the same class the task and user pages give their
                    // titles, so the shared COMMON stylesheet can style them alike.
                    cHeadLine.SetClassName("Title");
                    cOutHTML.AddBody(cHeadLine);
                }

                //**********************************************************************
                //見出し情報リンクの作成
                SetContantsList(cOutHTML);

                //**********************************************************************
                //サポート各種情報テーブルのクラスの作成
                SetSupportTable(cOutHTML);

                //**********************************************************************
                // 水平線
                CHorizontalRule cHorizontalRule = new CHorizontalRule();
                cOutHTML.AddBody(cHorizontalRule);

                //フッターのコピーライトのリンクを追加。
                CSpan cCopyRrightSpan
                    = new CSpan("Copyright &copy 2012 Example Systems Corporation");
                // The footer text already contains an HTML entity, so it goes to CSpan as
                // ready-made markup and is not passed through HtmlEncode.
                cCopyRrightSpan.SetClassName("CopyRight");
                cOutHTML.AddBody(cCopyRrightSpan);

                //**********************************************************************
                // HTMLファイル出力
                cOutHTML.WriteHTML(strHTMLPath);

                // Reached only after WriteHTML returns; failures inside the contents list or the
                // section methods are caught there, and their return values are ignored, so they
                // do not clear this result.
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cOutHTML, e.Message);
            }

            return bRes;   // 正常終了
        }

        /// <summary>
        /// 見出し情報リスト作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetContantsList(CHtml cHtml)
        {
            bool bRes = false;
            
            // Entries are added in the order DataNature, modules, system, data sources, ODBC
            // drivers, printers, which is also the order in which SetSupportTable emits the
            // sections; keep the two in step when adding a section.
            try
            {
                //サポート情報テーブルの見出し作成
                CList cContentsList = new CList(CList.EListType.UL);
                cContentsList.SetClassName("Contentslist");





                // データ系
                // DataNature_SmartInfoテーブルのリンク作成
                CAHref cDataNature = new CAHref(
                    string.Format("#{0}", ID_DATANATURE_INFO), "DataNature Smart情報");
                // Each href is "#" plus the numeric ID, e.g. ID_DATANATURE_INFO = 1 gives "#1".
                // The link resolves because the section method sets the same number as its heading
                // ID.
                cContentsList.Add(cDataNature.CreateHyperLink());
                // モジュール情報テーブルのリンク作成
                CAHref cModules_info = new CAHref(
                    string.Format("#{0}", ID_MODULES_INFO), "モジュール");
                cContentsList.Add(cModules_info.CreateHyperLink());


                // システム系
                // システム情報テーブルのリンク作成
                CAHref cSystem_info = new CAHref(
                    string.Format("#{0}", ID_SYSTEM_INFO), "システム情報");
                cContentsList.Add(cSystem_info.CreateHyperLink());


                // システムデータソース探査テーブルのリンク作成
                CAHref cData_Source = new CAHref(
                    string.Format("#{0}", ID_DATA_SOURCE), "システムデータソース");
                cContentsList.Add(cData_Source.CreateHyperLink());
                // ODBCドライバ情報テーブルのリンク作成
                CAHref cDriver_info = new CAHref(
                    string.Format("#{0}", ID_DRIVER_INFO), "ODBCドライバー");
                cContentsList.Add(cDriver_info.CreateHyperLink());


                // その他
                // プリンタ情報テーブルのリンク作成
                CAHref cPrinter_info = new CAHref(
                    string.Format("#{0}", ID_PRINTER_INFO), "プリンタ情報");
                cContentsList.Add(cPrinter_info.CreateHyperLink());




                // HTMLにリスト追加
                cHtml.AddBody(cContentsList);

                // 正常終了
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// サポート情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetSupportTable(CHtml cHtml)
        {
            bool bRes = false;

            // The section calls run in contents-list order. Each one catches its own exceptions
            // and returns a flag that is ignored here, so a failure in one section still lets the
            // following sections be appended.
            try
            {
                //data系情報の作成
                {
                    // DataNatureInfoテーブルの作成
                    SetDataNatureStudioTable(cHtml);

                    // ModulesInfoテーブルの作成
                    SetModulesInfoTable(cHtml);
                }



                //システム系情報の作成
                {
                    // SystemInfoテーブルの作成
                    SetSystemInfoTable(cHtml);
                }


                //システムデータソース情報テーブルの作成
                SetSystemDataSouceTable(cHtml);

                //ODBCドライバー情報テーブルの作成
                SetODBCDriverInfoTable(cHtml);

                //プリンタドライバー情報テーブルの作成
                SetPrinterDriverTable(cHtml);

                // True means only that the calls returned, not that every section succeeded.
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }


        /// <summary>
        /// DataNature_SmartInfo情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetDataNatureStudioTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "DataNature Smart情報");
                cHeadLine.SetClassName("Caption");
                // The heading ID is the bare number, here "1", matching the "#1" link from
                // SetContantsList.
                cHeadLine.SetID(string.Format("{0}", ID_DATANATURE_INFO));
                cHtml.AddBody(cHeadLine);

                // システム情報クラスインスタンス情報取得
                CSupportSystemInfo cSystemInfo = SCSupportSystemInfo.GetSupportSystemInfoInstance(false);

                // 表生成処理
                Dictionary<string, string> dicSystemInfoTable = new Dictionary<string, string>();
                // Values come from the CSystemInfo given to the constructor. The dictionary keys
                // become row labels; Add throws on a repeated key, and the labels here are all
                // distinct.
                dicSystemInfoTable.Add("インストール情報(会社名)", m_cSystemInfo.Company);
                dicSystemInfoTable.Add("インストール情報(ユーザー名)", m_cSystemInfo.User);
                dicSystemInfoTable.Add("シリアル番号", m_cSystemInfo.Serial);
                dicSystemInfoTable.Add("リビジョン", m_cSystemInfo.Revision);
                dicSystemInfoTable.Add("システムフォルダー", m_cSystemInfo.FolderSystem);
                dicSystemInfoTable.Add("ライセンスの種類", m_cSystemInfo.LicenseType);
                // 版の種類によって文字列を表示
                dicSystemInfoTable.Add("版の種類", m_cSystemInfo.EditionType_String);
                // Trial版の場合
                if (m_cSystemInfo.EditionType == CLicense.EEditionType.EDITIONTYP_TRIAL_OPEN)
                {
                    // A trial-open edition shows both the day count and the limit, a product
                    // edition shows only the limit, and any other edition shows neither row.
                    dicSystemInfoTable.Add("試用日数", m_cSystemInfo.TrialDaysCount_String);
                    dicSystemInfoTable.Add("試用期限", m_cSystemInfo.TrialLimit);
                }
                // Release版の場合
                else if(m_cSystemInfo.EditionType == CLicense.EEditionType.EDITIONTYP_PRODUCT)
                {
                    dicSystemInfoTable.Add("試用期限", m_cSystemInfo.TrialLimit);
                }

                CTable cTable;  // Table
                // CreateTable's flag becomes this method's result. The table is still given its
                // class and appended whatever that flag is; only an exception skips these lines.
                bRes = SCHtmlDefine.CreateTable(dicSystemInfoTable, out cTable);  // テーブルの作成
                // Shares class SystemInfo with the system-information table, so both key/value
                // tables are styled alike.
                cTable.SetClassName(STR_CLASSNAME_SYSTEM_INFO);
                cHtml.AddBody(cTable);  // HtmlにTableセット
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }

        /// <summary>
        /// モジュール情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetModulesInfoTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // ファイル取得用
                string strApplicationPath = "";
                List<FileInfo> cFileList = new List<FileInfo>();

                // ファイルの取得 
                // フォルダーの取得に失敗したら、テーブルを作成せずに終了
                if (true == CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerAppData, out strApplicationPath)
                    && true == Directory.Exists( strApplicationPath ) )
                {
                    // Reached only when GetDneSpecialFolder reports success and the folder exists;
                    // otherwise the else branch returns false before any heading is written, and
                    // the page then has no section with ID 6.
                    DirectoryInfo cApplicationDir = new DirectoryInfo(strApplicationPath);
                    // DLLs are collected before EXEs, so all DLL rows come first. Within each
                    // group the order is whatever GetFiles returns, and subfolders are not
                    // searched.
                    cFileList.AddRange( cApplicationDir.GetFiles("*.dll"));
                    cFileList.AddRange( cApplicationDir.GetFiles("*.exe"));
                }      
                else
                {
                    return false;
                }




                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "モジュール");
                cHeadLine.SetClassName("Caption");
                // Heading ID "6" pairs with the "#6" contents link.
                cHeadLine.SetID(string.Format("{0}", ID_MODULES_INFO));
                cHtml.AddBody(cHeadLine);

                // テーブルのインスタンス作成
                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_MODULES_INFO);

                // ヘッダー行作成
                CTableRow cHeaderRow = new CTableRow();
                // Four header cells; every data row below adds exactly four cells in the same
                // order.
                cHeaderRow.AddHeader("No");
                cHeaderRow.AddHeader("ファイル名");
                cHeaderRow.AddHeader("更新日");
                cHeaderRow.AddHeader("バージョン");
               
                // テーブルにヘッダー行追加
                cTable.Add(cHeaderRow);

                // 1ファイル毎1行でテーブルにセットしていく
                int nDataNo = 0;
                foreach (FileInfo sFileInfo in cFileList)
                {
                    nDataNo++;

                    // データ行のセット
                    CTableRow cRow = new CTableRow();
                    // Numbering is 1-based and zero-padded to four digits by D4: the first file
                    // shows "0001" and the 12th shows "0012". Past 9999 the number simply grows
                    // wider.
                    cRow.AddData("" + string.Format("{0:D4}",nDataNo));
                    cRow.AddData(SCHtmlDefine.HtmlEncode( sFileInfo.Name));
                    // The last write time is formatted with a fixed pattern that uses 24-hour time
                    // and is HTML-encoded like the name.
                    cRow.AddData(SCHtmlDefine.HtmlEncode(sFileInfo.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss"))); 
 
                    // ファイルバージョン情報取得（バージョン情報の無いファイルは空欄）
                    FileVersionInfo verFileInfo = FileVersionInfo.GetVersionInfo(sFileInfo.FullName);
                    // FileVersion is null for a file with no version resource, and the ?? fallback
                    // turns that into an empty cell.
                    cRow.AddData(SCHtmlDefine.HtmlEncode(verFileInfo.FileVersion ?? "")); 


                    // 1ファイル分情報に追加したので、１行分をテーブルに追加
                    cTable.Add(cRow);
                }

                // HTMLに表をセット
                cHtml.AddBody(cTable);

                // Set only after the table is appended; the early return above leaves the result
                // false.
                bRes = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRes;
        }

        /// <summary>
        /// システム情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetSystemInfoTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "システム情報");
                cHeadLine.SetClassName("Caption");
                // ID "2" pairs with the "#2" contents link.
                cHeadLine.SetID(string.Format("{0}", ID_SYSTEM_INFO));
                cHtml.AddBody(cHeadLine);

                // システム情報クラスインスタンス情報取得
                CSupportSystemInfo cSystemInfo = SCSupportSystemInfo.GetSupportSystemInfoInstance(false);

                // 表生成処理
                Dictionary<string, string> dicSystemInfoTable = new Dictionary<string, string>();
                // Values come from the CSupportSystemInfo fetched above and are added without
                // HtmlEncode, unlike the multi-column tables in this class.
                dicSystemInfoTable.Add("ホスト名", cSystemInfo.HostName);
                dicSystemInfoTable.Add("IPアドレス", cSystemInfo.IPv4Address);
                dicSystemInfoTable.Add("ログオンユーザー名", cSystemInfo.UserName);
                dicSystemInfoTable.Add("ドメイン名", cSystemInfo.DomainName);
                dicSystemInfoTable.Add("ターミナルサービス", cSystemInfo.TerminalService);
                dicSystemInfoTable.Add("セッションID", cSystemInfo.SessionID.ToString());
                dicSystemInfoTable.Add("オペレーティングシステム(OS)", cSystemInfo.OSVersion);
                // The architecture text is what AddOSString appends to an empty string, with
                // surrounding spaces trimmed.
                dicSystemInfoTable.Add("アーキテクチャー", CCommonFile.AddOSString("").Trim());

                // The seven .NET rows are the runtime as seen by reflection and by the executing
                // assembly, followed by one row per listed framework version.
                dicSystemInfoTable.Add(".NET Framework (Reflection)", cSystemInfo.FreameworkReflection);
                dicSystemInfoTable.Add(".NET Framework (Executing)", cSystemInfo.FreameworkExecuting);
                dicSystemInfoTable.Add(".NET Framework 2.0", cSystemInfo.Freamework20);
                dicSystemInfoTable.Add(".NET Framework 3.0", cSystemInfo.Freamework30);
                dicSystemInfoTable.Add(".NET Framework 3.5", cSystemInfo.Freamework35);
                dicSystemInfoTable.Add(".NET Framework 4.0(Full)", cSystemInfo.Freamework40Full);
                dicSystemInfoTable.Add(".NET Framework 4.0(Client)", cSystemInfo.Freamework40Client);

                // Memory and paging sizes arrive as strings already formatted by
                // CSupportSystemInfo, because the dictionary holds only strings.
                dicSystemInfoTable.Add("物理メモリの容量", cSystemInfo.PhysicalMemorySize);
                dicSystemInfoTable.Add("物理メモリの空き容量", cSystemInfo.FreePhysicalMemorySize);

                dicSystemInfoTable.Add("ページングファイルサイズ", cSystemInfo.PagingFileSize);
                dicSystemInfoTable.Add("ページングファイルの空きサイズ", cSystemInfo.FreePagingFileSize);

                dicSystemInfoTable.Add("仮想メモリの容量", cSystemInfo.VirtualMemorySize);
                dicSystemInfoTable.Add("仮想メモリの空き容量", cSystemInfo.FreeVirtualMemorySize);

                dicSystemInfoTable.Add("MDACバージョン(レジストリ)", cSystemInfo.MDACVersion);
                dicSystemInfoTable.Add("MDACバージョン(ファイル)", cSystemInfo.MDACFileVersion);
                dicSystemInfoTable.Add("TEMP領域", cSystemInfo.TempFolderInfo);

                // Adds one row per drive key, labelled with the key followed by ドライブ情報. These
                // labels are distinct and end in that suffix, so they cannot collide with the
                // fixed labels above.
                foreach (string key in cSystemInfo.DriveInfo.Keys)
                {
                    dicSystemInfoTable.Add(string.Format("{0}ドライブ情報",key) , cSystemInfo.DriveInfo[key]);
                }

                dicSystemInfoTable.Add("Excelのバージョン", cSystemInfo.ExcelVersion);
                dicSystemInfoTable.Add("Wordのバージョン", cSystemInfo.WordVersion);
                dicSystemInfoTable.Add("Accessのバージョン", cSystemInfo.AccessVersion);

                CTable cTable;  // Table
                // As in the product section, CreateTable's flag is the result, and the table gets
                // class SystemInfo.
                bRes = SCHtmlDefine.CreateTable(dicSystemInfoTable, out cTable);  // テーブルの作成
                cTable.SetClassName(STR_CLASSNAME_SYSTEM_INFO);
                cHtml.AddBody(cTable);  // HtmlにTableセット
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }


        /// <summary>
        /// システムデータソース情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetSystemDataSouceTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // 環境情報から各種情報を抽出してリストにする
                List<SCSupportODBCInfo.SODBCDataSource> cDataSourceList = new List<SCSupportODBCInfo.SODBCDataSource>();
                // The helper fills the list through the out parameter, replacing the empty list
                // created on the line above.
                SCSupportODBCInfo.GetODBCDataSourceName(out cDataSourceList);

                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "システムデータソース");
                cHeadLine.SetClassName("Caption");
                // ID "3" pairs with "#3" in the contents list.
                cHeadLine.SetID(string.Format("{0}", ID_DATA_SOURCE));
                cHtml.AddBody(cHeadLine);

                //システムデータソースへのテーブルを作成
                CTable cDataSouceTable = new CTable();
                cDataSouceTable.SetClassName(STR_CLASSNAME_DATA_SOUCE);

                // ヘッダー行追加
                CTableRow cHeadRow = new CTableRow();
                cHeadRow.AddHeader("No");
                cHeadRow.AddHeader("名前");
                cHeadRow.AddHeader("ドライバー");
                cDataSouceTable.Add(cHeadRow);

                // データ行作成
                int nRowCount = 0;
                // An empty list leaves only the header row, so the section still appears with its
                // three-column header.
                foreach (SCSupportODBCInfo.SODBCDataSource sDataSourceInfo in cDataSourceList)
                {
                    nRowCount++;

                    // 一行だけテーブルセットする（列はどんどん追加していく）
                    CTableRow cRow = new CTableRow();
                    // Same D4 numbering as the module table: the third row shows "0003".
                    cRow.AddData(string.Format("{0:D4}", nRowCount));
                    // Name and driver text are HTML-encoded before insertion, so characters such
                    // as < or & render as text.
                    cRow.AddData(SCHtmlDefine.HtmlEncode( sDataSourceInfo.strDataSourceName));
                    cRow.AddData(SCHtmlDefine.HtmlEncode( sDataSourceInfo.strDriver));

                    // テーブルに行を追加
                    cDataSouceTable.Add(cRow);
                }
                // システムデータソースへのテーブルをHtmlにセット
                cHtml.AddBody(cDataSouceTable);

                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }


        /// <summary>
        /// ODBCドライバー情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetODBCDriverInfoTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // 環境情報から各種情報を抽出してリストにする
                List<SCSupportODBCInfo.SODBCDriverInfo> cODBCDriverList = new List<SCSupportODBCInfo.SODBCDriverInfo>();
                // Filled through the out parameter; each entry becomes one four-cell row.
                SCSupportODBCInfo.GetODBCDriverInfo(out cODBCDriverList);

                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "ODBCドライバー");
                cHeadLine.SetClassName("Caption");
                // ID "4" pairs with the "#4" link.
                cHeadLine.SetID(string.Format("{0}", ID_DRIVER_INFO));
                cHtml.AddBody(cHeadLine);

                //ODBCドライバへのテーブルを作成
                CTable cODBCDriverTable = new CTable();
                cODBCDriverTable.SetClassName(STR_CLASSNAME_ODBC_DRIVER);

                // ヘッダー行追加
                CTableRow cHeadRow = new CTableRow();
                cHeadRow.AddHeader("No");
                cHeadRow.AddHeader("名前");
                cHeadRow.AddHeader("ドライバーのバージョン");
                cHeadRow.AddHeader("ファイル");
                cODBCDriverTable.Add(cHeadRow);

                // データ行作成
                int nRowCount = 0;
                foreach (SCSupportODBCInfo.SODBCDriverInfo sODBCInfo in cODBCDriverList)
                {
                    nRowCount++;

                    // 一行だけテーブルセットする（列はどんどん追加していく）
                    CTableRow cRow = new CTableRow();
                    // Cells are the row number, name, version and path, matching the four header
                    // cells; all text except the number is HTML-encoded.
                    cRow.AddData(string.Format("{0:D4}", nRowCount));
                    cRow.AddData(SCHtmlDefine.HtmlEncode( sODBCInfo.strDriverName));
                    cRow.AddData(SCHtmlDefine.HtmlEncode(sODBCInfo.strDriverVersion));
                    cRow.AddData(SCHtmlDefine.HtmlEncode(sODBCInfo.strDriverPath));

                    // テーブルに行を追加
                    cODBCDriverTable.Add(cRow);
                }

                // ODBCドライバへのテーブルをHtmlにセット
                cHtml.AddBody(cODBCDriverTable);

                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }


        /// <summary>
        /// プリンタドライバー情報テーブル作成
        /// </summary>
        /// <param name="cHtml">HTMLクラス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SetPrinterDriverTable(CHtml cHtml)
        {
            bool bRes = false;

            try
            {
                // 環境情報から各種情報を抽出してリストにする
                List<SCSupportPrinterInfo.SPrinterInfo> cPrinterDriverList = new List<SCSupportPrinterInfo.SPrinterInfo>();
                // Printer data is fetched before the heading is added, so an exception here leaves
                // out both the heading and the table.
                SCSupportPrinterInfo.GetPrinterDriveInfo(out cPrinterDriverList);


                // 見出し作成
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "プリンタ情報");
                cHeadLine.SetClassName("Caption");
                // ID "5" pairs with the "#5" link.
                cHeadLine.SetID(string.Format("{0}", ID_PRINTER_INFO));
                cHtml.AddBody(cHeadLine);

                // テーブルのインスタンス作成
                CTable cTable = new CTable();
                cTable.SetClassName(STR_CLASSNAME_PRINTER_INFO);


                // ヘッダー行作成
                CTableRow cHeaderRow = new CTableRow();
                cHeaderRow.AddHeader("No");
                cHeaderRow.AddHeader("プリンタ名");
                cHeaderRow.AddHeader("ドライバーのバージョン");
                cHeaderRow.AddHeader("ファイル");

                // テーブルにヘッダー行追加
                cTable.Add(cHeaderRow);

                // 1プリンタあたり1行でテーブルにセットしていく
                int nPrinterNo = 0;
                foreach (SCSupportPrinterInfo.SPrinterInfo sPrinterInfo in cPrinterDriverList)
                {
                    nPrinterNo++;
                    //１行だけテーブルに追加
                    CTableRow rowData = new CTableRow();
                    // Columns follow the header: padded number, printer name, driver version and
                    // driver path.
                    rowData.AddData(string.Format("{0:D4}", nPrinterNo));
                    rowData.AddData(SCHtmlDefine.HtmlEncode(sPrinterInfo.PrinterName));
                    rowData.AddData(SCHtmlDefine.HtmlEncode(sPrinterInfo.PrinterVersion));
                    rowData.AddData(SCHtmlDefine.HtmlEncode(sPrinterInfo.DriverPath));

                    cTable.Add(rowData);
                }

                // 表をHtmlにセット
                cHtml.AddBody(cTable);
                bRes = true;
            }
            catch (System.Exception e)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, e.Message);
            }

            return bRes;
        }


        #endregion

        #endregion
    }
}
