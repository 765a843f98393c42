/*
 * Lays out a cross-tabulation (rows crossed with columns) for printing and draws its value cells.
 * InitCrossInfo reads counts, sum-item names, hierarchy depths, display patterns and flags from
 * CImportHelper. It rebuilds the row and column width managers, fixes the pixel heights of each
 * column-header floor, and writes widths and heights back into the shared CPrintSettingInfo before
 * creating the draw cells. GetTargetRangeOfPage turns a linear page number into a column page and
 * a row page, then returns that page's boundaries from the per-page position lists.
 * GetDataPositionCount counts data cells between two positions. The two value drawers reset one
 * shared cell object, then fill in its text, colours, conditional-format emphasis and alignment
 * before drawing it.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;

    public partial class CDrawCrossMngr : CMngrBase
    {
        /// <summary>
        /// Number of displayed rows and columns, loaded first by InitCrossInfo; the column count
        /// drives how many column width entries are built.
        /// </summary>
        private uint m_unCrossRowCount;
        private uint m_unCrossColCount;
        /// <summary>
        /// Sum items per cell block in each direction. A count above 1 makes that direction draw a
        /// sum-item header and gives every column its own width entry per sum item.
        /// </summary>
        private uint m_unRowSumItemCount;
        private uint m_unColSumItemCount;
        /// <summary>
        /// Sum items in the total blocks. Both are set to 1 when the total-block query fails.
        /// </summary>
        private uint m_unRowTotalSumItemCount;
        private uint m_unColTotalSumItemCount;
        /// <summary>
        /// Deepest expanded floor index in each direction. Each hierarchy has this value plus one
        /// levels, which sizes the layer arrays and limits the header-height floors that are used.
        /// </summary>
        private uint m_unMaxColFloor;
        private uint m_unMaxRowFloor;
        private CImportHelper.EPatCross m_ePatCrossRow;
        private CImportHelper.EPatCross m_ePatCrossCol;
        /// <summary>
        /// Draw cells for row headers, column headers and sum-item headers, in both cell flavours,
        /// built by the Create*DrawCell calls at the end of InitCrossInfo.
        /// </summary>
        private CDrawCellOfNET m_cRowItemOfNet;
        private CDrawCellOfHOS m_cRowItemOfHos;
        private CDrawCellOfNET m_cColumnItemOfNet;
        private CDrawCellOfHOS m_cColumnItemOfHos;
        private CDrawCellOfNET m_cSumItemOfNet;
        private CDrawCellOfHOS m_cSumItemOfHos;
        private CImportHelper.EPatList m_eRowTotalPosition;
        private CImportHelper.EPatList m_eColTotalPosition;
        /// <summary>
        /// Whether a sum-item header is drawn for rows or for columns, as decided in InitCrossInfo
        /// from the sum-item counts.
        /// </summary>
        private bool m_bfRowDrawSumItem;
        private bool m_bfColDrawSumItem;
        /// <summary>
        /// Show-total flags. They start true and are replaced by the stored setting in
        /// InitCrossInfo; the column flag decides whether total-column width entries exist.
        /// </summary>
        private bool m_fShowRowSum = true;
        private bool m_fShowColSum = true;
        /// <summary>
        /// Floor indexes for the three header levels. These match the three column-header heights
        /// (first, second, third) kept in the print settings.
        /// </summary>
        private const uint UINT_PARENT_FLOOR = 0;
        private const uint UINT_CHILD_FLOOR = 1;
        private const uint UINT_GRANDCHILD_FLOOR = 2;
        private const int INT_MAX_FLOOR = 3;
        /// <summary>
        /// Page boundary lists. Entries N and N+1 are the start and end positions of page N, so K
        /// pages need K+1 entries, as GetTargetRangeOfPage requires.
        /// </summary>
        private List<CCrossDataPosition> m_ColomnCountOfPage = new List<CCrossDataPosition>();
        private List<CCrossDataPosition> m_RowCountOfPage = new List<CCrossDataPosition>();
        private List<CCrossDataPosition> m_TopTotalColomnCountOfPage = new List<CCrossDataPosition>();
        private List<CCrossDataPosition> m_TopTotalRowCountOfPage = new List<CCrossDataPosition>();
        /// <summary>
        /// Sum-item names per direction, for cell blocks and total blocks. InitCrossInfo fills them
        /// and may then clear them, depending on the output focus count.
        /// </summary>
        private List<string> m_RowSumItemNameList = new List<string>();
        private List<string> m_ColumnSumItemNameList = new List<string>();
        private List<string> m_RowTotalSumItemNameList = new List<string>();
        private List<string> m_ColumnTotalSumItemNameList = new List<string>();
        /// <summary>
        /// Colours for header and total cells. All start as Color.Empty.
        /// </summary>
        private System.Drawing.Color m_RowItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalRowItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_RowItemTextColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_RowItemBackColor_2ndItem = System.Drawing.Color.Empty;
        private System.Drawing.Color m_RowItemBackColor_3rdItem = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalRowItemTextColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_ColumnItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalColumnItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_ColumnItemTextColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_ColumnItemBackColor_2ndItem = System.Drawing.Color.Empty;
        private System.Drawing.Color m_ColumnItemBackColor_3rdItem = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalColumnItemTextColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_SumItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalSumItemBackColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_SumItemTextColor = System.Drawing.Color.Empty;
        private System.Drawing.Color m_TotalSumItemTextColor = System.Drawing.Color.Empty;

        /// <summary>
        /// Keeps a reference to the settings object. InitCrossInfo later replaces its width
        /// managers and heights in place, so the caller's object carries those updates.
        /// </summary>
        public CDrawCrossMngr(CPrintSettingInfo cPrintSettingInfo)
        {
            this.m_cPrintSettingInfo = cPrintSettingInfo;
        }

        public int ColPageCount
        {
            get
            {
                return this.m_nColPageCount;
            }
        }

        public int RowPageCount
        {
            get
            {
                return this.m_nRowPageCount;
            }
        }

        /// <summary>
        /// Each column page pairs with each row page, plus one page for the chart when a chart type
        /// is chosen and m_fIsShowChart is set. Example: 3 column pages × 2 row pages = 6, or 7
        /// with the chart.
        /// </summary>
        public int TotalPageCount
        {
            get
            {
                int nTotalPage = this.m_nColPageCount * this.m_nRowPageCount;
                if ((this.m_cPrintSettingInfo.PrintChartType_Crosss != CImportHelper.EPrintChartType.PRINT_CHART_TYPE_NONE) && this.m_fIsShowChart)
                {
                    nTotalPage++;
                }
                return nTotalPage;
            }
        }

        /// <summary>
        /// Loads all layout state for the cross table and stores it in the fields and the print
        /// settings. Returns false only when the display-count query fails; otherwise it returns
        /// true.
        /// </summary>
        private bool InitCrossInfo()
        {
            bool fRet = false;
            // On failure it returns before anything else is reloaded, so the counts and lists keep
            // whatever they held before.
            if (!CImportHelper.hsmCrossGetDisplayItemsCount(ref this.m_unCrossRowCount, ref this.m_unCrossColCount))
            {
                return fRet;
            }
            // The result of this call is not checked, so the counts keep whatever the call left in
            // them.
            CImportHelper.hsmCrossGetCellBlockElementsCount(ref this.m_unRowSumItemCount, ref this.m_unColSumItemCount);
            if (!CImportHelper.hsmCrossGetAllTotalBlockElementsCount(ref this.m_unRowTotalSumItemCount, ref this.m_unColTotalSumItemCount))
            {
                this.m_unRowTotalSumItemCount = 1;
                this.m_unColTotalSumItemCount = 1;
            }
            // The header is drawn when either count is above 1. If the larger one is exactly 1, it
            // is drawn only when the lists do not share the same sum item. With both counts at 0
            // it is not drawn. Example: counts 1 and 1 with differing items gives true.
            this.m_bfRowDrawSumItem = false;
            if ((this.m_unRowSumItemCount > 1) || (this.m_unRowTotalSumItemCount > 1))
            {
                this.m_bfRowDrawSumItem = true;
            }
            else if ((1 == this.m_unRowSumItemCount) || (1 == this.m_unRowTotalSumItemCount))
            {
                this.m_bfRowDrawSumItem = !CImportHelper.hsmCrossIsSameSumItemAtEachList(CImportHelper.ECrossDir.HSM_ROW);
            }
            this.m_bfColDrawSumItem = false;
            if ((this.m_unColSumItemCount > 1) || (this.m_unColTotalSumItemCount > 1))
            {
                this.m_bfColDrawSumItem = true;
            }
            else if ((1 == this.m_unColSumItemCount) || (1 == this.m_unColTotalSumItemCount))
            {
                this.m_bfColDrawSumItem = !CImportHelper.hsmCrossIsSameSumItemAtEachList(CImportHelper.ECrossDir.HSM_COL);
            }
            // Each name getter is called with index 0, 1, 2 and so on until it returns an empty
            // string. The first empty name ends the list, so no name after a gap is collected.
            uint unCount = 0;
            this.m_RowSumItemNameList.Clear();
            unCount = 0;
            string item;
            while ((item = SCOutputCommon.GetRowSumItemName(unCount)) != string.Empty)
            {
                this.m_RowSumItemNameList.Add(item);
                unCount++;
            }
            this.m_ColumnSumItemNameList.Clear();
            unCount = 0;
            while ((item = SCOutputCommon.GetColumnSumItemName(unCount)) != string.Empty)
            {
                this.m_ColumnSumItemNameList.Add(item);
                unCount++;
            }
            this.m_RowTotalSumItemNameList.Clear();
            unCount = 0;
            while ((item = SCOutputCommon.GetRowTotalSumItemName(unCount)) != string.Empty)
            {
                this.m_RowTotalSumItemNameList.Add(item);
                unCount++;
            }
            this.m_ColumnTotalSumItemNameList.Clear();
            unCount = 0;
            while ((item = SCOutputCommon.GetColumnTotalSumItemName(unCount)) != string.Empty)
            {
                this.m_ColumnTotalSumItemNameList.Add(item);
                unCount++;
            }
            CImportHelper.hsmCrossGetExpandedCount(CImportHelper.ECrossDir.HSM_COL, ref this.m_unMaxColFloor);
            CImportHelper.hsmCrossGetExpandedCount(CImportHelper.ECrossDir.HSM_ROW, ref this.m_unMaxRowFloor);
            this.m_fShowRowSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW);
            this.m_fShowColSum = CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL);
            // A focus count below 1 clears all four name lists. A count of exactly 1 clears one
            // direction's pair only when both its lists hold one name each. Example: column lists
            // of 1 and 1 names are cleared; lists of 2 and 1 are kept.
            if (this.GetOutoutFocusNum() < 1)
            {
                this.m_ColumnSumItemNameList.Clear();
                this.m_RowSumItemNameList.Clear();
                this.m_ColumnTotalSumItemNameList.Clear();
                this.m_RowTotalSumItemNameList.Clear();
            }
            else if (1 == this.GetOutoutFocusNum())
            {
                if ((this.m_ColumnSumItemNameList.Count == 1) && (this.m_ColumnTotalSumItemNameList.Count == 1))
                {
                    this.m_ColumnSumItemNameList.Clear();
                    this.m_ColumnTotalSumItemNameList.Clear();
                }
                if ((this.m_RowSumItemNameList.Count == 1) && (this.m_RowTotalSumItemNameList.Count == 1))
                {
                    this.m_RowSumItemNameList.Clear();
                    this.m_RowTotalSumItemNameList.Clear();
                }
            }
            // A new row width manager is built with one default width per hierarchy layer. Saved
            // widths are copied in only when the layers match.
            CImportHelper.CCrossRowWidthMngr cRowWidthMngr = new CImportHelper.CCrossRowWidthMngr();
            uint unFloor = 0;
            uint unRowFloor = 0;
            // The current floors are offsets into the 8-entry hierarchy arrays. Example: with
            // unRowFloor 1 and max row floor 1, layer IDs come from hierarchy entries 1 and 2.
            CImportHelper.hsmCrossGetCurrentFloor(ref unRowFloor, ref unFloor);
            uint[] aunRowHierarchy = new uint[8];
            CImportHelper.CrossGetRowHierarchy(aunRowHierarchy, 8);
            uint[] aunRowLayerButtonClassID = new uint[this.m_unMaxRowFloor + 1];
            for (int i = 0; i < (this.m_unMaxRowFloor + 1); i++)
            {
                aunRowLayerButtonClassID[i] = aunRowHierarchy[i + unRowFloor];
            }
            foreach (uint unLayerButtonClassID in aunRowLayerButtonClassID)
            {
                cRowWidthMngr.LayerButtonClassID.Add(unLayerButtonClassID);
                cRowWidthMngr.WidthList.Add(DEFAULT_CELL_WIDTH);
            }
            // The sum-item width slot exists only when row sum items are drawn, so its count is 0
            // or 1.
            if (this.m_bfRowDrawSumItem)
            {
                cRowWidthMngr.SumItemWidth.Add(DEFAULT_CELL_WIDTH);
            }
            // Saved widths are reused only if the layer count, the width count and every layer ID
            // in order all match. Any change to the row hierarchy resets every row width to the
            // default.
            if ((this.m_cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID.Count == cRowWidthMngr.LayerButtonClassID.Count) && (this.m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count == cRowWidthMngr.WidthList.Count))
            {
                bool fIsSameLayers = true;
                for (int j = 0; j < cRowWidthMngr.LayerButtonClassID.Count; j++)
                {
                    if (this.m_cPrintSettingInfo.CrossRowWidthMngr.LayerButtonClassID[j] != cRowWidthMngr.LayerButtonClassID[j])
                    {
                        fIsSameLayers = false;
                        break;
                    }
                }
                if (fIsSameLayers)
                {
                    for (int k = 0; k < cRowWidthMngr.WidthList.Count; k++)
                    {
                        cRowWidthMngr.WidthList[k] = this.m_cPrintSettingInfo.CrossRowWidthMngr.WidthList[k];
                    }
                }
            }
            // The saved sum-item widths are taken whenever the counts are equal, including when
            // both are empty.
            if (this.m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count == cRowWidthMngr.SumItemWidth.Count)
            {
                cRowWidthMngr.SumItemWidth = new List<int>(this.m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth);
            }
            // The merged manager replaces the saved one. From here on, the settings hold the
            // widths for the current layout.
            this.m_cPrintSettingInfo.CrossRowWidthMngr = cRowWidthMngr;
            // Column widths have one entry per displayed column and per sum item, keyed by the
            // column's button IDs across floors. Example: 4 columns with 3 sum items give 12
            // entries before any total columns.
            CImportHelper.CCrossColumnWidthMngr cColumnWidthMngr = new CImportHelper.CCrossColumnWidthMngr();
            uint[] aunColHierarchy = new uint[8];
            CImportHelper.CrossGetColumnHierarchy(aunColHierarchy, 8);
            uint[] aunColLayerButtonClassID = new uint[this.m_unMaxColFloor + 1];
            for (int m = 0; m < (this.m_unMaxColFloor + 1); m++)
            {
                aunColLayerButtonClassID[m] = aunColHierarchy[m + unFloor];
            }
            cColumnWidthMngr.LayerButtonClassID.AddRange(aunColLayerButtonClassID);
            List<uint> lstSumItemTypeId = new List<uint>();
            // Sum-item type IDs are fetched only when there is more than one sum item. With 0 or
            // 1, column entries carry no sum-item ID.
            if (1 < this.m_unColSumItemCount)
            {
                for (uint q = 0; q < this.m_unColSumItemCount; q++)
                {
                    lstSumItemTypeId.Add(CImportHelper.hsmCrossGetSumItemTypeId(CImportHelper.ECrossDir.HSM_COL, q));
                }
            }
            uint[] aunDataItemId = new uint[8];
            uint[] aunColButtonID = new uint[this.m_unMaxColFloor + 1];
            uint unDataCount = 0;
            for (uint n = 0; n < this.m_unCrossColCount; n++)
            {
                // Both ID buffers are reused for each column. AddRange copies the current values
                // into each width entry, so entries added earlier are not changed.
                CImportHelper.hsmCrossGetCurrentColDataItemId(n, aunDataItemId, ref unDataCount);
                for (int nFloor = 0; nFloor < (this.m_unMaxColFloor + 1); nFloor++)
                {
                    aunColButtonID[nFloor] = aunDataItemId[nFloor];
                }
                if (0 < lstSumItemTypeId.Count)
                {
                    foreach (uint unSumItemTypeId in lstSumItemTypeId)
                    {
                        CImportHelper.CColumnWidth cColumnWidth = new CImportHelper.CColumnWidth();
                        cColumnWidth.ButtonIDList.AddRange(aunColButtonID);
                        cColumnWidth.SumItemIDList.Add(unSumItemTypeId);
                        cColumnWidth.Width = DEFAULT_CELL_WIDTH;
                        cColumnWidthMngr.WidthList.Add(cColumnWidth);
                    }
                }
                else
                {
                    CImportHelper.CColumnWidth cColumnWidth = new CImportHelper.CColumnWidth();
                    cColumnWidth.ButtonIDList.AddRange(aunColButtonID);
                    cColumnWidth.Width = DEFAULT_CELL_WIDTH;
                    cColumnWidthMngr.WidthList.Add(cColumnWidth);
                }
            }
            // Total columns are keyed by TOTAL_ITEM_ID instead of data button IDs. There is one
            // entry per total sum item when there are several, otherwise a single entry.
            if (this.m_fShowColSum)
            {
                List<uint> lstTotalSumItemTypeId = new List<uint>();
                if (1 < this.m_unColTotalSumItemCount)
                {
                    for (uint n = 0; n < this.m_unColTotalSumItemCount; n++)
                    {
                        lstTotalSumItemTypeId.Add(CImportHelper.hsmCrossGetColTotalSumItemTypeId(CImportHelper.ECrossDir.HSM_COL, n));
                    }
                    foreach (uint unTotalSumItemTypeId in lstTotalSumItemTypeId)
                    {
                        CImportHelper.CColumnWidth cTotalColumnWidth = new CImportHelper.CColumnWidth();
                        cTotalColumnWidth.ButtonIDList.Add(TOTAL_ITEM_ID);
                        cTotalColumnWidth.SumItemIDList.Add(unTotalSumItemTypeId);
                        cTotalColumnWidth.Width = DEFAULT_CELL_WIDTH;
                        cColumnWidthMngr.WidthList.Add(cTotalColumnWidth);
                    }
                }
                else
                {
                    CImportHelper.CColumnWidth cTotalColumnWidth = new CImportHelper.CColumnWidth();
                    cTotalColumnWidth.ButtonIDList.Add(TOTAL_ITEM_ID);
                    cTotalColumnWidth.Width = DEFAULT_CELL_WIDTH;
                    cColumnWidthMngr.WidthList.Add(cTotalColumnWidth);
                }
            }
            // The freshly built list is passed the previously saved manager through OverWrite,
            // then it replaces that manager in the settings.
            cColumnWidthMngr.OverWrite(this.m_cPrintSettingInfo.CrossColumnWidthMngr);
            this.m_cPrintSettingInfo.CrossColumnWidthMngr = cColumnWidthMngr;
            // This default is overwritten with m_nCellHeight after the draw cells are created.
            this.m_cPrintSettingInfo.CellHeight = DEFAULT_CELL_HEIGHT;
            this.m_ePatCrossRow = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_ROW);
            this.m_ePatCrossCol = CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_COL);
            this.m_fIsShowChart = CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_CROSS);
            // Each used column-header floor takes its stored millimetre height, converted to
            // pixels. A negative stored height means unset: the default pixel height is used and
            // the setting is replaced with the millimetre equivalent of 18 pixels.
            for (int nFloor = 0; nFloor < (this.m_unMaxColFloor + 1); nFloor++)
            {
                switch (nFloor)
                {
                    case 0:
                        this.m_nFirstColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightFirst);
                        if (this.m_cPrintSettingInfo.HeightFirst < 0M)
                        {
                            this.m_nFirstColumnCellHeight = DEFAULT_CELL_HEIGHT;
                            this.m_cPrintSettingInfo.HeightFirst = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
                        }
                        break;

                    case 1:
                        this.m_nSecondColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightSecond);
                        if (this.m_cPrintSettingInfo.HeightSecond < 0M)
                        {
                            this.m_nSecondColumnCellHeight = DEFAULT_CELL_HEIGHT;
                            this.m_cPrintSettingInfo.HeightSecond = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
                        }
                        break;

                    case 2:
                        this.m_nThirdColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightThird);
                        if (this.m_cPrintSettingInfo.HeightThird < 0M)
                        {
                            this.m_nThirdColumnCellHeight = DEFAULT_CELL_HEIGHT;
                            this.m_cPrintSettingInfo.HeightThird = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
                        }
                        break;
                }
            }
            // Floors deeper than the hierarchy get zero height and the -1 unset marker. Example:
            // with max column floor 0, floors 1 and 2 are cleared; with max floor 2 this loop does
            // not run.
            for (int nFloor = (int)(this.m_unMaxColFloor + 1); nFloor <= 2; nFloor++)
            {
                switch (nFloor)
                {
                    case 0:
                        this.m_nFirstColumnCellHeight = 0;
                        this.m_cPrintSettingInfo.HeightFirst = -1M;
                        break;

                    case 1:
                        this.m_nSecondColumnCellHeight = 0;
                        this.m_cPrintSettingInfo.HeightSecond = -1M;
                        break;

                    case 2:
                        this.m_nThirdColumnCellHeight = 0;
                        this.m_cPrintSettingInfo.HeightThird = -1M;
                        break;
                }
            }
            // Flat patterns draw the column header on one floor, so the second and third heights
            // are cleared whatever the hierarchy depth.
            if ((this.m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT) || (this.m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT))
            {
                this.m_nSecondColumnCellHeight = 0;
                this.m_nThirdColumnCellHeight = 0;
                this.m_cPrintSettingInfo.HeightSecond = -1M;
                this.m_cPrintSettingInfo.HeightThird = -1M;
            }
            // The sum-item row height follows the same negative-means-unset rule, but only when
            // column sum items are drawn. Otherwise it is marked -1.
            if (this.m_bfColDrawSumItem)
            {
                this.m_nSumItemCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightSum);
                if (this.m_cPrintSettingInfo.HeightSum < 0M)
                {
                    this.m_nSumItemCellHeight = DEFAULT_CELL_HEIGHT;
                    this.m_cPrintSettingInfo.HeightSum = SCdnaHOSCommon.ConvertPixcelToMilimeter((float)this.m_nSumItemCellHeight);
                }
            }
            else
            {
                this.m_cPrintSettingInfo.HeightSum = -1M;
            }
            // Body and total cell heights use the same rule: a negative stored millimetre value
            // falls back to the default pixel height.
            this.m_nCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightCell);
            if (this.m_cPrintSettingInfo.HeightCell < 0M)
            {
                this.m_nCellHeight = DEFAULT_CELL_HEIGHT;
                this.m_cPrintSettingInfo.HeightCell = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
            }
            this.m_nTotalItemCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightTotal);
            if (this.m_cPrintSettingInfo.HeightTotal < 0M)
            {
                this.m_nTotalItemCellHeight = DEFAULT_CELL_HEIGHT;
                this.m_cPrintSettingInfo.HeightTotal = SCdnaHOSCommon.ConvertPixcelToMilimeter(18f);
            }
            // Extra header height for reference lines is added only when the reference target item
            // is one of the column layers. It goes on that layer's floor.
            double dfRefLineRate = 0.80000000000000004;
            uint originalItem = CImportHelper.hsmGetRefTargetItem(CImportHelper.ESumTable.SUMTABLE_CROSS);
            int index = Array.IndexOf<uint>(aunColLayerButtonClassID, originalItem);
            if (0 <= index)
            {
                CImportHelper.EJoinRefItem eJoinPos;
                int nRefLineCount = 0;
                // Counts the two reference slots that are set and whose join position is at or
                // below HSM_REFJOIN_BOTTOM.
                for (int nRefSlot = 0; nRefSlot < 2; nRefSlot++)
                {
                    if (CImportHelper.hsmGetRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, nRefSlot) != 0)
                    {
                        eJoinPos = CImportHelper.hsmGetJointPosRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, nRefSlot);
                        if (eJoinPos <= CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM)
                        {
                            nRefLineCount++;
                        }
                    }
                }
                // Other patterns add one line for each counted reference. The regular pattern adds
                // only what exceeds the floors below the target. Example: regular pattern, index
                // 0, 2 references, max floor 1 gives 1 extra line, so (int)(18 × 0.8 × 1) = 14
                // pixels are added to the first floor.
                int nExtraLineCount = nRefLineCount;
                if (this.m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
                {
                    nExtraLineCount = (index + nRefLineCount) - ((int)this.m_unMaxColFloor);
                }
                if (0 < nExtraLineCount)
                {
                    // Only floors 0 to 2 have heights, so an index above 2 adds nothing. Example:
                    // 2 extra lines on floor 1 add (int)28.8 = 28 pixels.
                    switch (index)
                    {
                        case 0:
                            this.m_nFirstColumnCellHeight += (int)((18.0 * dfRefLineRate) * nExtraLineCount);
                            break;

                        case 1:
                            this.m_nSecondColumnCellHeight += (int)((18.0 * dfRefLineRate) * nExtraLineCount);
                            break;

                        case 2:
                            this.m_nThirdColumnCellHeight += (int)((18.0 * dfRefLineRate) * nExtraLineCount);
                            break;
                    }
                }
            }
            index = Array.IndexOf<uint>(aunRowLayerButtonClassID, originalItem);
            if (0 <= index)
            {
                int nRowRefLineCount = 0;
                for (int nRefSlot = 0; nRefSlot < 2; nRefSlot++)
                {
                    if (CImportHelper.hsmGetRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, nRefSlot) != 0)
                    {
                        CImportHelper.EJoinRefItem eJoinPos = CImportHelper.hsmGetJointPosRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, nRefSlot);
                        if (eJoinPos <= CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM)
                        {
                            nRowRefLineCount++;
                        }
                    }
                }
            }
            // The draw cells are created after every width and height above is settled.
            this.CreateRowItemDrawCell();
            this.CreateColumnItemDrawCell();
            this.CreateSumItemDrawCell();
            // Publishes the final pixel heights, replacing the default CellHeight set earlier.
            this.m_cPrintSettingInfo.CellHeight = this.m_nCellHeight;
            this.m_cPrintSettingInfo.SumItemCellHeight = this.m_nSumItemCellHeight;
            this.m_cPrintSettingInfo.TotalItemCellHeight = this.m_nTotalItemCellHeight;
            this.m_eRowTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_ROW);
            this.m_eColTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_COL);
            return true;
        }

        /// <summary>
        /// Maps page nPage to a column page and a row page. When PrintDirection is true, pages run
        /// across columns first; otherwise they run down rows first. Returns false, leaving the ref
        /// arguments unchanged, when either page count is zero or a boundary entry is missing.
        /// </summary>
        private bool GetTargetRangeOfPage(int nPage, ref CCrossDataPosition cStartColumnPosition, ref CCrossDataPosition cEndColumnPosition, ref CCrossDataPosition cStartRowPosition, ref CCrossDataPosition cEndRowPosition)
        {
            bool fInRange = false;
            int nColPage = 0;
            int nRowPage = 0;
            if ((this.m_nColPageCount != 0) && (this.m_nRowPageCount != 0))
            {
                // Example with 3 column pages and 2 row pages, nPage 4: when true, row page 4/3 =
                // 1 and column page 4%3 = 1; when false, column page 4/2 = 2 and row page 4%2 = 0.
                if (this.m_cPrintSettingInfo.PrintDirection)
                {
                    nRowPage = nPage / this.m_nColPageCount;
                    nColPage = nPage % this.m_nColPageCount;
                }
                else
                {
                    nColPage = nPage / this.m_nRowPageCount;
                    nRowPage = nPage % this.m_nRowPageCount;
                }
                // The end boundary is the next list entry, so an index must have one entry after
                // it.
                if (((nColPage + 1) < this.m_ColomnCountOfPage.Count) && ((nRowPage + 1) < this.m_RowCountOfPage.Count))
                {
                    cStartColumnPosition = this.m_ColomnCountOfPage[nColPage];
                    cEndColumnPosition = this.m_ColomnCountOfPage[nColPage + 1];
                    cStartRowPosition = this.m_RowCountOfPage[nRowPage];
                    cEndRowPosition = this.m_RowCountOfPage[nRowPage + 1];
                    fInRange = true;
                }
            }
            return fInRange;
        }

        /// <summary>
        /// Counts data cells (item × sum item) from cNowDataPosition up to the end position, or
        /// only up to unLastDataPosition when that comes before the end item. It then moves
        /// cNowDataPosition past what was counted.
        /// </summary>
        private int GetDataPositionCount(uint unLastDataPosition, uint unRowSumItemCount, CCrossDataPosition cNowDataPosition, CCrossDataPosition cEndDataPosition)
        {
            int nCount = 0;
            if (unLastDataPosition < cEndDataPosition.ItemNameIndex)
            {
                // Example with 3 sum items, now at item 2 sum 1, last 4, end item 6: (4−2)×3 +
                // (3−1) = 8. The position moves to item 4, sum 0.
                nCount = (((int)unLastDataPosition) - cNowDataPosition.ItemNameIndex) * ((int)unRowSumItemCount);
                nCount += ((int)unRowSumItemCount) - cNowDataPosition.SumItemIndex;
                cNowDataPosition.ItemNameIndex = (int)unLastDataPosition;
                cNowDataPosition.SumItemIndex = 0;
                return nCount;
            }
            // Same item: only the sum-item gap counts. Example: now sum 1, end sum 2 gives 1.
            if (cEndDataPosition.ItemNameIndex == cNowDataPosition.ItemNameIndex)
            {
                nCount = cEndDataPosition.SumItemIndex - cNowDataPosition.SumItemIndex;
            }
            else
            {
                // Full items between the two, plus the rest of the current item, plus the end
                // item's leading sum items. Example with 3 sum items, now item 1 sum 2, end item 3
                // sum 1: (3−1−1)×3 + (3−2) + 1 = 5.
                nCount = ((cEndDataPosition.ItemNameIndex - cNowDataPosition.ItemNameIndex) - 1) * ((int)unRowSumItemCount);
                nCount += ((int)unRowSumItemCount) - cNowDataPosition.SumItemIndex;
                nCount += cEndDataPosition.SumItemIndex;
            }
            // The position moves to one sum item past the end, so the next call starts after it.
            cNowDataPosition.ItemNameIndex = cEndDataPosition.ItemNameIndex;
            cNowDataPosition.SumItemIndex = cEndDataPosition.SumItemIndex + 1;
            return nCount;
        }

        /// <summary>
        /// RefItemName starts as the plain name and is replaced with the name joined to its
        /// reference data only when that data exists. The return value tells which case happened.
        /// </summary>
        private bool DrawRefItemName(CImportHelper.ECrossDir eCrossDir, string ItemName, uint unCellNo, uint nFloor, CImportHelper.EJoinRefItem EJoin1, CImportHelper.EJoinRefItem EJoin2, out string RefItemName)
        {
            bool fExistRefData = false;
            RefItemName = ItemName;
            string strRefData1;
            string strRefData2;
            if (SCOutputCommon.CrossGetRefItemDataString(eCrossDir, unCellNo, nFloor, out strRefData1, out strRefData2))
            {
                fExistRefData = true;
                RefItemName = SCOutputCommon.GetReferAddString(ItemName, strRefData1, strRefData2, EJoin1, EJoin2);
            }
            return fExistRefData;
        }

        /// <summary>
        /// Reads the total label for a direction and level from an ANSI string pointer. When the
        /// query fails, it falls back to a fixed label.
        /// </summary>
        private void GetTotalItemName(CImportHelper.ECrossDir eCrossDir, uint unLevel, out string ToralItemName)
        {
            IntPtr ptrItemName = IntPtr.Zero;
            if (CImportHelper.hsmCrossGetTotalItemName(eCrossDir, unLevel, out ptrItemName))
            {
                ToralItemName = Marshal.PtrToStringAnsi(ptrItemName);
            }
            else
            {
                ToralItemName = "合計";
            }
        }

        /// <summary>
        /// Draws one body value cell. SetDefault clears whatever the shared cell held from the
        /// previous draw before the text, colours and emphasis are set.
        /// </summary>
        private void DrawSumValueString(Graphics g, CDrawCellOfNET cDrawCellOfNET, SCdnaHOSCommon.CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            // The alignment starts outside the known values. If the value query leaves it there,
            // the switch below falls back to left alignment.
            CImportHelper.EHorizontalAlign eHAlign = (CImportHelper.EHorizontalAlign)(-1);
            System.Drawing.Color cTextColor = System.Drawing.Color.Black;
            cDrawCellOfNET.SetDefault();
            cDrawCellOfNET.Rectangle = cRectangle;
            cDrawCellOfNET.CellText = SCOutputCommon.CrossGetSumValueString((uint)nRowIndex, (uint)nRowSumIndex, (uint)nColIndex, (uint)nColSumIndex, ref eHAlign, ref cTextColor);
            cDrawCellOfNET.CellBackColor = COL_BRUSH_DETAIL;
            cDrawCellOfNET.CellTextColor = cTextColor;
            // The direction sent for the total-colour lookup depends on which flags are set: both
            // give ROWCOL, only columns give COL, only rows give ROW. The detail colour stays
            // unless the lookup succeeds.
            if (this.m_cPrintSettingInfo.IsColoringTotalRow || this.m_cPrintSettingInfo.IsColoringTotalCol)
            {
                int nBackColor = 0;
                CImportHelper.ECrossDir eCrossDir = CImportHelper.ECrossDir.HSM_ROWCOL;
                if (!this.m_cPrintSettingInfo.IsColoringTotalRow)
                {
                    eCrossDir = CImportHelper.ECrossDir.HSM_COL;
                }
                else if (!this.m_cPrintSettingInfo.IsColoringTotalCol)
                {
                    eCrossDir = CImportHelper.ECrossDir.HSM_ROW;
                }
                if (CImportHelper.hsmCrossGetBackColorOfTotalValue(eCrossDir, (uint)nRowIndex, (uint)nColIndex, ref nBackColor))
                {
                    cDrawCellOfNET.CellBackColor = System.Drawing.Color.FromArgb(nBackColor);
                }
            }
            uint unConditionalStyleId = 0;
            if (CImportHelper.CrossGetHitConditionalFormatForSumValueCell((uint)nRowIndex, (uint)nColIndex, (uint)nRowSumIndex, (uint)nColSumIndex, ref unConditionalStyleId))
            {
                cDrawCellOfNET.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                cDrawCellOfNET.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId))
                {
                    cDrawCellOfNET.CellEmphasisBackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId));
                    // Under an emphasis background the text colour is recomputed from that
                    // background. Red text is kept only when it differs from the background.
                    if ((cDrawCellOfNET.CellTextColor.ToArgb() != System.Drawing.Color.Red.ToArgb()) || (cDrawCellOfNET.CellTextColor.ToArgb() == cDrawCellOfNET.CellEmphasisBackColor.ToArgb()))
                    {
                        cDrawCellOfNET.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfNET.CellEmphasisBackColor, true);
                    }
                }
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId))
                {
                    cDrawCellOfNET.CellEmphasisLineColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId));
                }
                cDrawCellOfNET.CellEmphasisVisible = true;
            }
            switch (eHAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }
            cDrawCellOfNET.DrawCell(g);
        }

        /// <summary>
        /// Draws one column-total value cell. It differs from DrawSumValueString in three ways: the
        /// text comes from the column-total query, the base background is the total shade of the
        /// detail colour, and the total-colouring step is skipped.
        /// </summary>
        private void DrawColumnTotalValueString(Graphics g, CDrawCellOfNET cDrawCellOfNET, SCdnaHOSCommon.CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            CImportHelper.EHorizontalAlign eHAlign = (CImportHelper.EHorizontalAlign)(-1);
            System.Drawing.Color cTextColor = System.Drawing.Color.Black;
            cDrawCellOfNET.SetDefault();
            cDrawCellOfNET.Rectangle = cRectangle;
            cDrawCellOfNET.CellText = SCOutputCommon.CrossGetColumnTotalValueString((uint)nRowIndex, (uint)nRowSumIndex, (uint)nColSumIndex, ref eHAlign, ref cTextColor);
            cDrawCellOfNET.CellBackColor = CCommon.GetTotalColor(COL_BRUSH_DETAIL);
            cDrawCellOfNET.CellTextColor = cTextColor;
            uint unConditionalStyleId = 0;
            // The conditional format is looked up for the column direction using the row, row sum
            // item and column sum item. The result is applied the same way as for body cells.
            if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL, (uint)nRowIndex, (uint)nRowSumIndex, (uint)nColSumIndex, ref unConditionalStyleId))
            {
                cDrawCellOfNET.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                cDrawCellOfNET.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId))
                {
                    cDrawCellOfNET.CellEmphasisBackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId));
                    if ((cDrawCellOfNET.CellTextColor.ToArgb() != System.Drawing.Color.Red.ToArgb()) || (cDrawCellOfNET.CellTextColor.ToArgb() == cDrawCellOfNET.CellEmphasisBackColor.ToArgb()))
                    {
                        cDrawCellOfNET.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfNET.CellEmphasisBackColor, true);
                    }
                }
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId))
                {
                    cDrawCellOfNET.CellEmphasisLineColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalStyleId));
                }
                cDrawCellOfNET.CellEmphasisVisible = true;
            }
            switch (eHAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }
            cDrawCellOfNET.DrawCell(g);
        }
    }
}
