/*
 * Lays out a data list table across printed pages and draws it, either onto a System.Drawing
 * Graphics for preview and printer output or onto a Hos.CnDraw form for PDF output. Initial reads
 * the column names, item IDs, per-column fonts and alignment, and the row count from
 * CImportHelper. AdjustWidth can measure text to set column widths, and PageAnalysis turns widths,
 * heights, paper size and print scale into lists of column and row start indexes that mark page
 * boundaries. DrawPreview and DrawPdf map a page number onto one column range and one row range
 * through GetTargetRangeOfPage, then paint the title, group header, column header, rows and
 * footer. SetPrintPageCount reruns PageAnalysis at several scales to fit a requested grid of
 * pages, and OutputPdf calls Initial, AdjustWidth and PageAnalysis in that order before it emits
 * each page. The methods share the list fields here and the page, margin and size fields of
 * CMngrBase, so every result depends on which analysis ran last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Hos.CnDraw;
using System.Threading;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ一覧表の印刷を扱うクラスです。
    /// </summary>
    public class CDrawListMngr : CMngrBase
    {
        /// <summary>
        /// データ一覧表の行数
        /// </summary>
        private uint m_unListRowCount;
        /// <summary>
        /// データ一覧表の列数
        /// </summary>
        private uint m_unListColCount;
        /// <summary>
        /// データ一覧表の表示位置
        /// </summary>
        private CImportHelper.EPatList m_ePatList;
        /// <summary>
        /// 全社計の行方向の表示位置
        /// </summary>
        private CImportHelper.EPatList m_ePatListAllTotal;// 全社計の行方向の表示位置

        #region メンバ変数
        /// <summary>
        /// 列項目名のリスト
        /// </summary>
        private List<string> m_ColumnItemNameList = new List<string>();
        /// <summary>
        /// 列データセルの.NET用オブジェクトのリスト
        /// </summary>
        private List<CDrawCellOfNET> m_ColumnDrawCellOfNETList = new List<CDrawCellOfNET>();
        /// <summary>
        /// 列データセルのHOS用オブジェクトのリスト
        /// </summary>
        private List<CDrawCellOfHOS> m_ColumnDrawCellOfHOSList = new List<CDrawCellOfHOS>();
        /// <summary>
        /// 列データセルのIDのリスト
        /// </summary>
        private List<uint> m_unColumnIDList = new List<uint>();
        /// <summary>
        /// 列データセルの属性のリスト
        /// </summary>
        private List<CImportHelper.EDataAttribute> m_unColumnAttrList = new List<CImportHelper.EDataAttribute>();
        /// <summary>
        /// 行計表示可能かのリスト
        /// </summary>
        private Dictionary<int, bool> m_RowTotalVisibleList = new Dictionary<int, bool>();
        /// <summary>
        /// 行計の行のリスト
        /// </summary>
        private List<uint> m_RowTotalList = new List<uint>();
        /// <summary>
        /// 改頁を行う政府の列のリスト
        /// </summary>
        private List<uint> m_IgnoreColumnList = new List<uint>();
        /// <summary>
        /// 改頁を行う政府の行のリスト
        /// </summary>
        private List<uint> m_IgnoreRowList = new List<uint>();
        /// <summary>
        /// ページに表示する列の範囲のリスト
        /// </summary>
        private List<CListDataPosition> m_ColomnCountOfPage = new List<CListDataPosition>();
        /// <summary>
        /// ページに表示する行の範囲のリスト
        /// </summary>
        private List<CListDataPosition> m_RowCountOfPage = new List<CListDataPosition>();
        /// <summary>
        /// セルのフォントサイズのリスト
        /// </summary>
        private List<double> m_lstdfFontSize = new List<double>();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cPrintSettingInfo">印刷設定データ</param>
        public CDrawListMngr(CPrintSettingInfo cPrintSettingInfo)
        {
            // Only stores the settings object. No list data, widths or page boundaries exist until
            // Initial and then PageAnalysis have run, so the page counts and drawing methods are
            // meaningless before that sequence.
            this.m_cPrintSettingInfo = cPrintSettingInfo;
        }

        #region プロパティー
        /// <summary>
        /// ページ印刷の上下方向のページ数を取得します。
        /// </summary>
        public int ColPageCount //ColPageCount プロパティ
        {
            // Returns the number of column slices the table was split into. PageAnalysis computes
            // it as the number of column boundaries minus one, so boundaries 0, 4, 9 give 2; in
            // chart-only mode it is set to 0.
            get { return m_nColPageCount; }
        }

        /// <summary>
        /// ページ印刷の左右方向のページ数を取得します。
        /// </summary>
        public int RowPageCount //RowPageCount プロパティ
        {
            // Returns the number of row slices, also boundaries minus one. PageAnalysis raises it
            // to at least 1, except in chart-only mode, where it becomes 0.
            get { return m_nRowPageCount; }
        }

        /// <summary>
        /// 全体のページ数を取得します。
        /// </summary>
        public int TotalPageCount //TotalPageCount プロパティ
        {            
            get
            {
                // The table pages form a grid of column slices times row slices, and one extra
                // page is counted for the chart when a chart type is configured and the chart is
                // shown. Example: 2 column slices and 3 row slices give 6 pages, or 7 with a
                // chart; in chart-only mode both counts are 0, so the total is 1.
                int totalCount = m_nColPageCount * m_nRowPageCount;
                if (CImportHelper.EPrintChartType.PRINT_CHART_TYPE_NONE != m_cPrintSettingInfo.PrintChartType_List && m_fIsShowChart)
                {
                    totalCount++;
                }
                return totalCount;
            }
        }

        #endregion

        #region 共通メソッド
        /// <summary>
        /// 列項目名と列のセル情報を初期化します。
        /// </summary>
        private void InitCellInfo()
        {
            // フォント名
            IntPtr pFontName = IntPtr.Zero;

            // リストデータをクリア
            this.m_unColumnIDList.Clear();
            // The five per-column lists are cleared together and refilled by one loop that adds
            // exactly one entry to each per column, so index i in every list describes column i.
            // This method runs from InitListInfo and again from every PageAnalysis(PaperSize,
            // int), which rebuilds the cell fonts at the current print scale.
            this.m_unColumnAttrList.Clear();
            this.m_ColumnDrawCellOfNETList.Clear();
            this.m_ColumnDrawCellOfHOSList.Clear();

            // Holds each column's unscaled font size as read from the display format, so
            // AdjustWidth can measure text at 100 percent whatever the current print scale is.
            this.m_lstdfFontSize.Clear();

            // 列数分のループ
            for (uint unColNum = 0; unColNum < m_unListColCount; unColNum++)
            {
                // 列データセルのアイテム属性
                CImportHelper.EItemAtrb eColDataItemAtrb = CImportHelper.EItemAtrb.HSM_ATRB_KEY;
                // 列データセルのアイテムID
                uint unColDataItemId = TOTAL_ITEM_ID;
                // 列データセルのアイテムIDと属性を取得
                CImportHelper.ListGetColItemId(unColNum, ref unColDataItemId, ref eColDataItemAtrb);

                // 列IDのリストに代入
                m_unColumnIDList.Add(unColDataItemId);

                // 列データセルの属性
                CImportHelper.EDataAttribute eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_DEFAULT;
                // For sum columns the original ID is kept in SumId for the alignment lookup, while
                // unColDataItemId is replaced by its numeric item ID for the font lookups below.
                // For every other attribute SumId stays 0.
                uint SumId = 0;
                // NUM and KEY map to NUMBER, BTN and SUM map to BUTTON, REF maps to REFERENCE, and
                // anything else maps to DEFAULT. This local attribute is the one passed to the
                // display-format lookups further down.
                switch (eColDataItemAtrb)
                {
                    case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
                        SumId = unColDataItemId;
                        unColDataItemId = CImportHelper.hsmSumIDtoNumID(unColDataItemId);
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_REF:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_REFERENCE;
                        break;
                    default:
                        eDataAttribute = CImportHelper.EDataAttribute.DATA_ATR_DEFAULT;
                        break;
                }
                // Outside data view a key column is stored as REFERENCE in m_unColumnAttrList. In
                // this class that list only picks the header background colour in
                // DrawColumnItemName, and the format lookups below still receive NUMBER.
                if (CImportHelper.EItemAtrb.HSM_ATRB_KEY == eColDataItemAtrb && CImportHelper.EViewMode.HSM_MODE_DATAVIEW != m_cPrintSettingInfo.ViewMode)
                {
                    this.m_unColumnAttrList.Add(CImportHelper.EDataAttribute.DATA_ATR_REFERENCE);
                }
                else
                {
                    this.m_unColumnAttrList.Add(eDataAttribute);
                }
                // Each column gets two cells with identical formatting: DrawPreview draws the .NET
                // one onto a Graphics, and DrawPdf draws the HOS one onto a CnForm.
                CDrawCellOfNET cellNET = new CDrawCellOfNET();
                CDrawCellOfHOS cellHOS = new CDrawCellOfHOS();
                CImportHelper.ListGetDispFormFontName(unColDataItemId, eDataAttribute, out pFontName);
                // The cell's default font name is kept unless the format lookup returns a non-null
                // pointer, which is then read as an ANSI string.
                string fontName = cellNET.CellFont.Name;
                if (IntPtr.Zero != pFontName)
                {
                    fontName = Marshal.PtrToStringAnsi(pFontName);
                }

                // The size read here is scaled by the print-scale percentage for both cells; for
                // example, 10 pt at scale 80 becomes 8 pt. m_nPrintScale must therefore already
                // hold the intended scale when this loop runs, which Initial and PageAnalysis
                // ensure by setting it first.
                double dFontSize = cellNET.CellFont.Size;
                CImportHelper.ListGetDispFormFontSize(unColDataItemId, eDataAttribute, ref dFontSize);
                //.PDF出力用フォントサイズ
                cellNET.CellFont = new System.Drawing.Font(fontName, (float)(dFontSize * (double)m_nPrintScale / 100));
                cellHOS.CellFont = new System.Drawing.Font(fontName, (float)(dFontSize * (double)m_nPrintScale / 100));

                CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
                // BUTTON covers both BTN and SUM columns, and their alignment comes from the sum
                // item through SumId, which is 0 for BTN columns. All other columns use the
                // display-format alignment for their item and attribute.
                if (eDataAttribute != CImportHelper.EDataAttribute.DATA_ATR_BUTTON)
                {
                    CImportHelper.ListGetDispFormHAlign(unColDataItemId, eDataAttribute, ref eHorizontalAlign);
                }
                else
                {
                    eHorizontalAlign = CImportHelper.hsmGetSumItemHorizontalAlign(SumId);
                }
                 
                // DEFAULT, and any value not listed, leaves both cells with the alignment they
                // were constructed with.
                switch (eHorizontalAlign)
                {
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                        cellNET.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                        cellHOS.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                        break;
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                        cellNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                        cellHOS.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                        break;
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                        cellNET.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                        cellHOS.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                        break;
                }

                CImportHelper.EVirticalAlign eVirticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;
                // Vertical alignment is applied only when the lookup reports success; otherwise
                // both cells keep their default.
                if (CImportHelper.ListGetDispFormVAlign(unColDataItemId, eDataAttribute, ref eVirticalAlign))
                {
                    switch (eVirticalAlign)
                    {
                        case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
                            cellNET.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                            cellHOS.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                            break;
                        case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
                            cellNET.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                            cellHOS.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                            break;
                        case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
                            cellNET.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                            cellHOS.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                            break;
                    }
                }

                CImportHelper.EShowWordCtrl eShowWordCtrl = CImportHelper.EShowWordCtrl.HSM_SWDC_DEFAULT;
                // REDUCE turns on shrink-to-fit and TURNUP turns on automatic line wrapping. Any
                // other word-control value, or a failed lookup, changes nothing.
                if (CImportHelper.ListGetDispFormWordCtrl(unColDataItemId, eDataAttribute, ref eShowWordCtrl))
                {
                    switch (eShowWordCtrl)
                    {
                        case CImportHelper.EShowWordCtrl.HSM_SWDC_REDUCE:
                            cellNET.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
                            cellHOS.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
                            break;
                        case CImportHelper.EShowWordCtrl.HSM_SWDC_TURNUP:
                            cellNET.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
                            cellHOS.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
                            break;
                    }
                }
                // The unscaled size is stored here, not the scaled size given to the fonts above;
                // AdjustWidth depends on this.
                m_lstdfFontSize.Add(dFontSize);

                //リストデータに代入
                m_ColumnDrawCellOfNETList.Add(cellNET);
                // After the loop every per-column list holds m_unListColCount entries, and the
                // drawing code indexes them directly by column number.
                m_ColumnDrawCellOfHOSList.Add(cellHOS);
            }           
        }

        /// <summary>
        /// リストから列項目名と列データアイテムIDの配列情報を取得します。
        /// </summary>
        /// <returns>ture:取得成功　false:取得失敗</returns>
        private bool InitListInfo()
        {
            // Stays false only for the early return taken when a column name cannot be read; every
            // other path ends by returning true.
            bool fRet = false;

            // リストのデータ項目数と表示行数を取得
            CImportHelper.ListGetDisplayItemsCount(ref m_unListColCount);
            // The column and row counts read here bound every later loop in this class, including
            // page analysis, width adjustment and drawing.
            CImportHelper.ListGetDisplayRowCount(ref m_unListRowCount);

            // 列項目名のリストをクリア
            this.m_ColumnItemNameList.Clear();

            // アイテム追加属性
            CImportHelper.EItemAtrb eItemAtrb = CImportHelper.EItemAtrb.HSM_ATRB_KEY;
            // アイテム文字列
            IntPtr ptrItemName = IntPtr.Zero;

            // 列項目名取得
            for (uint unColNum = 0; unColNum < m_unListColCount; unColNum++)
            {
                // One failed name lookup clears all names and returns false, and Initial then
                // treats the table as having no columns. A successful call that yields a null
                // pointer adds no name for that column.
                if (false == CImportHelper.ListGetColItemName(unColNum, out ptrItemName, ref eItemAtrb))
                {
                    // リストデータの取得に失敗したらリストデータのクリア
                    this.m_ColumnItemNameList.Clear();
                    return fRet;
                }
                if (ptrItemName != IntPtr.Zero) m_ColumnItemNameList.Add(Marshal.PtrToStringAnsi(ptrItemName));
            }

            // 列情報のセットアップ
            InitCellInfo();

            // 列データアイテムIDリストの作成
            List<uint> unColumnItemId = new List<uint>();
            {
                // A second pass reads each column's raw item ID, so the hierarchy IDs below can be
                // matched to column positions with IndexOf.
                for (uint i = 0; i < m_unListColCount; i++)
                {
                    CImportHelper.EItemAtrb ItemAtrb = CImportHelper.EItemAtrb.HSM_ATRB_KEY;
                    uint itemId = TOTAL_ITEM_ID;
                    CImportHelper.ListGetColItemId(i, ref itemId, ref ItemAtrb);
                    unColumnItemId.Add(itemId);
                }
            }
            // 行計表示可能かの設定の作成
            uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
            // The array is sized to the reported hierarchy count, but it is copied into the list
            // only when the fetch returns a positive value.
            uint[] hierarchyIdArray = new uint[unHierarchyCount];
            List<uint> hierarchyIdList = new List<uint>();
            if (0 < CImportHelper.ListGetHierarchy(hierarchyIdArray, unHierarchyCount))
            {
                hierarchyIdList.AddRange(hierarchyIdArray);
            }
            m_RowTotalVisibleList.Clear();
            // The test i + 1 < count skips the last hierarchy level. Each level that appears among
            // the columns is keyed by its column index and mapped to the display-total flag of the
            // next level. Example: hierarchy A, B, C with A in column 0 and B in column 2 gives
            // {0: flag(1), 2: flag(2)}, and C is never checked. Drawing uses this map only in the
            // TOP total pattern.
            for (uint i = 0; i + 1 < unHierarchyCount; i++)
            {
                if (unColumnItemId.Contains(hierarchyIdList[(int)i]))
                {
                    m_RowTotalVisibleList.Add(unColumnItemId.IndexOf(hierarchyIdList[(int)i]), CImportHelper.ListGetFlagDisplayTotal(i + 1));
                }
            }
            //データ表示方向
            m_ePatList = CImportHelper.ListGetTotalPosition();
            //全社計表示方向
            m_ePatListAllTotal = CImportHelper.ListGetAllTotalPosition();
            //グラフの印刷オンオフ時のフラグ
            m_fIsShowChart = CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_LIST);

            // 印刷設定情報のデータ表示一覧に列項目幹とＩＤのコンバート情報を追加
            CImportHelper.CListWidthMngr cListWidthMngr = new CImportHelper.CListWidthMngr();
            {
                //全項目に列幅を用意する。
                foreach (uint unColDataItemId in m_unColumnIDList)
                {
                    // Every column starts with DEFAULT_CELL_WIDTH under its item ID. OverWrite
                    // then applies the widths already stored in the settings, and the merged
                    // manager replaces the settings' manager, so its entries follow the current
                    // column order.
                    CImportHelper.CListWidth width = new CImportHelper.CListWidth();
                    width.IDList.Add(unColDataItemId);
                    width.Width = DEFAULT_CELL_WIDTH;
                    cListWidthMngr.ListWidth.Add(width);
                }
                //デフォルトリスト幅の上書き
                cListWidthMngr.OverWrite(this.m_cPrintSettingInfo.ListWidthMngr);
                this.m_cPrintSettingInfo.ListWidthMngr = cListWidthMngr;
            }
            
            // The base cell height is reset to 18 here. PageAnalysis() resets it again and adds a
            // data row height for each joined reference item.
            m_cPrintSettingInfo.CellHeight = 18;

            // Total rows are collected only in sum view. In every other mode the list is empty, so
            // isTotalRow is false for every row during drawing.
            if (CImportHelper.EViewMode.HSM_MODE_SUMVIEW == m_cPrintSettingInfo.ViewMode)
            {
                // 計の行の情報を取得
                m_RowTotalList = SCOutputCommon.GetRowTotalList();
            }
            else
            {
                m_RowTotalList = new List<uint>();
            }


            // 以下画面で使う単位は立ミリで統一する。

            // 印刷設定の単位が立ミリなので、ピクセルと対比する為に単位をピクセルに変換
            m_nColumnItemNameHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(m_cPrintSettingInfo.HeightColumnItemName);
            // The millimetre setting is converted to whole pixels and back, so the stored
            // millimetre value matches the pixel height actually used. Only a negative result
            // triggers the fallback to 18 pixels.
            m_cPrintSettingInfo.HeightColumnItemName = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_nColumnItemNameHeight);
            // 列項目名高さが小さい場合
            if (m_cPrintSettingInfo.HeightColumnItemName < 0)
            {
                m_nColumnItemNameHeight = 18;
                m_cPrintSettingInfo.HeightColumnItemName = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);

            }
            // Same round trip and the same 18-pixel fallback, applied to the data row height.
            m_nRowDataItemlHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(m_cPrintSettingInfo.HeightRowDataItemCell);
            m_cPrintSettingInfo.HeightRowDataItemCell = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_nRowDataItemlHeight);
            // データ行高さが小さい場合
            if (m_cPrintSettingInfo.HeightRowDataItemCell < 0)
            {
                m_nRowDataItemlHeight = 18;
                m_cPrintSettingInfo.HeightRowDataItemCell = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
            }

            // Reached only after all list state has been built, so Initial keeps the column count
            // as read.
            return true;
        }

        /// <summary>
        /// 「列、行で分けて印刷」か「列、行でまとめて印刷」が設定されているか調べて、専用のページ開始位置のリストを作成します。
        /// </summary>
        private void PageAnalysis()
        {
            // 行IDリストの作成
            uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
            // The hierarchy IDs are read again rather than taken from InitListInfo, so each page
            // analysis reflects the hierarchy as it is now.
            uint[] hierarchyIdArray = new uint[unHierarchyCount];
            List<uint> hierarchyIdList = new List<uint>();
            if (0 < CImportHelper.ListGetHierarchy(hierarchyIdArray, unHierarchyCount))
            {
                hierarchyIdList.AddRange(hierarchyIdArray);
            }

            // 印刷ページ情報の追加・クリア
            m_cPrintSettingInfo.PageBreakList.Clear();

            #region 翌ページ印刷する列が設定されている場合
            // Page feed by column runs only when it is enabled and the chosen item is part of the
            // hierarchy. The levels up to and including the chosen one are turned into column
            // indexes, and for each of those columns a list of break rows is stored in
            // PageBreakList.
            if (CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == m_cPrintSettingInfo.FeedPageColumnKind && hierarchyIdList.Contains(m_cPrintSettingInfo.FeedPageColumnKindID))
            {
                // 列データのアイテムIDリストの作成
                {
                    // 階層ID,行ID,列データアイテムID
                    List<uint> HierarchyItemId = new List<uint>();
                    // Levels that are not displayed as columns are skipped, so HierarchyItemId can
                    // be shorter than the prefix of levels it came from.
                    for (int i = 0; i < hierarchyIdList.Count; i++)
                    {
                        // 項目ID
                        int id = m_unColumnIDList.IndexOf(hierarchyIdList[i]);
                        if (0 <= id)
                        {
                            HierarchyItemId.Add((uint)id);
                        }
                        // 翌頁に印刷する項目にヒットした場合
                        // 選択した項目が見つかった時点でループを終了する
                        if (m_cPrintSettingInfo.FeedPageColumnKindID == hierarchyIdList[i])
                        {
                            // 列データに代入
                            for (uint i2 = 0; i2 < HierarchyItemId.Count; i2++)
                            {
                                // 翌ページ印刷する列の項目の全行リスト
                                List<uint> FeedPageColumnKindIDRows = new List<uint>();

                                // Scanning starts below the grand total and the leading total
                                // rows: at 2 when the grand total is on top, otherwise at 1, plus
                                // one row for each extra level when totals are shown on top.
                                // Example: grand total on top, TOP pattern and three level columns
                                // start at 2 + 2 = 4.
                                uint row = (uint)(CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatListAllTotal ? 2 : 1);
                                if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)//換算表示
                                {
                                    row += (uint)(HierarchyItemId.Count - 1);
                                }
                                // A row whose cell differs from the one above starts a new group,
                                // and the row before it is stored as a break. Total rows that are
                                // not expandable, or are opened, are stored only in the TOP
                                // pattern, which also skips the next row. Collapsed expandable
                                // total rows and all normal rows are always stored.
                                while (row < m_unListRowCount)
                                {
                                    // 書いた項目の上に同じ文字があったら次の文字の判定にうつる。
                                    // 同じ文字と判定しない場合は次は出力を行なう
                                    if (false == CImportHelper.ListIsSameDataOverheadCell(row, HierarchyItemId[(int)i2]))
                                    {
                                        // セルのレイアウト種別
                                        uint row_level = 0;
                                        CImportHelper.ELinesType CellDataType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                                        // 行のタイプ・行のレベルを取得
                                        if (true == CImportHelper.ListGetRowType(row, ref CellDataType, ref row_level) && CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL == CellDataType)
                                        {
                                            // 計の行の場合
                                            uint Ortherhierarchy = 0;
                                            bool isExpanable = false;
                                            bool isOpened = false;
                                            //項目IDからExpandableかどうかを返す
                                            CImportHelper.ListIsExpandableCell(row, HierarchyItemId[(int)i2], ref Ortherhierarchy, ref isExpanable, ref isOpened);
                                            // Expandableでないか、Expandableしている場合
                                            if (!isExpanable || isOpened)
                                            {
                                                if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)//換算表示
                                                {
                                                    FeedPageColumnKindIDRows.Add(row - 1);
                                                    row++;//換算行を飛ばす
                                                }
                                            }
                                            else
                                            {
                                                FeedPageColumnKindIDRows.Add(row - 1);
                                            }
                                        }
                                        else
                                        {
                                            FeedPageColumnKindIDRows.Add(row - 1);
                                        }

                                    }
                                    row++;
                                }
                                // ページ区切り位置を追加
                                m_cPrintSettingInfo.PageBreakList.Add(HierarchyItemId[(int)i2], FeedPageColumnKindIDRows);
                            }
                            // The rows collected for each level column are stored under that
                            // column's index. The loop then stops at the chosen level, so deeper
                            // hierarchy levels never produce breaks in this mode.
                            break;
                        }
                    }
                }
            }
            #endregion

            // Cleared on every analysis and refilled below only in page-feed-by-group mode. An
            // empty list means every column is drawn in the table body.
            m_IgnoreColumnList.Clear();

            #region 改行する場合
            // In group mode the hierarchy levels up to and including the chosen one become ignored
            // columns. They are left out of the table body, and their values are instead joined
            // into the header line that DrawPreview and DrawPdf print above each page.
            if (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind && hierarchyIdList.Contains(m_cPrintSettingInfo.FeedPageGroupKindID))
            {
                // 全行リスト・改頁対象行リスト
                bool Nextflag = false;
                List<uint> WriteNextPageHierarchyItemId = new List<uint>();
                for (int i = 0; i < hierarchyIdList.Count; i++)
                {
                    WriteNextPageHierarchyItemId.Add(hierarchyIdList[i]);
                    // 改行に印刷する項目にヒットした場合
                    if (m_cPrintSettingInfo.FeedPageGroupKindID == hierarchyIdList[i])
                    {
                        Nextflag = true;
                        break;
                    }
                }
                // 改行するのでID振りはスキップ
                if (Nextflag)
                {
                    // Only levels that appear as columns are added, stored as column indexes in
                    // hierarchy order.
                    foreach (uint unHierarchyItemId in WriteNextPageHierarchyItemId)
                    {
                        int id = m_unColumnIDList.IndexOf(unHierarchyItemId);
                        if (0 <= id)
                        {
                            m_IgnoreColumnList.Add((uint)id);
                        }
                    }

                    // 改頁位置を保持
                    for (int i2 = 0; i2 < m_IgnoreColumnList.Count; i2++)
                    {
                        // 改頁する項目の全行リスト
                        List<uint> WriteNextPageall = new List<uint>();

                        // Same start-row rule as the column mode, except that the extra rows for
                        // the TOP pattern come from the number of ignored columns. Example: grand
                        // total below, TOP pattern and two ignored columns start at 1 + 1 = 2.
                        uint row = (uint)(CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatListAllTotal ? 2 : 1);
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)//換算表示
                        {
                            row += (uint)(m_IgnoreColumnList.Count - 1);
                        }
                        while (row < m_unListRowCount)
                        {
                            // 書いた項目の上に同じ文字があったら次の文字の判定にうつる。
                            // 同じ文字と判定しない場合は次は出力を行なう
                            if (false == CImportHelper.ListIsSameDataOverheadCell(row, m_IgnoreColumnList[i2]))
                            {
                                // セルのレイアウト種別
                                uint row_level = 0;
                                CImportHelper.ELinesType CellDataType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                                // 行のタイプ・行のレベルを取得
                                if (true == CImportHelper.ListGetRowType(row, ref CellDataType, ref row_level) && CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL == CellDataType)
                                {
                                    // 計の行の場合
                                    uint Ortherhierarchy = 0;
                                    bool isExpanable = false;
                                    bool isOpened = false;
                                    //項目IDからExpandableかどうかを返す
                                    CImportHelper.ListIsExpandableCell(row, m_IgnoreColumnList[i2], ref Ortherhierarchy, ref isExpanable, ref isOpened);
                                    // Expandableでないか、Expandableしている場合
                                    if (!isExpanable || isOpened)
                                    {
                                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                                        {
                                            WriteNextPageall.Add(row - 1);
                                            row++;//換算行を飛ばす
                                        }
                                    }
                                    else
                                    {
                                        WriteNextPageall.Add(row - 1);
                                    }
                                }
                                else
                                {
                                    WriteNextPageall.Add(row - 1);
                                }

                            }
                            row++;
                        }

                        // When column mode already stored breaks for this column, the group breaks
                        // are appended to that list instead of adding a second entry under the
                        // same key.
                        if (m_cPrintSettingInfo.PageBreakList.ContainsKey(m_IgnoreColumnList[i2]))
                        {
                            m_cPrintSettingInfo.PageBreakList[m_IgnoreColumnList[i2]].AddRange(WriteNextPageall);
                        }
                        else
                        {
                            // ページ区切り位置を追加
                            m_cPrintSettingInfo.PageBreakList.Add(m_IgnoreColumnList[i2], WriteNextPageall);
                        }
                    }
                }
                else
                {
                    m_IgnoreColumnList.Clear();
                }
            }
            #endregion

            // 改行する列を選択した場合とページを分けて印刷する時
            // 改ページの行を削る処理
            m_IgnoreRowList.Clear();
            // With either page-feed mode, the grand total row is looked for at the last row when
            // it sits at the regular position, otherwise at row 0. If that row really is a
            // TOTALALL line, it goes into m_IgnoreRowList, so it never starts a page and is
            // skipped when drawing. Example: with 50 rows and a regular grand total, row 49 is
            // tested.
            if ((CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind ||
                CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == m_cPrintSettingInfo.FeedPageColumnKind))
            {
                // セルのレイアウト種別
                uint row_level = 0;
                CImportHelper.ELinesType CellDataType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                uint row = CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_ePatListAllTotal ? m_unListRowCount - 1 : 0;
                // 行のタイプ・行のレベルを取得
                if (true == CImportHelper.ListGetRowType(row, ref CellDataType, ref row_level))
                {
                    // 全社計の行の場合
                    if (CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL == CellDataType)
                    {
                        m_IgnoreRowList.Add(row);
                    }
                }

                // ページ数計算
                InitialPageBreak();
            }

            // The cell height restarts at 18 and grows by one data row height for each of the two
            // reference slots that meet three conditions: the slot exists, its target column is
            // displayed and not ignored, and its join position is at or below HSM_REFJOIN_RIGHT.
            // Example: with a row height of 18 and both references joined, the height is 18 + 18 +
            // 18 = 54.
            m_cPrintSettingInfo.CellHeight = 18;
            // 参照項目が存在し、結合されているかぎりはセルのデータ行が１行多くなる
            for (int i = 0; i < 2; i++)
            {
                if (CImportHelper.hsmGetRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, i) != 0)
                {
                    int TargetItemOrder = m_unColumnIDList.IndexOf(CImportHelper.hsmGetRefTargetItem(CImportHelper.ESumTable.SUMTABLE_LIST));
                    if (0 <= TargetItemOrder && !m_IgnoreColumnList.Contains((uint)TargetItemOrder))
                    {
                        CImportHelper.EJoinRefItem iPos = CImportHelper.hsmGetJointPosRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, i);
                        if ((uint)iPos <= (uint)CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT)
                        {
                            m_cPrintSettingInfo.CellHeight += m_nRowDataItemlHeight;
                        }
                    }
                }
            }
        }

        /// <summary>     
        /// 指定されたページで印刷すべき列データアイテムと行データアイテムの範囲を取得します。
        /// </summary>
        /// <param name="nPage">ページ数</param>
        /// <param name="cStartColumnPosition">開始列データアイテム位置</param>
        /// <param name="cEndColumnPosition">終了列データアイテム位置</param>
        /// <param name="cStartRowPosition">開始行データアイテム位置</param>
        /// <param name="cEndRowPosition">終了行データアイテム位置</param>
        /// <returns>true:取得成功　false:取得失敗</returns>
        private bool GetTargetRangeOfPage(int nPage,
                                         ref CListDataPosition cStartColumnPosition,
                                         ref CListDataPosition cEndColumnPosition,
                                         ref CListDataPosition cStartRowPosition,
                                         ref CListDataPosition cEndRowPosition)
        {
            // Returns false without touching the ranges when no pages were computed, for example
            // before any analysis or in chart-only mode.
            bool fRet = false;
            int nColPage = 0;
            int nRowPage = 0;
            if (0 == m_nColPageCount || 0 == m_nRowPageCount)
            {
                return fRet;
            }

            // When PrintDirection is true, pages are numbered across the column slices first; when
            // false, down the row slices first. Example with 3 column slices and 2 row slices,
            // page 4: true gives row slice 1, column slice 1; false gives column slice 2, row
            // slice 0.
            if (m_cPrintSettingInfo.PrintDirection)
            {
                nRowPage = nPage / m_nColPageCount;
                nColPage = nPage % m_nColPageCount;
            }
            else
            {
                nColPage = nPage / m_nRowPageCount;
                nRowPage = nPage % m_nRowPageCount;
            }

            // Each list holds slice starts followed by a closing boundary, so slice k covers
            // [list[k], list[k+1]). A page outside the grid, such as the chart page, fails this
            // test and returns false. The returned objects are the list entries themselves,
            // because CListDataPosition is a class.
            if (nColPage + 1 < m_ColomnCountOfPage.Count && nRowPage + 1 < m_RowCountOfPage.Count)
            {
                cStartColumnPosition = m_ColomnCountOfPage[nColPage];
                cEndColumnPosition = m_ColomnCountOfPage[nColPage + 1];
                cStartRowPosition = m_RowCountOfPage[nRowPage];
                cEndRowPosition = m_RowCountOfPage[nRowPage + 1];
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// ページ印刷の時の縦軸のページ数と横軸のページ数を設定する。
        /// </summary>
        /// <param name="nRowPageCount">横ページ数</param>
        /// <param name="nColPageCount">縦ページ数</param>
        /// <param name="nPrintScale">変更したカレントの印刷倍率</param>
        /// <param name="nAdjustRowPageCount">変更した横ページ数</param>
        /// <param name="nAdjustColPageCount">変更した縦ページ数</param>
        /// <returns>指定したページ数で印刷できる。:true</returns>
        public bool SetPrintPageCount(int nRowPageCount, int nColPageCount, out int nPrintScale, out int nAdjustRowPageCount, out int nAdjustColPageCount)
        {
            // Returns true when the current scale, at least 100, already fits the requested rows
            // and columns. Otherwise it analyses at 25 percent. If even that exceeds the request,
            // it returns false with the counts reached at 25 percent. If 25 percent fits, it
            // searches between the two scales for the largest whole percentage that fits, returns
            // it in nPrintScale and returns true.
            bool fRet = false;

            nAdjustRowPageCount = nRowPageCount;
            nAdjustColPageCount = nColPageCount;

            // Scales below 100 are raised to 100 in the settings themselves, so the first attempt
            // and the upper end of the search never go below 100.
            if (m_cPrintSettingInfo.PrintScale < 100)
            {
                // 印刷倍率の下限
                m_cPrintSettingInfo.PrintScale = 100;
            }
            nPrintScale = m_cPrintSettingInfo.PrintScale;
            PageAnalysis(nPrintScale);


            if (this.m_nColPageCount <= nColPageCount && this.m_nRowPageCount <= nRowPageCount && (this.m_nColPageCount * this.m_nRowPageCount) <= this.TotalPageCount)
            {
                return true;
            }
            // 印刷倍率を細かく調整しても指定ページで印刷できない時、最低限の印刷倍率でページ調整する。
            nPrintScale = 25;
            // 25 percent is the smallest scale this method ever tries; the search below only moves
            // between it and the starting scale.
            PageAnalysis(25);

            if (nColPageCount < m_nColPageCount || nRowPageCount < m_nRowPageCount || (this.m_nColPageCount * this.m_nRowPageCount) > this.TotalPageCount)
            {
                // 調整後の横ページと縦ページを設定
                nAdjustColPageCount = m_nColPageCount;
                nAdjustRowPageCount = m_nRowPageCount;

                // パンフレット印刷時2を追加したのでここで１を追加する。
                // 印刷倍率を小さくして印刷プロセス用ページ数を計算し、ユーザのページ数より多い場合以下の処理
                if (ViewPageCount != TotalPageCount)
                {
                    // One row page is added to the reported count whenever ViewPageCount differs
                    // from TotalPageCount, and false is returned with these adjusted counts.
                    nAdjustRowPageCount = nAdjustRowPageCount + 1;
                }
                return false;
            }
            else
            {
                // Bisection in which smallScale holds the larger percentage that does not fit and
                // bigScale the smaller one that does. Example starting at 100 and 25: 62 is tried;
                // if it fits, bigScale becomes 62 and 81 is tried; if 81 fails, smallScale becomes
                // 81. The loop stops when the two differ by 1 and returns bigScale. The page lists
                // afterwards match the last scale tried, which can be the failing neighbour.
                int smallScale = m_cPrintSettingInfo.PrintScale;
                int bigScale = 25;
                nPrintScale = (smallScale + bigScale) / 2;

                while (true)
                {
                    PageAnalysis(nPrintScale);
                    if (this.m_nColPageCount <= nColPageCount && this.m_nRowPageCount <= nRowPageCount && (this.m_nColPageCount * this.m_nRowPageCount) <= this.TotalPageCount)
                    {
                        bigScale = nPrintScale;
                    }
                    else
                    {
                        smallScale = nPrintScale;
                    }

                    // 印刷倍率が１パーセント以下になった時は同じ倍率を返す
                    // ここで導き出された印刷倍率は、PDF出力時に使うので必要な項目
                    if (1 == smallScale - bigScale)
                    {
                        nPrintScale = bigScale;
                        fRet = true;
                        break;
                    }
                    else
                    {
                        nPrintScale = (smallScale + bigScale) / 2;
                    }
                }
            }
            return fRet;
        }

        /// <summary>
        /// 印刷のイベント前に必要な情報の初期化を行います。
        /// </summary>
        /// <param name="nPrintScale">カレントの印刷倍率</param>
        public void Initial(int nPrintScale)
        {
            // 印刷倍率
            this.m_nPrintScale = nPrintScale;

            // A failed name read leaves the table with zero columns. DrawPreview and DrawPdf treat
            // that as no data and draw a message instead of the table.
            if (!InitListInfo())
            {
                // 列項目名が取得できない場合はデータ無しとして扱う
                this.m_unListColCount = 0;
            }
        }


        /// <summary>
        /// データ一覧表の列の幅を数値に合わせて調整する場合と数値に合わせずに大きな数値に合わせる
        /// 場合、デフォルトの大きさにする場合。
        /// </summary>
        public void AdjustWidth()
        {
            // DEFAULT restores the base widths through SetDefaultWidth, AUTO measures the data,
            // and any other setting leaves the current widths untouched.
            if (SCPrintCommon.EColumnWidthType.DEFAULT == m_cPrintSettingInfo.AutoSize)
            {
                SetDefaultWidth();
                return;
            }
            else if (SCPrintCommon.EColumnWidthType.AUTO == m_cPrintSettingInfo.AutoSize)
            {
                // The hidden form exists only to supply a Graphics for MeasureString, and both are
                // disposed when the block ends.
                using (Form form = new Form())
                {
                    using (Graphics g = form.CreateGraphics())
                    {
                        // The usable width is the paper edge that runs across the page: the width
                        // in portrait, the height in landscape. The left and right blanks,
                        // converted from millimetres, are then subtracted.
                        int maxLength = m_cPrintSettingInfo.PaperSize.Width;
                        if (m_cPrintSettingInfo.Landscape)
                        {
                            maxLength = m_cPrintSettingInfo.PaperSize.Height;
                        }

                        int maxLength2 = maxLength - SCdnaHOSCommon.ConvertMilimeterToPixcel(m_cPrintSettingInfo.BlankLeft + m_cPrintSettingInfo.BlankRight);

                        SizeF size;
                        // 列幅
                        List<int> unColumnLengthNoMargin = new List<int>();
                        // Each column starts at 0, so a column whose ID or longest string cannot
                        // be read is sized only by its header name in the next loop.
                        for (uint i = 0; i < m_unListColCount; i++)
                        {
                            unColumnLengthNoMargin.Add(0);
                        }
                        {
                            uint itemid = 0;
                            CImportHelper.EItemAtrb atrb = CImportHelper.EItemAtrb.HSM_ATRB_KEY;
                            IntPtr IntPtrTemp = IntPtr.Zero;
                            for (uint col = 0; col < m_unListColCount; col++)
                            {
                                // 列データセルのアイテムIDと属性を取得
                                if (CImportHelper.ListGetColItemId(col, ref itemid, ref atrb))
                                {
                                    // Reference columns get a fixed 100 pixels instead of a
                                    // measured width.
                                    if (atrb == CImportHelper.EItemAtrb.HSM_ATRB_REF)
                                    {
                                        unColumnLengthNoMargin[(int)col] = 100;//参照項目の場合、４XXX分確保する。
                                    }
                                    else
                                    {
                                        // The column's longest string is measured with the
                                        // column's font name at its unscaled size: the stored raw
                                        // size when the scale is not 100, otherwise the cell font
                                        // size, which at 100 equals it. Widths are therefore kept
                                        // at 100 percent, and PageAnalysis and the drawing code
                                        // apply the scale later.
                                        if (CImportHelper.hsmListGetMaxLengthString(col, out IntPtrTemp))
                                        {
                                            if (IntPtr.Zero != IntPtrTemp)
                                            {
                                                string str = Marshal.PtrToStringAnsi(IntPtrTemp);
                                                // サイズ計算にはピクセル単位を使う
                                                double fontsize = 0;
                                                if (m_nPrintScale != 100)
                                                {
                                                    fontsize = m_lstdfFontSize[(int)col];
                                                }
                                                else
                                                {
                                                    fontsize = m_ColumnDrawCellOfNETList[(int)col].CellFont.Size;
                                                }
                                                Font font = new Font(m_ColumnDrawCellOfNETList[(int)col].CellFont.Name, (float)fontsize);
                                                size = g.MeasureString(str, font);

                                                font.Dispose();
                                                // Fifteen pixels of padding are added and the sum is
                                                // truncated to an integer; for example, a
                                                // measurement of 84.6 gives 99.
                                                unColumnLengthNoMargin[(int)col] = (int)size.Width + 15;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // 既定値の列対応する項目名の文字数を記憶しておく。
                        // 列項目名の長さ
                        for (uint i = 0; i < m_ColumnItemNameList.Count; i++)
                        {
                            // A header name widens its column when it needs more room than the
                            // data, and every column is then capped at the usable paper width.
                            // Example: data width 99, name measuring 120 becomes 135, and with a
                            // usable width of 700 the column keeps 135.
                            String ItemString = m_ColumnItemNameList[(int)i];
                            // サイズ計算にはピクセル単位を使う
                            double fontsize = 0;
                            if (m_nPrintScale != 100)
                            {
                                fontsize = m_lstdfFontSize[(int)i];
                            }
                            else
                            {
                                fontsize = m_ColumnDrawCellOfNETList[(int)i].CellFont.Size;
                            }
                            Font font = new Font(m_ColumnDrawCellOfNETList[(int)i].CellFont.Name, (float)fontsize);
                            size = g.MeasureString(ItemString, font);
                            font.Dispose();
                            if (unColumnLengthNoMargin[(int)i] < size.Width + 15)
                            {
                                unColumnLengthNoMargin[(int)i] = (int)size.Width + 15;
                            }
                            if (maxLength2 < unColumnLengthNoMargin[(int)i])
                            {
                                unColumnLengthNoMargin[(int)i] = maxLength2;
                            }

                        }

                        // 印刷設定情報の列幅リストに列毎の情報を追加する。
                        for (int i = 0; i < unColumnLengthNoMargin.Count && i < m_cPrintSettingInfo.ListWidthMngr.ListWidth.Count; i++)
                        {
                            // Widths are copied position by position for as many entries as both
                            // lists share. This relies on ListWidthMngr being in column order, as
                            // InitListInfo built it.
                            m_cPrintSettingInfo.ListWidthMngr.ListWidth[i].Width = unColumnLengthNoMargin[i];
                        }
                    }
                }
            }
        }


        /// <summary>
        /// リスト数値とプリンタ用紙サイズなどから専用のページ区切りの位置を決める。<br />
        /// 出力用紙サイズを今回、Ａ３縦で出力する紙に設定したいので、
        /// これから調査する用紙サイズを引数に指定する。<br />
        /// </summary>
        /// <param name="nPrintScale">印刷倍率</param>
        /// <returns>プリンタドライバー情報の取得に失敗かの判定:ture 成功 false</returns>
        public bool PageAnalysis(int nPrintScale)
        {
            // Uses the settings' paper size; OutputPdf instead calls the two-argument overload
            // with the paper size stored by the previous analysis.
            return PageAnalysis(m_cPrintSettingInfo.PaperSize, nPrintScale);
        }

        /// <summary>
        ///  出力可能な印刷ページ数とリスト数値とプリンタ用紙サイズなどから専用のページ区切りの位置を決める。<br />
        ///  出力用紙サイズを今回、Ａ３縦で出力する紙に設定したいので、<br />
        ///  これから調査する用紙サイズを引数に指定する。<br />
        /// </summary>
        /// <param name="cPaperSize">出力用紙サイズ</param>
        /// <param name="nPrintScale">印刷倍率</param>
        public bool PageAnalysis(PaperSize cPaperSize, int nPrintScale)
        {
            // Stores the paper size and scale for later calls, then rebuilds everything
            // page-related in a fixed order. The order is: boundary lists, column widths from the
            // width manager, cells at the new scale, page-feed breaks and ignored columns, unit
            // conversion, and finally the column and row splits.
            this.m_cPaperSize.Height = cPaperSize.Height;
            this.m_cPaperSize.Width = cPaperSize.Width;
            m_nPrintScale = nPrintScale;

            // 列と行のデータアイテムのページ区切りリストをクリア
            m_ColomnCountOfPage.Clear();
            // 列の範囲を格納
            m_ColomnCountOfPage.Add(new CListDataPosition(0));
            // Row boundaries start at 1 when the grand total is on top and page feed by group is
            // on, so the grand total row is left out of the first page.
            m_RowCountOfPage.Clear();
            // 行の範囲を格納
            //上部全社計かつ改行
            m_RowCountOfPage.Add(new CListDataPosition((((CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatListAllTotal) &&
                (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind)) ? 1 : 0)));

            // The settings' width list is refilled from the width manager, so it always follows
            // the latest widths, including ones changed by assist-line drags.
            m_cPrintSettingInfo.ColumnWidthList.Clear();

            for (int i = 0; i < m_cPrintSettingInfo.ListWidthMngr.Count; i++)
            {
                m_cPrintSettingInfo.ColumnWidthList.Add(m_cPrintSettingInfo.ListWidthMngr.ListWidth[i].Width);
            }

            // 列情報のセットアップ
            InitCellInfo();

            // 「列、行で分けて印刷」か「列、行でまとめて印刷」が設定されているか調べて、専用のページ開始位置のリストを作成。
            PageAnalysis();

            // リナクス変換
            ListUnitConvert();

            // -1 means there is no chart page. In chart-only mode with a chart shown, both page
            // counts drop to 0, the boundary lists are emptied and the chart becomes page 0, so
            // GetTargetRangeOfPage refuses every page.
            m_nChartPage = -1;
            if (CImportHelper.EPrintChartType.PRINT_CHART_TYPE_CHART_ONLY == m_cPrintSettingInfo.PrintChartType_List && m_fIsShowChart)
            {
                m_nColPageCount = 0;
                m_nRowPageCount = 0;
                m_ColomnCountOfPage.Clear();
                m_RowCountOfPage.Clear();
                m_nChartPage = 0;
                return true;
            }

            // 用紙の高さ
            decimal nPrintHeight = m_nPageHeight - m_nBlankTop - m_nBlankBottom;
            // 用紙の幅
            decimal nPrintWidth = m_nPageWidth - m_nBlankLeft - m_nBlankRight;
            // 現在のページの幅
            decimal nCurrentPageWidth = 0;
            // データ一覧表の列最大幅
            m_cPrintSettingInfo.MaxRowWidth = 0;
            // A column that would overflow the printable width starts a new column slice. Example:
            // printable width 700 and scaled widths 300, 300, 300 give boundaries 0 and 2, then
            // the closing 3, so there are two slices, of two columns and one column. Ignored
            // columns take no space and start no slice, and the widest unscaled width among the
            // drawn columns is recorded.
            int nMaxColumnWidth = 0;

            #region 印刷エリアからはみ出る際のデータ一覧表の列の明確な区切りを求める
            for (uint unCol = 0; unCol < m_unListColCount; unCol++)
            {
                // 印刷対象か
                if (!m_IgnoreColumnList.Contains(unCol))
                {
                    // 印刷エリアからはみ出る場合
                    if (nPrintWidth < (nCurrentPageWidth + m_ColumnWidthList[(int)unCol] * m_nPrintScale / 100))
                    {
                        // 現ページのデータ一覧表の列の幅を初期化
                        nCurrentPageWidth = 0;
                        // 次ページのデータ一覧表の列位置を追加
                        m_ColomnCountOfPage.Add(new CListDataPosition((int)unCol));
                    }
                    // 現ページのデータ一覧表の列の幅をセット
                    nCurrentPageWidth += (m_ColumnWidthList[(int)unCol] * m_nPrintScale / 100);

                    // データ一覧表の列の幅が最大値の場合
                    // 最大値を更新
                    if (nMaxColumnWidth < m_ColumnWidthList[(int)unCol])
                        nMaxColumnWidth = m_ColumnWidthList[(int)unCol];

                }

            }
            // データ一覧表の列の幅が最大値をセット
            this.m_cPrintSettingInfo.MaxColumnWidth = nMaxColumnWidth;
            #endregion

            #region 印刷エリアからはみ出る際のデータ一覧表の行の明確な区切りを求める
            // Each page's height budget starts with the title height when a title or subtitle is
            // printed on every page or on the first page, plus the scaled column header height.
            // Every row then adds one scaled data row height.
            decimal nCurrentPageHeight = 0;
            // 表題の高さ
            decimal unTitleHeight = this.m_nTitleHeight;
            // データ一覧表のセルのサイズ
            decimal unCellDataHeight = (m_nRowDataItemlHeight * m_nPrintScale / 100);
            // 表題がある場合
            if (m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL || m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY
                || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY)
            {
                nCurrentPageHeight += unTitleHeight;
            }
            // データ一覧表の列項目名の高さ
            decimal unColumnItemHeight = (m_nColumnItemNameHeight * m_nPrintScale / 100);
            // These two maxima are stored unscaled, unlike the scaled heights used for splitting;
            // IsSetAssistLineWidth applies the scale to MaxColumnWidth itself.
            this.m_cPrintSettingInfo.MaxColumnItemHeight = m_nColumnItemNameHeight;
            this.m_cPrintSettingInfo.MaxCellHeight = m_nRowDataItemlHeight;
            // 現ページのデータ一覧表の行のエリアを縦軸で分ける
            nCurrentPageHeight += unColumnItemHeight;

            // 用紙サイズで次ページに移るようにセットする
            uint unRow = (CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatListAllTotal &&
                (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind ||
                 CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == m_cPrintSettingInfo.FeedPageColumnKind)) ? 1u : 0u;
            // When the grand total is on top and either page-feed mode is on, row 0 is skipped,
            // matching the ignored grand total row. A page breaks at a stored feed break, or when
            // the next row would overflow the printable height. Example without a title: height
            // 1000, header 30 and rows of 20 fit 48 rows, because 30 + 49 × 20 exceeds 1000.
            while (unRow < m_unListRowCount)
            {
                // 次ページに移る場合
                if (IsPageBreakRow(unRow) || nPrintHeight < (nCurrentPageHeight + unCellDataHeight))
                {
                    // 現ページのデータ一覧表の行の幅を初期化
                    nCurrentPageHeight = 0;
                    //行無視リスト(集計・統計)
                    while (true)
                    {
                        // Ignored rows, such as the grand total under page feed, are stepped over
                        // before the boundary is recorded, so no page starts on them.
                        if (!m_IgnoreRowList.Contains(unRow))
                        {
                            break;
                        }
                        unRow++;
                    }
                    // 次ページのデータ一覧表の行位置を追加
                    m_RowCountOfPage.Add(new CListDataPosition((int)unRow));

                    // 表題の高さを再度使用して、現ページの行のエリアを区切る
                    if (m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
                        || ((m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY)
                            && m_cPrintSettingInfo.PrintPosition))
                    {
                        // 表題がある場合
                        // 表題の高さで現ページの行のエリアを区切る
                        nCurrentPageHeight += unTitleHeight;
                    }

                    // 列オエリアの枠の高さを再度使用して、現ページの行のエリアを区切る
                    nCurrentPageHeight += unColumnItemHeight;
                }

                // 行のセルのサイズで現ページの行のエリアを区切る
                nCurrentPageHeight += unCellDataHeight;
                // After a break the new page starts from the header height, plus the title height
                // when the title repeats on every page, or when it is start-only with
                // PrintPosition set.
                unRow++;
            }

            // 最終ページは空白ページとして追加しない
            if (m_RowCountOfPage[m_RowCountOfPage.Count - 1].StartIndex != m_unListRowCount)
            {
                // 現ページのデータ一覧表の行位置をセット
                m_RowCountOfPage.Add(new CListDataPosition((int)m_unListRowCount));
            }
            #endregion

            // The column list gets its closing boundary here, and the row list got one just before
            // unless its last start already equals the row count. Each page count is the number of
            // boundaries minus one.
            this.m_ColomnCountOfPage.Add(new CListDataPosition((int)m_unListColCount));
            this.m_nColPageCount = this.m_ColomnCountOfPage.Count - 1;
            this.m_nRowPageCount = this.m_RowCountOfPage.Count - 1;

            // A table with no rows or no columns still yields a 1 × 1 grid, so one page is
            // produced to carry the no-data message.
            if (0 == this.m_nColPageCount || 0 == this.m_nRowPageCount)
            {
                // 何も出力されない場合もとりあえず１枚は印刷する
                this.m_nColPageCount = this.m_nRowPageCount = 1;
            }

            // With chart export the chart follows the grid, so its index equals TotalPageCount
            // minus one.
            if (CImportHelper.EPrintChartType.PRINT_CHART_TYPE_EXPORT == m_cPrintSettingInfo.PrintChartType_List && m_fIsShowChart)
            {
                m_nChartPage = m_nColPageCount * m_nRowPageCount;
            }

            return true;
        }

        /// <summary>
        /// プレビューとプリンタ印刷共通の描画処理を処理します。<br />
        /// </summary>
        /// <param name="g">Graphicsインスタンス</param>
        /// <param name="nStartX">列項目名文字列開始X座標</param>
        /// <param name="nStartY">列項目名文字列開始Y座標</param>
        /// <param name="cStartColumnPosition">開始列データアイテム位置</param>
        /// <param name="cEndColumnPosition">終了列データアイテム位置</param>
        private void DrawColumnItemName(Graphics g,
                                          int nStartX,
                                          int nStartY,
                                          CListDataPosition cStartColumnPosition,
                                          CListDataPosition cEndColumnPosition)
        {
            // Header cells run left to right across the slice. Ignored columns are skipped without
            // advancing X, so the remaining headers close up the same way the data cells do in
            // DrawPreview.
            SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();

            // 行の高さ
            cdrawArea.Height = m_nColumnItemNameHeight * m_nPrintScale / 100;
            // 印刷描画の左隅を合わせる
            cdrawArea.X = nStartX;
            // 印刷描画の左上を合わせる
            cdrawArea.Y = nStartY;

            // 開始列から終了列までの列を見ていく
            for (int colIdx = cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
            {
                // 無視フラグの立った列はスキップする
                if (m_IgnoreColumnList.Contains((uint)colIdx))
                {
                    continue;
                }

                // 列幅
                cdrawArea.Width = m_ColumnWidthList[colIdx] * m_nPrintScale / 100;
                // Header cells use the default cell font scaled by the print scale, not the
                // per-column display font that the data cells use.
                CDrawCellOfNET cColumnItemName = new CDrawCellOfNET();
                // フォントサイズ
                cColumnItemName.CellFont = new Font(cColumnItemName.CellFont.Name, cColumnItemName.CellFont.Size * m_nPrintScale / 100);
                cColumnItemName.SetDefault();
                // 描画範囲
                cColumnItemName.Rectangle = cdrawArea;
                // 描画内容
                cColumnItemName.CellText = m_ColumnItemNameList[colIdx];

                // 描画色
                switch (this.m_unColumnAttrList[colIdx])
                {
                    // The header colour shows the column kind: NUMBER, BUTTON and REFERENCE each
                    // have their own colour, and DEFAULT keeps the colour set by SetDefault.
                    case CImportHelper.EDataAttribute.DATA_ATR_NUMBER:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListButtomItemColor;
                        break;
                    case CImportHelper.EDataAttribute.DATA_ATR_BUTTON:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListSumItemColor;
                        break;
                    case CImportHelper.EDataAttribute.DATA_ATR_REFERENCE:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListRefItemColor;
                        break;
                }

                // 中央揃え
                cColumnItemName.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                // 中央揃え
                cColumnItemName.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;

                // 線の指定で文字を納める
                cColumnItemName.AutoLineFeed = CImportHelper.ListGetFlagShowItemDoubleLine() ? SCdnaHOSCommon.EAutoLineFeed.TRUE : SCdnaHOSCommon.EAutoLineFeed.FALSE;

                //描画
                cColumnItemName.DrawCell(g);

                // 横軸位置を変更
                cdrawArea.X += m_ColumnWidthList[colIdx] * m_nPrintScale / 100;

            }
        }

        /// <summary>
        /// プレビューとプリンタ印刷共通の描画処理を処理します。
        /// </summary>
        /// <param name="cnForm">CnFormインスタンス</param>
        /// <param name="nStartX">列項目名文字列開始X座標</param>
        /// <param name="nStartY">列項目名文字列開始Y座標</param>
        /// <param name="cStartColumnPosition">開始列データアイテム位置</param>
        /// <param name="cEndColumnPosition">終了列データアイテム位置</param>
        private void DrawColumnItemName(Hos.CnDraw.CnForm cnForm,
                                          int nStartX,
                                          int nStartY,
                                          CListDataPosition cStartColumnPosition,
                                          CListDataPosition cEndColumnPosition)
        {
            // This is the PDF counterpart of the Graphics overload. The height is converted from
            // 100 times the pixel height and truncated to an integer before scaling, and widths
            // come from m_PdfColumnWidthList instead of m_ColumnWidthList.
            SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();

            // 行の高さ
            cdrawArea.Height = (int)SCdnaHOSCommon.ConvertPixcelToMilimeter(m_nColumnItemNameHeight * 100) * m_nPrintScale / 100;
            // 印刷描画の左隅を合わせる
            cdrawArea.X = nStartX;
            // 印刷描画の左上を合わせる
            cdrawArea.Y = nStartY;

            // 開始列から終了列までの列を見ていく
            for (int colIdx = cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
            {
                // 無視フラグの立った列はスキップする
                if (m_IgnoreColumnList.Contains((uint)colIdx))
                {
                    continue;
                }

                // 列幅
                cdrawArea.Width = m_PdfColumnWidthList[colIdx] * m_nPrintScale / 100;
                CDrawCellOfHOS cColumnItemName = new CDrawCellOfHOS();
                // フォントサイズ
                cColumnItemName.CellFont = new Font(cColumnItemName.CellFont.Name, cColumnItemName.CellFont.Size * m_nPrintScale / 100);
                cColumnItemName.SetDefault();
                // 描画範囲
                cColumnItemName.Rectangle = cdrawArea;
                // 描画内容
                cColumnItemName.CellText = m_ColumnItemNameList[colIdx];

                // 描画色
                switch (this.m_unColumnAttrList[colIdx])
                {
                    case CImportHelper.EDataAttribute.DATA_ATR_NUMBER:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListButtomItemColor;
                        break;
                    case CImportHelper.EDataAttribute.DATA_ATR_BUTTON:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListSumItemColor;
                        break;
                    case CImportHelper.EDataAttribute.DATA_ATR_REFERENCE:
                        cColumnItemName.CellBackColor = SCOutputCommon.ListRefItemColor;
                        break;
                }

                // 中央揃え
                cColumnItemName.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                // 中央揃え
                cColumnItemName.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;

                // 線の指定で文字を納める
                cColumnItemName.AutoLineFeed = CImportHelper.ListGetFlagShowItemDoubleLine() ? SCdnaHOSCommon.EAutoLineFeed.TRUE : SCdnaHOSCommon.EAutoLineFeed.FALSE;

                //描画
                cColumnItemName.DrawCell(cnForm);

                // 横軸位置を変更
                cdrawArea.X += m_PdfColumnWidthList[colIdx] * m_nPrintScale / 100;

            }
        }

        /// <summary>
        /// プレビュー描画を処理します。<br />
        /// </summary>
        /// <param name="g">プレビューウィンドウのグラフィックインスタンス</param>
        /// <param name="nPage">印刷ページ</param>
        /// <returns>正常終了:true</returns>
        public bool DrawPreview(Graphics g, int nPage)
        {
            // 描画用範囲初期化
            CListDataPosition cStartColumnPosition = new CListDataPosition();
            CListDataPosition cEndColumnPosition = new CListDataPosition();
            CListDataPosition cStartRowPosition = new CListDataPosition();
            CListDataPosition cEndRowPosition = new CListDataPosition();

            // プリントプロセスのときは、上下左右１ミリ開けるけどヘッダーフッターは１自前なので上下のみ無視する
            int BackupCopyHeadHeight = m_nHeaderHeight;
            // The margin fields are saved because printer output shifts them for this page. The
            // finally block restores them, so the next page starts again from the unshifted
            // values.
            int BackupCopyFootHeight = m_nFooterHeight;
            int BackupCopyBlankTop = m_nBlankTop;
            int BackupCopyBlankBottom = m_nBlankBottom;
            int BackupCopyBlankLeft = m_nBlankLeft;
            int BackupCopyBlankRight = m_nBlankRight;
            try
            {
                // 印刷位置調整
                int HardMarginX = 0;
                int HardMarginY = 0;

                // In preview, the hard margins are passed to the drawing calls as an offset. For
                // the printer, the header and top blank shrink by HardMarginY while the footer and
                // bottom blank grow by it, and left and right move by HardMarginX, shifting the
                // layout up and left. Example: a top blank of 40 and a hard margin of 10 draw the
                // table from 30.
                if (SCPrintCommon.EProcessKind.PREVIEW == m_cPrintSettingInfo.ProcessKind)
                {
                    // 印刷オフセット情報の追加
                    HardMarginX = m_cPrintSettingInfo.HardMarginX;
                    HardMarginY = m_cPrintSettingInfo.HardMarginY;
                }
                else
                {
                    m_nHeaderHeight -= m_cPrintSettingInfo.HardMarginY;
                    m_nFooterHeight += m_cPrintSettingInfo.HardMarginY;

                    m_nBlankTop -= m_cPrintSettingInfo.HardMarginY;
                    m_nBlankBottom += m_cPrintSettingInfo.HardMarginY;
                    m_nBlankLeft -= m_cPrintSettingInfo.HardMarginX;
                    m_nBlankRight += m_cPrintSettingInfo.HardMarginX;
                }

                // データ一覧表がない場合はメッセージを印刷
                if (0 == m_unListColCount || 0 == m_unListRowCount)
                {
                    // With no columns or no rows, one message cell is centred in the printable
                    // area and the method returns true without drawing a header or footer.
                    CDrawCellOfNET cell = new CDrawCellOfNET();
                    cell.CellText = ERROR_ZERO_DATA;
                    SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();
                    cdrawArea.X = m_nBlankLeft;
                    cdrawArea.Y = m_nBlankTop;
                    cdrawArea.Width = m_nPageWidth - m_nBlankLeft - m_nBlankRight;
                    cdrawArea.Height = m_nPageHeight - m_nBlankTop - m_nBlankBottom;
                    cell.Rectangle = cdrawArea;
                    cell.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    cell.DrawFront(g);

                    return true;
                }

                // The chart page is drawn by DrawChart, using delegates taken from the shared
                // chart manager instance. Like the header call below, it receives a flag saying
                // whether this is the last page.
                if (nPage == m_nChartPage)
                {
                    CChartMngrNoWindow cChartMngr = CChartMngrNoWindow.GetInstance(false);
                    dGetChartSize rtnSize = cChartMngr.GetListChartSize;
                    dSetChartSize setSize = cChartMngr.SetListChartSize;
                    dDrawChart drwChart = cChartMngr.DrawListChart;
                    dSaveChartImageTo saveImg = cChartMngr.SaveListChartImageTo;
                    // The last-page test compares against TotalPageCount - 1, which in chart
                    // export mode is the chart page itself.
                    return DrawChart(g, nPage, (nPage == TotalPageCount - 1), m_nBlankLeft, HardMarginY,rtnSize,setSize,drwChart,saveImg);
                }

                // データ一覧表の印刷を行うＸ軸の範囲と印刷を行うＹ軸の範囲を取得
                // nPage = 0 ～ TotalPageCount
                // nPage == TotalPageCount -1 は最後の印刷ページの時
                if (GetTargetRangeOfPage(nPage, ref cStartColumnPosition, ref cEndColumnPosition, ref cStartRowPosition, ref cEndRowPosition))
                {
                    // ハードマージンを反映させた変換
                    DrawHardMargin(g, HardMarginX, HardMarginY);

                    // ヘッダ描画
                    DrawHeader(g, nPage, (nPage == TotalPageCount - 1), m_nBlankLeft, HardMarginY, m_nHeaderHeight - HardMarginY, (m_nPageWidth - m_nBlankLeft - m_nBlankRight));

                    // データ一覧表のセルサイズ
                    SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();

                    // 行の高さ
                    cdrawArea.Height = (m_nRowDataItemlHeight * m_nPrintScale / 100);
                    // 印刷描画の左隅を合わせる
                    cdrawArea.X = 0;
                    // 印刷描画の左上を合わせる
                    cdrawArea.Y = m_nBlankTop;
                    // 帳票見出しの列エリア位置の微調整
                    int unTitleAdjustPosition = 18 * m_nPrintScale / 100;
                    // データ一覧表の列項目名エリアの高さ
                    int unColumnItemHeight = m_nColumnItemNameHeight * m_nPrintScale / 100;
                    // データ一覧表の行のエリアの高さ
                    int unRowItemHeight = m_nRowDataItemlHeight * m_nPrintScale / 100;

                    // 表題描画位置をセットして、用紙の中央から少し上に印刷するとき
                    int unCenterPrintPosition = DrawTitle(g, cStartRowPosition.StartIndex == 0, cStartColumnPosition.StartIndex == 0);

                    // 現在の印刷範囲から用紙の中央に印刷するので開始位置を調整する。
                    int unStartX = 0;
                    // 表題描画時に用紙の中央に印刷座標が変更される場合
                    if (m_cPrintSettingInfo.CenteringH)
                    {
                        // Horizontal centring sums the scaled widths of the slice's drawn columns
                        // and splits the leftover width equally on both sides. Example: page width
                        // 800, blanks of 50 each and columns totalling 500 give an offset of (800
                        // - 100 - 500) / 2 = 100.
                        int unTotalColumnWidth = 0;
                        // 開始列から終了列までを見て、印刷対象でない列を引いていく。
                        for (int colIdx = cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
                        {
                            if (false == m_IgnoreColumnList.Contains((uint)colIdx))
                            {
                                // 開始列から終了列までのサイズを格納
                                unTotalColumnWidth += m_ColumnWidthList[colIdx] * m_nPrintScale / 100;
                            }
                        }
                        // 中央から少し上を追加
                        unStartX = (m_nPageWidth - m_nBlankLeft - m_nBlankRight - unTotalColumnWidth) / 2;
                    }

                    // Vertical centring counts the header plus every row of the slice, ignored
                    // rows included, and subtracts the title offset. The result is kept in
                    // m_nVerticalCentering, reset to 0 on each page, for the assist lines drawn at
                    // the end.
                    int unCenterPrintY = 0;
                    m_nVerticalCentering = 0;
                    if (m_cPrintSettingInfo.CenteringV)
                    {
                        int unPrintArea = unColumnItemHeight + unRowItemHeight * (cEndRowPosition.StartIndex - cStartRowPosition.StartIndex);
                        unCenterPrintY = (m_nPageHeight - m_nBlankTop - m_nBlankBottom - unCenterPrintPosition - unPrintArea) / 2;
                        m_nVerticalCentering = unCenterPrintY;
                    }

                    //文字探し用
                    CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;//不明な値や、取得に失敗した時は中央
                    // These variables are passed by ref into every lookup, so each call starts
                    // from whatever the previous cell left. LineType in particular can carry over
                    // from one cell to the next.
                    string linedata = string.Empty;
                    Color backcolor = Color.White;
                    CImportHelper.ELinesType LineType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

                    // 改頁ヘッダ描画
                    if (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind)
                    {
                        //概念毎の集計フラグ
                        bool isTotalCpt = m_RowTotalList.Contains((uint)cStartRowPosition.StartIndex);
                        // In group mode, the values of the ignored columns at the page's first row
                        // are joined with " - ", for example "East - Tokyo". The result is printed
                        // 18 × scale / 100 above the column header.
                        string strTop = string.Empty;
                        //改ページを行う項目で文字探し
                        foreach (uint cItem in m_IgnoreColumnList)
                        {
                            // Ignored columns whose index lies beyond the name list are left out
                            // of the joined text.
                            if (cItem < m_ColumnItemNameList.Count)
                            {
                                if (0 < strTop.Length)
                                {
                                    strTop += " - ";
                                }

                                // In the TOP pattern, a level whose next level hides totals clears
                                // the total-row flag for this lookup.
                                bool hitRowTotalVisible = true;
                                if (m_RowTotalVisibleList.ContainsKey((int)cItem) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                                {
                                    hitRowTotalVisible = m_RowTotalVisibleList[(int)cItem];
                                }
                                // 描画情報取得
                                if (SCOutputCommon.ListGetColDataStringAndColor((uint)cStartRowPosition.StartIndex, cItem, isTotalCpt && hitRowTotalVisible, false, out linedata, ref eAlign, ref backcolor, ref LineType))
                                {
                                    // The first lookup only decides whether a value exists. The
                                    // text actually appended comes from this second lookup, made
                                    // without the total-row flag.
                                    SCOutputCommon.ListGetColDataStringAndColor((uint)cStartRowPosition.StartIndex, cItem, false, false, out linedata, ref eAlign, ref backcolor, ref LineType);
                                    strTop += linedata;
                                }
                            }
                        }
                        // The group header spans the whole printable width, uses the default font
                        // scaled by the print scale, and is as tall as one data row.
                        CDrawCellOfNET cCell = new CDrawCellOfNET();
                        cCell.CellFont = new Font(cCell.CellFont.Name, cCell.CellFont.Size * m_nPrintScale / 100);
                        cCell.CellText = strTop;
                        cCell.Rectangle.X = m_nBlankLeft + unStartX;
                        // Placed at the same centring offsets as the column header, but
                        // unTitleAdjustPosition higher, so it sits directly above it.
                        cCell.Rectangle.Y = cdrawArea.Y + unCenterPrintPosition + unCenterPrintY - unTitleAdjustPosition;
                        cCell.Rectangle.Height = cdrawArea.Height;
                        cCell.Rectangle.Width = m_nPageWidth - m_nBlankLeft - m_nBlankRight;
                        // 描画
                        cCell.DrawFront(g);
                    }

                    // 列データ項目名描画
                    DrawColumnItemName(g, m_nBlankLeft + unStartX, cdrawArea.Y + unCenterPrintPosition + unCenterPrintY, cStartColumnPosition, cEndColumnPosition);

                    // データ一覧表のセルサイズの左上を合わせる
                    int cBasPositionX = m_nBlankLeft + unStartX;

                    // データ一覧行のセルサイズの高さを調整
                    cdrawArea.Y = m_nBlankTop + unCenterPrintPosition + unCenterPrintY + unColumnItemHeight;
                    // 省略印刷の文字ならば表示しない
                    bool fOmitMove = (m_cPrintSettingInfo.OmitRepeatedDataListKind == CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO) ? true : false;

                    // Counts the cells drawn in a row. After the loop it holds the count for the
                    // last row, which DrawBlankLine uses to place the column assist lines.
                    int DrawColumnCnt = 0;
                    // 開始行から終了行までの行を見ていく
                    for (uint rowIdx = (uint)cStartRowPosition.StartIndex; rowIdx < cEndRowPosition.StartIndex; ++rowIdx)
                    {
                        //「列、行で分けて印刷」か「列、行でまとめて印刷」改頁行のタイトルを見て折り返しを行わない
                        if ((CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind ||
                            CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == m_cPrintSettingInfo.FeedPageColumnKind) && m_IgnoreRowList.Contains(rowIdx))
                        {
                            // Ignored rows are skipped without moving Y, so the rows after the
                            // grand total close up and no gap is left.
                            continue;
                        }

                        //条件付きでセルを装飾するテーブル
                        uint EmphasisDataNo = 0;
                        // A row-level conditional format first paints one emphasis rectangle
                        // across all drawn columns of the slice. The cells on top are then drawn
                        // with DrawBack and DrawFront, and their own back and frame colours are
                        // not set.
                        bool isEmphasis = CImportHelper.ListGetHitConditionalFormatForRow(rowIdx, ref EmphasisDataNo);
                        if (isEmphasis)
                        {                            
                            // データ一覧表の行を印刷エリアに収めるか調整する
                            // 開始列から終了列までの列幅の算出
                            int unItemLength = 0;
                            for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
                            {
                                if (false == m_IgnoreColumnList.Contains(colIdx))
                                {
                                    unItemLength += this.m_ColumnWidthList[(int)colIdx] * m_nPrintScale / 100;
                                }
                            }
                            //データ一覧表のセルサイズ
                            SCdnaHOSCommon.CRectangle EmphasisArea = new SCdnaHOSCommon.CRectangle();

                            // カレッジ描画位置
                            EmphasisArea.X = cBasPositionX;
                            // The rectangle starts at the table's left edge, including the
                            // centring offset, and is one row high.
                            EmphasisArea.Y = cdrawArea.Y;
                            // 印刷エリアの調整
                            EmphasisArea.Width = unItemLength;
                            EmphasisArea.Height = cdrawArea.Height;

                            CDrawCellOfNET columnCellData = new CDrawCellOfNET();
                            columnCellData.SetDefault();
                            columnCellData.Rectangle = EmphasisArea;

                            //条件付き網掛け。見つかっていたらスタイルセット
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo))
                            {
                                // The text colour is recalculated from the fill unless it is red
                                // on a non-red fill. Red text therefore survives on any fill
                                // except red.
                                columnCellData.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo));
                                //網掛け背景色で文字色を自動補正
                                if (columnCellData.CellTextColor.ToArgb() != Color.Red.ToArgb() || columnCellData.CellTextColor.ToArgb() == columnCellData.CellEmphasisBackColor.ToArgb())
                                {
                                    columnCellData.CellTextColor = CCommon.ColorFromBackColor(columnCellData.CellEmphasisBackColor, true);
                                }
                            }
                            if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo))
                            {
                                columnCellData.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo));
                            }

                            columnCellData.CellEmphasisVisible = true;

                            columnCellData.DrawRowEmphasis(g);

                        }
                        

                        // 行の下地の強調を条件付き強調で設定されているか
                        bool isRowEmphasize = false;
                        // 下地
                        uint hierarchyId = 0;
                        // The row counts as collapsed when any cell of the slice, ignored columns
                        // included, is expandable and not opened. That suppresses the total colour
                        // for TOTAL lines further down.
                        bool hierarchyActive = false;
                        bool hierarchyOpened = false;
                        for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; colIdx++)
                        {
                            // hierarchyActive receives the expandable flag and hierarchyOpened the
                            // opened flag; the level ID is not used here.
                            if (CImportHelper.ListIsExpandableCell(rowIdx, colIdx, ref hierarchyId, ref hierarchyActive, ref hierarchyOpened))
                            {
                                if (hierarchyActive == true && hierarchyOpened == false)
                                {
                                    isRowEmphasize = true;
                                    break;
                                }
                            }
                        }

                        // 印刷対象に選択された行の計エリアか
                        bool isTotalRow = m_RowTotalList.Contains(rowIdx);

                        // データ一覧表の行を印刷エリアに収めるか調整する
                        // 次ページにもっていかない
                        cdrawArea.X = cBasPositionX;

                        DrawColumnCnt = 0;
                        // 開始列から終了列までの列を見ていく                                 
                        for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; colIdx++)
                        {
                            // 改行を行う項目の場合、ペイントを行わない
                            if (m_IgnoreColumnList.Contains(colIdx))
                            {
                                continue;
                            }

                            // データ一覧表のセルサイズ横幅
                            cdrawArea.Width = m_ColumnWidthList[(int)colIdx] * m_nPrintScale / 100;

                            // データ一覧表のセルの準備。
                            CDrawCellOfNET cell = m_ColumnDrawCellOfNETList[(int)colIdx];
                            // The column's cell object from InitCellInfo is reused for every row,
                            // with SetDefault called before each use, so the column's font and
                            // alignment live on that one object.
                            cell.SetDefault();

                            // 描画範囲
                            cell.Rectangle = cdrawArea;

                            // In the TOP pattern, a column whose next hierarchy level hides totals
                            // is looked up without the total-row flag.
                            bool hitRowTotalVisible = true;
                            if (m_RowTotalVisibleList.ContainsKey((int)colIdx) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                            {
                                hitRowTotalVisible = m_RowTotalVisibleList[(int)colIdx];
                            }

                            // 描画情報取得
                            uint refSumId = CImportHelper.hsmGetListManyRefBtnClsId(colIdx);
                            // reftargetID is the display position of the reference item tied to
                            // this column, or -1 when that item is not displayed. The two join
                            // positions are handed to GetReferAddString.
                            int reftargetID = m_unColumnIDList.IndexOf(refSumId);
                            CImportHelper.EJoinRefItem reflinePos0 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 0, refSumId);
                            CImportHelper.EJoinRefItem reflinePos1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 1, refSumId);

                            // With repeated-value omission on, the first row of each page is
                            // fetched without omission, so values carried over from the previous
                            // page reappear at its top.
                            if (SCOutputCommon.ListGetColDataStringAndColor(rowIdx, colIdx, isTotalRow && hitRowTotalVisible, (int)rowIdx == cStartRowPosition.StartIndex ? false : fOmitMove, out linedata, ref eAlign, ref backcolor, ref LineType))
                            {
                                //並列計表示盛りだくさんモードで
                                if (CImportHelper.ListIsSameDataOverheadCell(rowIdx, colIdx) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList
                                    && isTotalRow && !hitRowTotalVisible)
                                {
                                    // In the TOP pattern, a total row whose column hides totals is
                                    // blanked when its value repeats the row above.
                                    linedata = string.Empty;
                                }

                                //参照項目が先頭かつ値があるならば
                                if (reftargetID == colIdx && linedata != string.Empty)
                                {
                                    //非集合か換算表示ならば
                                    if (!isTotalRow || CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                                    {
                                        // For the reference target column, when it has a value,
                                        // lies in a non-total row or the TOP pattern, and is not
                                        // the grand total line, GetReferAddString combines the
                                        // text with the neighbouring item values.
                                        string strToPrevItemValue, strToBeforeItemValue;
                                        //全計以外で前後の項目の集合行が非換算ならば
                                        if (LineType != CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL && SCOutputCommon.ListGetColRefDataString(rowIdx, colIdx, out strToPrevItemValue, out strToBeforeItemValue))
                                        {
                                            //前方文字付加
                                            linedata = SCOutputCommon.GetReferAddString(linedata, strToPrevItemValue, strToBeforeItemValue, reflinePos0, reflinePos1);
                                        }
                                    }

                                }

                                //改行を行う時
                                if (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind)
                                {
                                    // In group mode, the column whose index equals the number of
                                    // ignored columns takes the first non-empty value from the
                                    // ignored columns, on a total row whose own text is empty.
                                    // When the ignored columns are 0 to n-1 this is the first
                                    // shown column; for example, ignored {0, 1} make column 2 the
                                    // target.
                                    if (m_IgnoreColumnList.Count == colIdx)
                                    {
                                        if (linedata == string.Empty)
                                        {
                                            if (isTotalRow)
                                            {
                                                foreach (uint ignroreID in m_IgnoreColumnList)
                                                {
                                                    SCOutputCommon.ListGetColDataStringAndColor(rowIdx, ignroreID, isTotalRow && hitRowTotalVisible, (int)rowIdx == cStartRowPosition.StartIndex ? false : fOmitMove, out linedata, ref eAlign, ref backcolor, ref LineType);
                                                    //非空白ならば処理終了
                                                    if (!string.IsNullOrEmpty(linedata))
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }


                                //描画情報を戻す
                                cell.CellText = linedata;
                                // The text colour comes from the colour returned by the lookup.
                                // When the lookup fails, neither text nor colour is assigned for
                                // this row.
                                cell.CellTextColor = backcolor;
                            }

                            //網掛けテーブル
                            uint EmphasisDataNo_ = 0;
                            // A cell hit by a row or sum-value conditional format gets italic and
                            // bold from that format, plus back and frame colours only when no
                            // row-wide emphasis was drawn. Without a hit, total rows that are not
                            // collapsed, and rows in the total list, get the total colour, and
                            // grand total lines get the grand total colour.
                            if (CImportHelper.ListGetHitConditionalFormatForRow(rowIdx, ref EmphasisDataNo_) || CImportHelper.ListGetHitConditionalFormatForSumValueCell(rowIdx, colIdx, ref EmphasisDataNo_))
                            {

                                //条件付き網掛け。見つかっていたらスタイルセット
                                cell.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                                cell.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;

                                //塗りつぶしが無ければ
                                //全体
                                if (!isEmphasis && CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_))
                                {
                                    cell.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_));
                                    //網掛け背景色で文字色を自動補正
                                    if (cell.CellTextColor.ToArgb() != Color.Red.ToArgb() || cell.CellTextColor.ToArgb() == cell.CellEmphasisBackColor.ToArgb())
                                    {
                                        cell.CellTextColor = CCommon.ColorFromBackColor(cell.CellEmphasisBackColor, true);
                                    }
                                }
                                if (!isEmphasis && CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_))
                                {
                                    cell.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_));
                                }
                                cell.CellEmphasisVisible = true;
                            }
                            else if ((!isRowEmphasize && LineType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL) || isTotalRow)
                            {
                                //文字色が取得できているか、計の文字色
                                cell.CellBackColor = CCommon.GetTotalColor(Color.White);
                            }
                            else if (LineType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
                            {
                                //全計の文字色
                                cell.CellBackColor = CCommon.GetALLTotalColor(Color.White);
                            }
                            // データ一覧表のセルサイズ
                            //描画
                            
                            if (isEmphasis)
                            {
                                // Rows that have row-wide emphasis draw background and text in
                                // separate calls; all other rows draw the cell in one DrawCell
                                // call.
                                cell.DrawBack(g);
                                cell.DrawFront(g);
                            }
                            else //網掛け無しなら
                            {
                                cell.DrawCell(g);
                            }
                            

                            // 横軸位置を変更
                            cdrawArea.X += m_ColumnWidthList[(int)colIdx] * m_nPrintScale / 100;

                            DrawColumnCnt++;
                        }
                        // 縦軸位置を変更
                        // 行の高さ加算する。I：下寄せ対応板
                        cdrawArea.Y += cdrawArea.Height;
                    }

                    // フッタ描画
                    DrawFooter(g, nPage, m_nBlankLeft, m_nPageHeight - m_nFooterHeight, m_nFooterHeight - HardMarginY, (m_nPageWidth - m_nBlankLeft - m_nBlankRight));

                    // 開始列時に改頁を行う項目をスキップする。
                    int startCol = cStartColumnPosition.StartIndex;
                    // The assist lines start from the first column of the slice that is not
                    // ignored.
                    while (m_IgnoreColumnList.Contains((uint)startCol))
                    {
                        ++startCol;
                    }

                    // 印刷範囲の外枠線
                    DrawBlankLine(g, m_nBlankLeft + unStartX, startCol, DrawColumnCnt);

                    // The horizontal assist lines use the same vertical centring offset as the
                    // table, so they line up with it.
                    DrawSpacingAdditionalLine(g, nPage, m_nBlankTop + m_nVerticalCentering, startCol, DrawColumnCnt);
                }
            }
            finally
            {
                // プリント時は画面補正前を戻す。
                if (SCPrintCommon.EProcessKind.PREVIEW != m_cPrintSettingInfo.ProcessKind)
                {
                    // Runs even when drawing throws, and only in print mode, because preview never
                    // shifted the fields.
                    m_nHeaderHeight = BackupCopyHeadHeight;
                    m_nFooterHeight = BackupCopyFootHeight;
                    m_nBlankTop = BackupCopyBlankTop;
                    m_nBlankBottom = BackupCopyBlankBottom;
                    m_nBlankLeft = BackupCopyBlankLeft;
                    m_nBlankRight = BackupCopyBlankRight;
                }
            }
            // Returns true also when the page had no range and nothing was drawn.
            return true;
        }

        /// <summary>
        /// 印刷範囲の外枠線を描画。
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="nStartX">開始X</param>
        /// <param name="nStartIndex">開始列</param>
        /// <param name="nColumnCount">表示列数</param>
        private void DrawBlankLine(Graphics g, int nStartX, int nStartIndex, int nColumnCount)
        {
            // 補助罫線表示をして
            // プリントプロセス時ではない
            if (IsDrawBlankLine && SCPrintCommon.EProcessKind.PREVIEW == m_cPrintSettingInfo.ProcessKind)
            {
                // 補助罫線座標記憶
                m_HorizentalAssistLinePosition.Clear();
                // Runs only in preview with assist lines enabled. Each call clears and refills the
                // stored line positions, so they always describe the last page drawn.
                m_VerticalAssistLinePosition.Clear();
                m_ColumnAssistLinePosition.Clear();

                m_nAssistStartIndex = nStartIndex;

                using (Brush brush = new SolidBrush(Color.Black))
                {
                    using (Pen pen = new Pen(brush, 0.01f))
                    {
                        // Column lines are drawn at the right edge of each drawn column. Example:
                        // start X 100 and widths 50 and 80 at scale 100 give lines at 150 and 230.
                        int lineX = nStartX;

                        #region 縦の補助罫線を表示
                        Point point1 = new Point(lineX, 0);
                        Point point2 = new Point(lineX, m_nPageHeight);

                        // 列数の文だけ補助罫線を表示
                        for (int colIdx = nStartIndex; colIdx < nStartIndex + nColumnCount && colIdx < m_ColumnWidthList.Count; ++colIdx)
                        {
                            // 印刷範囲外枠位置は無視する
                            if (false == m_IgnoreColumnList.Contains((uint)colIdx))
                            {
                                // Ignored columns neither advance X nor get a line, so the lines
                                // follow the closed-up table.
                                lineX += m_ColumnWidthList[colIdx] * m_nPrintScale / 100;
                                point1.X = lineX;
                                point2.X = lineX;

                                DrawVirticalBlankLine(g, pen, brush, point1, point2);

                                // 縦罫線座的保存
                                m_ColumnAssistLinePosition.Add(lineX);
                            }
                        }
                        #endregion

                        #region 横の補助罫線を表示
                        // Full-page lines then mark the top and bottom blanks and the left and
                        // right blanks, and each position is recorded in the matching list.
                        point1.X = 0;
                        point1.Y = m_nBlankTop;
                        point2.X = m_nPageWidth;
                        point2.Y = m_nBlankTop;

                        DrawHorizontalBlankLine(g, pen, brush, point1, point2);

                        // 横罫線座的保存
                        m_HorizentalAssistLinePosition.Add(m_nBlankTop);

                        point1.X = 0;
                        point1.Y = m_nPageHeight - m_nBlankBottom;
                        point2.X = m_nPageWidth;
                        point2.Y = m_nPageHeight - m_nBlankBottom;
                        DrawHorizontalBlankLine(g, pen, brush, point1, point2);

                        // 横罫線座的保存
                        m_HorizentalAssistLinePosition.Add(m_nPageHeight - m_nBlankBottom);

                        point1.X = m_nBlankLeft;
                        point1.Y = 0;
                        point2.X = m_nBlankLeft;
                        point2.Y = m_nPageHeight;
                        DrawVirticalBlankLine(g, pen, brush, point1, point2);

                        // 縦罫線座的保存
                        m_VerticalAssistLinePosition.Add(m_nBlankLeft);


                        point1.X = m_nPageWidth - m_nBlankRight;
                        point1.Y = 0;
                        point2.X = m_nPageWidth - m_nBlankRight;
                        point2.Y = m_nPageHeight;
                        DrawVirticalBlankLine(g, pen, brush, point1, point2);

                        //縦罫線座的保存
                        m_VerticalAssistLinePosition.Add(m_nPageWidth - m_nBlankRight);

                        // When the title is shown, one more line marks its lower edge.
                        if (m_nIsShowTitle)
                        {
                            point1.X = 0;
                            point1.Y = m_nBlankTop + m_nTitleHeight;
                            point2.X = m_nPageWidth;
                            point2.Y = m_nBlankTop + m_nTitleHeight;

                            DrawHorizontalBlankLine(g, pen, brush, point1, point2);

                            //横罫線座的保存
                            m_HorizentalAssistLinePosition.Add(m_nBlankTop + m_nTitleHeight);
                        }

                        #endregion
                    }
                    
                }
            }
        }

        /// <summary>
        /// 列項目、行項目の補助罫線を描画。
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="nPage">印刷Page</param>
        /// <param name="nStartY">開始Y</param>
        /// <param name="nStartIndex">開始行</param>
        /// <param name="nColumnCount">列数</param>
        private void DrawSpacingAdditionalLine(Graphics g, int nPage, int nStartY, int nStartIndex, int nColumnCount)
        {
            // 補助罫線表示をして
            // プリントプロセス時ではない
            if (IsDrawBlankLine && SCPrintCommon.EProcessKind.PREVIEW == m_cPrintSettingInfo.ProcessKind)
            {
                // 列項目、行項目の補助罫線座標記憶をリセット
                m_ColumnItemNameAssistLinePosition.Clear();
                // Draws two horizontal lines: the bottom of the column header and the bottom of
                // the first data row. Example: start Y 40, title 30, header 20 and row 18 at scale
                // 100 put them at 90 and 108.
                m_RowDataItemAssistLinePosition.Clear();

                using (Brush brush = new SolidBrush(Color.DarkBlue))
                {
                    using (Pen pen = new Pen(brush, 0.01f))
                    {
                        int nAdd = 0;
                        Point point1 = new Point(0, nStartY);
                        Point point2 = new Point(m_nPageWidth, nStartY);

                        if (m_nIsShowTitle)
                        {
                            point1.Y += m_nTitleHeight;
                            point2.Y += m_nTitleHeight;
                        }

                        #region 列項目
                        // 列項目補助罫線の高さ
                        nAdd = m_nColumnItemNameHeight * m_nPrintScale / 100;

                        // Both points move together, so the line stays horizontal across the whole
                        // page.
                        point1.Y += nAdd;
                        point2.Y += nAdd;

                        DrawHorizontalBlankLine(g, pen, brush, point1, point2);

                        // 横罫線座的保存
                        m_ColumnItemNameAssistLinePosition.Add(point1.Y);
                        #endregion

                        #region データ行
                        // データ行補助罫線の高さ
                        nAdd = m_nRowDataItemlHeight * m_nPrintScale / 100;

                        // Only the first data row gets a line, one scaled row height below the
                        // header line.
                        point1.Y += nAdd;
                        point2.Y += nAdd;

                        DrawHorizontalBlankLine(g, pen, brush, point1, point2);

                        // 横罫線座的保存
                        m_RowDataItemAssistLinePosition.Add(point1.Y);

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// 補助罫線の表示幅を変更します。
        /// </summary>
        /// <param name="eAssistType">種別(列項目エリア、行データエリア、一頁の範囲、頁タイトル部、頁タイトル部下余白、余白など)</param>
        /// <param name="nAssistLineOrder">補助罫線の順番</param>
        /// <param name="nXPoint">X座標</param>
        /// <param name="nYPoint">Y座標</param>
        /// <param name="nDifference">差分</param>
        public void SetAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nXPoint, int nYPoint, int nDifference)
        {
            // A column drag is converted back to 100 percent by dividing by the scale; for
            // example, 30 pixels at scale 150 add 20. Every other assist type goes to
            // SetCommonAssistLineWidth.
            switch (eAssistType)
            {
                case SCdnaHOSCommon.EAssistType.COLUMN:
                    // ピクセルを変更
                    int result = nDifference * 100 / m_cPrintSettingInfo.PrintScale;
                    // The change is applied only when the resulting width stays above 0.
                    if (0 < (int)m_cPrintSettingInfo.ListWidthMngr.ListWidth[nAssistLineOrder].Width + result)
                    {
                        // カレントの値に対してどのくらしの値を足すか確定します。
                        m_cPrintSettingInfo.ListWidthMngr.ListWidth[nAssistLineOrder].Width += result;
                    }
                    break;

                case SCdnaHOSCommon.EAssistType.TITLE:
                case SCdnaHOSCommon.EAssistType.TOP:
                case SCdnaHOSCommon.EAssistType.BOTTOM:
                case SCdnaHOSCommon.EAssistType.RIGHT:
                case SCdnaHOSCommon.EAssistType.LEFT:
                    SetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nXPoint, nYPoint, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME:
                case SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM:
                default:
                    SetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nXPoint, nYPoint, nDifference);
                    break;
            }
        }

        /// <summary>
        /// 特定補助罫線の表示幅が変更できるかのillegal判定を行います。
        /// </summary>
        /// <param name="eAssistType">データ一覧表補助罫線種</param>
        /// <param name="nAssistLineOrder">補助罫線の順番</param>
        /// <param name="nDifference">引き算した結果判定をする。</param>
        /// <returns>正常終了したかの結果</returns>
        public bool IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nDifference)
        {
            // Decides whether a drag may be applied, working in millimetres, with the page size
            // swapped in landscape.
            bool bResult = false;

            // 用紙の高さと幅を取得
            decimal pageHeight = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_cPrintSettingInfo.PaperSize.Height);
            decimal pageWidth = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_cPrintSettingInfo.PaperSize.Width);

            // 初期化の時に用紙の向きを変更している状態だと変更をかける
            if (m_cPrintSettingInfo.Landscape)
            {
                decimal nTemp = pageHeight;
                pageHeight = pageWidth;
                pageWidth = nTemp;
            }

            switch (eAssistType)
            {
                // A column can always shrink to any width above 0, but it may grow past the widest
                // column only while it plus both blanks stays under the page width. Example: width
                // 200 at scale 100 dragged by 50 gives 250; with a widest column of 220, the
                // millimetre value of 250 plus the blanks must be below the page width.
                case SCdnaHOSCommon.EAssistType.COLUMN:
                    // ピクセル変更

                    int max = ((int)m_cPrintSettingInfo.ListWidthMngr.ListWidth[nAssistLineOrder].Width * m_cPrintSettingInfo.PrintScale / 100) + nDifference;
                    if (0 < max)
                    {
                        // 調整前のデータ一覧表の列の最大幅以上であれば、
                        if (m_cPrintSettingInfo.MaxColumnWidth * m_cPrintSettingInfo.PrintScale / 100 < max)
                        {
                            decimal widthMax = SCdnaHOSCommon.ConvertPixcelToMilimeter(max);
                            if (m_cPrintSettingInfo.BlankRight + m_cPrintSettingInfo.BlankLeft + widthMax < pageWidth)
                            {
                                bResult = true;
                            }
                        }
                        else
                        {
                            bResult = true;
                        }
                    }
                    break;

                // Title, blank and margin lines are checked by IsSetBlankAssistLineWidth with the
                // same order and difference.
                case SCdnaHOSCommon.EAssistType.TITLE:
                case SCdnaHOSCommon.EAssistType.TOP:
                case SCdnaHOSCommon.EAssistType.BOTTOM:
                case SCdnaHOSCommon.EAssistType.RIGHT:
                case SCdnaHOSCommon.EAssistType.LEFT:
                    bResult = IsSetBlankAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME:
                case SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM:
                    bResult = IsSetBlankAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                // Unknown types are refused.
                default:
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// PDFによる出力を行います。
        /// </summary>
        /// <returns>SCOutputCommon.ERet : 正常終了　正常終了</returns>
        public SCOutputCommon.ERet OutputPdf()
        {
            // Opens a CnDraw session and reruns Initial, AdjustWidth and PageAnalysis with the PDF
            // page size. It then draws each page with DrawPdf and emits it with PrintOut, and
            // finally adds the chart page when a chart type is set.
            SCOutputCommon.ERet nRet = SCOutputCommon.ERet.ERR_NONE;

            using (Hos.CnDraw.CnDraw cnDraw = new Hos.CnDraw.CnDraw())
            {

                cnDraw.Initialize();
                cnDraw.ManagedMode = true;

                // PDF作成先情報の取得
                String pdfFile = m_cPrintSettingInfo.PdfFilePath;
                // Only the directory of the target path is given to CnDraw; the full path goes to
                // the job.
                cnDraw.DocumentPath = Path.GetDirectoryName(pdfFile);
                CnForm cnForm = GetCnForm(cnDraw);
                CnJob cnJob = this.GetCnJob(pdfFile);

                try
                {
                    // The PDF page size comes from the form, with length and width swapped in
                    // landscape.
                    m_nPdfPageHeight = (int)cnForm.PaperLength;
                    m_nPdfPageWidth = (int)cnForm.PaperWidth;
                    if (m_cPrintSettingInfo.Landscape)
                    {
                        m_nPdfPageHeight = (int)cnForm.PaperWidth;
                        m_nPdfPageWidth = (int)cnForm.PaperLength;
                    }
                    // 各種情報の再セットアップ
                    Initial(m_cPrintSettingInfo.PrintScale);
                    AdjustWidth();
                    // Reuses m_cPaperSize stored by the previous analysis, not the settings' paper
                    // size.
                    PageAnalysis(m_cPaperSize, m_cPrintSettingInfo.PrintScale);


                    // The job is started before the form size is set on its printer, and before
                    // any page is printed.
                    cnDraw.StartJob(cnJob);

                    cnJob.CnPrinter.SetFormSize(cnForm);

                    // The loop draws ViewPageCount pages, while totalPage is the page total passed
                    // to SetPageInfo along with each page number.
                    int viewPage = this.ViewPageCount;
                    int totalPage = this.TotalPageCount;

                    // 印刷
                    int page = 0;

                    // The dialog is shown only when ShowProgressDialog is set, and its range runs
                    // from 0 to the number of table pages.
                    using (CProgressDialog cProg = new CProgressDialog())
                    {
                        cProg.Visible = ShowProgressDialog;
                        cProg.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                        cProg.ProgressMaxValue = viewPage;
                        cProg.ProgressMinValue = 0;
                        cProg.ProcessContents = "PDFの出力中";
                        cProg.Show(OwnerForm);

                        for (; page < viewPage; page++)
                        {
                            // The page info and the three header and footer texts are reloaded
                            // before each page, so each page's header and footer are prepared for
                            // its own number.
                            CPrintSettingInfo.SetPageInfo(page + 1, totalPage);
                            for (int i = 0; i <= 2; i++)
                            {
                                CPrintSettingInfo.LoadHeaderInfo(i, m_cPrintSettingInfo);
                                CPrintSettingInfo.LoadFooterInfo(i, m_cPrintSettingInfo);
                            }
                            // nRet is overwritten on every page, so the result returned is that of
                            // the last page unless the chart step changes it.
                            nRet = DrawPdf(cnForm, page);

                            cnForm.PrintOut();

                            // A cancel returns at once; the finally block still aborts the job.
                            if (cProg.IsCancel)
                            {
                                return SCOutputCommon.ERet.ERR_CANCEL;
                            }

                            cProg.ProgressValue = page + 1;
                            // DoEvents lets the progress dialog repaint and register a cancel
                            // between pages.
                            System.Windows.Forms.Application.DoEvents();
                        }

                        // 印刷
                        if (m_cPrintSettingInfo.PrintChartType_List != CImportHelper.EPrintChartType.PRINT_CHART_TYPE_NONE)
                        {
                            //レポートタイトルなどの置き換える文字を設定
                            CPrintSettingInfo.SetPageInfo(page + 1, totalPage);
                            //ヘッダ・フッター１～３までのテキストを現在値にするため呼び出す
                            for (int i = 0; i <= 2; i++)
                            {
                                CPrintSettingInfo.LoadHeaderInfo(i, m_cPrintSettingInfo);
                                CPrintSettingInfo.LoadFooterInfo(i, m_cPrintSettingInfo);
                            }
                            //一時ファイル作成パスのアドレス
                            string outputFilePath;
                            //グラフ描画前の現在値と、レポートタイトルに置き換える項目が入っている文字列を引数に入れる。
                            CChartMngrNoWindow cChartMngr = CChartMngrNoWindow.GetInstance(false);
                            // The same chart delegates as in DrawPreview, but DrawChart here
                            // writes a temporary image file and returns its path.
                            dGetChartSize rtnSize = cChartMngr.GetListChartSize;
                            dSetChartSize setSize = cChartMngr.SetListChartSize;
                            dDrawChart drwChart = cChartMngr.DrawListChart;
                            dSaveChartImageTo saveImg = cChartMngr.SaveListChartImageTo;
                            //グラフを描画して一時ファイルを作成
                            if (DrawChart(cnForm, page, (page == TotalPageCount - 1), out outputFilePath, rtnSize, setSize, drwChart, saveImg))
                            {
                                //印刷の命令を入れる
                                cnForm.PrintOut();
                                //処理終了後、一時ファイル削除
                                Thread.Sleep(500);
                                // Waits 500 ms and then deletes the temporary chart image written
                                // by DrawChart.
                                File.Delete(outputFilePath);

                                // With no columns and no rows, the result reports missing data
                                // even though the chart page was printed.
                                if (0 == m_unListColCount && 0 == m_unListRowCount)
                                {
                                    nRet = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
                                }
                            }
                        }
                    }

                    // End finishes the job normally. The Abort in the finally block runs on every
                    // path, including after End.
                    cnJob.End();
                }
                finally
                {
                    // Also reached on cancel and on any exception thrown while drawing.
                    cnJob.Abort();
                }

            }

            return nRet;
        }

        /// <summary>
        /// PDF描画を処理します。
        /// </summary>
        /// <param name="cnForm">CnFormのインスタンス※作成は印刷時よその役割</param>
        /// <param name="nPage">印刷ページ</param>
        /// <returns>SCOutputCommon.ERet : 正常終了　正常終了</returns>
        private SCOutputCommon.ERet DrawPdf(Hos.CnDraw.CnForm cnForm, int nPage)
        {
            //この場合データ無と等価なので、テストページを印刷
            if (0 == m_unListColCount || 0 == m_unListRowCount)
            {
                // With no columns or no rows, a centred message cell is drawn in the PDF printable
                // area and missing data is returned.
                System.Drawing.Font font;
                CDrawCellOfHOS cell = new CDrawCellOfHOS();
                // pdfのフォントをセットしてテキストを表示
                font = new System.Drawing.Font(cell.CellFont.Name, cell.CellFont.Size);
                cell.CellFont = font;
                cell.CellText = ERROR_ZERO_DATA;
                SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();
                cdrawArea.X = m_nPdfBlankLeft;
                cdrawArea.Y = m_nPdfBlankTop;
                cdrawArea.Width = m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight;
                cdrawArea.Height = m_nPdfPageHeight - m_nPdfBlankTop - m_nPdfBlankBottom;
                cell.Rectangle = cdrawArea;
                cell.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                cell.DrawFront(cnForm);

                return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
            }

            // データ一覧表の印刷を行うＸ軸の範囲と印刷を行うＹ軸の範囲を取得
            // nPage = 0 ～ TotalPageCount
            // nPage == TotalPageCount -1 は最後の印刷ページの時

            CListDataPosition cStartColumnPosition = new CListDataPosition();
            CListDataPosition cEndColumnPosition = new CListDataPosition();
            CListDataPosition cStartRowPosition = new CListDataPosition();
            CListDataPosition cEndRowPosition = new CListDataPosition();
            // If the page has no range, nothing is drawn and ERR_NONE is still returned.
            if (GetTargetRangeOfPage(nPage, ref cStartColumnPosition, ref cEndColumnPosition, ref cStartRowPosition, ref cEndRowPosition))
            {

                // ヘッダ描画
                DrawHeader(cnForm, nPage, (nPage == TotalPageCount - 1), m_nPdfBlankLeft, 0, m_nPdfHeaderHeight, (m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight));


                // データ一覧表のセルサイズ
                SCdnaHOSCommon.CRectangle cdrawArea = new SCdnaHOSCommon.CRectangle();

                // 行の高さ
                cdrawArea.Height = m_nPdfCellHeight * m_nPrintScale / 100;
                // 印刷描画の左隅を合わせる
                cdrawArea.X = 0;
                // 印刷描画の左上を合わせる
                cdrawArea.Y = m_nPdfBlankTop;
                // 帳票見出し(表題)の列エリア位置の微調整
                int unTitleAdjustPosition = (int)SCdnaHOSCommon.ConvertPixcelToMilimeter(1800f) * m_nPrintScale / 100;
                // データ一覧表の列項目名エリアの高さ
                int nColumnItemHeight = (int)SCdnaHOSCommon.ConvertPixcelToMilimeter(m_nColumnItemNameHeight * 100) * m_nPrintScale / 100;
                // データ一覧表の行のエリアの高さ
                int nRowItemHeight = (int)SCdnaHOSCommon.ConvertPixcelToMilimeter(m_nRowDataItemlHeight * 100) * m_nPrintScale / 100;

                // 表題描画位置をセットして、用紙の中央から少し上に印刷するとき
                int unCenterPrintPosition = DrawTitle(cnForm, (cStartRowPosition.StartIndex == 0), (cStartColumnPosition.StartIndex == 0));

                // 現在の印刷範囲から用紙の中央に印刷するので開始位置を調整する。
                int unStartX = 0;
                // 表題描画時に用紙の中央に印刷座標が変更される場合
                if (m_cPrintSettingInfo.CenteringH)
                {
                    // Same centring as in the preview, computed from the PDF column widths and the
                    // PDF page width.
                    int unTotalColumnWidth = 0;
                    // 開始列から終了列までを見て、印刷対象でない列を引いていく。
                    for (int colIdx = cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
                    {
                        if (false == m_IgnoreColumnList.Contains((uint)colIdx))
                        {
                            // 開始列から終了列までのサイズを格納
                            unTotalColumnWidth += m_PdfColumnWidthList[colIdx] * m_nPrintScale / 100;
                        }
                    }
                    // 中央から少し上を追加
                    unStartX = (m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight - unTotalColumnWidth) / 2;
                }

                // 現在の印刷範囲から用紙の中央に印刷するので開始位置を調整する。
                int unCenterPrintY = 0;
                if (m_cPrintSettingInfo.CenteringV)
                {
                    // Vertical centring counts the header plus every row of the slice. It is not
                    // stored in m_nVerticalCentering, since only the preview draws assist lines.
                    int unPrintArea = nColumnItemHeight + nRowItemHeight * (cEndRowPosition.StartIndex - cStartRowPosition.StartIndex);
                    unCenterPrintY = (m_nPdfPageHeight - m_nPdfBlankTop - m_nPdfBlankBottom - unCenterPrintPosition - unPrintArea) / 2;
                }

                // 列項目名
                DrawColumnItemName(cnForm, m_nPdfBlankLeft + unStartX, cdrawArea.Y + unCenterPrintPosition + unCenterPrintY, cStartColumnPosition, cEndColumnPosition);

                //文字探し用
                CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;//不明な値や、取得に失敗した時は中央
                // Passed by ref as in DrawPreview, so values such as LineType can carry over from
                // the previous cell.
                string linedata = string.Empty;
                Color backcolor = Color.White;
                CImportHelper.ELinesType LineType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

                // 改頁ヘッダ
                if (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind)
                {
                    // 概念毎の集計フラグ
                    bool isTotalCpt = m_RowTotalList.Contains((uint)cStartRowPosition.StartIndex);
                    // Builds the same joined group header as the preview, from the ignored columns
                    // at the page's first row.
                    string strTop = string.Empty;
                    //改ページを行う項目で文字探し
                    foreach (uint cItem in m_IgnoreColumnList)
                    {
                        if (cItem < m_ColumnItemNameList.Count)
                        {
                            if (0 < strTop.Length)
                            {
                                strTop += " - ";
                            }

                            bool hitRowTotalVisible = true;
                            if (m_RowTotalVisibleList.ContainsKey((int)cItem) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                            {
                                hitRowTotalVisible = m_RowTotalVisibleList[(int)cItem];
                            }
                            // 描画情報取得
                            if (SCOutputCommon.ListGetColDataStringAndColor((uint)cStartRowPosition.StartIndex, cItem, isTotalCpt && hitRowTotalVisible, false, out linedata, ref eAlign, ref backcolor, ref LineType))
                            {
                                SCOutputCommon.ListGetColDataStringAndColor((uint)cStartRowPosition.StartIndex, cItem, false, false, out linedata, ref eAlign, ref backcolor, ref LineType);
                                strTop += linedata;
                            }
                        }
                    }
                    CDrawCellOfHOS cCell = new CDrawCellOfHOS();
                    // The header uses the default HOS font scaled by the print scale and spans the
                    // full PDF printable width.
                    cCell.CellFont = new Font(cCell.CellFont.Name, cCell.CellFont.Size * m_nPrintScale / 100);
                    cCell.CellText = strTop;
                    cCell.Rectangle.X = m_nPdfBlankLeft + unStartX;
                    cCell.Rectangle.Y = cdrawArea.Y + unCenterPrintPosition + unCenterPrintY - unTitleAdjustPosition;
                    cCell.Rectangle.Height = cdrawArea.Height;
                    cCell.Rectangle.Width = m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight;

                    cCell.DrawFront(cnForm);
                }

                // データ一覧表のセルサイズの左上を合わせる
                int cPdfBasPositionX = m_nPdfBlankLeft + unStartX;

                // データ一覧行のセルサイズの高さを調整
                cdrawArea.Y = m_nPdfBlankTop + unCenterPrintPosition + unCenterPrintY + nColumnItemHeight;

                // データ一覧行のセルサイズの幅を調整
                cdrawArea.Height = m_nPdfRowDataItemlHeight;

                // Rows are squeezed to fit above the footer. If the slice's rows, ignored ones
                // included, need more height than remains, each row gets the remaining height
                // divided by the row count. Example: 900 left and 50 rows of 20 need 1000, so each
                // row gets 18.
                int totalPage = m_nPdfPageHeight - m_nPdfFooterHeight - cdrawArea.Y;
                int piriodrowCount = cEndRowPosition.StartIndex - cStartRowPosition.StartIndex;
                int totalRowHeight = piriodrowCount * cdrawArea.Height;
                if (totalPage < totalRowHeight)
                {
                    // Integer division truncates, so the rows can end slightly above the footer.
                    cdrawArea.Height = totalPage / piriodrowCount;
                }

                //省略印刷の文字ならば表示しない
                bool fOmitMove = (m_cPrintSettingInfo.OmitRepeatedDataListKind == CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO) ? true : false;
                // 開始行から終了行までの行を見ていく
                for (uint rowIdx = (uint)cStartRowPosition.StartIndex; rowIdx < cEndRowPosition.StartIndex; ++rowIdx)
                {
                    //「列、行で分けて印刷」か「列、行でまとめて印刷」改頁行のタイトルを見て折り返しを行わない
                    if ((CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind ||
                        CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == m_cPrintSettingInfo.FeedPageColumnKind) && m_IgnoreRowList.Contains(rowIdx))
                    {
                        continue;
                    }

                    //条件付きでセルを装飾するテーブル
                    uint EmphasisDataNo = 0;
                    // A row-level conditional format paints one emphasis rectangle across the
                    // drawn PDF columns before the cells, as in the preview.
                    bool isEmphasis = CImportHelper.ListGetHitConditionalFormatForRow(rowIdx, ref EmphasisDataNo);
                    if (isEmphasis)
                    {
                        // データ一覧表の行を印刷エリアに収めるか調整する
                        // 開始列から終了列までの列幅の算出
                        int unItemLength = 0;
                        for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; ++colIdx)
                        {
                            if (false == m_IgnoreColumnList.Contains(colIdx))
                            {
                                unItemLength += m_PdfColumnWidthList[(int)colIdx] * m_nPrintScale / 100;
                            }
                        }

                        // データ一覧表のセルサイズ
                        SCdnaHOSCommon.CRectangle EmphasisArea = new SCdnaHOSCommon.CRectangle();
                        // カレッジ描画位置
                        EmphasisArea.X = cPdfBasPositionX;
                        EmphasisArea.Y = cdrawArea.Y;
                        // 印刷エリアの調整
                        EmphasisArea.Width = unItemLength;
                        EmphasisArea.Height = cdrawArea.Height;

                        CDrawCellOfHOS columnCellData = new CDrawCellOfHOS();
                        columnCellData.SetDefault();
                        columnCellData.Rectangle = EmphasisArea;

                        //条件付き網掛け。見つかっていたらスタイルセット
                        if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo))
                        {
                            columnCellData.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo));
                            //網掛け背景色で文字色を自動補正
                            if (columnCellData.CellTextColor.ToArgb() != Color.Red.ToArgb() || columnCellData.CellTextColor.ToArgb() == columnCellData.CellEmphasisBackColor.ToArgb())
                            {
                                columnCellData.CellTextColor = CCommon.ColorFromBackColor(columnCellData.CellEmphasisBackColor, true);
                            }
                        }
                        if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo))
                        {
                            columnCellData.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo));
                        }
                        columnCellData.CellEmphasisVisible = true;
                        // Drawn onto the form before the cells, so the cell text lands on top of
                        // the emphasis.
                        columnCellData.DrawRowEmphasis(cnForm);
                        
                    }

                    // 行の下地の強調を条件付き強調で設定されているか
                    bool isRowEmphasize = false;
                    // 下地
                    uint hierarchyId = 0;
                    // Marks the row as collapsed when any cell of the slice is expandable and not
                    // opened, which suppresses the total colour for TOTAL lines.
                    bool hierarchyActive = false;
                    bool hierarchyOpened = false;
                    for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; colIdx++)
                    {
                        if (CImportHelper.ListIsExpandableCell(rowIdx, colIdx, ref hierarchyId, ref hierarchyActive, ref hierarchyOpened))
                        {
                            if (hierarchyActive == true && hierarchyOpened == false)
                            {
                                isRowEmphasize = true;
                                break;
                            }
                        }
                    }

                    // 印刷対象に選択された行の計エリアか
                    bool isTotalRow = m_RowTotalList.Contains(rowIdx);

                    // データ一覧表の行を印刷エリアに収めるか調整する
                    cdrawArea.X = cPdfBasPositionX;

                    // 開始列から終了列までの列を見ていく                                 
                    for (uint colIdx = (uint)cStartColumnPosition.StartIndex; colIdx < cEndColumnPosition.StartIndex; colIdx++)
                    {
                        // 改行を行う項目の場合、ペイントを行わない
                        if (m_IgnoreColumnList.Contains(colIdx))
                        {
                            continue;
                        }

                        // データ一覧表のセルサイズ横幅
                        cdrawArea.Width = m_PdfColumnWidthList[(int)colIdx] * m_nPrintScale / 100;

                        // データ一覧表のセルの準備。
                        CDrawCellOfHOS cell = this.m_ColumnDrawCellOfHOSList[(int)colIdx];
                        // The column's shared HOS cell is reused for every row, with SetDefault
                        // called first.
                        cell.SetDefault();
                        // 描画範囲
                        cell.Rectangle = cdrawArea;


                        //概念毎の集計フラグ
                        bool hitRowTotalVisible = true;
                        if (m_RowTotalVisibleList.ContainsKey((int)colIdx) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                        {
                            hitRowTotalVisible = m_RowTotalVisibleList[(int)colIdx];
                        }


                        //参照項目の捜索
                        uint refSumId = CImportHelper.hsmGetListManyRefBtnClsId(colIdx);
                        // The same reference-item lookup as in the preview, yielding -1 when the
                        // reference item is not displayed.
                        int reftargetID = m_unColumnIDList.IndexOf(refSumId);
                        CImportHelper.EJoinRefItem reflinePos0 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 0, refSumId);
                        CImportHelper.EJoinRefItem reflinePos1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_LIST, 1, refSumId);

                        // 描画情報取得
                        if (SCOutputCommon.ListGetColDataStringAndColor(rowIdx, colIdx, isTotalRow && hitRowTotalVisible, (int)rowIdx == cStartRowPosition.StartIndex ? false : fOmitMove, out linedata, ref eAlign, ref backcolor, ref LineType))
                        {
                            //並列計表示盛りだくさんモードで
                            if (CImportHelper.ListIsSameDataOverheadCell(rowIdx, colIdx) && CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList
                                && isTotalRow && !hitRowTotalVisible)
                            {
                                linedata = string.Empty;
                            }

                            //参照項目が先頭かつ値があるならば
                            if (reftargetID == colIdx && linedata != string.Empty)
                            {
                                //非集合か換算表示ならば
                                if (!isTotalRow || CImportHelper.EPatList.HSM_PATLIST_TOP == m_ePatList)
                                {
                                    string strToPrevItemValue, strToBeforeItemValue;
                                    //全計以外で前後の項目の集合行が非換算ならば
                                    if (LineType != CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL && SCOutputCommon.ListGetColRefDataString(rowIdx, colIdx, out strToPrevItemValue, out strToBeforeItemValue))
                                    {
                                        //前方文字付加
                                        linedata = SCOutputCommon.GetReferAddString(linedata, strToPrevItemValue, strToBeforeItemValue, reflinePos0, reflinePos1);
                                    }
                                }

                            }

                            //改行を行う時
                            if (CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == m_cPrintSettingInfo.FeedPageGroupKind)
                            {
                                // In group mode the column at the index equal to the
                                // ignored-column count borrows the first non-empty ignored value
                                // on an empty total row.
                                if (m_IgnoreColumnList.Count == colIdx)
                                {
                                    if (linedata == string.Empty)
                                    {
                                        if (isTotalRow)
                                        {
                                            foreach (uint ignroreID in m_IgnoreColumnList)
                                            {
                                                SCOutputCommon.ListGetColDataStringAndColor(rowIdx, ignroreID, isTotalRow && hitRowTotalVisible, (int)rowIdx == cStartRowPosition.StartIndex ? false : fOmitMove, out linedata, ref eAlign, ref backcolor, ref LineType);
                                                //非空白ならば処理終了
                                                if (!string.IsNullOrEmpty(linedata))
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }

                            }


                            //描画情報を戻す
                            cell.CellText = linedata;
                            cell.CellTextColor = backcolor;
                        }

                        //網掛けテーブル
                        uint EmphasisDataNo_ = 0;
                        // Italic and bold come from the hit format, while back and frame colours
                        // apply only when no row-wide emphasis was drawn.
                        if (CImportHelper.ListGetHitConditionalFormatForRow(rowIdx, ref EmphasisDataNo_) || CImportHelper.ListGetHitConditionalFormatForSumValueCell(rowIdx, colIdx, ref EmphasisDataNo_))
                        {

                            //条件付き網掛け。見つかっていたらスタイルセット
                            cell.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                            cell.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;

                            //塗りつぶしが無ければ
                            //全体
                            if (!isEmphasis && CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_))
                            {
                                cell.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_));
                                //網掛け背景色で文字色を自動補正
                                if (cell.CellTextColor.ToArgb() != Color.Red.ToArgb() || cell.CellTextColor.ToArgb() == cell.CellEmphasisBackColor.ToArgb())
                                {
                                    cell.CellTextColor = CCommon.ColorFromBackColor(cell.CellEmphasisBackColor, true);
                                }
                            }
                            if (!isEmphasis && CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_))
                            {
                                cell.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_LIST, EmphasisDataNo_));
                            }
                            cell.CellEmphasisVisible = true;
                        }
                        else if ((!isRowEmphasize && LineType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL) || isTotalRow)
                        {
                            //文字色が取得できているか、計の文字色
                            cell.CellBackColor = CCommon.GetTotalColor(Color.White);
                        }
                        else if (LineType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
                        {
                            //全計の文字色
                            cell.CellBackColor = CCommon.GetALLTotalColor(Color.White); 
                        }

                        // データ一覧表のセルサイズ
                        //描画
                        if (isEmphasis)
                        {
                            // Rows with row-wide emphasis draw background and text separately; the
                            // others use DrawCell.
                            cell.DrawBack(cnForm);
                            cell.DrawFront(cnForm);
                        }
                        else //網掛け無しなら
                        {
                            cell.DrawCell(cnForm);
                        }
                        
                        // 横軸位置を変更
                        cdrawArea.X += m_PdfColumnWidthList[(int)colIdx] * m_nPrintScale / 100;
                        
                    }
                    // 縦軸位置を変更
                    cdrawArea.Y += cdrawArea.Height;
                }

                // フッタ描画
                DrawFooter(cnForm, nPage, m_nPdfBlankLeft, m_nPdfPageHeight - m_nPdfFooterHeight, m_nPdfFooterHeight, (m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight));
                
            }
            

            // Returned both for drawn pages and for pages that had no range.
            return SCOutputCommon.ERet.ERR_NONE;
        }
        #endregion

        /// <summary>
        /// Wraps one boundary index of a page slice. Because it is a class, the entries
        /// GetTargetRangeOfPage hands out are the same objects that the boundary lists hold.
        /// </summary>
        private class CListDataPosition
        {
            public int StartIndex;

            public CListDataPosition(int nStartIndex)
            {
                this.StartIndex = nStartIndex;
            }

            public CListDataPosition()
            {
                this.StartIndex = 0;
            }
        }
    }
}
