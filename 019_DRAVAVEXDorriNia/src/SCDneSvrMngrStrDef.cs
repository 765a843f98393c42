/*
 * Holds the fixed text a server management tool shares across its code, as public const strings in
 * one static class. The XML group gives element names, attribute names and version values, plus
 * the XPath strings that locate those elements. The ini group gives section names, key names and
 * allowed values for job command files. The rest is the Japanese captions, labels, file-dialog
 * filters and numbered message templates the tool displays. Nothing here holds state or runs code,
 * and C# compiles const values into each caller, so assemblies that use a changed value must be
 * rebuilt to see it.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from, and each member is read as
    /// SCDneSvrMngrStrDef.NAME. The #region blocks only group members for reading and have no
    /// effect on the compiler, so moving a constant between regions changes nothing for callers.
    /// Many constants carry identical text under different names. Editing one of them leaves the
    /// others as they are, so a wording change must be repeated on every name that should change.
    /// </summary>
    public static class SCDneSvrMngrStrDef
    {
        public const string STR_TITLE_UNDER_CONSTRUCTION = "工事中(ToDO)";
        #region インスタンス名
        #region インスタンス名(XMLファイル)
        #region XMLファイル全体(共通)
        /// <summary>
        /// This is the version written in the XML declaration, which is separate from the
        /// settings-format versions on the following lines. The DNApp root and the DneSvrMngr
        /// element each have their own attribute-name and value pair. Both attribute names are
        /// spelled "version" and both values are "4.0" here. Because the pairs are separate
        /// constants, raising one element's version leaves the other pair's text unchanged, and
        /// code that compares the attribute must use the pair belonging to the element it is
        /// reading.
        /// </summary>
        public const string XML_VALUE_VERSION_XML = "1.0";
        public const string XML_ELE_DNApp = "DNApp";
        public const string XML_ATR_VERSION_DNApp = "version";
        public const string XML_VALUE_VERSION_DNApp = "4.0";
        public const string XML_ELE_DneSvrMngr = "DneSvrMngr";
        public const string XML_ATR_VERSION_DneSvrMngr = "version";
        public const string XML_VALUE_VERSION_DneSvrMngr = "4.0";
        /// <summary>
        /// These are two encoding names for the declaration's encoding attribute.
        /// System.Text.Encoding.GetEncoding accepts both names. On .NET Core and later, "shift_jis"
        /// resolves only after CodePagesEncodingProvider has been registered. Encoding names are
        /// matched case-insensitively by that method, so the mixed casing of the two constants
        /// makes no difference there, but string comparisons of the raw text do see the difference.
        /// </summary>
        public const string XML_VALUE_UTF8_ENCODING = "UTF-8";
        public const string XML_VALUE_SHIFT_JIS_ENCODING = "shift_jis";
        public const string XML_VALUE_STANDALONE_YES = "yes";
        /// <summary>
        /// XML_NAMESPACENAME_DNA is spelled as XML_NAMESPACENAME_NONAME, then a colon, then
        /// XML_PREFIX_DNA ("xmlns" + ":" + "dna"). If the prefix constant is changed, this
        /// attribute name must change with it. Otherwise the declared prefix no longer matches
        /// elements that are written with XML_PREFIX_DNA. The plain "xmlns" name declares a default
        /// namespace with no prefix.
        /// </summary>
        public const string XML_PREFIX_DNA = "dna";
        public const string XML_NAMESPACENAME_NONAME = "xmlns";
        public const string XML_NAMESPACENAME_DNA = "xmlns:dna";
        /// <summary>
        /// This is the namespace URI bound to the dna prefix. The verbatim @ form makes no
        /// difference because the string has no backslashes. XML_VALUE_NAME_SPACE on the next line
        /// is a different string, and XML compares namespace names as exact strings. Elements
        /// placed under one URI are therefore not found by a lookup that uses the other, so the two
        /// constants cannot stand in for each other.
        /// </summary>
        public const string XML_NAMESPACEVALUE_DNA = @"http://www.fenterex.co.jp/DataNature/App";
        public const string XML_VALUE_NAME_SPACE = "http://www.fenterex.co.jp/DataNature";
        /// <summary>
        /// The XPath strings below have no leading slash, so an XPath engine evaluates them
        /// relative to the node it is given. Joining this slash in front turns one into an absolute
        /// path. For example, "/" + XPATH_FORMAT_DNESVRMNGR gives "/DNApp/DneSvrMngr", which
        /// matches from the document root no matter which node the search starts from.
        /// </summary>
        public const string XPATH_VALUE_SLASH = "/";
        /// <summary>
        /// This is a .NET custom date-time format: four-digit year, two-digit month and day, then a
        /// 24-hour clock with seconds. In custom formats, "/" and ":" stand for the date and time
        /// separators of the culture used for formatting. The printed separators therefore follow
        /// that culture unless the invariant culture is passed or the characters are escaped. Text
        /// parsed back with this format must use the same culture to round-trip.
        /// </summary>
        public const string FORMAT_DATETIME_STRING = "yyyy/MM/dd HH:mm:ss";
        #endregion
        #region 要素
        /// <summary>
        /// The C# name reads UserInterFace, but the element text is "Root_UI". That text is the
        /// last step of XPATH_FORMAT_ROOT_UI. The XPath constants place Security, JobSetting and
        /// Scheduling as children of Root_UI, and Root_UI itself under DNApp/DneSvrMngr. XML names
        /// are case-sensitive, so the capitalisation of each element text must match the stored
        /// documents exactly.
        /// </summary>
        public const string XML_ELE_UserInterFace = "Root_UI";
        public const string XML_ELE_Security = "Security";
        public const string XML_ELE_JobSetting = "JobSetting";
        public const string XML_ELE_Scheduling = "Scheduling";
        #endregion
        #region XPath
        /// <summary>
        /// Each path repeats element names literally rather than building them from the XML_ELE_
        /// constants. For example, XPATH_FORMAT_SECURITY equals XPATH_FORMAT_ROOT_UI + "/" +
        /// XML_ELE_Security. Renaming an element therefore means editing both its XML_ELE_ constant
        /// and every path that spells it. System, Option and UserSetting appear only inside paths,
        /// with no element-name constant of their own.
        /// </summary>
        public const string XPATH_FORMAT_DNESVRMNGR = "DNApp/DneSvrMngr";
        public const string XPATH_FORMAT_SYSTEM = @"DNApp/DneSvrMngr/System";
        public const string XPATH_FORMAT_OPTION = @"DNApp/DneSvrMngr/Option";
        public const string XPATH_FORMAT_USER_SETTING = @"DNApp/DneSvrMngr/UserSetting";
        public const string XPATH_FORMAT_ROOT_UI = @"DNApp/DneSvrMngr/Root_UI";
        public const string XPATH_FORMAT_SECURITY = @"DNApp/DneSvrMngr/Root_UI/Security";
        public const string XPATH_FORMAT_JOBSETTING = @"DNApp/DneSvrMngr/Root_UI/JobSetting";
        public const string XPATH_FORMAT_SCHEDULING = @"DNApp/DneSvrMngr/Root_UI/Scheduling";
        #endregion
        #region ③実⾏⽅式設定
        /// <summary>
        /// PageSetting hangs directly under DNApp, beside DneSvrMngr rather than inside it. Its
        /// XPath is therefore "DNApp/PageSetting", and it does not extend XPATH_FORMAT_DNESVRMNGR.
        /// The element carries its own version attribute valued "1.0". That version moves
        /// independently of the "4.0" on DNApp and DneSvrMngr.
        /// </summary>
        public const string XML_ELE_PageSetting = "PageSetting";
        public const string XPATH_FORMAT_PAGESETTING = @"DNApp/PageSetting";
        public const string XML_ATR_VERSION_PageSetting = "version";
        public const string XML_VALUE_VERSION_PageSetting = "1.0";

        #endregion
        #region ①システム設定
        /// <summary>
        /// MenuSetting is also a direct child of DNApp and has its own "1.0" version. XML_ELE_ROOT
        /// is the bare element name "Root". It is a different name from the "Root_UI" element used
        /// under DneSvrMngr, so the two cannot be swapped in a lookup.
        /// </summary>
        public const string XML_ELE_MENUSETTING = "MenuSetting";
        public const string XML_ELE_ROOT = "Root";
        public const string XPATH_FORMAT_MENUSETTING = @"DNApp/MenuSetting";
        public const string XML_ATR_VERSION_MenuSetting = "version";
        public const string XML_VALUE_VERSION_MenuSetting = "1.0";
        #endregion
        #region ④Web管理テーブル設定
        /// <summary>
        /// Unlike the other XPath constants, XPATH_FORMAT_WebManageTable is a single step equal to
        /// the element name itself. Evaluated against a document node, it matches only when
        /// WebManageTable is the document element. Evaluated against an element, it matches
        /// children of that element named WebManageTable. The node it is evaluated on therefore
        /// decides what it finds.
        /// </summary>
        public const string XML_ELE_WebManageTable = "WebManageTable";
        public const string XPATH_FORMAT_WebManageTable = @"WebManageTable";
        public const string XML_ATR_VERSION_WebManageTable = "version";
        public const string XML_VALUE_VERSION_WebManageTable = "1.0";
        #endregion
        #region ジョブ情報
        /// <summary>
        /// These attribute names are case-sensitive in XML, so "isExpanded" with its capital E must
        /// be written and read with exactly this spelling. The DneJobMngr element lives directly
        /// under DNApp, beside DneSvrMngr, and has its own version "1.0". That version is
        /// independent of the "4.0" carried by DneSvrMngr.
        /// </summary>
        public const string XML_ATR_TITLE = "title";
        public const string XML_ATR__IS_EXPANDED = "isExpanded";
        public const string XML_ELE_DneJobMngr = "DneJobMngr";
        public const string XML_ATR_VERSION_DneJobMngr = "version";
        public const string XML_VALUE_VERSION_DneJobMngr = "1.0";
        public const string XPATH_FORMAT_DNEJOBMNGR = @"DNApp/DneJobMngr";
        #endregion
        #endregion
        #region インスタンス名(実行コマンドiniファイル)
        #region jobcore.ini
        /// <summary>
        /// This group holds ini names. INI_SEC_ constants name [sections], INI_KEY_ constants name
        /// keys inside them, and _VAL_ or _DEF_ constants are the allowed values of a key. The same
        /// key text often appears under several C# names, one per section, such as the three TARGET
        /// keys. Giving each section its own name lets one section's key be changed without
        /// touching the others.
        /// </summary>
        public const string INI_SEC_COMMON = "COMMON";
        public const string INI_SEC_INPUT = "INPUT";
        /// <summary>
        /// The text of each TYPE value equals the name of a section defined below: "SUMMARIZE"
        /// matches INI_SEC_SUMMARIZE, "CLASSIFY" matches INI_SEC_CLASSIFY, "JOIN_APPEND" matches
        /// INI_SEC_JOIN_APPEND and "FIT_MERGE" matches INI_SEC_FIT_MERGE. Changing the text of one
        /// side breaks that correspondence unless the other side changes too. The trailing comments
        /// describe the first two as record summary and file split, and the third as data join.
        /// </summary>
        public const string INI_KEY_TYPE = "TYPE";
        public const string INI_KEY_TYPE_VAL_SUMMARIZE = "SUMMARIZE";          //ファイル集計（レコード集計）

        public const string INI_KEY_TYPE_VAL_CLASSIFY = "CLASSIFY";            //ファイル集計（ファイル分割）
        public const string INI_KEY_TYPE_VAL_JOIN_APPEND = "JOIN_APPEND";      //データ結合
        public const string INI_KEY_TYPE_VAL_FIT_MERGE = "FIT_MERGE";

        /// <summary>
        /// ITEMRECORD takes the upper-case words "TRUE" and "FALSE". These differ in case from
        /// bool.ToString(), which yields "True" and "False", so writing a bool directly does not
        /// produce these texts. An ordinal, case-sensitive comparison of "True" against
        /// INI_KEY_ITEMRECORD_VAL_TRUE fails, while a case-insensitive comparison matches.
        /// </summary>
        public const string INI_KEY_SOURCE = "SOURCE";
        public const string INI_KEY_ITEMRECORD = "ITEMRECORD";
        public const string INI_KEY_ITEMRECORD_VAL_TRUE = "TRUE";
        public const string INI_KEY_ITEMRECORD_VAL_FALSE = "FALSE";
        public const string INI_KEY_ITEM = "ITEM";
        /// <summary>
        /// Delimiters are written as words rather than as the characters themselves. FLDDELIMITER
        /// takes COMMA or TAB. LINEDELIMITER takes CRLF, LF or CR, the usual names of the "\r\n",
        /// "\n" and "\r" sequences. Storing words keeps control characters out of the ini value.
        /// The display constants STR_TITLE_LINE_FEEDCODE_KIND_CRLF, _LF and _CR carry the same
        /// three texts.
        /// </summary>
        public const string INI_KEY_FLDDELIMITER = "FLDDELIMITER";
        public const string INI_KEY_FLDDELIMITER_VAL_COMMA = "COMMA";
        public const string INI_KEY_FLDDELIMITER_VAL_TAB = "TAB";
        public const string INI_KEY_LINEDELIMITER = "LINEDELIMITER";
        public const string INI_KEY_LINEDELIMITER_VAL_CRLF = "CRLF";
        public const string INI_KEY_LINEDELIMITER_VAL_LF = "LF";
        public const string INI_KEY_LINEDELIMITER_VAL_CR = "CR";
        public const string INI_KEY_DATASTART = "DATASTART";
        public const string INI_KEY_TARGETCOUNT = "TARGETCOUNT";
        /// <summary>
        /// PROGRESS is switched by the words "ON" and "OFF". The same "ON" text also appears in
        /// INI_KEY_COMPNAME_VAL_ON and in the display constant STR_ON, but these are separate
        /// constants, so changing one leaves the others unchanged.
        /// </summary>
        public const string INI_KEY_PROGRESS = "PROGRESS";
        public const string INI_KEY_PROGRESS_VAL_ON = "ON";
        public const string INI_KEY_PROGRESS_VAL_OFF = "OFF";
        /// <summary>
        /// These keys identify a run: a name, a job id, an execution id and two account entries.
        /// Their values are not constrained here. INI_KEY_TARGET_COMMON holds the text "TARGET",
        /// which is shared with INI_KEY_TARGET_SUMMARY and INI_KEY_TARGET_CLASSIFY. Which of the
        /// three applies depends on the section the key is read from.
        /// </summary>
        public const string INI_KEY_NAME = "NAME";
        public const string INI_KEY_JOB_ID = "JOB_ID";
        public const string INI_KEY_JOB_EXECUTE_ID = "JOB_EXECUTE_ID";
        public const string INI_KEY_ACCOUNT_DATANATURE = "ACCOUNT_DATANATURE";  //[rev.2011.06.21] 
        public const string INI_KEY_ACCOUNT_WINDOWS = "ACCOUNT_WINDOWS";
        public const string INI_KEY_TARGET_COMMON = "TARGET";//[rev.2011.06.30]

        public const string INI_KEY_CALLER = "CALLER";

        /// <summary>
        /// "SUMMARY" and "SUMMARIZE" are different section names, differing only by their endings.
        /// A prefix test such as StartsWith("SUMMAR") cannot tell them apart, but exact comparison
        /// can. INI_SEC_SUMMARIZE also equals the TYPE value INI_KEY_TYPE_VAL_SUMMARIZE.
        /// </summary>
        public const string INI_SEC_SUMMARY = "SUMMARY";
        public const string INI_SEC_SUMMARIZE = "SUMMARIZE";
        public const string INI_KEY_OUTPUT = "OUTPUT";
        public const string INI_KEY_TARGET_SUMMARY = "TARGET";
        public const string INI_KEY_NUMITEM = "NUMITEM";
        public const string INI_KEY_COUNT = "COUNT";
        /// <summary>
        /// SELECTION and CLASSIFY are sections. FOLDER, LIMIT, BASE and BASENAME are key names
        /// whose values are not constrained here. The display strings later in the class label a
        /// maximum output-file count, an output-file naming method, a base string and an output
        /// folder. Nothing in this class ties those labels to these keys.
        /// </summary>
        public const string INI_SEC_SELECTION = "SELECTION";
        public const string INI_SEC_CLASSIFY = "CLASSIFY";
        public const string INI_KEY_TARGET_CLASSIFY = "TARGET";
        public const string INI_KEY_FOLDER = "FOLDER";
        public const string INI_KEY_LIMIT = "LIMIT";
        public const string INI_KEY_BASE = "BASE";
        public const string INI_KEY_BASENAME = "BASENAME";

        //[rev.2010.08.20]
        public const string INI_SEC_JOIN_APPEND = "JOIN_APPEND";
        /// <summary>
        /// The OPERATION values differ only by where the plus sign sits: "APPEND", "+APPEND",
        /// "APPEND+", "JOIN" and "JOIN+". They must be compared as whole strings, because a prefix
        /// or contains test would mix them up. For example, StartsWith("APPEND") is true for both
        /// "APPEND" and "APPEND+". The STR_TITLE_APPEND_KIND_ labels show each mode as a formula
        /// over files A, B and C.
        /// </summary>
        public const string INI_KEY_OPERATION = "OPERATION";
        public const string INI_KEY_OPERATION_DEF_APPEND = "APPEND";
        public const string INI_KEY_OPERATION_DEF_JOIN = "JOIN";
        public const string INI_KEY_OPERATION_DEF_PlusAPPEND = "+APPEND";
        public const string INI_KEY_OPERATION_DEF_APPENDPlus = "APPEND+";
        public const string INI_KEY_OPERATION_DEF_JOINPlus = "JOIN+";
        /// <summary>
        /// MATCHING takes LEFT, EQUAL or NOTEQ. The display texts in STR_TITLE_MATCHING_KIND_ read
        /// as left join, equal join and mismatch. INI_KEY_MATCHING_JOIN spells the same key text
        /// "MATCHING" for the JOIN section.
        /// </summary>
        public const string INI_KEY_MATCHING = "MATCHING";
        public const string INI_KEY_MATCHING_DEF_LEFT = "LEFT";
        public const string INI_KEY_MATCHING_DEF_EQUAL = "EQUAL";
        public const string INI_KEY_MATCHING_DEF_NOTEQ = "NOTEQ";
        /// <summary>
        /// ORDER has two sets of spellings. The _DEF_ constants are the digit strings "0", "1" and
        /// "2", and the _VAL_ constants are the words DEFAULT, BASE and MASTER. The names pair BASE
        /// with BASE and MASTER with MASTER, but nothing in this class maps a digit to a word. The
        /// two sets cannot be compared against each other directly.
        /// </summary>
        public const string INI_KEY_ORDER = "ORDER";
        public const string INI_KEY_ORDER_DEF_SORTED = "0";
        public const string INI_KEY_ORDER_DEF_BASE = "1";
        public const string INI_KEY_ORDER_DEF_MASTER = "2";
        public const string INI_KEY_ORDER_VAL_DEFAULT = "DEFAULT";
        public const string INI_KEY_ORDER_VAL_BASE = "BASE";
        public const string INI_KEY_ORDER_VAL_MASTER = "MASTER";
        /// <summary>
        /// "MASTER" is used as the text of three constants: the key INI_KEY_MASTER, the key
        /// INI_KEY_MASTER_JOIN and the ORDER value INI_KEY_ORDER_VAL_MASTER. "MASTERS" is a
        /// separate key differing by one letter. MF_ITEM and the keys after it are plain key names
        /// whose value formats are not set here.
        /// </summary>
        public const string INI_KEY_MASTER = "MASTER";
        public const string INI_KEY_MASTERS = "MASTERS";    //[rev.2010.09.21] //__[rev.2011.04.15]
        public const string INI_KEY_MF_ITEM = "MF_ITEM";    //[rev.2010.09.21]
        public const string INI_KEY_KEYITEM = "KEYITEM";
        public const string INI_KEY_ITEMLIST = "ITEMLIST";
        public const string INI_KEY_APPEND = "APPEND";
        /// <summary>
        /// The *_JOIN_APPEND keys that follow repeat the text of the general keys exactly. For
        /// example, INI_KEY_ITEMRECORD_JOIN_APPEND equals INI_KEY_ITEMRECORD and
        /// INI_KEY_DATASTART_JOIN_APPEND equals INI_KEY_DATASTART. Both forms therefore write the
        /// same key name. Only the section the caller writes into keeps them apart.
        /// </summary>
        public const string INI_KEY_TOPDATA = "TOPDATA";   //[rev.2010.10.15] 連結用ファイルレコード1行目使用有無追加__↓
        public const string INI_KEY_WILDCARD = "WILDCARD";
        public const string INI_KEY_ITEMRECORD_JOIN_APPEND = "ITEMRECORD";
        public const string INI_KEY_FLDDELIMITER_JOIN_APPEND = "FLDDELIMITER";
        public const string INI_KEY_LINEDELIMITER_JOIN_APPEND = "LINEDELIMITER";
        public const string INI_KEY_DATASTART_JOIN_APPEND = "DATASTART";

        //[rev.2010.10.08] データ結合
        public const string INI_SEC_JOIN = "JOIN";              //[rev.2010.10.15] __↓
        /// <summary>
        /// These are key names for the JOIN section. Most repeat texts already used elsewhere, such
        /// as MASTER, ITEMRECORD, FLDDELIMITER, LINEDELIMITER, DATASTART, MATCHING and KEYITEM.
        /// FILTERITEM, CONDITION, FILTERVALUE and VALUETYPE appear only here.
        /// </summary>
        public const string INI_KEY_FILEID_JOIN = "FILEID"; //__[rev.2010.10.15.]前ジョブ出力自動設定使用有無追加
        public const string INI_KEY_MASTER_JOIN = "MASTER";
        public const string INI_KEY_ITEMRECORD_JOIN = "ITEMRECORD";
        public const string INI_KEY_FLDDELIMITER_JOIN = "FLDDELIMITER";
        public const string INI_KEY_LINEDELIMITER_JOIN = "LINEDELIMITER";
        public const string INI_KEY_DATASTART_JOIN = "DATASTART";
        public const string INI_KEY_MATCHING_JOIN = "MATCHING";
        public const string INI_KEY_KEYITEM_JOIN = "KEYITEM";
        public const string INI_KEY_FILTERITEM_JOIN = "FILTERITEM";
        public const string INI_KEY_CONDITION_JOIN = "CONDITION";
        /// <summary>
        /// CONDITION takes one of six two-letter codes, EQ, NE, GT, GE, LE or LT, with no symbol
        /// forms such as "&gt;=". VALUETYPE takes TXT or NUM. The two can give opposite orderings:
        /// as text "10" sorts before "9" under ordinal comparison, while as numbers 10 is greater
        /// than 9.
        /// </summary>
        public const string INI_KEY_CONDITION_VAL_EQ = "EQ";
        public const string INI_KEY_CONDITION_VAL_NE = "NE";
        public const string INI_KEY_CONDITION_VAL_GT = "GT";
        public const string INI_KEY_CONDITION_VAL_GE = "GE";
        public const string INI_KEY_CONDITION_VAL_LE = "LE";
        public const string INI_KEY_CONDITION_VAL_LT = "LT";
        public const string INI_KEY_FILTERVALUE_JOIN = "FILTERVALUE";
        public const string INI_KEY_VALUETYPE_JOIN = "VALUETYPE";
        public const string INI_KEY_VALUETYPE_JOIN_VAL_TXT = "TXT";
        public const string INI_KEY_VALUETYPE_JOIN_VAL_NUM = "NUM";

        /// <summary>
        /// OutputCount and OutputFile{0} use mixed case, unlike the upper-case keys around them.
        /// INI_KEY_OUTPUT_FILE is a composite format. For example,
        /// string.Format(INI_KEY_OUTPUT_FILE, 2) gives "OutputFile2", producing one key per
        /// numbered output file. Formatting it without an argument throws FormatException.
        /// </summary>
        public const string INI_KEY_OUTPUT_COUNT = "OutputCount";           //[rev.4.0] No156対応 2011.08.04__↓
        public const string INI_KEY_OUTPUT_FILE = "OutputFile{0}";//         No156対応 2011.08.04__↑

        //[rev.2010.10.08] ファイル統合
        public const string INI_SEC_FIT_MERGE = "FIT_MERGE";              //[rev.2010.10.15] __↓
        /// <summary>
        /// These are FIT_MERGE section keys. All of them except COMPNAME, FITTINGS and FITITEM
        /// reuse texts from the other sections. COMPNAME takes "ON" or "OFF", the same words that
        /// PROGRESS uses.
        /// </summary>
        public const string INI_KEY_APPEND_FIT_MERGE = "APPEND";          //[rev.2010.10.15] __↑
        public const string INI_KEY_FLDDELIMITER_FIT_MERGE = "FLDDELIMITER";
        public const string INI_KEY_LINEDELIMITER_FIT_MERGE = "LINEDELIMITER";
        public const string INI_KEY_DATASTART_FIT_MERGE = "DATASTART";
        public const string INI_KEY_COMPNAME_FIT_MERGE = "COMPNAME";
        public const string INI_KEY_COMPNAME_VAL_ON = "ON";
        public const string INI_KEY_COMPNAME_VAL_OFF = "OFF";
        public const string INI_KEY_WILDCARD_FIT_MERGE = "WILDCARD";
        public const string INI_KEY_FITTINGS_FIT_MERGE = "FITTINGS";
        public const string INI_KEY_FITITEM_FIT_MERGE = "FITITEM";

        /// <summary>
        /// OUTPUTS describes the outputs with its own FOLDER, OUTPUT, delimiter, ITEMS and ITEMINFO
        /// keys. These reuse the texts of the general keys. ERROR carries ERRNO, FUNC and ERRMSG
        /// keys. RESULT is a section name only, with no key constants of its own here.
        /// </summary>
        public const string INI_SEC_OUTPUTS = "OUTPUTS";
        public const string INI_KEY_FOLDER_OUTPUTS = "FOLDER";
        public const string INI_KEY_OUTPUT_OUTPUTS = "OUTPUT";
        public const string INI_KEY_FLDDELIMITER_OUTPUTS = "FLDDELIMITER";
        public const string INI_KEY_LINEDELIMITER_OUTPUTS = "LINEDELIMITER";
        public const string INI_KEY_ITEMS_OUTPUTS = "ITEMS";
        public const string INI_KEY_ITEMINFO_OUTPUTS = "ITEMINFO";
        public const string INI_SEC_ERROR = "ERROR";
        public const string INI_KEY_ERRNO = "ERRNO";
        public const string INI_KEY_FUNC = "FUNC";
        public const string INI_KEY_ERRMSG = "ERRMSG";
        public const string INI_SEC_RESULT = "RESULT";
        #endregion
        #endregion

        #endregion
        #region 表示文字列

        #region 標題文字列
        #region メインウィンドウ文字列
        /// <summary>
        /// These are the main window titles. The ADMIN variant is the same title with the prefix
        /// "管理者: " (administrator) added before it, using a half-width colon and a space. Code that
        /// tests the title text must expect both forms.
        /// </summary>
        public const string STR_TITLE_DneSvrMngr = "DataNature Smart";
        public const string STR_TITLE_DneSvrMngr_ADMIN = "管理者: DataNature Smart";
        #endregion
        #region ジョブ作成ダイアログ文字列
        /// <summary>
        /// These are default names for new items: job, user, group, function button, data filter,
        /// schedule and table filter, each reading "new …". STR_TITLE_PropertyDlg is the job
        /// property dialog caption.
        /// </summary>
        public const string STR_TITLE_PropertyDlg = "ジョブのプロパティ";
        public const string STR_TITLE_NewJobName = "新しいジョブ";
        public const string STR_TITLE_NewUserName = "新しいユーザー";
        public const string STR_TITLE_NewGroupName = "新しいグループ";
        public const string STR_TITLE_NewFuncButtonName = "新しい機能ボタン";
        public const string STR_TITLE_NewFilter = "新しいデータフィルター";
        public const string STR_TITLE_NewScheduleName = "新しいスケジュール";
        public const string STR_TITLE_NewAutoFilter = "新しいテーブルフィルター";

        /// <summary>
        /// Each STR_LABEL_ constant is the matching title followed by a full-width colon. For
        /// example, STR_TITLE_USER_NAME "ユーザー名" becomes STR_LABEL_USER_NAME "ユーザー名：".
        /// STR_TITLE_FORMAT_FULLSIZE yields the same text: string.Format(STR_TITLE_FORMAT_FULLSIZE,
        /// "ジョブ名") gives "ジョブ名：", which is exactly STR_LABEL_JobName.
        /// </summary>
        public const string STR_LABEL_JobName = "ジョブ名：";
        public const string STR_LABEL_Comment = "コメント：";
        public const string STR_TITLE_Comment = "コメント";
        public const string STR_LABEL_FOLDER_PUBLIC = "フォルダーの公開：";
        public const string STR_TITLE_FOLDER_PUBLIC = "DataNature Smartフォルダー";
        public const string STR_TITLE_OPEN_FOLDER_PUBLIC = "DataNature Smartフォルダーを公開する";
        public const string STR_TITLE_OK = "OK";
        public const string STR_TITLE_CANCEL = "キャンセル";
        public const string STR_TITLE_USED_SCHEDULE = "このジョブを使用するスケジュール";
        /// <summary>
        /// These are paired state words: exists or none, set or not set, valid or invalid. Each
        /// pair is two separate constants, so a display that toggles between them must pick the
        /// pair member itself. No boolean formatting in this class produces them.
        /// </summary>
        public const string STR_TITLE_EXISTS = "あり";
        public const string STR_TITLE_NOT_EXISTS = "なし";
        public const string STR_TITLE_SETTING = "設定済";
        public const string STR_TITLE_UNSETTING = "未設定";
        public const string STR_TITLE_VALID = "有効";
        public const string STR_TITLE_INVALID = "無効";
        public const string STR_TITLE_DEBUG = "デバッグ用メッセージ";
        #endregion
        #region フォルダー作成ダイアログ文字列
        /// <summary>
        /// These are dialog captions for renaming and deleting each kind of item.
        /// STR_TITLE_UPDATE_SCHEDULING_NAME carries the same text as STR_TITLE_UPDATE_TASK_NAME
        /// ("タスク名の変更", rename task). STR_TITLE_DELETE_SCHEDULING reads as deleting a schedule.
        /// </summary>
        public const string STR_TITLE_CREATE_FOLDER = "フォルダーの追加";
        #endregion
        #region 名称変更ダイアログ文字列
        public const string STR_TITLE_UPDATE_FOLDER_NAME = "フォルダー名の変更";
        public const string STR_TITLE_DELETE_FOLDER = "フォルダーの削除";
        public const string STR_TITLE_UPDATE_USER_NAME = "ユーザー名の変更";
        public const string STR_TITLE_DELETE_USER = "ユーザーの削除";
        public const string STR_TITLE_UPDATE_GROUP_NAME = "グループ名の変更";
        public const string STR_TITLE_DELETE_GROUP = "グループの削除";
        public const string STR_TITLE_UPDATE_FUNCBUTTON_NAME = "機能ボタン名の変更";
        public const string STR_TITLE_DELETE_FUNCBUTTON = "機能ボタンの削除";
        public const string STR_TITLE_UPDATE_FILTER_NAME = "データフィルター名の変更";
        public const string STR_TITLE_DELETE_FILTER = "データフィルターの削除";
        public const string STR_TITLE_UPDATE_AUTOFILTER_NAME = "テーブルフィルター名の変更";
        public const string STR_TITLE_DELETE_AUTOFILTER = "テーブルフィルターの削除";
        public const string STR_TITLE_SETTING_AUTOFILTER = "テーブルフィルターを設定する";
        public const string STR_TITLE_UPDATE_JOB_NAME = "ジョブ名の変更";
        public const string STR_TITLE_DELETE_JOB = "ジョブの削除";
        public const string STR_TITLE_UPDATE_TASK_NAME = "タスク名の変更";
        public const string STR_TITLE_DELETE_TASK = "タスクの削除";
        public const string STR_TITLE_UPDATE_SCHEDULING_NAME = "タスク名の変更";
        public const string STR_TITLE_DELETE_SCHEDULING = "スケジュールの削除";
        #endregion
        #region リスト情報 列名
        /// <summary>
        /// These are column headers for the list views: folder name, job name, management ID,
        /// comment, property name and setting value. STR_TITLE_COMMENT carries the same text as
        /// STR_TITLE_Comment, and differs from STR_LABEL_Comment only by that constant's trailing
        /// full-width colon.
        /// </summary>
        public const string STR_TITLE_FOLDER = "フォルダー名";
        public const string STR_TITLE_JOB = "ジョブ名";
        public const string STR_TITLE_ID = "管理ID";
        public const string STR_TITLE_COMMENT = "コメント";
        public const string STR_TITLE_PROPERTY_NAME = "プロパティ名";
        public const string STR_TITLE_PROPERTY_VALUE = "設定値";
        #endregion
        #region ジョブ作成共通文字列
        public const string STR_TITLE_StartRecord = "データ開始位置";

        public const string STR_TITLE_FILE_SOURCE = "基ファイル";
        public const string STR_TITLE_EXECMODE = "実行モード";
        public const string STR_TITLE_OPENDLG_CSV = "CSVファイルの指定";
        /// <summary>
        /// Each filter string alternates display text and a file pattern, separated by "|".
        /// "CSV…(*.csv)|*.csv|すべてのファイル(*.*)|*.*" is two pairs: CSV files, then all files. The
        /// segment count must stay even. An odd count leaves a description without a pattern, which
        /// dialog filter parsers reject.
        /// </summary>
        public const string STR_FILTER_CSV = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

        public const string STR_TITLE_OPENDLG_CSV_SOURCE = "基ファイルの指定";
        /// <summary>
        /// STR_FILTER_CSV_TXT_SOURCE splits into six segments, giving three pairs: base file *.csv,
        /// text *.txt and all files *.*. When a caller selects an entry by number, the number
        /// refers to these pairs in order. Inserting a pair in the middle therefore shifts every
        /// entry after it.
        /// </summary>
        public const string STR_FILTER_CSV_SOURCE = "基ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        public const string STR_FILTER_CSV_TXT_SOURCE = "基ファイル(*.csv)|*.csv|TXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";     //[Rev.4.2] No 190: 外部連携対応 (2012.01.17.)__ 
        /// <summary>
        /// Extension constants include the leading dot, as Path.GetExtension returns it. For
        /// example, Path.GetExtension("a.csv") gives ".csv", which equals STR_EXTENSION_CSV.
        /// Comparisons with an ordinal operator are case-sensitive, so ".CSV" does not match unless
        /// the comparison ignores case.
        /// </summary>
        public const string STR_EXTENSION_CSV = ".csv";
        public const string STR_TITLE_OPENDLG_CSV_APPEND = "連結用ファイルの指定";
        public const string STR_FILTER_CSV_APPEND = "連結用ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        public const string STR_FILTER_CSV_TXT_APPEND = "連結用ファイル(*.csv)|*.csv|TXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*"; //[Rev.4.2] No 190: 外部連携対応 (2012.01.17.)__ 
        public const string STR_TITLE_OPENDLG_TXT = "TXTファイルの指定";
        public const string STR_FILTER_TXT = "TXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
        public const string STR_TITLE_FILE_TXT = "テキストファイル";
        public const string STR_TITLE_OPENDLG_TXT_SOURCE = "テキストファイルの指定";
        public const string STR_FILTER_TXT_SOURCE = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_TXT = ".txt";

        public const string STR_TITLE_FILE_EXPORT = "出力ファイル";
        public const string STR_TITLE_OPENDLG_CSV_EXPORT = "出力ファイルの指定";
        /// <summary>
        /// These are filters for the output file, the master file and the selection-condition file.
        /// Each has the same two-pair shape as STR_FILTER_CSV, differing only in its description
        /// text. All of them accept *.csv first and then every file.
        /// </summary>
        public const string STR_FILTER_CSV_EXPORT = "出力ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

        public const string STR_TITLE_OPENDLG_CSV_MASTER = "マスターファイルの指定";
        public const string STR_FILTER_CSV_MASTER = "マスターファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        public const string STR_TITLE_OPENDLG_CSV_WEBBTN_MASTER = "選択条件ファイルの指定";
        public const string STR_FILTER_CSV_WEBBTN_MASTER = "選択条件ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

        #region Excel出力用テンプレートダイアログ

        /// <summary>
        /// The template filter has a single pair, *.dtmx, with no all-files fallback. Dialogs using
        /// it therefore list only .dtmx files, unlike most other filters here, which end with
        /// "*.*". STR_EXTENSION_THEME repeats the same extension with its dot.
        /// </summary>
        public const string STR_TITLE_FILE_THEME = "テンプレートファイル";
        public const string STR_TITLE_OPENDLG_THEME = "テンプレートファイルの指定";
        public const string STR_FILTER_THEME = "テンプレートファイル(*.dtmx)|*.dtmx";
        public const string STR_EXTENSION_THEME = ".dtmx";

        #endregion       

        #region DataNatureデータ       
        /// <summary>
        /// This group covers the original file type, .xdsf, which has a caption, a dialog title and
        /// a two-pair filter. STR_TITLE_ACTION_TYPE further down labels the job's action. Its
        /// choices appear as STR_TITLE_ACTIONTYPE_FILE_OUTPUT, _ALERT_CHECK and _ALL in the
        /// original file output group.
        /// </summary>
        public const string STR_TITLE_FILE_DATANATURE = "オリジナルファイル";
        public const string STR_TITLE_OPENDLG_DATANATURE = "オリジナルファイルの指定";
        public const string STR_FILTER_DATANATURE = "オリジナルファイル(*.xdsf)|*.xdsf|すべてのファイル(*.*)|*.*";

        public const string STR_EXTENSION_DATANATURE = ".xdsf";


        //[Rev.4.2 No.195 出力対象切り替え対応 2012.03.05]__↓
        public const string STR_TITLE_ACTION_TYPE = "ジョブの動作";
        //[Rev.4.2 No.195 出力対象切り替え対応 2012.03.05]__↑
        #endregion


        #region Excel Book ダイアログ Rev4.2_No.198 2012.02.17 追加

        public const string STR_TITLE_INSERT_DAY = "作成日";
        /// <summary>
        /// These are captions for the workbook dialog: created date, updated date and sheet name.
        /// The hierarchy labels read as output method, output range and output target.
        /// </summary>
        public const string STR_TITLE_UPDATE_DAY = "更新日";
        public const string STR_TITLE_EXCEL_SHEET = "シート名";
        public const string STR_TITLE_HierarchyKind = "出力方法";                    //[Rev.4.2] No197階層対応追加 2012.03.16.__
        public const string STR_TITLE_HierarchyRange = "出力範囲";//                   No197階層対応追加 2012.03.16.__

        public const string STR_TITLE_ExportExcelKind = "出力対象";                   //No197階層対応追加 2012.03.16.__

        //[rev.2012.05.08 Excelテンプレートファイル読み込み不具合対応]__↓  ※「条件入力領域,Excelテンプレートファイル,オリジナルファイル出力」「Excelブックの指定,Excelテンプレートファイルの指定,データ抽出」の4か所で使用 
        public const string STR_TITLE_EXCEL_TEMPLATE = "Excelテンプレートファイル";

        //[rev.2012.05.08 Excelテンプレートファイル読み込み不具合対応]__↑
        public const string STR_TITLE_CSS = "CSSファイル";


        #endregion

        #region パスワード設定ダイアログ～条件画面作成            //[Rev.4.2 No.67_PDF印刷追加対応] 2012.02.27.__↓
        /// <summary>
        /// These are captions for the output-file and password dialogs. STR_TITLE_PASSWORD and
        /// STR_TITLE_PASSWORD_DEFAULT carry the same text "パスワード". The owner and user password
        /// defaults match STR_TITLE_OWNER_PASSWORD and STR_TITLE_USER_PASSWORD in the PDF group.
        /// The APPLY_DEF choices read as "set a common password" and "set per template".
        /// </summary>
        public const string STR_TITLE_OUTPUT_SETTING = "出力ファイルの設定";
        public const string STR_TITLE_PASSWORD = "パスワード";
        public const string STR_TITLE_PASSWORD_DEFAULT = "パスワード";
        public const string STR_TITLE_OWNER_PASSWORD_DEFAULT = "オーナーパスワード";
        public const string STR_TITLE_USER_PASSWORD_DEFAULT = "ユーザーパスワード";
        public const string STR_TITLE_PASSWORD_SETTING = "パスワードの設定";
        public const string STR_TITLE_APPLY_DEF_PASSWORD = "パスワードの設定方法";
        public const string STR_TITLE_APPLY_DEF_PASSWORD_DO = "共通のパスワードに設定";
        public const string STR_TITLE_APPLY_DEF_PASSWORD_NONE = "テンプレート毎に設定";
        public const string STR_TITLE_THEME_SETTING = "テンプレート毎の設定";
        //[Rev.4.2 No.67_PDF印刷追加対応] 2012.02.27.__↑

        //[Rev.4.2 No.90 2012.02.21.]__↓
        public const string STR_TITLE_ContinuousDisplayDataFlag = "集計項目名を連続表示する";
        /// <summary>
        /// These are checkbox captions. They read as: output item names, omit duplicate data in
        /// column items, and wrap character data in double quotation marks. The caption before them
        /// reads as showing summary item names continuously.
        /// </summary>
        public const string STR_TITLE_OutputColumnName = "項目名称を出力する";

        //[Rev.4.2 No.200 2012.03.09.]
        public const string STR_TITLE_ExcludeSameDataFlag = "列項目の重複データを省略する";

        public const string STR_TITLE_DoubleQuotationFlag = "文字データをダブルクォーテーションで括る";
        //[Rev.4.2 No.90 2012.02.21.]__↑

        public const string STR_TITLE_UTILIZATION_FORM = "利用形態";
        /// <summary>
        /// These are captions for the condition screen: the template to use, the group to use, and
        /// where the condition input area sits. Its two placement choices read as above the button
        /// area and below it. The two _DEFAULTDISP captions make the condition area and the
        /// table-filter area expanded by default.
        /// </summary>
        public const string STR_TITLE_USE_TEMPLATE = "使用するテンプレート";
        public const string STR_TITLE_USE_BTNCLASSGRP = "使用するグループ";
        public const string STR_TITLE_CNDINPUTAREA_LOCATION = "条件入力領域の配置";

        public const string STR_TITLE_CNDINPUTAREA_LOCATION_TOP = "ボタン領域の上に表示する";

        public const string STR_TITLE_CNDINPUTAREA_LOCATION_BOTTOM = "ボタン領域の下に表示する";

        public const string STR_TITLE_CNDINPUTAREA_DEFAULTDISP = "条件入力領域を展開した状態をデフォルトとする";

        public const string STR_TITLE_AUTOFILTERAREA_DEFAULTDISP = "テーブルフィルター領域を展開した状態をデフォルトとする";

        /// <summary>
        /// These two formats differ only in the colon. STR_TITLE_FORMAT appends a half-width ":"
        /// and STR_TITLE_FORMAT_FULLSIZE appends the full-width "：". For example, formatting "ID"
        /// gives "ID:" or "ID：". STR_HYPHEN is an ASCII hyphen-minus and differs from the single
        /// dash-like character held by MSG_COMMON_0019.
        /// </summary>
        public const string STR_TITLE_FORMAT = "{0}:";
        public const string STR_TITLE_FORMAT_FULLSIZE = "{0}：";
        public const string STR_ON = "ON";
        public const string STR_HYPHEN = "-";


        public const string STR_TITLE_FILE_BACKUP = "出力ファイルのバックアップ";

        #region セキュリティ情報グループ文字列
        /// <summary>
        /// These are security group names. STR_TITLE_GROUP_Administrators and
        /// STR_TITLE_FUNC_BUTTON_Administrators carry the same text, and so do the two "Users"
        /// constants. They are still separate constants, so the group list and the function-button
        /// list can diverge. STR_COMMENT_GROUP_AllUsers is the comment text for the All Users
        /// group.
        /// </summary>
        public const string STR_TITLE_GROUP_Administrators = "Administrators";
        public const string STR_TITLE_GROUP_Users = "Users";
        public const string STR_TITLE_GROUP_AllUsers = "All Users";
        public const string STR_COMMENT_GROUP_AllUsers = "DataNatureの全ユーザーグループです。";
        public const string STR_TITLE_FUNC_BUTTON_Administrators = "Administrators";
        public const string STR_TITLE_FUNC_BUTTON_Users = "Users";

        public const string STR_TITLE_USER_NAME = "ユーザー名";
        public const string STR_LABEL_USER_NAME = "ユーザー名：";
        public const string STR_TITLE_FULL_NAME = "フルネーム";
        public const string STR_LABEL_FULL_NAME = "フルネーム：";
        public const string STR_TITLE_CUserPropertyDlg = "ユーザーのプロパティ";
        public const string STR_TITLE_IS_INVALIDE_USER = "無効にする";

        /// <summary>
        /// These are authority captions: the heading, its full-width-colon label, and three levels
        /// reading as administrator, ordinary user and invalid. STR_TITLE_AUTHORITY_INVALID carries
        /// the same "無効" as STR_TITLE_INVALID.
        /// </summary>
        public const string STR_TITLE_AUTHORITY = "権限";
        public const string STR_LABEL_AUTHORITY = "権限：";
        public const string STR_TITLE_AUTHORITY_ADMIN = "管理者";
        public const string STR_TITLE_AUTHORITY_USER = "一般ユーザー";
        public const string STR_TITLE_AUTHORITY_INVALID = "無効";

        /// <summary>
        /// These are captions for the group property dialog: group name, members, add member,
        /// delete member, select user and select group. Each TITLE and LABEL pair again differs
        /// only by the trailing full-width colon.
        /// </summary>
        public const string STR_TITLE_CGroupPropertyDlg = "グループのプロパティ";
        public const string STR_TITLE_GROUP_NAME = "グループ名";
        public const string STR_LABEL_GROUP_NAME = "グループ名：";
        public const string STR_TITLE_MEMBER = "所属メンバー";
        public const string STR_LABEL_MEMBER = "所属メンバー：";
        public const string STR_TITLE_ADD_MEMBER = "メンバーの追加";
        public const string STR_TITLE_DEL_MEMBER = "メンバーの削除";
        public const string STR_TITLE_SELECT_USER = "ユーザーの選択";
        public const string STR_TITLE_SELECT_GROUP = "グループの選択";
        #endregion

        #region 機能ボタン設定文字列
        /// <summary>
        /// These are function-button, data-filter and table-filter captions. Each follows the same
        /// pattern as the others in this class: a title, then a label that is the title plus "：".
        /// </summary>
        public const string STR_TITLE_CFuncButtonPropertyDlg = "機能ボタン設定のプロパティ";
        public const string STR_TITLE_FUNCBUTTON_NAME = "機能ボタン名";
        public const string STR_LABEL_FUNCBUTTON_NAME = "機能ボタン名：";
        public const string STR_TITLE_SELECT_FUNCBUTTON_NAME = "機能ボタンの選択";
        #endregion

        #region データフィルター設定文字列
        public const string STR_TITLE_FILTER_NAME = "データフィルター名";
        public const string STR_LABEL_FILTER_NAME = "データフィルター名：";
        #endregion

        #region テーブルフィルター設定文字列
        public const string STR_TITLE_AUTOFILTER_NAME = "テーブルフィルター名";
        public const string STR_LABEL_AUTOFILTER_NAME = "テーブルフィルター名：";
        #endregion

        public const string STR_MSG_BLANK_IMPORT_FILE = "インポートファイルを指定してください。";

        /// <summary>
        /// These two checkbox captions read as enabling upload to the public folder and enabling
        /// the parameter-file creation feature. STR_MSG_BLANK_IMPORT_FILE just above asks the user
        /// to specify an import file.
        /// </summary>
        public const string STR_TITLE_IS_UploadToPublicFolder = "DataNature Smart フォルダーへのアップロードを有効にする";
        public const string STR_TITLE_IS_CreateParameterFile = "パラメーターファイル作成機能を有効にする";

        #region 管理ツール_データ抽出ジョブ作成
        /// <summary>
        /// These are the extract-job dialog strings. The extraction condition file uses the .ecox
        /// extension, in a two-pair filter with a caption and a property-dialog title.
        /// STR_TITLE_CExtractSettingEditor reads as "extraction condition settings".
        /// </summary>
        public const string STR_TITLE_OPENDLG_SPX = "抽出条件ファイルの指定";
        public const string STR_FILTER_SPX = "抽出条件ファイル(*.ecox)|*.ecox|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_SPX = ".ecox";

        public const string STR_TITLE_CExtractPropertyDlg = "データ抽出設定のプロパティ";
        public const string STR_TITLE_CExtractSettingEditor = "抽出条件設定";

        public const string STR_TITLE_FILE_SPX = "抽出条件ファイル";
        #endregion

        #region 管理ツール_データ加工ジョブ作成
        /// <summary>
        /// The processing condition filter lists two patterns in one entry, "*.clex;*.cle", where
        /// the semicolon separates patterns inside a single display pair. Both extensions therefore
        /// show under one choice. STR_EXTENSION_CLE names only ".cle", so a test against it alone
        /// accepts only the shorter extension.
        /// </summary>
        public const string STR_TITLE_OPENDLG_CLE = "加工条件ファイルの指定";
        public const string STR_FILTER_CLE = "加工条件ファイル(*.clex,*.cle)|*.clex;*.cle|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_CLE = ".cle";

        public const string STR_TITLE_CCleansingPropertyDlg = "データ加工設定のプロパティ";
        public const string STR_TITLE_CCleansingDlgEditor = "加工条件設定";

        public const string STR_TITLE_FILE_CLE = "加工条件ファイル";
        #endregion

        #region 管理ツール_ファイル加工ジョブ作成
        /// <summary>
        /// These are file-processing captions: base file information, delimiter, character code,
        /// line-break code, handling of item names, item name row and cache table.
        /// STR_TITLE_SeparatorCode and STR_TITLE_DELIMITER_KIND share the text "区切り文字".
        /// STR_TITLE_NewLineCode and STR_TITLE_LineFeedCodeKind share "改行コード".
        /// </summary>
        public const string STR_TITLE_BaseFileInfo = "基ファイル情報設定";
        public const string STR_TITLE_SeparatorCode = "区切り文字";                                     //No464対応 2012.07.20.
        public const string STR_TITLE_EncodeType = "文字コード";
        public const string STR_TITLE_NewLineCode = "改行コード";
        public const string STR_TITLE_ItemHeaderType = "項目名称の扱い";
        public const string STR_TITLE_ItemHeaderRowNo = "項目名称行";
        public const string STR_TITLE_UseCashTable = "キャッシュテーブル";      //No.64_テーブル設定対応_加工対象ﾌｧｲﾙ大順序対応

        public const string STR_TITLE_CSummaryPropertyDlg = "ファイル加工設定のプロパティ";
        /// <summary>
        /// The processing method has two display choices, reading as record summary and file split.
        /// These are the display counterparts of the ini TYPE values SUMMARIZE and CLASSIFY, but
        /// nothing here maps one to the other. The delimiter choices read as comma and tab, while
        /// their ini values are COMMA and TAB.
        /// </summary>
        public const string STR_TITLE_SummaryKind = "処理方法";                                     //[rev.3.9.0] No370
        public const string STR_TITLE_SUMMARY_KIND_SUMMARY = "レコード集計";
        public const string STR_TITLE_SUMMARY_KIND_SPLIT = "ファイル分割";
        public const string STR_TITLE_ColumnRecordExists = "項目行の有無";      //No464対応 2012.07.20.
        public const string STR_TITLE_DELIMITER_KIND = "区切り文字";                                //No464対応 2012.07.20.
        public const string STR_TITLE_DELIMITER_KIND_COMMA = "カンマ";
        public const string STR_TITLE_DELIMITER_KIND_TAB = "タブ";
        public const string STR_TITLE_LineFeedCodeKind = "改行コード";//         No464対応 2012.07.20.
        public const string STR_TITLE_LINE_FEEDCODE_KIND_CRLF = "CRLF";
        public const string STR_TITLE_LINE_FEEDCODE_KIND_LF = "LF";
        public const string STR_TITLE_LINE_FEEDCODE_KIND_CR = "CR";
        /// <summary>
        /// The EXPORT and NOT_EXPORT texts read as "do" and "do not", used with
        /// STR_TITLE_ExportSummaryCount. The naming-kind choices read as sequential numbering and
        /// reference form. The same "する"/"しない" pair recurs under several other names further down.
        /// </summary>
        public const string STR_TITLE_ExportSummaryCount_EXPORT = "する";
        public const string STR_TITLE_ExportSummaryCount_NOT_EXPORT = "しない";
        public const string STR_TITLE_ProcTargetColumns = "処理対象項目";
        public const string STR_TITLE_CalcTargetColumns = "集計対象項目";
        public const string STR_TITLE_ExportSummaryCount = "集計結果レコード件数の出力";
        public const string STR_TITLE_MaxExportFiles = "最大出力ファイル数";
        public const string STR_TITLE_NamingKind = "出力ファイル作成方法";
        public const string STR_TITLE_NamingKind_CONSECUTIVE = "連番形式";
        public const string STR_TITLE_NamingKind_REFERENCE = "参照形式";
        public const string STR_TITLE_DefaultFileName = "出力ファイル基準文字列";
        public const string STR_TITLE_FolderExport = "出力フォルダ";

        /// <summary>
        /// This text ends with a lone "\n" rather than the "\r\n" used by the MSG_ constants.
        /// Anything appended after it therefore begins on a new line separated by a line feed only.
        /// </summary>
        public const string STR_ERR_FILE_OPEN = "ファイルの読み込みに失敗しました。ファイルと管理ツールの設定を確認してください\n"; //[Rev.5.4 No.480 2012/09/03]

        #endregion

        #region 管理ツール_データ連結ジョブ作成
        /// <summary>
        /// The labels pad the label text with U+3000 ideographic spaces before the formula.
        /// "データ連結(アペンド)" has 11 characters followed by 7 spaces, while "データ結合(マッチング)" has 12
        /// followed by 6. Both reach 18 characters, so A+C and AxB start in the same column in a
        /// fixed-width font. Changing a label's length means changing its padding to keep that.
        /// </summary>
        public const string STR_TITLE_CAppendPropertyDlg = "データ連結設定のプロパティ";
        public const string STR_TITLE_APPEND_KIND = "処理方法";
        public const string STR_TITLE_APPEND_KIND_APPEND = "データ連結(アペンド)\u3000\u3000\u3000\u3000\u3000\u3000\u3000A+C";     //No470対応 2012.08.08.
        public const string STR_TITLE_APPEND_KIND_JOIN = "データ結合(マッチング)\u3000\u3000\u3000\u3000\u3000\u3000AxB";     //No470対応 2012.08.08.

        /// <summary>
        /// These three mixed modes read as: join result followed by the append file, (AxB)+C;
        /// append file followed by the join result, C+(AxB); and appended result joined with the
        /// master, (A+C)xB. The letters match the STR_TITLE_CATEGORY_PATH_ captions: A is the base
        /// file, B the master file and C the append file.
        /// </summary>
        public const string STR_TITLE_APPEND_KIND_PLUS_APPEND = "結合結果に連結用ファイルを連結\u3000\u3000(AxB)+C"; //[rev.3.9.0] No361 __↑ 2011.10.24
        public const string STR_TITLE_APPEND_KIND_APPEND_PLUS = "連結用ファイルに結合結果を連結\u3000\u3000C+(AxB)"; //[rev.3.9.0] No361 2011.10.24
        public const string STR_TITLE_APPEND_KIND_JOIN_PLUS = "連結結果とマスターファイルの結合\u3000\u3000(A+C)xB"; //[rev.3.9.0] No361 2011.10.24
        /// <summary>
        /// These are matching and ordering captions. The three matching kinds read as left join,
        /// equal join and mismatch. The three output orders follow the link item's data, the base
        /// file's record order or the master file's record order. STR_TITLE_MATCHING_KIND and
        /// STR_TITLE_APPEND_KIND share the text "処理方法".
        /// </summary>
        public const string STR_TITLE_MATCHING_KIND = "処理方法";
        public const string STR_TITLE_MATCHING_KIND_LEFT = "左結合";
        public const string STR_TITLE_MATCHING_KIND_EQUAL = "等結合";
        public const string STR_TITLE_MATCHING_KIND_NOTEQ = "不一致";                               //No464対応 2012.07.20.
        public const string STR_TITLE_EXPORT_ORDER_MATCHING = "関連付け項目データ順";
        public const string STR_TITLE_EXPORT_ORDER_SOURCE = "基ファイルレコード順";
        public const string STR_TITLE_EXPORT_ORDER_MASTER = "マスターファイルレコード順";
        public const string STR_TITLE_RELATION_COLUMNS = "関連付け項目";
        public const string STR_TITLE_FILE_APPEND = "連結用ファイル";                               //No464対応 2012.07.20.
        public const string STR_TITLE_FILE_MASTER = "マスターファイル";
        public const string STR_TITLE_SELECT_COL_SOURCE = "基ファイルの項目";
        public const string STR_TITLE_SELECT_COL_MASTER = "マスターファイルの項目";
        public const string STR_TITLE_EXPORT_ORDER = "並び替え";
        public const string STR_TITLE_EXPORT_COLUMNS = "出力項目";

        /// <summary>
        /// The category captions are prefixed with "A.", "B." and "C.". These are the same letters
        /// used in the formulas of the APPEND_KIND labels, so the prefixes and the formulas must
        /// change together.
        /// </summary>
        public const string STR_TITLE_CATEGORY_PATH_SOURCE = "A. 基ファイルの設定";
        public const string STR_TITLE_CATEGORY_PATH_MASTER = "B. マスターファイルの設定";
        public const string STR_TITLE_CATEGORY_PATH_APPEND = "C. 連結用ファイルの設定";                     //[rev.3.9.0] No364

        public const string STR_TITLE_CATEGORY_RELATION = "関連付け";
        public const string STR_TITLE_CATEGORY_EXPORT = "出力ファイルの設定";

        #region データ結合
        /// <summary>
        /// The data-matching dialog names files by short codes: BF for the base file and M1 to M5
        /// for up to five master files. Each file caption repeats its code as a prefix, for example
        /// "M3." in STR_TITLE_FILE_MASTER3, so the code and its caption must be kept in step. There
        /// are five relation settings, numbered 設定1 to 設定5, matching the five masters. The category
        /// captions here use digits 1. to 4. instead of letters.
        /// </summary>
        public const string STR_TITLE_DataMatchingPropertyDlg = "データ結合設定のプロパティ";

        public const string STR_TITLE_SELECT_COL_SOURCE1 = "BF";
        public const string STR_TITLE_SELECT_COL_MASTER1 = "M1";
        public const string STR_TITLE_SELECT_COL_MASTER2 = "M2";
        public const string STR_TITLE_SELECT_COL_MASTER3 = "M3";
        public const string STR_TITLE_SELECT_COL_MASTER4 = "M4";
        public const string STR_TITLE_SELECT_COL_MASTER5 = "M5";
        public const string STR_TITLE_FILE_ALL = "全ファイル";
        public const string STR_TITLE_FILE_BFSOURCE = "BF.基ファイル";
        public const string STR_TITLE_ColumnRecordExists_SOURCE = "BF.項目行の有無";
        public const string STR_TITLE_FILE_MASTER1 = "M1.マスターファイル1";
        public const string STR_TITLE_FILE_MASTER2 = "M2.マスターファイル2";
        public const string STR_TITLE_FILE_MASTER3 = "M3.マスターファイル3";
        public const string STR_TITLE_FILE_MASTER4 = "M4.マスターファイル4";
        public const string STR_TITLE_FILE_MASTER5 = "M5.マスターファイル5";
        public const string STR_TITLE_ColumnRecordExists_MASTER1 = "M1.項目行の有無";
        public const string STR_TITLE_ColumnRecordExists_MASTER2 = "M2.項目行の有無";
        public const string STR_TITLE_ColumnRecordExists_MASTER3 = "M3.項目行の有無";
        public const string STR_TITLE_ColumnRecordExists_MASTER4 = "M4.項目行の有無";
        public const string STR_TITLE_ColumnRecordExists_MASTER5 = "M5.項目行の有無";

        public const string STR_TITLE_CATEGORY_PATH_SOURCE_DATA_MATCHING = "1.基ファイルの設定";
        public const string STR_TITLE_CATEGORY_PATH_MASTER_DATA_MATCHING = "2.マスターファイルの設定";
        public const string STR_TITLE_CATEGORY_RELATION_DATA_MATCHING = "3.関連付け";
        public const string STR_TITLE_RelationSetting1 = "設定1";
        public const string STR_TITLE_RelationSetting2 = "設定2";
        public const string STR_TITLE_RelationSetting3 = "設定3";
        public const string STR_TITLE_RelationSetting4 = "設定4";
        public const string STR_TITLE_RelationSetting5 = "設定5";
        public const string STR_TITLE_CATEGORY_EXPORT_DATA_MATCHING = "4.出力ファイルの設定";
        #endregion

        #region ファイル統合
        /// <summary>
        /// The file merge dialog adds NF and AF codes. Its section caption uses "2." numbering,
        /// like the data-matching categories. STR_TITLE_ColumnType_SOURCE carries the same "基ファイル"
        /// as STR_TITLE_FILE_SOURCE, and NEW_COLUMN reads as "added item".
        /// </summary>
        public const string STR_TITLE_FileAppendPropertyDlg = "ファイル統合のプロパティ";

        public const string STR_TITLE_SELECT_COL_NEWITEM = "NF";
        public const string STR_TITLE_SELECT_COL_APPEND = "AF";

        public const string STR_TITLE_CATEGORY_PATH_APPEND_FILE_APPEND = "2.連結用ファイルの設定";

        public const string STR_TITLE_ColumnType_SOURCE = "基ファイル";
        public const string STR_TITLE_ColumnType_NEW_COLUMN = "追加項目";

        #endregion
        #endregion

        #region 管理ツール_オリジナルファイル出力ジョブ作成

        /// <summary>
        /// These are original-file output captions. The export choices read as "do not output" and
        /// "output". The option and cooperation labels name title text, target data information,
        /// unit, row and column hierarchy counts and names, display mode, and summary key count and
        /// position.
        /// </summary>
        public const string STR_TITLE_HIERARCHY_SETTING_DO = "する";//       Rev.4.2 階層対応対応追加対応 2012.02.24
        public const string STR_TITLE_HIERARCHY_SETTING_NONE = "しない";//  Rev.4.2 階層対応対応追加対応 2012.02.24
        public const string STR_TITLE_NOT_EXPORT = "出力しない";
        public const string STR_TITLE_EXPORT = "出力する";
        public const string STR_TITLE_OPTION_EXPORT = "付加情報";
        public const string STR_TITLE_OPTION_EXPORT_Title = "表題文字列";
        public const string STR_TITLE_OPTION_EXPORT_DataInfo = "対象データ情報";
        public const string STR_TITLE_OPTION_EXPORT_Unit = "単位";
        //[rev.2011.11.08] 
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION = "連携用オプション";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_RowCount = "集計表の行階層数";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_ColCount = "集計表の列階層数";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_RowName = "集計表の行層項目名";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_ColName = "集計表の列層項目名";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_Title = "表題文字列";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_DataInfo = "対象データ情報";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_Mode = "表示モードの種別";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_KeyCount = "集計キーの項目数";
        public const string STR_TITLE_OPTION_EXPORT_FOR_COOPERATION_KeyPos = "集計キー項目の位置";
        //[rev.2011.11.08] 
        public const string STR_TITLE_EXECMODE_NORMAL = "通常";
        /// <summary>
        /// STR_TITLE_EXECMODE_ONMEMORY reads as on-memory and is paired with the NORMAL mode just
        /// above it. The three action types read as file output only, alert check only, and both.
        /// </summary>
        public const string STR_TITLE_EXECMODE_ONMEMORY = "オンメモリ";

        public const string STR_TITLE_CExportDataNaturePropertyDlg = "オリジナルファイル出力設定のプロパティ";

        public const string STR_TITLE_EXECUTE_NEW_TEMPLATE = "追加テンプレートを自動的にチェック対象に加える";
        //[rev.3.9.0 No.387] 2012.04.18 出力対象変更 No.387対応  ←ここから
        public const string STR_TITLE_ACTIONTYPE_FILE_OUTPUT = "ファイルの出力のみ行う";
        public const string STR_TITLE_ACTIONTYPE_ALERT_CHECK = "アラートのチェックのみ行う";
        //[rev.3.9.0 No.387] 2012.04.18 出力対象変更 No.387対応  ←ここまで
        public const string STR_TITLE_ACTIONTYPE_ALL = "両方とも行う";
        #endregion

        #region 管理ツール_Excelファイル出力ジョブ作成
        /// <summary>
        /// These are workbook output strings. The filter's first pair is .xlsx and its second is
        /// the 97-2003 .xls format. It has no all-files pair, unlike the template filter just
        /// below. The default extension is .xlsx, with .xls kept as a separate constant, so a test
        /// for either format must check both.
        /// </summary>
        public const string STR_TITLE_FILE_EXCEL = "Excelブック";
        public const string STR_TITLE_CExportExcelPropertyDlg = "Excelファイル出力設定のプロパティ";

        public const string STR_TITLE_OPENDLG_EXCEL = "Excelブックの指定";
        public const string STR_FILTER_EXCEL = "Excelブック(*.xlsx)|*.xlsx|Exce 97-2003 ブック(*.xls)|*.xls";
        public const string STR_EXTENSION_EXCEL = ".xlsx";
        public const string STR_EXTENSION_EXCEL_2003 = ".xls";

        public const string STR_TITLE_OPENDLG_EXCEL_TEMPLATE = "Excelテンプレートの指定";
        public const string STR_FILTER_EXCEL_TEMPLATE = "Excelテンプレート(*.xltx)|*.xltx|Exce 97-2003 テンプレート(*.xlt)|*.xlt|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_EXCEL_TEMPLATE = ".xltx";
        public const string STR_EXTENSION_EXCEL_TEMPLATE_2003 = ".xlt";

        /// <summary>
        /// These are template choices. The default template caption and the question whether to use
        /// it take the "する"/"しない" answers. The export-book choices read as save everything in one
        /// book or save per template.
        /// </summary>
        public const string STR_TITLE_DEF_TEMPLATE = "Excelテンプレート(デフォルト)";
        //Excelテンプレート(デフォルト)を使用する
        public const string STR_TITLE_APPLY_DEF_TEMPLATE = "Excelテンプレート(デフォルト)を使用する";
        public const string STR_TITLE_APPLY_DEF_TEMPLATE_DO = "する";
        public const string STR_TITLE_APPLY_DEF_TEMPLATE_NONE = "しない";

        public const string STR_TITLE_EXPORT_KIND = "利用形態";
        public const string STR_TITLE_EXPORT_BOOK = "出力タイプ";
        public const string STR_TITLE_EXPORT_BOOK_DO = "ひとつにまとめて保存";
        public const string STR_TITLE_EXPORT_BOOK_NONE = "テンプレート毎に保存";
        public const string STR_TITLE_EXCELBOOK = "出力ファイル";

        /// <summary>
        /// DEF_StartCell "A1" is a cell reference in column letter plus row number form. It is the
        /// first column of the first row and serves as the default start for output, labelled by
        /// STR_TITLE_StartCell.
        /// </summary>
        public const string STR_TITLE_StartCell = "データ開始位置";        //No.201_Excel機能強化対応_出力開始位置指定対応
        public const string DEF_StartCell = "A1";//No.201_Excel機能強化対応_出力開始位置指定対応
        #endregion

        #region 管理ツール_CSVファイル出力ジョブ作成
        public const string STR_TITLE_CExportCsvPropertyDlg = "CSVファイル出力設定のプロパティ";
        #endregion

        #region 管理ツール_PDFファイル出力ジョブ作成
        /// <summary>
        /// These are PDF output strings. The yes/no texts again use "する"/"しない". The labels read as
        /// paper size, enable security, owner and user passwords, encryption, copy, edit and print,
        /// and the document title, author, subtitle and keyword fields. STR_TITLE_PDF_PASSWORD_READ
        /// and _SAVE read as the password to open the file and the password to change its security
        /// settings.
        /// </summary>
        public const string STR_TITLE_FILE_PDF = "PDFファイル";

        public const string STR_TITLE_CExportPdfPropertyDlg = "PDFファイル出力設定のプロパティ";

        public const string STR_TITLE_OPENDLG_PDF = "PDFファイルの指定";
        public const string STR_FILTER_PDF = "PDFファイル(*.pdf)|*.pdf|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_PDF = ".pdf";

        public const string STR_TITLE_SETTING_SECURE_DO = "する";
        public const string STR_TITLE_SETTING_SECURE_NONE = "しない";
        public const string STR_TITLE_PAPER_SIZE = "用紙サイズ";
        public const string STR_TITLE_VALID_SECURITY = "セキュリティ設定を有効にする";
        public const string STR_TITLE_OWNER_PASSWORD = "オーナーパスワード";
        public const string STR_TITLE_USER_PASSWORD = "ユーザーパスワード";
        public const string STR_TITLE_ENCRYPTION = "暗号化";
        public const string STR_TITLE_COPY = "コピー";
        public const string STR_TITLE_EDIT = "編集";
        public const string STR_TITLE_PRINT = "印刷";
        public const string STR_TITLE_PDF_TITLE = "タイトル";
        public const string STR_TITLE_PDF_CREATOR = "作成者";
        public const string STR_TITLE_PDF_SUBJECT = "サブタイトル";
        public const string STR_TITLE_PDF_KEYWORD = "キーワード";
        public const string STR_TITLE_PDF_SECURITY = "セキュリティ設定を行う";
        public const string STR_TITLE_PDF_PASSWORD_READ = "PDFファイルを開くパスワード";
        public const string STR_TITLE_PDF_PASSWORD_SAVE = "セキュリティ設定変更パスワード";

        /// <summary>
        /// The print setting offers three captions: disable printing, high resolution and low
        /// resolution. The text-copy setting is a yes/no choice using the same "する"/"しない" pair as
        /// the other switches.
        /// </summary>
        public const string STR_TITLE_SETTING_PRINT = "印刷設定";
        public const string STR_TITLE_SETTING_PRINT_NONE = "印刷を無効にする";
        public const string STR_TITLE_SETTING_PRINT_HIGH = "高解像度";
        public const string STR_TITLE_SETTING_PRINT_LOW = "低解像度";
        public const string STR_TITLE_SETTING_TEXT_COPY = "テキストコピーを有効にする";
        public const string STR_TITLE_SETTING_TEXT_COPY_DO = "する";
        public const string STR_TITLE_SETTING_TEXT_COPY_NONE = "しない";
        #endregion

        #region 管理ツール_Htmlファイル出力ジョブ作成
        /// <summary>
        /// These are HTML output strings with .html and .css two-pair filters. STR_TITLE_FOLDER_CSS
        /// names the CSS folder. STR_TITLE_CSS in the workbook group carries a different caption,
        /// "CSSファイル".
        /// </summary>
        public const string STR_TITLE_FILE_HTML = "HTMLファイル";
        public const string STR_TITLE_CExportHtmlPropertyDlg = "HTMLファイル出力設定のプロパティ";
        public const string STR_TITLE_OPENDLG_HTML = "HTMLファイルの指定";
        public const string STR_FILTER_HTML = "HTMLファイル(*.html)|*.html|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_HTML = ".html";
        public const string STR_TITLE_FOLDER_CSS = "CSSフォルダー";
        public const string STR_TITLE_OPENDLG_CSS = "スタイルシートの指定";
        public const string STR_FILTER_CSS = "スタイルシート(*.css)|*.css|すべてのファイル(*.*)|*.*";
        public const string STR_EXTENSION_CSS = ".css";

        #endregion

        #region 管理ツール_Webファイル出力ジョブ作成
        /// <summary>
        /// The web report strings use two extensions, .pat and .pag. Their constant names read as
        /// part and page. STR_TITLE_WEBBTN_TEMPLATE_NAME is the caption for templates targeted by
        /// the web button.
        /// </summary>
        public const string STR_TITLE_CExportWebReportPropertyDlg = "Webレポート設定のプロパティ";
        public const string STR_EXTENSION_WEBREPORT_PART = ".pat";
        public const string STR_EXTENSION_WEBREPORT_PAGE = ".pag";

        public const string STR_TITLE_WEBBTN_TEMPLATE_NAME = "Webボタン対象テンプレート";//No.258_Webボタン対応_ひな形チェック画面に表示されるボタン名変更対応
        #endregion

        #region 管理ツール_ETL機能ジョブ作成
        /// <summary>
        /// These are ETL job captions. STR_TITLE_Desiner carries the English text "Designer...",
        /// where the trailing ellipsis marks a button that opens a further window. STR_LABEL_WahaID
        /// reads as "job to process".
        /// </summary>
        public const string STR_TITLE_CEtlPropertyDlg = "ETL機能のプロパティ";
        public const string STR_TITLE_WahaID = "ID";
        public const string STR_TITLE_Desiner = "Designer...";
        public const string STR_LABEL_WahaID = "処理対象ジョブ";
        #endregion

        #region 管理ツール_外部アプリケーションジョブ作成
        /// <summary>
        /// These are external application captions: the executable, its parameters, and the return
        /// codes for success and failure. Each title has a full-width-colon label twin, for example
        /// "実行プログラム" and "実行プログラム：".
        /// </summary>
        public const string STR_TITLE_CExAppPropertyDlg = "外部アプリケーション設定のプロパティ";
        public const string STR_TITLE_CExAppExecuteProgramSettingDlg = "実行プログラムの設定";
        public const string STR_LABEL_PathApp = "実行プログラム：";
        public const string STR_TITLE_PathApp = "実行プログラム";
        public const string STR_LABEL_Parameter = "パラメーター：";
        public const string STR_TITLE_Parameter = "パラメーター";
        public const string STR_TITLE_SelectApp = "プログラム選択...";

        public const string STR_TITLE_ReturnCodeSuccess = "処理成功時のリターンコード";
        public const string STR_TITLE_ReturnCodeError = "処理失敗時のリターンコード";
        public const string STR_LABEL_ReturnCodeSuccess = "処理成功時のリターンコード：";
        public const string STR_LABEL_ReturnCodeError = "処理失敗時のリターンコード：";
        #endregion

        #region 管理ツール_スケジュール作成
        /// <summary>
        /// These are schedule captions. The trigger choices read as once, daily, weekly and
        /// monthly. The week ordinals are "第 1" to "第 4" with a half-width space, followed by "最終"
        /// for the last week. The day names run Monday to Sunday.
        /// </summary>
        public const string STR_TITLE_CSchedulePropertyDlg = "スケジュールのプロパティ";
        public const string STR_TITLE_Schedule = "スケジュール";
        public const string STR_LABEL_SelectApp = "スケジュール：";
        public const string STR_TITLE_JobList = "使用されているジョブ";
        public const string STR_TITLE_TASK = "タスク名";
        public const string STR_TITLE_REGISTER_TASK = "タスクスケジュールの登録を行う";
        public const string STR_CBOX_ITEM_TRIGGER_ONECE = "1回のみ";
        public const string STR_CBOX_ITEM_TRIGGER_DAILY = "日単位";
        public const string STR_CBOX_ITEM_TRIGGER_WEEKLY = "週単位";
        public const string STR_CBOX_ITEM_TRIGGER_MONTHLY = "月単位";
        public const string STR_CBOX_ITEM_FIRST_WEEK = "第 1";
        public const string STR_CBOX_ITEM_SECOND_WEEK = "第 2";
        public const string STR_CBOX_ITEM_THIRD_WEEK = "第 3";
        public const string STR_CBOX_ITEM_FOURTH_WEEK = "第 4";
        public const string STR_CBOX_ITEM_LAST_WEEK = "最終";
        public const string STR_CBOX_ITEM_MONDAY = "月曜日";
        public const string STR_CBOX_ITEM_TUESDAY = "火曜日";
        public const string STR_CBOX_ITEM_WEDNESDAY = "水曜日";
        public const string STR_CBOX_ITEM_THURSDAT = "木曜日";
        public const string STR_CBOX_ITEM_FRIDAY = "金曜日";
        public const string STR_CBOX_ITEM_SATURDAY = "土曜日";
        public const string STR_CBOX_ITEM_SUNDAY = "日曜日";
        /// <summary>
        /// STR_TITLE_SECOND is the unit "秒" (seconds), placed after a numeric field. The flow
        /// captions read as flow priority settings, use the previous job's output file as the base
        /// file, and set the output file automatically.
        /// </summary>
        public const string STR_TITLE_USE_DEFAULT_SETTING = "ファイル出力オプション設定の既定値を利用する";  //[rev.2011.03.08]
        public const string STR_TITLE_SECOND = "秒";

        public const string STR_TITLE_gbTaskFlowSetting = "フロー優先設定";        //当面のTEST用追加 2011.05.19
        public const string STR_TITLE_chkboxAutoInputFile = "前のジョブの出力ファイルを基ファイルとして使用する";
        public const string STR_TITLE_chkboxAutoOutputFile = "出力ファイルを自動で設定する";
        #endregion

        #endregion

        #region エラーメッセージ文字列
        /// <summary>
        /// These are general messages. They read as: the name already exists, choose another; the
        /// specified job has been deleted, check the settings; and no matching job exists.
        /// </summary>
        public const string MSG_ERR_EXIST_SAME_ITME = "指定された名称は既に存在します。別の名称を指定してください。";
        public const string MSG_ERR_NOT_EXISTS_JOB = "【注意】指定されたジョブが削除されています。設定をご確認ください。";
        public const string MSG_INFORMATION_NOT_FIND_JOB = "該当するジョブは存在しません。";
        #endregion

        #region 共通部品定義体
        /// <summary>
        /// These are shared captions: the account used to register tasks, the domain administrator
        /// account, the workbook output format, and graph size with custom, horizontal and vertical
        /// dimensions. The last two fix the aspect ratio of the summary table and of the graph.
        /// </summary>
        public const string STR_TITLE_TASK_ACCOUNT = "タスク登録に使用するアカウントを設定する";
        public const string STR_TITLE_DOMAIN_ADMIN = "ドメイン管理者のアカウント";
        public const string STR_TITLE_EXCLE_OUTPUT_FORMAT = "Excelファイルの出力形式";
        public const string STR_TITLE_GRAPH_SIZE = "グラフサイズ";
        public const string STR_TITLE_CUSTUM_SIZE = "任意設定";
        public const string STR_TITLE_HORIZONTAL = "横";
        public const string STR_TITLE_VERTICAL = "縦";
        public const string STR_TITLE_PROPORTION_FIX = "集計表のサイズの縦横比を固定する";
        public const string STR_TITLE_PROPORTION_FIX_CHART = "グラフのサイズの縦横比を固定する";
        #endregion
        //[Rev.4.1 No.3宛先マスター] ↓
        #region 管理ツール_共通部品_メール通知設定

        //[Rev.5.2 No.437 予実管理システム対応関連]  ←ここから
        public const string STR_TITLE_DATEDELAY_TYPE = "適用種類";
        /// <summary>
        /// The grace period is shown as a number placed between two fixed texts. For example,
        /// "締め日より" + "3" + "日間" reads as three days from the closing date.
        /// STR_TITLE_DATEDELAY_DAYOFF reads as regular holiday.
        /// </summary>
        public const string STR_TITLE_DATEDELAY_DAYS = "猶予期間";
        public const string STR_TITLE_DATEDELAY_DAYS_FRONT = "締め日より";
        public const string STR_TITLE_DATEDELAY_DAYS_REAR = "日間";
        public const string STR_TITLE_DATEDELAY_DAYOFF = "定休日";
        //[Rev.5.2 No.437 予実管理システム対応関連]  →ここまで

        public const string STR_JOB_SETTING_DLG_CAPTION = "ジョブ設定";
        /// <summary>
        /// These are job settings captions. STR_JOB_NO and STR_JOB_TYPE end with a full-width
        /// colon. STR_TITLE_NO and STR_TITLE_TYPE are their column-header forms without it.
        /// </summary>
        public const string STR_JOB = "ジョブ";
        public const string STR_JOB_NO = "No：";
        //[Rev.5.2 No.313,314 追加] ←ここから
        public const string STR_JOB_TYPE = "種類：";
        public const string STR_JOB_NAME = "ジョブ名：";
        //[Rev.5.2 No.313,314 追加] →ここまで

        public const string STR_JOB_INTERVAL = "次のジョブを実行するまでの時間";
        /// <summary>
        /// These are error handling captions. The choices read as end the task, run a job, or
        /// retry, with a retry count (unit "回", times) and a retry interval. STR_ERROR_RUN_JOB
        /// names the job to run when an error occurs.
        /// </summary>
        public const string STR_ERROR_GENERATION = "エラー発生時の処理";
        public const string STR_END_TASK = "タスクを終了する";
        public const string STR_JOB_RUN = "ジョブを実行する";
        public const string STR_RETRY = "リトライする";
        public const string STR_RETRY_SETTING = "リトライ設定";
        public const string STR_RETRY_COUNT = "リトライ回数：";
        public const string STR_COUNT = "回";
        public const string STR_RETRY_INTERVAL = "リトライまでの時間：";
        public const string STR_ERROR_RUN_JOB = "エラー発生時に実行するジョブ";
        public const string STR_TITLE_NO = "No";//No.4.1 2012.02.20. ﾀﾞｲｱﾛｸﾞ形式に変更対応
        public const string STR_TITLE_TYPE = "種類";
        public const string STR_TITLE_INTERVAL = "次ジョブの実行間隔";
        public const string STR_TITLE_ERROR_GENERATION = "エラー時の対処";
        /// <summary>
        /// These are mail notification captions covering the SMTP server, port, From, ReplyTo and
        /// To. Error notices read as normal and abnormal. STR_TITLE_USE_ALERT_MAIL and
        /// STR_TITLE_USE_DATA_ALERT_MAIL carry the same text, as do the two DEFAULT_ pairs, but
        /// they are separate constants for the error and alert variants.
        /// </summary>
        public const string STR_TITLE_USE_ALERT_MAIL = "メール通知設定を有効にする";
        public const string STR_TITLE_DEFAULT_ALERT_MAIL = "メール通知設定の既定値";
        public const string STR_TITLE_MAIL_SETTING = "メール設定";
        public const string STR_TITLE_SMTP_SERVER = "SMTPサーバー";
        public const string STR_TITLE_PORT = "ポート番号";
        public const string STR_TITLE_FROM = "差出人(From)";
        public const string STR_TITLE_REPLYTO = "返信先(ReplyTo)";
        public const string STR_TITLE_TO = "宛先(To)";
        public const string STR_TITLE_NAME = "名前";//No.4.1 2012.02.20. ﾀﾞｲｱﾛｸﾞ形式に変更対応
        public const string STR_TITLE_MAIL_ADDRESS = "メールアドレス";
        public const string STR_TITLE_NORMAL = "正常";
        public const string STR_TITLE_ABNORMAL = "異常";
        public const string STR_TITLE_MAIL_ALERT = "エラー通知";
        public const string STR_TITLE_MAIL_DATA_ALERT = "アラート通知";
        public const string STR_TITLE_USE_DATA_ALERT_MAIL = "メール通知設定を有効にする";
        public const string STR_TITLE_DEFAULT_DATA_ALERT_MAIL = "メール通知設定の既定値";
        public const string STR_TITLE_TOMASTER = "宛先マスター";

        //「管理ダイアログ」ﾀﾞｲｱﾛｸﾞ形式に変更対応(Rev4.1 2012.02.20)__↓        
        public const string STR_TITLE_MAIL_SETTING_DLG = "メール通知の設定";

        //「管理ダイアログ」宛先入力_種類指定-任意入力対応(Rev4.1 2012.02.20)__↓        
        public const string STR_TITLE_SEND_INTERVAL_DETAIL_DLG = "送信間隔の詳細設定";

        //「管理ダイアログ」詳細設定_宛先へ追加ボタン(Rev4.1 2012.02.20)__↓
        public const string STR_TITLE_ADD_ADDRESS_DLG = "宛先の追加";

        //[Rev.4.1 No16 メール通知設定の既定値ﾎﾞﾀﾝ追加対応関連(2012/2/17)
        public const string STR_TITLE_USE_DEFAULT_ALERT_MAIL = "メール通知設定の既定値を利用する";
        /// <summary>
        /// The two USE_DEFAULT constants carry the same text, as do the two NOTIFY constants on the
        /// following lines. Each is a separate constant for the error-mail variant and the
        /// alert-mail variant, so changing one leaves its twin unchanged.
        /// </summary>
        public const string STR_TITLE_USE_DEFAULT_DATA_ALERT_MAIL = "メール通知設定の既定値を利用する";

        //[Rev.4.1 No17 共通部品管理の見出し対応追加(2012/2/17)
        public const string STR_TITLE_NOTIFY_DATA_ALERT_MAIL = "メール通知設定";
        public const string STR_TITLE_NOTIFY_ALERT_MAIL = "メール通知設定";

        //[Rev.4.1 No28 追加オプション対応 2012.02.24.]__↓
        public const string STR_TITLE_OUTPUT_JOB_DETAIL_LOG = "ジョブ詳細ログの内容を出力する";
        /// <summary>
        /// These checkbox captions read as: output the names of data that matched an alert,
        /// notification of the path, and convert to the public folder path. The label just above
        /// reads as output the job detail log.
        /// </summary>
        public const string STR_TITLE_OUTPUT_DETAIL = "アラートに合致したデータの名称を出力する";//  Rev.4.2 No205 Rev4.2仕様対応 2012.03.06 
        public const string STR_TITLE_NOTIFY_PATH = "パスの通知";
        public const string STR_TITLE_CHANGE_DATANATURE_PATH = "DataNature Smartフォルダーのパスに変換";
        //[Rev.4.1 No28 追加オプション対応 2012.02.24.]__↑

        public const string STR_TITLE_SEND_INTERVAL = "送信間隔";
        /// <summary>
        /// The send interval has a details button, "詳細設定...", a last-sent time with a clear action,
        /// and an address list. The start-month, closing-date and week-start captions are the same
        /// fields that MSG_JOBMNGR_0100 lists when it skips sending.
        /// </summary>
        public const string STR_TITLE_SEND_INTERVAL_DETAIL = "詳細設定...";
        public const string STR_TITLE_LAST_SEND_DATETIME = "前回送信日時";
        public const string STR_TITLE_CLEAR_LAST_SEND_DATETIME = "クリア";
        public const string STR_TITLE_TO_CC_BCC = "宛先";
        public const string STR_TITLE_ADDRESS_TYPE = "種類";
        public const string STR_TITLE_ADD_ADDRESS = "宛先の追加...";
        public const string STR_TITLE_DEL_ADDRESS = "宛先の削除";
        public const string STR_TITLE_STARTMONTH = "年度開始月";
        public const string STR_TITLE_CUTOFFDATE = "締め日";
        public const string STR_TITLE_STARTDAY_OF_THEWEEK = "週の開始曜日";
        public const string STR_TITLE_NEW_ADDRESS = "新しい宛先";
        public const string STR_TITLE_ADD = "追加";
        public const string STR_TITLE_ADD_ADDRESS_MASTER = "宛先マスターの追加";

        // SSL対応--->
        public const string STR_TITLE_USE_SSL = "暗号化された接続(SSL)";
        /// <summary>
        /// These are SSL captions: the connection type and the account used for SSL authentication.
        /// The checkbox above them reads as an encrypted connection (SSL).
        /// </summary>
        public const string STR_TITLE_SSL_KIND = "接続の種類";
        public const string STR_TITLE_SSL_ACCOUNT = "SSL認証のアカウント";
        // <--- SSL対応

        #endregion
        //[Rev.4.1 No.3宛先マスター] ↑

        #endregion

        #endregion

        #endregion

        #region 汎用文字列定義（mastermng）
        public const string MSG_SVRMNGR_0001 = "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。";
        /// <summary>
        /// This message is the text of 0001 plus "\r\n{0}", so it needs one argument, while 0001
        /// and 0003 have none. The message series that follows uses "\r\n" for line breaks and
        /// "\r\n\r\n" for a blank line. string.Format throws FormatException when the highest
        /// placeholder index is not below the number of arguments, and ignores extra arguments.
        /// </summary>
        public const string MSG_SVRMNGR_0002 = "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。\r\n{0}";
        public const string MSG_SVRMNGR_0003 = "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。";
        public const string MSG_SVRMNGR_0004 = "バックアップが正常に終了しました。";
        public const string MSG_SVRMNGR_0005 = "問題が検出されたため、バックアップが完了しませんでした。";
        public const string MSG_SVRMNGR_0006 = "バックアップの復旧を行う前に、現在の設定のバックアップを行いますか？";
        public const string MSG_SVRMNGR_0007 = "バックアップファイルが見つかりません。\r\nファイルの保管場所が正しいか確認してください。";
        public const string MSG_SVRMNGR_0008 = "バックアップの復旧が正常に終了しました。\r\nサービスを再起動し、管理ツールを終了します。";
        /// <summary>
        /// This needs three arguments. {0} and {1} fill two version blocks and {2} the backup time,
        /// each under a ■ heading. Calling string.Format with only two values throws
        /// FormatException because of {2}, so every call site must pass all three.
        /// </summary>
        public const string MSG_SVRMNGR_0009 = "この内容でバックアップの復旧を実行してよろしいですか？\r\n\r\n■DataNatureのバージョン\r\n{0}\r\n\r\n■DataNature Smart のバージョン\r\n{1}\r\n\r\n■バックアップ日時\r\n{2}";
        public const string MSG_SVRMNGR_0010 = "問題が検出されたため、バックアップの復旧が完了しませんでした。";
        public const string MSG_SVRMNGR_0011 = "ETL機能のジョブリストの出力が正常に終了しました。";
        public const string MSG_SVRMNGR_0012 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0013 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0014 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0015 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0016 = "デバック用なので調整対象外";
        /// <summary>
        /// These messages read as: the place to register a job, folder or schedule is wrong, so
        /// specify a function root or a folder below it. The numbers after them report failed
        /// creation (0020 onward) or failed update (0037 onward), each for one item kind.
        /// </summary>
        public const string MSG_SVRMNGR_0017 = "ジョブの登録先が正しくありません。\r\n機能のルート、又はフォルダーの下を指定してください。";
        public const string MSG_SVRMNGR_0018 = "フォルダーの作成先が正しくありません。\r\n機能のルート、又はフォルダーの下を指定してください。";
        public const string MSG_SVRMNGR_0019 = "スケジュールの登録先が正しくありません。\r\n機能のルート、又はフォルダーの下を指定してください。";
        public const string MSG_SVRMNGR_0020 = "問題が検出されたため、ユーザーの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0021 = "問題が検出されたため、グループの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0022 = "問題が検出されたため、機能ボタンの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0023 = "問題が検出されたため、データフィルターの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0024 = "問題が検出されたため、データ抽出の新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0025 = "問題が検出されたため、データ加工の新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0026 = "問題が検出されたため、ファイル加工の新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0027 = "問題が検出されたため、データ連結の新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0028 = "問題が検出されたため、オリジナルファイル出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0029 = "問題が検出されたため、Excelファイル出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0030 = "問題が検出されたため、CSVファイル出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0031 = "問題が検出されたため、PDFファイル出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0032 = "問題が検出されたため、HTMLファイル出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0033 = "問題が検出されたため、Webレポート出力ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0034 = "問題が検出されたため、外部アプリケーションジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0035 = "問題が検出されたため、ETL機能ジョブの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0036 = "問題が検出されたため、スケジュールの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0037 = "問題が検出されたため、ユーザーを更新できませんでした。";
        public const string MSG_SVRMNGR_0038 = "問題が検出されたため、グループを更新できませんでした。";
        public const string MSG_SVRMNGR_0039 = "問題が検出されたため、機能ボタンを更新できませんでした。";
        public const string MSG_SVRMNGR_0040 = "問題が検出されたため、データフィルターを更新できませんでした。";
        public const string MSG_SVRMNGR_0041 = "問題が検出されたため、データ抽出ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0042 = "問題が検出されたため、データ加工ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0043 = "問題が検出されたため、ファイル加工ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0044 = "問題が検出されたため、データ連結ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0045 = "問題が検出されたため、オリジナルファイル出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0046 = "問題が検出されたため、Excelファイル出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0047 = "問題が検出されたため、CSVファイル出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0048 = "問題が検出されたため、PDFファイル出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0049 = "問題が検出されたため、HTMLファイル出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0050 = "問題が検出されたため、Webレポート出力ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0051 = "問題が検出されたため、外部アプリケーションジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0052 = "問題が検出されたため、ETL機能ジョブを更新できませんでした。";
        public const string MSG_SVRMNGR_0053 = "問題が検出されたため、スケジュールを更新できませんでした。";
        /// <summary>
        /// These are "name already exists" messages, one per item kind. 0054 and 0055 carry the
        /// same folder text. A second series from 0206 to 0212 repeats these texts under new
        /// numbers, and 0225 adds the table filter.
        /// </summary>
        public const string MSG_SVRMNGR_0054 = "入力されたフォルダー名は既に存在しています。";
        public const string MSG_SVRMNGR_0055 = "入力されたフォルダー名は既に存在しています。";
        public const string MSG_SVRMNGR_0056 = "入力されたジョブ名は既に存在しています。";
        public const string MSG_SVRMNGR_0057 = "入力されたタスク名は既に存在しています。";
        public const string MSG_SVRMNGR_0058 = "入力されたユーザー名は既に存在しています。";
        public const string MSG_SVRMNGR_0059 = "入力されたグループ名は既に存在しています。";
        public const string MSG_SVRMNGR_0060 = "入力された機能ボタン名は既に存在しています。";
        public const string MSG_SVRMNGR_0061 = "入力されたデータフィルター名は既に存在しています。";
        public const string MSG_SVRMNGR_0062 = "このアイテムを削除する権限がありません。";
        public const string MSG_SVRMNGR_0063 = "フォルダー〈{0}〉とフォルダ内のアイテムをすべて削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0064 = "ユーザー〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0065 = "グループ〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0066 = "機能ボタン〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0067 = "データフィルター〈{0}〉を削除します。\t\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0068 = "スケジュール〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0069 = "ジョブ〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0070 = "タスク〈{0}〉を削除します。\r\nよろしいですか？";
        /// <summary>
        /// These are paste errors: only jobs can be pasted, the target must be inside the same
        /// function root, or the job must be of the same function. 0072, 0074 and 0075 share one
        /// text, and 0073 and 0076 share another.
        /// </summary>
        public const string MSG_SVRMNGR_0071 = "データを貼り付けできません。\r\n貼り付け対象はジョブのみです。";
        public const string MSG_SVRMNGR_0072 = "データを貼り付けできません。\r\n同じ機能のルート内を指定してください。";
        public const string MSG_SVRMNGR_0073 = "データを貼り付けできません。\r\n同じ機能のジョブか確認してください。";
        public const string MSG_SVRMNGR_0074 = "データを貼り付けできません。\r\n同じ機能のルート内を指定してください。";
        public const string MSG_SVRMNGR_0075 = "データを貼り付けできません。\r\n同じ機能のルート内を指定してください。";
        public const string MSG_SVRMNGR_0076 = "データを貼り付けできません。\r\n同じ機能のジョブか確認してください。";
        public const string MSG_SVRMNGR_0077 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0078 = "出力ファイルを設定してください。";
        public const string MSG_SVRMNGR_0079 = "連結用ファイルを設定してください。";//     Rev.4.2 統計対応対応 2012.02.27__
        public const string MSG_SVRMNGR_0080 = "データ開始位置を設定してください。";
        public const string MSG_SVRMNGR_0081 = "マスターファイルを設定してください。";
        public const string MSG_SVRMNGR_0082 = "基ファイルの項目を設定してください。";
        public const string MSG_SVRMNGR_0083 = "マスターファイルの項目を設定してください。";
        public const string MSG_SVRMNGR_0084 = "関連付け項目を設定してください。";
        public const string MSG_SVRMNGR_0085 = "出力項目を設定してください。";
        public const string MSG_SVRMNGR_0086 = "連結用ファイルを設定してください。";//     Rev.4.2 統計対応対応 2012.02.27__
        public const string MSG_SVRMNGR_0087 = "データ開始位置を設定してください。";
        public const string MSG_SVRMNGR_0088 = "マスターファイルを設定してください。";
        public const string MSG_SVRMNGR_0089 = "基ファイルの項目を設定してください。";
        public const string MSG_SVRMNGR_0090 = "マスターファイルを設定してください。";
        public const string MSG_SVRMNGR_0091 = "関連付け項目を設定してください。";
        public const string MSG_SVRMNGR_0092 = "出力項目を設定してください。";
        /// <summary>
        /// These messages end with "基ファイル：{0}" after a blank line, so the argument is printed alone
        /// on the last line. For example, formatting with a file path puts that path after the
        /// full-width colon. 0093, 0098, 0102 and others carry identical text under different
        /// numbers.
        /// </summary>
        public const string MSG_SVRMNGR_0093 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0094 = "マスターファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        public const string MSG_SVRMNGR_0095 = "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0096 = "マスターファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        public const string MSG_SVRMNGR_0097 = "関連付け設定を指定してください。";
        public const string MSG_SVRMNGR_0098 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0099 = "マスターファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        public const string MSG_SVRMNGR_0100 = "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0101 = "マスターファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        public const string MSG_SVRMNGR_0102 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0103 = "マスターファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        public const string MSG_SVRMNGR_0104 = "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0105 = "マスターファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}";
        /// <summary>
        /// The full-width parentheses in "（{0}）" are literal text, so the caller supplies the
        /// limit. For example, string.Format(MSG_SVRMNGR_0106, 32) gives "上限（32）". By contrast,
        /// 0154 and 0155 fix the limit at 64 in the text, and 0158 and 0159 fix it at 8, so those
        /// take no argument.
        /// </summary>
        public const string MSG_SVRMNGR_0106 = "選択可能な項目数の上限（{0}）を超えています。";
        public const string MSG_SVRMNGR_0107 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0108 = "加工条件ファイルを設定してください。";
        public const string MSG_SVRMNGR_0109 = "出力ファイルを設定してください。";
        public const string MSG_SVRMNGR_0110 = "基ファイルが設定されていません。\r\n設定しますか？";
        public const string MSG_SVRMNGR_0111 = "実行プログラムを設定してください。";
        public const string MSG_SVRMNGR_0112 = "処理成功時のリターンコードを設定してください。";
        /// <summary>
        /// Only {0} is a placeholder here. The full-width brackets "｛" and "｝" are ordinary
        /// characters that string.Format does not treat as format braces. Formatting with 3 gives
        /// "No｛3｝". Doubled ASCII braces would be needed only to print half-width ones.
        /// </summary>
        public const string MSG_SVRMNGR_0113 = "処理成功時のリターンコードNo｛{0}｝の説明を設定してください";
        public const string MSG_SVRMNGR_0114 = "処理失敗時のリターンコードNo｛{0}｝の説明を設定してください";
        /// <summary>
        /// The limit is written into the text as 260 bytes. MSG_SVRMNGR_0498 fixes a 100-byte limit
        /// the same way. Neither takes an argument, so changing the enforced limit means editing
        /// the message text as well.
        /// </summary>
        public const string MSG_SVRMNGR_0115 = "実行ファイルに入力できる文字数の上限（260バイト）を超えています。";
        public const string MSG_SVRMNGR_0116 = "実行プログラムを設定してください。";
        public const string MSG_SVRMNGR_0117 = "リターンコードを設定してください。";
        public const string MSG_SVRMNGR_0118 = "説明を設定してください。";
        public const string MSG_SVRMNGR_0119 = "入力されたリターンコードは既に存在しています。";
        public const string MSG_SVRMNGR_0120 = "処理成功時のリターンコードを設定してください。";
        public const string MSG_SVRMNGR_0121 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0122 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0123 = "テンプレートファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";
        public const string MSG_SVRMNGR_0124 = "有効なテンプレートが登録されていません。\r\nテンプレートファイルを確認してください。";
        public const string MSG_SVRMNGR_0125 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0126 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0127 = "オリジナルファイルを設定してください。";
        public const string MSG_SVRMNGR_0128 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0129 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0130 = "テンプレートファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";
        public const string MSG_SVRMNGR_0131 = "有効なテンプレートが登録されていません。\r\nテンプレートファイルを確認してください。";
        public const string MSG_SVRMNGR_0132 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0133 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0134 = "テンプレートファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";
        public const string MSG_SVRMNGR_0135 = "有効なテンプレートが登録されていません。\r\nテンプレートファイルを確認してください。";
        public const string MSG_SVRMNGR_0136 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0137 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0138 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0139 = "テンプレートファイルを設定してください。";
        public const string MSG_SVRMNGR_0140 = "<{0}>で指定されている抽出条件ファイルと異なるファイルが保存されました。\r\nジョブの設定を新しいファイルに置き換えますか？";
        public const string MSG_SVRMNGR_0141 = "抽出条件ファイルを設定してください。";
        public const string MSG_SVRMNGR_0142 = "出力ファイルを設定してください。";
        public const string MSG_SVRMNGR_0143 = "実行するジョブを指定してください。";
        public const string MSG_SVRMNGR_0144 = "ユーザー名を入力してください";
        public const string MSG_SVRMNGR_0145 = "タスク名に使用できない文字が含まれています。\r\n{0}";
        public const string MSG_SVRMNGR_0146 = "ジョブを選択してください。";
        public const string MSG_SVRMNGR_0147 = "グループを選択してください。";
        public const string MSG_SVRMNGR_0148 = "基ファイルを設定してください。";
        public const string MSG_SVRMNGR_0149 = "出力ファイルを設定してください。";
        public const string MSG_SVRMNGR_0150 = "出力ファイル基準文字列を設定してください。";
        public const string MSG_SVRMNGR_0151 = "出力フォルダーを設定してください。";
        public const string MSG_SVRMNGR_0152 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0153 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0154 = "選択可能な項目数の上限（64個）を超えています。";
        public const string MSG_SVRMNGR_0155 = "選択可能な項目数の上限（64個）を超えています。";
        public const string MSG_SVRMNGR_0156 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0157 = "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0158 = "選択可能な項目数の上限（8個）を超えています。";
        public const string MSG_SVRMNGR_0159 = "選択可能な項目数の上限（8個）を超えています。";
        /// <summary>
        /// These are schedule validation messages. They read as: the duration must exceed the
        /// repeat interval, the end date must follow the start date, and the duration minutes must
        /// be within 0 to 59. 0161 appends one detail argument after a blank line.
        /// </summary>
        public const string MSG_SVRMNGR_0160 = "継続時間の設定が正しくありません。\r\n繰り返し実行の間隔で設定した値を超える時間を指定してください。";
        public const string MSG_SVRMNGR_0161 = "問題が検出されたため、スケジュールの設定を中止します。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0162 = "終了日の設定が正しくありません。\r\n開始日より後の日付を指定してください";
        public const string MSG_SVRMNGR_0163 = "継続時間の分の設定が正しくありません。\r\n0～59の範囲内の値を指定してください。";
        public const string MSG_SVRMNGR_0164 = "ユーザー名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0165 = "抽出条件ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n抽出条件ファイル：{0}";
        public const string MSG_SVRMNGR_0166 = "<{0}>で指定されている抽出条件ファイルと異なるファイルが保存されました。\r\nジョブの設定を新しいファイルに置き換えますか？";
        public const string MSG_SVRMNGR_0167 = "基ファイルが設定されていません。\r\n指定しますか？";
        public const string MSG_SVRMNGR_0168 = "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}";
        public const string MSG_SVRMNGR_0169 = "加工条件ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n加工条件ファイル：{0}";
        /// <summary>
        /// This message reads as: no password is set, register anyway? 0171 reports a wrong
        /// password. The messages after them cover search results not found (0174 and 0175 share
        /// one text), the end of a search, and failed backups and restores.
        /// </summary>
        public const string MSG_SVRMNGR_0170 = "パスワードが設定されていません。\r\n未設定のまま登録を行ってもよろしいですか？";
        public const string MSG_SVRMNGR_0171 = "パスワードが正しくありません。";
        public const string MSG_SVRMNGR_0172 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0173 = "該当するジョブが存在します。";
        public const string MSG_SVRMNGR_0174 = "検索条件に一致するデータが見つかりません。";
        public const string MSG_SVRMNGR_0175 = "検索条件に一致するデータが見つかりません。";
        public const string MSG_SVRMNGR_0176 = "最後まで検索しました。";
        public const string MSG_SVRMNGR_0177 = "問題が検出されたため、検索を中止します。\r\n{0}";
        public const string MSG_SVRMNGR_0178 = "問題が検出されたため、検索を中止します。\r\n{0}";
        public const string MSG_SVRMNGR_0179 = "問題が検出されたため、バックアップが完了しませんでした。";
        public const string MSG_SVRMNGR_0180 = "問題が検出されたため、バックアップの復旧が完了しませんでした。";
        public const string MSG_SVRMNGR_0181 = "問題が検出されたため、バックアップの復旧が完了しませんでした。";
        public const string MSG_SVRMNGR_0182 = "問題が検出されたため、バックアップが完了しませんでした。";
        public const string MSG_SVRMNGR_0183 = "ジョブを選択してください。";
        public const string MSG_SVRMNGR_0184 = "フォルダーを選択してください。";
        public const string MSG_SVRMNGR_0185 = "パブリックフォルダーを設定してください。";
        public const string MSG_SVRMNGR_0186 = "タスク登録に使用するアカウントを設定してください。";
        public const string MSG_SVRMNGR_0187 = "問題が検出されたため、認証情報が取得できませんでした。";
        public const string MSG_SVRMNGR_0188 = "問題が検出されたため、ファイル出力情報が取得できませんでした。";

        //[Rev.4.1 No.3宛先マスター] ↓
        #region 管理ツール_共通部品_メール通知設定
        public const string MSG_SVRMNGR_0189 = "テストメールを送信してもよろしいですか？";
        public const string MSG_SVRMNGR_0190 = "問題が検出されたため、メール通知設定を中止します。\r\n{0}";
        public const string MSG_SVRMNGR_0191 = "テストメールを送信しました。";
        public const string MSG_SVRMNGR_0192 = "問題が検出されたため、テストメールが送信できませんでした。\r\n{0}";
        #endregion
        //[Rev.4.1 No.3宛先マスター] ↑
        public const string MSG_SVRMNGR_0193 = "ユーザー名を設定してください。";
        public const string MSG_SVRMNGR_0194 = "クループ名を設定してください。";
        public const string MSG_SVRMNGR_0195 = "機能ボタン名を設定してください。";
        public const string MSG_SVRMNGR_0196 = "名前を入力してください。";
        public const string MSG_SVRMNGR_0197 = "ジョブ名を設定してください。";
        public const string MSG_SVRMNGR_0198 = "タスク名を設定してください。";
        public const string MSG_SVRMNGR_0199 = "問題が検出されたため、タスクの新規登録ができませんでした。\r\n{0}";
        public const string MSG_SVRMNGR_0200 = "タスクを実行する曜日を選択してください。";
        public const string MSG_SVRMNGR_0201 = "タスクを実行する月を選択してください。";
        public const string MSG_SVRMNGR_0202 = "問題が検出されたため、サービスを開始出来ませんでした。";
        public const string MSG_SVRMNGR_0203 = "DataNature Smart を終了します。";

        public const string MSG_SVRMNGR_0204 = "デバック用なので調整対象外";
        public const string MSG_SVRMNGR_0205 = "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。\r\n{0}";
        public const string MSG_SVRMNGR_0206 = "入力されたジョブ名は既に存在しています。";
        public const string MSG_SVRMNGR_0207 = "入力されたタスク名は既に存在しています。";
        public const string MSG_SVRMNGR_0208 = "入力されたユーザー名は既に存在しています。";
        public const string MSG_SVRMNGR_0209 = "入力されたグループ名は既に存在しています。";
        public const string MSG_SVRMNGR_0210 = "入力された機能ボタン名は既に存在しています。";
        public const string MSG_SVRMNGR_0211 = "入力されたデータフィルター名は既に存在しています。";
        public const string MSG_SVRMNGR_0212 = "入力されたフォルダー名は既に存在しています。";
        public const string MSG_SVRMNGR_0213 = "ジョブの実行が正常に終了しました。";
        public const string MSG_SVRMNGR_0214 = "ジョブの実行が正常に終了しました。";
        public const string MSG_SVRMNGR_0215 = "ジョブの実行が正常に終了しました。\r\n出力結果を表示しますか？";
        /// <summary>
        /// This needs two arguments: {0} for the exit code after "終了コード:" and {1} for a detail
        /// line. 0220 also takes two, a file name and a detail. 0452 and 0453 place {1} in
        /// parentheses right after {0}.
        /// </summary>
        public const string MSG_SVRMNGR_0216 = "問題が検出されたため、処理を中止します。\r\n終了コード:{0}\r\n{1}";
        public const string MSG_SVRMNGR_0217 = "ETLオプションのログビューアーを起動し、ログを確認しますか？";
        public const string MSG_SVRMNGR_0218 = "ログビューアーを起動し、ログを確認しますか？";
        public const string MSG_SVRMNGR_0219 = "問題が検出されたため、オペレーションログが取得できませんでした。";
        public const string MSG_SVRMNGR_0220 = "問題が検出されたため、ファイルの起動を中止します。\r\n\r\nファイル名：{0}\r\n{1}";
        public const string MSG_SVRMNGR_0221 = "出力した登録情報を表示しますか？";
        public const string MSG_SVRMNGR_0222 = "問題が検出されたため、登録情報出力を中止します。";
        public const string MSG_SVRMNGR_0223 = "登録情報の出力処理が正常に終了しました。";
        public const string MSG_SVRMNGR_0224 = "問題が検出されたため、登録情報出力を中止します。";
        public const string MSG_SVRMNGR_0225 = "入力されたテーブルフィルター名は既に存在しています。";
        public const string MSG_SVRMNGR_0226 = "テーブルフィルター〈{0}〉を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0227 = "問題が検出されたため、テーブルフィルターの新規登録ができませんでした。";
        public const string MSG_SVRMNGR_0228 = "問題が検出されたため、テーブルフィルターを更新できませんでした。";

        public const string MSG_SVRMNGR_0416 = "DataNature Smart サービスが停止しました。\r\nDataNature Smart 管理ツールを終了します。";
        public const string MSG_SVRMNGR_0417 = "リポジトリをコンバートします。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0418 = "問題が検出されたため、リポジトリのコンバートを中止します。";
        public const string MSG_SVRMNGR_0419 = "リポジトリのコンバートが正常に終了しました。";
        public const string MSG_SVRMNGR_0420 = "問題が検出されたため、リポジトリのコンバートを中止します。";
        public const string MSG_SVRMNGR_0421 = "インポートを実行する前に、現在のデータをバックアップしますか？";
        public const string MSG_SVRMNGR_0422 = "インポートします。よろしいですか？";
        public const string MSG_SVRMNGR_0423 = "インポートが正常に終了しました。";
        public const string MSG_SVRMNGR_0424 = "インポートが終了しました。\r\n一部の情報が適切にインポートされませんでした。詳細はインポートログファイルを確認ください。\r\n{0}";
        public const string MSG_SVRMNGR_0425 = "インポートできませんでした。\r\n詳細はインポートログファイルを確認ください。\r\n{0}";
        public const string MSG_SVRMNGR_0426 = "対象のノードが正しくないため実行できません。";
        public const string MSG_SVRMNGR_0427 = "対象のパスが長すぎます。";
        public const string MSG_SVRMNGR_0428 = "対象のノードが正しくないため実行できません。";
        public const string MSG_SVRMNGR_0429 = "チェック対象が不正です。";
        public const string MSG_SVRMNGR_0430 = "対象のパスが長すぎます。";
        public const string MSG_SVRMNGR_0431 = "DataNature Smart フォルダーのパス情報が取得できませんでした。";
        public const string MSG_SVRMNGR_0432 = "対象のパスが長すぎます。";
        public const string MSG_SVRMNGR_0433 = "パスワードをクリアします。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0434 = "対象の機能ボタンはユーザーが利用中です。\r\n削除してもよろしいですか？";
        public const string MSG_SVRMNGR_0435 = "問題が検出されたため、システムファイルの読み込みが行えませんでした。\r\nDataNature Smart 管理ツールを終了します。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0436 = "問題が検出されたため、システムファイルが保存できませんでした。\r\nDataNature Smart 管理ツールを終了します。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0437 = "対象のパスが長すぎます。";
        public const string MSG_SVRMNGR_0438 = "受け側のフォルダーは、送り側のサブフォルダーです。";
        public const string MSG_SVRMNGR_0439 = "貼り付け位置が正しくありません。\r\nスケジュールノード、または、その配下のフォルダーを指定してください。";
        public const string MSG_SVRMNGR_0440 = "問題が検出されたため、検索を中止します。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0441 = "サービスへのシステムファイル読み込み要求に失敗しました。";
        public const string MSG_SVRMNGR_0442 = "パブリックフォルダー情報ファイルの作成に失敗しました。";
        public const string MSG_SVRMNGR_0443 = "以前バックアップしたフォルダーが指定されています。\r\n処理を継続してもよろしいですか？";
        /// <summary>
        /// This message lays out three answers for a Yes/No/Cancel prompt: yes re-initialises the
        /// settings, no keeps them, and cancel returns to the previous file. The buttons shown must
        /// match that text. 0445, 0494, 0541, 0542, 0548 and 0549 follow the same three-answer
        /// layout.
        /// </summary>
        public const string MSG_SVRMNGR_0444 = "基ファイルが変更されました。関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0445 = "マスターファイルが変更されました。関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0446 = "指定されたフォルダーが見つかりません。\r\nフォルダー名とその保管場所を確認してください。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0447 = "指定されたフォルダーは、DataNature Smart のシステムフォルダーです。\r\nシステムフォルダー以外の場所を指定してください。";
        public const string MSG_SVRMNGR_0448 = "DataNature Smart 管理ツールのバックアップを実行します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0449 = "問題が検出されたため、DataNature Smart 管理ツールのバックアップを中止します。\r\n{0}";
        /// <summary>
        /// This needs two arguments, the account for {0} and the IP address for {1}. It closes with
        /// a warning that a forced disconnect loses unsaved client data.
        /// </summary>
        public const string MSG_SVRMNGR_0450 = "次のユーザーの接続を切断します。\r\nよろしいですか？\r\n\r\n■DataNature Smart アカウント\r\n{0}\r\n\r\n■IPアドレス\r\n{1}\r\n\r\n【注意】\r\n強制切断を行った場合、クライアントで保存されていない情報が失われます。";
        public const string MSG_SVRMNGR_0451 = "問題が検出されたため、接続を切断できませんでした。";
        public const string MSG_SVRMNGR_0452 = "問題が検出されたため、Designerの呼出しに失敗しました。\r\n{0}({1})";
        public const string MSG_SVRMNGR_0453 = "ジョブリストの作成に失敗しました。\r\n{0}({1})";
        public const string MSG_SVRMNGR_0454 = "テンプレートファイルを読み込めませんでした。{0}";
        public const string MSG_SVRMNGR_0455 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0456 = "テンプレートファイルを読み込めませんでした。{0}";
        public const string MSG_SVRMNGR_0457 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0458 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0459 = "Excelブックを設定してください。";
        public const string MSG_SVRMNGR_0460 = "テンプレートファイルを読み込めませんでした。{0}";
        public const string MSG_SVRMNGR_0461 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0462 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0463 = "ジョブを正常にエクスポートしました。";
        public const string MSG_SVRMNGR_0464 = "問題が検出されたため、ジョブのエクスポートを中止します。";
        public const string MSG_SVRMNGR_0465 = "エクスポートする情報がありません。";
        public const string MSG_SVRMNGR_0466 = "出力ファイル名に使用できない文字が含まれています。";
        public const string MSG_SVRMNGR_0467 = "オーナーパスワードとユーザーパスワードは、異なるパスワードを設定してください。";
        public const string MSG_SVRMNGR_0468 = "オーナーパスワードとユーザーパスワードは、異なるパスワードを設定してください。";
        public const string MSG_SVRMNGR_0469 = "オーナーパスワードとユーザーパスワードは、異なるパスワードを設定してください。";
        public const string MSG_SVRMNGR_0470 = "テンプレートファイルを読み込めませんでした。{0}";
        public const string MSG_SVRMNGR_0471 = "問題が検出されたため、ページ設計の情報の保存ができませんでした。";
        public const string MSG_SVRMNGR_0472 = "タイトルを入力してください。";
        public const string MSG_SVRMNGR_0473 = "パーツを選択してください。";
        public const string MSG_SVRMNGR_0474 = "入力したタイトルは、既に存在します。\r\n別の名称を指定してください。";
        public const string MSG_SVRMNGR_0475 = "{0}\r\nページを削除します。よろしいですか？";
        public const string MSG_SVRMNGR_0476 = "{0}\r\n\r\nページの選択を解除します。よろしいですか？";
        public const string MSG_SVRMNGR_0477 = "既に同じページが配置されています。";
        public const string MSG_SVRMNGR_0478 = "対象のパスが長すぎます。";
        public const string MSG_SVRMNGR_0479 = "同一のフォルダー名が既に存在します。";
        public const string MSG_SVRMNGR_0480 = "受け側のフォルダーは、送り側のサブフォルダーです。";
        public const string MSG_SVRMNGR_0481 = "{0} \r\n\r\nフォルダーを削除します。\r\nこのフォルダー内のページもすべて削除されます。\r\nよろしいですか？";
        /// <summary>
        /// This message states that the Administrator group must have at least one member. 0489
        /// takes the current Windows account name as {0}, after a blank line. 0490 to 0493 ask
        /// whether to continue when domain checks fail.
        /// </summary>
        public const string MSG_SVRMNGR_0482 = "Administratorグループには、1人以上のユーザーを所属させる必要があります。";
        public const string MSG_SVRMNGR_0483 = "指定されたファイルは、インポートファイルではありません。\r\nファイル名とその保管場所を確認してください。";
        public const string MSG_SVRMNGR_0484 = "タスク登録に失敗しました。\r\nユーザー名とパスワードを確認してください。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0485 = "ドメインコントローラー名を設定してください。";
        public const string MSG_SVRMNGR_0486 = "ドメイン名を設定してください。";
        public const string MSG_SVRMNGR_0487 = "ドメイン管理者のアカウントを設定してください。";
        public const string MSG_SVRMNGR_0488 = "メールアドレスを設定してください。";
        /// <summary>
        /// This message has no Cancel answer. Unlike 0444, it lists only yes, meaning
        /// re-initialise, and no, meaning restore the setting, so it matches a two-button prompt.
        /// </summary>
        public const string MSG_SVRMNGR_0489 = "ActiveDirectory認証を利用する場合は、現在Windowsにログインしている次のユーザーアカウントを、DataNature Smart 管理ツールのセキュリティ設定でユーザー登録し、Administratorグループのメンバーに追加する必要があります。\r\n\r\nユーザーアカウント名：{0}";
        public const string MSG_SVRMNGR_0490 = "ドメイン情報の取得に失敗しました。\r\nこのコンピューターがドメインに所属していない可能性があります。\r\nこのまま処理を継続してもよろしいですか？\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0491 = "指定されたドメインコントローラー名が適切でない可能性があります。\r\nこのまま処理を継続してもよろしいですか？";
        public const string MSG_SVRMNGR_0492 = "指定されたドメイン名が適切でない可能性があります。\r\nこのまま処理を継続してもよろしいですか？";
        public const string MSG_SVRMNGR_0493 = "指定されたドメイン管理者のユーザー名、または、パスワードが適切でない可能性があります。\r\nこのまま処理を継続してもよろしいですか？";
        public const string MSG_SVRMNGR_0494 = "テンプレートファイルが変更されたため、テンプレート毎の設定を初期化します。\r\nよろしいですか？\r\n\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0495 = "機能ボタンを選択してください。";
        public const string MSG_SVRMNGR_0496 = "処理対象項目を設定してください。";
        public const string MSG_SVRMNGR_0497 = "集計対象項目名を設定してください。";
        public const string MSG_SVRMNGR_0498 = "出力ファイル基準文字列に入力できる文字数の上限（100バイト）を超えています。";
        public const string MSG_SVRMNGR_0499 = "ライセンスを登録してもよろしいですか？";
        public const string MSG_SVRMNGR_0500 = "DataNature Smart 管理ツールは既に起動しています。";
        public const string MSG_SVRMNGR_0501 = "DataNature サービスを開始します。\r\nよろしいですか？\r\n\r\nはい：サービス開始後にDataNature Smart 管理ツールを起動します。\r\nいいえ：DataNature Smart 管理ツールを終了します。";
        public const string MSG_SVRMNGR_0502 = "ログオンに失敗しました。";
        public const string MSG_SVRMNGR_0503 = "ログオンに失敗しました。";
        public const string MSG_SVRMNGR_0504 = "DataNature サービスが起動していない状態でログオンしています。\r\n\r\nログの出力などDataNature サービスの動作が必要な処理は実行されません。";
        public const string MSG_SVRMNGR_0505 = "{0} で指定されている加工条件ファイルと異なるファイルが保存されました。\r\nジョブの設定を新しいファイルに置き換えますか？";
        public const string MSG_SVRMNGR_0506 = "{タスク名}を削除します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0507 = "フォルダー名を入力してください。";
        public const string MSG_SVRMNGR_0508 = "グループ名を入力してください。";
        public const string MSG_SVRMNGR_0509 = "機能ボタン名を入力してください。";
        public const string MSG_SVRMNGR_0510 = "データフィルター名を入力してください。";
        public const string MSG_SVRMNGR_0511 = "タスク名を入力してください。";
        public const string MSG_SVRMNGR_0512 = "ジョブ名を入力してください。";
        public const string MSG_SVRMNGR_0513 = "エクスポートが正常に終了しました。";
        public const string MSG_SVRMNGR_0514 = "コンバートを実行します。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0515 = "入力したタイトルが設定されたページは、既に存在します。\r\nページを更新しますか？";
        //[Rev.4.1 No.3宛先マスター] ↓
        #region 管理ツール_共通部品_メール通知設定
        public const string MSG_SVRMNGR_0516 = "問題が検出されたため、メール通知設定の取得を中断しました。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0517 = "メール通知設定の情報を取得する際に例外が発生しました。";
        public const string MSG_SVRMNGR_0518 = "宛先マスターを追加する際に例外が発生しました。";
        public const string MSG_SVRMNGR_0519 = "追加したい宛先を選択してください。";
        public const string MSG_SVRMNGR_0520 = "前回送信日時をクリアします。\r\nよろしいですか？";
        public const string MSG_SVRMNGR_0521 = "問題が検出されたため、宛先マスターの追加を中断しました。\r\n\r\n{0}";
        public const string MSG_SVRMNGR_0522 = "前回送信日時をクリアする際に例外が発生しました。";
        public const string MSG_SVRMNGR_0523 = "問題が検出されたため、前回送信日時をクリアできませんでした。\r\n\r\n{0}";
        #endregion
        //[Rev.4.1 No.3宛先マスター] ↑
        public const string MSG_SVRMNGR_0524 = "テーブルフィルター名を入力してください。";

        //[Rev.4.2 No.307 2012/3/2] ←ここから
        public const string MSG_SVRMNGR_0525 = "問題が検出されたため、ダイアログの表示を中止します。\r\n\r\n{0}";
        /// <summary>
        /// These three variants take one, two and three arguments in turn. 0526 puts a blank line
        /// before {0}, while 0527 does not. A caller must pick the variant whose placeholder count
        /// matches the number of details it passes.
        /// </summary>
        public const string MSG_SVRMNGR_0526 = "問題が検出されたため、ダイアログの表示を中止します。\r\n\r\n{0}\r\n{1}";
        public const string MSG_SVRMNGR_0527 = "問題が検出されたため、ダイアログの表示を中止します。\r\n{0}\r\n{1}\r\n{2}";
        //[Rev.4.2 No.307 2012/3/2] →ここまで

        public const string MSG_SVRMNGR_0528 = "No.{0}の選択条件ファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";
        //No.199_出力タイプ「Excel出力」または出力区分「外部出力」の場合、入力する項目を絞る機能追加_DN_管理ツール_オリジナルファイル出力
        public const string MSG_SVRMNGR_0530 = "基ファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";
        public const string MSG_SVRMNGR_0531 = "テンプレートファイルが指定されていないか、ファイルが見つかりません。\r\n設定を確認してください。";

        //[Rev.5.2.v4.6 ユーザーインターフェースのデータ具象化 見落とし]---->
        public const string MSG_SVRMNGR_0540 = "問題が検出されたため、ユーザーインターフェース情報が取得できませんでした。";
        //[Rev.5.2.v4.6 ユーザーインターフェースのデータ具象化 見落とし]<----

        public const string MSG_SVRMNGR_0541 = "基ファイルが変更されました。すべての関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        /// <summary>
        /// This message and 0546 take the row number as {0}, printed right after "No" without a
        /// space. For example, 5 gives "No5". 0556 takes a file kind as {0} and its setting text as
        /// {1}.
        /// </summary>
        public const string MSG_SVRMNGR_0542 = "マスターファイルが変更されました。変更されたファイルが使用されている関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0543 = "変更した内容が一覧へ反映されていません。\r\n反映しますか？";
        public const string MSG_SVRMNGR_0544 = "関連付け設定を指定してください。";
        public const string MSG_SVRMNGR_0545 = "指定された基ファイル項目、もしくは追加項目が、関連付け一覧の No{0} で使用されています。";
        public const string MSG_SVRMNGR_0546 = "指定された連結用ファイル項目が、関連付け一覧の No{0} で使用されています。";
        public const string MSG_SVRMNGR_0547 = "同じ名称の項目が既に存在します。";

        public const string MSG_SVRMNGR_0548 = "基ファイルが変更されました。関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0549 = "連結用ファイルが変更されました。関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n変更なし\r\n\r\n■キャンセル\r\n変更前のファイルに戻す";
        public const string MSG_SVRMNGR_0550 = "連結用ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n連結用ファイル：{0}";
        public const string MSG_SVRMNGR_0551 = "指定された追加項目は、関連付け一覧の No{0} で使用されていますが、消去しますか？";
        public const string MSG_SVRMNGR_0552 = "現在の登録内容をすべて解除して自動登録を行います。\r\n実行してもよろしいですか？";
        public const string MSG_SVRMNGR_0553 = "指定された関連付けの組み合わせは、関連付け一覧の No{0} で使用されています。";
        public const string MSG_SVRMNGR_0554 = "基ファイルが未設定に変更されました。すべての関連付け設定と出力項目設定が初期化されます。";
        public const string MSG_SVRMNGR_0555 = "マスターファイルが未設定に変更されました。ファイルの項目が関連付け設定と出力項目設定から削除されます。";
        public const string MSG_SVRMNGR_0556 = "{0}が見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n設定内容：{1}";
        public const string MSG_SVRMNGR_0557 = "マスターファイルが設定されていません。マスターファイルを設定して下さい。";
        public const string MSG_SVRMNGR_0558 = "区切り文字が変更されました。関連付け設定と出力項目設定を初期化しますが、よろしいですか？\r\n■はい\r\n初期化する\r\n\r\n■いいえ\r\n設定を戻す";   //No464対応 2012.07.20.

        /// <summary>
        /// These messages reject a file with no data and a file name containing characters that are
        /// not allowed. 0455, 0457, 0458, 0461, 0462 and 0466 carry the same wording as the
        /// file-name message, each under its own number.
        /// </summary>
        public const string MSG_SVRMNGR_0559 = "データのないファイルは指定できません。データが存在するファイルを指定して下さい。"; //[Rev.5.4 No.480 2012/09/03]
        public const string MSG_SVRMNGR_0560 = "ファイル名に使用できない文字が含まれています。";//[Rev.5.4 No.480 2012/09/03]

        #endregion

        #region 汎用文字列定義（common）
        /// <summary>
        /// These are common messages asking for the account name, the password and the confirmation
        /// password. 0015 to 0018 ask for the function button of each screen. 0004 to 0014 and 0020
        /// share one identical text.
        /// </summary>
        public const string MSG_COMMON_0001 = "アカウント名を設定してください。";
        public const string MSG_COMMON_0002 = "パスワードを設定してください。";
        public const string MSG_COMMON_0003 = "確認用パスワードを設定してください。";
        public const string MSG_COMMON_0004 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0005 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0006 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0007 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0008 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0009 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0010 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0011 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0012 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0013 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0014 = "デバック用なので調整対象外";
        public const string MSG_COMMON_0015 = "データ定義画面の機能ボタンを設定してください。";
        public const string MSG_COMMON_0016 = "ボタン分析画面の機能ボタンを設定してください。";
        public const string MSG_COMMON_0017 = "クロス集計表画面の機能ボタンを設定してください。";
        public const string MSG_COMMON_0018 = "リスト集計表画面の機能ボタンを設定してください。";
        /// <summary>
        /// This is a single dash-like character with no line breaks. It is different from the ASCII
        /// "-" in STR_HYPHEN, so a comparison between the two never matches.
        /// </summary>
        public const string MSG_COMMON_0019 = "―";
        public const string MSG_COMMON_0020 = "デバック用なので調整対象外";
        /// <summary>
        /// The path limits are written into the text as fixed numbers: fully qualified names under
        /// 260 characters and directory names under 248. 0523 carries the same wrong-password text
        /// as MSG_SVRMNGR_0171, and 0524 asks whether to open the output after a successful export.
        /// </summary>
        public const string MSG_COMMON_0522 = "指定されたパス、ファイル名、またはその両方が長すぎます。完全限定型名は 260 文字未満で指定し、ディレクトリ名は 248 未満で指定してください。";
        public const string MSG_COMMON_0523 = "パスワードが正しくありません。";
        public const string MSG_COMMON_0524 = "サポート情報の出力が正常に終了しました。\r\n出力結果を表示しますか？";
        #endregion

        #region 汎用文字列定義（SvrDataMnger）
        /// <summary>
        /// These are messages for the server data manager. 0003 reports that the program list could
        /// not be retrieved, and 0004 that the return code is already set.
        /// </summary>
        public const string MSG_SVRDATAMNGR_0001 = "デバック用なので調整対象外";
        public const string MSG_SVRDATAMNGR_0002 = "？エラーの内容、要確認";
        public const string MSG_SVRDATAMNGR_0003 = "問題が検出されたため、プログラム一覧が取得できませんでした。";
        public const string MSG_SVRDATAMNGR_0004 = "入力されたリターンコードは既に設定されています。";
        public const string MSG_SVRDATAMNGR_0005 = "デバック用なので調整対象外";
        #endregion

        #region 汎用文字列定義（LogViewer）
        /// <summary>
        /// These are log viewer messages. For each log kind there are three: a load confirmation, a
        /// "still loading, try again later" notice, and a load failure that takes one detail
        /// argument. The kinds are user access, system, job, operation, file access and event logs.
        /// </summary>
        public const string MSG_LOGVIEWER_0001 = "問題が検出されたため、ログ保存を中止します。\r\n{0}";
        public const string MSG_LOGVIEWER_0002 = "問題が発生したため処理を中止します。\r\n{0}";
        public const string MSG_LOGVIEWER_0003 = "問題が検出されたため、システムファイルが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0004 = "ユーザーアクセスログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0005 = "ユーザーアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0006 = "問題が検出されたため、ユーザーアクセスログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0007 = "システムログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0008 = "システムログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0009 = "問題が検出されたため、システムログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0010 = "ジョブログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0011 = "ジョブログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0012 = "問題が検出されたため、ジョブログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0013 = "オペレーションログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0014 = "オペレーションログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0015 = "問題が検出されたため、オペレーションログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0016 = "ファイルアクセスログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0017 = "ファイルアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0018 = "問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0019 = "イベントログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0020 = "イベントログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0021 = "問題が検出されたため、イベントログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0022 = "問題が検出されたため、ログの別名保存を中止します。\r\n{0}";
        public const string MSG_LOGVIEWER_0023 = "問題が検出されたため、ジョブ詳細ログが取得できませんでした。\r\n{0}";
        public const string MSG_LOGVIEWER_0024 = "問題が発生したためログビューアの起動を中止します。\r\n{0}";


        /// <summary>
        /// This message reports that the system file backup finished normally. It takes no
        /// argument.
        /// </summary>
        public const string MSG_LOGVIEWER_0025 = "システムファイルのバックアップが正常に終了しました。";



        /// <summary>
        /// 0026 and 0027 carry the same "searched to the end" text, which also matches
        /// MSG_SVRMNGR_0176. 0029 and 0030 add the confirmation and busy notice for the web access
        /// log. 0031 asks whether to show the output after a data export.
        /// </summary>
        public const string MSG_LOGVIEWER_0026 = "最後まで検索しました。";
        public const string MSG_LOGVIEWER_0027 = "最後まで検索しました。";
        public const string MSG_LOGVIEWER_0028 = "デバック用なので調整対象外";
        public const string MSG_LOGVIEWER_0029 = "Webアクセスログを読み込んでもよろしいですか？";
        public const string MSG_LOGVIEWER_0030 = "Webアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。";
        public const string MSG_LOGVIEWER_0031 = "データ出力が正常に終了しました。\r\n出力結果を表示しますか？";

        //[Rev.5.2 No400 2012/06/27] ←ここから
        public const string MSG_LOGVIEWER_0513 = "検索結果をクリアします。\r\nよろしいですか？";
        //[Rev.5.2 No400 2012/06/27] →ここまで

        //[Rev.5.4 No.482 2012/09/14] ←ここから
        public const string MSG_LOGVIEWER_0514 = "選択されたファイルを削除します。\r\nよろしいですか？";
        //[Rev.5.4 No.482 2012/09/14] →ここまで

        public const string MSG_LOGVIEWER_0515 = "イベントログをクリアします。\r\nよろしいですか？";
        /// <summary>
        /// Each of these messages rejects a file that is not the expected log kind, one message per
        /// log type, including the job detail log and the web access log. None of them takes an
        /// argument.
        /// </summary>
        public const string MSG_LOGVIEWER_0516 = "指定されたファイルはユーザーアクセスログではありません。";
        public const string MSG_LOGVIEWER_0517 = "指定されたファイルはシステムログではありません。";
        public const string MSG_LOGVIEWER_0518 = "指定されたファイルはジョブログではありません。";
        public const string MSG_LOGVIEWER_0519 = "指定されたファイルはオペレーションログではありません。";
        public const string MSG_LOGVIEWER_0520 = "指定されたファイルはファイルアクセスログではありません。";
        public const string MSG_LOGVIEWER_0521 = "指定されたファイルはジョブ詳細ログではありません。";
        public const string MSG_LOGVIEWER_0522 = "指定されたファイルはWebアクセスログではありません。";
        #endregion

        #region 汎用文字列定義（TaskSche）
        /// <summary>
        /// This is the confirmation shown before deleting the selected task in the task scheduler
        /// view. It takes no argument.
        /// </summary>
        public const string MSG_TASKSCHE_0001 = "選択したタスクを削除してもよろしいですか？"; //No437__[rev.2010.12.22]    
        #endregion

        #region 汎用文字列 Output関連

        /// <summary>
        /// These output messages take the template ID as {0}. They report skipping a template not
        /// set for checking, skipping one changed to be excluded from checks, and finding no valid
        /// alert.
        /// </summary>
        public const string MSG_OUTPUT_0001 = "テンプレートID：{0} は、チェック対象に設定されていないためスキップします。";
        public const string MSG_OUTPUT_0002 = "テンプレートID：{0} は、チェック対象外のテンプレートに変更されたため、スキップします。";	//[Rev.4.2 No305 Rev.4.2仕様対応] 2012.03.06
        public const string MSG_OUTPUT_0003 = "テンプレートID：{0} には、有効なアラートが存在しません。";

        /// <summary>
        /// This message needs four arguments. {0} is a prefix before "テンプレート", {1} the template
        /// name, and {2} and {3} fill the ID and kind blocks under ■ headings. Passing three values
        /// throws FormatException.
        /// </summary>
        public const string MSG_OUTPUT_0100 = "{0} テンプレート：{1} を実行します。\r\n■テンプレートID\r\n{2}\r\n■種別\r\n{3}";
        public const string MSG_OUTPUT_0101 = "アラートのチェック結果情報ファイルの出力を開始します。";

        /// <summary>
        /// 0200 reports that original-file output stopped on an error. 0201 and 0202 write a check
        /// result. 0201 lists the checked alerts as {0}, while 0202 places a summary in {0} and the
        /// alerts in {1}, so the two need different argument counts.
        /// </summary>
        public const string MSG_OUTPUT_0200 = "エラーが発生した為、オリジナルファイル出力を中断します。";
        public const string MSG_OUTPUT_0201 = "【チェック結果】\r\n正常にアラートチェックが完了しました。\r\n■チェックしたアラート\r\n{0}";
        public const string MSG_OUTPUT_0202 = "【チェック結果】\r\n{0}\r\n■チェックしたアラート\r\n{1}";

        public const string MSG_OUTPUT_0300 = "【結果】\r\n{0}\r\n■詳細メッセージ\r\n{1}";
        #endregion
        #region JobMng関連
        /// <summary>
        /// These are mail job messages. 0001 and 0002 report send failures for error mails and
        /// alert mails, each with one detail argument. 0003 and 0004 report success, and 0200 and
        /// 0201 mark the start of sending.
        /// </summary>
        public const string MSG_JOBMNGR_0001 = "エラー通知メールの送信処理に失敗しました。\r\n{0}";
        public const string MSG_JOBMNGR_0002 = "アラート通知メールの送信処理に失敗しました。\r\n{0}";
        public const string MSG_JOBMNGR_0003 = "エラー通知メールの送信処理に成功しました。";
        public const string MSG_JOBMNGR_0004 = "アラート通知メールの送信処理に成功しました。";
        /// <summary>
        /// This needs five arguments in this order: last send time, send interval, fiscal-year
        /// start month, closing date and first day of the week. Each fills a block under a ■
        /// heading. 0101 takes the management ID of the skipped job as {0}.
        /// </summary>
        public const string MSG_JOBMNGR_0100 = "規定の送信間隔があいていないため、アラートメール関連処理をスキップします。\r\n■前回送信日時\r\n{0}\r\n■送信間隔\r\n{1}\r\n■年度開始月\r\n{2}\r\n■締め日\r\n{3}\r\n■週の開始曜日\r\n{4}";
        public const string MSG_JOBMNGR_0101 = "アラートメールの送信を行わないため、管理ID：{0} のジョブをスキップします。";	//[Rev.4.0 No142 2011年8月9日]
        public const string MSG_JOBMNGR_0200 = "エラー通知メールの送信処理を開始します。";
        public const string MSG_JOBMNGR_0201 = "アラート通知メールの送信処理を開始します。";
        #endregion
    }
}
