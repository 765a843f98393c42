/*
 * Holds the settings of one export job (a source CSV path, a template path with the .dtmx
 * extension, a flag for templates not selected at run time, and an execution mode) and presents
 * them in a property grid through display-name and order attributes. The job XML is handled in two
 * steps: the base CJobInfo methods run first, and this class reads or writes its own attributes
 * only when the base call returned true. CheckValuesForExecute checks that both files exist before
 * a run. The static helpers decide which output-option properties the grid shows for a form type,
 * and copy those option objects to and from a template XmlElement as attributes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using DRAVAVEX.DorriNia;
using System.ComponentModel;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    // プロパティグリッドの表示順を制御するため、CJobInfoで使用している XmlElement_ITEM、XmlElement_ITEM_SUB の継承先となるクラスは、
    // CJobInfoクラスの継承クラスとする。これにより、同じプロパティの指定の場合、CJobInfoクラスよりも継承元のプロパティが優先される。
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public abstract class CExportFileInfo : CJobInfo
    {
        // 表示モード
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportHierarchyKind
        {
            /// <summary>
            /// EnumDisplayNameConverter, declared on each enum here, reads these attributes to
            /// produce the text shown in the property grid. Only the member names (from ToString)
            /// are written to XML by SetAttribute calls, and ConvertString2Enum parses those names
            /// back.
            /// </summary>
            [EnumDisplayNameAttribute("集計表準拠")]
            BELONGTO_TOTAL_TABLE,
            [EnumDisplayNameAttribute("階層一括展開")]
            NEW_SETTING
        }

        // 出力有無
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportOptionFlag
        {
            /// <summary>
            /// NOT_EXPORT is pinned to 0, so EXPORT is 1. GetOptionInfo uses NOT_EXPORT as the
            /// fallback for every option flag it reads.
            /// </summary>
            [EnumDisplayNameAttribute("出力しない")]
            NOT_EXPORT = 0,
            [EnumDisplayNameAttribute("出力する")]
            EXPORT,
        }

        // クロス形式出力オプション

        // データ項目名を出力するかどうか
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EOutputColumnName
        {
            /// <summary>
            /// In this enum and EApplyDefaultPassword, DO is the zero value. In
            /// EDoubleQuotationFlag, EContinuousDisplayDataFlag and EExcludeSameDataFlag, NONE is
            /// zero instead. The default(T) of a new field therefore means "do" here but "don't" in
            /// those enums.
            /// </summary>
            [EnumDisplayNameAttribute("出力する")]
            DO = 0,
            [EnumDisplayNameAttribute("出力しない")]
            NONE
        }

        // 共通のパスワード
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EApplyDefaultPassword
        {
            /// <summary>
            /// DO = 0, so an uninitialized field of this type selects the first choice in the grid
            /// list.
            /// </summary>
            [EnumDisplayNameAttribute("共通のパスワードに設定")]
            DO = 0,
            [EnumDisplayNameAttribute("テンプレート毎に設定")]
            NONE
        }

        // 引用符にくくるかどうか
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDoubleQuotationFlag
        {
            /// <summary>
            /// NONE = 0 and DO = 1, the reverse of the ordering used by EOutputColumnName.
            /// </summary>
            [EnumDisplayNameAttribute("括らない")]
            NONE = 0,
            [EnumDisplayNameAttribute("括る")]
            DO,
        }

        // 回 UPD 01 -----<<<<<
        // 連続表示データ行指定フラグ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EContinuousDisplayDataFlag
        {
            /// <summary>
            /// Same layout as EDoubleQuotationFlag: NONE is 0 and DO is 1.
            /// </summary>
            [EnumDisplayNameAttribute("連続表示しない")]
            NONE = 0,
            [EnumDisplayNameAttribute("連続表示する")]
            DO,
        }
        // 同一データ省略フラグ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExcludeSameDataFlag
        {
            /// <summary>
            /// NONE = 0 and DO = 1; IsAddOptionProperty shows the property of this type only for
            /// the split form types.
            /// </summary>
            [EnumDisplayNameAttribute("省略しない")]
            NONE = 0,
            [EnumDisplayNameAttribute("省略する")]
            DO,
        }
        // 実行モード (更 IPO-1)
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExecMode
        {
            /// <summary>
            /// NORMAL takes the implicit value 0 and is the fallback in three places: the
            /// DefaultValue of ExecMode, the constructor, and LoadElement_Item.
            /// </summary>
            [EnumDisplayNameAttribute("通常")]
            NORMAL,   // 通常モード
            [EnumDisplayNameAttribute("オンメモリ")]
            ONMEMORY,  // オンメモリモード
        }

        // プロパティ名定義
        public const string PROP_NAME_HierarchyKind = "HierarchyKind";
        /// <summary>
        /// IsAddOptionProperty compares these names to PropertyDescriptor.Name after upper-casing
        /// both sides, so the match ignores case. A property renamed without updating its constant
        /// lands in the final branch and is always shown.
        /// </summary>
        public const string PROP_NAME_HierarchyRange = "HierarchyRange";
        private const string PROP_NAME_ExportOption = "ExportOption";
        private const string PROP_NAME_ExportCrossOptionForCooperation = "ExportCrossOptionForCooperation";
        private const string PROP_NAME_ExportListOptionForCooperation = "ExportListOptionForCooperation";
        private const string PROP_NAME_ContinuousDisplayDataFlag = "ContinuousDisplayDataFlag";
        private const string PROP_NAME_DoubleQuotationFlag = "DoubleQuotationFlag";
        private const string PROP_NAME_ExcludeSameDataFlag = "ExcludeSameDataFlag";
        public const string PROP_NAME_FileBackupSettingInfoDisplay = "FileBackupSettingInfoDisplay";

        // XMLタグ名称定義
        public const string XML_ATR_PATH_THEME = "pathTheme";
        /// <summary>
        /// Attribute names on the job's XML element. LoadElement_Item and SaveElement_Item must use
        /// the same constant for each value so that a saved job loads back into the same field.
        /// </summary>
        public const string XML_ATR_SEL_ALL_TEMPLATE = "executeNewTemplate";  // 回 UPD 02
        public const string XML_ATR_EXEC_MODE = "executeMode";    // 更 IPO-1

        // 帳票テンプレート情報
        public const string XML_ELE_TEMPLATE_INFO = "TemplateInfo";
        // 帳票テンプレート
        public const string XML_ELE_TEMPLATE = "Template";
        // ID
        public const string XML_ATR_ID = "id";
        // オプション選択情報
        public const string XML_ATR_TEIKEI_TYPE = "teikeiType";
        /// <summary>
        /// hierarchyKind, row and col are the only option attributes with constants here. The
        /// ccop_, clop_ and op_ names are literal strings repeated in SetOptionInfo and
        /// GetOptionInfo, so a rename has to be made in both methods.
        /// </summary>
        public const string XML_ATR_IS_EXPORT = "isExport";
        public const string XML_ATR_PATH_EXPORT = "pathExport";
        public const string XML_ATR_HIERARCHY_KIND = "hierarchyKind";
        public const string XML_ATR_ROW = "row";
        public const string XML_ATR_COL = "col";
        public const string XML_ATR_UseDataSelector = "useDataSelector";
        public const string XML_ATR_BtnClsId = "btnClsId";
        public const string XML_ATR_BtnClsName = "btnClsName";
        public const string XML_ATR_PartsId = "partsId";
        public const string XML_ATR_IS_ALERT_CHECK = "isAlertCheck";

        // 基ファイル
        private String m_strPathSource;
        // テンプレートファイル
        private String m_strPathTheme;
        // 回 UPD 02 -----<<<<<
        // 処理実行時に選ばれていない帳票について、実行時システム日付で出力する
        private bool m_fExecuteNewTemplate;
        // -----<<<<<

        // 更 IPO-1 -----<<<<<
        private EExecMode m_enExecMode;     // 実行モード
        // 更 IPO-1 -----<<<<<

        [CPropertyDisplayNameAttribute("基ファイル")]
        [CPropertyOrderAttribute(1)]
        [Editor(typeof(CFileNameEditorCsvSource), typeof(UITypeEditor))]
        [DefaultValue("")]
        public String PathSource
        {
            // Each read passes the stored path through CheckExtension with ".csv" and writes the
            // result back into the field. After the first read the field holds the checked value,
            // and SaveElement_Item, which reads through this getter, persists it.
            get
            {
                m_strPathSource = CCommonFile.CheckExtension(m_strPathSource, ".csv",
                    CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathSource;
            }
            // The setter keeps the raw value, so the extension check happens on the next get, not
            // here.
            set { m_strPathSource = value; }
        }
        /// <summary>
        /// Resolves the stored path against SystemInfo.FolderData. CheckValuesForExecute tests this
        /// resolved path, not PathSource, for existence.
        /// </summary>
        [Browsable(false)]
        public String PathSource_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(m_strPathSource, SystemInfo.FolderData); }
        }

        /// <summary>
        /// Order 2 places this directly after PathSource (order 1). DefaultValue("") lets the grid
        /// treat an empty path as unchanged from the default.
        /// </summary>
        [CPropertyDisplayNameAttribute("テンプレートファイル")]
        [CPropertyOrderAttribute(2)]
        [Editor(typeof(CFileNameEditorTheme), typeof(UITypeEditor))]
        [DefaultValue("")]
        public String PathTheme
        {
            // Works like the PathSource getter but checks against ".dtmx" and stores the checked
            // value back into m_strPathTheme.
            get
            {
                m_strPathTheme = CCommonFile.CheckExtension(m_strPathTheme, ".dtmx",
                    CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathTheme;
            }
            // Raw assignment; the extension check is deferred to the getter.
            set { m_strPathTheme = value; }
        }
        /// <summary>
        /// Resolved against SystemInfo.FolderTheme rather than FolderData. The two paths can
        /// therefore live in different base folders even when both are given as relative names.
        /// </summary>
        [Browsable(false)]
        public String PathTheme_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(m_strPathTheme, SystemInfo.FolderTheme); }
        }

        // 回 UPD 02 -----<<<<<
        [Browsable(false)]
        public bool ExecuteNewTemplate
        {
            // Hidden from the grid by Browsable(false). It starts true from the constructor and
            // becomes true again on load when the attribute is missing or cannot be converted.
            get { return m_fExecuteNewTemplate; }
            set { m_fExecuteNewTemplate = value; }
        }
        // -----<<<<<

        [CPropertyDisplayNameAttribute("出力ファイルのバックアップ")]
        [CPropertyOrderAttribute(998)]
        [Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
        public String FileBackupSettingInfoDisplay
        {
            // Read-only text for the grid, produced by GetEnumMessage from
            // FileBackupSettingInfo.IsFileBackupExecute. Changes are made through
            // CFileBackupSettingInfoEditor. Order 998 puts this row just before ExecMode (999), at
            // the end of the list.
            get { return CCommon.GetEnumMessage(FileBackupSettingInfo.IsFileBackupExecute,
                typeof(CFileBackupSettingInfo.EIsFileBackupExecute)); }
        }

        // 更 IPO-1 -----<<<<<
        [CPropertyDisplayNameAttribute("実行モード")]
        [CPropertyOrderAttribute(999)]
        [DefaultValue(EExecMode.NORMAL)]
        public EExecMode ExecMode
        {
            // Reported value depends on m_fAllowSrcOnMemMode, which is fixed when the object is
            // constructed.
            get
            {
                // With the flag off, ONMEMORY is never reported even if it was stored.
                // SaveElement_Item reads through this getter, so in that case NORMAL is what gets
                // written to the file.
                if (!m_fAllowSrcOnMemMode)
                    return EExecMode.NORMAL; // ファイルシステムのオプションが“オンメモリ”でない場合は、どうしても実行モードのプロパティが表示されてしまうのを防ぐため、常に通常モードを返す
                else
                    return m_enExecMode;
            }
            // The setter stores any value without consulting m_fAllowSrcOnMemMode. A stored
            // ONMEMORY is kept and becomes visible again only on an object whose flag is true.
            set { m_enExecMode = value; }
        }

        /// <summary>
        /// Assigned only in the constructor and exposed through a getter with no setter, so it
        /// cannot change for the lifetime of the object.
        /// </summary>
        private bool m_fAllowSrcOnMemMode;     // "オンメモリで基データファイルの読込処理を行う"が有効か否かのフラグ（64bitでかつファイルシステムのオプションがオンメモリので有効）
        /// <summary>
        /// Hidden from the grid; this read-only flag gives other code access to the value that also
        /// gates the ExecMode getter.
        /// </summary>
        [Browsable(false)]
        public bool AllowSrcOnMemMode
        {
            get { return m_fAllowSrcOnMemMode; }
        }
        // 更 IPO-1 -----<<<<<

        /*==========================================================================
         * プロシージャ名  ：  CExportFileInfo
         * 機能概要        ：  コンストラクタ
         * 入力            ：  cSystemInfo ： システム情報
         * 出力            ：  なし
         * 注意            ：  なし
         ==========================================================================*/
        public CExportFileInfo(CSystemInfo cSystemInfo)  // 更 IPO-1
        {
            // The node type is fixed to ITEM, and both paths start as empty strings rather than
            // null, so the getters' extension checks and MakeAbsolutePath receive a string from
            // the start.
            ElementType = CJobInfo.EElementType.ITEM;
            m_strPathSource = "";
            m_strPathTheme = "";
            // True by default, matching the fallback that LoadElement_Item uses when the attribute
            // is missing.
            m_fExecuteNewTemplate = true;
            m_enExecMode = EExecMode.NORMAL; // 更 IPO-1
            // Example: in a 64-bit process with cSystemInfo.Option_OnMem true the flag is true; in
            // a 32-bit process it is false whatever the option says. cSystemInfo must be non-null
            // because it is dereferenced whenever IsX64Process() returns true.
            m_fAllowSrcOnMemMode = CCommon.IsX64Process() && cSystemInfo.Option_OnMem; // 更 IPO-1
        }

        // 指定のJOBは存在しないことが前提
        /*==========================================================================
         * プロシージャ名  ：  CreateJob
         * 機能概要        ：  対象のジョブを生成する。
         * 入力            ：  なし
         * 出力            ：  処理が正常に行なわれたかどうか。
         *                          true=成功、false=失敗
         * 注意            ：  なし
         ==========================================================================*/
        public override Boolean CreateJob()
        {
            // Base creation runs first, and the timestamps are set only when it succeeds.
            Boolean retBool = base.CreateJob();

            if (retBool)
            {
                // The new node starts collapsed. DateUpdate copies DateCreate instead of reading
                // Now a second time, so both dates hold exactly the same instant.
                Expand = false;
                DateCreate = System.DateTime.Now;
                DateUpdate = DateCreate;
            }
            return (retBool);
        }

        /*==========================================================================
        * プロシージャ名  ：  UpdateJob
        * 機能概要        ：  指定のジョブを更新
        *                     できない場合は、新規作成
        * 入力            ：  なし
        * 出力            ：  エラーコード。
        *                          true=成功、false=失敗
        * 注意            ：  なし
        ==========================================================================*/
        public override Boolean UpdateJob()
        {
            // Adds no steps of its own and simply returns the base result, so derived classes can
            // extend update behavior here.
            Boolean retBool = base.UpdateJob();
            return (retBool);
        }

        /*==========================================================================
        * プロシージャ名  ：  LoadElement_Item
        * 機能概要        ：  
        * 入力            ：  xmlNode ：  ―
        *                     treeNode ： ―
        * 出力            ：  処理が正常に行なわれたかどうか。
        *                          true=成功、false=失敗
        * 注意            ：  ―
        ==========================================================================*/
        public override Boolean LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // The base class reads its own attributes first. A false result skips every assignment
            // below and is returned unchanged.
            Boolean retBool = base.LoadElement_Item(xmlNode, treeNode);

            if (retBool)
            {
                // The node is cast to XmlElement, which throws InvalidCastException for any other
                // node type. GetAttribute returns an empty string for a missing attribute, so an
                // old file without these attributes yields "" for both paths.
                this.PathSource = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SOURCE);
                this.PathTheme = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_THEME);
                // 回 UPD 02 -----<<<<<
                this.m_fExecuteNewTemplate = CCommon.ConvertString2Bool(
                    ((XmlElement)xmlNode).GetAttribute(XML_ATR_SEL_ALL_TEMPLATE),
                    true);   // デフォルトをtrueにしておくと、過去バージョンとの互換性が保てる
                // -----<<<<<

                // 更 IPO-1 -----<<<<<
                String strTmp = ((XmlElement)xmlNode).GetAttribute(XML_ATR_EXEC_MODE);
                // Goes through the setter, so the parsed value is stored even when on-memory mode
                // is not allowed for this object. NORMAL is passed as the fallback for a missing
                // or unmatched name.
                this.ExecMode = (EExecMode)CCommon.ConvertString2Enum(
                    strTmp, EExecMode.NORMAL);
                // 更 IPO-1 -----<<<<<

                retBool = true;
            }
            // This is the base result, replaced by an explicit true after the attributes above
            // were read.
            return (retBool);
        }

        /*==========================================================================
        * プロシージャ名  ：  SaveElement_Item
        * 機能概要        ：  
        * 入力            ：  jobInfo ：      ―
        *                     treeNode ：     ―
        *                     xmlElement ：   ―
        *                     xmlDoc ：       ―
        * 出力            ：  処理が正常に行なわれたかどうか。
        *                          true=成功、false=失敗
        * 注意            ：  ―
        ==========================================================================*/
        public override Boolean SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // Attributes are written from the jobInfo argument, not from this. The base call runs
            // first, and a false result skips this class's attributes.
            Boolean retBool = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);

            if (retBool)
            {
                // Throws InvalidCastException if jobInfo is not a CExportFileInfo. The values
                // written are bool.ToString ("True"/"False") and enum member names, which
                // ConvertString2Bool and ConvertString2Enum read back in LoadElement_Item.
                CExportFileInfo cExportFileInfo = (CExportFileInfo)jobInfo;
                // Both paths are read through their getters, so they are saved after the extension
                // check, with any relative form preserved rather than the _Absolute form.
                xmlElement.SetAttribute(XML_ATR_PATH_SOURCE, cExportFileInfo.PathSource);
                xmlElement.SetAttribute(XML_ATR_PATH_THEME, cExportFileInfo.PathTheme);

                // 回 UPD 02 -----<<<<<
                xmlElement.SetAttribute(XML_ATR_SEL_ALL_TEMPLATE, cExportFileInfo.m_fExecuteNewTemplate.ToString());
                // -----<<<<<

                // 更 IPO-1 -----<<<<<
                xmlElement.SetAttribute(XML_ATR_EXEC_MODE, cExportFileInfo.ExecMode.ToString());
                // 更 IPO-1 -----<<<<<

                retBool = true;
            }

            // True after the attributes above were set; otherwise this is the false returned by
            // the base call.
            return (retBool);
        }

        /*==========================================================================
         * プロシージャ名  ：  CheckValuesForExecute
         * 機能概要        ：  指定のジョブを実行するための入力チェック
         * 入力            ：  なし
         * 出力            ：  CJobInfo.EErrCode_Execute、
         *                          SUCCESS、失敗を表す番号のリスト。
         * 注意            ：  なし
         ==========================================================================*/
        public virtual CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            // The source file is checked before the template, so when both are missing the result
            // is NOT_FOUND_SOURCE. The method is virtual, so derived job types can add further
            // checks.
            if (!File.Exists(this.PathSource_Absolute)) return (CJobInfo.EErrCode_Execute.NOT_FOUND_SOURCE);
            // Reached only when the source exists; tests the theme path after it is resolved
            // against FolderTheme.
            if (!File.Exists(this.PathTheme_Absolute)) return (CJobInfo.EErrCode_Execute.NOT_FOUND_THEME);
            // Both files were found on disk at the time of the check.
            return (CJobInfo.EErrCode_Execute.SUCCESS);
        }

        /*==========================================================================
         * プロシージャ名  ：  GetValidFileName
         * 機能概要        ：  ファイル名として有効な文字列に加工する
         * 入力            ：  String strTarget    対象文字列
         * 出力            ：  正常なファイル名に加工した文字列
         * 注意            ：  なし
         ==========================================================================*/
        public static String GetValidFileName(String strTarget)
        {
            // ファイル名として不正な文字を除く
            String strRetFileName = CCommonFile.GetFileNameExceptInvalidChars(strTarget);

            // ファイル名のバイト数が260Byteを超える場合は切り詰める
            if (CCommon.GetByteCount(strRetFileName) > 260)
            {
                // Invalid characters are removed before the length is measured. For example, if
                // GetByteCount reports 300 for the cleaned name, GetCutByteUnite is called with a
                // limit of 260, while a name reported at exactly 260 is returned uncut.
                strRetFileName = CCommonFile.GetCutByteUnite(strRetFileName,
                    260);
            }
            // An input with nothing left after the invalid-character pass comes back as whatever
            // string GetFileNameExceptInvalidChars returned.
            return strRetFileName;
        }

        /*==========================================================================
         * プロシージャ名  ：  IsAddOptionProperty
         * 機能概要        ：  帳票区分に応じて、出力オプションプロパティを追加するかを判定する
         * 入力            ：  PropertyDescriptor  desc     プロパティディスクリプタ
         *                     ETeikeiType       eTeikeiType  帳票区分
         * 出力            ：  出力する場合はtrue、それ以外はfalseを戻す
         * 注意            ：  なし
         ==========================================================================*/
        public static bool IsAddOptionProperty(PropertyDescriptor desc, CImportHelper.ETeikeiType eTeikeiType)
        {
            // Starts false, but every branch below assigns fRet, so this initial value is never
            // returned as-is.
            bool fRet = false;

            // プロパティごとの固定属性設定を行う
            String pName = desc.Name.ToUpper();
            // Example: a descriptor named "hierarchyrange" upper-cases to "HIERARCHYRANGE",
            // matches this branch, and returns false for SPLIT_KEYWORD but true for TOTAL_TABLE.
            if (pName.Equals(PROP_NAME_HierarchyKind.ToUpper()) || pName.Equals(PROP_NAME_HierarchyRange.ToUpper()))
            {
                // 集計表、単層集計表（新）のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.TOTAL_TABLE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW)
                {
                    // The cross-format option and the continuous-display flag below use the same
                    // two form types as this branch.
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else if (pName.Equals(PROP_NAME_ExportCrossOptionForCooperation.ToUpper()))
            {
                // 集計表、単層集計表（新）のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.TOTAL_TABLE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW)
                {
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else if (pName.Equals(PROP_NAME_ContinuousDisplayDataFlag.ToUpper()))
            {
                // 集計表、単層集計表（新）のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.TOTAL_TABLE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW)
                {
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else if (pName.Equals(PROP_NAME_ExportListOptionForCooperation.ToUpper()))
            {
                // 分割、出力条件別のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW)
                {
                    // The list-format option and the exclude-same-data flag are shown only for the
                    // four split types.
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else if (pName.Equals(PROP_NAME_ExcludeSameDataFlag.ToUpper()))
            {
                // 分割、出力条件別のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW)
                {
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else if (pName.Equals(PROP_NAME_ExportOption.ToUpper()))
            {
                // 集計表、単層集計表（新）、分割、出力条件別のみ表示する
                if (eTeikeiType == CImportHelper.ETeikeiType.TOTAL_TABLE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD ||
                    eTeikeiType == CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW ||
                    eTeikeiType == CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW)
                {
                    // ExportOption is the one option shown for both groups: the two total-table
                    // types and the four split types.
                    fRet = true;
                }
                else
                {
                    fRet = false;
                }
            }
            else
            {
                // 上記以外の場合、固定で表示
                fRet = true;
            }
            // Form types outside those six hide all six named option properties. Any property
            // whose name matches none of the branches, including DoubleQuotationFlag, is always
            // shown.
            return fRet;
        }

        /*==========================================================================
        * プロシージャ名  ：  SetOptionInfo
        * 機能概要        ：  帳票出力オプションをセットする
        * 入力            ：  XmlElement          xmlTemplate         帳票テンプレートのエレメント
        *                     ETeikeiType         eTeikeiType         定型帳票区分
        *                     EExportHierarchyKind    eHierarchyKind      詳細用出力レイアウト（集計表）
        *                     CHierarchyRange         HierarchyRange      出力列範囲指定（集計表）
        *                     CExportOption           ExportOption        出力オプション（共通）
        * 入力            ：  CExportCrossOptionForCooperation ExportCrossOptionForCooperation ｸﾛｽ形式出力オプション（集計表）
        *                     CExportListOptionForCooperation  ExportListOptionForCooperation  ﾘｽﾄ形式出力オプション（分割）
        * 出力            ：  なし
        * 注意            ：  なし
        ==========================================================================*/
        public static bool SetOptionInfo(XmlElement xmlTemplate, CImportHelper.ETeikeiType eTeikeiType
            , CExportFileInfo.EExportHierarchyKind eHierarchyKind, CHierarchyRange HierarchyRange
            , CExportOption ExportOption
            , CExportCrossOptionForCooperation ExportCrossOptionForCooperation
            , CExportListOptionForCooperation ExportListOptionForCooperation
            )
        {
            // The attribute set depends on the form type. Total-table types write hierarchyKind,
            // row, col and six ccop_ flags. Split types write five clop_ flags. Any other type
            // writes neither group. Attributes already on the element from another type are left
            // in place.
            bool fRet = false;

            switch (eTeikeiType)
            {
                case CImportHelper.ETeikeiType.TOTAL_TABLE:             // 集計表
                case CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW:    // 単層集計表(新)
                    // 集計表
                    xmlTemplate.SetAttribute(XML_ATR_HIERARCHY_KIND, eHierarchyKind.ToString());
                    // Row and Col are written with ToString; GetOptionInfo reads them back with
                    // ConvertString2int using 0 as the fallback.
                    xmlTemplate.SetAttribute(XML_ATR_ROW, HierarchyRange.Row.ToString());
                    xmlTemplate.SetAttribute(XML_ATR_COL, HierarchyRange.Col.ToString());
                    // Each flag is stored by member name, for example "EXPORT". The list-option
                    // argument is not dereferenced in this branch, so only the cross option must
                    // be non-null here.
                    xmlTemplate.SetAttribute("ccop_RowCount", ExportCrossOptionForCooperation.RowCount.ToString());
                    xmlTemplate.SetAttribute("ccop_ColCount", ExportCrossOptionForCooperation.ColCount.ToString());
                    xmlTemplate.SetAttribute("ccop_RowName", ExportCrossOptionForCooperation.RowName.ToString());
                    xmlTemplate.SetAttribute("ccop_ColName", ExportCrossOptionForCooperation.ColName.ToString());
                    xmlTemplate.SetAttribute("ccop_Title", ExportCrossOptionForCooperation.Title.ToString());
                    xmlTemplate.SetAttribute("ccop_DataInfo", ExportCrossOptionForCooperation.DataInfo.ToString());
                    break;
                case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE: // 属性別に分割
                case CImportHelper.ETeikeiType.SPLIT_KEYWORD:   // 出力条件別に分割
                case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW: // 属性別に分割（新）
                case CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW:   // 出力条件別に分割（新）
                    // 分割、出力条件別
                    xmlTemplate.SetAttribute("clop_Mode", ExportListOptionForCooperation.Mode.ToString());
                    xmlTemplate.SetAttribute("clop_KeyCount", ExportListOptionForCooperation.KeyCount.ToString());
                    xmlTemplate.SetAttribute("clop_KeyPos", ExportListOptionForCooperation.KeyPos.ToString());
                    xmlTemplate.SetAttribute("clop_Title", ExportListOptionForCooperation.Title.ToString());
                    xmlTemplate.SetAttribute("clop_DataInfo", ExportListOptionForCooperation.DataInfo.ToString());
                    break;
                default:
                    break;
            }
            // 出力オプション
            xmlTemplate.SetAttribute("op_Title", ExportOption.Title.ToString());
            // The three op_ attributes are written for every form type, including the default
            // case, so ExportOption must always be non-null.
            xmlTemplate.SetAttribute("op_DataInfo", ExportOption.DataInfo.ToString());
            xmlTemplate.SetAttribute("op_Unit", ExportOption.Unit.ToString());

            return fRet;
        }
        /*==========================================================================
        * プロシージャ名  ：  GetOptionInfo
        * 機能概要        ：  帳票出力オプションを取得する
        * 入力            ：  XmlElement          xmlTemplate         帳票テンプレートのエレメント
        *                     ETeikeiType         eTeikeiType         定型帳票区分
        *                     EExportHierarchyKind    eHierarchyKind      詳細用出力レイアウト（集計表）
        *                     CHierarchyRange         HierarchyRange      出力列範囲指定（集計表）
        *                     CExportOption           ExportOption        出力オプション（共通）
        * 入力            ：  CExportCrossOptionForCooperation ExportCrossOptionForCooperation ｸﾛｽ形式出力オプション（集計表）
        *                     CExportListOptionForCooperation  ExportListOptionForCooperation  ﾘｽﾄ形式出力オプション（分割）
        * 出力            ：  なし
        * 注意            ：  なし
        ==========================================================================*/
        public static bool GetOptionInfo(XmlElement xmlTemplate, CImportHelper.ETeikeiType eTeikeiType
            , ref CExportFileInfo.EExportHierarchyKind eHierarchyKind, CHierarchyRange HierarchyRange
            , CExportOption ExportOption
            , CExportCrossOptionForCooperation ExportCrossOptionForCooperation
            , CExportListOptionForCooperation ExportListOptionForCooperation
            )
        {
            // Mirrors SetOptionInfo: attributes are read only for the group that matches the form
            // type. eHierarchyKind is passed by ref because it is a value type. The other
            // arguments are objects whose properties are assigned in place.
            bool fRet = false;

            switch (eTeikeiType)
            {
                case CImportHelper.ETeikeiType.TOTAL_TABLE:             // 集計表
                case CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW:    // 単層集計表(新)

                    // The kind is replaced only for total-table types; for every other type the
                    // caller's value comes back unchanged. BELONGTO_TOTAL_TABLE is passed as the
                    // fallback value.
                    eHierarchyKind = (EExportHierarchyKind)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute(XML_ATR_HIERARCHY_KIND)
                                                , EExportHierarchyKind.BELONGTO_TOTAL_TABLE);
                    // 0 is passed as the fallback for row and column. For example, an element
                    // saved without these attributes sets Row and Col to 0.
                    HierarchyRange.Row = CCommon.ConvertString2int(
                                                xmlTemplate.GetAttribute(XML_ATR_ROW)
                                                , 0);
                    HierarchyRange.Col = CCommon.ConvertString2int(
                                                xmlTemplate.GetAttribute(XML_ATR_COL)
                                                , 0);
                    // Each cross flag is read with NOT_EXPORT as the fallback. An attribute
                    // missing from an older template therefore turns that output off.
                    ExportCrossOptionForCooperation.RowCount = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_RowCount")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportCrossOptionForCooperation.ColCount = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_ColCount")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportCrossOptionForCooperation.RowName = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_RowName")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportCrossOptionForCooperation.ColName = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_ColName")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportCrossOptionForCooperation.Title = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_Title")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportCrossOptionForCooperation.DataInfo = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("ccop_DataInfo")
                                                , EExportOptionFlag.NOT_EXPORT);
                    break;
                case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE: // 属性別に分割
                case CImportHelper.ETeikeiType.SPLIT_KEYWORD:   // 出力条件別に分割
                case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW: // 属性別に分割（新）
                case CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW:   // 出力条件別に分割（新）

                    // The split group reads its five clop_ flags, each with NOT_EXPORT as the
                    // fallback. The cross option and hierarchy range are left untouched for these
                    // types.
                    ExportListOptionForCooperation.Mode = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("clop_Mode")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportListOptionForCooperation.KeyCount = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("clop_KeyCount")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportListOptionForCooperation.KeyPos = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("clop_KeyPos")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportListOptionForCooperation.Title = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("clop_Title")
                                                , EExportOptionFlag.NOT_EXPORT);
                    ExportListOptionForCooperation.DataInfo = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                                xmlTemplate.GetAttribute("clop_DataInfo")
                                                , EExportOptionFlag.NOT_EXPORT);
                    break;
                default:
                    break;
            }
            // 出力オプション
            ExportOption.Title = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                        xmlTemplate.GetAttribute("op_Title")
                                        , EExportOptionFlag.NOT_EXPORT);
            // The op_ flags are read for every form type, matching SetOptionInfo, so ExportOption
            // must be non-null on every call.
            ExportOption.DataInfo = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                        xmlTemplate.GetAttribute("op_DataInfo")
                                        , EExportOptionFlag.NOT_EXPORT);
            ExportOption.Unit = (EExportOptionFlag)CCommon.ConvertString2Enum(
                                        xmlTemplate.GetAttribute("op_Unit")
                                        , EExportOptionFlag.NOT_EXPORT);

            return fRet;
        }
    }
}
