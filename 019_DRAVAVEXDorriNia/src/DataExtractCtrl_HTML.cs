/*
 * Renders one data-extract job as a section of a shared HTML document: an H2 title, a contents
 * list of in-page links, the detail tables, and a footer with links to the top and to list.html.
 * CreateHTML fixes the order. The contents list and SetJobTable branch on the same two inputs,
 * whether the condition file was read and the mode, so the links and the heading IDs
 * "{JobID}-{section}" line up. In UI mode, the table, column and SQL sections follow the DBMS
 * table; in SQL mode only SQL follows it; if the file was not read, an error paragraph replaces
 * all of them. Each step catches its own exceptions, writes the message into the page and returns
 * false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds one job and appends its section to a CHtml passed in by the caller. The manager
    /// creates a new instance for each job.
    /// </summary>
    class CHtmlExtractJob : VCJobBase
    {
        const string STR_INDEX_LIST_LINK = "データ抽出設定一覧へ";
        const string STR_CLASSNAME_DBMS_INFO      = "DBMSInfo";
        const string STR_CLASSNAME_SELECT_TABLE   = "SelectTable";
        const string STR_CLASSNAME_EXPORT_COLUMNS = "ExportColumns";
        const string STR_CLASSNAME_SQL            = "SQL";

        const string STR_NOT_SELECT_TABLE    = "対象となるテーブルが設定されていません。";
        const string STR_NOT_TARGET_COLUMNS  = "出力するカラムが設定されていません。";
        const string STR_EMPTY_SQL           = "未設定項目があるため、SQL文が作成できません。";
        const string STR_ERROR_NO_ECOX       = "抽出条件ファイルが存在しないため出力出来ません。";
        const string STR_FORMAT_TABLE_NAME   = "{0}{1}";

        /// <summary>
        /// Section numbers that are combined with JobID into anchor IDs "{JobID}-{n}". Both the
        /// contents list links and the section headings use them, so changing a value moves both
        /// ends of the link together. For example, JobID 12 with the SQL section gives "12-5".
        /// </summary>
        const int ID_DETAIL_LIST             = 1;
        const int ID_DBMS_INFO               = 2;
        const int ID_SELECT_TABLE            = 3;
        const int ID_EXPORT_COLUMNS          = 4;
        const int ID_SQL                     = 5;

        const string STR_PATH_ECOX           = "抽出条件ファイル";
        const string STR_MODE                = "モード";
        const string STR_START_STEP          = "開始STEP";
        const string STR_PATH_EXPORT         = "出力ファイル";

        const string STR_TITLE_DBMS_INFO     = "DBMS情報";
        const string STR_DATA_SOURCE_NAME    = "データソース名";
        const string STR_USER_NAME           = "ユーザー名";
        const string STR_SERVICE_NAME        = "サービス名";
        const string STR_DATA_BASE           = "データベース";
        const string STR_TYPE                = "タイプ";
        const string STR_VERSION             = "バージョン";
        const string STR_CONNECT_TYPE        = "接続タイプ";
        const string STR_HOST_NAME           = "ホスト名";
        const string STR_PORT_NUMBER         = "ポート番号";
        const string STR_FRAMEWORK_VIRSION   = "Frameworkバージョン";
        const string STR_SQL_SERVER_NAME     = "サーバー名";
        const string STR_SQL_SERVER_DATABASE_NAME = "データベース名";
        /// <summary>
        /// These DB2 labels have the same text as the SQL Server ones. They are added in separate
        /// switch cases of SetDBMSInfoTable, so its Dictionary.Add never sees both at once.
        /// </summary>
        const string STR_DB2_SERVER_NAME     = "サーバー名";
        const string STR_DB2_PORT_NUMBER     = "ポート番号";
        const string STR_DB2_DATABASE_NAME   = "データベース名";
        const string STR_SCHEMA_NAME         = "スキーマ名";

        const string STR_TITLE_SELECT_TABLE  = "対象テーブル";
        const string STR_DB_TABLE_NAME       = "DBテーブル名";
        const string STR_SHOW_TABLE_NAME     = "表示テーブル名";
        const string STR_TABLE_NAME          = "テーブル名";

        const string STR_TITLE_EXPORT_COLUMNS = "出力カラム";
        const string STR_COLUMNS_NAME        = "カラム名";
        const string STR_SHOW_COLUMN_NAME    = "表示カラム名";

        const string STR_TITLE_SQL          = "発行SQL文";

        private CExtractInfo m_cJobInfo;

        public CHtmlExtractJob( CExtractInfo cJobInfo )
        {
            // Stored for every section builder, which reads the name, ID, paths and dates from it.
            this.m_cJobInfo = cJobInfo;
        }

        /// <summary>
        /// HTML生成
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="cHtmlOption"></param>
        /// <param name="cSQLInformationMngr"></param>
        /// <param name="sDataBaseInfo"></param>
        /// <param name="sConnectInfo"></param>
        /// <param name="fIsReadEcox"></param>
        /// <returns></returns>
        public bool CreateHTML( CHtml cHtml, CHtmlOption cHtmlOption, CSQLInformationMngr cSQLInformationMngr, SCDBAccessCommon.SDataBaseInfo sDataBaseInfo, SCDBAccessCommon.SODBCConnectInfo sConnectInfo, bool fIsReadEcox )
        {
            bool fResult = false;
            try
            {
                // ジョブ名表示
                CHeadLine cHeadLine = new CHeadLine( CHeadLine.EHeadLineType.H2,
                    SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", this.m_cJobInfo.Name)) );
                // The ID is the job number padded to four digits, so 12 becomes "0012". This is
                // the form the list page links to.
                cHeadLine.SetID( this.m_cJobInfo.JobID.ToString("0000") );
                cHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody( cHeadLine );

                // コンテンツリスト
                this.SetContantsList( cHtml, fIsReadEcox , cSQLInformationMngr.ModeType );

                // ジョブ詳細
                this.SetJobTable( cHtml, cHtmlOption, fIsReadEcox, cSQLInformationMngr, sDataBaseInfo, sConnectInfo );

                // フッター
                CList cFooterRule = new CList( CList.EListType.UL );
                cFooterRule.SetClassName( "Footer" );
                // 先頭に戻るへのリンクを作成
                CAHref cPageTop = new CAHref("#" + String.Format(STR_FORMAT_NO, this.m_cJobInfo.JobID), "先頭へ");
                cFooterRule.Add(cPageTop.CreateHyperLink());
                // ジョブ一覧の戻るへのリンクを作成
                CAHref cBackList = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cFooterRule.Add(cBackList.CreateHyperLink());
                cHtml.AddBody(cFooterRule);
                fResult = true;
            }
            catch (System.Exception ex)
            {
                // Errors do not propagate. The message is added to the page and false is returned,
                // which the manager ignores.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fResult;
        }

        /// <summary>
        /// コンテンツリスト
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="fIsReadEcox"></param>
        /// <param name="eModeType"></param>
        /// <returns></returns>
        private bool SetContantsList(CHtml cHtml, bool fIsReadEcox , SCDBAccessCommon.EModeType eModeType)
        {
            bool fResult=false;
            try
            {
                CList cContentsList = new CList( CList.EListType.UL );
                cContentsList.SetClassName( "Contentslist" );

                // The detail link is always present because SetProcessDetailTable always runs,
                // whatever the mode or read result.
                CAHref cAHrefDetailList = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                cContentsList.Add(cAHrefDetailList.CreateHyperLink());
                if (fIsReadEcox)
                {
                    CAHref cAHrefDBMSInfo = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, ID_DBMS_INFO), STR_TITLE_DBMS_INFO);
                    CAHref cAHrefSelectTable = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, ID_SELECT_TABLE), STR_TITLE_SELECT_TABLE);
                    CAHref cAHrefExportColumns = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, ID_EXPORT_COLUMNS), STR_TITLE_EXPORT_COLUMNS);
                    CAHref cAHrefSQL = new CAHref(string.Format("#{0}-{1}", this.m_cJobInfo.JobID, ID_SQL), STR_TITLE_SQL);
                    cContentsList.Add(cAHrefDBMSInfo.CreateHyperLink());
                    // Mirrors the switch in SetJobTable. A mode other than UI or SQL leaves only
                    // the detail and DBMS links, and SetJobTable renders only those two tables in
                    // that case.
                    switch (eModeType)
                    {
                        case SCDBAccessCommon.EModeType.UI_MODE:
                            cContentsList.Add(cAHrefSelectTable.CreateHyperLink());
                            cContentsList.Add(cAHrefExportColumns.CreateHyperLink());
                            cContentsList.Add(cAHrefSQL.CreateHyperLink());
                            break;
                        case SCDBAccessCommon.EModeType.SQL_MODE:
                            cContentsList.Add(cAHrefSQL.CreateHyperLink());
                            break;
                    }
                }
                cHtml.AddBody(cContentsList);
                fResult = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fResult;
        }

        /// <summary>
        /// ジョブ詳細作成
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="fIsReadEcox"></param>
        /// <param name="cSQLInformationMngr"></param>
        /// <param name="sDataBaseInfo"></param>
        /// <param name="sConnectInfo"></param>
        /// <returns></returns>
        private bool SetJobTable(CHtml cHtml , CHtmlOption cHtmlOption , bool fIsReadEcox , CSQLInformationMngr cSQLInformationMngr , SCDBAccessCommon.SDataBaseInfo sDataBaseInfo , SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            bool fiRet = false;
            try
            {
                // 処理内容詳細
                SetProcessDetailTable( cHtml, cHtmlOption, cSQLInformationMngr.ModeType, cSQLInformationMngr.FormType, fIsReadEcox );

                // Without a readable condition file, only the detail table and a fixed error
                // paragraph appear. No heading with IDs 2 to 5 is emitted, and SetContantsList
                // likewise omits their links.
                if (fIsReadEcox)
                {
                    // DBMS情報
                    SetDBMSInfoTable( cHtml, sDataBaseInfo, sConnectInfo );

                    // There is no default branch, so an unlisted mode renders the DBMS table with
                    // nothing after it.
                    switch ( cSQLInformationMngr.ModeType )
                    {
                        case SCDBAccessCommon.EModeType.UI_MODE:
                            

                            // 対象テーブル
                            SetSelectTable( cHtml, cSQLInformationMngr.SelectedTableList );

                            // 出力カラム
                            SetExportColumnsTable( cHtml, cSQLInformationMngr.SelectedColumnList );

                            // SQL文
                            SetSQLTable( cHtml, cSQLInformationMngr.ExeSentence );
                            break;

                        case SCDBAccessCommon.EModeType.SQL_MODE:
                            // SQL文
                            SetSQLTable(cHtml, cSQLInformationMngr.ExeSentence);
                            break;
                    }
                }
                else
                {
                    CParagraph cErrorMes = new CParagraph( STR_ERROR_NO_ECOX );
                    cHtml.AddBody( cErrorMes );
                }
                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }

        /// <summary>
        /// 処理内容詳細
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="cHtmlOption"></param>
        /// <param name="eModeType"></param>
        /// <param name="eFormType"></param>
        /// <param name="fIsReadEcox"></param>
        /// <returns></returns>
        private bool SetProcessDetailTable(CHtml cHtml , CHtmlOption cHtmlOption, SCDBAccessCommon.EModeType eModeType , SCDBAccessCommon.EFormType eFormType , bool fIsReadEcox)
        {
            bool fiRet = false;
            try
            {
                // 処理内容詳細
                CHeadLine cHeadLineDetailList = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLineDetailList.SetClassName( "Caption" );
                cHeadLineDetailList.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLineDetailList);

                // Keys must be unique because Dictionary.Add throws on a duplicate. The exception
                // would be caught below, and an error message would stand in place of this whole
                // table.
                Dictionary<string, string> dicCell = new Dictionary<string, string>();
                dicCell.Add( "管理ID", SCHtmlDefine.HtmlEncode(this.m_cJobInfo.JobID.ToString()) );
                dicCell.Add( "ジョブ名", SCHtmlDefine.HtmlEncode(this.m_cJobInfo.Name) );
                dicCell.Add( "コメント", SCHtmlDefine.HtmlEncode(this.m_cJobInfo.Comment) );
                dicCell.Add( "属性", SCHtmlDefine.GetAttribute(this.m_cJobInfo.Readonly) );
                dicCell.Add( STR_PATH_ECOX, SCHtmlDefine.HtmlEncode(this.m_cJobInfo.PathSpx) );
                // The mode row exists only when the condition file was read, and the start step
                // row only in UI mode. ConvertString returns an empty string for enum values it
                // does not list.
                if (fIsReadEcox)
                {
                    dicCell.Add( STR_MODE, SCHtmlDefine.HtmlEncode(eModeType.ConvertString()) );
                    if (eModeType == SCDBAccessCommon.EModeType.UI_MODE)
                    {
                        dicCell.Add(STR_START_STEP, SCHtmlDefine.HtmlEncode(eFormType.ConvertString()));
                    }
                }

                CCreateCsvItemNameHTML cCreateCSItemNameHTML = new CCreateCsvItemNameHTML();
                // The export item page is named after the export file with a .html extension; for
                // example, "C:\out\sales.csv" becomes "sales.html". It is written under
                // CsvItemNameHtmFolder and linked through CsvItemNameHtmlLinkFolder, both of which
                // the manager sets before any job is rendered.
                string strLinkCSItemFileName = Path.ChangeExtension(Path.GetFileName(this.m_cJobInfo.PathExport), ".html");
                // If the page cannot be created, the export path is shown as encoded text. On
                // success, the same path text becomes a link to the generated page.
                if (!cCreateCSItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strLinkCSItemFileName), this.m_cJobInfo.PathExport))
                {
                    dicCell.Add(STR_PATH_EXPORT, SCHtmlDefine.HtmlEncode(this.m_cJobInfo.PathExport)); 
                }
                else
                {
                    CAHref cAHrefCSItem = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strLinkCSItemFileName)), this.m_cJobInfo.PathExport);
                    dicCell.Add(STR_PATH_EXPORT, cAHrefCSItem.CreateHyperLink());
                }

                // Adds the file backup option rows to the same dictionary, after the export file
                // row and before the schedule and date rows.
                SetFileBackupOptionInfo(this.m_cJobInfo.FileBackupSettingInfo, dicCell);

                StringBuilder stbSchedule = new StringBuilder();
                // ScheduleInfo maps job IDs to the schedules that use them. A job with no entry
                // gets an empty cell, not a missing row.
                if (cHtmlOption.ScheduleInfo.ContainsKey(this.m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo sScheduleInfo in cHtmlOption.ScheduleInfo[this.m_cJobInfo.JobID])
                    {
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            // When schedule pages are generated, each name links to its entry on
                            // the schedule detail page. For example, unID 7 gives
                            // "..\Schedule\detail.html#7" before ReplaceRelativePath. Otherwise
                            // the name appears as encoded text only.
                            string strLinkHtmlBasePath = Path.Combine("..", "Schedule");
                            string strHtmlFilePath = string.Format("detail.html#{0}", sScheduleInfo.unID);
                            string strLinkHtmlPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strLinkHtmlBasePath, strHtmlFilePath));
                            CAHref cAHrefSchedule = new CAHref(strLinkHtmlPath, sScheduleInfo.strName);
                            stbSchedule.Append(cAHrefSchedule.CreateHyperLink());
                        }
                        else
                        {
                            stbSchedule.Append(SCHtmlDefine.HtmlEncode(sScheduleInfo.strName));
                        }
                        // Each schedule ends with a line break, so several schedules stack inside
                        // the one cell.
                        stbSchedule.Append("<br>");
                        stbSchedule.Append("\r\n");
                    }
                }
                dicCell.Add( "このジョブを使用するスケジュール", stbSchedule.ToString() );

                // Both dates use the same fixed 24-hour format as the update column on the list
                // page.
                dicCell.Add( "作成日", this.m_cJobInfo.DateCreate.ToString( "yyyy/MM/dd HH:mm:ss" ) );
                dicCell.Add( "更新日", this.m_cJobInfo.DateUpdate.ToString( "yyyy/MM/dd HH:mm:ss" ) );

                // 表生成
                CTable cTable;
                // CreateTable turns the label/value pairs into a two-column table. Values that
                // come from user text were HTML-encoded above, while link cells are passed as
                // markup.
                SCHtmlDefine.CreateTable( dicCell, out cTable );
                cTable.SetClassName( "DetailList" );
                cHtml.AddBody( cTable );
                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }

        /// <summary>
        /// DBMS情報
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="sDataBaseInfo"></param>
        /// <param name="sConnectInfo"></param>
        /// <returns></returns>
        private bool SetDBMSInfoTable( CHtml cHtml, SCDBAccessCommon.SDataBaseInfo sDataBaseInfo, SCDBAccessCommon.SODBCConnectInfo sConnectInfo )
        {
            bool fiRet = false;
            try
            {
                // DBMS情報
                CHeadLine cHeadLineDBMSInfo = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_DBMS_INFO);
                cHeadLineDBMSInfo.SetClassName("Caption");
                // Uses section number 2, the target of the DBMS link in the contents list.
                cHeadLineDBMSInfo.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, ID_DBMS_INFO));
                cHtml.AddBody(cHeadLineDBMSInfo);

                Dictionary<string, string> dicCell = new Dictionary<string, string>();
                // The connection type is shown as the enum member name produced by ToString.
                dicCell.Add( STR_CONNECT_TYPE, SCHtmlDefine.HtmlEncode(sConnectInfo.ConnectType.ToString()));
                dicCell.Add(STR_DATA_SOURCE_NAME, SCHtmlDefine.HtmlEncode(sDataBaseInfo.DataSourceName));
                dicCell.Add(STR_SERVICE_NAME, SCHtmlDefine.HtmlEncode(sDataBaseInfo.ServiceName));
                dicCell.Add(STR_DATA_BASE, SCHtmlDefine.HtmlEncode(sDataBaseInfo.DataBaseName));
                dicCell.Add(STR_TYPE, SCHtmlDefine.HtmlEncode(sDataBaseInfo.ProductType));
                dicCell.Add(STR_VERSION, SCHtmlDefine.HtmlEncode(sDataBaseInfo.ProductVersion));

                // Only Oracle, SQL Server and DB2 get connection-specific rows plus the framework
                // version. Any other connection type shows just the six common rows.
                switch (sConnectInfo.ConnectType)
                {
                    case SCDBAccessCommon.EConnectType.Oracle:
                        dicCell.Add(STR_HOST_NAME, SCHtmlDefine.HtmlEncode(sConnectInfo.OracleHostName));
                        dicCell.Add(STR_PORT_NUMBER, SCHtmlDefine.HtmlEncode(sConnectInfo.OraclePortNumber));
                        dicCell.Add(STR_FRAMEWORK_VIRSION, SCHtmlDefine.HtmlEncode(sDataBaseInfo.FrameworkVersion));
                        break;

                    case SCDBAccessCommon.EConnectType.SQLServer:
                        dicCell.Add(STR_SQL_SERVER_NAME, SCHtmlDefine.HtmlEncode(sConnectInfo.SqlServerName));
                        dicCell.Add(STR_SQL_SERVER_DATABASE_NAME, SCHtmlDefine.HtmlEncode(sConnectInfo.SqlDataBaseName));
                        dicCell.Add(STR_FRAMEWORK_VIRSION, SCHtmlDefine.HtmlEncode(sDataBaseInfo.FrameworkVersion));
                        break;

                    case SCDBAccessCommon.EConnectType.DB2:
                        dicCell.Add(STR_DB2_SERVER_NAME, SCHtmlDefine.HtmlEncode(sConnectInfo.DB2ServerName));
                        dicCell.Add(STR_DB2_DATABASE_NAME, SCHtmlDefine.HtmlEncode(sConnectInfo.DB2DataBaseName));
                        dicCell.Add(STR_FRAMEWORK_VIRSION, SCHtmlDefine.HtmlEncode(sDataBaseInfo.FrameworkVersion));
                        break;
                }

                // 表生成
                CTable cTable;
                SCHtmlDefine.CreateTable(dicCell, out cTable);
                cTable.SetClassName(STR_CLASSNAME_DBMS_INFO);
                cHtml.AddBody(cTable);
                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }


        /// <summary>
        /// 対象テーブル
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="lssSelectTable"></param>
        /// <returns></returns>
        private bool SetSelectTable(CHtml cHtml, System.Collections.Generic.List<SCDBAccessCommon.SSelectTable> lssSelectTable )
        {
            bool fiRet = false;
            try
            {
                // 対象テーブル
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_SELECT_TABLE);
                cHeadLine.SetClassName("Caption");
                // Uses section number 3, the target of the contents link in UI mode.
                cHeadLine.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, ID_SELECT_TABLE));
                cHtml.AddBody(cHeadLine);

                // An empty list gives the heading followed by a plain message instead of an empty
                // table. The heading is still emitted, so the contents link keeps its target.
                if (0 < lssSelectTable.Count)
                {
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_SELECT_TABLE);
                    CTableRow cRowCaption = new CTableRow();
                    cRowCaption.AddHeader(STR_SCHEMA_NAME);
                    cRowCaption.AddHeader(STR_DB_TABLE_NAME);
                    cRowCaption.AddHeader(STR_SHOW_TABLE_NAME);
                    cTable.Add(cRowCaption);
                    for (int i = 0; i < lssSelectTable.Count; i++)
                    {
                        CTableRow cRow = new CTableRow();
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssSelectTable[i].SchemaName));
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssSelectTable[i].TableName));
                        // The third column, under the display table name header, is filled from
                        // TableType.
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssSelectTable[i].TableType));
                        cTable.Add(cRow);
                    }
                    cHtml.AddBody(cTable);
                }
                else
                {
                    cHtml.AddBodyString( STR_NOT_SELECT_TABLE );
                }

                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }

        /// <summary>
        /// 出力カラム
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="lssColumnSelectInfo"></param>
        /// <returns></returns>
        private bool SetExportColumnsTable(CHtml cHtml, System.Collections.Generic.List<SCDBAccessCommon.SColumnSelectInfo> lssColumnSelectInfo )
        {
            bool fiRet = false;
            try
            {
                // 出力カラム
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_EXPORT_COLUMNS);
                cHeadLine.SetClassName("Caption");
                // Uses section number 4, which only UI mode renders.
                cHeadLine.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, ID_EXPORT_COLUMNS));
                cHtml.AddBody(cHeadLine);

                // As with tables, no selected columns yields a message in place of the table. The
                // fourth column is filled from SynonymnName.
                if (0 < lssColumnSelectInfo.Count)
                {
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_EXPORT_COLUMNS);
                    CTableRow cRowCaption = new CTableRow();
                    cRowCaption.AddHeader(STR_SCHEMA_NAME);
                    cRowCaption.AddHeader(STR_TABLE_NAME);
                    cRowCaption.AddHeader(STR_COLUMNS_NAME);
                    cRowCaption.AddHeader(STR_SHOW_COLUMN_NAME);
                    cTable.Add(cRowCaption);
                    for (int i = 0; i < lssColumnSelectInfo.Count; i++ )
                    {
                        CTableRow cRow = new CTableRow();
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssColumnSelectInfo[i].SchemaName));
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssColumnSelectInfo[i].TableName));
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssColumnSelectInfo[i].ColumnName));
                        cRow.AddData(SCHtmlDefine.HtmlEncode(lssColumnSelectInfo[i].SynonymnName));
                        cTable.Add(cRow);
                    }
                    cHtml.AddBody(cTable);
                }
                else
                {
                    cHtml.AddBodyString( STR_NOT_TARGET_COLUMNS );
                }

                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }
        /// <summary>
        /// SQL文
        /// </summary>
        /// <param name="cHtml"></param>
        /// <param name="strExeSentence"></param>
        /// <returns></returns>
        private bool SetSQLTable(CHtml cHtml, string strExeSentence )
        {
            bool fiRet = false;
            try
            {
                // SQL文
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_SQL);
                cHeadLine.SetClassName("Caption");
                // Uses section number 5, the one section rendered in both UI and SQL mode.
                cHeadLine.SetID(string.Format("{0}-{1}", this.m_cJobInfo.JobID, ID_SQL));
                cHtml.AddBody(cHeadLine);

                // Null or empty SQL text gives a message instead of a table. Otherwise the
                // statement is wrapped as preformatted text in a single-cell table.
                if (!string.IsNullOrEmpty(strExeSentence))
                {
                    CTable cTable = new CTable();
                    cTable.SetClassName(STR_CLASSNAME_SQL);
                    CTableRow cRowExe = new CTableRow();
                    CPreformattedText cPre = new CPreformattedText(strExeSentence );
                    cRowExe.AddData( cPre.CreatePreformattedText() );
                    cTable.Add(cRowExe);
                    cHtml.AddBody(cTable);
                }
                else
                {
                    cHtml.AddBodyString( STR_EMPTY_SQL );
                }
                fiRet = true;
            }
            catch (System.Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return fiRet;
        }
    }

    /// <summary>
    /// Extension methods that give display text for the mode and step enums, called by
    /// SetProcessDetailTable for the mode and start step rows.
    /// </summary>
    public static class ExtendClassOfExtract
    {
        public const string STR_STEP1 = "STEP1";
        public const string STR_STEP2 = "STEP2";
        public const string STR_STEP3 = "STEP3";
        public const string STR_STEP4 = "STEP4";
        public const string STR_STEP5 = "STEP5";

        public const string STR_UI_MODE = "UIモード";
        public const string STR_SQL_MODE = "SQLモード";

        /// <summary>
        /// 実行モードフォーム列挙体の文字列変換
        /// </summary>
        /// <param name="eModeType">実行モードフォーム列挙体</param>
        /// <returns>文字列変換</returns>
        public static string ConvertString(this SCDBAccessCommon.EModeType eModeType)
        {
            // Unlisted values reach the default branch and return an empty string, so the mode
            // cell is blank rather than raising an error.
            string strConvertString = "";
            switch (eModeType)
            {
                case SCDBAccessCommon.EModeType.UI_MODE:
                    strConvertString = STR_UI_MODE;
                    break;
                case SCDBAccessCommon.EModeType.SQL_MODE:
                    strConvertString = STR_SQL_MODE;
                    break;
                default:
                    return strConvertString;
            }
            return strConvertString;
        }

        /// <summary>
        /// フォームのステップ番号列挙体の文字列変換
        /// </summary>
        /// <param name="eFormType">フォームのステップ番号列挙体</param>
        /// <returns>文字列変換</returns>
        public static string ConvertString(this SCDBAccessCommon.EFormType eFormType)
        {
            // Maps STEP1 to STEP5 to labels with the same text. Any other value returns an empty
            // string, which leaves the start step cell blank.
            string strConvertString = "";
            switch (eFormType)
            {
                case SCDBAccessCommon.EFormType.STEP1:
                    strConvertString = STR_STEP1;
                    break;
                case SCDBAccessCommon.EFormType.STEP2:
                    strConvertString = STR_STEP2;
                    break;
                case SCDBAccessCommon.EFormType.STEP3:
                    strConvertString = STR_STEP3;
                    break;
                case SCDBAccessCommon.EFormType.STEP4:
                    strConvertString = STR_STEP4;
                    break;
                case SCDBAccessCommon.EFormType.STEP5:
                    strConvertString = STR_STEP5;
                    break;
                default:
                    return strConvertString;
            }
            return strConvertString;
        }
    }
}
