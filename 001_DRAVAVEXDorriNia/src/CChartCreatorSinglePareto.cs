/*
 * Builds and draws a single-series Pareto chart from a cross table. CreateChartTable picks a
 * converter from the chart category, and the converter fills a one-row value table and a one-row
 * ranking table with matching columns; the row/column switch decides which field pair receives
 * them. The converters, AxisRange and SetAxisExtent share the cached m_axisRange and
 * m_minMaxCurrent. DrawChart applies axis, Pareto-line and null-handling settings, sizes both
 * axes, binds the value table and calls DataBind last. FillSceneGraph then draws the numeric-axis
 * caption beside or above the grid, positioned using the extent that SetAxisExtent measured.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    /*
     * 
     * 
     *        以下自作パレート図本体
     * 
     * 
     * 
     * 
     * 
     */

    class CChartCreatorSinglePareto : VCChartCreatorStandardCross
    {
        /// <summary>
        /// Numeric-axis width in pixels. 0 means not measured yet, and NumAxisExtent then measures
        /// it on first read.
        /// </summary>
        private int m_numAxisExtent = 0;
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }

        /// <summary>
        /// Dispatches on the category derived from the spec. Switch-off categories fill m_table and
        /// m_rankingTable, and switch-on categories fill m_tableRCSwitched and
        /// m_rankingTableRCSwitched. Row-numeric and column-numeric single-value categories share a
        /// converter. An unrecognised category falls back to the switch-off single-value converter.
        /// </summary>
        protected override void CreateChartTable()
        {
            EChartCategoryFromSpec identResult = IdentChartCategory();
            switch ( identResult)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    ConvertRCSOffSingleNum();
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    ConvertRCSOnSingleNum();
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    ConvertRCSOffMultiNumRow();
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    ConvertRCSOnMultiNumRow();
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    ConvertRCSOffMultiNumCol();
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    ConvertRCSOnMultiNumCol();
                    break;
                default:
                    ConvertRCSOffSingleNum();
                    break;
            }
        }

        protected override CMinMaxVal AxisRange
        {
            get
            {
                // Once a range is enabled it is returned as is, so later changes to the data do
                // not affect it until m_enabled is cleared.
                if (m_axisRange!=null && m_axisRange.m_enabled == true)
                {
                    return m_axisRange;
                }
                // A separate contents object is built over the same cross table, only to compute
                // min/max values.
                CCrossTableDummyValContents ctdv = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

                int rowCount = ctdv.RowDataList.Count;
                int colCount = ctdv.ColDataList.Count;
                // Single-value categories always scale to the first selected numeric item.
                int numItem = m_spec.NumSelection.GetSelectedNumId(0);
                // -1 selects the total line rather than a specific row or column.
                long whichLineSelected = m_spec.ItemSelection;
                List<int> selOrderOfNum = m_spec.NumSelection.ExtractSelectedOrders(ctdv.NumDataItems);
                switch (IdentChartCategory())
                {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        m_minMaxCurrent = ctdv.GetMinMaxValue(numItem);
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        if (whichLineSelected == -1)
                        {
                            // Row-numeric, switch off: the bars come from one row across the
                            // selected numeric items, so the range is taken over that row or over
                            // the total row.
                            m_minMaxCurrent = ctdv.GetMinMaxValueTotalRow(selOrderOfNum);
                        }
                        else
                        {
                            m_minMaxCurrent = ctdv.GetMinMaxValueSpecifiedRow(whichLineSelected, selOrderOfNum);
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        if (whichLineSelected == -1)
                        {
                            m_minMaxCurrent = ctdv.GetMinMaxValueTotalColumn(selOrderOfNum);
                        }
                        else
                        {
                            m_minMaxCurrent = ctdv.GetMinMaxValueSpecifiedColumn(whichLineSelected, selOrderOfNum);
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        if (whichLineSelected == -1)
                        {
                            whichLineSelected = colCount;
                            m_minMaxCurrent = ctdv.GetMinMaxValueTotalColumn(selOrderOfNum);
                        }
                        else
                        {
                            m_minMaxCurrent = ctdv.GetMinMaxValueSpecifiedColumn(whichLineSelected, selOrderOfNum);
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        if (whichLineSelected == -1)
                        {
                            whichLineSelected = rowCount;
                            m_minMaxCurrent = ctdv.GetMinMaxValueTotalRow(selOrderOfNum);
                        }
                        else
                        {
                            m_minMaxCurrent = ctdv.GetMinMaxValueSpecifiedRow(whichLineSelected, selOrderOfNum);
                        }
                        break;
                    default:
                        m_minMaxCurrent = ctdv.GetMinMaxValue(numItem);
                        break;
                }
                // The raw min/max is turned into the displayed axis range, including its tick
                // interval, which DrawChart reads through m_IntervalValue.
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
                return m_axisRange;
            }
        }

        /// <summary>
        /// Maps a clicked chart element back to cross-table coordinates. Always returns true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            bool RCDetected = true;
            // The bound table's first column holds the label string, so data columns start at 1.
            // Subtracting 1 gives the item index, e.g. DataColumn 3 gives item 2.
            int iRow = e.DataColumn;
            switch (IdentChartCategory())
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    // Switch off: bars are row items and the column is the one chosen by
                    // ChartSwitchSelection.
                    row = iRow - 1;
                    column = m_spec.ChartSwitchSelection;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    row = m_spec.ChartSwitchSelection;
                    column = iRow - 1;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    // Multi-value categories plot numeric items, so the clicked column names no
                    // row or column. Both coordinates come from the spec selections instead.
                    row = m_spec.ItemSelection;
                    column = m_spec.ChartSwitchSelection;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    row = m_spec.ChartSwitchSelection;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    row = iRow - 1;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    row = m_spec.ItemSelection;
                    column = iRow - 1;
                    break;
                default:
                    row = iRow - 1;
                    // The unknown-category fallback uses the event's row as the column.
                    column = e.DataRow;
                    break;
            }
            return RCDetected;

        }

        /// <summary>
        /// Applies label orientation, font and a contrasting font colour to the item axis.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            Color TextColor;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalRightFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated for the chart. A spec angle of 45 gives -45
                    // without flip, and a spec angle of -30 gives 30, then 210 with Flip set, so
                    // negative angles are turned half a turn and flipped.
                    itemAxis.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.Flip = false;
                    if (m_spec.ItemAxis.OrientationAngle < 0)
                    {
                        itemAxis.Labels.OrientationAngle += 180;
                        itemAxis.Labels.Flip = true;
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // This refers to the shared m_labelHash, not a copy. Hashtable.Add throws if
                    // the key is already present, so the key may be added only once per hash.
                    Hashtable LabelHash1 = m_labelHash;
                    LabelHash1.Add("VERT", new CCustomLabelItem());
                    itemAxis.Labels.ItemFormat = AxisItemLabelFormat.CustomStyle;
                    // The custom-style format routes each label through the entry registered under
                    // the same key.
                    itemAxis.Labels.ItemFormatString = "<VERT>";
                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.OrientationAngle = 0;
                    chart.LabelHash = LabelHash1;
                    break;
                default:
                    break;
            }
            itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
            itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
            // Label colour is derived from the main background colour so the text contrasts with
            // it.
            TextColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = TextColor;
        }

        /// <summary>
        /// Installs a custom tooltip renderer under its own label-hash key.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            // Only a negative axis minimum is passed on, e.g. -20 stays -20 while 5 becomes 0.
            // m_axisRange is read directly, so a converter or AxisRange must have set it first.
            double minValue = 0;
            if (m_axisRange.m_dMin < 0)
            {
                minValue = m_axisRange.m_dMin;
            }
            CCustomTooltipValue LabelValueToolTip = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue,
                                                                m_spec.NumAxis.VisibleTooltipName,
                                                                m_spec.NumAxis.VisibleTooltipRank, minValue, this);
            // As with the columnar labels, Hashtable.Add throws on a repeated key.
            m_labelHash.Add("FOR_DUMMY", LabelValueToolTip);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;

        }

        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // The row and column contexts are not used; the text depends only on the cross table,
            // spec, category and item names.
            return SCSpecElement.GetDataStringOfPareto(((CChartSourceCross)m_source).CrossTable, m_spec,
                IdentChartCategory(), RowItemName, ColumnItemName);
        }

        /// <summary>
        /// A stored ranking of 0 is shown as an empty string, so 0 means "no rank" rather than
        /// first place. Cells never set in the ranking row are DBNull and are shown as an empty
        /// string too.
        /// </summary>
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            if (RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext)) return "";
            // Ranking cells are written from int arrays into double-typed columns. The column
            // converts them on assignment, so the stored value unboxes as double.
            double rank = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
            if (rank == 0)
            {
                return "";
            }
            else
            {
                return rank.ToString();
            }
        }
        /// <summary>
        /// Switch-off single-value converter. Each row item becomes a double column after the
        /// string "name" column, so cross-table row i is table column i+1. All cells come from the
        /// column item chosen by ChartSwitchSelection. The ranking table gets an identical schema
        /// so the same column index finds a bar's rank.
        /// </summary>
        protected void ConvertRCSOffSingleNum()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            m_table = new DataTable();
            DataTable retTable = m_table;
            m_rankingTable = new DataTable();
            DataTable retRankingTable = m_rankingTable;
            // Each table needs its own DataColumn instance, because a column already in one table
            // cannot be added to another.
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            retTable.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            retRankingTable.Columns.Add(column);
            for (int i = 0; i < rowCount; i++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                // Columns are keyed by item name. Two row items with the same name make the Add
                // throw.
                column.ColumnName = RowList[i].Name;
                retTable.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = RowList[i].Name;
                retRankingTable.Columns.Add(column);
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int colItem = m_spec.ChartSwitchSelection;
            int numType = m_spec.NumSelection.GetSelectedNumId(0);
            // Computes (or reuses) the axis range before any value is stored. A range already
            // enabled is kept unchanged.
            m_axisRange = AxisRange;
            // Inner values are indexed [row, column]; Rankings holds one [row, column] array per
            // numeric item.
            double[,] distVal = DCTable.GetInnerValues(numType);
            int[,] distRank = DCTable.Rankings[numType];
            DataRow row0 = retTable.NewRow();
            row0["name"] = ColList[colItem].Name;
            DataRow rank = retRankingTable.NewRow();
            rank["name"] = ColList[colItem].Name;
            bool anyData = false;
            for (int i = 0; i < rowCount; i++)
            {
                double val = distVal[i, colItem];
                // NaN marks a missing cell. It is stored as DBNull so the chart's null handling,
                // set in DrawChart, decides how it is drawn.
                if (double.IsNaN(val))
                {
                    row0[RowList[i].Name] = DBNull.Value;
                }
                else
                {
                    row0[RowList[i].Name] = val;
                    anyData = true;
                }
                // With ranking disabled the ranking cells stay DBNull, which GetRankingStringAt
                // shows as an empty string.
                if (DCTable.IsRankingEnabled(numType))
                {
                    rank[RowList[i].Name] = distRank[i, colItem];
                }
            }
            // The check runs before any row is added. The fields then hold tables with columns but
            // no rows, and the caller gets the exception.
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }
        /// <summary>
        /// Switch-on single-value converter, the transpose of ConvertRCSOffSingleNum. Each column
        /// item becomes a double column, and all values come from the row item chosen by
        /// ChartSwitchSelection. The results go to the row/column-switched fields.
        /// </summary>
        protected void ConvertRCSOnSingleNum()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            m_tableRCSwitched = new DataTable();
            DataTable retTable = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable retRankingTable = m_rankingTableRCSwitched;
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            retTable.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            retRankingTable.Columns.Add(column);
            for (int i = 0; i < colCount; i++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = ColList[i].Name;
                retTable.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = ColList[i].Name;
                retRankingTable.Columns.Add(column);
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int rowItem = m_spec.ChartSwitchSelection;
            int numType = m_spec.NumSelection.GetSelectedNumId(0);
            m_axisRange = AxisRange;
            double[,] distVal = DCTable.GetInnerValues(numType);
            int[,] distRank = DCTable.Rankings[numType];
            DataRow row0 = retTable.NewRow();
            row0["name"] = RowList[rowItem].Name;
            DataRow rank = retRankingTable.NewRow();
            rank["name"] = RowList[rowItem].Name;
            bool anyData = false;
            for (int i = 0; i < colCount; i++)
            {
                // The fixed index is the row here, where the switch-off converter fixes the
                // column.
                double val = distVal[rowItem, i];
                if (double.IsNaN(val))
                {
                    row0[ColList[i].Name] = DBNull.Value;
                }
                else
                {
                    row0[ColList[i].Name] = val;
                    anyData = true;

                }
                if (DCTable.IsRankingEnabled(numType))
                {
                    rank[ColList[i].Name] = distRank[rowItem, i];
                }
            }
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }
        /// <summary>
        /// Switch-off, row-numeric, multi-value converter. One double column is made per selected
        /// numeric item, in item order. Each column takes that item's value at the chosen row and
        /// at the column from ChartSwitchSelection. For items A, B, C with B unselected, the schema
        /// is legend, A, C.
        /// </summary>
        protected void ConvertRCSOffMultiNumRow()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            List<CNumDataItem> NumItems = DCTable.NumDataItems;
            int numNumItems = NumItems.Count;
            m_table = new DataTable();
            DataTable retTable = m_table;
            m_rankingTable = new DataTable();
            DataTable retRankingTable = m_rankingTable;
            List<double[,]> valXYList = new List<double[,]>();
            List<int[,]> rankXYList = new List<int[,]>();
            // Arrays are fetched for every numeric item, selected or not, so list index i lines up
            // with NumItems[i].
            for (int i = 0; i < numNumItems; i++)
            {
                valXYList.Add(DCTable.GetInnerValues(i));
                rankXYList.Add(DCTable.Rankings[i]);
            }
            retTable.Columns.Add("legend", Type.GetType("System.String"));
            retRankingTable.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < numNumItems; i++)
            {
                if (m_spec.NumSelection.Selected(i) == true)
                {
                    retTable.Columns.Add(NumItems[i].Name, Type.GetType("System.Double"));
                    retRankingTable.Columns.Add(NumItems[i].Name, Type.GetType("System.Double"));
                }
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int colItem = m_spec.ChartSwitchSelection;
            List<int> selOrderOfNum = m_spec.NumSelection.ExtractSelectedOrders(NumItems);
            int whichLineSelected = m_spec.ItemSelection;
            // The total line is addressed by index rowCount, one past the listed rows, and paired
            // with the total-row min/max.
            if (whichLineSelected == -1)
            {
                whichLineSelected = rowCount;
                m_minMaxCurrent = DCTable.GetMinMaxValueTotalRow(selOrderOfNum);
            }
            else
            {
                m_minMaxCurrent = DCTable.GetMinMaxValueSpecifiedRow(whichLineSelected, selOrderOfNum);
            }
            // The axis range is recomputed here from the chosen line, replacing any cached range
            // rather than reusing it as AxisRange would.
            m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
            DataRow row0 = retTable.NewRow();
            DataRow rank = retRankingTable.NewRow();
            // The label cell gets a fixed literal, so the single bound row has the same caption
            // whatever line is chosen.
            row0["legend"] = "name";
            rank["legend"] = "name";
            bool anyData = false;
            for (int i = 0; i < numNumItems; i++)
            {
                if (m_spec.NumSelection.Selected(i) == true)
                {
                    double val = valXYList[i][whichLineSelected, colItem];
                    if (double.IsNaN(val))
                    {
                        row0[NumItems[i].Name] = DBNull.Value;
                    }
                    else
                    {
                        row0[NumItems[i].Name] = val;
                        anyData = true;
                    }
                    // Ranking is checked per numeric item, so some selected items may have ranks
                    // while others stay DBNull.
                    if (DCTable.IsRankingEnabled(i))
                    {
                        rank[NumItems[i].Name] = rankXYList[i][whichLineSelected, colItem];
                    }
                }
            }
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }
        /// <summary>
        /// Switch-on counterpart of ConvertRCSOffMultiNumRow. The fixed row comes from
        /// ChartSwitchSelection and the line selection picks a column. Each selected numeric item
        /// gives one value at [rowItem, line].
        /// </summary>
        protected void ConvertRCSOnMultiNumRow()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            List<CNumDataItem> NumItems = DCTable.NumDataItems;
            int numNumItems = NumItems.Count;
            m_tableRCSwitched = new DataTable();
            DataTable retTable = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable retRankingTable = m_rankingTableRCSwitched;
            List<double[,]> valXYList = new List<double[,]>();
            List<int[,]> rankXYList = new List<int[,]>();
            for (int i = 0; i < numNumItems; i++)
            {
                valXYList.Add(DCTable.GetInnerValues(i));
                rankXYList.Add(DCTable.Rankings[i]);
            }
            retTable.Columns.Add("legend", Type.GetType("System.String"));
            retRankingTable.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < numNumItems; i++)
            {
                if (m_spec.NumSelection.Selected(i) == true)
                {
                    retTable.Columns.Add(NumItems[i].Name, Type.GetType("System.Double"));
                    retRankingTable.Columns.Add(NumItems[i].Name, Type.GetType("System.Double"));
                }
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int rowItem = m_spec.ChartSwitchSelection;
            List<int> selOrderOfNum = m_spec.NumSelection.ExtractSelectedOrders(NumItems);
            int whichLineSelected = m_spec.ItemSelection;
            if (whichLineSelected == -1)
            {
                // The total column is addressed by index colCount and paired with the total-column
                // min/max.
                whichLineSelected = colCount;
                m_minMaxCurrent = DCTable.GetMinMaxValueTotalColumn(selOrderOfNum);
            }
            else
            {
                m_minMaxCurrent = DCTable.GetMinMaxValueSpecifiedColumn(whichLineSelected, selOrderOfNum);
            }
            m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
            DataRow row0 = retTable.NewRow();
            DataRow rank = retRankingTable.NewRow();
            row0["legend"] = "name";
            rank["legend"] = "name";
            bool anyData = false;
            for (int i = 0; i < numNumItems; i++)
            {
                if (m_spec.NumSelection.Selected(i) == true)
                {
                    double val = valXYList[i][rowItem, whichLineSelected];
                    if (double.IsNaN(val))
                    {
                        row0[NumItems[i].Name] = DBNull.Value;
                    }
                    else
                    {
                        row0[NumItems[i].Name] = val;
                        anyData = true;
                    }
                    if (DCTable.IsRankingEnabled(i))
                    {
                        rank[NumItems[i].Name] = rankXYList[i][rowItem, whichLineSelected];
                    }
                }
            }
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }

        /// <summary>
        /// Switch-off, column-numeric, multi-value converter. There is one double column per row
        /// item, and all values come from one numeric item and one column line. ItemSelection picks
        /// the column, with -1 meaning the total column.
        /// </summary>
        protected void ConvertRCSOffMultiNumCol()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            List<CNumDataItem> NumItems = DCTable.NumDataItems;
            int numNumItems = NumItems.Count;
            m_table = new DataTable();
            DataTable retTable = m_table;
            m_rankingTable = new DataTable();
            DataTable retRankingTable = m_rankingTable;
            List<double[,]> valXYList = new List<double[,]>();
            List<int[,]> rankXYList = new List<int[,]>();
            for (int i = 0; i < numNumItems; i++)
            {
                valXYList.Add(DCTable.GetInnerValues(i));
                rankXYList.Add(DCTable.Rankings[i]);
            }
            retTable.Columns.Add("legend", Type.GetType("System.String"));
            retRankingTable.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < rowCount; i++)
            {
                retTable.Columns.Add(RowList[i].Name, Type.GetType("System.Double"));
                retRankingTable.Columns.Add(RowList[i].Name, Type.GetType("System.Double"));
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int colItem = m_spec.ChartSwitchSelection;
            // The numeric item is looked up by passing ChartSwitchSelection as the selection order
            // index, so the switch selection picks which selected item is plotted.
            int numType = m_spec.NumSelection.GetSelectedNumId(colItem);
            List<int> selOrderOfNum = m_spec.NumSelection.ExtractSelectedOrders(NumItems);
            int whichLineSelected = m_spec.ItemSelection;
            if (whichLineSelected == -1)
            {
                whichLineSelected = colCount;
                m_minMaxCurrent = DCTable.GetMinMaxValueTotalColumn(selOrderOfNum);
            }
            else
            {
                m_minMaxCurrent = DCTable.GetMinMaxValueSpecifiedColumn(whichLineSelected, selOrderOfNum);
            }
            m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
            DataRow row0 = retTable.NewRow();
            DataRow rank = retRankingTable.NewRow();
            row0["legend"] = "name";
            rank["legend"] = "name";
            bool anyData = false;
            for (int i = 0; i < rowCount; i++)
            {
                // The value is read as [row i, chosen column], where the row-numeric converters
                // fix the row instead.
                double val = valXYList[numType][i, whichLineSelected];
                if (double.IsNaN(val))
                {
                    row0[RowList[i].Name] = DBNull.Value;
                }
                else
                {
                    row0[RowList[i].Name] = val;
                    anyData = true;
                }
                if (DCTable.IsRankingEnabled(numType))
                {
                    rank[RowList[i].Name] = rankXYList[numType][i, whichLineSelected];
                }
            }
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }
        /// <summary>
        /// Switch-on mirror of ConvertRCSOffMultiNumCol. There is one double column per column
        /// item, the numeric item is picked through ChartSwitchSelection, and ItemSelection picks
        /// the row, with -1 meaning the total row at index rowCount.
        /// </summary>
        protected void ConvertRCSOnMultiNumCol()
        {
            CCrossTableContents DCTable = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = DCTable.RowDataList.Count;
            int colCount = DCTable.ColDataList.Count;
            List<CDataUnit> RowList = DCTable.RowDataList;
            List<CDataUnit> ColList = DCTable.ColDataList;
            List<CNumDataItem> NumItems = DCTable.NumDataItems;
            int numNumItems = NumItems.Count;
            m_tableRCSwitched = new DataTable();
            DataTable retTable = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable retRankingTable = m_rankingTableRCSwitched;
            List<double[,]> valXYList = new List<double[,]>();
            List<int[,]> rankXYList = new List<int[,]>();
            for (int i = 0; i < numNumItems; i++)
            {
                valXYList.Add(DCTable.GetInnerValues(i));
                rankXYList.Add(DCTable.Rankings[i]);
            }
            retTable.Columns.Add("legend", Type.GetType("System.String"));
            retRankingTable.Columns.Add("legend", Type.GetType("System.String"));
            for (int i = 0; i < colCount; i++)
            {
                retTable.Columns.Add(ColList[i].Name, Type.GetType("System.Double"));
                retRankingTable.Columns.Add(ColList[i].Name, Type.GetType("System.Double"));
            }
            /***************************/
            /* ここから数値格納       */
            /***************************/
            int rowItem = m_spec.ChartSwitchSelection;
            int numType = m_spec.NumSelection.GetSelectedNumId(rowItem);
            List<int> selOrderOfNum = m_spec.NumSelection.ExtractSelectedOrders(NumItems);
            int whichLineSelected = m_spec.ItemSelection;
            if (whichLineSelected == -1)
            {
                whichLineSelected = rowCount;
                m_minMaxCurrent = DCTable.GetMinMaxValueTotalRow(selOrderOfNum);
            }
            else
            {
                m_minMaxCurrent = DCTable.GetMinMaxValueSpecifiedRow(whichLineSelected, selOrderOfNum);
            }
            m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
            DataRow row0 = retTable.NewRow();
            DataRow rank = retRankingTable.NewRow();
            row0["legend"] = "name";
            rank["legend"] = "name";
            bool anyData = false;
            for (int i = 0; i < colCount; i++)
            {
                // The value is read as [chosen row, column i], so the chart walks along one row.
                double val = valXYList[numType][whichLineSelected, i];
                if (double.IsNaN(val))
                {
                    row0[ColList[i].Name] = DBNull.Value;
                }
                else
                {
                    row0[ColList[i].Name] = val;
                    anyData = true;
                }
                if (DCTable.IsRankingEnabled(numType))
                {
                    rank[ColList[i].Name] = rankXYList[numType][whichLineSelected, i];
                }
            }
            if (anyData == false)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
            retTable.Rows.Add(row0);
            retRankingTable.Rows.Add(rank);
        }

        /// <summary>
        /// The base class draws first. The caption is added only when DrawProcessing is false, then
        /// placed beside or above the grid according to AxisVisibleTop.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            if (DrawProcessing == true)
            {
                return;
            }
            if (m_spec.NumAxis.AxisVisibleTop == false)
            {
                FillSceneGraphNumAxis(sender, e);
            }
            else
            {
                FillSceneGraphNumAxisTop(sender, e);
            }
        }
        /// <summary>
        /// Draws the caption of the first selected numeric item to the left of the grid, converted
        /// to columnar text and centred vertically on the grid.
        /// </summary>
        private void FillSceneGraphNumAxis(object sender, FillSceneGraphEventArgs e)
        {
            if (m_spec.IsVisibleNumericAxis() == false || m_chart == null)
            {
                return;
            }
            Rectangle axisRect = e.ChartCore.GridLayerBounds;
            int extent = axisRect.Width / 2;
            int axisStart = axisRect.X;
            // Vertical centre of the grid, e.g. Y 40 and Height 300 give 190.
            int axisEnd = axisRect.Height / 2 + axisRect.Y;
            Graphics g = CreateGraphics();
            CChartSourceCross source = (CChartSourceCross)m_source;
            SizeF length;
            BoxAnnotation box = new BoxAnnotation();
            int numItem = m_spec.NumSelection.GetSelectedNumId(0);
            string legend = source.CrossTable.NumDataItems[numItem].Name;
            legend = CSHorizontalStringToColumnar.Convert(legend);
            length = g.MeasureString(legend, m_spec.NumAxis.Font);
            // Half the measured text width is added back because the point passed to
            // RenderAnnotation is offset by that half. With grid X 120, extent 74 and text width
            // 20 the point's X is 120 - 74 + 10 = 56.
            int margin = (int)(length.Width / 2);
            box.Text = legend;
            box.TextStyle.Font = m_spec.NumAxis.Font;
            box.TextStyle.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            box.Width = -1;
            box.Height = -1;
            box.GetBoxSize();
            box.Border.Color = Color.Transparent;
            // NumAxisExtent may call SetAxisExtent, which measures with its own Graphics and
            // writes m_chart's axis extents.
            box.RenderAnnotation(e.SceneGraph, new Point(axisRect.X - NumAxisExtent + margin, axisEnd));
            g.Dispose();
        }

        /// <summary>
        /// Draws the same caption horizontally, without the columnar conversion, on a line ending
        /// at the grid top. Near alignment keeps the text starting from the computed point.
        /// </summary>
        private void FillSceneGraphNumAxisTop(object sender, FillSceneGraphEventArgs e)
        {
            if (m_spec.IsVisibleNumericAxis() == false || m_chart == null)
            {
                return;
            }
            CChartSourceCross source = (CChartSourceCross)m_source;
            if (source == null)
            {
                return;
            }
            int numItem = m_spec.NumSelection.GetSelectedNumId(0);
            string legend = source.CrossTable.NumDataItems[numItem].Name;
            Graphics g = CreateGraphics();
            SizeF length = g.MeasureString(legend, m_spec.NumAxis.Font);
            int margin = (int)(length.Width / 2);
            g.Dispose();
            Rectangle axisRect = e.ChartCore.GridLayerBounds;
            // Subtracting the measured text height places the caption's line directly above the
            // grid.
            int axisEnd = axisRect.Y - (int)(length.Height);
            BoxAnnotation box = new BoxAnnotation();
            box.Text = legend;
            box.TextStyle.Font = m_spec.NumAxis.Font;
            box.TextStyle.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            box.TextStyle.HorizontalAlign = StringAlignment.Near;
            box.Width = -1;
            box.Height = -1;
            box.GetBoxSize();
            box.Border.Color = Color.Transparent;
            box.RenderAnnotation(e.SceneGraph, new Point(axisRect.X - NumAxisExtent + margin, axisEnd));
        }
        protected int NumAxisExtent
        {
            get
            {
                // SetAxisExtent adds at least 15, so the stored extent is never 0 afterwards. This
                // lazy call therefore runs only until the first measurement; DrawChart re-measures
                // explicitly.
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }
        /// <summary>
        /// Measures and assigns the pixel extents of both axes. The X extent comes from the longest
        /// item label in its current orientation, and the Y extent from the widest of the range min
        /// and max labels plus caption and padding allowances. Both are capped at 500.
        /// </summary>
        protected void SetAxisExtent()
        {
            Graphics graphics = this.CreateGraphics();
            int itemMargin = 0;
            int itemStringExtent = 0;
            int axisItemVol = 0;
            CChartSourceCross source = (CChartSourceCross)ChartSource;
            double minV, maxV;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Without the row/column switch the bars are row items, so row labels are
                    // measured; with the switch, column labels.
                    if (m_spec.RowColSwitched == false)
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    double angleRadian = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                    if (m_spec.RowColSwitched == false)
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    // A rotated label takes up its width times the sine of the angle, e.g. width
                    // 100 at 30 degrees gives 50. Abs keeps negative angles positive.
                    itemStringExtent = Math.Abs((int)(itemStringExtent * Math.Sin(angleRadian)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // Horizontal labels need only one line of height, measured from a
                    // one-character sample.
                    SizeF twoLetterSize = graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont);
                    itemStringExtent = (int)twoLetterSize.Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (m_spec.RowColSwitched == false)
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemStringExtent = (int)source.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }
            int sideMargin = 10;
            itemStringExtent += sideMargin;
            axisItemVol = 0;
            itemMargin = 5;
            int axisTotalVol = itemStringExtent;
            if (m_spec.ItemAxis.AxisVisible == true)
            {
                // Worked example: a label extent of 80 becomes 90 after the side margin, and 107
                // with a visible axis (90 + 0 + 12 + 5).
                axisTotalVol += axisItemVol + 12 + itemMargin;
            }
            if (axisTotalVol >= 500)
            {
                axisTotalVol = 500;
            }
            m_chart.Axis.X.Extent = axisTotalVol;
            // In automatic mode the computed range is also written back into the spec, so later
            // reads of RangeMin/RangeMax see it.
            if (m_spec.NumAxis.AutoMinMaxRange == true)
            {
                minV = AxisRange.m_dMin;
                maxV = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = minV;
                m_spec.NumAxis.RangeMax = maxV;
            }
            else
            {
                minV = m_spec.NumAxis.RangeMin;
                maxV = m_spec.NumAxis.RangeMax;
            }
            // The widest of the two end labels sets the base width, e.g. "0" at 8 px and "1000" at
            // 30 px gives 30.
            int minExtent = (int)graphics.MeasureString(minV.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int maxExtent = (int)graphics.MeasureString(maxV.ToString(), m_spec.NumAxis.ScaleFont).Width;
            if (minExtent > maxExtent)
            {
                m_numAxisExtent = minExtent;
            }
            else
            {
                m_numAxisExtent = maxExtent;
            }
            int labelExtent = 0;
            // Room for one caption character is reserved only when the caption is drawn beside the
            // axis. The top placement does not take horizontal space.
            if (m_spec.IsVisibleNumericAxis() == true && m_spec.IsVisibleNumericAxisTop() == false)
            {
                SizeF labelLength = graphics.MeasureString("幅", m_spec.NumAxis.Font);
                labelExtent = (int)labelLength.Width;
            }
            int commaExtent = 1;
            if (m_spec.NumAxis.ScaleComma == true)
            {
                commaExtent = 2;
            }
            // Comma-formatted scales double the padding. Continuing the example, 30 + 14 + 15*2 =
            // 74.
            m_numAxisExtent += labelExtent + 15 * commaExtent;
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            m_chart.Axis.Y.Extent = m_numAxisExtent;
            graphics.Dispose();
        }

        /// <summary>
        /// Configures the chart as a Pareto chart and binds the value table. Range and format
        /// settings come before the table is bound, and DataBind is the last step.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            SCSpecElement.SetChartType(chart, ChartType.ParetoChart);
            SetChartColor(chart, m_spec);
            chart.ColorModel.ModelStyle = ColorModels.SkinStyle;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.Y.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            chart.Axis.Y.RangeType = AxisRangeType.Custom;
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            // Automatic mode uses the computed range and interval and copies them back into the
            // spec. Manual mode takes range and interval straight from the spec.
            if (m_spec.NumAxis.AutoMinMaxRange == true)
            {
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
            // The label format is built from the final range, so this must follow both range
            // branches.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
            chart.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            // The same alpha is used for the fill, stop colour and opacity, giving the cumulative
            // line one uniform translucent colour.
            Byte alpha = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            chart.ParetoChart.LinePE.Fill = System.Drawing.Color.FromArgb((int)alpha, m_spec.ForOwnChartTypes.ForParetoChart.RateColor);
            chart.ParetoChart.LinePE.FillStopColor = System.Drawing.Color.FromArgb((int)alpha, m_spec.ForOwnChartTypes.ForParetoChart.RateColor);
            chart.ParetoChart.LinePE.FillOpacity = alpha;
            // An empty or null rate label falls back to a fixed default caption.
            if (string.IsNullOrEmpty(m_spec.ForOwnChartTypes.ForParetoChart.RateLabel) == true)
            {
                chart.ParetoChart.LineLabel = "累計構成比";
            }
            else
            {
                chart.ParetoChart.LineLabel = m_spec.ForOwnChartTypes.ForParetoChart.RateLabel;
            }
            // A secondary Y axis carries the cumulative-percentage scale. Its labels show the
            // value with no decimals followed by a percent sign.
            AxisItem axisNum = new AxisItem();
            axisNum.OrientationType = AxisNumber.Y2_Axis;
            axisNum.LineThickness = 1;
            axisNum.TickmarkStyle = AxisTickStyle.Smart;
            axisNum.DataType = AxisDataType.Numeric;
            axisNum.Labels.ItemFormatString = "<DATA_VALUE:0>%";
            axisNum.Labels.HorizontalAlign = StringAlignment.Near;
            axisNum.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            axisNum.Labels.Font = m_spec.NumAxis.ScaleFont;
            axisNum.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            chart.Axis.Y2 = axisNum;
            // Only the two listed modes change the Pareto null handling; any other value keeps the
            // chart's current setting.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.ParetoChart.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.ParetoChart.NullHandling = NullHandling.DontPlot;
                    break;
            }
            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessItemAxis(chart, chart.Axis.X);
            // Sizing runs after the item axis is configured, because it reads the same orientation
            // settings. It is also needed before the scene graph caption uses NumAxisExtent.
            SetAxisExtent();
            ProcessLegend(chart);
            PaintElement elementChart = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = elementChart;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = this.TableForUltraChart;
            // One data row with two columns means a label column plus a single bar. Its item label
            // is then centred both ways.
            if (1 == ((DataTable)(chart.Data.DataSource)).Rows.Count
                && 2 == ((DataTable)(chart.Data.DataSource)).Columns.Count)
            {
                chart.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
                chart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center;
            }
            chart.DataBind();
        }
    }
}
