/*
 * Holds print, preview and PDF output settings for one summary table and moves them between this
 * object and the CImportHelper layer. The constructor creates the collections and title objects
 * and then calls Init, which sets defaults, including exactly three header pages and three footer
 * pages. LoadHelperInfo, LoadHeaderInfo, LoadFooterInfo and SaveTemplate index those pages as 0 to
 * 2. LoadHelperInfo fills an instance from CImportHelper getters and SaveTemplate writes it back
 * through the matching setters; both branch on ExpressKind, so ExpressKind must be set before
 * either runs, and its setter also picks ViewMode. DeepCopy rebuilds the nested lists and width
 * managers while Clone shares them, and GetListGetHierarchyInfo fills the ID-to-name map that
 * GetFeedPageColum reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 印刷設定情報
    /// </summary>
    [Serializable()]
    public class CPrintSettingInfo : ICloneable
    {

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CPrintSettingInfo()
        {
            // Until ExpressKind or ViewMode is assigned, the view mode stays at the enum's default
            // value, because the constructor sets neither property.
            m_eViewMode = default(CImportHelper.EViewMode);
            // A blank PaperSize is created so PaperSize is never null after construction;
            // LoadHelperInfo only replaces it when the helper returns a non-empty paper name.
            hpm_listPaperSize = new PaperSize();
            // Both title objects are created empty here so that Init, called at the end of the
            // constructor, can reset them in place.
            m_Title = new CPrintTitleInfo();
            m_SubTitle = new CPrintTitleInfo();
            //---高速印刷920-->
            PageBreakList = new Dictionary<uint, List<uint>>();
            //---高速印刷920<--
            //---高速印刷1020-->
            OmitRepeatedDataList = new List<uint>();
            //---高速印刷1020<--
            //---高速印刷1070-->
            ColumnWidthList = new List<int>();
            //---高速印刷1070<--
            //---高速印刷1110-->
            RowWidthList = new List<int>();
            //---高速印刷1110<--
            hpm_nPrintScale = 100;
            //---高速印刷1150-->
            CrossColumnWidthMngr = new CImportHelper.CCrossColumnWidthMngr();
            // Together with the column manager above, the row and list width managers are created
            // here, so DeepCopy and LoadHelperInfo can enumerate and clear them on a freshly built
            // object without null checks.
            CrossRowWidthMngr = new CImportHelper.CCrossRowWidthMngr();
            ListGetHierarchyInfo = new Dictionary<uint,string>();
            ListWidthMngr = new CImportHelper.CListWidthMngr();
            //---高速印刷1150<--

            Init();
        }

        /// <summary>
        /// Backing field for ExpressKind; in the shown code only the property setter writes it, so
        /// ViewMode is re-derived on each assignment made through the property.
        /// </summary>
        private CImportHelper.EExpressKind m_eExpressKind;
        /// <summary>
        /// プロパティ 出力形式
        /// </summary>
        public CImportHelper.EExpressKind ExpressKind
        {
            get { return m_eExpressKind; }
            // Any assignment re-derives ViewMode: the cross kind maps through the cross summary
            // table and every other kind through the list table. A later direct ViewMode
            // assignment overrides this result until ExpressKind is set again.
            set
            {
                m_eExpressKind = value;
                if (m_eExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    this.ViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_CROSS);
                }
                else 
                {
                    this.ViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);
                }
            }
        }

        /// <summary>
        /// Backing field for ViewMode. The constructor writes it, the ViewMode setter writes it,
        /// and the ExpressKind setter writes it through that setter.
        /// </summary>
        private CImportHelper.EViewMode m_eViewMode;
        
        /// <summary>
        /// プロパティ 印刷（プレビュー）の種類
        /// </summary>
        public CImportHelper.EViewMode ViewMode
        {
            get
            {
                return m_eViewMode;
            }

            set
            {
                m_eViewMode = value;
            }
        }

        /// <summary>
        /// プロパティ 直接印刷かプレビューか
        /// </summary>
        public SCPrintCommon.EProcessKind ProcessKind
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ グラフ出力モード
        /// </summary>
        public SCdnaHOSCommon.EGraphOutputMode GraphOutputMode
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ 改ページ挿入リスト
        /// </summary>
        public Dictionary<uint, List<uint>> PageBreakList
        {
            // Each uint key maps to its own list of uint values. DeepCopy rebuilds both the
            // dictionary and every inner list, whereas Clone leaves the same instances shared with
            // the source object.
            get;
            set;
        }

        /// <summary>
        /// プロパティ 繰返し省略リスト
        /// </summary>
        public List<uint> OmitRepeatedDataList
        {
            // Created empty by the constructor and copied element by element in DeepCopy; Init
            // does not clear it, so a re-initialised object keeps its entries.
            get;
            set;
        }

        /// <summary>
        /// プロパティ セルの高さを固定にする印刷モードで使用する項目のセルの高さ
        /// </summary>
        public int CellHeight
        {
            // This height, like the other int and float sizing values up to MaxColumnItemHeight,
            // is a value type copied by MemberwiseClone, so both Clone and DeepCopy give the copy
            // its own value. LoadHelperInfo and SaveTemplate do not exchange these values with
            // CImportHelper.
            get;
            set;
        }
        /// <summary>
        /// プロパティ 集計用リスト高さ
        /// </summary>
        public int SumItemCellHeight
        {
            get;
            set;
        }
        /// <summary>
        /// プロパティ 合計項目用リスト高さ
        /// </summary>
        public int TotalItemCellHeight
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ 列幅リスト
        /// </summary>
        public List<int> ColumnWidthList
        {
            // A plain list of int widths copied one by one in DeepCopy. It is separate from the
            // CrossColumnWidthMngr and ListWidthMngr structures, which are the ones LoadHelperInfo
            // and SaveTemplate exchange with CImportHelper.
            get;
            set;
        }

        /// <summary>
        /// プロパティ 行幅リスト
        /// </summary>
        public List<int> RowWidthList
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ 印刷面DPI値
        /// </summary>
        public float DpiValue
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ 最大列幅
        /// </summary>
        public int MaxColumnWidth
        {
            get;
            set;
        }
        /// <summary>
        /// プロパティ 最大行幅
        /// </summary>
        public int MaxRowWidth
        {
            get;
            set;
        }
        /// <summary>
        /// プロパティ 最大セル高
        /// </summary>
        public int MaxCellHeight
        {
            get;
            set;
        }
        /// <summary>
        /// プロパティ 最大列アイテム高
        /// </summary>
        public int MaxColumnItemHeight
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティ クロス集計の列幅管理情報
        /// </summary>
        public CImportHelper.CCrossColumnWidthMngr CrossColumnWidthMngr
        {
            // Filled by LoadHelperInfo and sent by SaveTemplate only when ExpressKind is the cross
            // kind. It holds a layer button class ID list plus column width entries, and each
            // entry has a button ID list, one width and a summary item ID list.
            get;
            set;
        }

        /// <summary>
        /// プロパティ クロス集計の行幅管理情報
        /// </summary>
        public CImportHelper.CCrossRowWidthMngr CrossRowWidthMngr
        {
            // Used only on the cross path. It holds three flat lists, LayerButtonClassID,
            // WidthList and SumItemWidth, which LoadHelperInfo fills to the same length from a
            // single helper call.
            get;
            set;
        }

        /// <summary>
        /// プロパティ 該当リストオブジェクトの親階層情報
        /// </summary>
        public Dictionary<uint, string> ListGetHierarchyInfo
        {
            // Maps a data item ID to its item name. It stays empty until GetListGetHierarchyInfo
            // fills it, and GetFeedPageColum looks the page-feed column ID up in it.
            get;
            set;
        }
        /// <summary>
        /// プロパティ リスト形式の幅管理情報
        /// </summary>
        public CImportHelper.CListWidthMngr ListWidthMngr
        {
            // Used only on the list path; each CListWidth entry pairs an ID list with one width
            // value.
            get;
            set;
        }
       
        /// <summary>
        /// Kept as the enum but exchanged with CImportHelper as an int, cast in one direction by
        /// LoadHelperInfo and in the other by SaveTemplate.
        /// </summary>
        public SCPrintCommon.EColumnWidthType AutoSize
        {
            get;
            set;
        }
        public bool MarginLineVisible
        {
            get;
            set;
        }

        public int HardMarginX
        {
            get;
            set;
        }
        public int HardMarginY
        {
            get;
            set;
        }
        public bool Landscape
        {
            get;
            set;
        }
        public bool PrintDirection
        {
            get;
            set;
        }
        public CImportHelper.EZoomKind ZoomKind
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field that the PrintScale setter keeps within 25 to 400. The constructor writes
        /// 100 here directly, bypassing the setter, and Init then writes 100 again through it.
        /// </summary>
        private int hpm_nPrintScale;
        public int PrintScale
        {
            get { return hpm_nPrintScale; }
            set {
                // Out-of-range values are clamped, not rejected: 10 is stored as 25, 500 as 400,
                // and 150 is kept. A scale read from the helper in LoadHelperInfo is therefore
                // forced into this range before SaveTemplate sends it back.
                if (value < 25)
                {
                    hpm_nPrintScale = 25;
                }
                else if (value > 400)
                {
                    hpm_nPrintScale = 400;
                }
                else
                {
                    hpm_nPrintScale = value;
                }
            }
        }
        /// <summary>
        /// Init defaults both split counts to 1; they pass through hpmGetSizeV/hpmSetSizeV and the
        /// H pair without any range check in this class.
        /// </summary>
        public int SizeV
        {
            get;
            set;
        }
        public int SizeH
        {
            get;
            set;
        }
        public bool CenteringV
        {
            get;
            set;
        }
        public bool CenteringH
        {
            get;
            set;
        }
        /// <summary>
        /// Init sets an empty string; neither LoadHelperInfo nor SaveTemplate reads or writes the
        /// printer name.
        /// </summary>
        public string PrinterName
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the current PaperSize. DeepCopy reads this field's Height, PaperName, RawKind and
        /// Width directly when it builds the copy's own PaperSize.
        /// </summary>
        private PaperSize hpm_listPaperSize;
        public PaperSize PaperSize
        {
            get { return hpm_listPaperSize; }
            set { hpm_listPaperSize = value; }
        }
        /// <summary>
        /// The four margins and TitleHeight are decimals here but cross CImportHelper as double,
        /// cast in LoadHelperInfo and SaveTemplate; Init defaults all five to 25.
        /// </summary>
        public Decimal BlankTop
        {
            get;
            set;
        }
        public Decimal BlankBottom
        {
            get;
            set;
        }
        public Decimal BlankLeft
        {
            get;
            set;
        }
        public Decimal BlankRight
        {
            get;
            set;
        }
        public Decimal TitleHeight
        {
            get;
            set;
        }

        /// <summary>
        /// The eight height values from here on start at -1 in Init and pass to and from
        /// CImportHelper as double. The first six travel only on the cross path;
        /// HeightColumnItemName and HeightRowDataItemCell travel only on the list path.
        /// </summary>
        public decimal HeightFirst
        {
            get;
            set;
        }
        public decimal HeightSecond
        {
            get;
            set;
        }
        public decimal HeightThird
        {
            get;
            set;
        }
        public decimal HeightSum
        {
            get;
            set;
        }
        public decimal HeightCell
        {
            get;
            set;
        }
        public decimal HeightTotal
        {
            get;
            set;
        }
        public decimal HeightColumnItemName
        {
            get;
            set;
        }
        public decimal HeightRowDataItemCell
        {
            get;
            set;
        }

        /// <summary>
        /// Read and written with the header type argument. FooterKind below uses the same enum and
        /// the same helper calls with the footer type instead.
        /// </summary>
        public CImportHelper.EPrintHeaderKind HeaderKind
        {
            get;
            set;
        }
        public CImportHelper.EPrintDateType HeaderDateType
        {
            get;
            set;
        }
        public CImportHelper.EPrintTimeType HeaderTimeType
        {
            get;
            set;
        }

        /// <summary>
        /// Initialised at the field so Init can clear and refill it while the constructor runs.
        /// After Init it holds three pages, and the load and save methods use indexes 0 to 2,
        /// casting each one to the tab kind.
        /// </summary>
        private List<CPrintHeaderPageInfo> m_Header = new List<CPrintHeaderPageInfo>();
        public List<CPrintHeaderPageInfo> HeaderInfo
        {
            get { return m_Header; }
            set { m_Header = value; }
        }

        public CImportHelper.EPrintHeaderKind FooterKind
        {
            get;
            set;
        }
        public CImportHelper.EPrintDateType FooterDateType
        {
            get;
            set;
        }
        public CImportHelper.EPrintTimeType FooterTimeType
        {
            get;
            set;
        }

        /// <summary>
        /// Footer counterpart of m_Header, with the same three-page layout after Init and the same
        /// 0 to 2 indexing.
        /// </summary>
        private List<CPrintHeaderPageInfo> m_Footer = new List<CPrintHeaderPageInfo>();
        public List<CPrintHeaderPageInfo> FooterInfo
        {
            get { return m_Footer; }
            set { m_Footer = value; }
        }

        /// <summary>
        /// LoadHelperInfo fills this title's fields only when hpmGetTitleInfo reports success;
        /// DeepCopy replaces the copy's reference with a DeepCopy of this object.
        /// </summary>
        private CPrintTitleInfo m_Title;
        public CPrintTitleInfo TitleInfo
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        private CPrintTitleInfo m_SubTitle;
        public CPrintTitleInfo SubTitleInfo
        {
            get { return m_SubTitle; }
            set { m_SubTitle = value; }
        }

        public bool PrintPosition
        {
            get; set;
        }
        /// <summary>
        /// This flag, IsFixColItemName, PrintChartType_Crosss and the two total-colouring flags are
        /// loaded and saved only when ExpressKind is the cross kind.
        /// </summary>
        public bool IsFixRowItemName
        {
            get;
            set;
        }
        public bool IsFixColItemName
        {
            get;
            set;
        }

        /// <summary>
        /// Shares hpmGetPrintChartType and hpmSetPrintChartType with PrintChartType_List.
        /// ExpressKind decides which of the two properties the single helper value is read into and
        /// written from.
        /// </summary>
        public CImportHelper.EPrintChartType PrintChartType_Crosss
        {
            get;
            set;
        }

        public bool IsColoringTotalRow
        {
            get;
            set;
        }
        public bool IsColoringTotalCol
        {
            get;
            set;
        }

        /// <summary>
        /// This kind and the four page-feed values below are exchanged with CImportHelper only on
        /// the list path.
        /// </summary>
        public CImportHelper.EOmitRepeatedDataListKind OmitRepeatedDataListKind
        {
            get;
            set;
        }

        public CImportHelper.EFeedPageColumnKind FeedPageColumnKind
        {
            get;
            set;
        }
        /// <summary>
        /// GetFeedPageColum treats zero as not yet loaded and refreshes this value from
        /// hpmGetFeedPageColumnKindID.
        /// </summary>
        public uint FeedPageColumnKindID
        {
            get;
            set;
        }
        public CImportHelper.EFeedPageGroupKind FeedPageGroupKind
        {
            get;
            set;
        }
        public uint FeedPageGroupKindID
        {
            get;
            set;
        }
        public CImportHelper.EPrintChartType PrintChartType_List
        {
            get;
            set;
        }
        /// <summary>
        /// The PDF path, paper form, security flags, passwords and document properties from here
        /// down are not exchanged by LoadHelperInfo or SaveTemplate. Clone and DeepCopy carry them
        /// as copied values or shared string references, and strings are immutable.
        /// </summary>
        public string PdfFilePath
        {
            get;
            set;
        }
		
		// 用紙形式
        public SCPrintCommon.EPaperForm PaperForm
        {
            get;
            set;
        }

		// PDF のセキュリティーを有効にする
        public bool IsEnableSecurity
		{
			get;
			set;
		}

        public string OwnerPassword
        {
            get;
            set;
        }
        public string UserPassword
        {
            get;
            set;
        }
		// 暗号化	
        public bool IsAdvanceCryptography
		{
			get;
			set;
		}
		// 標準暗号化
        public bool IsDefaultCryptography
		{
			get;
			set;
		}
		// コピーを許可する
        public bool CanCopy
		{
			get;
			set;
		}
		// 文書の変更を許可する
        public bool CanEdit
		{
			get;
			set;
		}
		// 印刷を許可する
        public bool CanPrint
		{
			get;
			set;
		}
		// 高解像度印刷を許可する
        public bool CanHighResolutionPrint
		{
			get;
			set;
		}
		// 低解像度印刷を許可する
        public bool CanLowResolutionPrint
		{
			get;
			set;
		}

		// 文書のプロパティ
        public string Title
		{
			get;
			set;
		}
        public string Creator
		{
			get;
			set;
		}
        public string Subject
		{
			get;
			set;
		}
        public string Keyword
		{
			get;
			set;
		}

        #region ICloneable メンバ

        /// <summary>
        /// クローンを作成する（シャローコピー）
        /// </summary>
        /// <returns>新しいオブジェクト</returns>
        /// <remarks>
        /// @note 参照型のメンバだけシャローコピーし、値型のメンバはコピー先のオブジェクトを作成してコピーすること。
        /// </remarks>
        public object Clone()
        {
            // MemberwiseClone copies value-type fields but shares every reference: the lists,
            // width managers, PaperSize and title objects are the same instances. Adding to a list
            // on the clone therefore changes the source object as well; DeepCopy gives independent
            // nested data.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// クローンを作成する（ディープコピー）
        /// </summary>
        /// <returns>新しいオブジェクト</returns>
        /// <remarks>
        /// @note 参照型のメンバだけディープコピーし、値型のメンバはコピー先のオブジェクトを作成してコピーすること。
        /// </remarks>
        public virtual object DeepCopy()
        {
            //全てのフィールドの値をシャローコピー
            CPrintSettingInfo prm_cPrintSettingInfo = (CPrintSettingInfo)this.MemberwiseClone() as CPrintSettingInfo;
            //PaperSize
            prm_cPrintSettingInfo.PaperSize = new PaperSize();
            // A new PaperSize receives the four values because PaperSize is a class and the
            // memberwise copy would otherwise share it. Kind is not copied on its own, since it is
            // read-only and follows RawKind.
            prm_cPrintSettingInfo.PaperSize.Height = this.hpm_listPaperSize.Height;
            prm_cPrintSettingInfo.PaperSize.PaperName = this.hpm_listPaperSize.PaperName;
            prm_cPrintSettingInfo.PaperSize.RawKind = this.hpm_listPaperSize.RawKind;
            prm_cPrintSettingInfo.PaperSize.Width = this.hpm_listPaperSize.Width;
            //Header
            prm_cPrintSettingInfo.HeaderInfo = new List<CPrintHeaderPageInfo>();
            // Each header page is copied through its own DeepCopy, so the copy gets as many pages
            // as the source and none of its Left, Center or Right blocks are shared.
            foreach (CPrintHeaderPageInfo cInfo in this.m_Header)
            {
                prm_cPrintSettingInfo.HeaderInfo.Add((CPrintHeaderPageInfo)cInfo.DeepCopy());
            }
            //Footer
            prm_cPrintSettingInfo.FooterInfo = new List<CPrintHeaderPageInfo>();
            foreach (CPrintHeaderPageInfo cInfo in this.m_Footer)
            {
                prm_cPrintSettingInfo.FooterInfo.Add((CPrintHeaderPageInfo)cInfo.DeepCopy());
            }
            //---高速印刷920-->
            prm_cPrintSettingInfo.PageBreakList = new Dictionary<uint, List<uint>>();
            // Each key gets a fresh inner list, so adding a break to the copy's list for a key
            // leaves the source object's list unchanged.
            foreach (uint key in this.PageBreakList.Keys)
            {
                prm_cPrintSettingInfo.PageBreakList.Add(key, new List<uint>());
                foreach (uint u in this.PageBreakList[key])
                {
                    prm_cPrintSettingInfo.PageBreakList[key].Add(u);
                }
            }
            //---高速印刷920<--

            //---高速印刷1020-->
            prm_cPrintSettingInfo.OmitRepeatedDataList = new List<uint>();
            // The uint and int lists here and below are rebuilt element by element; their elements
            // are value types, so the new lists are fully independent.
            foreach (uint u in this.OmitRepeatedDataList)
            {
                prm_cPrintSettingInfo.OmitRepeatedDataList.Add(u);
            }
            //---高速印刷1020<--

            //---高速印刷1070-->
            prm_cPrintSettingInfo.ColumnWidthList = new List<int>();
            foreach (int n in this.ColumnWidthList)
            {
                prm_cPrintSettingInfo.ColumnWidthList.Add(n);
            }
            //---高速印刷1070<--
            //---高速印刷1110-->
            prm_cPrintSettingInfo.RowWidthList = new List<int>();
            foreach (int n in this.RowWidthList)
            {
                prm_cPrintSettingInfo.RowWidthList.Add(n);
            }
            //---高速印刷1110<--
            //---高速印刷1150-->
            prm_cPrintSettingInfo.CrossColumnWidthMngr = new CImportHelper.CCrossColumnWidthMngr();
            // The manager itself is replaced first, then its LayerButtonClassID list and every
            // CColumnWidth entry are rebuilt. Each entry's ButtonIDList, Width and SumItemIDList
            // are copied into a new CColumnWidth.
            foreach (var u in this.CrossColumnWidthMngr.LayerButtonClassID)
            {
                prm_cPrintSettingInfo.CrossColumnWidthMngr.LayerButtonClassID.Add(u);
            }
            foreach (var cCol in this.CrossColumnWidthMngr.WidthList)
            {
                CImportHelper.CColumnWidth w_Col = new CImportHelper.CColumnWidth();
                foreach (var u in cCol.ButtonIDList)
                {
                    w_Col.ButtonIDList.Add(u);
                }
                w_Col.Width = cCol.Width;
                foreach (var u in cCol.SumItemIDList)
                {
                    w_Col.SumItemIDList.Add(u);
                }
                prm_cPrintSettingInfo.CrossColumnWidthMngr.WidthList.Add(w_Col);
            }
            // The row manager's three flat lists are copied the same way into a new
            // CCrossRowWidthMngr.
            prm_cPrintSettingInfo.CrossRowWidthMngr = new CImportHelper.CCrossRowWidthMngr();
            foreach (var u in this.CrossRowWidthMngr.LayerButtonClassID)
            {
                prm_cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID.Add(u);
            }
            foreach (var n in this.CrossRowWidthMngr.WidthList)
            {
                prm_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Add(n);
            }
            foreach (var n in this.CrossRowWidthMngr.SumItemWidth)
            {
                prm_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Add(n);
            }
            // Dictionary's copy constructor builds a new map with the same ID-to-name pairs; the
            // name strings are shared but immutable.
            prm_cPrintSettingInfo.ListGetHierarchyInfo = new Dictionary<uint, string>(this.ListGetHierarchyInfo);
            // Each CListWidth is rebuilt with its own IDList, so width edits on the copy do not
            // reach the source object.
            prm_cPrintSettingInfo.ListWidthMngr = new CImportHelper.CListWidthMngr();
            foreach (var cListWidth in this.ListWidthMngr.ListWidth)
            {
                CImportHelper.CListWidth w_ListWidth = new CImportHelper.CListWidth();
                foreach (var u in cListWidth.IDList)
                {
                    w_ListWidth.IDList.Add(u);
                }
                w_ListWidth.Width = cListWidth.Width;
                prm_cPrintSettingInfo.ListWidthMngr.ListWidth.Add(w_ListWidth);
            }
            //---高速印刷1150<--
            //Title, Subtitile
            prm_cPrintSettingInfo.m_Title = (CPrintTitleInfo)this.m_Title.DeepCopy();
            // The title and subtitle copies are written to the backing fields directly. Everything
            // not rebuilt above, such as enums, numbers and strings, comes from the memberwise
            // copy.
            prm_cPrintSettingInfo.m_SubTitle = (CPrintTitleInfo)this.m_SubTitle.DeepCopy();

            return prm_cPrintSettingInfo;
        }

        #endregion

        /// <summary>
        /// 初期化を行う
        /// </summary>
        public void Init()
        {
            // Init resets page layout, margins, heights, header, footer, titles and print
            // position. It leaves ExpressKind, ViewMode, PaperSize, the width managers, the
            // page-break and omission lists and the PDF settings as they are.
            this.AutoSize = SCPrintCommon.EColumnWidthType.DEFAULT;
            this.MarginLineVisible = false;
            this.Landscape = false;
            this.PrintDirection = false;
            this.ZoomKind = CImportHelper.EZoomKind.ZOOM_KIND_RATIO;
            // This goes through the clamping setter; 100 lies inside 25 to 400, so it is stored
            // unchanged.
            this.PrintScale = 100;
            this.SizeV = 1;
            this.SizeH = 1;
            this.CenteringV = false;
            this.CenteringH = false;
            this.PrinterName = "";
            this.BlankTop = 25.0M;
            this.BlankBottom = 25.0M;
            this.BlankLeft = 25.0M;
            this.BlankRight = 25.0M;
            this.TitleHeight = 25.0M;
            // All eight heights are set to -1, and SaveTemplate sends -1 unchanged to
            // CImportHelper if no load has replaced them.
            this.HeightFirst = -1;
            this.HeightSecond = -1;
            this.HeightThird = -1;
            this.HeightSum = -1;
            this.HeightCell = -1;
            this.HeightTotal = -1;
            this.HeightColumnItemName = -1;
            this.HeightRowDataItemCell = -1;
            this.HeaderKind = CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;
            // Clearing before adding keeps the page count at exactly three even when Init runs
            // again on a used object. The load and save methods index pages 0 to 2 and need all
            // three; the footer list below follows the same rule.
            this.HeaderInfo.Clear();
            this.m_Header.Add(new CPrintHeaderPageInfo());
            this.m_Header.Add(new CPrintHeaderPageInfo());
            this.m_Header.Add(new CPrintHeaderPageInfo());
            this.FooterKind = CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;
            this.FooterInfo.Clear();
            this.m_Footer.Add(new CPrintHeaderPageInfo());
            this.m_Footer.Add(new CPrintHeaderPageInfo());
            this.m_Footer.Add(new CPrintHeaderPageInfo());
            // These calls reset the title objects in place, so TitleInfo and SubTitleInfo must not
            // be null when Init runs; the constructor creates both before calling it.
            this.TitleInfo.Init();
            this.SubTitleInfo.Init();
            this.PrintPosition = false;
        }

        /// <summary>
        /// 帳票制御情報を読み込む
        /// </summary>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        /// <returns>true：成功、false：失敗</returns>
        public static bool LoadHelperInfo(CPrintSettingInfo cPrintSettingInfo)
        {

            //印刷自動設定を取得する
            cPrintSettingInfo.AutoSize = (SCPrintCommon.EColumnWidthType)CImportHelper.hpmGetAutoSize();

            //枠線表示
            cPrintSettingInfo.MarginLineVisible = CImportHelper.hpmGetMarginLineVisible();

            //用紙名
            IntPtr prm_pcPaperName = IntPtr.Zero;
            // Copies the settings held by CImportHelper into the given object: layout, margins,
            // three header and three footer pages, title and subtitle, then either the cross or
            // the list settings depending on ExpressKind. A helper call that reports false leaves
            // its part of the object unchanged. The shown code always returns true when it
            // completes, and exceptions propagate.
            prm_pcPaperName = CImportHelper.hpmGetPaperName();
            // The paper name arrives as a native string pointer. A zero pointer or an empty
            // converted name keeps the existing PaperSize; otherwise a new PaperSize is built from
            // the name, raw kind, height and width and replaces it.
            if (IntPtr.Zero != prm_pcPaperName)
            {
                string prm_cPaperName = CCommon.ConvertIntPtr2String(prm_pcPaperName, "");
                if (!(String.IsNullOrEmpty(prm_cPaperName)))
                {
                    PaperSize prm_cPaperSize = new PaperSize();
                    prm_cPaperSize.PaperName = prm_cPaperName;
                    prm_cPaperSize.RawKind = CImportHelper.hpmGetPaperRawKind();
                    prm_cPaperSize.Height = CImportHelper.hpmGetPaperHeight();
                    prm_cPaperSize.Width = CImportHelper.hpmGetPaperWidth();
                    cPrintSettingInfo.PaperSize = prm_cPaperSize;
                }
            }
            //横付
            cPrintSettingInfo.Landscape = CImportHelper.hpmGetLandscape();
            //印刷の向き
            cPrintSettingInfo.PrintDirection = CImportHelper.hpmGetPrintDirection();
            //拡大縮小
            cPrintSettingInfo.ZoomKind = CImportHelper.hpmGetZoomKind();
            //印刷倍率
            cPrintSettingInfo.PrintScale = CImportHelper.hpmGetPrintScale();
            //分割数（V）
            cPrintSettingInfo.SizeV = CImportHelper.hpmGetSizeV();
            //分割数（H）
            cPrintSettingInfo.SizeH = CImportHelper.hpmGetSizeH();
            //中央印刷（V）
            cPrintSettingInfo.CenteringV = CImportHelper.hpmGetCenteringV();
            //中央印刷（H）
            cPrintSettingInfo.CenteringH = CImportHelper.hpmGetCenteringH();

            //上の印刷余白（ｉｎｃｈ）
            cPrintSettingInfo.BlankTop = (decimal)CImportHelper.hpmGetBlankTop();
            //下の印刷余白（ｉｎｃｈ）
            cPrintSettingInfo.BlankBottom = (decimal)CImportHelper.hpmGetBlankBottom();
            //左の印刷余白（ｉｎｃｈ）
            cPrintSettingInfo.BlankLeft = (decimal)CImportHelper.hpmGetBlankLeft();
            //右の印刷余白（ｉｎｃｈ）
            cPrintSettingInfo.BlankRight = (decimal)CImportHelper.hpmGetBlankRight();
            //タイトルの高さ（ｉｎｃｈ）
            cPrintSettingInfo.TitleHeight = (decimal)CImportHelper.hpmGetTitleHeight();

            //印刷ヘッダー種類
            cPrintSettingInfo.HeaderKind = CImportHelper.hpmGetPrintHeaderKind(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER);

            // The header loop does not use these locals, because LoadHeaderInfo has its own
            // variables. They are reused further down as the out and ref arguments of the title
            // and subtitle calls.
            IntPtr prm_pcHeaderString = IntPtr.Zero;
            double prm_dHeaderFontSize = 0;
            CImportHelper.ETextAlign prm_eHeaderAlign = CImportHelper.ETextAlign.TEXT_ALIGN_LEFT;

            // Loads pages 0, 1 and 2; inside LoadHeaderInfo the index also serves as the
            // EPrintHeaderTabKind value, and HeaderInfo must already hold three pages, as Init
            // ensures.
            for (int intPageIndex = 0; intPageIndex <= 2; intPageIndex++)
            {
                LoadHeaderInfo(intPageIndex, cPrintSettingInfo);
            }
            //ヘッダー日時種類
            cPrintSettingInfo.HeaderDateType = CImportHelper.hpmGetPrintDateType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER);
            //ヘッダー時刻種類
            cPrintSettingInfo.HeaderTimeType = CImportHelper.hpmGetPrintTimeType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER);
            //印刷フッター種類
            cPrintSettingInfo.FooterKind = CImportHelper.hpmGetPrintHeaderKind(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER);
            int prm_nTabIndex;
            // The footer pages are loaded the same way through LoadFooterInfo, with the same
            // three-page requirement on FooterInfo.
            for (int intPageIndex = 0; intPageIndex <= 2; intPageIndex++)
            {
                prm_nTabIndex = intPageIndex;

                LoadFooterInfo(prm_nTabIndex, cPrintSettingInfo);
            }
            //フッター日時種類
            cPrintSettingInfo.FooterDateType = CImportHelper.hpmGetPrintDateType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER);
            //フッター時刻種類
            cPrintSettingInfo.FooterTimeType = CImportHelper.hpmGetPrintTimeType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER);

            // Starting values for the ref arguments; hpmGetTitleInfo receives them as input and
            // can overwrite them.
            CImportHelper.EPrintTitleKind prm_eTitleKind = CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
            CImportHelper.EPrintTitleFormat prm_eTitleFormat = CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
            IntPtr prm_pcTitle = IntPtr.Zero;
            prm_pcTitle = IntPtr.Zero;
            prm_pcHeaderString = IntPtr.Zero;
            // Title fields are assigned only when the call reports success; on failure TitleInfo
            // keeps its earlier values, including TitleConverted.
            if (CImportHelper.hpmGetTitleInfo(out prm_pcTitle, out prm_pcHeaderString, 
                ref prm_dHeaderFontSize, ref prm_eHeaderAlign, ref prm_eTitleKind, ref prm_eTitleFormat))
            {
                cPrintSettingInfo.TitleInfo.Title = CCommon.ConvertIntPtr2String(prm_pcTitle, "");
                cPrintSettingInfo.TitleInfo.FontName = CCommon.ConvertIntPtr2String(prm_pcHeaderString, "");
                cPrintSettingInfo.TitleInfo.FontSize = prm_dHeaderFontSize;
                cPrintSettingInfo.TitleInfo.TextAlign = prm_eHeaderAlign;
                cPrintSettingInfo.TitleInfo.TitleKind = prm_eTitleKind;
                cPrintSettingInfo.TitleInfo.TitleFormat = prm_eTitleFormat;
                IntPtr prm_pcTitleConverted = IntPtr.Zero;
                // The converted title is fetched separately and falls back to an empty string when
                // the helper reports failure.
                if (CImportHelper.hpmGetTitleConverted(out prm_pcTitleConverted))
                {
                    cPrintSettingInfo.TitleInfo.TitleConverted = CCommon.ConvertIntPtr2String(prm_pcTitleConverted, "");
                }
                else
                {
                    cPrintSettingInfo.TitleInfo.TitleConverted = "";
                }
            }
            prm_pcTitle = IntPtr.Zero;
            prm_pcHeaderString = IntPtr.Zero;
            // The ref font size, alignment, kind and format still hold whatever the title call
            // left in them when they are passed into the subtitle call.
            if (CImportHelper.hpmGetSubTitleInfo(out prm_pcTitle, out prm_pcHeaderString, 
                ref prm_dHeaderFontSize, ref prm_eHeaderAlign, ref prm_eTitleKind, ref prm_eTitleFormat))
            {
                cPrintSettingInfo.SubTitleInfo.Title = CCommon.ConvertIntPtr2String(prm_pcTitle, "");
                cPrintSettingInfo.SubTitleInfo.FontName = CCommon.ConvertIntPtr2String(prm_pcHeaderString, "");
                cPrintSettingInfo.SubTitleInfo.FontSize = prm_dHeaderFontSize;
                cPrintSettingInfo.SubTitleInfo.TextAlign = prm_eHeaderAlign;
                cPrintSettingInfo.SubTitleInfo.TitleKind = prm_eTitleKind;
                cPrintSettingInfo.SubTitleInfo.TitleFormat = prm_eTitleFormat;
                IntPtr prm_pcTitleConverted = IntPtr.Zero;
                if (CImportHelper.hpmGetSubTitleConverted(out prm_pcTitleConverted))
                {
                    cPrintSettingInfo.SubTitleInfo.TitleConverted = CCommon.ConvertIntPtr2String(prm_pcTitleConverted, "");
                }
                else
                {
                    cPrintSettingInfo.SubTitleInfo.TitleConverted = "";
                }
            }
            cPrintSettingInfo.PrintPosition = CImportHelper.hpmGetPrintPosition();


            //クロス集計
            if (cPrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
            {
                //ﾛｳﾍｯﾀﾞ-を繰返し省略
                cPrintSettingInfo.IsFixRowItemName = CImportHelper.hpmGetIsFixRowItemName();
                //ｺﾗﾑﾍｯﾀﾞ-を繰返し省略
                cPrintSettingInfo.IsFixColItemName = CImportHelper.hpmGetIsFixColItemName();
                //ｸﾞﾗﾌ種類
                cPrintSettingInfo.PrintChartType_Crosss = CImportHelper.hpmGetPrintChartType();
                //合計行着色
                cPrintSettingInfo.IsColoringTotalRow = CImportHelper.hpmGetIsColoringTotalRow();
                //合計列着色
                cPrintSettingInfo.IsColoringTotalCol = CImportHelper.hpmGetIsColoringTotalCol();

                //列幅情報をミドルウェアから取得する
                cPrintSettingInfo.CrossColumnWidthMngr.Clear();
                //省略不可集計リスト配列要素数
                const uint w_nButtonIDListDim = 255;
                //集計IDリスト配列要素数
                const uint w_nIDListDim = 255;
                //省略不可集計クラス定義IDリスト配列要素数
                const uint w_nLayerButtonClassIDDim = 255;
                // Cross path. The column manager was cleared above, so a repeated load replaces
                // its lists rather than extending them. The helper fills this caller-owned
                // 255-slot array and reports the valid count through the ref argument, and only
                // that many entries are copied.
                uint[] w_rnLayerButtonClassID = new uint[w_nLayerButtonClassIDDim];
                uint w_nLayerButtonClassIDListCount = 0;
                if (CImportHelper.hpmGetCrossColumnWidthMngr_LayerButtonClassID(w_rnLayerButtonClassID, w_nLayerButtonClassIDDim, ref w_nLayerButtonClassIDListCount))
                {
                    for (UInt32 w_nIdx = 0; w_nIdx < w_nLayerButtonClassIDListCount; w_nIdx++)
                    {
                        cPrintSettingInfo.CrossColumnWidthMngr.LayerButtonClassID.Add(w_rnLayerButtonClassID[w_nIdx]);
                    }
                }

                // The helper reports how many width entries exist, and each one is fetched by
                // index. An entry whose fetch returns false is skipped, so WidthList can end up
                // shorter than the reported count.
                uint w_nListCount = CImportHelper.hpmGetCrossColumnWidthMngr_WidthListCount();
                for (uint w_Idx = 0; w_Idx < w_nListCount; w_Idx++)
                {
                    CImportHelper.CColumnWidth w_Col = new CImportHelper.CColumnWidth();

                    // Fresh buffers are created for each entry, one for button IDs and one for
                    // summary item IDs, and each buffer gets its own returned length.
                    uint[] w_nButtonIDList_Ret = new uint[w_nButtonIDListDim];
                    //省略不可集計クラス定義IDリスト要素数
                    uint w_nButtonID_Ret = 0;
                    //省略不可集計項目の列幅 
                    int w_nWidth = 0;

                    uint[] w_pnIDList_Ret = new uint[w_nIDListDim];
                    uint w_nListCount_Ret = 0;

                    if (CImportHelper.hpmGetCrossColumnWidthMngr_WidthList(w_Idx,
                        w_nButtonIDList_Ret, w_nButtonIDListDim, ref w_nButtonID_Ret, ref w_nWidth,
                        w_pnIDList_Ret, w_nIDListDim, ref w_nListCount_Ret))
                    {
                        for (UInt32 w_nIdx = 0; w_nIdx < w_nButtonID_Ret; w_nIdx++)
                        {
                            w_Col.ButtonIDList.Add(w_nButtonIDList_Ret[w_nIdx]);
                        }
                        w_Col.Width = w_nWidth;
                        for (UInt32 w_nIdx = 0; w_nIdx < w_nListCount_Ret; w_nIdx++)
                        {
                            w_Col.SumItemIDList.Add(w_pnIDList_Ret[w_nIdx]);
                        }
                        cPrintSettingInfo.CrossColumnWidthMngr.WidthList.Add(w_Col);
                    }
                }

                //行幅情報をミドルウェアから取得する
                uint[] w_nButtonIDList = new uint[w_nButtonIDListDim];
                uint w_nButtonIDListLength = 0;
                int[] w_pnSumItemWidth = new int[w_nButtonIDListDim];
                int w_nSumItemWidthLength = 0;
                int[] w_pnSumItemWidth_Sum = new int[w_nButtonIDListDim];
                int w_nSumItemWidthLength_Sum = 0;

                // The row manager is cleared before the fetch, so a failed call leaves it empty
                // rather than holding values from an earlier load.
                cPrintSettingInfo.CrossRowWidthMngr.Clear();
                if (CImportHelper.hpmGetCrossRowWidthMngr(w_nButtonIDList, w_nButtonIDListDim, ref w_nButtonIDListLength,
                    w_pnSumItemWidth, 255, ref w_nSumItemWidthLength,
                    w_pnSumItemWidth_Sum, 255, ref w_nSumItemWidthLength_Sum))
                {
                    // LayerButtonClassID, WidthList and SumItemWidth each receive
                    // w_nButtonIDListLength entries, in the order the helper returned them.
                    for (int w_nIdx = 0; w_nIdx < w_nButtonIDListLength; w_nIdx++)
                    {
                        cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID.Add(w_nButtonIDList[w_nIdx]);
                    }
                    for (int w_nIdx = 0; w_nIdx < w_nButtonIDListLength; w_nIdx++)
                    {
                        cPrintSettingInfo.CrossRowWidthMngr.WidthList.Add(w_pnSumItemWidth[w_nIdx]);
                    }
                    for (int w_nIdx = 0; w_nIdx < w_nButtonIDListLength; w_nIdx++)
                    {
                        cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Add(w_pnSumItemWidth_Sum[w_nIdx]);
                    }
                }

				// The cross-only heights arrive as doubles and are stored as decimals.
				cPrintSettingInfo.HeightFirst = (decimal)CImportHelper.hpmGetHeightFirst();
                cPrintSettingInfo.HeightSecond = (decimal)CImportHelper.hpmGetHeightSecond();
                cPrintSettingInfo.HeightThird = (decimal)CImportHelper.hpmGetHeightThird();
                cPrintSettingInfo.HeightSum = (decimal)CImportHelper.hpmGetHeightSum();
                cPrintSettingInfo.HeightCell = (decimal)CImportHelper.hpmGetHeightCell();
                cPrintSettingInfo.HeightTotal = (decimal)CImportHelper.hpmGetHeightTotal();
            }
            else //リスト集計
            {
                // List path: the repetition-omission kind, the page-feed group and column settings
                // and the chart type are read. The chart type comes from the same getter the cross
                // path uses.
                cPrintSettingInfo.OmitRepeatedDataListKind = CImportHelper.hpmGetOmitRepeatedDataListKind();
                cPrintSettingInfo.FeedPageGroupKind = CImportHelper.hpmGetFeedPageGroupKind();
                cPrintSettingInfo.FeedPageGroupKindID = CImportHelper.hpmGetFeedPageGroupKindID();
                cPrintSettingInfo.FeedPageColumnKind = CImportHelper.hpmGetFeedPageColumnKind();
                cPrintSettingInfo.FeedPageColumnKindID = CImportHelper.hpmGetFeedPageColumnKindID();

                //ｸﾞﾗﾌ種類
                cPrintSettingInfo.PrintChartType_List = CImportHelper.hpmGetPrintChartType();

                // Uses the same count-then-index pattern as the cross columns. A failed fetch
                // skips its entry, and each kept CListWidth holds only the reported number of IDs
                // from its 255-slot buffer.
                UInt32 w_nListCount = CImportHelper.hpmGetListWidthMngr_WidthListCount();
                for (UInt32 w_nIdx = 0; w_nIdx < w_nListCount; w_nIdx++)
                {
                    UInt32[] w_nIDList_Ret = new UInt32[255];
                    UInt32 w_nListCount_Ret = 0;
                    int w_nWidth_Ret = 0;

                    //戻り値を格納するｲﾝｽﾀﾝｽを生成する
                    CImportHelper.CListWidth w_ListWidth_Ret = new CImportHelper.CListWidth();

                    //項目の列幅を取得する
                    if (CImportHelper.hpmGetListWidthMngr_WidthList(w_nIdx, w_nIDList_Ret, 255, ref w_nListCount_Ret, ref w_nWidth_Ret))
                    {
                        for (UInt32 w_nIdx2 = 0; w_nIdx2 < w_nListCount_Ret; w_nIdx2++)
                        {
                            w_ListWidth_Ret.IDList.Add(w_nIDList_Ret[w_nIdx2]);
                        }
                        w_ListWidth_Ret.Width = w_nWidth_Ret;

                        cPrintSettingInfo.ListWidthMngr.ListWidth.Add(w_ListWidth_Ret);
                    }
                }

                cPrintSettingInfo.HeightColumnItemName = (decimal)CImportHelper.hpmGetHeightColumnItemName();
                cPrintSettingInfo.HeightRowDataItemCell = (decimal)CImportHelper.hpmGetHeightRowDataItemCell();
            }
            return true;
        }

        /// <summary>
        /// ヘッダー情報を読み込む
        /// </summary>
        /// <param name="nTabIndex">[i] タブ位置</param>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        public static void LoadHeaderInfo(int nTabIndex, CPrintSettingInfo cPrintSettingInfo)
        {
            // Rebuilds the header page selected by nTabIndex, which is also cast to
            // EPrintHeaderTabKind for every helper call. For each position it picks the matching
            // Left, Center or Right block, clears both line lists, requests up to five lines with
            // their converted forms, and then updates the font.
            IntPtr prm_pcHeaderString = IntPtr.Zero;
            IntPtr prm_pcHeaderFont = IntPtr.Zero;
            double prm_dFontSize = 0;
            CImportHelper.ETextAlign prm_eAlign = CImportHelper.ETextAlign.TEXT_ALIGN_LEFT;

            // Callers pass 0, 1 and 2, and the same number both indexes HeaderInfo and selects the
            // tab kind sent to the helper.
            CImportHelper.EPrintHeaderTabKind prm_eTabKind = (CImportHelper.EPrintHeaderTabKind)nTabIndex;
            foreach (CImportHelper.EPrintHeaderPosition prm_ePositionKind in Enum.GetValues(typeof(CImportHelper.EPrintHeaderPosition)))
            {
                CPrintHeaderInfo prm_cPageHeader = null;
                switch (prm_ePositionKind)
                {
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_LEFT:
                        prm_cPageHeader = cPrintSettingInfo.HeaderInfo[nTabIndex].Left;
                        break;
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_CENTER:
                        prm_cPageHeader = cPrintSettingInfo.HeaderInfo[nTabIndex].Center;
                        break;
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_RIGHT:
                        prm_cPageHeader = cPrintSettingInfo.HeaderInfo[nTabIndex].Right;
                        break;
                    default:
                        break;
                }
                // Clearing both lists first means a line the helper fails to return is dropped
                // instead of surviving from an earlier load.
                prm_cPageHeader.HeaderList.Clear();
                prm_cPageHeader.HeaderListConverted.Clear();

                for (int nLineIndex = 0; nLineIndex < 5; nLineIndex++)
                {
                    prm_pcHeaderString = IntPtr.Zero;
                    if (CImportHelper.hpmGetPrintHeaderString(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                            , prm_ePositionKind, nLineIndex, out prm_pcHeaderString))
                    {
                        prm_cPageHeader.HeaderList.Add(CCommon.ConvertIntPtr2String(prm_pcHeaderString, ""));

                        prm_pcHeaderString = IntPtr.Zero;
                        // The converted text is requested only after the raw line succeeded, so
                        // HeaderListConverted is never longer than HeaderList. A failed conversion
                        // leaves it shorter, and equal indexes then need not refer to the same
                        // line.
                        if (CImportHelper.hpmGetPrintHeaderStringConverted(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                                        , prm_ePositionKind, nLineIndex, out prm_pcHeaderString))
                        {
                            prm_cPageHeader.HeaderListConverted.Add(CCommon.ConvertIntPtr2String(prm_pcHeaderString, ""));
                        }
                    }
                }

                prm_pcHeaderFont = IntPtr.Zero;
                // Font name, size and alignment change only on success, with the double size
                // narrowed to float. The ref size and alignment carry the previous position's
                // values into this call.
                if (CImportHelper.hpmGetPrintHeaderFont(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                    , prm_ePositionKind, out prm_pcHeaderFont, ref prm_dFontSize, ref prm_eAlign))
                {
                    prm_cPageHeader.FontName = CCommon.ConvertIntPtr2String(prm_pcHeaderFont, "");
                    prm_cPageHeader.FontSize = (float)prm_dFontSize;
                    prm_cPageHeader.TextAlign = prm_eAlign;
                }
            }
        }

        /// <summary>
        /// フッター情報を読み込む
        /// </summary>
        /// <param name="nTabIndex">[i] タブ位置</param>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        public static void LoadFooterInfo(int nTabIndex, CPrintSettingInfo cPrintSettingInfo)
        {
            // Mirrors LoadHeaderInfo using the footer type and the FooterInfo pages. The same
            // five-line limit, skipping of failed lines and conditional font update apply.
            IntPtr prm_pcHeaderString = IntPtr.Zero;
            IntPtr prm_pcHeaderFont = IntPtr.Zero;
            double prm_dFontSize = 0;
            CImportHelper.ETextAlign prm_eAlign = CImportHelper.ETextAlign.TEXT_ALIGN_LEFT;

            CImportHelper.EPrintHeaderTabKind prm_eTabKind = (CImportHelper.EPrintHeaderTabKind)nTabIndex;
            foreach (CImportHelper.EPrintHeaderPosition prm_ePositionKind in Enum.GetValues(typeof(CImportHelper.EPrintHeaderPosition)))
            {
                CPrintHeaderInfo prm_cPageHeader = null;
                switch (prm_ePositionKind)
                {
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_LEFT:
                        prm_cPageHeader = cPrintSettingInfo.FooterInfo[nTabIndex].Left;
                        break;
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_CENTER:
                        prm_cPageHeader = cPrintSettingInfo.FooterInfo[nTabIndex].Center;
                        break;
                    case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_RIGHT:
                        prm_cPageHeader = cPrintSettingInfo.FooterInfo[nTabIndex].Right;
                        break;
                    default:
                        break;
                }
                // Both lists are cleared for each position before reloading, so stale footer lines
                // do not remain.
                prm_cPageHeader.HeaderList.Clear();
                prm_cPageHeader.HeaderListConverted.Clear();

                for (int nLineIndex = 0; nLineIndex < 5; nLineIndex++)
                {
                    prm_pcHeaderString = IntPtr.Zero;
                    if (CImportHelper.hpmGetPrintHeaderString(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                            , prm_ePositionKind, nLineIndex
                                                            , out prm_pcHeaderString))
                    {
                        prm_cPageHeader.HeaderList.Add(CCommon.ConvertIntPtr2String(prm_pcHeaderString, ""));

                        if (CImportHelper.hpmGetPrintHeaderStringConverted(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                                        , prm_ePositionKind, nLineIndex
                                                                        , out prm_pcHeaderString))
                        {
                            prm_cPageHeader.HeaderListConverted.Add(CCommon.ConvertIntPtr2String(prm_pcHeaderString, ""));
                        }
                    }
                }

                prm_pcHeaderFont = IntPtr.Zero;
                if (CImportHelper.hpmGetPrintHeaderFont(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                    , prm_ePositionKind, out prm_pcHeaderFont, ref prm_dFontSize, ref prm_eAlign))
                {
                    prm_cPageHeader.FontName = CCommon.ConvertIntPtr2String(prm_pcHeaderFont, "");
                    prm_cPageHeader.FontSize = (float)prm_dFontSize;
                    prm_cPageHeader.TextAlign = prm_eAlign;
                }
            }
        }

        /// <summary>
        /// テンプレートを保存する
        /// </summary>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        public static void SaveTemplate(CPrintSettingInfo cPrintSettingInfo)
        {
            //印刷自動設定をミドルウェアに設定する
            CImportHelper.hpmSetAutoSize((int)cPrintSettingInfo.AutoSize);

            //枠線表示
            CImportHelper.hpmSetMarginLineVisible(cPrintSettingInfo.MarginLineVisible);

            //用紙
            CImportHelper.hpmSetPaperName(cPrintSettingInfo.PaperSize.PaperName);
            // Sends the object's settings to CImportHelper and also writes back into the object.
            // Header and footer line lists are padded to five entries, their converted lists are
            // refreshed from the helper, and TitleConverted and SubTitleConverted are re-read.
            // PaperSize must not be null; its Kind is sent as an int derived from RawKind.
            CImportHelper.hpmSetPaperKind(((int)cPrintSettingInfo.PaperSize.Kind));
            CImportHelper.hpmSetPaperRawKind(cPrintSettingInfo.PaperSize.RawKind);
            CImportHelper.hpmSetPaperHeight(cPrintSettingInfo.PaperSize.Height);
            CImportHelper.hpmSetPaperWidth(cPrintSettingInfo.PaperSize.Width);
            //横付
            CImportHelper.hpmSetLandscape(cPrintSettingInfo.Landscape);
            //印刷の向き
            CImportHelper.hpmSetPrintDirection(cPrintSettingInfo.PrintDirection);
            //拡大縮小
            CImportHelper.hpmSetZoomKind(cPrintSettingInfo.ZoomKind);
            //印刷倍率
            CImportHelper.hpmSetPrintScale(cPrintSettingInfo.PrintScale);
            //分割数（V）
            CImportHelper.hpmSetSizeV(cPrintSettingInfo.SizeV);
            //分割数（H）
            CImportHelper.hpmSetSizeH(cPrintSettingInfo.SizeH);
            //中央印刷（V）
            CImportHelper.hpmSetCenteringV(cPrintSettingInfo.CenteringV);
            //中央印刷（H）
            CImportHelper.hpmSetCenteringH(cPrintSettingInfo.CenteringH);

            //上の印刷余白（ｉｎｃｈ）
            CImportHelper.hpmSetBlankTop((double)cPrintSettingInfo.BlankTop);
            //下の印刷余白（ｉｎｃｈ）
            CImportHelper.hpmSetBlankBottom((double)cPrintSettingInfo.BlankBottom);
            //左の印刷余白（ｉｎｃｈ）
            CImportHelper.hpmSetBlankLeft((double)cPrintSettingInfo.BlankLeft);
            //右の印刷余白（ｉｎｃｈ）
            CImportHelper.hpmSetBlankRight((double)cPrintSettingInfo.BlankRight);
            //タイトルの高さ（ｉｎｃｈ）
            CImportHelper.hpmSetTitleHeight((double)cPrintSettingInfo.TitleHeight);

            //印刷ヘッダー種類
            CImportHelper.hpmSetPrintHeaderKind(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, cPrintSettingInfo.HeaderKind);
            //背面ヘッダーの情報を設定するために変数を定義
            IntPtr prm_pszCacheHeader = IntPtr.Zero;
            // Writes three header pages with all their positions. The page index doubles as the
            // tab kind, so HeaderInfo must hold at least three pages.
            for (int prm_nPageIndex = 0; prm_nPageIndex <= 2; prm_nPageIndex++)
            {
                CImportHelper.EPrintHeaderTabKind prm_eTabKind = (CImportHelper.EPrintHeaderTabKind)prm_nPageIndex;
                foreach (CImportHelper.EPrintHeaderPosition prm_ePositionKind in Enum.GetValues(typeof(CImportHelper.EPrintHeaderPosition)))
                {
                    CPrintHeaderInfo prm_cPageHeader = null;
                    switch (prm_ePositionKind)
                    {
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_LEFT:
                            prm_cPageHeader = cPrintSettingInfo.HeaderInfo[prm_nPageIndex].Left;
                            break;
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_CENTER:
                            prm_cPageHeader = cPrintSettingInfo.HeaderInfo[prm_nPageIndex].Center;
                            break;
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_RIGHT:
                            prm_cPageHeader = cPrintSettingInfo.HeaderInfo[prm_nPageIndex].Right;
                            break;
                        default:
                            break;
                    }
                    // The converted list is rebuilt from the helper below, so its old contents are
                    // dropped first.
                    prm_cPageHeader.HeaderListConverted.Clear();
                    // Pads HeaderList with empty strings, changing the caller's object. With two
                    // lines, 5 - 2 = 3 blanks are appended and five lines are sent; with five or
                    // more the count is zero or negative, nothing is added and every existing line
                    // is sent.
                    int prm_nShortCount = 5 - prm_cPageHeader.HeaderList.Count;
                    for (int prm_nIndex = 0; prm_nIndex < prm_nShortCount; prm_nIndex++)
                    {
                        prm_cPageHeader.HeaderList.Add("");
                    }

                    for (int prm_nLineIndex = 0; prm_nLineIndex < prm_cPageHeader.HeaderList.Count; prm_nLineIndex++)
                    {
                        CImportHelper.hpmSetPrintHeaderString(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                            , prm_ePositionKind, prm_nLineIndex, prm_cPageHeader.HeaderList[prm_nLineIndex]);

                        // Each line is set first and its converted form is read back straight
                        // away, so the converted list reflects what the helper produced for the
                        // text just sent. A failed read skips that entry.
                        prm_pszCacheHeader = IntPtr.Zero;
                        if (CImportHelper.hpmGetPrintHeaderStringConverted(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                                        , prm_ePositionKind, prm_nLineIndex, out prm_pszCacheHeader))
                        {
                            prm_cPageHeader.HeaderListConverted.Add(CCommon.ConvertIntPtr2String(prm_pszCacheHeader, ""));
                        }
                    }
                    // The font size is widened from float to double for the helper, after all
                    // lines of the position have been written.
                    CImportHelper.hpmSetPrintHeaderFont(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, prm_eTabKind
                                                        , prm_ePositionKind, prm_cPageHeader.FontName, (double)prm_cPageHeader.FontSize
                                                        , prm_cPageHeader.TextAlign);
                }
            }
            //ヘッダー日時種類
            CImportHelper.hpmSetPrintDateType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, cPrintSettingInfo.HeaderDateType);
            //ヘッダー時刻種類
            CImportHelper.hpmSetPrintTimeType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER, cPrintSettingInfo.HeaderTimeType);
            //印刷フッター種類
            CImportHelper.hpmSetPrintHeaderKind(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, cPrintSettingInfo.FooterKind);
            // The footer pages go through the same pad, write and read-back loop with the footer
            // type.
            for (int prm_nPageIndex = 0; prm_nPageIndex <= 2; prm_nPageIndex++)
            {
                CImportHelper.EPrintHeaderTabKind prm_eTabKind = (CImportHelper.EPrintHeaderTabKind)prm_nPageIndex;
                foreach (CImportHelper.EPrintHeaderPosition prm_ePositionKind in Enum.GetValues(typeof(CImportHelper.EPrintHeaderPosition)))
                {
                    CPrintHeaderInfo prm_cPageHeader = null;
                    switch (prm_ePositionKind)
                    {
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_LEFT:
                            prm_cPageHeader = cPrintSettingInfo.FooterInfo[prm_nPageIndex].Left;
                            break;
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_CENTER:
                            prm_cPageHeader = cPrintSettingInfo.FooterInfo[prm_nPageIndex].Center;
                            break;
                        case CImportHelper.EPrintHeaderPosition.PRINT_HEADER_POSITION_RIGHT:
                            prm_cPageHeader = cPrintSettingInfo.FooterInfo[prm_nPageIndex].Right;
                            break;
                        default:
                            break;
                    }
                    prm_cPageHeader.HeaderListConverted.Clear();
                    int prm_nShortCount = 5 - prm_cPageHeader.HeaderList.Count;
                    for (int prm_nIndex = 0; prm_nIndex < prm_nShortCount; prm_nIndex++)
                    {
                        prm_cPageHeader.HeaderList.Add("");
                    }

                    for (int prm_nLineIndex = 0; prm_nLineIndex < prm_cPageHeader.HeaderList.Count; prm_nLineIndex++)
                    {
                        CImportHelper.hpmSetPrintHeaderString(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                            , prm_ePositionKind, prm_nLineIndex, prm_cPageHeader.HeaderList[prm_nLineIndex]);

                        prm_pszCacheHeader = IntPtr.Zero;
                        if (CImportHelper.hpmGetPrintHeaderStringConverted(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                                        , prm_ePositionKind, prm_nLineIndex, out prm_pszCacheHeader))
                        {
                            prm_cPageHeader.HeaderListConverted.Add(CCommon.ConvertIntPtr2String(prm_pszCacheHeader, ""));
                        }
                    }
                    CImportHelper.hpmSetPrintHeaderFont(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, prm_eTabKind
                                                        , prm_ePositionKind, prm_cPageHeader.FontName, (double)prm_cPageHeader.FontSize
                                                        , prm_cPageHeader.TextAlign);
                }
            }
            //フッター日時種類
            CImportHelper.hpmSetPrintDateType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, cPrintSettingInfo.FooterDateType);
            //フッター時刻種類
            CImportHelper.hpmSetPrintTimeType(CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER, cPrintSettingInfo.FooterTimeType);

            //タイトルをミドルウェアに設定する
            CImportHelper.hpmSetTitleInfo(cPrintSettingInfo.TitleInfo.Title, cPrintSettingInfo.TitleInfo.FontName, cPrintSettingInfo.TitleInfo.FontSize
                                        , cPrintSettingInfo.TitleInfo.TextAlign, cPrintSettingInfo.TitleInfo.TitleKind, cPrintSettingInfo.TitleInfo.TitleFormat);
            // After the title is set, the converted title is read back into TitleConverted, with
            // an empty string on failure; the subtitle below follows the same pattern.
            prm_pszCacheHeader = IntPtr.Zero;
            if (CImportHelper.hpmGetTitleConverted(out prm_pszCacheHeader))
            {
                cPrintSettingInfo.TitleInfo.TitleConverted = CCommon.ConvertIntPtr2String(prm_pszCacheHeader, "");
            }
            else
            {
                cPrintSettingInfo.TitleInfo.TitleConverted = "";
            }

            //サブタイトルをミドルウェアに設定する
            CImportHelper.hpmSetSubTitleInfo(cPrintSettingInfo.SubTitleInfo.Title, cPrintSettingInfo.SubTitleInfo.FontName, cPrintSettingInfo.SubTitleInfo.FontSize
                                            , cPrintSettingInfo.SubTitleInfo.TextAlign, cPrintSettingInfo.SubTitleInfo.TitleKind, cPrintSettingInfo.SubTitleInfo.TitleFormat);
            prm_pszCacheHeader = IntPtr.Zero;
            if (CImportHelper.hpmGetSubTitleConverted(out prm_pszCacheHeader))
            {
                cPrintSettingInfo.SubTitleInfo.TitleConverted = CCommon.ConvertIntPtr2String(prm_pszCacheHeader, "");
            }
            else
            {
                cPrintSettingInfo.SubTitleInfo.TitleConverted = "";
            }

            CImportHelper.hpmSetPrintPosition(cPrintSettingInfo.PrintPosition);


            // Only the settings for the current ExpressKind are written; the other kind's
            // properties stay in the object but are not sent.
            if (cPrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)//クロス集計
            {
                //列幅情報をミドルウェアに設定する
                //ﾛｳﾍｯﾀﾞ-を繰返し省略
                CImportHelper.hpmSetIsFixRowItemName(cPrintSettingInfo.IsFixRowItemName);
                //ｺﾗﾑﾍｯﾀﾞ-を繰返し省略
                CImportHelper.hpmSetIsFixColItemName(cPrintSettingInfo.IsFixColItemName);
                //ｸﾞﾗﾌ種類
                CImportHelper.hpmSetPrintChartType(cPrintSettingInfo.PrintChartType_Crosss);
                //合計行着色
                CImportHelper.hpmSetIsColoringTotalRow(cPrintSettingInfo.IsColoringTotalRow);
                //合計列着色
                CImportHelper.hpmSetIsColoringTotalCol(cPrintSettingInfo.IsColoringTotalCol);

                //列幅調整情報をミドルウェアに設定する
                CImportHelper.hpmInitCrossColumnWidthMngr();
                // hpmInitCrossColumnWidthMngr runs before the layer IDs and width entries are
                // sent. Each WidthList entry then goes in its own call with its two ID arrays,
                // their counts and its width.
                CImportHelper.hpmSetCrossColumnWidthMngr_LayerButtonClassID(cPrintSettingInfo.CrossColumnWidthMngr.LayerButtonClassID.ToArray(),
                        (uint)cPrintSettingInfo.CrossColumnWidthMngr.LayerButtonClassID.Count);

                for (UInt32 w_nIdx = 0; w_nIdx < cPrintSettingInfo.CrossColumnWidthMngr.WidthList.Count; w_nIdx++)
                {
                    CImportHelper.hpmSetCrossColumnWidthMngr_WidthList(
                        cPrintSettingInfo.CrossColumnWidthMngr.WidthList[(int)w_nIdx].ButtonIDList.ToArray(),
                        (uint)cPrintSettingInfo.CrossColumnWidthMngr.WidthList[(int)w_nIdx].ButtonIDList.Count,
                       cPrintSettingInfo.CrossColumnWidthMngr.WidthList[(int)w_nIdx].Width,
                       cPrintSettingInfo.CrossColumnWidthMngr.WidthList[(int)w_nIdx].SumItemIDList.ToArray(),
                        (uint)cPrintSettingInfo.CrossColumnWidthMngr.WidthList[(int)w_nIdx].SumItemIDList.Count);
                }

                // The row widths go in a single call, with the three lists turned into arrays and
                // each paired with its own count.
                CImportHelper.hpmSetCrossRowWidthMngr(cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID.ToArray(), 
                    (uint)cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID.Count,
                    cPrintSettingInfo.CrossRowWidthMngr.WidthList.ToArray(), cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count,
                    cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.ToArray(), cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count
                    );

				// The cross-only heights are cast from decimal to double for the helper.
				CImportHelper.hpmSetHeightFirst((double)cPrintSettingInfo.HeightFirst);
                CImportHelper.hpmSetHeightSecond((double)cPrintSettingInfo.HeightSecond);
                CImportHelper.hpmSetHeightThird((double)cPrintSettingInfo.HeightThird);
                CImportHelper.hpmSetHeightSum((double)cPrintSettingInfo.HeightSum);
                CImportHelper.hpmSetHeightCell((double)cPrintSettingInfo.HeightCell);
                CImportHelper.hpmSetHeightTotal((double)cPrintSettingInfo.HeightTotal);
            }
            else //リスト集計
            {
                // List path: these values and the chart type, taken from PrintChartType_List, go
                // through the same setters the load path reads from.
                CImportHelper.hpmSetOmitRepeatedDataListKind(cPrintSettingInfo.OmitRepeatedDataListKind);
                CImportHelper.hpmSetFeedPageGroupKind(cPrintSettingInfo.FeedPageGroupKind);
                CImportHelper.hpmSetFeedPageGroupKindID(cPrintSettingInfo.FeedPageGroupKindID);
                CImportHelper.hpmSetFeedPageColumnKind(cPrintSettingInfo.FeedPageColumnKind);
                CImportHelper.hpmSetFeedPageColumnKindID(cPrintSettingInfo.FeedPageColumnKindID);

                //ｸﾞﾗﾌ種類
                CImportHelper.hpmSetPrintChartType(cPrintSettingInfo.PrintChartType_List);

                // hpmInitListWidthMngr runs before the per-entry calls, each of which sends one
                // CListWidth's ID array, ID count and width.
                CImportHelper.hpmInitListWidthMngr();

                UInt32 w_nListCount = (uint)cPrintSettingInfo.ListWidthMngr.ListWidth.Count;
                for (UInt32 w_nIdx = 0; w_nIdx < w_nListCount; w_nIdx++)
                {
                    CImportHelper.hpmSetListWidthMngr_WidthList(
                        cPrintSettingInfo.ListWidthMngr.ListWidth[(int)w_nIdx].IDList.ToArray(),
                        (uint)cPrintSettingInfo.ListWidthMngr.ListWidth[(int)w_nIdx].IDList.Count,
                        cPrintSettingInfo.ListWidthMngr.ListWidth[(int)w_nIdx].Width);
                }

                CImportHelper.hpmSetHeightColumnItemName((double)cPrintSettingInfo.HeightColumnItemName);
                CImportHelper.hpmSetHeightRowDataItemCell((double)cPrintSettingInfo.HeightRowDataItemCell);
            }
        }



		#region プラグイン関連

		/// <summary>
		/// 現在ページと最大ページを設定する。
		/// </summary>
		/// <param name="nNowPage">現在ページ</param>
		/// <param name="nMaxPage">最大ページ</param>
		public static void SetPageInfo(int nNowPage, int nMaxPage)
		{
			// Sends the page number, the page count and a combined text as three template values.
			// For example, page 3 of 10 sends "3", "10" and "3 / 10".
			string sPage = nNowPage.ToString();
			CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_NUMBER, sPage);
			string sMaxPage = nMaxPage.ToString();
			CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_COUNT, sMaxPage);
			CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_PAGE_NUMBER_COUNT, string.Format("{0} / {1}", sPage, sMaxPage));
		}

		#endregion

        /// <summary>
        /// 改ページ項目の名称を取得する
        /// </summary>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        /// <returns>改ページ項目の名称</returns>
        public static string GetFeedPageColum(CPrintSettingInfo cPrintSettingInfo)
        {
            // Returns the page-feed column's name only when FeedPageColumnKind is
            // FEED_PAGE_COLUMN_KIND_DO. Otherwise, or when the ID has no entry in
            // ListGetHierarchyInfo, it returns an empty string, so GetListGetHierarchyInfo must
            // fill the map first.
            string prm_sColumnName = "";
            if (cPrintSettingInfo.FeedPageColumnKind == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO)
            {
                // A zero ID is replaced from the helper and stored back into the object, so this
                // getter can change FeedPageColumnKindID as a side effect.
                if (cPrintSettingInfo.FeedPageColumnKindID == 0)
                {
                    cPrintSettingInfo.FeedPageColumnKindID = CImportHelper.hpmGetFeedPageColumnKindID();
                }
                // ContainsKey guards the indexer, which would throw KeyNotFoundException for an ID
                // absent from the map.
                if (cPrintSettingInfo.ListGetHierarchyInfo.ContainsKey(cPrintSettingInfo.FeedPageColumnKindID))
                {
                    prm_sColumnName = cPrintSettingInfo.ListGetHierarchyInfo[cPrintSettingInfo.FeedPageColumnKindID];
                }
            }
            return prm_sColumnName;
        }

        /// <summary>
        /// リストオブジェクトの親階層情報を取得する
        /// </summary>
        /// <param name="cPrintSettingInfo">[i] 印刷設定情報</param>
        /// <returns>true：成功、false：リスト集計以外</returns>
        public static bool GetListGetHierarchyInfo(CPrintSettingInfo cPrintSettingInfo)
        {
            // Returns false without touching the map unless ExpressKind is the list kind. On the
            // list path it returns true once the map is rebuilt, or clears the map and rethrows on
            // any exception.
            bool prm_bResult = false;
            uint prm_nCount = 0;
            uint[] prm_rnIDList = null;
            if (cPrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_LIST)
            {
                try
                {
                    // Cleared first so that IDs from an earlier table do not remain in the map.
                    cPrintSettingInfo.ListGetHierarchyInfo.Clear();
                    //階層数を取得する
                    prm_nCount = CImportHelper.ListGetHierarchy(null, 0);
                    // Two-step query: a call with no buffer reports the number of levels, then a
                    // buffer of exactly that size is filled, and the count from the second call
                    // replaces the first.
                    if (prm_nCount > 0)
                    {
                        prm_rnIDList = new uint[prm_nCount];
                        prm_nCount = CImportHelper.ListGetHierarchy(prm_rnIDList, prm_nCount);
                    }
                    //最下層を除く階層の項目名を登録する
                    if (prm_nCount >= 2)
                    {
                        // The loop stops before the last ID, so the lowest level is never named.
                        // With count 3 and IDs a, b, c only a and b are added, and a count of 0 or
                        // 1 adds nothing. The >= 2 check also keeps the unsigned count - 1 from
                        // wrapping around.
                        for (int nIdx = 0; nIdx < prm_nCount - 1; nIdx++)
                        {
                            // An item whose name pointer is zero is left out, so a non-lowest
                            // level can lack an entry in the map.
                            IntPtr prm_pcItemName = CImportHelper.GetDataItemName(prm_rnIDList[nIdx]);
                            if (prm_pcItemName != IntPtr.Zero)
                            {
                                // Dictionary.Add throws on a repeated ID, and the catch below
                                // turns that into an emptied map plus the rethrown exception.
                                cPrintSettingInfo.ListGetHierarchyInfo.Add(prm_rnIDList[nIdx], CCommon.ConvertIntPtr2String(prm_pcItemName, ""));
                            }
                        }
                    }
                    prm_bResult = true;
                }
                catch (Exception)
                {
                    // Clearing before rethrowing keeps GetFeedPageColum from later reading a
                    // partly filled map.
                    cPrintSettingInfo.ListGetHierarchyInfo.Clear();
                    throw;
                }
            }
            return prm_bResult;
        }
	}
}
