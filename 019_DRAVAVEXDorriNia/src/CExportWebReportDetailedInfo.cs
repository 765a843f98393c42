/*
 * Holds the per-template settings used when one template is written out to a web report, and
 * presents some of them in a property grid through the CPropertyDisplayConverter type converter,
 * with display names and order taken from the attributes. IsAddProperty decides, for each property
 * descriptor, whether it belongs in the display. It bases that on the template type, the
 * type-limiting flags and the attached CTemplateInfo, so all three should be set before the grid
 * is built. One stored export path is turned, on read, into a normalised path, a chart part path
 * or an absolute path under SystemInfo.FolderPart. Clone and DeepCopy copy the object, and
 * GetDetailedInfoString renders every setting as labelled text.
 */
using System;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CExportWebReport詳細設定情報クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportWebReportDetailedInfo : ICloneable
    {
        /// <summary>
        /// DisplayKindプロパティの名前
        /// </summary>
        /// <remarks>変更時はResource.Designer.csのかわりに、
        /// TypeConverterクラスのGetPropertySortでそのプロパティの名前を見ている場所を変えないといけない</remarks>
        public const string PROP_NAME_DisplayKind = "DisplayKind";

        /// <summary>
        /// UseDataSelectorDispalayプロパティの名前
        /// </summary>
        /// <remarks>変更時はResource.Designerのかわりに、
        /// TypeConverterクラスのGetPropertySortでそのプロパティの名前を見ている場所を変えないといけない</remarks>
        private const string PROP_NAME_UseDataSelectorDispalay = "UseDataSelectorDisplay";

        #region 表示制御のためのenum(プロパティ順をこの順に並び替える)

        /// <summary>
        /// レイアウトの初期値
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDisplayKind
        {
            /// <summary>
            ///  データ表
            /// </summary>
            [EnumDisplayName("データ表")]
            TABLE,
            /// <summary>
            /// グラフ
            /// </summary>
            [EnumDisplayName("グラフ")]
            CHART,
            /// <summary>
            /// データ表とグラフ(上)
            /// </summary>
            [EnumDisplayName("データ表+グラフ(上)")]
            TABLE_CHART_TOP,
            /// <summary>
            /// データ表とグラフ(下)
            /// </summary>
            [EnumDisplayName("データ表+グラフ(下)")]
            TABLE_CHART_BOTTOM,
            /// <summary>
            /// データ表とグラフ(右)
            /// </summary>
            [EnumDisplayName("データ表+グラフ(右)")]
            TABLE_CHART_RIGHT,
            /// <summary>
            /// データ表とグラフ(左)
            /// </summary>
            [EnumDisplayName("データ表+グラフ(左)")]
            TABLE_CHART_LEFT,
        }

        /// <summary>
        /// データセレクタを使うかどうかの列挙型
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUseDataSelector
        {
            /// <summary>
            /// 使用しない
            /// </summary>
            [EnumDisplayName("使用しない")]
            NO,
            /// <summary>
            /// 使用する
            /// </summary>
            [EnumDisplayName("使用する")]
            YES,
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Defaults to true in the constructor.
        /// </summary>
        private bool m_IsExport;
        /// <summary>
        /// The template type. IsAddProperty and DeepCopy switch on it to decide which settings
        /// apply: B and Z enable the hierarchy settings, and B, X, Z, P1 and P2 enable the layout
        /// and data-selector settings.
        /// </summary>
        private CImportHelper.ETeikeiType m_eTeikeiType;
        private uint m_unID;
        /// <summary>
        /// Raw export path. PathExport normalises and trims it on read, while PathExportChart and
        /// PathExport_Absolute read this field directly.
        /// </summary>
        private string m_strPathExport;   //ファイル名ステップも含む　絶対パスで管理
        private CExportFileInfo.EExportHierarchyKind m_eHierarchyKind;
        /// <summary>
        /// Row and column range used by the B and Z template types. The constructor creates it, so
        /// GetDetailedInfoString can read Row and Col without a null check.
        /// </summary>
        private CHierarchyRange m_HierarchyRange;
        EDisplayKind m_eDisplayKind;
        private EUseDataSelector m_eUseDataSelector;
        /// <summary>
        /// The button class id and name only matter when m_eUseDataSelector is YES. BtnClsName is
        /// then appended to the data-selector display text.
        /// </summary>
        private uint m_unBtnClsId;
        private string m_strBtnClsName;
        private uint m_unPartsId;
        /// <summary>
        /// May be null. IsAddProperty treats a null template as "graph display allowed" for
        /// DisplayKind and as "no data selectors" for UseDataSelectorDisplay.
        /// </summary>
        private CTemplateInfo m_TemplateInfo;
        /// <summary>
        /// Null until assigned. PathExport_Absolute dereferences it, so it must be set before that
        /// property is read.
        /// </summary>
        private CSystemInfo m_SystemInfo;
        /// <summary>
        /// When this is NONE, IsAddProperty applies the per-type rules. Any other value restricts
        /// the display to DisplayKind, and only when the CHART bit is set.
        /// </summary>
        private SCDneDataMngrCommon.ETeikeiTypeFlags m_eTeikeiTypeFlags;

        #endregion

        #region プロパティ

        [Browsable(false)]
        public bool IsExport
        {
            get { return m_IsExport; }
            set { m_IsExport = value; }
        }

        [Browsable(false)]
        public CImportHelper.ETeikeiType TeikeiType
        {
            get { return m_eTeikeiType; }
            set { m_eTeikeiType = value; }
        }

        [Browsable(false)]
        public uint ID
        {
            get { return m_unID; }
            set { m_unID = value; }
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string PathExport
        {
            // The getter writes the CheckExtension result back into the field before trimming.
            // After a read, the stored value (and so PathExportChart and PathExport_Absolute)
            // reflects the extension check.
            get {
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport,
                    ".pat", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathExport.Trim();
            }
            // Trims on write, so leading or trailing spaces never reach the field. A null value is
            // not accepted here, because Trim is called on it.
            set { m_strPathExport = value.Trim(); }
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string PathExportChart
        {
            get
            {
                // Derived from the field as last stored, not from the PathExport getter, so any
                // extension fix-up only shows here once PathExport has been read.
                return SCDneDataMngrCommon.MakePartFilePathForForChart(m_strPathExport);
            }
        }

        [Browsable(false)]
        public string PathExport_Absolute
        {
            get
            {
                // Resolves the stored path against SystemInfo.FolderPart, which means SystemInfo
                // must not be null when this is read.
                return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderPart);
            }
        }

        [CPropertyDisplayName("レイアウトの初期値")]
        [CPropertyOrder(1)]
        public EDisplayKind DisplayKind
        {
            get { return m_eDisplayKind; }
            set { m_eDisplayKind = value; }
        }

        [Browsable(false)]
        [CPropertyDisplayName("出力方法")]
        [CPropertyOrder(2)]
        [DefaultValue(CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE)]
        public CExportFileInfo.EExportHierarchyKind HierarchyKind
        {
            get { return m_eHierarchyKind; }
            set { m_eHierarchyKind = value; }
        }

        [CPropertyDisplayName("出力範囲")]
        [CPropertyOrder(3)]
        [Editor(typeof(CHierarchyRangeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CHierarchyRange HierarchyRange
        {
            get { return m_HierarchyRange; }
            set { m_HierarchyRange = value; }
        }

        [CPropertyDisplayName("データセレクター")]
        [CPropertyOrder(4)]
        [Editor(typeof(CDataSelectorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string UseDataSelectorDisplay
        {
            // Builds the grid text for the data selector from UseDataSelector's display message.
            // For example, NO gives just that message, while YES with BtnClsName "Btn1" gives
            // "<message>(Btn1)".
            get
            {
                string strTmp = string.Empty;
                if (EUseDataSelector.NO == UseDataSelector)
                {
                    strTmp = CCommon.GetEnumMessage(UseDataSelector, typeof(EUseDataSelector));
                }
                else
                {
                    strTmp = String.Format("{0}({1})",
                        CCommon.GetEnumMessage(UseDataSelector, typeof(EUseDataSelector)),
                                BtnClsName);
                }
                return strTmp;
            }
        }

        [Browsable(false)]
        [DefaultValue(EUseDataSelector.NO)]
        public EUseDataSelector UseDataSelector
        {
            // UseDataSelector is the stored choice and is hidden from the grid.
            // UseDataSelectorDisplay is the read-only text shown in its place.
            get { return m_eUseDataSelector; }
            set { m_eUseDataSelector = value; }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        public uint BtnClsId
        {
            get { return m_unBtnClsId; }
            set { m_unBtnClsId = value; }
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string BtnClsName
        {
            get { return m_strBtnClsName; }
            set { m_strBtnClsName = value; }
        }

        [Browsable(false)]
        [DefaultValue(0)]
        public uint PartsId
        {
            get { return m_unPartsId; }
            set { m_unPartsId = value; }
        }

        [Browsable(false)]
        public CTemplateInfo TemplateInfo
        {
            get { return m_TemplateInfo; }
            set { m_TemplateInfo = value; }
        }

        [Browsable(false)]
        public CSystemInfo SystemInfo
        {
            get { return m_SystemInfo; }
            set { m_SystemInfo = value; }
        }

        /// <summary>
        /// 書き出し種別のフラグを指定するプロパティ
        /// </summary>
        [Browsable(false)]
        public SCDneDataMngrCommon.ETeikeiTypeFlags TeikeiTypeFlags
        {
            get { return m_eTeikeiTypeFlags; }
            set { m_eTeikeiTypeFlags = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExportWebReportDetailedInfo()
        {
            // Starts as an exported chart layout with an empty path, a new empty hierarchy range
            // and no data selector. TemplateInfo, SystemInfo and the button name stay null until
            // set.
            m_IsExport = true;
            m_unID = 0;
            m_strPathExport = "";
            m_eHierarchyKind = CExportFileInfo.EExportHierarchyKind.NEW_SETTING;
            this.m_HierarchyRange = new CHierarchyRange();

            this.m_eUseDataSelector = EUseDataSelector.NO;
            this.m_eDisplayKind = EDisplayKind.CHART;
        }
        #endregion

        #region 公開メンバ関数

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>object  (外部でCExportWebReportDetailedInfo型にキャスト必要)</returns>
        public object Clone()
        {
            // MemberwiseClone copies reference fields as references, so the clone shares
            // m_HierarchyRange, m_TemplateInfo and m_SystemInfo with this instance.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns></returns>
        public object DeepCopy()
        {
            // For ETYPE_B and ETYPE_Z the clone gets its own m_HierarchyRange holding this
            // instance's values.
            CExportWebReportDetailedInfo cClone = (CExportWebReportDetailedInfo)this.Clone();
            if (cClone != null)
            {
                // For any other template type the clone keeps the shared m_HierarchyRange from
                // Clone. Row or Col changes made through either object are then visible in both.
                switch (this.TeikeiType)
                {
                    case CImportHelper.ETeikeiType.ETYPE_B:
                    case CImportHelper.ETeikeiType.ETYPE_Z:
                        {
                            cClone.HierarchyRange = new CHierarchyRange();
                            cClone.HierarchyRange.Row = this.m_HierarchyRange.Row;
                            cClone.HierarchyRange.Col = this.m_HierarchyRange.Col;
                        }
                        break;
                    default:
                        break;
                }
            }
            return cClone;
        }

        /// <summary>
        /// Excel表記のシート名有効化
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string GetValidSheetName(string strTarget)
        {
            // 入力値のシート名から禁則文字を覗く
            string strValidSheetName = CCommonFile.RemoveInvalidCharInSheetName(strTarget);

            // 禁則文字を除去した文字列が28文字越えていればExcel表記のシート名が重ならないよう28文字に切り詰める
            if (strValidSheetName.Length > 28)
            {
                // Example: a name 35 characters long after removing forbidden characters keeps its
                // first 28. A name of 28 or fewer characters is returned unchanged.
                strValidSheetName = strValidSheetName.Substring(0, 28);
            }
            else if (string.IsNullOrEmpty(strValidSheetName))
            {
                // Reached when removing forbidden characters leaves nothing, so the caller always
                // gets a non-empty sheet name.
                strValidSheetName = "全て禁則文字です";
            }

            return strValidSheetName;
        }

        /// <summary>
        /// テンプレート設定の表示項目を取得する
        /// </summary>
        /// <param name="desc"></param>
        /// <returns></returns>
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            bool blRslt = false;
            // Property names are compared in upper case on both sides, so the match ignores case.
            string strName = desc.Name.ToUpper();

            // 種別を限定していない場合
            if (SCDneDataMngrCommon.ETeikeiTypeFlags.NONE == this.m_eTeikeiTypeFlags)
            {
                // プルダウンのフォーム用
                if (strName.Equals(PROP_NAME_DisplayKind.ToUpper()))
                {
                    // The layout choice is offered for the five table and chronology types unless
                    // the attached template explicitly turns graph display off. Any other type
                    // hides it.
                    switch (this.m_eTeikeiType)
                    {
                        case CImportHelper.ETeikeiType.ETYPE_B:     // 表形式(4)
                        case CImportHelper.ETeikeiType.ETYPE_X:     // クロス(3)
                        case CImportHelper.ETeikeiType.ETYPE_Z:     // 集計表形式(2)
                        case CImportHelper.ETeikeiType.ETYPE_P1:    // 年表(0)
                        case CImportHelper.ETeikeiType.ETYPE_P2:    // 年表(1)
                            {
                                // グラフ表示は無しか
                                if (this.m_TemplateInfo != null &&
                                    CImportHelper.EGraphDisp.GRAPHDISP_NON == this.m_TemplateInfo.GraphDisp)
                                {
                                    blRslt = false;
                                }
                                else
                                {
                                    blRslt = true;
                                }
                            }
                            break;

                        default:
                            blRslt = false;
                            break;
                    }
                }

                // 出力方法・出力範囲用
                else if (strName.Equals("HierarchyKind".ToUpper()) ||
                    strName.Equals("HierarchyRange".ToUpper()))
                {
                    // Output method and range only apply to the B and Z types, which are also the
                    // types whose range DeepCopy gives its own instance.
                    switch (this.m_eTeikeiType)
                    {
                        case CImportHelper.ETeikeiType.ETYPE_B:     // 表形式(4)
                        case CImportHelper.ETeikeiType.ETYPE_Z:     // 集計表形式(2)
                            {
                                blRslt = true;

                            }
                            break;

                        default:
                            blRslt = false;
                            break;
                    }
                }
                else if (strName.Equals(PROP_NAME_UseDataSelectorDispalay.ToUpper()))
                {
                    // With no template, or a template with an empty DataSelectorInfo, there is
                    // nothing to choose, so the selector is hidden whatever the type.
                    if (null == this.m_TemplateInfo || this.m_TemplateInfo.DataSelectorInfo.Count == 0)
                    {
                        blRslt = false;
                    }
                    else
                    {
                        switch (this.m_eTeikeiType)
                        {
                            case CImportHelper.ETeikeiType.ETYPE_B:     // 表形式(4)
                            case CImportHelper.ETeikeiType.ETYPE_X:     // クロス(3)
                            case CImportHelper.ETeikeiType.ETYPE_Z:     // 集計表形式(2)
                            case CImportHelper.ETeikeiType.ETYPE_P1:    // 年表(0)
                            case CImportHelper.ETeikeiType.ETYPE_P2:    // 年表(1)
                                {
                                    blRslt = true;
                                }
                                break;
                            default:
                                blRslt = false;
                                break;
                        }
                    }
                }
                else
                {
                    // Any other property, for example one without a grid attribute, is shown when
                    // no type restriction is in force.
                    blRslt = true;
                }
                return blRslt;
            }
            // 種別を限定している場合
            else
            {
                //グラフのみの場合
                if ((this.m_eTeikeiTypeFlags & SCDneDataMngrCommon.ETeikeiTypeFlags.CHART) ==
                    SCDneDataMngrCommon.ETeikeiTypeFlags.CHART)
                {

                    // プルダウンのフォーム用
                    if (strName.Equals(PROP_NAME_DisplayKind.ToUpper()))
                    {
                        // With restricting flags, only DisplayKind can be shown, and only when
                        // CHART is among the flags. Every other property returns false.
                        blRslt = true;
                    }
                }
                return blRslt;
            }
        }

        /// <summary>
        /// 設定情報を詳細文字列で取得する
        /// </summary>
        /// <returns></returns>
        public string GetDetailedInfoString()
        {
            string strInfo = "";
            try
            {
                // Produces one heading line per setting, followed by its value on the next line.
                // The hierarchy range is printed as Row×Col, for example 3×5.
                strInfo = String.Format(
                    "\r\n■テンプレートID\r\n{0}" +
                    "\r\n■種別\r\n{1}" +
                    "\r\n■出力ファイル\r\n{2}" +
                    "\r\n■データ表、グラフ選択\r\n{3}" +
                    "\r\n■出力範囲\r\n{4}" +
                    "\r\n■階層範囲\r\n{5}×{6}" +
                    "\r\n■データセレクター\r\n{7}" +
                    "\r\n■ボタンクラスID\r\n{8}" +
                    "\r\n■ボタンクラス名\r\n{9}" +
                    "\r\n■パーツID\r\n{10}\r\n",
                    this.m_unID,
                    this.m_eTeikeiType.ToString(),
                    this.PathExport_Absolute,
                    CCommon.GetEnumMessage(this.m_eDisplayKind,
                        typeof(CExportWebReportDetailedInfo.EDisplayKind)),
                    CCommon.GetEnumMessage(this.m_eHierarchyKind,
                        typeof(CExportFileInfo.EExportHierarchyKind)),
                    this.m_HierarchyRange.Row, this.m_HierarchyRange.Col,
                    CCommon.GetEnumMessage(this.m_eUseDataSelector,
                        typeof(CExportWebReportDetailedInfo.EUseDataSelector)),
                    this.m_unBtnClsId,
                    this.m_strBtnClsName,
                    this.m_unPartsId);
            }
            catch (Exception cE)
            {
                // Any failure while formatting, such as a null SystemInfo in PathExport_Absolute,
                // is turned into an error message string instead of being thrown. Callers
                // therefore always get text back.
                strInfo = CEventLog.MakeExceptionMessage(
                    "テンプレート毎の設定情報出力時に例外が発生しました。", cE);
            }

            return strInfo;
        }
        #endregion
    }
}
