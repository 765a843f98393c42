/*
 * Holds one node of a WinForms tree (a fixed root, a folder or an item) with its ID, function
 * kind, element type, flags, timestamps and layout, and moves that state to and from XML
 * attributes. Each LoadElement_* method reads attributes named by the XML_ATR_* constants and sets
 * the TreeNode text, and its SaveElement_* partner writes the same names back. Enum values are
 * written as member names so that Enum.Parse can read them back. Item nodes also carry creation
 * and update dates, location and size, an optional Comment child and a FileBackup child handled by
 * the owned CFileBackupSettingInfo. The nested enums give error codes, function kinds, element
 * types and image positions, with display texts through EnumDisplayNameAttribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Displayed through CPropertyDisplayConverter; every public property declared below carries
    /// Browsable(false).
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CJobInfo : ICloneable
    {
        /// <summary>
        /// Two-state flag whose display texts come from EnumDisplayNameConverter. EXISTS is 0, so a
        /// default-initialized field of this type reads as EXISTS.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EColumnRecordExists
        {
            [EnumDisplayNameAttribute("あり")]
            EXISTS = 0,

            [EnumDisplayNameAttribute("なし")]
            NOT_EXISTS = 1
        }

        /// <summary>
        /// サーバー側(SvrDataMngr)及びダブルクリック実行判断用
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EErrCode_Execute
        {
            /// <summary>
            /// Codes fall into numeric bands: 0–12 for results and missing inputs, 50–56 for
            /// reading parameters, system info, options and security, 100–108 for the parameter
            /// file, command line and input checks, and 500–516 for helper-object and template
            /// steps. Bands from 1000 upward cover extraction, alerts, each output format and
            /// scheduling, with 9998 and 9999 as generic fallbacks. Every value is explicit, so
            /// adding a member never shifts an existing code.
            /// </summary>
            [EnumDisplayNameAttribute("ジョブが正常に終了しました。")]
            SUCCESS = 0,

            [EnumDisplayNameAttribute("抽出条件ファイルが存在しません。")]
            NOT_FOUND_ECOX = 1,

            [EnumDisplayNameAttribute("出力先フォルダーが存在しません。")]
            NOT_FOUND_EXPORT_DIRECTORY = 2,

            [EnumDisplayNameAttribute("基ファイルが存在しません。")]
            NOT_FOUND_SOURCE = 3,

            [EnumDisplayNameAttribute("加工条件ファイルが存在しません。")]
            NOT_FOUND_CLE = 4,

            [EnumDisplayNameAttribute("連結用ファイル、もしくはフォルダーが存在しません。")]
            NOT_FOUND_APPEND = 5,

            [EnumDisplayNameAttribute("マスターファイルが存在しません。")]
            NOT_FOUND_MASTER = 6,

            [EnumDisplayNameAttribute("外部アプリケーションが存在しません。")]
            NOT_FOUND_EXAPP = 7,

            [EnumDisplayNameAttribute("テンプレートファイルが存在しません。")]
            NOT_FOUND_THEME = 8,

            [EnumDisplayNameAttribute("DataNature Service が稼働していません。")]
            NOT_RUNNING_SERVICE = 9,

            /// <summary>
            /// ZERO_DATA (10) and ZERO_RECORD (11) carry different display texts, so callers have
            /// to compare against the specific code they mean.
            /// </summary>
            [EnumDisplayNameAttribute("データが0件です。")]
            ZERO_DATA = 10, // アラート用にダブルクリック側でも使用

            [EnumDisplayNameAttribute("レコードが0件です。")]
            ZERO_RECORD = 11,

            [EnumDisplayNameAttribute("試用期間を超過しました。")]
            TRIAL_EXPIRED = 12,

            /// <summary>
            /// The 50 band covers failures before the job itself runs: parsing parameters, loading
            /// system info, options and security, checking the parent process type and opening the
            /// detailed log.
            /// </summary>
            [EnumDisplayNameAttribute("パラーメーターの解析に失敗しました。")]
            FAILED_CheckParams = 50,

            [EnumDisplayNameAttribute("システム情報の読み込みに失敗しました。")]
            FAILED_LoadSystemInfo = 51,

            [EnumDisplayNameAttribute("オプション情報の読み込みに失敗しました。")]
            FAILED_LoadOption = 52,

            /// <summary>
            /// EXCEPTION_LoadSystemInfo shares its display text with FAILED_LoadSystemInfo (51). A
            /// shown message therefore cannot tell the two apart; only the number 53 does.
            /// </summary>
            [EnumDisplayNameAttribute("システム情報の読み込みに失敗しました。")]
            EXCEPTION_LoadSystemInfo = 53,

            [EnumDisplayNameAttribute("パラメーターが不正です。")]
            FAILED_ParentProcessType = 54,

            [EnumDisplayNameAttribute("ジョブ詳細ログのインスタンス生成に失敗しました。")]
            FAILED_OpenJobDetailedLog = 55,

            [EnumDisplayNameAttribute("セキュリティ情報の読み込みに失敗しました。")]
            FAILED_LoadSecurity = 56,


            /// <summary>
            /// The 100 band covers creating, updating and reading the parameter file, building the
            /// command line, and rejecting job info, license, template or application inputs.
            /// </summary>
            [EnumDisplayNameAttribute("パラメーターファイルの作成に失敗しました。")]
            FAILED_CreateParamFile = 100,

            [EnumDisplayNameAttribute("コマンドラインの作成に失敗しました。")]
            FAILED_MakeCommandLine = 101,

            [EnumDisplayNameAttribute("ジョブ実行でエラーが発生しました。ジョブ詳細ログを参照してください。")]
            FAILED_JOB_EXECUTE = 102,

            [EnumDisplayNameAttribute("パラメーターファイルの更新に失敗しました。")]
            FAILED_UpdateParamFile = 103,

            [EnumDisplayNameAttribute("ジョブ情報が不正です。")]
            INVALID_JOBINFO = 104,

            [EnumDisplayNameAttribute("パラメーターファイルの読み込みに失敗しました。")]
            FAILED_ReadParamFile = 105,

            [EnumDisplayNameAttribute("出力対象のテンプレートが存在しません。")]
            NOT_FOUND_EXECUTE_THEME = 106,

            [EnumDisplayNameAttribute("ライセンス情報が不正です。")]
            INVALID_LICENSE = 107,

            [EnumDisplayNameAttribute("アプリケーションが存在しません。")]
            NOT_FOUND_App = 108,




            /// <summary>
            /// The 500 band follows the helper-object lifecycle in its own terms: create,
            /// initialize, use for template and data reads, and release, plus the two external-file
            /// list stages for common and fixed specs.
            /// </summary>
            [EnumDisplayNameAttribute("テンポラリフォルダーの設定に失敗しました。")]
            FAILED_SetTmpDirPath = 500,
            
            [EnumDisplayNameAttribute("サーバーヘルパーオブジェクトの生成に失敗しました。")]
            FAILED_CreateDnhSvrMngrObject = 501,

            [EnumDisplayNameAttribute("ヘルパーオブジェクトの生成に失敗しました。")]
            FAILED_CreateHelperLeaderObject = 502,

            [EnumDisplayNameAttribute("テンプレートファイルの読み込みに失敗しました。")]
            FAILED_ThemeFileOpen = 503,
            
            [EnumDisplayNameAttribute("データファイルの読み込みの前準備に失敗しました。")]
            FAILED_PrologueReadTheSourceData = 504,

            [EnumDisplayNameAttribute("データファイルの仮読み込みに失敗しました。")]
            FAILED_ReadTheSourceDataOfPreview = 505,

            [EnumDisplayNameAttribute("ボタン生成に失敗しました。")]
            FAILED_BuildBtnInfo = 506,

            [EnumDisplayNameAttribute("専用ファイルの保存に失敗しました。")]
            FAILED_DSFFileSave = 507,

            [EnumDisplayNameAttribute("テンプレート情報の取得に失敗しました。")]
            FAILED_GetTemplateInfo = 508,

            [EnumDisplayNameAttribute("ヘルパーオブジェクトの初期化に失敗しました。")]
            FAILED_InitHelperLeaderObject = 509,

            [EnumDisplayNameAttribute("テンプレート実行に失敗しました。")]
            FAILED_ExecTeikei = 510,

            [EnumDisplayNameAttribute("ヘルパーオブジェクトの解放に失敗しました。")]
            FAILED_DestoryHelperLeaderObject = 511,

            [EnumDisplayNameAttribute("ジョブ実行の共通処理で例外が発生しました。")]
            FAILED_ExecuteCommon = 512,

            [EnumDisplayNameAttribute("テーマ共通仕様の外部ファイル情報リストの取得に失敗しました。")]
            FAILED_GetExtFileInfoListExceptAbsPathForCommonSpec = 513,

            [EnumDisplayNameAttribute("定型仕様の外部ファイル情報リストの取得に失敗しました。")]
            FAILED_GetExtFileInfoListExceptAbsPathForFixedSpec = 514,

            [EnumDisplayNameAttribute("テーマ共通仕様の内部用外部ファイルパスリストの設定に失敗しました。")]
            FAILED_SetInsideExtFilePathListForCommonSpec = 515,

            [EnumDisplayNameAttribute("定型仕様の内部用外部ファイルパスリストの設定に失敗しました。")]
            FAILED_SetInsideExtFilePathListForFixedSpec = 516,


            /// <summary>
            /// Extraction uses 1000 for failure and 1001 for cancellation. 1002 is a cancellation
            /// of the cleansing stage, so a cancel can arrive as either of two codes.
            /// </summary>
            [EnumDisplayNameAttribute("データ抽出に失敗しました。")]
            FAILED_OutPutCsvData = 1000,

            [EnumDisplayNameAttribute("データ抽出がキャンセルされました。")]
            CANCEL_OutPutCsvData = 1001,
            [EnumDisplayNameAttribute("データ加工がキャンセルされました。")]
            CANCEL_DataCleansing = 1002,


            /// <summary>
            /// Alert checking separates a reported failure (1500) from one raised by an exception
            /// (1501), the same pairing that each output band below uses.
            /// </summary>
            [EnumDisplayNameAttribute("アラートのチェックに失敗しました。")]
            FAILED_ExecuteAlertCheck = 1500,

            [EnumDisplayNameAttribute("アラートのチェック中に例外が発生しました。")]
            FAILED_ExecuteAlertCheckByException = 1501,


            /// <summary>
            /// Each output format has its own hundred: a plain failure at xx00 and an exception
            /// variant at xx01. Any format-specific cases follow, such as the password and
            /// book-name checks at 1602–1603.
            /// </summary>
            [EnumDisplayNameAttribute("Excel出力に失敗しました。")]
            FAILED_OutputCrossExcel = 1600,

            [EnumDisplayNameAttribute("Excel出力中に例外が発生しました。")]
            FAILED_OutputCrossExcelByException = 1601,

            [EnumDisplayNameAttribute("Excelパスワードの設定に失敗しました。")]
            FAILED_SetPasswordToExcel = 1602,

            [EnumDisplayNameAttribute("出力ファイルが指定されていないか、使用出来ない文字が指定されています。")]
            FAILED_CheckExcelBookName = 1603,


            [EnumDisplayNameAttribute("CSV出力に失敗しました。")]
            FAILED_OutputCrossCsv = 1700,

            [EnumDisplayNameAttribute("CSV出力中に例外が発生しました。")]
            FAILED_OutputCrossCsvByException = 1701,


            [EnumDisplayNameAttribute("PDF出力に失敗しました。")]
            FAILED_OutputCrossPdf = 1800,

            [EnumDisplayNameAttribute("PDF出力中に例外が発生しました。")]
            FAILED_OutputCrossPdfByException = 1801,
                        

            /// <summary>
            /// HTML adds 1902 for an unsupported setting on top of its failure and exception codes.
            /// </summary>
            [EnumDisplayNameAttribute("HTML出力に失敗しました。")]
            FAILED_OutputCrossHtml = 1900,

            [EnumDisplayNameAttribute("HTML出力中に例外が発生しました。")]
            FAILED_OutputCrossHtmlByException = 1901,

            [EnumDisplayNameAttribute("HTML出力は階層一括展開に対応していません。")]
            HTML_NOT_SUPPORT_NEW_SETTING = 1902,
                        

            /// <summary>
            /// Web reports add page-setting load failures (2002, 2003), a missing page-setting file
            /// (2004) and the part-file check (2005) after the usual pair.
            /// </summary>
            [EnumDisplayNameAttribute("Webレポート出力に失敗しました。")]
            FAILED_OutputWebReport = 2000,

            [EnumDisplayNameAttribute("Webレポート出力中に例外が発生しました。")]
            FAILED_OutputWebReportByException = 2001,

            [EnumDisplayNameAttribute("ページ情報の読み込み時に例外が発生しました。")]
            FAILED_LoadPageSettingInfoByException = 2002,

            [EnumDisplayNameAttribute("ページ情報の読み込み時に失敗しました。")]
            FAILED_LoadPageSettingInfo = 2003,

            [EnumDisplayNameAttribute("ページ情報ファイルが存在しません。")]
            NOT_FOUND_PathPageSetting = 2004,

            [EnumDisplayNameAttribute("パーツファイル作成チェック中に例外が発生しました。")]
            FAILED_CheckCreatePartFile = 2005,

            /// <summary>
            /// Schedule loading is alone in the 2200 band.
            /// </summary>
            [EnumDisplayNameAttribute("スケジュール情報の読み込みに失敗しました。")]
            FAILED_LoadScheduleInfo = 2200,

            
            /// <summary>
            /// NOT_DEFINED and EXCEPTION_INVALID are the catch-alls at the top of the range, kept
            /// well away from the structured bands.
            /// </summary>
            [EnumDisplayNameAttribute("未定義のエラーが発生しました。")]
            NOT_DEFINED = 9998,

            [EnumDisplayNameAttribute("例外が発生しました。")]
            EXCEPTION_INVALID = 9999
        }


        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFuncKind
        {
            /// <summary>
            /// INVALID (-1) is what the constructor assigns, and ALL (0) denotes every function.
            /// FuncKind is saved as the member name and read back with Enum.Parse. Renaming a
            /// member therefore breaks loading of previously saved XML, while the numbers
            /// themselves never appear in the saved text.
            /// </summary>
            [EnumDisplayNameAttribute("無効な機能")]
            INVALID = -1,

            [EnumDisplayNameAttribute("すべての機能")]
            ALL = 0,

            /// <summary>
            /// The security-related kinds occupy 10–50 in steps of 10.
            /// </summary>
            [EnumDisplayNameAttribute("ユーザー")]
            USER = 10,
            [EnumDisplayNameAttribute("グループ")]
            GROUP = 20,
            [EnumDisplayNameAttribute("機能ボタン")]
            FUNCBUTTON = 30,
            [EnumDisplayNameAttribute("データフィルター")]
            FILTER = 40,
            [EnumDisplayNameAttribute("テーブルフィルター")]
            AUTOFILTER = 50,

            /// <summary>
            /// The job kinds start at 100, still in steps of 10, and SCHEDULING stands apart at
            /// 300.
            /// </summary>
            [EnumDisplayNameAttribute("データ抽出設定")]
            EXTRACT = 100,
            [EnumDisplayNameAttribute("データ加工設定")]
            CLEANSING = 110,
            [EnumDisplayNameAttribute("データ結合設定")]
            DATA_MATCHING = 120,

            [EnumDisplayNameAttribute("ファイル加工設定")]
            SUMMARY = 130,
            [EnumDisplayNameAttribute("ファイル統合設定")]
            FILE_APPEND = 140,
            [EnumDisplayNameAttribute("ETL機能")]
            ETL = 150,
            [EnumDisplayNameAttribute("データ連結設定")]
            APPEND = 160,

            [EnumDisplayNameAttribute("オリジナルファイル出力設定")]
            DATANATURE = 170,
            [EnumDisplayNameAttribute("Excelファイル出力設定")]
            EXCEL = 180,
            [EnumDisplayNameAttribute("CSVファイル出力設定")]
            CSV = 190,
            [EnumDisplayNameAttribute("PDFファイル出力設定")]
            PDF = 200,
            [EnumDisplayNameAttribute("HTMLファイル出力設定")]
            HTML = 210,
            [EnumDisplayNameAttribute("Webレポート設定")]
            WEBREPORT = 220,

            [EnumDisplayNameAttribute("外部アプリケーション設定")]
            EXAPP = 230,

            [EnumDisplayNameAttribute("スケジュールの運用管理")]
            SCHEDULING = 300
        }

        public enum EElementType
        {
            /// <summary>
            /// INVALID is 0 and is the constructor default. Like EFuncKind, this enum is stored in
            /// XML by name through ToString and parsed back with Enum.Parse, so renaming a member
            /// breaks existing files.
            /// </summary>
            INVALID = 0,

            /// <summary>
            /// The ROOT_* types, JOBSETTING and SCHEDULING are the fixed nodes whose names
            /// SetSpecialItemName replaces with fixed labels after loading.
            /// </summary>
            ROOT_UI = 1,

            ROOT_SECURITY = 10,
            ROOT_USER = 11,
            ROOT_GROUP = 12,
            ROOT_FUNCBUTTON = 13,
            ROOT_FILTER = 14,
            ROOT_AUTOFILTER = 15,

            JOBSETTING = 30,
            ROOT_FUNC = 31,
            /// <summary>
            /// FOLDER and ITEM are the only element types GetElement turns into a string, and
            /// LoadElement_Folder reports success only for FOLDER.
            /// </summary>
            FOLDER = 32,
            ITEM = 33,

            SCHEDULING = 50
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EImageListIndex
        {
            /// <summary>
            /// Values are implicit and count up from FILE = 0, so SAVE is 1, EXIT is 4 and
            /// SECURITY_ROOT is 5. Inserting, deleting or reordering any member renumbers every
            /// member after it.
            /// </summary>
            [EnumDisplayNameAttribute("k01_16px")]
            FILE = 0,

            [EnumDisplayNameAttribute("k02_16px")]
            SAVE,

            [EnumDisplayNameAttribute("k03_16px")]
            BACKUP,

            [EnumDisplayNameAttribute("k04_16px")]
            RESTORE,

            /// <summary>
            /// EXIT has no display attribute, yet it still occupies value 4 in the sequence.
            /// </summary>
            EXIT,

            [EnumDisplayNameAttribute("k06_16px")]
            SECURITY_ROOT,

            [EnumDisplayNameAttribute("k07_16px")]
            GROUP_ROOT,

            [EnumDisplayNameAttribute("k08_16px")]
            FUNCBTN_ROOT,

            [EnumDisplayNameAttribute("k09_16px")]
            JOB_FILE_ROOT,

            [EnumDisplayNameAttribute("k10_16px")]
            TV_EXTRACT_ROOT,

            [EnumDisplayNameAttribute("k11_16px")]
            TV_CLEANSING_ROOT,

            [EnumDisplayNameAttribute("k12_16px")]
            TV_SUMMARY_ROOT,

            [EnumDisplayNameAttribute("k13_16px")]
            TV_APPEND_ROOT,

            [EnumDisplayNameAttribute("k14_16px")]
            TV_EXAPP_ROOT,

            [EnumDisplayNameAttribute("k15_16px")]
            TV_ETL_ROOT,

            [EnumDisplayNameAttribute("k16_16px")]
            JOB_EXPORT_ROOT,

            [EnumDisplayNameAttribute("k17_16px")]
            TV_DATANATURE_ROOT,

            [EnumDisplayNameAttribute("k18_16px")]
            TV_EXCEL_ROOT,

            [EnumDisplayNameAttribute("k19_16px")]
            TV_CSV_ROOT,

            [EnumDisplayNameAttribute("k20_16px")]
            TV_PDF_ROOT,

            [EnumDisplayNameAttribute("k21_16px")]
            TV_HTML_ROOT,

            [EnumDisplayNameAttribute("k22_16px")]
            TV_WEBREPORT_ROOT,

            [EnumDisplayNameAttribute("k23_16px")]
            CREATE_JOB_FOLDER,

            [EnumDisplayNameAttribute("k24_16px")]
            CREATE_SCHEDULE,

            [EnumDisplayNameAttribute("k25_16px")]
            CREATE_SCHEDULE_FOLDER,

            [EnumDisplayNameAttribute("k26_16px")]
            EXECUTE,

            [EnumDisplayNameAttribute("k27_16px")]
            EDIT,

            [EnumDisplayNameAttribute("k28_16px")]
            COPY,

            [EnumDisplayNameAttribute("k29_16px")]
            PASTE,

            [EnumDisplayNameAttribute("k30_16px")]
            DELETE,

            [EnumDisplayNameAttribute("k32_16px")]
            FIND,

            [EnumDisplayNameAttribute("k33_16px")]
            PROPERTY,

            [EnumDisplayNameAttribute("k34_16px")]
            REFLESH,

            [EnumDisplayNameAttribute("k35_16px")]
            ODBC,

            [EnumDisplayNameAttribute("k36_16px")]
            DATASOURCE,

            [EnumDisplayNameAttribute("k37_16px")]
            ETL,

            [EnumDisplayNameAttribute("k45_16px")]
            LOG_VIEWER,

            [EnumDisplayNameAttribute("k46_16px")]
            EXPORT_JOBINFO,

            [EnumDisplayNameAttribute("k47_16px")]
            IMPORT,

            [EnumDisplayNameAttribute("k48_16px")]
            EXPORT,

            [EnumDisplayNameAttribute("k49_16px")]
            ENVIRONMENT,

            [EnumDisplayNameAttribute("k50_16px")]
            TOOLBAR,

            [EnumDisplayNameAttribute("k51_16px")]
            OPTION,

            [EnumDisplayNameAttribute("k52_16px")]
            HELP,

            /// <summary>
            /// SUPPORT and VERSION also lack a display attribute. They still take positions in the
            /// implicit numbering, as does MAIN at the end.
            /// </summary>
            SUPPORT,

            VERSION,

            [EnumDisplayNameAttribute("k61_16px")]
            TV_ROOT,

            [EnumDisplayNameAttribute("k62_16px")]
            TV_SECURITY_ROOT,

            [EnumDisplayNameAttribute("k63_16px")]
            TV_USER_ROOT,

            [EnumDisplayNameAttribute("k64_16px")]
            TV_USER_ITEM,

            [EnumDisplayNameAttribute("k65_16px")]
            TV_GROUP_ROOT,

            [EnumDisplayNameAttribute("k66_16px")]
            TV_GROUP_ITEM,

            [EnumDisplayNameAttribute("k67_16px")]
            TV_FUNCBTN_ROOT,

            [EnumDisplayNameAttribute("k68_16px")]
            TV_FUNCBTN_ITEM,

            [EnumDisplayNameAttribute("k69_16px")]
            TV_JOB_ROOT,

            [EnumDisplayNameAttribute("k71_close_16px")]
            TV_FOLDER_CLOSE,

            [EnumDisplayNameAttribute("k71_open_16px")]
            TV_FOLDER_OPEN,

            [EnumDisplayNameAttribute("k72_16px")]
            TV_JOB_ITEM,

            [EnumDisplayNameAttribute("k73_16px")]
            TV_SCHEDULE_ROOT,

            [EnumDisplayNameAttribute("k74_close_16px")]
            TV_SCHEDULE_FOLDER_CLOSE,

            [EnumDisplayNameAttribute("k74_open_16px")]
            TV_SCHEDULE_FOLDER_OPEN,

            [EnumDisplayNameAttribute("k75_16px")]
            TV_SCHEDULE_ITEM,

            [EnumDisplayNameAttribute("K76_K71_close_16px")]
            TV_CHECK_FOLDER_CLOSE,

            [EnumDisplayNameAttribute("K76_K71_open_16px")]
            TV_CHECK_FOLDER_OPEN,

            [EnumDisplayNameAttribute("K76_K72_16px")]
            TV_CHECK_JOB,

            [EnumDisplayNameAttribute("K76_K74_close_16px")]
            TV_CHECK_SCHEDULE_FOLDER_CLOSE,

            [EnumDisplayNameAttribute("K76_K74_open_16px")]
            TV_CHECK_SCHEDULE_FOLDER_OPEN,

            [EnumDisplayNameAttribute("K76_K75_16px")]
            TV_CHECK_SCHEDULE,

            [EnumDisplayNameAttribute("k95_16px")]
            TV_FILTER_ROOT,

            [EnumDisplayNameAttribute("k96_16px")]
            TV_FILTER_ITEM,

            [EnumDisplayNameAttribute("K104_16px")]
            TV_AUTOFILTER_ROOT,

            [EnumDisplayNameAttribute("K105_16px")]
            TV_AUTOFILTER_ITEM,

            [EnumDisplayNameAttribute("K110_16px")]
            TV_DATA_MATCHING_ROOT,

            [EnumDisplayNameAttribute("K111_16px")]
            TV_FILE_APPEND_ROOT,

            [EnumDisplayNameAttribute("menu-top")]
            TV_WEB_ROOT,

            [EnumDisplayNameAttribute("W01_16px_close")]
            TV_WEB_FOLDER,

            [EnumDisplayNameAttribute("W02_16px_report")]
            TV_WEB_PAGE,

            MAIN
        }

        /// <summary>
        /// パラメーターファイルから読んだ場合、どこからの呼び出しかを判定する用
        /// </summary>
        /// <summary>
        /// パラメーターファイルに書く呼出元（タスクからか、保守（サーバーマネージャー）からか）
        /// </summary>
        public enum EParentKind
        {
            MAINTE = 0,
            TASK = 1,
        }

        public enum EParentProcessType
        {
            /// <summary>
            /// Invalid is -1 so it cannot collide with SvrMngr at 0, which is also the value the
            /// constructor assigns.
            /// </summary>
            Invalid = -1,
            SvrMngr = 0, 
            Test = 1,
            Task = 2,
            /// <summary>
            /// Other is the caller described by the trailing comment; its value is 3, after Task at
            /// 2.
            /// </summary>
            Other = 3    // DNE Client からの起動
        }




        /// <summary>
        /// JOBNAME_MAXLEN is the limit that the Name setter passes to CCommonFile.GetCutByteUnite,
        /// and it does so only when FuncKind is GROUP at the moment of assignment.
        /// </summary>
        public const int JOBNAME_MAXLEN = 100;
        public const int FOLDER_MAXLEN = 100;
        public const int COMMENT_MAXLEN = 500;

        /// <summary>
        /// Same value as EErrCode_Execute.SUCCESS, for callers that compare plain integers.
        /// </summary>
        public const int RETURN_CODE_SUCCESS = 0;

        /// <summary>
        /// Fixed labels for a job or a schedule that has not been registered yet.
        /// </summary>
        public const string STR_JOB_NEMAE_NOT_INSERT = "【未登録のジョブ】";
        public const string STR_SCHEDULE_NEMAE_NOT_INSERT = "【未登録のスケジュール】";

        /// <summary>
        /// Attribute and element names shared by the Load/Save pairs. A saved file reads back only
        /// while both sides use these exact strings, so changing one leaves the old attribute
        /// unread in existing files.
        /// </summary>
        public const string XML_ELE_COMMENT = "Comment";
        public const string XML_ATR_NAME = "name";
        public const string XML_ATR_READONLY = "readonly";
        public const string XML_ATR_EXPAND = "expand";
        public const string XML_ATR_FULL_PATH = "fullPath";
        public const string XML_ATR_ELEMENT_TYPE = "elementType";
        public const string XML_ATR_FUNC_KIND = "funcKind";
        public const string XML_ATR_JOB_ID = "jobID";
        public const string XML_ATR_DATE_CREATE = "dateCreate";
        public const string XML_ATR_DATE_UPDATE = "dateUpdate";
        public const string XML_ATR_PATH_SOURCE = "pathSource";
        public const string XML_ATR_PATH_EXPORT = "pathExport";
        public const string XML_ATR_PASSWORD = "password";
        public const string XML_ATR_ACTION_TYPE = "actionType";
        public const string XML_ATR_COUNT = "count";
        public const string XML_ATR_LOCATION_X = "locationX";
        public const string XML_ATR_LOCATION_Y = "locationY";
        public const string XML_ATR_WIDTH = "width";
        public const string XML_ATR_HEIGHT = "height";
        public const string XML_ELE_JOBLIST = "JobList";
        public const string XML_ATR_DATA_COUNT = "dataCount";
        public const string XML_ATR_JOB_EXECUTE_ID = "jobExecutID";
        public const string XML_ATR_PARENT_PROCESS_TYPE = "parentProcessType";
        public const string XML_ATR_ACCOUNT_WINDOWS = "accountWindows";
        public const string XML_ATR_ACCOUNT_DATANATURE = "accountDataNature";


        /// <summary>
        /// Relative XPath down to the JobList element; its last step equals XML_ELE_JOBLIST.
        /// </summary>
        public const string XPATH_FORMAT_JOBLIST = "DNApp/DneJobMngr/JobList";


        /// <summary>
        /// The constructor does not set m_strFuncName, m_strName, m_strFullPath or the account
        /// strings, so they stay null until assigned.
        /// </summary>
        private string m_strFuncName;
        private Size m_Size;
        private Point m_Location;
        private string m_strElement;
        private Boolean m_fReadonly;
        private Boolean m_fExpand;
        private EFuncKind m_eFuncKind;
        private EElementType m_eElementType;

        private UInt64 m_ulJobID;
        private string m_strName;
        private string m_strFullPath;
        private string m_strComment;

        private DateTime m_DateCreate;
        private DateTime m_DateUpdate;

        /// <summary>
        /// Source of new IDs for CreateJob; it must be assigned before CreateJob runs.
        /// </summary>
        private CSystemInfo m_SystemInfo;

        private int m_nDataCount;
        private string m_strJobExecuteID;

        private EParentProcessType m_eParentProcessType;

        private string m_strAccountWindows;
        private string m_strAccountDataNature;

        #region 追加

        [Browsable(false)]
        public string FuncName
        {
            set { m_strFuncName = value; }
            get { return m_strFuncName; }
        }

        [Browsable(false)]
        public Point Location
        {
            set { m_Location = value; }
            get { return m_Location; }
        }

        [Browsable(false)]
        public Size Size
        {
            set { m_Size = value; }
            get { return m_Size; }
        }

        [Browsable(false)]
        public string Element
        {
            set { m_strElement = value; }
            get { return m_strElement; }
        }

        /// <summary>
        /// The load methods only ever switch Readonly to true and never back. An object that is
        /// loaded a second time keeps true from the first load.
        /// </summary>
        [Browsable(false)]
        public bool Readonly
        {
            set { m_fReadonly = value; }
            get { return m_fReadonly; }
        }

        /// <summary>
        /// Only LoadElement_Root and LoadElement_Folder set this, and only to true. The save
        /// methods ignore it and write the TreeNode's IsExpanded state instead.
        /// </summary>
        [Browsable(false)]
        public bool Expand
        {
            set { m_fExpand = value; }
            get { return m_fExpand; }
        }

        [Browsable(false)]
        public EFuncKind FuncKind
        {
            set { m_eFuncKind = value; }
            get { return m_eFuncKind; }
        }

        [Browsable(false)]
        public EElementType ElementType
        {
            set { m_eElementType = value; }
            get { return m_eElementType; }
        }
        [Browsable(false)]
        public UInt64 JobID
        {
            set { m_ulJobID = value; }
            get { return m_ulJobID; }
        }

        [Browsable(false)]
        public string Name
        {
            // Only the GROUP kind is cut to JOBNAME_MAXLEN. The check reads FuncKind at the moment
            // of assignment, so FuncKind must already be set for the cut to apply. The load
            // methods assign Name before they parse FuncKind, so the cut happens there only if
            // FuncKind was already GROUP on this object.
            set
            {
                EFuncKind eKind = this.FuncKind;
                if (eKind == EFuncKind.GROUP)
                {
                    m_strName = CCommonFile.GetCutByteUnite(value, JOBNAME_MAXLEN);
                }
                else
                {
                    m_strName = value;
                }
            }
            get
            {
                return m_strName;
            }
        }

        [Browsable(false)]
        public string FullPath
        {
            set { m_strFullPath = value; }
            get { return m_strFullPath; }
        }

        [Browsable(false)]
        public string ParentFolder
        {
            // Strips the last occurrence of Name and everything after it from FullPath. For
            // example, FullPath "Root\Folder\Job1" with Name "Job1" gives index 12 and returns
            // "Root\Folder\", keeping the trailing separator. When Name does not occur in
            // FullPath, the whole FullPath is returned.
            get
            {
                int index = this.FullPath.LastIndexOf(this.Name);
                if (index >= 0)
                {
                    return this.FullPath.Remove(index, this.FullPath.Length - index);
                }
                else
                {
                    return this.FullPath;
                }
            }
        }

        [Browsable(false)]
        public string Comment
        {
            set { m_strComment = value; }
            get { return m_strComment; }
        }

        /// <summary>
        /// Assigned from outside. This class only uses it in CreateJob, to draw a new ID.
        /// </summary>
        [Browsable(false)]
        public CSystemInfo SystemInfo
        {
            set { m_SystemInfo = value; }
            get { return m_SystemInfo; }
        }

        /// <summary>
        /// The constructor starts this at today's date with a zero time part, and LoadElement_Item
        /// replaces it with the dateCreate attribute.
        /// </summary>
        [CPropertyDisplayNameAttribute("作成日")]
        [Browsable(false)]
        [ReadOnly(true)]
        public DateTime DateCreate
        {
            set { m_DateCreate = value; }
            get { return m_DateCreate; }
        }

        /// <summary>
        /// The constructor sets this equal to DateCreate, UpdateJob sets it to the current time,
        /// and LoadElement_Item reads it from dateUpdate.
        /// </summary>
        [CPropertyDisplayNameAttribute("更新日")]
        [Browsable(false)]
        [ReadOnly(true)]
        public DateTime DateUpdate
        {
            set { m_DateUpdate = value; }
            get { return m_DateUpdate; }
        }

        [Browsable(false)]
        public int DataCount
        {
            set { m_nDataCount = value; }
            get { return m_nDataCount; }
        }
        [Browsable(false)]
        public string JobExecuteID
        {
            set { m_strJobExecuteID = value; }
            get { return m_strJobExecuteID; }
        }

        /// <summary>
        /// Defaults to SvrMngr through the constructor; nothing in this class changes it
        /// afterwards.
        /// </summary>
        [Browsable(false)]
        public EParentProcessType ParentProcessType
        {
            set { m_eParentProcessType = value; }
            get { return m_eParentProcessType; }
        }

        [Browsable(false)]
        public string AccountWindows
        {
            set { m_strAccountWindows = value; }
            get { return m_strAccountWindows; }
        }

        [Browsable(false)]
        public string AccountDataNature
        {
            set { m_strAccountDataNature = value; }
            get { return m_strAccountDataNature; }
        }

        /// <summary>
        /// Each instance creates its own settings object in Job mode. LoadElement_Item fills it
        /// from a FileBackup child, and SaveElement_Item writes it. A memberwise copy shares this
        /// object with the original.
        /// </summary>
        private CFileBackupSettingInfo m_cFileBackupSettingInfo = new CFileBackupSettingInfo(CFileBackupSettingInfo.EMode.Job);
        [Browsable(false)]
        public CFileBackupSettingInfo FileBackupSettingInfo
        {
            set { m_cFileBackupSettingInfo = value; }
            get { return m_cFileBackupSettingInfo; }
        }

        #endregion
        
        /// <summary>
        /// The dates use DateTime.Today, so a new object's creation and update dates both hold
        /// today's midnight until UpdateJob or a load changes them. The comment starts empty rather
        /// than null, which SaveElement_Item relies on when it reads Comment.Length.
        /// </summary>
        public CJobInfo()
        {
            m_strElement = "";
            m_fExpand = false;
            m_fReadonly = false;
            m_eFuncKind = EFuncKind.INVALID;
            m_eElementType = EElementType.INVALID;
            m_ulJobID = 0;
            m_strComment = "";
            m_DateCreate = DateTime.Today;
            m_DateUpdate = m_DateCreate;
            m_nDataCount = 0;

            m_eParentProcessType = EParentProcessType.SvrMngr;

        }
        
        /// <summary>
        /// MemberwiseClone copies the field values, so the copy and the original share the same
        /// SystemInfo and FileBackupSettingInfo objects, while the strings and value-type fields
        /// are independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Virtual, so subclasses can return their own copy. The base version returns the same
        /// memberwise copy that Clone does, typed as CJobInfo.
        /// </summary>
        public virtual object DeepCopy()
        {
            return (CJobInfo)this.MemberwiseClone();
        }

        /// <summary>
        /// Takes a new ID from SystemInfo.GetID and stores it as the job ID. It throws if
        /// SystemInfo was never assigned. The base version always reports true.
        /// </summary>
        public virtual bool CreateJob()
        {
            Boolean bSts = true;

            m_ulJobID = m_SystemInfo.GetID();

            return bSts;
        }

        /// <summary>
        /// Stamps the update time with DateTime.Now, including the time of day, unlike the midnight
        /// value the constructor uses. It always reports true.
        /// </summary>
        public virtual bool UpdateJob()
        {
            Boolean bSts = true;

            m_DateUpdate = DateTime.Now;
            
            return bSts;
        }

        /// <summary>
        /// Returns false without touching anything when either argument is null. Otherwise it reads
        /// the attributes, sets the tree text and lets SetSpecialItemName overwrite Name for fixed
        /// element types. Missing jobID, funcKind or elementType attributes make Parse throw,
        /// because GetAttribute returns an empty string for an absent attribute.
        /// </summary>
        public virtual bool LoadElement_Root(XmlNode xmlNode, TreeNode treeNode)
        {
            Boolean bSts = false;

            if ((treeNode != null) && (xmlNode != null))
            {
                this.Element = xmlNode.Name;
                
                this.Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);
                
                // UInt64.Parse throws on an empty or non-numeric attribute rather than falling
                // back to 0.
                this.JobID = UInt64.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID));


                // The tree text is set from the XML name here, before SetSpecialItemName runs. A
                // fixed root therefore shows its stored name in the tree while Name holds the
                // fixed label.
                treeNode.Text = this.Name;

                // Enum.Parse accepts either a member name, as the save methods write, or a numeric
                // string, and it throws on an empty string.
                this.FuncKind = (EFuncKind) Enum.Parse(typeof(EFuncKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_KIND));

                this.ElementType = (EElementType) Enum.Parse(typeof(EElementType), ((XmlElement)xmlNode).GetAttribute(XML_ATR_ELEMENT_TYPE));


                // The comparison is an exact match with "True", which bool.ToString writes on
                // save. Any other text, including "true", leaves the flag unchanged.
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_READONLY) == Boolean.TrueString)
                {
                    this.Readonly = true;
                }
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPAND) == Boolean.TrueString)
                {
                    this.Expand = true;
                }
                this.FullPath = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FULL_PATH);

                // Runs last so that ElementType and FuncKind are already parsed when the label is
                // chosen.
                SetSpecialItemName();
                
                bSts = true;
            }
           
            return bSts;
        }

        /// <summary>
        /// Writes the values of the jobInfo argument, not of this object. Expand and FullPath come
        /// from the TreeNode itself. It returns false, writing nothing, when treeNode or xmlElement
        /// is null; jobInfo is not checked.
        /// </summary>
        public virtual bool SaveElement_Root(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement)
        {
            Boolean bSts = false;
            
            if ((treeNode != null) && (xmlElement != null))
            {
                xmlElement.SetAttribute(XML_ATR_NAME, jobInfo.Name);
                xmlElement.SetAttribute(XML_ATR_JOB_ID, string.Format("{0}", jobInfo.JobID));
                xmlElement.SetAttribute(XML_ATR_ELEMENT_TYPE, string.Format("{0}", jobInfo.ElementType.ToString()));
                xmlElement.SetAttribute(XML_ATR_FUNC_KIND, string.Format("{0}", jobInfo.FuncKind.ToString()));
                xmlElement.SetAttribute(XML_ATR_READONLY, jobInfo.Readonly.ToString());
                // The live IsExpanded state of the TreeNode is saved, so the Expand property plays
                // no part in saving.
                xmlElement.SetAttribute(XML_ATR_EXPAND, treeNode.IsExpanded.ToString());
                // TreeNode.FullPath needs the node to belong to a TreeView and throws otherwise.
                // Unlike SaveElement_Item, this call has no try/catch around it.
                xmlElement.SetAttribute(XML_ATR_FULL_PATH, treeNode.FullPath.ToString());
                
                bSts = true;
            }
            
            return bSts;
        }

        /// <summary>
        /// Same attribute reads as LoadElement_Root, but without SetSpecialItemName. Success
        /// depends on the parsed element type being FOLDER.
        /// </summary>
        public virtual bool LoadElement_Folder(XmlNode xmlNode, TreeNode treeNode)
        {
            Boolean bSts = false;

            if ((treeNode != null) && (xmlNode != null))
            {
                this.Element = xmlNode.Name;
                
                this.Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);
                this.JobID = UInt64.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID));
                treeNode.Text = this.Name;

                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_READONLY) == Boolean.TrueString)
                {
                    this.Readonly = true;
                }
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPAND) == Boolean.TrueString)
                {
                    this.Expand = true;
                }
                this.FullPath = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FULL_PATH);

                this.FuncKind = (EFuncKind) Enum.Parse(typeof(EFuncKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_KIND));

                this.ElementType = (EElementType) Enum.Parse(typeof(EElementType), ((XmlElement)xmlNode).GetAttribute(XML_ATR_ELEMENT_TYPE));
                // Returning false does not undo anything: Name, JobID, the flags, FullPath, the
                // kinds and the TreeNode text are already overwritten when the type is not FOLDER.
                if (this.ElementType != EElementType.FOLDER)
                {
                    bSts = false;
                }
                else
                {
                    bSts = true;
                }
            }

            return bSts;
        }

        /// <summary>
        /// Writes the same seven attributes as SaveElement_Root. Only their order differs, and
        /// attribute order has no meaning in XML.
        /// </summary>
        public virtual bool SaveElement_Folder(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement)
        {
            Boolean bSts = false;
            
            if ((treeNode != null) && (xmlElement != null))
            {
                xmlElement.SetAttribute(XML_ATR_NAME, jobInfo.Name);
                xmlElement.SetAttribute(XML_ATR_JOB_ID, string.Format("{0}", jobInfo.JobID));
                xmlElement.SetAttribute(XML_ATR_ELEMENT_TYPE, string.Format("{0}", jobInfo.ElementType.ToString()));
                xmlElement.SetAttribute(XML_ATR_FUNC_KIND, string.Format("{0}", jobInfo.FuncKind.ToString()));
                xmlElement.SetAttribute(XML_ATR_EXPAND, treeNode.IsExpanded.ToString());
                xmlElement.SetAttribute(XML_ATR_FULL_PATH, treeNode.FullPath.ToString());
                xmlElement.SetAttribute(XML_ATR_READONLY, jobInfo.Readonly.ToString());
                bSts = true;
            }

            return bSts;
        }

        /// <summary>
        /// Item load reads the identity attributes plus dates, location, size and child elements.
        /// It does not read the expand attribute, so Expand keeps whatever value it had.
        /// </summary>
        public virtual bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            Boolean bSts = false;

            if ((treeNode != null) && (xmlNode != null))
            {
                this.Element = xmlNode.Name;
                
                this.Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);
                this.JobID = UInt64.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID));
                treeNode.Text = this.Name;


                this.FullPath = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FULL_PATH);

                this.FuncKind = (EFuncKind) Enum.Parse(typeof(EFuncKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_KIND));

                this.ElementType = (EElementType) Enum.Parse(typeof(EElementType), ((XmlElement)xmlNode).GetAttribute(XML_ATR_ELEMENT_TYPE));

                // Like the other loaders, this only switches Readonly on.
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_READONLY) == Boolean.TrueString)
                {
                    this.Readonly = true;
                }

                
                // Each date attribute goes through CCommon.ConvertString2DateTime with
                // DateTime.Now as the second argument. The ToString call on the already-string
                // attribute value changes nothing.
                this.DateCreate = CCommon.ConvertString2DateTime(((XmlElement)xmlNode).GetAttribute(XML_ATR_DATE_CREATE).ToString(), DateTime.Now);
                this.DateUpdate = CCommon.ConvertString2DateTime(((XmlElement)xmlNode).GetAttribute(XML_ATR_DATE_UPDATE).ToString(), DateTime.Now);


                // The four layout attributes go through CCommon.ConvertString2int with 0 as the
                // second argument. They are written directly to the fields, bypassing the Location
                // and Size setters.
                m_Location = new Point(CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_LOCATION_X), 0), CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_LOCATION_Y), 0));
                m_Size = new Size(CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_WIDTH), 0), CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_HEIGHT), 0));
                
                // Only the Comment and FileBackup children are recognized, and any other child is
                // skipped. If several Comment children exist, the last one wins. With no Comment
                // child, Comment keeps its previous value.
                if(xmlNode.ChildNodes != null)
                {
                    foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                    {
                        if (XML_ELE_COMMENT == xmlChildNode.Name)
                        {
                            this.Comment = xmlChildNode.InnerText;
                        }
                        else if ("FileBackup" == xmlChildNode.Name)
                        {
                            // The backup child is matched by the literal "FileBackup" rather than
                            // a constant, and it is loaded into this object's own settings
                            // instance.
                            m_cFileBackupSettingInfo.LoadElement(xmlChildNode);
                        }
                    }
                }

                bSts = true;
            }

            return bSts;
        }

        /// <summary>
        /// Item save checks treeNode and xmlDoc for null. It needs xmlDoc to create the Comment
        /// child, and it returns false without writing when either is null.
        /// </summary>
        public virtual bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            Boolean bSts = false;
            
            if ((treeNode != null) && (xmlDoc != null))
            {
                xmlElement.SetAttribute(XML_ATR_NAME, jobInfo.Name);
                xmlElement.SetAttribute(XML_ATR_JOB_ID, jobInfo.JobID.ToString());

                // An exception while reading TreeNode.FullPath, for instance on a node not yet in
                // a TreeView, is swallowed and an empty fullPath is written in its place.
                try
                {
                    xmlElement.SetAttribute(XML_ATR_FULL_PATH, treeNode.FullPath.ToString());
                }
                catch (Exception)
                {
                    xmlElement.SetAttribute(XML_ATR_FULL_PATH, "");
                }

                
                xmlElement.SetAttribute(XML_ATR_ELEMENT_TYPE, jobInfo.ElementType.ToString());
                xmlElement.SetAttribute(XML_ATR_FUNC_KIND, jobInfo.FuncKind.ToString());
                xmlElement.SetAttribute(XML_ATR_READONLY, jobInfo.Readonly.ToString());

                // The '/' in the custom format is the current culture's date separator and ':' is
                // its time separator, so the stored text follows the machine's culture.
                xmlElement.SetAttribute(XML_ATR_DATE_CREATE, jobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                xmlElement.SetAttribute(XML_ATR_DATE_UPDATE, jobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // Location and Size come from jobInfo, matching the attributes that
                // LoadElement_Item reads back into m_Location and m_Size.
                xmlElement.SetAttribute(XML_ATR_LOCATION_X, jobInfo.Location.X.ToString());
                xmlElement.SetAttribute(XML_ATR_LOCATION_Y, jobInfo.Location.Y.ToString());
                xmlElement.SetAttribute(XML_ATR_WIDTH, jobInfo.Size.Width.ToString());
                xmlElement.SetAttribute(XML_ATR_HEIGHT, jobInfo.Size.Height.ToString());

                // An empty comment writes no child element. Comment must not be null here; the
                // constructor starts it as an empty string.
                if (jobInfo.Comment.Length > 0)
                {
                    XmlElement ele = xmlDoc.CreateElement(XML_ELE_COMMENT);
                    ele.InnerText = jobInfo.Comment;
                    xmlElement.AppendChild(ele);
                }

                // The backup settings written are this object's own, not those of the jobInfo
                // argument. The two match only when jobInfo is this object or a memberwise copy of
                // it.
                m_cFileBackupSettingInfo.SaveElement(xmlElement, xmlDoc);

                bSts = true;
            }

            return bSts;
        }

        public virtual bool CreateParamFile(string strPathParam, int nDataCount)
        {
            Boolean bSts = false;

            return bSts;
        }


        /// <summary>
        /// Builds a multi-line text block with the ID, the display text of FuncKind from
        /// CCommon.GetEnumMessage, and Name, each under its own heading and separated by CR LF.
        /// </summary>
        public virtual string GetJobInfoString()
        {
            return String.Format("【ジョブ情報】\r\n■管理ID\r\n{0}\r\n■ジョブの種類\r\n{1}\r\n■ジョブ名\r\n{2}"
                                          ,this.JobID
                                          ,CCommon.GetEnumMessage(this.FuncKind, typeof(EFuncKind))
                                          ,this.Name);
        }


        /// <summary>
        /// Maps a function kind and element type to an element string of the form Folder_X or
        /// Item_X, for example (CSV, ITEM) to "Item_Csv". It returns an empty string for ALL and
        /// INVALID, and for any element type other than FOLDER or ITEM.
        /// </summary>
        static public string GetElement(EFuncKind eFuncKind, EElementType eElementType)
        {
            string strRet = "";

            // The X part does not always match the enum member name; DATA_MATCHING becomes
            // "DataMatching" and EXAPP becomes "ExApp". Any new EFuncKind member needs its own
            // case here, or it maps to an empty string.
            switch (eFuncKind)
            {
                case EFuncKind.USER:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_User";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_User";
                    }
                    break;
                case EFuncKind.GROUP:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Group";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Group";
                    }
                    break;
                case EFuncKind.FUNCBUTTON:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_FuncButton";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_FuncButton";
                    }
                    break;
                case EFuncKind.FILTER:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Filter";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Filter";
                    }
                    break;
                case EFuncKind.AUTOFILTER:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_AutoFilter";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_AutoFilter";
                    }
                    break;
                case EFuncKind.EXTRACT:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Extract";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Extract";
                    }
                    break;
                case EFuncKind.CLEANSING:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Cleansing";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Cleansing";
                    }
                    break;
                case EFuncKind.SUMMARY:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Summary";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Summary";
                    }
                    break;
                case EFuncKind.APPEND:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Append";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Append";
                    }
                    break;
                case EFuncKind.DATA_MATCHING:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_DataMatching";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_DataMatching";
                    }
                    break;
                case EFuncKind.FILE_APPEND:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_FileAppend";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_FileAppend";
                    }
                    break;
                case EFuncKind.DATANATURE:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_DataNature";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_DataNature";
                    }
                    break;
                case EFuncKind.EXCEL:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Excel";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Excel";
                    }
                    break;
                case EFuncKind.CSV:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Csv";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Csv";
                    }
                    break;
                case EFuncKind.PDF:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Pdf";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Pdf";
                    }
                    break;
                case EFuncKind.HTML:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Html";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Html";
                    }
                    break;
                case EFuncKind.WEBREPORT:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_WebReport";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_WebReport";
                    }
                    break;
                case EFuncKind.EXAPP:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_ExApp";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_ExApp";
                    }
                    break;
                case EFuncKind.ETL:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Etl";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Etl";
                    }
                    break;
                case EFuncKind.SCHEDULING:
                    if (EElementType.FOLDER == eElementType)
                    {
                        strRet = "Folder_Scheduling";
                    }
                    else if (EElementType.ITEM == eElementType)
                    {
                        strRet = "Item_Scheduling";
                    }
                    break;
            }

            return strRet;
        }

        /// <summary>
        /// Replaces Name with a fixed label for the root, security, job-setting, function-root and
        /// scheduling element types. FOLDER and ITEM nodes keep the name loaded from XML. The
        /// assignment goes through the Name setter, so the GROUP truncation rule still applies.
        /// </summary>
        private void SetSpecialItemName()
        {
            switch (ElementType)
            {
                case EElementType.ROOT_UI:
                    Name = "DataNatureの管理";
                    break;
                case EElementType.ROOT_SECURITY:
                    Name = "セキュリティ設定";

                    break;
                case EElementType.ROOT_USER:
                    Name = "ユーザー";

                    break;
                case EElementType.ROOT_GROUP:
                    Name = "グループ";

                    break;
                case EElementType.ROOT_FUNCBUTTON:
                    Name = "機能ボタン";

                    break;
                case EElementType.ROOT_FILTER:
                    Name = "データフィルター";

                    break;
                case EElementType.ROOT_AUTOFILTER:
                    Name = "テーブルフィルター";

                    break;
                case EElementType.JOBSETTING:
                    Name = "ジョブ設定";

                    break;
                // Under ROOT_FUNC the label depends on FuncKind. Kinds without a case here, such
                // as DATA_MATCHING or FILE_APPEND, keep the name read from XML.
                case EElementType.ROOT_FUNC:
                    switch (FuncKind)
                    {
                        case EFuncKind.EXTRACT:
                            Name = "データ抽出設定";

                            break;
                        case EFuncKind.CLEANSING:
                            Name = "データ加工設定";

                            break;
                        case EFuncKind.SUMMARY:
                            Name = "ファイル加工設定";

                            break;
                        case EFuncKind.ETL:
                            Name = "ETL機能";

                            break;
                        case EFuncKind.APPEND:
                            Name = "データ連結設定";

                            break;
                        case EFuncKind.DATANATURE:
                            Name = "オリジナルファイル出力設定";

                            break;
                        case EFuncKind.EXCEL:
                            Name = "Excelファイル出力設定";

                            break;
                        case EFuncKind.CSV:
                            Name = "CSVファイル出力設定";

                            break;
                        case EFuncKind.PDF:
                            Name = "PDFファイル出力設定";

                            break;
                        case EFuncKind.HTML:
                            Name = "HTMLファイル出力設定";

                            break;
                        case EFuncKind.WEBREPORT:
                            Name = "Webレポート設定";

                            break;
                        case EFuncKind.EXAPP:
                            Name = "外部アプリケーション設定";

                            break;
                    }

                    break;
                // SCHEDULING gets its own label, distinct from the EFuncKind.SCHEDULING display
                // text.
                case EElementType.SCHEDULING:
                    Name = "スケジュール運用設定";

                    break;
            }
        }
    }
}
