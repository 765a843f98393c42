/*
 * Holds the settings of an Excel export job and moves them between objects and XML. The settings
 * are a default template path and flag, a password block, an output-book block, and a dictionary
 * of per-template entries keyed by uint ID. LoadElement_Item and SaveElement_Item read and write
 * the job's element in the settings file. CreateParamFile writes a separate parameter document
 * with absolute paths, and ReadParamFile parses such a document back into this instance. The
 * setters for the default-template flag, the password block and the book block push their value
 * into every dictionary entry, and both load paths copy those three values into each new entry
 * after reading the top-level attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Export settings of the Excel kind. The base CExportFileInfo supplies job identity, paths,
    /// the option read and write helpers, and the XML names not declared here. The TypeConverter
    /// attribute lets a property grid show the object through CPropertyDisplayConverter.
    /// IsAddProperty answers, for each property descriptor, whether that property should be
    /// included.
    /// </summary>
    [TypeConverterAttribute(typeof(CPropertyDisplayConverter))]
    public class CExportExcelInfo : CExportFileInfo
    {
        #region 定数
        private const   int         MAX_LEN_NUMBER  = 3;

        /// <summary>
        /// Public upper limit for a sheet name. IsUsableStringForSheetName checks against the
        /// smaller MAX_LEN_EXCEL_SHEET_CHECK instead.
        /// </summary>
        public const    int         MAX_LEN_EXCEL_SHEET_NAME    = 31;       //シート名
        /// <summary>
        /// This is the limit IsUsableStringForSheetName applies: a 28-character name passes and a
        /// 29-character name fails.
        /// </summary>
        public const    int         MAX_LEN_EXCEL_SHEET_CHECK   = 28;       //シート名(元号エラー対策8文字含めて最大39文字となる)

        /// <summary>
        /// ReadParamFile selects the job element with this path. SelectSingleNode returns only the
        /// first match, so if a document holds several such elements, only the first is read.
        /// </summary>
        public const    string      XPATH_FORMAT_Item_Excel         = "DNApp/DneJobMngr/JobList/Item_Excel";

        public const    string      XML_ELE_ROOT_EXCEL              = "Root_Excel";     //export用
        public const    string      XML_ELE_FOLDER_EXCEL            = "Folder_Excel";   //export用
        /// <summary>
        /// The constructor assigns this name to Element, and CreateParamFile uses it for the item
        /// element. It must stay equal to the last step of XPATH_FORMAT_Item_Excel, or
        /// ReadParamFile finds nothing.
        /// </summary>
        public const    string      XML_ELE_ITEM_EXCEL              = "Item_Excel";     //export用
        
        /// <summary>
        /// The attribute names below are the keys of both the settings file and the parameter file.
        /// The readers look up exactly the names the writers set, so renaming one makes existing
        /// files read that attribute as missing.
        /// </summary>
        public const    string      XML_ATR_PATH_DEF_TEMPLATE       = "pathDefaultTemplate";            //パス(テンプレート)
        public const    string      XML_ATR_APPLY_DEF_TEMPLATE      = "applyDefaultExcelTemplate";      //デフォルトテンプレートを使用する
        public const    string      XML_ATR_APPLY_DEF_PASSWORD      = "applyDefaultPassword";           //デフォルトパスワードを使用する
        /// <summary>
        /// In the shown code this is not used as an XML attribute. IsAddProperty compares it
        /// against property descriptor names.
        /// </summary>
        public const    string      XML_ATR_APPLY_PASSWORD_DISPLAY  = "PasswordDisplay";               //プロパティのDisplayName属性値

        /// <summary>
        /// exportBook is parsed with Enum.Parse, which throws on a value that is not an EExportBook
        /// member name. An empty value is handled before parsing and selects NOT_EXPORT.
        /// </summary>
        public const    string      XML_ATR_EXPORT_BOOK             = "exportBook";             //システムのエクセル出力ブック
        public const    string      XML_ATR_FILENAME_EXCELBOOK      = "filenameExcelBook";      //システムのエクセル出力ブックの相対パス
        public const    string      XML_ATR_EXPORT_KIND             = "exportKind";             //出力ブック(EXCEL, ＣＳＶ，ＴＳＶ)

        public const    string      XML_ATR_SHEET_NAME              = "sheetName";              //シート名
        public const    string      XML_ATR_PATH_TEMPLATE           = "pathTemplate";           //パス(テンプレート)   
        //配置場所（基準セル）を指定できるようにする
        public const    string      XML_ATR_START_CELL              = "startCell";              //配置場所（基準セル）
        /// <summary>
        /// Per-template sheet kind. It is read with DATA as the fallback value.
        /// </summary>
        public const    string      XML_ATR_EXPORT_EXCEL_KIND       = "exportExcelKind";        //出力シートの種類

        /// <summary>
        /// Per-template output flags. Both load paths read each one with its NONE member as the
        /// fallback passed to ConvertString2Enum.
        /// </summary>
        public const string XML_ATR_continuousDisplayDataFlag = "continuousDisplayDataFlag";  //Excelデータ連続表示
        public const string XML_ATR_excludeSameDataFlag = "excludeSameDataFlag";    //同内容項目の打ち消し線
        public const string XML_ATR_doubleQuotationFlag = "doubleQuotationFlag";    //出力時に引用符
        public const string XML_ATR_outputColumnName = "outputColumnName";          //列名の出力

        /// <summary>
        /// Every EncryptStringOfAES and DecryptStringOfAES call in this class passes this key.
        /// Ciphertext written with one key can only be read back with the same key, so changing it
        /// affects every stored password attribute.
        /// </summary>
        private const string ENCRYPTION_KEY_CExportExcelInfo = "DRAVAVEX.DorriNia.CExportExcelInfo";
        #endregion

        #region 列挙型
        //------------------------------------------------------------
        //デフォルトテンプレートファイルを使用する
        //------------------------------------------------------------
        [TypeConverterAttribute(typeof(EnumDisplayNameConverter))]
        public enum EApplyDefaultExcelTemplate
        {
            /// <summary>
            /// The display names are what the enum converter shows in the grid. The files store the
            /// member names DO and NONE, written with ToString.
            /// </summary>
            [EnumDisplayNameAttribute("する")]
            DO,
            [EnumDisplayNameAttribute("しない")]
            NONE
        };
        #endregion

        #region メンバ変数
        /// <summary>
        /// Kept trimmed by the setter. PathDefaultTemplate_Absolute resolves it against
        /// SystemInfo.FolderEXCEL.
        /// </summary>
        private string m_strPathDefaultTemplate;                //Excelテンプレート(デフォルト)
        /// <summary>
        /// The constructor starts this at NONE. When a file is loaded and the attribute is missing
        /// or empty, DO is passed as the fallback instead.
        /// </summary>
        private EApplyDefaultExcelTemplate m_eApplyDefaultExcelTemplate;         //Excelテンプレート(デフォルト)を使用する

        /// <summary>
        /// DeepCopy replaces this with a copy. Its ApplyDefaultPassword is copied into every
        /// template entry.
        /// </summary>
        private CExportExcelPasswordInfo m_cExportExcelPasswordInfo;    //パスワードの設定
        /// <summary>
        /// Carries ExportBook, ExportKind and the book file name. ExportBook is pushed into every
        /// template entry.
        /// </summary>
        private CExportExcelBookInfo m_cExportExcelBookInfo;            //出力ファイルの設定

        //------------------------------------------------------------
        //テンプレート情報のDictionary
        //------------------------------------------------------------
        private Dictionary<uint, CExportExcelDetailedInfo> m_dicExportExcelDetailedInfo;

        #endregion

        #region プロパティ(プライベート系)
        //------------------------------------------------------------
        //Excelテンプレート
        //------------------------------------------------------------
        [Browsable(false)]
        [CPropertyDisplayNameAttribute("Excelテンプレート(デフォルト)"), CPropertyOrderAttribute(20)]
        [Editor(typeof(CFileNameEditorExcelTemplate), typeof(UITypeEditor))]
        public string PathDefaultTemplate
        {
            get
            {
                // The stored value is rewritten through CheckExtension with ".xltx" and the EMPTY
                // kind before it is returned, so reading the property can change the field itself.
                m_strPathDefaultTemplate = CCommonFile.CheckExtension(m_strPathDefaultTemplate, ".xltx", CCommonFile.ECheckExtensionKind.EMPTY);
                return (m_strPathDefaultTemplate.Trim());
            }
            // value.Trim() throws NullReferenceException when null is assigned.
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so the load
            // paths never pass null.
            set
            {
                m_strPathDefaultTemplate = value.Trim();
            }
        }

        //------------------------------------------------------------
        //Excelテンプレート
        //------------------------------------------------------------
        [Browsable(false)]
        public string PathDefaultTemplate_Absolute
        {
            // Reads the field directly rather than the getter, so the .xltx check is not applied
            // here. The field and SystemInfo.FolderEXCEL are handed to MakeAbsolutePath.
            // CreateParamFile writes this form of the path.
            get
            {
                return (CCommonFile.MakeAbsolutePath(m_strPathDefaultTemplate,SystemInfo.FolderEXCEL));
            }
        }
        
        //------------------------------------------------------------
        //Excelテンプレート(デフォルト)を使用する
        //------------------------------------------------------------
        [Browsable(false)]
        [CPropertyDisplayNameAttribute("Excelテンプレート(デフォルト)を使用する"), CPropertyOrderAttribute(21)]
        public EApplyDefaultExcelTemplate ApplyDefaultExcelTemplate
        {
            get
            {
                return (m_eApplyDefaultExcelTemplate);
            }
            // Setting the flag also overwrites ApplyDefaultExcelTemplate on every entry already in
            // the dictionary. Entries added later receive it only where the load code copies it.
            // The dictionary must already exist, which is why the constructor assigns the field
            // directly.
            set
            {
                m_eApplyDefaultExcelTemplate = value;

                //アイテム毎の設定を変更
                foreach (CExportExcelDetailedInfo cExportExcelDetailedInfo in m_dicExportExcelDetailedInfo.Values)
                {
                    //デフォルトテンプレートを使用するか？
                    cExportExcelDetailedInfo.ApplyDefaultExcelTemplate = m_eApplyDefaultExcelTemplate;
                }
            }
        }
        
        //------------------------------------------------------------
        //パスワードの設定
        //------------------------------------------------------------
        [CPropertyDisplayNameAttribute("パスワードの設定"), CPropertyOrderAttribute(24)]
        public CExportExcelPasswordInfo ExportExcelPasswordInfo
        {
            get
            {
                return (m_cExportExcelPasswordInfo);
            }
            // Every existing entry's ApplyDefaultPassword takes the new block's value. The loop
            // dereferences the new block, so assigning null throws as soon as the dictionary has
            // an entry.
            set
            {
                m_cExportExcelPasswordInfo = value;

                //アイテム毎のパスワード設定を変更
                foreach (CExportExcelDetailedInfo cExportExcelDetailedInfo in m_dicExportExcelDetailedInfo.Values)
                {
                    //デフォルトパスワードを使用するか？
                    cExportExcelDetailedInfo.ApplyDefaultPassword = m_cExportExcelPasswordInfo.ApplyDefaultPassword;
                }
            }
        }

        //------------------------------------------------------------
        //出力ファイルの設定
        //------------------------------------------------------------
        [CPropertyDisplayNameAttribute("出力ファイルの設定"), CPropertyOrderAttribute(23)]
        public CExportExcelBookInfo ExportExcelBookInfo
        {
            get
            {
                return (m_cExportExcelBookInfo);
            }
            // The loop reads back through the ExportExcelBookInfo getter after the assignment, so
            // every entry receives the new block's ExportBook.
            set
            {
                m_cExportExcelBookInfo = value;

                //アイテム毎の出力ブック設定を変更
                foreach (CExportExcelDetailedInfo cExportExcelDetailedInfo in m_dicExportExcelDetailedInfo.Values)
                {
                    //出力ブックかシートか
                    cExportExcelDetailedInfo.ExportBook = ExportExcelBookInfo.ExportBook;
                }
            }
        }

        //------------------------------------------------------------
        //出力ブックの絶対パス
        //------------------------------------------------------------
        [Browsable(false)]
        public string ExcelBook_Absolute
        {
            // Passes the stored book name and SystemInfo.FolderEXCEL to MakeAbsolutePath.
            // CreateParamFile writes this value when ExportKind is EXCEL.
            get
            {
                return (CCommonFile.MakeAbsolutePath(ExportExcelBookInfo.ExcelBook, SystemInfo.FolderEXCEL));
            }
        }
        //------------------------------------------------------------
        //出力ブックのWebレポート配置パス
        //------------------------------------------------------------
        [Browsable(false)]
        public string ExcelBookForWebReport
        {
            // Keeps only the file name of the stored book. For example, an ExcelBook of
            // "sub\report.xlsx" becomes FolderStaticFile combined with "report.xlsx".
            // CreateParamFile uses this for every export kind other than EXCEL.
            get
            {
                return (Path.Combine(SystemInfo.FolderStaticFile, Path.GetFileName(ExportExcelBookInfo.ExcelBook)));
            }
        }
        #endregion

        #region プロパティ
        //------------------------------------------------------------
        //テンプレート情報のDictionary
        //------------------------------------------------------------
        [Browsable(false)]
        public Dictionary<uint, CExportExcelDetailedInfo> ExportExcelDetailedInfo
        {
            // Returns the live dictionary, not a copy, so callers change this job's entries
            // directly.
            get
            {
                return (m_dicExportExcelDetailedInfo);
            }
            // Unlike the other setters, this one propagates nothing. DeepCopy relies on that to
            // install a fresh dictionary in the clone.
            set
            {
                m_dicExportExcelDetailedInfo = value;
            }
        }
        #endregion

        #region コンストラクタ

        //------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //------------------------------------------------------------
        public CExportExcelInfo(CSystemInfo cSystemInfo) : base(cSystemInfo)
        {
            // SystemInfo has to be set before CExportExcelBookInfo is built, because that
            // constructor receives this.SystemInfo.
            SystemInfo = cSystemInfo;

            // Element and FuncKind tell the base class which job kind this is. Element must match
            // the item element name used in the parameter file.
            this.Element    = XML_ELE_ITEM_EXCEL;
            FuncKind        = EFuncKind.EXCEL;
            FuncName        = "Excelファイル出力設定";

            // Fields are assigned directly rather than through the setters, because the setters
            // iterate m_dicExportExcelDetailedInfo, which is only created on the last line.
            m_strPathDefaultTemplate        = "";
            m_cExportExcelPasswordInfo      = new CExportExcelPasswordInfo();
            m_eApplyDefaultExcelTemplate = EApplyDefaultExcelTemplate.NONE;
            m_cExportExcelBookInfo          = new CExportExcelBookInfo(this.SystemInfo);
            m_dicExportExcelDetailedInfo    = new Dictionary<uint, CExportExcelDetailedInfo>();
        }
        #endregion

        #region パブリック メソッド
        //------------------------------------------------------------
        //DeeoCopy
        //------------------------------------------------------------
        public override object DeepCopy()
        {
            // MemberwiseClone shares every reference with the source, so the password block, the
            // book block and the dictionary are replaced below. Strings and enums are immutable or
            // value types, so sharing them is harmless.
            CExportExcelInfo cExportExcelInfo = (CExportExcelInfo)this.MemberwiseClone();

            // The password and book blocks are replaced before the dictionary. Their setters
            // therefore loop over the dictionary the clone still shares with the source, and
            // keeping this order matters if those setters change.
            if (null != cExportExcelInfo)
            {
                //パスワードの設定
                cExportExcelInfo.ExportExcelPasswordInfo = (CExportExcelPasswordInfo)this.ExportExcelPasswordInfo.DeepCopy();

                //出力ファイルの設定
                cExportExcelInfo.ExportExcelBookInfo = (CExportExcelBookInfo)this.ExportExcelBookInfo.DeepCopy();

                //テンプレートのディクショナリ
                cExportExcelInfo.ExportExcelDetailedInfo = new Dictionary<uint, CExportExcelDetailedInfo>();
                // Each entry is deep-copied under the same key, so later edits to the copy's
                // entries leave the source's entries untouched.
                foreach (KeyValuePair<uint, CExportExcelDetailedInfo> pair in this.m_dicExportExcelDetailedInfo)
                {
                    cExportExcelInfo.ExportExcelDetailedInfo.Add(pair.Key, (CExportExcelDetailedInfo)pair.Value.DeepCopy());
                }
            }

            return cExportExcelInfo;
        }

        //------------------------------------------------------------
        /// <summary>
        /// EXCEL出力の新規作成処理(DNAppフォーム⇒アイテム情報へ)
        /// </summary>
        //------------------------------------------------------------
        public override bool CreateJob()
        {
            // Adds nothing to the base creation step and returns its result.
            bool ret;

            ret = base.CreateJob();
            
            return (ret);
        }
        //------------------------------------------------------------
        /// <summary>
        /// EXCEL出力項目の更新処理(DNAppフォーム⇒アイテム情報へ)
        /// </summary>
        //------------------------------------------------------------
        public override bool UpdateJob()
        {
            // Adds nothing to the base update step and returns its result.
            bool ret;

            ret = base.UpdateJob();

            return (ret);
        }
        //------------------------------------------------------------
        /// <summary>
        /// 設定ファイルからEXCEL情報の読込
        /// Item_Excel要素部分の読込
        /// </summary>
        //------------------------------------------------------------
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // Reads the job's own element, which the caller supplies, and fills this instance from
            // it.
            bool ret;
            // Shared by the top-level decryption and by every entry's decryption. A Password is
            // assigned only when decryption returns true, so on failure the existing password
            // stays.
            string strPassword = "";
            
            // Nothing of this class is read unless the base part loads. When it does, the method
            // ends by returning true.
            ret = base.LoadElement_Item(xmlNode, treeNode);
            if (ret == true)
            {
                //テンプレートを使用するか
                this.PathDefaultTemplate        = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_DEF_TEMPLATE);
                // Going through the setter also updates entries already in the dictionary. A
                // missing attribute falls back to DO.
                this.ApplyDefaultExcelTemplate  = (EApplyDefaultExcelTemplate)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_TEMPLATE),EApplyDefaultExcelTemplate.DO);

                //パスワードを使用するか
                if (CCommon.DecryptStringOfAES(((XmlElement)xmlNode).GetAttribute(XML_ATR_PASSWORD), CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                {
                    this.ExportExcelPasswordInfo.Password = strPassword;
                }
                // Falls back to DO. Each entry loaded below copies this value.
                this.ExportExcelPasswordInfo.ApplyDefaultPassword = (EApplyDefaultPassword)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_PASSWORD), EApplyDefaultPassword.DO);

                //出力ブックかシート か
                if (false == String.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_BOOK)))
                {
                    // Enum.Parse is not inside a try here, so an unknown exportBook name throws
                    // out of LoadElement_Item.
                    this.ExportExcelBookInfo.ExportBook     = (CExportExcelBookInfo.EExportBook)Enum.Parse(typeof(CExportExcelBookInfo.EExportBook), ((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_BOOK));
                }
                else
                {
                    this.ExportExcelBookInfo.ExportBook     = CExportExcelBookInfo.EExportBook.NOT_EXPORT;
                }
                //出力ブック名
                if (false == String.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_KIND)))
                {
                    // The IsNullOrEmpty branch and the ConvertString2Enum fallback both yield
                    // EXCEL, so a missing attribute and an empty attribute give the same result.
                    this.ExportExcelBookInfo.ExportKind     = (CExportExcelDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_KIND),CExportExcelDetailedInfo.EExportKind.EXCEL);
                }
                else
                {
                    this.ExportExcelBookInfo.ExportKind     = CExportExcelDetailedInfo.EExportKind.EXCEL;
                }
                //出力ブックのファイル名
                this.ExportExcelBookInfo.ExcelBook = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FILENAME_EXCELBOOK);

                //EXCELのテンプレートファイルの設定
                if (xmlNode.ChildNodes != null)
                {
                    // Only TemplateInfo children, and within them only Template elements, are
                    // read; anything else is ignored. The dictionary is not cleared first, so
                    // entries loaded here are added to any already present.
                    foreach (XmlNode xmlNodeChild in xmlNode.ChildNodes)
                    {
                        if (XML_ELE_TEMPLATE_INFO == xmlNodeChild.Name)
                        {
                            foreach (XmlNode xmlNodeChild2 in xmlNodeChild.ChildNodes)
                            {
                                if (XML_ELE_TEMPLATE == xmlNodeChild2.Name)
                                {
                                    CExportExcelDetailedInfo excelDetailedInfo = new CExportExcelDetailedInfo();
                                    excelDetailedInfo.SystemInfo = this.SystemInfo;

                                    //アイテムID
                                    excelDetailedInfo.ID = CCommon.ConvertString2uint(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                    // uint.MaxValue is the fallback for the id, so a Template
                                    // whose id does not convert is skipped. A second Template with
                                    // an ID already in the dictionary makes Dictionary.Add throw
                                    // ArgumentException, and nothing here catches it.
                                    if (uint.MaxValue != excelDetailedInfo.ID)
                                    {
                                        //該当テンプレートか 
                                        excelDetailedInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.KAMOKU);

                                        //出力するか
                                        excelDetailedInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_IS_EXPORT), true);
                                        //ファイル, ブック, シート
                                        excelDetailedInfo.ExportKind = (CExportExcelDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_EXPORT_KIND), CExportExcelDetailedInfo.EExportKind.EXCEL);

                                        //出力パス
                                        excelDetailedInfo.PathExport    = ((XmlElement)xmlNodeChild2).GetAttribute("pathExport");
                                        //シート名
                                        excelDetailedInfo.SheetName     = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_SHEET_NAME);
                                        //テンプレートファイル
                                        excelDetailedInfo.PathTemplate  = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_PATH_TEMPLATE);
                                        //Excel出力開始セル
                                        excelDetailedInfo.StartCell     = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_START_CELL);
                                        //パスワード
                                        if (CCommon.DecryptStringOfAES(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_PASSWORD), CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                                        {
                                            // Set only on successful decryption, so a Template
                                            // without a password attribute keeps the new entry's
                                            // default.
                                            excelDetailedInfo.Password = strPassword;
                                        }

                                        //表側の取扱い
                                        excelDetailedInfo.HierarchyKind     = (CExportFileInfo.EExportHierarchyKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_HIERARCHY_KIND), CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE);
                                        // Row and Col both default to 1 when the attribute is
                                        // missing.
                                        excelDetailedInfo.HierarchyRange.Row = CCommon.ConvertString2int(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_ROW), 1);
                                        excelDetailedInfo.HierarchyRange.Col = CCommon.ConvertString2int(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_COL), 1);

                                        //EXCEL出力シートの種別
                                        excelDetailedInfo.ExportExcelKind   = (SCOutputCommon.EExportExcelKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_EXPORT_EXCEL_KIND), SCOutputCommon.EExportExcelKind.DATA);

                                        //デフォルトテンプレートを使用するか
                                        excelDetailedInfo.ApplyDefaultExcelTemplate = this.ApplyDefaultExcelTemplate;

                                        //デフォルトパスワードを使用するか
                                        excelDetailedInfo.ApplyDefaultPassword = this.ExportExcelPasswordInfo.ApplyDefaultPassword;

                                        // The three inherited values come from the top-level
                                        // settings read above. The top-level attributes must
                                        // therefore be read before the entries.
                                        excelDetailedInfo.ExportBook = this.ExportExcelBookInfo.ExportBook;

                                        //Excelデータ連続化
                                        excelDetailedInfo.ContinuousDisplayDataFlag = (CExportFileInfo.EContinuousDisplayDataFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_continuousDisplayDataFlag), CExportFileInfo.EContinuousDisplayDataFlag.NONE);

                                        //同内容項目の打ち消し線
                                        excelDetailedInfo.ExcludeSameDataFlag    = (CExportFileInfo.EExcludeSameDataFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_excludeSameDataFlag), CExportFileInfo.EExcludeSameDataFlag.NONE);

                                        //出力時に引用符
                                        excelDetailedInfo.DoubleQuotationFlag = (CExportFileInfo.EDoubleQuotationFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_doubleQuotationFlag), CExportFileInfo.EDoubleQuotationFlag.NONE);

                                        //列名出力
                                        excelDetailedInfo.OutputColumnName = (CExportFileInfo.EOutputColumnName)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_outputColumnName), CExportFileInfo.EOutputColumnName.NONE);

                                        //オプション情報の読込
                                        EExportHierarchyKind eHierarchyKind = EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
                                        // GetOptionInfo fills the entry's option objects in place
                                        // and reports the hierarchy kind through the ref argument,
                                        // which starts as BELONGTO_TOTAL_TABLE.
                                        GetOptionInfo((XmlElement)xmlNodeChild2, excelDetailedInfo.TeikeiType, ref eHierarchyKind, excelDetailedInfo.HierarchyRange, excelDetailedInfo.ExportOption, excelDetailedInfo.ExportCrossOptionForCooperation,excelDetailedInfo.ExportListOptionForCooperation);
                                        // The kind read from the hierarchy attribute earlier is
                                        // replaced by whatever GetOptionInfo leaves in
                                        // eHierarchyKind.
                                        excelDetailedInfo.HierarchyKind = eHierarchyKind;

                                        //ディクショナリに登録
                                        this.m_dicExportExcelDetailedInfo.Add(excelDetailedInfo.ID, excelDetailedInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                ret = true;
            }
            
            return (ret);
        }

        //------------------------------------------------------------
        /// <summary>
        /// EXCEL出力のXML情報登録
        /// </summary>
        //------------------------------------------------------------
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool ret;
            string  strPassword = "";
            
            // This class's attributes are written only when the base wrote its part. In that case
            // the method returns true.
            ret = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (ret == true)
            {
                //現在、選択中の企業との取扱い方
                CExportExcelInfo cExportExcelInfo = (CExportExcelInfo)jobInfo;

                //テンプレートを使用するか
                xmlElement.SetAttribute(XML_ATR_PATH_DEF_TEMPLATE, cExportExcelInfo.PathDefaultTemplate);
                // The top-level values come from jobInfo, cast to CExportExcelInfo, and the cast
                // throws InvalidCastException for any other type. The template entries further
                // down come from this instance's own dictionary.
                xmlElement.SetAttribute(XML_ATR_APPLY_DEF_TEMPLATE, cExportExcelInfo.ApplyDefaultExcelTemplate.ToString());

                //パスワードを使用するか
                if (CCommon.EncryptStringOfAES(cExportExcelInfo.ExportExcelPasswordInfo.Password, CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                {
                    // If encryption fails, the password attribute is simply left off the element.
                    xmlElement.SetAttribute(XML_ATR_PASSWORD, strPassword);
                }
                // Saved as the member name, which the loaders convert back with DO as the
                // fallback.
                xmlElement.SetAttribute(XML_ATR_APPLY_DEF_PASSWORD, cExportExcelInfo.ExportExcelPasswordInfo.ApplyDefaultPassword.ToString());

                //出力ブックかシートか
                xmlElement.SetAttribute(XML_ATR_EXPORT_BOOK, cExportExcelInfo.ExportExcelBookInfo.ExportBook.ToString());

                //出力ブック名
                xmlElement.SetAttribute(XML_ATR_EXPORT_KIND, cExportExcelInfo.ExportExcelBookInfo.ExportKind.ToString());
                // The book name is saved as stored. CreateParamFile, by contrast, writes an
                // absolute path or a web-report path.
                xmlElement.SetAttribute(XML_ATR_FILENAME_EXCELBOOK, cExportExcelInfo.ExportExcelBookInfo.ExcelBook);

                // When the dictionary is empty, no TemplateInfo element is written, and loading
                // such a file adds no entries.
                if (0 < this.m_dicExportExcelDetailedInfo.Count)
                {
                    XmlElement xmlElementTempInfo = xmlDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    // count is the full dictionary size, written before the filter below runs, so
                    // it can be larger than the number of Template children actually written.
                    xmlElementTempInfo.SetAttribute(XML_ATR_COUNT, this.m_dicExportExcelDetailedInfo.Count.ToString());

                    xmlElement.AppendChild(xmlElementTempInfo);

                    foreach (CExportExcelDetailedInfo excelDetailedInfo in this.m_dicExportExcelDetailedInfo.Values)
                    {   //EXCEL出力情報を保存する情報かチェック
                        // Only entries whose TeikeiType IsTargetTemplate accepts for EXCEL output
                        // are saved. LoadElement_Item reads back whatever Template elements are
                        // present.
                        if (CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, excelDetailedInfo.TeikeiType) == true)
                        {
                            XmlElement xmlElementTemplate = xmlDoc.CreateElement(XML_ELE_TEMPLATE);
                            // LoadElement_Item uses this ID as the dictionary key when it rebuilds
                            // the entries. A missing or unconvertible ID makes the entry be
                            // skipped there.
                            xmlElementTemplate.SetAttribute(XML_ATR_ID, excelDetailedInfo.ID.ToString());

                            //該当テンプレートか 
                            xmlElementTemplate.SetAttribute(XML_ATR_TEIKEI_TYPE, excelDetailedInfo.TeikeiType.ToString());

                            //出力するか
                            xmlElementTemplate.SetAttribute(XML_ATR_IS_EXPORT, excelDetailedInfo.IsExport.ToString());
                            //ファイル、ブック、シートかどうか
                            xmlElementTemplate.SetAttribute(XML_ATR_EXPORT_KIND, excelDetailedInfo.ExportKind.ToString());

                            //出力パス
                            xmlElementTemplate.SetAttribute("pathExport", excelDetailedInfo.PathExport);
                            //シート名
                            xmlElementTemplate.SetAttribute(XML_ATR_SHEET_NAME, excelDetailedInfo.SheetName);
                            //Excelテンプレートのパス
                            xmlElementTemplate.SetAttribute(XML_ATR_PATH_TEMPLATE, excelDetailedInfo.PathTemplate);
                            //出力開始セル
                            xmlElementTemplate.SetAttribute(XML_ATR_START_CELL, excelDetailedInfo.StartCell);
                            //パスワード
                            if (CCommon.EncryptStringOfAES(excelDetailedInfo.Password, CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                            {
                                // strPassword may still hold the previous entry's ciphertext when
                                // this call fails, but the attribute is set only on success.
                                xmlElementTemplate.SetAttribute(XML_ATR_PASSWORD, strPassword);
                            }

                            //表側の取扱い
                            xmlElementTemplate.SetAttribute(XML_ATR_HIERARCHY_KIND, excelDetailedInfo.HierarchyKind.ToString());
                            // Row and Col are stored next to the hierarchy kind. On load, both are
                            // read with 1 as the fallback.
                            xmlElementTemplate.SetAttribute(XML_ATR_ROW, excelDetailedInfo.HierarchyRange.Row.ToString());
                            xmlElementTemplate.SetAttribute(XML_ATR_COL, excelDetailedInfo.HierarchyRange.Col.ToString());
                            //EXCEL出力シートの種別
                            xmlElementTemplate.SetAttribute(XML_ATR_EXPORT_EXCEL_KIND, excelDetailedInfo.ExportExcelKind.ToString());

                            //Excelデータ連続化
                            xmlElementTemplate.SetAttribute(XML_ATR_continuousDisplayDataFlag, excelDetailedInfo.ContinuousDisplayDataFlag.ToString());
                            //同内容項目の打ち消し線
                            xmlElementTemplate.SetAttribute(XML_ATR_excludeSameDataFlag, excelDetailedInfo.ExcludeSameDataFlag.ToString());
                            //出力時に引用符
                            xmlElementTemplate.SetAttribute(XML_ATR_doubleQuotationFlag, excelDetailedInfo.DoubleQuotationFlag.ToString());
                            //列名出力
                            xmlElementTemplate.SetAttribute(XML_ATR_outputColumnName, excelDetailedInfo.OutputColumnName.ToString());

                            //オプション情報を保存
                            SetOptionInfo(xmlElementTemplate, excelDetailedInfo.TeikeiType, excelDetailedInfo.HierarchyKind,
                                excelDetailedInfo.HierarchyRange, excelDetailedInfo.ExportOption, excelDetailedInfo.ExportCrossOptionForCooperation, excelDetailedInfo.ExportListOptionForCooperation);

                            //テンプレート情報に追加
                            xmlElementTempInfo.AppendChild(xmlElementTemplate);
                        }
                    }
                }
                ret = true;
            }
            
            return (ret);
        }

        //------------------------------------------------------------
        /// <summary>
        /// TDNet_Server_Service用設定ファイル(パラメタ)作成
        /// EXCELツールの設定情報をパラメタファイルに保存
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            // Every step runs inside one try, so any exception, including one from Save, makes the
            // method return false.
            bool ret = false;

            try
            {
                string strPassword = "";

                XmlDocument xmlDoc;
                XmlDeclaration xmlDeclaration;
                XmlWhitespace xmlWhitespace;
                XmlElement xmlElement_DNApp;
                XmlElement xmlElement_DneJobMngr;

                XmlElement xmlElement_JobList;
                XmlElement xmlElement_Item;

                //-------------------------------
                //XmlDocument宣言
                //-------------------------------
                xmlDoc = new XmlDocument();

                // An XML declaration comes first, then a newline whitespace node, so the root
                // element starts on its own line.
                xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmlDeclaration);

                xmlWhitespace = xmlDoc.CreateWhitespace(Environment.NewLine);
                xmlDoc.AppendChild(xmlWhitespace);

                //ルート
                xmlElement_DNApp = xmlDoc.CreateElement("DNApp");
                // The version attributes are fixed strings and are not read back by ReadParamFile.
                xmlElement_DNApp.SetAttribute("version", "4.0");
                xmlDoc.AppendChild(xmlElement_DNApp);

                //DEJobMngr
                xmlElement_DneJobMngr = xmlDoc.CreateElement("DneJobMngr");
                xmlElement_DneJobMngr.SetAttribute("version", "1.0");
                xmlElement_DNApp.AppendChild(xmlElement_DneJobMngr);

                //JobList
                xmlElement_JobList = xmlDoc.CreateElement(XML_ELE_JOBLIST);
                xmlElement_DneJobMngr.AppendChild(xmlElement_JobList);

                // ReadParamFile finds this element through XPATH_FORMAT_Item_Excel.
                xmlElement_Item = xmlDoc.CreateElement(XML_ELE_ITEM_EXCEL);
                xmlElement_Item.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());

                // Name rule: a JobID of 0 writes STR_JOB_NEMAE_NOT_INSERT. Otherwise, SvrMngr and
                // Invalid parents get the plain name, and any other parent type is prefixed, so a
                // job named "Daily" under a parent type P becomes "【P】Daily".
                if (0 < this.JobID)
                {
                    if (ParentProcessType == EParentProcessType.SvrMngr || ParentProcessType == EParentProcessType.Invalid)
                    {
                        xmlElement_Item.SetAttribute(XML_ATR_NAME, this.Name);
                    }
                    else
                    {
                        xmlElement_Item.SetAttribute(XML_ATR_NAME, String.Format("【{0}】{1}", ParentProcessType.ToString(), this.Name));
                    }
                }
                else
                {
                    xmlElement_Item.SetAttribute(XML_ATR_NAME, CJobInfo.STR_JOB_NEMAE_NOT_INSERT);
                }
                // Execution ID and account names are copied as stored. ReadParamFile reads them
                // back without conversion.
                xmlElement_Item.SetAttribute(XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID);
                xmlElement_Item.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, this.AccountWindows);
                xmlElement_Item.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, this.AccountDataNature);

                //EXCELツール記録件数
                xmlElement_Item.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());

                //親プロセス
                xmlElement_Item.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, this.ParentProcessType.ToString());

                //基ファイル, テンプレートファイル
                xmlElement_Item.SetAttribute(XML_ATR_PATH_SOURCE, this.PathSource_Absolute);
                // Source and theme are written as absolute paths, and ReadParamFile assigns them
                // back to PathSource and PathTheme as they are.
                xmlElement_Item.SetAttribute(XML_ATR_PATH_THEME, this.PathTheme_Absolute);

                //全科目の考慮
                xmlElement_Item.SetAttribute(XML_ATR_SEL_ALL_TEMPLATE, this.ExecuteNewTemplate.ToString());

                //実行モード
                xmlElement_Item.SetAttribute(XML_ATR_EXEC_MODE, this.ExecMode.ToString());

                //Excelテンプレート(デフォルト)
                xmlElement_Item.SetAttribute(XML_ATR_PATH_DEF_TEMPLATE, this.PathDefaultTemplate_Absolute);
                //Excelテンプレート(デフォルト)を使用する
                xmlElement_Item.SetAttribute(XML_ATR_APPLY_DEF_TEMPLATE, this.ApplyDefaultExcelTemplate.ToString());
                //パスワードの設定
                if (CCommon.EncryptStringOfAES(this.m_cExportExcelPasswordInfo.Password, CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                {
                    // On encryption failure the attribute is left off, and ReadParamFile then
                    // keeps the password it already had.
                    xmlElement_Item.SetAttribute(XML_ATR_PASSWORD, strPassword);
                }
                xmlElement_Item.SetAttribute(XML_ATR_APPLY_DEF_PASSWORD, this.m_cExportExcelPasswordInfo.ApplyDefaultPassword.ToString());
                //出力ファイルの設定
                xmlElement_Item.SetAttribute(XML_ATR_EXPORT_BOOK, this.ExportExcelBookInfo.ExportBook.ToString());

                //出力ブック名
                xmlElement_Item.SetAttribute(XML_ATR_EXPORT_KIND, this.ExportExcelBookInfo.ExportKind.ToString());
                //Webレポートの場合は静的ファイルに配置したファイル名へ変更
                string strExcelBook = ExportExcelBookInfo.ExportKind == CExportExcelDetailedInfo.EExportKind.EXCEL ? ExcelBook_Absolute : ExcelBookForWebReport;
                // For the EXCEL kind, ExcelBook_Absolute is written; for any other kind,
                // ExcelBookForWebReport. If that result is null or empty, the raw ExcelBook is
                // written instead.
                if (String.IsNullOrEmpty(strExcelBook))
                {
                    strExcelBook = m_cExportExcelBookInfo.ExcelBook;
                }
                xmlElement_Item.SetAttribute(XML_ATR_FILENAME_EXCELBOOK, strExcelBook);

                // The item is attached before the backup settings and template children are added
                // to it.
                xmlElement_JobList.AppendChild(xmlElement_Item);

                //バックアップ設定
                this.FileBackupSettingInfo.SaveElement(xmlElement_Item, xmlDoc);

                //テンプレートの情報設定
                if (0 < this.m_dicExportExcelDetailedInfo.Count)
                {
                    //Excelテンプレートのヘッダ
                    XmlElement xmlElement_TemplateInfo = xmlDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    // Unlike SaveElement_Item, every entry is written here with no
                    // IsTargetTemplate filter, so count equals the number of Template children.
                    xmlElement_TemplateInfo.SetAttribute(XML_ATR_COUNT, this.m_dicExportExcelDetailedInfo.Count.ToString());

                    xmlElement_Item.AppendChild(xmlElement_TemplateInfo);

                    //Excelテンプレートの要素
                    foreach (CExportExcelDetailedInfo excelDetailedInfo in this.m_dicExportExcelDetailedInfo.Values)
                    {
                        XmlElement xmlElement_Template = xmlDoc.CreateElement(XML_ELE_TEMPLATE);
                        // For the paths, EXCEL entries write PathExport_Absolute and other kinds
                        // write PathExportForWebReport. The template path is always the absolute
                        // form.
                        xmlElement_Template.SetAttribute(XML_ATR_ID, excelDetailedInfo.ID.ToString());

                        //該当テンプレートか 
                        xmlElement_Template.SetAttribute(XML_ATR_TEIKEI_TYPE, excelDetailedInfo.TeikeiType.ToString());

                        //出力するか
                        xmlElement_Template.SetAttribute(XML_ATR_IS_EXPORT, excelDetailedInfo.IsExport.ToString());
                        //ファイル、ブック、シートかどうか
                        xmlElement_Template.SetAttribute(XML_ATR_EXPORT_KIND, excelDetailedInfo.ExportKind.ToString());

                        //出力パス
                        //Webレポートの場合はパスを置き換え
                        xmlElement_Template.SetAttribute("pathExport", excelDetailedInfo.ExportKind == CExportExcelDetailedInfo.EExportKind.EXCEL ? excelDetailedInfo.PathExport_Absolute : excelDetailedInfo.PathExportForWebReport);
                        //シート名
                        xmlElement_Template.SetAttribute(XML_ATR_SHEET_NAME, excelDetailedInfo.SheetName);
                        //出力テンプレート
                        xmlElement_Template.SetAttribute(XML_ATR_PATH_TEMPLATE, excelDetailedInfo.PathTemplate_Absolute);
                        //出力開始セル
                        xmlElement_Template.SetAttribute(XML_ATR_START_CELL, excelDetailedInfo.StartCell);
                        //パスワード
                        if (CCommon.EncryptStringOfAES(excelDetailedInfo.Password, CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                        {
                            // Same rule as the top level: the attribute is set only when
                            // encryption succeeds.
                            xmlElement_Template.SetAttribute(XML_ATR_PASSWORD, strPassword);
                        }

                        //表側の取扱い
                        xmlElement_Template.SetAttribute(XML_ATR_HIERARCHY_KIND, excelDetailedInfo.HierarchyKind.ToString());
                        // HierarchyRange is written here and again through SetOptionInfo, which
                        // receives the same range object.
                        xmlElement_Template.SetAttribute(XML_ATR_ROW, excelDetailedInfo.HierarchyRange.Row.ToString());
                        xmlElement_Template.SetAttribute(XML_ATR_COL, excelDetailedInfo.HierarchyRange.Col.ToString());
                        //EXCEL出力シートの種別
                        xmlElement_Template.SetAttribute(XML_ATR_EXPORT_EXCEL_KIND, excelDetailedInfo.ExportExcelKind.ToString());

                        //Excelデータ連続化
                        xmlElement_Template.SetAttribute(XML_ATR_continuousDisplayDataFlag, excelDetailedInfo.ContinuousDisplayDataFlag.ToString());
                        //同内容項目の打ち消し線
                        xmlElement_Template.SetAttribute(XML_ATR_excludeSameDataFlag, excelDetailedInfo.ExcludeSameDataFlag.ToString());
                        //出力時に引用符
                        xmlElement_Template.SetAttribute(XML_ATR_doubleQuotationFlag, excelDetailedInfo.DoubleQuotationFlag.ToString());
                        //列名出力
                        xmlElement_Template.SetAttribute(XML_ATR_outputColumnName, excelDetailedInfo.OutputColumnName.ToString());

                        //オプション情報を保存
                        SetOptionInfo(xmlElement_Template, excelDetailedInfo.TeikeiType, excelDetailedInfo.HierarchyKind,
                            excelDetailedInfo.HierarchyRange, excelDetailedInfo.ExportOption,  excelDetailedInfo.ExportCrossOptionForCooperation, excelDetailedInfo.ExportListOptionForCooperation);

                        // Each Template is appended under TemplateInfo, the layout both
                        // ReadParamFile and LoadElement_Item walk.
                        xmlElement_TemplateInfo.AppendChild(xmlElement_Template);
                    }
                }

                // Save writes the whole document to strPathParam. It replaces an existing file
                // there or throws into the catch.
                xmlDoc.Save(strPathParam);

                ret = true;
            }
            catch
            {
                ret = false;
            }
            
            return (ret);
        }

        //------------------------------------------------------------
        /// <summary>
        /// 設定ファイルのパラメタファイルから情報を読込む
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------
        public bool ReadParamFile(string strPathParam)
        {
            // Fills this instance from a document in the layout CreateParamFile writes. It returns
            // true only when the Item_Excel element was found and fully read.
            bool    ret = false;
            string  strPassword = "";

            try
            {
                // A missing or malformed file makes Load throw, and the catch turns that into
                // false.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strPathParam);

                //◆DNApp要素部分
                XmlNode xmlNodeDNApp = xmlDoc.SelectSingleNode("DNApp");
                // Each level is checked in turn. If a level is missing, the method returns false
                // without changing any field.
                if (xmlNodeDNApp != null)
                {
                    //◆DneJobMngr要素部分
                    XmlNode xmlNodeDeJobMngr = xmlDoc.SelectSingleNode("DNApp/DneJobMngr");
                    if (xmlNodeDeJobMngr != null)
                    {
                        //◆JobList要素部分
                        XmlNode xmlNodeJobList = xmlDoc.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (xmlNodeJobList != null)
                        {
                            //◆Item要素部分
                            XmlNode xmlNode = xmlDoc.SelectSingleNode(XPATH_FORMAT_Item_Excel);
                            // The fields are assigned one after another, so an exception partway
                            // through returns false but leaves the earlier assignments in place.
                            if (xmlNode != null)
                            {
                                //ジョブID
                                this.JobID              = CCommon.ConvertString2ulong(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID), 0);
                                //ジョブ名
                                this.Name               = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);
                                //ジョブ実行ID
                                this.JobExecuteID       = ((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                //Windowsのアカウント
                                this.AccountWindows     = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                //データネイチャーのアカウント
                                this.AccountDataNature  = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);

                                //EXCELツール記録件数
                                this.DataCount = CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_DATA_COUNT), 0);

                                //自分を起動した親プロセスの種類
                                this.ParentProcessType = (EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), EParentProcessType.SvrMngr);

                                //基ファイル, テンプレートファイルの相対パス
                                this.PathSource  = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SOURCE);
                                // These receive the absolute paths CreateParamFile wrote.
                                this.PathTheme   = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_THEME);

                                //全テンプレートの選択
                                this.ExecuteNewTemplate = CCommon.ConvertString2Bool(((XmlElement)xmlNode).GetAttribute(XML_ATR_SEL_ALL_TEMPLATE),true);

                                //実行モード
                                this.ExecMode = (EExecMode)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXEC_MODE), CExportFileInfo.EExecMode.NORMAL);

                                //Excelテンプレート(デフォルト)
                                this.PathDefaultTemplate        = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_DEF_TEMPLATE);
                                //Excelテンプレート(デフォルト)を使用する
                                this.ApplyDefaultExcelTemplate  = (EApplyDefaultExcelTemplate)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_TEMPLATE), EApplyDefaultExcelTemplate.DO);
                                //パスワード
                                if (CCommon.DecryptStringOfAES(((XmlElement)xmlNode).GetAttribute(XML_ATR_PASSWORD), CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                                {
                                    // A decryption failure leaves the existing password in place.
                                    this.ExportExcelPasswordInfo.Password = strPassword;
                                }
                                // Falls back to DO, and each entry loaded below copies this value.
                                this.ExportExcelPasswordInfo.ApplyDefaultPassword = (EApplyDefaultPassword)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_PASSWORD), EApplyDefaultPassword.DO);

                                //出力ファイルの設定
                                if (false == String.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_BOOK)))
                                {
                                    // An unknown exportBook name makes Enum.Parse throw, which the
                                    // catch turns into false.
                                    this.ExportExcelBookInfo.ExportBook     = (CExportExcelBookInfo.EExportBook)Enum.Parse(typeof(CExportExcelBookInfo.EExportBook), ((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_BOOK));
                                }
                                else
                                {
                                    this.ExportExcelBookInfo.ExportBook     = CExportExcelBookInfo.EExportBook.NOT_EXPORT;
                                }
                                //出力ブック名
                                if (false == String.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_KIND)))
                                {
                                    // Both branches end in EXCEL when the attribute is missing or
                                    // empty.
                                    this.ExportExcelBookInfo.ExportKind     = (CExportExcelDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_KIND),CExportExcelDetailedInfo.EExportKind.EXCEL);
                                }
                                else
                                {
                                    this.ExportExcelBookInfo.ExportKind     = CExportExcelDetailedInfo.EExportKind.EXCEL;
                                }
                                //出力ブックのファイル名
                                this.ExportExcelBookInfo.ExcelBook = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FILENAME_EXCELBOOK);


                                // Unlike LoadElement_Item, this clears the dictionary first, so
                                // the file's Template elements replace all existing entries.
                                m_dicExportExcelDetailedInfo.Clear();

                                if (xmlNode.ChildNodes != null)
                                {
                                    foreach (XmlNode xmlNodeChild in xmlNode.ChildNodes)
                                    {
                                        // TemplateInfo children fill the dictionary, and a
                                        // FileBackup child goes to
                                        // FileBackupSettingInfo.LoadElement. Other children are
                                        // ignored.
                                        if (XML_ELE_TEMPLATE_INFO == xmlNodeChild.Name)
                                        {
                                            //Excelテンプレートの取得
                                            foreach (XmlNode xmlNodeChild2 in xmlNodeChild.ChildNodes)
                                            {
                                                if (XML_ELE_TEMPLATE == xmlNodeChild2.Name)
                                                {
                                                    CExportExcelDetailedInfo excelDetailedInfo = new CExportExcelDetailedInfo();
                                                    excelDetailedInfo.SystemInfo = this.SystemInfo;

                                                    //ジョブID
                                                    excelDetailedInfo.ID = CCommon.ConvertString2uint(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                                    // Entries whose id does not convert are skipped. A
                                                    // repeated id makes Add throw, and the method then
                                                    // returns false with the entries read so far kept.
                                                    if (uint.MaxValue != excelDetailedInfo.ID)
                                                    {
                                                        //該当テンプレートか 
                                                        excelDetailedInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.KAMOKU);

                                                        //出力するか
                                                        excelDetailedInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_IS_EXPORT), true);
                                                        //ファイル、ブック、シートかどうか
                                                        excelDetailedInfo.ExportKind = (CExportExcelDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_EXPORT_KIND), CExportExcelDetailedInfo.EExportKind.EXCEL);

                                                        //出力パス
                                                        excelDetailedInfo.PathExport = ((XmlElement)xmlNodeChild2).GetAttribute("pathExport");
                                                        //シート名
                                                        excelDetailedInfo.SheetName = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_SHEET_NAME);
                                                        //Excelテンプレートのパス
                                                        excelDetailedInfo.PathTemplate = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_PATH_TEMPLATE);
                                                        //出力開始セル
                                                        excelDetailedInfo.StartCell = ((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_START_CELL);
                                                        //パスワード
                                                        if (CCommon.DecryptStringOfAES(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_PASSWORD), CExportExcelInfo.ENCRYPTION_KEY_CExportExcelInfo, ref strPassword) == true)
                                                        {
                                                            excelDetailedInfo.Password = strPassword;
                                                        }

                                                        //表側の取扱い
                                                        excelDetailedInfo.HierarchyKind     = (CExportFileInfo.EExportHierarchyKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_HIERARCHY_KIND), EExportHierarchyKind.BELONGTO_TOTAL_TABLE);
                                                        // Row and Col both default to 1.
                                                        excelDetailedInfo.HierarchyRange.Row = CCommon.ConvertString2int(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_ROW), 1);
                                                        excelDetailedInfo.HierarchyRange.Col = CCommon.ConvertString2int(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_COL), 1);

                                                        //EXCEL出力シートの種別
                                                        excelDetailedInfo.ExportExcelKind   = (SCOutputCommon.EExportExcelKind)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_EXPORT_EXCEL_KIND), SCOutputCommon.EExportExcelKind.DATA);

                                                        //Excelデータ連続化
                                                        excelDetailedInfo.ContinuousDisplayDataFlag = (CExportFileInfo.EContinuousDisplayDataFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_continuousDisplayDataFlag), CExportFileInfo.EContinuousDisplayDataFlag.NONE);

                                                        //同内容項目の打ち消し線
                                                        excelDetailedInfo.ExcludeSameDataFlag = (CExportFileInfo.EExcludeSameDataFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_excludeSameDataFlag), CExportFileInfo.EExcludeSameDataFlag.NONE);

                                                        //出力時に引用符
                                                        excelDetailedInfo.DoubleQuotationFlag = (CExportFileInfo.EDoubleQuotationFlag)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_doubleQuotationFlag), CExportFileInfo.EDoubleQuotationFlag.NONE);

                                                        //列名出力
                                                        excelDetailedInfo.OutputColumnName = (CExportFileInfo.EOutputColumnName)CCommon.ConvertString2Enum(((XmlElement)xmlNodeChild2).GetAttribute(XML_ATR_outputColumnName), CExportFileInfo.EOutputColumnName.NONE);

                                                        //デフォルトテンプレートを使用するか
                                                        excelDetailedInfo.ApplyDefaultExcelTemplate = this.ApplyDefaultExcelTemplate;

                                                        //デフォルトパスワードを使用するか
                                                        excelDetailedInfo.ApplyDefaultPassword = this.ExportExcelPasswordInfo.ApplyDefaultPassword;

                                                        // Copied from the top-level values read above, so
                                                        // those values must be read before the template
                                                        // loop.
                                                        excelDetailedInfo.ExportBook = this.ExportExcelBookInfo.ExportBook;

                                                        //オプション情報の読込
                                                        EExportHierarchyKind eHierarchyKind = EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
                                                        // Same handling as in LoadElement_Item: the kind
                                                        // returned through the ref argument replaces the one
                                                        // read from the attribute.
                                                        CExportFileInfo.GetOptionInfo((XmlElement)xmlNodeChild2, excelDetailedInfo.TeikeiType, ref eHierarchyKind, excelDetailedInfo.HierarchyRange, excelDetailedInfo.ExportOption, excelDetailedInfo.ExportCrossOptionForCooperation, excelDetailedInfo.ExportListOptionForCooperation);
                                                        excelDetailedInfo.HierarchyKind = eHierarchyKind;

                                                        //ディクショナリに登録
                                                        this.m_dicExportExcelDetailedInfo.Add(excelDetailedInfo.ID, excelDetailedInfo);
                                                    }
                                                }
                                            }
                                        }                                        
                                        else if (xmlNodeChild.Name == "FileBackup")
                                        {
                                            //バックアップ設定を読込
                                            this.FileBackupSettingInfo.LoadElement(xmlNodeChild);
                                        }

                                    }
                                }

                                // Reached only when the Item_Excel element was found and no
                                // exception occurred.
                                ret = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                ret = false;
            }
            
            return (ret);
        }


        //------------------------------------------------------------
        /// <summary>
        /// 基ファイル,テンプレートをチェック
        /// </summary>
        /// <returns></returns>
        //------------------------------------------------------------
        public override EErrCode_Execute CheckValuesForExecute()
        {
            EErrCode_Execute eErr;
            
            // Only the base checks run. A non-success code is returned unchanged; otherwise the
            // result is SUCCESS.
            eErr = base.CheckValuesForExecute();
            if (EErrCode_Execute.SUCCESS != eErr)
                return (eErr);
        
            return (EErrCode_Execute.SUCCESS);
        }

        //------------------------------------------------------------
        /// <summary>
        /// プロパティを除くかどうか
        /// </summary>
        //------------------------------------------------------------
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // Returns false only when SystemInfo.VersionExcel is EXCEL2003 and the property is one
            // of the password-related names. Both sides are upper-cased before comparing, so for
            // example "ExportExcelPasswordInfo" is excluded under EXCEL2003 and included for any
            // other version.
            bool ret = false;
            string strPropertyName = desc.Name.ToUpper();//大文字に変換して比較

            // For every other Office version, all properties are included.
            if (this.SystemInfo.VersionExcel == SCSupportSystemInfo.EOfficeVersion.EXCEL2003)
            {
                //Excel2003を利用する場合は、以下プロパティは出力しない
                if (strPropertyName.Equals(XML_ATR_APPLY_DEF_PASSWORD.ToUpper())   ||
                    strPropertyName.Equals(XML_ATR_PASSWORD.ToUpper())              ||
                    strPropertyName.Equals(XML_ATR_APPLY_PASSWORD_DISPLAY.ToUpper())||
                    strPropertyName.Equals(XML_ATR_APPLY_PASSWORD_DISPLAY.ToUpper()) ||
                    strPropertyName.Equals("ExportExcelPasswordInfo".ToUpper()))
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                ret = true;
            }

            return (ret);
        }

        //------------------------------------------------------------
        /// <summary>
        /// ジョブ情報の文字列取得
        /// </summary>
        //------------------------------------------------------------
        public override string GetJobInfoString()
        {
            string strJobInfo;
            
            // The base text comes first, then two sections separated by CRLF line breaks, each
            // giving the absolute source path or theme path.
            strJobInfo = base.GetJobInfoString();
            strJobInfo += String.Format("\r\n■基ファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n", PathSource_Absolute, PathTheme_Absolute);

            return (strJobInfo);
        }

        /// <summary>
        /// A name passes only if IsInvalidSheetName returns false, the name is not empty, and it
        /// has at most 28 characters. For example, a 30-character name fails even though
        /// MAX_LEN_EXCEL_SHEET_NAME is 31.
        /// </summary>
        public static bool IsUsableStringForSheetName(string strTarget)
        {
            // This check runs before the null-or-empty test, so IsInvalidSheetName receives null
            // or empty input exactly as given.
            if (CCommonFile.IsInvalidSheetName(strTarget) == true)
            {
                //使用不可
                return (false);
            }

            if (true == String.IsNullOrEmpty(strTarget))
            {
                //使用不可
                return (false);
            }

            // Length counts UTF-16 code units, so each full-width character counts as one.
            if (strTarget.Length > CExportExcelInfo.MAX_LEN_EXCEL_SHEET_CHECK)
            {
                //使用不可
                return (false);
            }

            return (true);
        }
        #endregion
    }
}
