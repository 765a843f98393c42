/*
 * Holds the display settings of one chart: its type, titles, legend, axes, colors, data-count
 * limits and null handling. It also keeps two user selections, the item selection and the
 * chart-switch selection, in line with the row, column and numeric item lists it copies in. Each
 * selection is stored as a list index plus an item ID in four private fields, reached through
 * private properties that swap field pairs when rows and columns are exchanged.
 * SetRowColumnItemIDList and SetNumericSelectDataUnit reset a stored pair when its list changes,
 * and the public index properties convert between index and ID by searching the list picked by the
 * category, table type and switch flag. Colors are serialized through string forms, and Clone
 * builds a copy through the main constructor before copying the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// グラフ設定(チャートのスペック)
    /// </summary>
    [Serializable]
    public class CChartSpec : ICloneable
    {
        /// <summary>
        /// ChartTypeIs3D, GetListAutoMainTitle and IsSingleChartOfMulti all branch on this value.
        /// </summary>
        private EChartType chartType = EChartType.CT_2D_BAR_VER; // グラフ種類
        /// <summary>
        /// This instance is never replaced. SetRowColumnItemIDList and SetNumericSelectDataUnit
        /// overwrite its IDs and lists in place, and DataUnitInfo returns this same object.
        /// </summary>
        private CDataUnitInfo m_cDataUnitInfo = new CDataUnitInfo();
        // スペック設定
        private bool m_visibleSidebar = false;   // サイドバーの可視性
        /// <summary>
        /// Neither constructor sets this, so it starts at 0.
        /// </summary>
        public int SideBarSelectedTabIndex { get; set; } // サイドバーで選択するタブ

        /// <summary>
        /// Besides the display, this flag decides which stored field pair the private ItemSel,
        /// ChartSwitch, ItemSelId and ChartSwitchId properties reach.
        /// </summary>
        private bool m_switchRC = false; // 行列を入れ替えて表示する場合はtrue
        /// <summary>
        /// Decides which list ItemSelection and ChartSwitchSelection search. Neither constructor
        /// sets it, so it keeps the enum's default value until CategorySpec is assigned.
        /// </summary>
        private EChartCategoryFromSpec m_eCategorySpec; // 横軸のINGRIDデータ項目
        /// <summary>
        /// CanScrollAxis honours this flag only when the shared arrange mode is not EC_NORMAL.
        /// </summary>
        private bool m_scrollAxis = false;       // 軸を動かせるか
        private CSpecMainTitle  m_maintitle;     // メインタイトル
        private CSpecSubTitle   m_subtitle;      // サブタイトル

        private CSpecLegend     m_legend;        // 凡例
        private CSpecNumSelection m_numSel;      // 数値選択

        // 固有設定
        private CSpecColorElements m_colorElements;    // 要素の色設定
        private CSpecItemAxis      m_itemAxis;         // 項目軸
        private CSpecNumAxis       m_numAxis;          // 数値軸
        
        // ドリルダウンの方向
        private EDrillDownDir      m_drillDir;
        // 固有タイプのグラフの情報(積上グラフ　など)
        private CSpecForOwnChartTypes m_typeOwn;

        // アノテーションの情報(目標件数など)
        private CAnnotationList    m_annotationList;

        // 角度
        private CSpecRotationAngle m_angle;

        // 最大データ件数
        private CSpecMaxDataCount  m_maxDataRow;
        private CSpecMaxDataCount  m_maxDataColumn;
        private CSpecMaxDataCount  m_maxDataList;

        // NULL値のハンドリング
        private ENullHandling      m_nh;

        // チャート色
        private Color              m_colorMainBack;
        /// <summary>
        /// Serialized through ChartBackColorString, because ChartBackColor is excluded from XML.
        /// </summary>
        private Color              m_colorChartBack;

        // チャートサイズ
        private System.Drawing.Size m_ChartSize;

        /// <summary>
        /// Builds a numeric selection over NumericIDs with ID 0 selected, then copies the lists.
        /// m_switchRC is set false first because the reset branches in SetRowColumnItemIDList read
        /// it.
        /// </summary>
        public CChartSpec(List<uint> NumericIDs, CDataUnitInfo cDataUnitInfo)
        {
            m_visibleSidebar = false;
            m_switchRC = false;
            m_scrollAxis = false;
            m_maintitle = new CSpecMainTitle(new CSpecTitle());
            m_subtitle = new CSpecSubTitle(new CSpecTitle());

            m_legend = new CSpecLegend();
            m_numSel = new CSpecNumSelection(NumericIDs);
            m_numSel.AddSelectedId(0);
            // With m_switchRC false, a differing row ID resets m_nItemSelect/m_nItemSelectId and a
            // differing column ID resets m_nChartSwitch/m_nChartSwitchId. Both pairs are already 0
            // at this point.
            SetRowColumnItemIDList(cDataUnitInfo);

            // 要素の色設定
            m_colorElements = new CSpecColorElements();
            // 項目軸
            m_itemAxis = new CSpecItemAxis();
            // 数値軸
            m_numAxis = new CSpecNumAxis();
            // ドリルダウン方向
            m_drillDir = EDrillDownDir.DD_ROWCOL;
            // 固有スペック
            m_typeOwn = new CSpecForOwnChartTypes();
            // アノテーションを初期化
            m_annotationList = new CAnnotationList();
            // 表示を回転
            m_angle = new CSpecRotationAngle();
            // 最大データ表示数
            m_maxDataRow    = new CSpecMaxDataCount();
            m_maxDataColumn = new CSpecMaxDataCount();
            m_maxDataList = new CSpecMaxDataCount();
            // NULLハンドリング
            m_nh = ENullHandling.NH_ZERO;

            // 色初期化
            m_colorMainBack = Color.White;
            // An opaque light gray (alpha 255), used as the chart-area background.
            m_colorChartBack = Color.FromArgb(255,245,245,245);
        }
        /// <summary>
        /// Gives the public parameterless constructor that XmlSerializer needs. It leaves m_numSel
        /// null and the data unit info at its defaults, so SetNumericInfo or the NumSelection
        /// setter must run before IsVisibleNumericAxis or Clone, both of which dereference
        /// m_numSel.
        /// </summary>
        public CChartSpec()
        {
            m_visibleSidebar = false;
            m_switchRC = false;
            m_scrollAxis = false;
            m_maintitle = new CSpecMainTitle(new CSpecTitle());
            m_subtitle = new CSpecSubTitle(new CSpecTitle());

            m_legend = new CSpecLegend();

            // 要素の色設定
            m_colorElements = new CSpecColorElements();
            // 項目軸
            m_itemAxis = new CSpecItemAxis();
            // 数値軸
            m_numAxis = new CSpecNumAxis();
            // ドリルダウン方向
            m_drillDir = EDrillDownDir.DD_ROWCOL;
            // 固有スペック
            m_typeOwn = new CSpecForOwnChartTypes();
            // アノテーションを初期化
            m_annotationList = new CAnnotationList();
            // 表示を回転
            m_angle = new CSpecRotationAngle();
            // 最大データ表示数
            m_maxDataRow = new CSpecMaxDataCount();
            m_maxDataColumn = new CSpecMaxDataCount();
            m_maxDataList = new CSpecMaxDataCount();
            // NULLハンドリング
            m_nh = ENullHandling.NH_ZERO;

            // 色初期化
            m_colorMainBack = Color.White;
            m_colorChartBack = Color.FromArgb(255, 245, 245, 245);
        }

        /// <summary>
        /// 数値の情報を設定する
        /// </summary>
        /// <param name="NumericIDs"></param>
        /// <param name="cDataUnitInfo"></param>
        public void SetNumericInfo(List<uint> NumericIDs, CDataUnitInfo cDataUnitInfo)
        {
            // Replaces the whole selection object, so any numeric IDs selected earlier are
            // dropped.
            m_numSel = new CSpecNumSelection(NumericIDs);
            m_numSel.AddSelectedId(0); // 全ての数値

            // Runs after the numeric selection is in place. The row and column lists and IDs are
            // synced the same way the main constructor does it.
            SetRowColumnItemIDList(cDataUnitInfo);
        }

        /// <summary>
        /// Read-only and returns the internal instance itself, so a caller that edits it changes
        /// this spec directly.
        /// </summary>
        public CDataUnitInfo DataUnitInfo
        {
            get
            {
                return m_cDataUnitInfo;
            }
        }

        /// <summary>
        /// 横軸項目IDリスト
        /// </summary>
        /// <param name="cDataUnitInfo"></param>
        public void SetRowColumnItemIDList(CDataUnitInfo cDataUnitInfo)
        {
            // 縦軸項目
            if (cDataUnitInfo.RowID != m_cDataUnitInfo.RowID)
            {
                // IDが異なってたら、初期化
                if (m_switchRC)
                {
                    // リスト変更後の値チェック
                    ChartSwitch = 0;
                    // When switched, ChartSwitch/ChartSwitchId reach
                    // m_nItemSelect/m_nItemSelectId, and when not switched, ItemSel/ItemSelId
                    // reach those same fields. So a changed row ID always clears m_nItemSelect and
                    // m_nItemSelectId, whichever way the flag is set.
                    ChartSwitchId = 0;
                }
                else
                {
                    // リスト変更後の値チェック
                    ItemSel = 0;
                    ItemSelId = 0;
                }
                // IDを反映
                m_cDataUnitInfo.RowID = cDataUnitInfo.RowID;
            }
            // The list is copied into a new List even when the ID is unchanged, so later adds or
            // removes on the caller's list do not reach this spec. A null list makes the List
            // constructor throw ArgumentNullException.
            m_cDataUnitInfo.RowDataList = new List<CDataUnit>(cDataUnitInfo.RowDataList);

            // 横軸軸項目
            if (cDataUnitInfo.ColumnID != m_cDataUnitInfo.ColumnID)
            {
                // IDが異なってたら、初期化
                if (m_switchRC)
                {
                    // リスト変更後の値チェック
                    ItemSel = 0;
                    // The mirror of the row case: whichever branch runs, a changed column ID
                    // clears m_nChartSwitch and m_nChartSwitchId. For example, when switched,
                    // ItemSel = 0 writes m_nChartSwitch.
                    ItemSelId = 0;
                }
                else
                {
                    // リスト変更後の値チェック
                    ChartSwitch = 0;
                    ChartSwitchId = 0;
                }
                    // IDを反映
                m_cDataUnitInfo.ColumnID = cDataUnitInfo.ColumnID;
            }
            // The numeric list and table type below are copied with no selection reset. If the
            // chart-switch ID then no longer appears in the searched list, ChartSwitchSelection's
            // getter simply reports index 0.
            m_cDataUnitInfo.ColumnDataList = new List<CDataUnit>(cDataUnitInfo.ColumnDataList);

            // 項目リスト
            m_cDataUnitInfo.NumericDataList = new List<CNumDataItem>(cDataUnitInfo.NumericDataList);

            // テーブル区分
            m_cDataUnitInfo.SumTableType = cDataUnitInfo.SumTableType;
        }

        /// <summary>
        /// 行軸の選択した項目情報をセットする(ユーザー選択情報の変更)
        /// </summary>
        /// <param name="SelectDataUnit"></param>
        public void SetNumericSelectDataUnit(List<CDataUnit> SelectDataUnit)
        {
            // 行軸：選択した項目を使う
            m_cDataUnitInfo.RowDataList = new List<CDataUnit>(SelectDataUnit);
            // The row list has just been replaced by the user's chosen subset, so the stored
            // m_nItemSelectId is checked against it. Both branches below read that field: through
            // ChartSwitchId when switched and through ItemSelId when not. Example: rows {3,4,7}
            // narrowed to {3,7} with stored ID 4 resets index and ID to 0, while a stored 7 is
            // kept. A stored uint.MaxValue is also reset unless some row has that ID.
            var idList = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
            if (m_switchRC)
            {
                // 入れ替えてる状態
                if (!idList.Contains(ChartSwitchId))
                {
                    ChartSwitch = 0;
                    ChartSwitchId = 0;
                }
            }
            else
            {
                // リスト変更後の値チェック
                if (!idList.Contains(ItemSelId))
                {
                    ItemSel = 0;
                    ItemSelId = 0;
                }
            }
        }

        public void RCSwitchChange()
        {
        }

        /**
         * プロパティ
         */
        // カテゴリー
        public EChartCategoryFromSpec CategorySpec 
        { 
            get { return m_eCategorySpec; } 
            set { m_eCategorySpec = value ; }
        }

        // グラフ種類
        public EChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; }
        }
        // チャートは3Dかどうか
        public bool ChartTypeIs3D
        {
            // Returns true only for the ten 3D types listed below and false for every other value.
            get
            {
                switch (chartType)
                {
                    case EChartType.CT_3D_BAR_VER:
                    case EChartType.CT_3D_BAR_HOR:
                    case EChartType.CT_3D_BAR_VER_STACK:
                    case EChartType.CT_3D_BAR_HOR_STACK:
                    case EChartType.CT_3D_BAR_VER_COMPO:
                    case EChartType.CT_3D_BAR_HOR_COMPO:
                    case EChartType.CT_3D_LINE:
                    case EChartType.CT_3D_PIE:
                    case EChartType.CT_3D_DOUGHNUT:
                    case EChartType.CT_3D_CONCENTRIC:
                        return true;
                    default:
                        return false;
                }
            }
        }
        // サイドバー可視性
        public bool VisibleSidebar
        {
            get { return m_visibleSidebar; }
            set { m_visibleSidebar = value; }
        }

        // 入れ替えか
        public bool RowColSwitched
        {
            // Flipping this moves no values between fields. It changes which stored pair each
            // selection property reads, so the item and chart-switch selections appear to trade
            // places.
            get { return m_switchRC; }
            set { m_switchRC = value; }
        }

        // スクロールの有無
        public bool EnabledAxisScroll
        {
            get { return m_scrollAxis; }
            set { m_scrollAxis = value; }
        }

        /// <summary>
        /// 軸をスクロールさせるかを返す。
        /// 自動配置の場合は、必ずfalseを返す
        /// </summary>
        public bool CanScrollAxis
        {
            get 
            {
                // Reads the mode from the CAccessorCross singleton on every call. In EC_NORMAL
                // mode it returns false whatever EnabledAxisScroll holds, so read
                // EnabledAxisScroll for the stored flag itself.
                if (CAccessorCross.GetInstance().ChartPosMode == CImportHelper.EArrangeChart.EC_NORMAL)
                {
                    return false;
                }
                else
                {
                    return m_scrollAxis; 
                }
            }
        }

        
        // メイン背景色
        [XmlIgnore]
        public Color MainBackColor
        {
            get { return m_colorMainBack; }
            set { m_colorMainBack = value; }
        }
        /// <summary>
        /// MainBackColor is marked XmlIgnore, so XmlSerializer stores the background through this
        /// string instead. Each access creates a ColorConverter; a named color such as White
        /// converts to its name, and the setter throws on text the converter cannot parse.
        /// </summary>
        public string MainBackColorString
        {
            get
            {
                // Color -> string
                var cvt = new ColorConverter();
                return cvt.ConvertToString(m_colorMainBack);
            }
            set
            {
                // string -> Color
                var cvt = new ColorConverter();
                m_colorMainBack = (Color)cvt.ConvertFromString(value);
            }
        }
        // グラフ背景色
        [XmlIgnore]
        public Color ChartBackColor
        {
            get { return m_colorChartBack; }
            set { m_colorChartBack = value; }
        }
        /// <summary>
        /// Same string round trip as MainBackColorString, applied to the chart-area background.
        /// </summary>
        public string ChartBackColorString
        {
            get
            {
                // Color -> string
                var cvt = new ColorConverter();
                return cvt.ConvertToString(m_colorChartBack);
            }
            set
            {
                // string -> Color
                var cvt = new ColorConverter();
                m_colorChartBack = (Color)cvt.ConvertFromString(value);
            }
        }

        // メインタイトル
        public CSpecMainTitle Maintitle
        {
            get { return m_maintitle; }
            // The setter stores a new CSpecMainTitle built from value, not the caller's reference.
            // Subtitle does the same.
            set { m_maintitle = new CSpecMainTitle(value); }
        }

        /// <summary>
        /// メインタイトルに選択して自動で入るタイトルの文字列を取得する。
        /// その他のチャートの場合は、通常のメインタイトルを返す
        /// </summary>
        /// <returns></returns>
        public string GetListAutoMainTitle()
        {
            // 通常のメインタイトル
            string mainTitle = m_maintitle.Title;
            // The stored title is returned unchanged unless the chart is a 2D pie or doughnut
            // shown singly, or any 3D pie or doughnut. These are the cases IsSingleChartOfMulti
            // accepts, minus Pareto.
            bool isExistAuto = false;

            // 条件に当てはまるか調べる
            EChartType type = this.ChartType;
            switch (type)
            {
                case EChartType.CT_2D_PIE:
                    // 円グラフ
                    if (this.ForOwnChartTypes.ForPieChart.DisplayBySingle == true)
                    {
                        // シングル
                        isExistAuto = true;
                    }
                    break;
                case EChartType.CT_2D_DOUGHNUT:
                    // ドーナツグラフ
                    if (this.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true)
                    {
                        // シングル
                        isExistAuto = true;
                    }
                    break;
                // The 3D pie and doughnut qualify without checking any DisplayBySingle flag.
                case EChartType.CT_3D_PIE:
                // 3D円グラフ
                case EChartType.CT_3D_DOUGHNUT:
                    // 3Dドーナツグラフ
                    isExistAuto = true;
                    break;
                default:
                    // 該当位置グラフ
                    break;
            }

            if (isExistAuto == false)
            {
                // 条件外はメインタイトルを返す
                return mainTitle;
            }

            // グラフタイトル：軸情報を取得する
            if (RowColSwitched == false)
            {
                // 縦軸と横軸が入れ替わっていない場合

                // タイトルに選択した項目名を使う
                if (DataUnitInfo.ColumnDataList.Count > 0)
                {
                    // Defaults to the first column's name, then takes the column whose Id equals
                    // ChartSwitchSelectionID. Example: columns {5:"A", 9:"B"} with selection ID 9
                    // gives "B", and ID 7 gives "A". An empty list keeps the stored title.
                    mainTitle = DataUnitInfo.ColumnDataList[0].Name;
                    for (int i = 0; i < DataUnitInfo.ColumnDataList.Count; i++)
                    {
                        if (ChartSwitchSelectionID == DataUnitInfo.ColumnDataList[i].Id)
                        {
                            mainTitle = DataUnitInfo.ColumnDataList[i].Name;
                            break;
                        }
                    }
                }
            }
            else
            {
                // 縦軸と横軸が入れ替わっている場合

                if (DataUnitInfo.RowDataList.Count > 0)
                {
                    // 入れ替わっていた場合
                    mainTitle = DataUnitInfo.RowDataList[0].Name;
                    // When switched, the same first-item default and ID match run over the row
                    // list instead.
                    for (int i = 0; i < DataUnitInfo.RowDataList.Count; i++)
                    {
                        if (ChartSwitchSelectionID == DataUnitInfo.RowDataList[i].Id)
                        {
                            mainTitle = DataUnitInfo.RowDataList[i].Name;
                            break;
                        }
                    }
                }
            }

            // 画面に表示するメインタイトルを返す
            return mainTitle;
        }


        // サブタイトル
        public CSpecSubTitle Subtitle
        {
            get { return m_subtitle; }
            set { m_subtitle = new CSpecSubTitle(value); }
        }

        // 凡例
        public CSpecLegend Legend
        {
            get { return m_legend; }
            // Unlike the title setters, this stores the caller's reference as is.
            set { m_legend = value; }
        }


        // 数値選択
        public CSpecNumSelection NumSelection
        {
            get { return m_numSel; }
            set { m_numSel = value; }
        }
        /// <summary>
        /// Converts the stored item-selection ID into an index in the list the category picks.
        /// Returns -1 when the ID is the uint.MaxValue "no selection" marker, and 0 when the ID is
        /// not found.
        /// </summary>
        public int ItemSelection
        {
            get 
            {
                int ItemSelection = 0;
                
                // 不明なIDは初期化する
                if (uint.MaxValue == ItemSelId)
                {
                    ItemSelection = -1;
                }

                if (-1 != ItemSelection)
                {
                    List<uint> search = new List<uint>();
                    // Data and list categories search rows (columns when switched); the four cross
                    // categories search columns (rows when switched). Any other category value
                    // leaves search empty, so the result falls to 0.
                    switch (m_eCategorySpec)
                    {
                        case EChartCategoryFromSpec.SPEC_UNKOWN:
                        case EChartCategoryFromSpec.SPEC_DATA:
                        case EChartCategoryFromSpec.SPEC_LIST:
                        case EChartCategoryFromSpec.SPEC_MLIST:
                        // 1行のメインのデータ
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        break;
                        
                        case EChartCategoryFromSpec.SPEC_CROSS_COLUMN:
                        case EChartCategoryFromSpec.SPEC_CROSS_ROW:
                        case EChartCategoryFromSpec.SPEC_CROSS_COLUMN_T:
                        case EChartCategoryFromSpec.SPEC_CROSS_ROW_T:
                        // 1行以上のメインのデータ
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                        break;

                    }
                    // Example: searched IDs {10,20,30} with stored ID 20 gives 1, and stored ID 40
                    // gives -1, which becomes 0.
                    ItemSelection = search.IndexOf(ItemSelId);
                    if (-1 == ItemSelection)
                    {
                        // 範囲外指定のため、見つからない場合は0にしておく
                        ItemSelection = 0;
                    }
                }
                return ItemSelection;
            }
            set 
            {
                // 次の時にIDを初期化
                ItemSel = value;
                
                // The setter stores the index, then looks up the ID at that position in the same
                // list the getter uses. -1 instead stores uint.MaxValue as the ID, which the
                // getter turns back into -1.
                if (-1 != ItemSel)
                {
                    List<uint> search = new List<uint>();
                    switch (m_eCategorySpec)
                    {
                        case EChartCategoryFromSpec.SPEC_UNKOWN:
                        case EChartCategoryFromSpec.SPEC_DATA:
                        case EChartCategoryFromSpec.SPEC_LIST:
                        case EChartCategoryFromSpec.SPEC_MLIST:
                        // 1行のメインのデータ
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        break;

                        case EChartCategoryFromSpec.SPEC_CROSS_COLUMN:
                        case EChartCategoryFromSpec.SPEC_CROSS_ROW:
                        case EChartCategoryFromSpec.SPEC_CROSS_COLUMN_T:
                        case EChartCategoryFromSpec.SPEC_CROSS_ROW_T:
                        // 1行以上のメインのデータ
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                        break;

                    }
                    // Example: with IDs {10,20,30}, index 2 stores ID 30, while index 5 is past
                    // the end and stores ID 0.
                    if (ItemSel < search.Count)
                    {
                        ItemSelId = search[ItemSel];
                    }
                    else
                    {
                        // 項目外
                        ItemSelId = 0;
                    }
                }
                else
                {
                    // IDを無効値にしておく
                    ItemSelId = uint.MaxValue;
                }
            }
        }

        /// <summary>
        /// リスト切り替え選択ID
        /// ユーザーの選択したID
        /// </summary>
        public uint ItemSelectionID
        {
            // Reads or writes the ID directly and leaves the stored index untouched. The
            // ItemSelection getter recomputes the index from this ID, so it follows any value
            // written here.
            get { return ItemSelId; }
            set { ItemSelId = value; }
        }

        /// <summary>
        /// Works like ItemSelection, but the list is chosen by table type first. An SS_LIST table
        /// searches columns (rows when switched) whatever the category. Other tables search
        /// NumericDataList for the two cross "_T" categories and columns/rows for every other
        /// category. -1 means the ID is uint.MaxValue, and a missing ID gives 0.
        /// </summary>
        public int ChartSwitchSelection
        {
            get
            {
                int ItemSelection = 0;

                // 不明なIDは初期化する
                if (uint.MaxValue == ChartSwitchId)
                {
                    ItemSelection = -1;
                }

                if (-1 != ItemSelection)
                {
                    List<uint> search = new List<uint>();
                    // SPEC_XXXXではドリルダウンに使うテーブル区分が判別できないため、直接テーブル区分を利用する
                    if (m_cDataUnitInfo.SumTableType == ESumTableType.SS_LIST)
                    {
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                    }
                    else
                    {
                        // 集計表の場合
                        switch (m_eCategorySpec)
                        {
                            default:
                                // 1行以上のメインのデータ
                                if (true == m_switchRC)
                                {
                                    search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                                }
                                else
                                {
                                    search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                                }
                                break;

                            case EChartCategoryFromSpec.SPEC_CROSS_COLUMN_T:
                            case EChartCategoryFromSpec.SPEC_CROSS_ROW_T:
                                // 1行のメインのデータ
                                search = new List<uint>(m_cDataUnitInfo.NumericDataList.Select(p => p.Id));
                                break;
                        }
                    }

                    // Example: NumericDataList IDs {1,2,3} with stored ID 3 gives index 2.
                    ItemSelection = search.IndexOf(ChartSwitchId);
                    if (-1 == ItemSelection)
                    {
                        // 範囲外指定のため、見つからない場合は0にしておく
                        ItemSelection = 0;
                    }
                }
                return ItemSelection;
            }
            set
            {
                // 次の時にIDを初期化
                ChartSwitch = value;

                if (-1 != ChartSwitch)
                {
                    List<uint> search = new List<uint>();
                    // SPEC_XXXXではドリルダウンに使うテーブル区分が判別できないため、直接テーブル区分を利用する
                    if (m_cDataUnitInfo.SumTableType == ESumTableType.SS_LIST)
                    {
                        if (true == m_switchRC)
                        {
                            search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                        }
                        else
                        {
                            search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                        }
                    }
                    else
                    {
                        // 集計表の場合
                        switch (m_eCategorySpec)
                        {
                            default:
                                // 1行以上のメインのデータ
                                if (true == m_switchRC)
                                {
                                    search = new List<uint>(m_cDataUnitInfo.RowDataList.Select(p => p.Id));
                                }
                                else
                                {
                                    search = new List<uint>(m_cDataUnitInfo.ColumnDataList.Select(p => p.Id));
                                }
                                break;
                            
                            case EChartCategoryFromSpec.SPEC_CROSS_COLUMN_T:
                            case EChartCategoryFromSpec.SPEC_CROSS_ROW_T:
                                // 1行のメインのデータ
                                search = new List<uint>(m_cDataUnitInfo.NumericDataList.Select(p => p.Id));
                                break;
                        }
                    }

                    // An index at or past the list's end stores the index but leaves ChartSwitchId
                    // as it was; the ItemSelection setter writes 0 in that case instead.
                    if (ChartSwitch < search.Count)
                    {
                        ChartSwitchId = search[ChartSwitch];
                    }
                }
                else
                {
                    // IDを無効値にしておく
                    ChartSwitchId = uint.MaxValue;
                }
            }
        }
        /// <summary>
        /// リスト切り替え選択ID
        /// ユーザーの選択したID
        /// </summary>
        public uint ChartSwitchSelectionID
        {
            // This is the ID that GetListAutoMainTitle matches against the column list (the row
            // list when switched).
            get { return ChartSwitchId; }
            set { ChartSwitchId = value; }
        }

        /// <summary>
        /// Routes to m_nItemSelect normally and to m_nChartSwitch when rows and columns are
        /// switched. ChartSwitch below does the opposite, so together they always cover both
        /// fields.
        /// </summary>
        private int ItemSel
        {
            get 
            {
                if (m_switchRC)
                {
                    return m_nChartSwitch;
                }
                return m_nItemSelect;
            }
            set 
            {
                if (m_switchRC)
                {
                    m_nChartSwitch = value;
                }
                else
                {
                    m_nItemSelect = value;
                }
            }
        }
        /// <summary>
        /// The mirror of ItemSel: m_nChartSwitch normally and m_nItemSelect when switched.
        /// </summary>
        private int ChartSwitch
        {
            get 
            {
                if (m_switchRC)
                {
                    return m_nItemSelect;
                }
                return m_nChartSwitch;
            }
            set 
            {
                if (m_switchRC)
                {
                    m_nItemSelect = value;
                }
                else
                {
                    m_nChartSwitch = value;
                }
            }
        }
        /// <summary>
        /// The physical storage behind the four routing properties. All four start at 0 and are
        /// only reached through ItemSel, ChartSwitch, ItemSelId and ChartSwitchId.
        /// </summary>
        private int m_nItemSelect = 0;     // アイテム選択
        private int m_nChartSwitch = 0;    // グラフ切替
        private uint m_nItemSelectId = 0;     // アイテム選択のID
        private uint m_nChartSwitchId = 0;    // グラフ切替のID
        /// <summary>
        /// Same swap rule as ItemSel, applied to the IDs. uint.MaxValue here is the "no selection"
        /// marker that the index setters write for -1.
        /// </summary>
        private uint ItemSelId 
        {
            get
            {
                if (m_switchRC)
                {
                    return m_nChartSwitchId;
                }
                else
                {
                    return m_nItemSelectId;
                }
            }
            set
            {
                if (m_switchRC)
                {
                    m_nChartSwitchId = value;
                }
                else
                {
                    m_nItemSelectId = value;
                }
            }
        }
        /// <summary>
        /// The mirror of ItemSelId: m_nChartSwitchId normally and m_nItemSelectId when switched.
        /// </summary>
        private uint ChartSwitchId
        {
            get
            {
                if (m_switchRC)
                {
                    return m_nItemSelectId;
                }
                else
                {
                    return m_nChartSwitchId;
                }
            }
            set
            {
                if (m_switchRC)
                {
                    m_nItemSelectId = value;
                }
                else
                {
                    m_nChartSwitchId = value;
                }
            }
        }

        public CSpecColorElements ElementColorSetting
        {
            get { return m_colorElements; }
            set { m_colorElements = value; }
        }

        public CSpecItemAxis ItemAxis
        {
            get { return m_itemAxis; }
            set { m_itemAxis = value; }
        }
        public CSpecNumAxis NumAxis
        {
            get { return m_numAxis; }
            set { m_numAxis = value; }
        }

        /// <summary>
        /// 数値軸が表示されているか
        /// </summary>
        public bool IsVisibleNumericAxis()
        {
            bool vi = true;
            // Selecting more than one numeric hides the axis even when AxisVisible is true.
            if (NumSelection.GetSelectedCount() > 1)
            {
                // 複数選択の場合、非表示
                vi = false;
            }
            else if (!NumAxis.AxisVisible)
            {
                vi = false;
            }
            return vi;
        }
        /// <summary>
        /// 第２数値軸が表示されているか
        /// </summary>
        public bool IsVisibleNumericAxisTop()
        {
            bool vi = true;
            // Only the NumAxis flag decides this; the number of selected numerics is not checked,
            // unlike IsVisibleNumericAxis.
            if (!NumAxis.AxisVisibleTop)
            {
                vi = false;
            }
            return vi;
        }


        // 数値軸の表示位置
        public StringAlignment GetValueTextPosition()
        {
            // Maps the axis value position one to one onto StringAlignment. Any value outside the
            // three listed stays Near.
            StringAlignment pos = StringAlignment.Near;
            switch (NumAxis.ValuePosition)
            {
                case CSpecNumAxis.EValuePosition.Near:
                    pos = StringAlignment.Near;
                    break;
                case CSpecNumAxis.EValuePosition.Center:
                    pos = StringAlignment.Center;
                    break;
                case CSpecNumAxis.EValuePosition.Far:
                    pos = StringAlignment.Far;
                    break;
            }
            return pos;
        }
        public StringAlignment GetReverseValueTextPosition()
        {
            // The mirrored mapping: Near and Far swap, Center stays Center, and unlisted values
            // give Near.
            StringAlignment pos = StringAlignment.Near;
            switch (NumAxis.ValuePosition)
            {
                case CSpecNumAxis.EValuePosition.Near:
                    pos = StringAlignment.Far;
                    break;
                case CSpecNumAxis.EValuePosition.Center:
                    pos = StringAlignment.Center;
                    break;
                case CSpecNumAxis.EValuePosition.Far:
                    pos = StringAlignment.Near;
                    break;
            }
            return pos;
        }

        // 矢線をドリルアップかドリルダウンか
        public EDrillDownDir DrillDownDir
        {
            get { return m_drillDir; }
            set { m_drillDir = value; }
        }

        public CSpecForOwnChartTypes ForOwnChartTypes
        {
            get { return m_typeOwn; }
            set { m_typeOwn = value; }
        }

        public CAnnotationList AnnotationList
        {
            get { return m_annotationList; }
            set { m_annotationList = value; }
        }

        public CSpecRotationAngle RotationAngle
        {
            get { return m_angle; }
            set { m_angle = value; }
        }

        public CSpecMaxDataCount MaxDataCountCrossRow
        {
            get { return m_maxDataRow; }
            set { m_maxDataRow = value; }
        }
        public CSpecMaxDataCount MaxDataCountCrossColumn
        {
            get { return m_maxDataColumn; }
            set { m_maxDataColumn = value; }
        }
        public CSpecMaxDataCount MaxDataCountList
        {
            get { return m_maxDataList; }
            set { m_maxDataList = value; }
        }

        public ENullHandling NullHandling
        {
            get { return m_nh; }
            set { m_nh = value; }
        }

        /// <summary>
        /// 指定されたチャートが複数チャートの中の単一チャートなのかどうか
        /// </summary>
        public bool IsSingleChartOfMulti()
        {
            // Pie and doughnut (2D) and Pareto depend on their DisplayBySingle flags, the 3D pie
            // and doughnut are always single, and every other type returns false.
            switch (chartType)
            {
                case EChartType.CT_2D_PIE:
                    // 二次元円グラフ
                    return m_typeOwn.ForPieChart.DisplayBySingle;
                case EChartType.CT_2D_DOUGHNUT:
                    // 二次元ドーナツグラフ
                    return m_typeOwn.ForDoughnutChart.DisplayBySingle;
                case EChartType.CT_3D_PIE:
                    // 三次元円グラフ
                case EChartType.CT_3D_DOUGHNUT:
                    // 三次元ドーナツグラフ
                    return true;
                // 複数のチャートの各表示が単一のチャートとなるものは、ここに列挙する
                case EChartType.CT_2D_PARETO:
                    // パレート図
                    return m_typeOwn.ForParetoChart.DisplayBySingle;
                default:
                    break;
            }
            return false;
        }


        // チャートのサイズ
        public System.Drawing.Size ChartSize
        {
            // Neither constructor sets this, so it starts as a 0×0 size.
            get { return m_ChartSize; }
            set { m_ChartSize = value; }
        }

        /// <summary>
        /// The main constructor already copies the numeric IDs and data lists into fresh lists. The
        /// assignments below then overwrite its numeric selection with a clone and replace any
        /// selection reset it made.
        /// </summary>
        public object Clone()
        {
            // チャート設定
            CChartSpec obj = new CChartSpec(m_numSel.NumericIDs, m_cDataUnitInfo);
 
            obj.chartType      = this.chartType;
            obj.m_eCategorySpec = m_eCategorySpec;
            obj.m_visibleSidebar = m_visibleSidebar;
            // This must be copied before the selection assignments below. Those go through the
            // swapping properties, and with the same flag on both objects each property reaches
            // the same physical field in source and copy.
            obj.m_switchRC     = m_switchRC;
            obj.m_scrollAxis   = m_scrollAxis;
            // メインタイトル
            obj.m_maintitle    = (CSpecMainTitle)m_maintitle.Clone();
            // サブタイトル
            obj.m_subtitle     = (CSpecSubTitle)m_subtitle.Clone();
            // 凡例
            obj.m_legend       = (CSpecLegend)m_legend.Clone();
            // 数値選択
            obj.m_numSel       = (CSpecNumSelection)m_numSel.Clone();
            // アイテム選択
            obj.ItemSel        = this.ItemSel;
            // Copying the index first and then the ID through the private properties sets both
            // fields directly, with no list lookup.
            obj.ItemSelId      = this.ItemSelId;
            // チャート切替
            obj.ChartSwitch    = this.ChartSwitch;
            obj.ChartSwitchId  = this.ChartSwitchId;
            // 要素の色設定
            obj.m_colorElements = (CSpecColorElements)m_colorElements.Clone();
            // 項目軸
            obj.m_itemAxis      = (CSpecItemAxis)m_itemAxis.Clone();
            // 数値軸
            obj.m_numAxis       = (CSpecNumAxis)m_numAxis.Clone();
            // ドリルダウン方向
            obj.m_drillDir      = m_drillDir;
            // 固有スペック
            obj.m_typeOwn       = (CSpecForOwnChartTypes)m_typeOwn.Clone();
            // アノテーション
            obj.m_annotationList = (CAnnotationList)m_annotationList.Clone();
            // 表示を回転
            obj.m_angle          = (CSpecRotationAngle)m_angle.Clone();
            // 最大データ件数
            obj.m_maxDataRow     = (CSpecMaxDataCount)m_maxDataRow.Clone();
            obj.m_maxDataColumn  = (CSpecMaxDataCount)m_maxDataColumn.Clone();
            obj.m_maxDataList = (CSpecMaxDataCount)m_maxDataList.Clone();
            // NULLハンドリング
            obj.m_nh = m_nh;
            // 色
            obj.m_colorMainBack = this.m_colorMainBack;
            // Color is a value type, so plain assignment gives the copy its own color values.
            obj.m_colorChartBack = this.m_colorChartBack;

            return obj;
        }
    }
}
