/*
 * Holds one template's Excel export settings for display in a property grid, and decides for each
 * template kind which of those settings the grid shows. The accessors tidy the text they return
 * (trimming, an extension check, an A1 default for the start cell). They also build absolute or
 * web-report paths from the folders of the assigned CSystemInfo, which must be set before those
 * paths or IsAddProperty are used. IsAddProperty reads TeikeiTypeFlags, the write-only
 * ApplyDefaultPassword and ExportBook values and the system info to accept or reject each
 * PropertyDescriptor. DeepCopy starts from a memberwise clone and then gives the copy its own
 * option objects according to TeikeiType. GetDetailedInfoString turns the settings into a
 * multi-line summary.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ※変更要素比較
    /// データ出力クラスです。
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportExcelDetailedInfo : ICloneable
    {
        #region アクセサ
        /// <summary>
        /// 必要性を取得／設定します。
        /// </summary>
        [Browsable(false)]
        public bool IsExport
        {
            // Starts as true from the field initializer, so a newly created instance counts as
            // exported until a caller clears it.
            get { return m_IsExport; }
            set { m_IsExport = value; }
        }
        /// <summary>
        /// テンプレートIDを取得／設定します。
        /// </summary>
        [Browsable(false)]
        public CImportHelper.ETeikeiType TeikeiType
        {
            // This template type selects which option objects DeepCopy duplicates, which
            // cooperation text GetDetailedInfoString appends, and what IsAddOptionProperty and the
            // OutputColumnName rule in IsAddProperty decide.
            get { return m_eTeikeiType; }
            set { m_eTeikeiType = value; }
        }
        /// <summary>
        /// IDを取得／設定します。
        /// </summary>
        [Browsable(false)]
        public uint ID
        {
            // Appears as the first value, the template ID line, in GetDetailedInfoString.
            get { return m_unID; }
            set { m_unID = value; }
        }
        /// <summary>
        /// Excelテンプレートを適用するか
        /// </summary>
        [Browsable(false)]
        public CExportExcelInfo.EApplyDefaultExcelTemplate ApplyDefaultExcelTemplate
        {
            set { m_eApplyDefaultExcelTemplate = value; }
        }
        /// <summary>
        /// デフォルトパスワードを適応するか
        /// </summary>
        [Browsable(false)]
        [DefaultValue(CExportFileInfo.EApplyDefaultPassword.NONE)]
        public CExportFileInfo.EApplyDefaultPassword ApplyDefaultPassword
        {
            // Write-only; IsAddProperty reads the stored value, and while it is NONE the password
            // rows are hidden whatever else is set.
            set { m_eApplyDefaultPassword = value; }
        }
        /// <summary>
        /// エクセルシート
        /// </summary>
        [Browsable(false)]
        [CPropertyDisplayName("出力タイプ")]
        [DefaultValue(CExportExcelBookInfo.EExportBook.NOT_EXPORT)]
        public CExportExcelBookInfo.EExportBook ExportBook
        {
            // Write-only; IsAddProperty uses NOT_EXPORT to hide the password rows and PathExport,
            // and as one of the two conditions for offering ExportKind.
            set { m_eExportBook = value; }
        }
        /// <summary>
        /// 利用形態
        /// </summary>
        [CPropertyDisplayName("利用形態")]
        [CPropertyOrder(1)]
        [DefaultValue(EExportKind.EXCEL)]
        public EExportKind ExportKind
        {
            get { return m_eExportKind; }
            set { m_eExportKind = value; }
        }
        /// <summary>
        /// 出力ファイル名
        /// </summary>
        [CPropertyDisplayName("出力ファイル")]
        [CPropertyOrder(2)]
        [Editor(typeof(CFileNameEditorExcel), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string PathExport
        {
            get
            {
                // Each read passes the stored path through CCommonFile.CheckExtension with ".xlsx"
                // and the EMPTY kind, writes the result back into the field, and only then trims
                // it for the caller.
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport,
                    ".xlsx", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathExport.Trim();
            }
            // The value must not be null, because Trim is called on it before it is stored.
            set { m_strPathExport = value.Trim(); }
        }
        /// <summary>
        /// 絶対パスの出力ファイル名
        /// </summary>
        [Browsable(false)]
        public string PathExport_Absolute
        {
            // Goes through the PathExport getter, so the extension check runs before the path is
            // resolved against SystemInfo.FolderEXCEL; SystemInfo must already be assigned.
            get { return CCommonFile.MakeAbsolutePath(PathExport, SystemInfo.FolderEXCEL); }
        }
        /// <summary>
        /// Web用の出力ファイル名
        /// </summary>
        [Browsable(false)]
        public string PathExportForWebReport
        {
            get
            {
                // Uses only the file-name part of the raw stored field and places it under
                // FolderStaticFile; for example "sub\report.xlsx" becomes
                // FolderStaticFile\report.xlsx.
                return System.IO.Path.Combine(SystemInfo.FolderStaticFile, System.IO.Path.GetFileName(m_strPathExport));
            }
        }
        /// <summary>
        /// シート名を取得／設定します。
        /// </summary>
        [CPropertyDisplayName("シート名")]
        [CPropertyOrder(3)]
        [DefaultValue("")]
        public string SheetName
        {
            get
            {
                // Trimmed on both read and write, so surrounding spaces never reach the sheet name
                // that is used.
                return m_strSheetName.Trim();
            }
            set
            {
                m_strSheetName = value.Trim();
            }
        }
        /// <summary>
        /// パスワード表示を取得／設定します。
        /// </summary>
        [CPropertyDisplayName("パスワード")]
        [CPropertyOrder(4)]
        [Editor(typeof(CPasswordEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string PasswordDisplay
        {
            get
            {
                // Only reports whether a password exists; a null or empty password shows "未設定" and
                // any other value shows "設定済", so the real password never reaches the grid.
                if (false == string.IsNullOrEmpty(m_strPassword))
                {
                    m_strPasswordDisplay = "設定済";
                }
                else
                {
                    m_strPasswordDisplay = "未設定";
                }
                return m_strPasswordDisplay;
            }
        }
        /// <summary>
        /// パスワードを取得／設定します。
        /// </summary>
        [Browsable(false)]
        public string Password
        {
            // Returns the stored text unchanged, unlike the other string properties, so spaces are
            // kept exactly as given.
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }
        /// <summary>
        /// 出力方法
        /// </summary>
        [CPropertyDisplayName("出力方法")]
        [CPropertyOrder(5)]
        [DefaultValue(CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE)]
        public CExportFileInfo.EExportHierarchyKind HierarchyKind
        {
            get { return m_eHierarchyKind; }
            set { m_eHierarchyKind = value; }

        }
        /// <summary>
        /// 階層範囲
        /// </summary>
        [CPropertyDisplayName("出力範囲")]
        [CPropertyOrder(6)]
        [Editor(typeof(CHierarchyRangeEditor), typeof(UITypeEditor))]
        public CHierarchyRange HierarchyRange
        {
            // DeepCopy creates a separate instance of this range only for cross and total-table
            // template types; for every other type the copy shares this object with the source.
            get { return m_HierarchyRange; }
            set { m_HierarchyRange = value; }
        }
        /// <summary>
        /// 出力対象
        /// </summary>
        [CPropertyDisplayName("出力対象")]
        [CPropertyOrder(7)]
        [DefaultValue(SCOutputCommon.EExportExcelKind.DATA)]
        public SCOutputCommon.EExportExcelKind ExportExcelKind
        {
            get { return m_eExportExcelKind; }
            set { m_eExportExcelKind = value; }

        }
        /// <summary>
        /// 月報フォーマットファイル名を取得／設定します。
        /// </summary>
        [CPropertyDisplayName("Excelテンプレートファイル")]
        [CPropertyOrder(8)]
        [Editor(typeof(CFileNameEditorExcelTemplate), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string PathTemplate
        {
            get
            {
                // Same pattern as PathExport: the stored template path goes through CheckExtension
                // with ".xltx" and the EMPTY kind, is written back, and is returned trimmed.
                m_strPathTemplate = CCommonFile.CheckExtension(m_strPathTemplate,
                    ".xltx", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathTemplate.Trim();
            }
            set
            {
                m_strPathTemplate = value.Trim();
            }
        }
        /// <summary>
        /// 絶対パスのExcelテンプレートファイル名
        /// </summary>
        [Browsable(false)]
        public string PathTemplate_Absolute
        {
            // Reads the raw field rather than the PathTemplate getter, so the ".xltx" check is not
            // applied before the path is made absolute against FolderEXCEL.
            get { return CCommonFile.MakeAbsolutePath(m_strPathTemplate, SystemInfo.FolderEXCEL); }
        }
        /// <summary>
        /// データ出力開始位置を取得／設定します。
        /// </summary>
        [CPropertyDisplayName("データ開始位置")]
        [CPropertyOrder(9)]
        [DefaultValue("A1")]
        public string StartCell
        {
            get
            {
                // A null or empty value is replaced with "A1" and written back, so callers always
                // receive a cell reference.
                if (string.IsNullOrEmpty(m_strStartCell))
                {
                    m_strStartCell = "A1";
                }

                return m_strStartCell.Trim();
            }
            set
            {
                if (string.IsNullOrEmpty(m_strStartCell))
                {
                    m_strStartCell = "A1";
                }

                // The trimmed value is stored as given; an empty value stays empty in the field
                // until the next read turns it back into "A1".
                m_strStartCell = value.Trim();
            }
        }
        /// <summary>
        /// 集計項目名を連続表示する
        /// </summary>
        [CPropertyDisplayName("集計項目名を連続表示する")]
        [CPropertyOrder(10)]
        [DefaultValue(CExportFileInfo.EContinuousDisplayDataFlag.NONE)]
        public CExportFileInfo.EContinuousDisplayDataFlag ContinuousDisplayDataFlag
        {
            get { return m_eContinuousDisplayDataFlag; }
            set { m_eContinuousDisplayDataFlag = value; }
        }
        /// <summary>
        /// 重複データの出力を省略する
        /// </summary>
        [CPropertyDisplayName("列項目の重複データを省略する")]
        [CPropertyOrder(11)]
        [DefaultValue(CExportFileInfo.EExcludeSameDataFlag.NONE)]
        public CExportFileInfo.EExcludeSameDataFlag ExcludeSameDataFlag
        {
            get { return m_eExcludeSameDataFlag; }
            set { m_eExcludeSameDataFlag = value; }
        }
        /// <summary>
        /// 文字データをダブルクォーテーションマークで括る
        /// </summary>
        [CPropertyDisplayName("文字データをダブルクォーテーションで括る")]
        [CPropertyOrder(12)]
        [Browsable(false)]
        [DefaultValue(CExportFileInfo.EDoubleQuotationFlag.NONE)]
        public CExportFileInfo.EDoubleQuotationFlag DoubleQuotationFlag
        {
            get { return m_eDoubleQuotationFlag; }
            set { m_eDoubleQuotationFlag = value; }
        }
        /// <summary>
        /// 項目名称を出力する
        /// </summary>
        [CPropertyDisplayName("項目名称を出力する")]
        [CPropertyOrder(13)]
        [DefaultValue(CExportFileInfo.EOutputColumnName.NONE)]
        public CExportFileInfo.EOutputColumnName OutputColumnName
        {
            get { return m_eOutputColumnName; }
            set { m_eOutputColumnName = value; }
        }
        /// <summary>
        /// 付加情報
        /// </summary>
        [CPropertyDisplayName("付加情報")]
        [CPropertyOrder(14)]
        [Editor(typeof(CFileNameEditorExcel), typeof(System.Drawing.Design.UITypeEditor))]
        public CExportOption ExportOption
        {
            get { return m_ExportOption; }
            set { m_ExportOption = value; }
        }
        /// <summary>
        /// 連携用オプション
        /// </summary>
        [CPropertyDisplayName("連携用オプション")]
        [CPropertyOrder(15)]
        public CExportCrossOptionForCooperation ExportCrossOptionForCooperation
        {
            // GetDetailedInfoString appends this object's text only when TeikeiType is
            // TEIKEI_CROSS.
            get { return m_ExportCrossOptionForCooperation; }
            set { m_ExportCrossOptionForCooperation = value; }
        }
        /// <summary>
        /// 連携用オプション
        /// </summary>
        [CPropertyDisplayName("連携用オプション")]
        [CPropertyOrder(16)]
        public CExportListOptionForCooperation ExportListOptionForCooperation
        {
            // GetDetailedInfoString appends this object's ToString only for TEIKEI_LIST and IUD.
            get { return m_ExportListOptionForCooperation; }
            set { m_ExportListOptionForCooperation = value; }
        }
        /// <summary>
        /// システム構成情報を取得／設定します。
        /// </summary>
        [Browsable(false)]
        public CSystemInfo SystemInfo
        {
            // Not set by the constructor, so it stays null until assigned, and the path properties
            // and IsAddProperty dereference it.
            get { return m_SystemInfo; }
            set { m_SystemInfo = value; }
        }
        /// <summary>
        /// 帳票種別フラグを設定／設定します。
        /// </summary>
        [Browsable(false)]
        public SCDneDataMngrCommon.ETeikeiTypeFlags TeikeiTypeFlags
        {
            // IsAddProperty switches on this exact value, so only NONE, CROSS, LIST and the
            // combined CROSS|LIST get their own rules; any other combination hides every property.
            get { return m_eTeikeiTypeFlags; }
            set { m_eTeikeiTypeFlags = value; }
        }
        #endregion
        #region メンバ変数
        /// <summary>
        /// 出力するかどうかです。
        /// </summary>
        private bool m_IsExport = true;
        /// <summary>
        /// テンプレートIDです。
        /// </summary>
        private CImportHelper.ETeikeiType m_eTeikeiType;
        /// <summary>
        /// IDです。
        /// </summary>
        private uint m_unID = 0;

        /// <summary>
        /// デフォルトExcelテンプレートを適応するか
        /// </summary>
        CExportExcelInfo.EApplyDefaultExcelTemplate m_eApplyDefaultExcelTemplate =
            CExportExcelInfo.EApplyDefaultExcelTemplate.NONE;
        /// <summary>
        /// デフォルトパスワードを適応するか
        /// </summary>
        CExportFileInfo.EApplyDefaultPassword m_eApplyDefaultPassword =
            CExportFileInfo.EApplyDefaultPassword.NONE;
        /// <summary>
        /// エクセルシート
        /// </summary>
        CExportExcelBookInfo.EExportBook m_eExportBook = CExportExcelBookInfo.EExportBook.NOT_EXPORT;
        /// <summary>
        /// 利用形態
        /// </summary>
        private EExportKind m_eExportKind = EExportKind.EXCEL;
        /// <summary>
        /// 出力パスです。
        /// </summary>
        private string m_strPathExport = "";
        /// <summary>
        /// Excelシート名です。
        /// </summary>
        private string m_strSheetName = "";
        /// <summary>
        /// 帳票定義テンプレートファイル名です。
        /// </summary>
        private string m_strPathTemplate = "";
        /// <summary>
        /// 出力開始位置です。
        /// </summary>
        private string m_strStartCell = "A1";
        /// <summary>
        /// パスワードです。
        /// </summary>
        private string m_strPassword = "";
        /// <summary>
        /// パスワード表示用です。
        /// </summary>
        private string m_strPasswordDisplay = "";
        /// <summary>
        /// 出力方法
        /// </summary>
        CExportFileInfo.EExportHierarchyKind m_eHierarchyKind = CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
        /// <summary>
        /// 出力範囲
        /// </summary>
        CHierarchyRange m_HierarchyRange = new CHierarchyRange();
        /// <summary>
        /// 出力対象です。
        /// </summary>
        SCOutputCommon.EExportExcelKind m_eExportExcelKind;
        /// <summary>
        /// 集計項目名を連続表示するか
        /// </summary>
        CExportFileInfo.EContinuousDisplayDataFlag m_eContinuousDisplayDataFlag;
        /// <summary>
        /// 項目名称を出力するか
        /// </summary>
        CExportFileInfo.EOutputColumnName m_eOutputColumnName = CExportFileInfo.EOutputColumnName.NONE;
        /// <summary>
        /// データをダブルクォーテーションで囲む
        /// </summary>
        CExportFileInfo.EDoubleQuotationFlag m_eDoubleQuotationFlag;
        /// <summary>
        /// 重複データを出力しない
        /// </summary>
        CExportFileInfo.EExcludeSameDataFlag m_eExcludeSameDataFlag;
        /// <summary>
        /// 付加情報
        /// </summary>
        CExportOption m_ExportOption = new CExportOption();
        /// <summary>
        /// 連携用オプション
        /// </summary>
        CExportCrossOptionForCooperation m_ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
        /// <summary>
        /// 連携用オプション
        /// </summary>
        CExportListOptionForCooperation m_ExportListOptionForCooperation = new CExportListOptionForCooperation();
        /// <summary>
        /// システム情報
        /// </summary>
        CSystemInfo m_SystemInfo;
        /// <summary>
        /// 帳票種別フラグ
        /// </summary>
        SCDneDataMngrCommon.ETeikeiTypeFlags m_eTeikeiTypeFlags;
        #endregion
        #region 出力方法
        /// <summary>
        /// 利用形態
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]

        public enum EExportKind
        {
            /// <summary>
            /// EXCEL is 0, so a zero-initialised EExportKind means standard output, and WEBREPORT
            /// follows as 1; the display names feed the EnumDisplayNameConverter.
            /// </summary>
            [EnumDisplayName("標準")]
            EXCEL = 0,

            [EnumDisplayName("Webレポート")]
            WEBREPORT,
        }
        #endregion
        #region プロパティ名
        /// <summary>
        /// These names are compared with PropertyDescriptor.Name after both sides are upper-cased
        /// in IsAddProperty, so they must match the property names apart from case.
        /// </summary>
        public const string PROP_NAME_SheetName = "SheetName";
        public const string PROP_NAME_ExportKind = "ExportKind";
        public const string PROP_NAME_ExportExcelKind = "ExportExcelKind";
        public const string PROP_NAME_HierarchyKind = "HierarchyKind";
        /// <summary>
        /// 項目名称を出力するプロパティ文字列です。
        /// </summary>
        public const string PROP_NAME_OutputColumnName = "OutputColumnName";
        public const string PROP_NAME_PathExport = "PathExport";
        #endregion
        #region コンストラクタ
        /// <summary>
        /// 新規作成時は必ず呼び出されます。
        /// </summary>
        public CExportExcelDetailedInfo()
        {
        }
        #endregion
        /// <summary>
        /// インスタンスの簡易コピーを作成します。（オブジェクト型で返却）
        /// ※参照型のメンバはコピーされず参照のみコピーされます。
        /// </summary>
        /// <returns>インスタンスコピー</returns>
        public object Clone()
        {
            // Reference members such as the option objects, the hierarchy range and SystemInfo
            // stay shared with the source; DeepCopy replaces some of them afterwards.
            return this.MemberwiseClone();
        }
        /// <summary>
        /// インスタンスのコピーを作成します。（オブジェクト型で返却）
        /// ※帳票種別で使う出力オプションと階層範囲は新しいインスタンスにコピーされ、それ以外の参照型のメンバは参照のみコピーされます。
        /// </summary>
        /// <returns>インスタンスコピー</returns>
        public object DeepCopy()
        {
            // Starts from the shallow clone so every value member and string is already carried
            // over; the rest of the method swaps in new option objects on the copy only.
            CExportExcelDetailedInfo copyExportExcelDetailedInfo = (CExportExcelDetailedInfo)this.Clone();

            if (copyExportExcelDetailedInfo != null)
            {
                //繰返表
                copyExportExcelDetailedInfo.ExportOption = new CExportOption();
                // ExportOption always gets a new instance with Title, DataInfo and Unit assigned,
                // whatever the template type.
                copyExportExcelDetailedInfo.ExportOption.Title = m_ExportOption.Title;
                copyExportExcelDetailedInfo.ExportOption.DataInfo = m_ExportOption.DataInfo;
                //単位
                copyExportExcelDetailedInfo.ExportOption.Unit = m_ExportOption.Unit;

                // テンプレートの配置方向で設定値の格納先が異なる。
                switch (TeikeiType)
                {
                    //クロス集計表の場合
                    case CImportHelper.ETeikeiType.TEIKEI_CROSS:
                    // All three cross-style types share one branch; the copy gets its own
                    // HierarchyRange and cross cooperation option, while
                    // ExportListOptionForCooperation stays shared with the source.
                    case CImportHelper.ETeikeiType.TOTAL_TABLE:
                    case CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW:
                        //階層
                        copyExportExcelDetailedInfo.HierarchyRange = new CHierarchyRange();
                        copyExportExcelDetailedInfo.HierarchyRange.Row = m_HierarchyRange.Row;
                        copyExportExcelDetailedInfo.HierarchyRange.Col = m_HierarchyRange.Col;
                        //連携
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.RowCount = m_ExportCrossOptionForCooperation.RowCount;
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.ColCount = m_ExportCrossOptionForCooperation.ColCount;
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.RowName = m_ExportCrossOptionForCooperation.RowName;
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.ColName = m_ExportCrossOptionForCooperation.ColName;
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.Title = m_ExportCrossOptionForCooperation.Title;
                        copyExportExcelDetailedInfo.ExportCrossOptionForCooperation.DataInfo = m_ExportCrossOptionForCooperation.DataInfo;
                        break;

                    //リスト集計表／一覧表の場合
                    case CImportHelper.ETeikeiType.TEIKEI_LIST:
                    // For list and split types only the list cooperation option is recreated;
                    // HierarchyRange and the cross cooperation option stay shared with the source.
                    case CImportHelper.ETeikeiType.IUD:
                    case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE:
                    case CImportHelper.ETeikeiType.SPLIT_KEYWORD:
                    case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW:
                    case CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW:
                        //連携
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation = new CExportListOptionForCooperation();
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation.Mode = m_ExportListOptionForCooperation.Mode;
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation.KeyCount = m_ExportListOptionForCooperation.KeyCount;
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation.KeyPos = m_ExportListOptionForCooperation.KeyPos;
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation.Title = m_ExportListOptionForCooperation.Title;
                        copyExportExcelDetailedInfo.ExportListOptionForCooperation.DataInfo = m_ExportListOptionForCooperation.DataInfo;
                        break;

                    // Any other template type keeps only the new ExportOption; the hierarchy range
                    // and both cooperation options remain shared with the source.
                    default:
                        break;
                }
            }
            return copyExportExcelDetailedInfo;
        }

        /// <summary>
        /// シート名として利用可能な文字列を返す
        /// </summary>
        /// <param name="strTarget">対象（FOLDER・ITEM）名</param>
        /// <returns>シート名として利用可能な文字列</returns>
        public static string GetValidSheetName(string strTarget)
        {
            //禁則文字を除いた文字列を取得
            string strRet = CCommonFile.RemoveInvalidCharInSheetName(strTarget);

            // The length check runs first, so an empty result skips it and reaches the fallback
            // branch; a 30-character cleaned name keeps its first 28 characters, and one of
            // exactly 28 is returned unchanged.
            if (28 < strRet.Length)//禁則文字を除いた文字列の文字数が28文字を超える場合
            {
                //末尾を切り詰めて28文字にする
                strRet = strRet.Substring(0, 28);
            }
            else if (string.IsNullOrEmpty(strRet))
            {
                //禁則文字しかない場合は「全て禁則文字です」で返す
                strRet = "全て禁則文字です";
            }

            // Returns the trimmed, cleaned name, or the fixed fallback text when every character
            // was removed.
            return strRet;
        }
        #region プロパティ取捨選択判定
        /// <summary>
        /// プロパティの詳細クラスの設定値を共通クラスへ移行するかどうかの判定
        /// </summary>
        /// <param name="desc">プロパティ名</param>
        /// <returns>true:採用/false:不採用</returns>
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // Starts as false, so any name that matches no branch in its case, and every name
            // under the default case, is rejected.
            bool bRet = false;
            // The descriptor must not be null; its name is upper-cased so that the comparisons
            // below ignore case.
            string strDescName = desc.Name.ToUpper();

            switch (m_eTeikeiTypeFlags)
            {
                //種別フラグなし
                case SCDneDataMngrCommon.ETeikeiTypeFlags.NONE:
                    // Password rows need all three: the default password applied, a book exported,
                    // and an Excel version other than EXCEL_NONE. Because of short-circuiting,
                    // m_SystemInfo is read only when the first two checks pass.
                    if (strDescName.Equals("PasswordDisplay".ToUpper()) || strDescName.Equals("password".ToUpper()))
                    {
                        //・デフォルトパスワードを適応しない か
                        //・出力する対象がない か
                        //・対応するオフィスがエクセルではない
                        if ((CExportFileInfo.EApplyDefaultPassword.NONE == m_eApplyDefaultPassword) ||
                            (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook) ||
                            (SCSupportSystemInfo.EOfficeVersion.EXCEL_NONE == m_SystemInfo.VersionExcel))
                        {
                            //パスワードは削除
                            bRet = false;
                        }
                        else
                        {
                            // Accepts the password rows. The PathExport branch below rejects only
                            // when no book is exported; when a book is exported that name falls
                            // through to the later checks.
                            bRet = true;
                        }
                    }
                    else if (strDescName.Equals(PROP_NAME_PathExport.ToUpper())
                        && (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook))
                    {
                        //削除
                        bRet = false;
                    }
                    else if (strDescName.Equals(PROP_NAME_ExportKind.ToUpper()))
                    {
                        //WEBレポート有効無効判断
                        if ((true == m_SystemInfo.Option_OutputWebReport)
                            && (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook))
                        {
                            //WEBレポート出力設定可能
                            bRet = true;
                        }
                        else
                        {
                            //WEBレポート出力設定不可能
                            bRet = false;
                        }
                    }
                    else if (strDescName.Equals(PROP_NAME_OutputColumnName.ToUpper()))
                    {
                        // 対象がクロス表の場合
                        if (CImportHelper.ETeikeiType.TEIKEI_CROSS == m_eTeikeiType)
                        {
                            // OutputColumnName is offered only for TEIKEI_CROSS under NONE, even
                            // though the other cross-style types share rules elsewhere in this
                            // class.
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                    else if (IsAddOptionProperty(desc) == false)
                    {
                        // Every remaining name, including PathExport when a book is exported, is
                        // decided by CExportFileInfo.IsAddOptionProperty together with the current
                        // template type.
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                    break;

                case SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS | SCDneDataMngrCommon.ETeikeiTypeFlags.LIST:
                    // In the combined case only ExportKind and ExportExcelKind can appear.
                    // ExportKind is offered only when the web-report option is on and no book is
                    // exported; every other property stays hidden.
                    if (strDescName.Equals(PROP_NAME_ExportKind.ToUpper()))
                    {
                        //WEBレポート有効無効判断
                        if ((true == m_SystemInfo.Option_OutputWebReport) 
                            && (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook))
                        {
                            //WEBレポート出力設定可能
                            bRet = true;
                        }
                        else
                        {
                            //WEBレポート出力設定不可能
                            bRet = false;
                        }
                    }
                    else if (strDescName.Equals(PROP_NAME_ExportExcelKind.ToUpper()))
                    {
                        bRet = true;
                    }
                    break;

                //クロス集計表（クロス集計表かつ連携表(ドロップダウン)）のみ選択
                case SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS:
                {
                    // Cross-only rules: ExportKind follows the same web-report check, while
                    // HierarchyKind, ExportExcelKind, ExportOption members and OutputColumnName
                    // are always accepted.
                    if (strDescName.Equals(PROP_NAME_ExportKind.ToUpper()))
                    {
                        //WEBレポート有効無効判断
                        if ((true == m_SystemInfo.Option_OutputWebReport) 
                            && (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook))
                        {
                            //WEBレポート出力設定可能
                            bRet = true;
                        }
                        else 
                        {
                            //WEBレポート出力設定不可能
                            bRet = false;
                        }
                    }
                    else if (PROP_NAME_HierarchyKind.ToUpper() == strDescName)
                    {
                        //無条件に出力する
                        bRet = true;
                    }
                    else if (strDescName.Equals(PROP_NAME_ExportExcelKind.ToUpper()))
                    {
                        bRet = true;
                    }
                    else if (CExportOption.IsExportOptionProperty(desc))
                    {
                        bRet = true;
                    }
                    else if (strDescName.Equals(PROP_NAME_OutputColumnName.ToUpper()))
                    {
                        bRet = true;
                    }
                    else
                    {
                        // Any other name is accepted only if the cross cooperation option
                        // recognises it, so list cooperation properties are not offered here.
                        bRet = CExportCrossOptionForCooperation.IsExportCrossOptionForCooperationProperty(desc);
                    }
                    break;
                }

                //リスト集計表（リスト集計表かつ連携表(ドロップダウン)）のみ選択
                case SCDneDataMngrCommon.ETeikeiTypeFlags.LIST:
                {
                    // The list case has no branches for HierarchyKind or OutputColumnName, so
                    // those names are decided by the list cooperation check below.
                    if (strDescName.Equals(PROP_NAME_ExportKind.ToUpper()))
                    {
                        //WEBレポート有効無効判断
                        if ((true == m_SystemInfo.Option_OutputWebReport)
                            && (CExportExcelBookInfo.EExportBook.NOT_EXPORT == m_eExportBook))
                        {
                            //WEBレポート出力設定可能
                            bRet = true;
                        }
                        else
                        {
                            //WEBレポート出力設定不可能
                            bRet = false;
                        }
                    }
                    else if (strDescName.Equals(PROP_NAME_ExportExcelKind.ToUpper()))
                    {
                        bRet = true;
                    }
                    else if (CExportOption.IsExportOptionProperty(desc))
                    {
                        bRet = true;
                    }
                    else
                    {
                        // Names not matched above are accepted only if the list cooperation option
                        // recognises them.
                        bRet = CExportListOptionForCooperation.IsExportListOptionForCooperationProperty(desc);
                    }
                    break;
                }
                default:
                    break;
            }

            return bRet;
        }
        public bool IsAddOptionProperty(PropertyDescriptor desc)
        {
            // Passes the current TeikeiType along, so the same descriptor can be accepted for one
            // template type and rejected for another.
            return CExportFileInfo.IsAddOptionProperty(desc, TeikeiType);
        }
        #endregion

        #region 表示情報取得
        /// <summary>
        /// このインスタンスの情報から表示情報を取得する
        /// </summary>
        /// <returns>表示用文字列</returns>
        public string GetDetailedInfoString()
        {
            // Stays empty only if formatting never runs; on success it holds the summary, and on
            // an exception it holds the log message.
            string strDetailedInfo = "";

            try
            {
                // Builds one CRLF-separated block per setting. The file line shows the absolute
                // Excel path for EXCEL and the web-report path otherwise, and the hierarchy line
                // is written as Row×Col, for example "2×3".
                strDetailedInfo = string.Format("\r\n■テンプレートID\r\n{0}" +
                    "\r\n■種別\r\n{1}" +
                    "\r\n■出力方法\r\n{2}" +
                    "\r\n■出力ファイル\r\n{3}" +
                    "\r\n■シート名\r\n{4}" +
                    "\r\n■パスワード\r\n{5}" +
                    "\r\n■出力範囲\r\n{6}" +
                    "\r\n■階層範囲\r\n{7}×{8}" +
                    "\r\n■集計項目を連続表示する\r\n{9}" +
                    "\r\n■文字データをダブルクォーテーションで括る\r\n{10}" +
                    "\r\n■項目名称を出力する\r\n{11}\r\n",
                m_unID,//テンプレートID
                m_eTeikeiType.ToString(),//種別
                CCommon.GetEnumMessage(ExportKind, typeof(EExportKind)),//出力方法
                EExportKind.EXCEL == ExportKind ? PathExport_Absolute : PathExportForWebReport,//出力ファイル
                SheetName,//シート名
                PasswordDisplay,//パスワード
                CCommon.GetEnumMessage(m_eHierarchyKind, typeof(CExportFileInfo.EExportHierarchyKind)),//出力方法
                m_HierarchyRange.Row, m_HierarchyRange.Col,//階層範囲
                CCommon.GetEnumMessage(m_eContinuousDisplayDataFlag, typeof(CExportFileInfo.EContinuousDisplayDataFlag)),//集計項目を連続表示する
                CCommon.GetEnumMessage(m_eDoubleQuotationFlag, typeof(CExportFileInfo.EDoubleQuotationFlag)),//文字データをダブルクォーテーションで括る
                CCommon.GetEnumMessage(m_eOutputColumnName, typeof(CExportFileInfo.EOutputColumnName))//項目名称をを出力する
                );
                //付加情報
                strDetailedInfo += m_ExportOption.GetInfoString();

                //クロス集計表の場合
                if (CImportHelper.ETeikeiType.TEIKEI_CROSS == m_eTeikeiType)
                {
                    /*エクセル出力-クロス集計表 連携用オプション*/
                    strDetailedInfo += m_ExportCrossOptionForCooperation.GetInfoString();
                }
                else if (CImportHelper.ETeikeiType.TEIKEI_LIST == m_eTeikeiType
                    || CImportHelper.ETeikeiType.IUD == m_eTeikeiType)
                {
                    /*エクセル出力-リスト集計表、一覧表 連携用オプション*/
                    strDetailedInfo += m_ExportListOptionForCooperation?.ToString();
                }
            }
            catch (System.Exception e)
            {
                //例外メッセージを作成する
                strDetailedInfo = CEventLog.MakeExceptionMessage("テンプレート毎の設定情報出力時に例外が発生しました。", e);
            }

            // Any exception, for example from a null SystemInfo while resolving the file path,
            // replaces the whole summary with the message built by CEventLog, so the caller always
            // gets text back.
            return strDetailedInfo;
        }
        #endregion
    }
}
