/*
 * Builds a radar chart from a list table of records and numeric items and answers the chart's
 * tooltip and click queries against the tables it builds. CreateChartTable fills either the normal
 * table pair (m_table, m_rankingTable) or the row/column-switched pair, depending on
 * m_spec.RowColSwitched. In both layouts column 0 is the "name" text column and the remaining
 * columns are doubles. Filling a table reads AxisRange, which caches m_axisRange and
 * m_minMaxCurrent. DrawChart then uses those cached values, so the table must be created before
 * the chart is drawn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    internal class CChartCreatorRadarSingleList : VCChartCreatorStandardList
    {
        /// <summary>
        /// Reports this creator as a standard chart type.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }

        /// <summary>
        /// Left empty, so the radar chart applies no item-axis settings here.
        /// </summary>
        protected override void ProcessItemAxis(
            UltraChart chart, AxisAppearance itemAxis)
        {
        }

        /// <summary>
        /// The chosen layout decides which table pair gets filled, and the *ForUltraChart
        /// properties presumably read from that pair.
        /// </summary>
        protected override void CreateChartTable()
        {
            if (m_spec.RowColSwitched)
            {
                ConvertRCSOn();
            }
            else
            {
                ConvertRCSOff();
            }
        }

        /// <summary>
        /// Returns the cached range while it is set and enabled. Otherwise it computes the min/max
        /// over the selected item orders, stores that raw result in m_minMaxCurrent and stores the
        /// rounded axis range in m_axisRange.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                if ((null != m_axisRange) && m_axisRange.m_enabled)
                {
                    return m_axisRange;
                }

                CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

                List<CNumDataItem> specItems = listTable.ListSpec.NumDataItems;
                List<int> indices = m_spec.NumSelection.ExtractSelectedOrders(specItems);
                m_minMaxCurrent = listTable.GetMinMaxValue(indices);
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

        /// <summary>
        /// Maps a chart data event to a table row. In the normal layout a DataColumn of 3 gives row
        /// 2, because data column 0 is the "name" column. The column passed back is always -1, and
        /// the method always returns true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(
            ChartDataEventArgs   e,
            out int          row,
            out int          column)
        {
            column = e.DataColumn;

            if (!m_spec.RowColSwitched)
            {
                row = column - 1;
            }
            else
            {
                row = e.DataRow;
            }

            column = -1;

            return true;
        }

        /// <summary>
        /// Registers one CCustomTooltipValue with a 0.0 value under the key that the format string
        /// names. Every tooltip of the chart is therefore formatted through that single entry.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            CCustomTooltipValue cttData = new CCustomTooltipValue(
                m_spec.NumAxis.VisibleTooltipValue,
                m_spec.NumAxis.VisibleTooltipName,
                m_spec.NumAxis.VisibleTooltipRank,
                0.0,
                this);

            m_labelHash.Add("FOR_DUMMY", cttData);

            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        /// <summary>
        /// Subtracts one from the column because table column 0 holds the name, so column 1 maps to
        /// item or record index 0.
        /// </summary>
        public override string GetDataStringAt(
            int rowContext,
            int columnContext,
            string RowItemName,
            string ColumnItemName)
        {
            return SCSpecElement.GetDataStringOfBar(
                ((CChartSourceList)m_source).ListTable,
                m_spec,
                columnContext - 1,
                rowContext,
                false);
        }

        /// <summary>
        /// Both a zero ranking and an unfilled cell come back as an empty string, so a ranking of
        /// 0.0 is never shown.
        /// </summary>
        public override string GetRankingStringAt(
            int rowContext,
            int columnContext,
            string RowItemName,
            string ColumnItemName)
        {
            // This cast assumes the ranking cell holds a double. A ranking cell that was never
            // filled holds DBNull and is shown as an empty string.
            object oValue = RankingTableForUltraChart.Rows[rowContext][columnContext];
            // Ranking cells of items with ranking disabled are never assigned, so they stay
            // DBNull.
            if (oValue == System.DBNull.Value)
            {
                return "";
            }
            double dValue
                = (double)(oValue);

            // A zero ranking is shown as empty, the same as a missing one.
            if (dValue == 0.0)
            {
                return "";
            }

            return dValue.ToString();
        }

        /// <summary>
        /// Normal layout: each record becomes a double column and each selected item becomes a row
        /// (one radar series). The ranking table mirrors the value table cell for cell. It throws
        /// CExceptionOfNoData when there are no records or when every selected value is NaN.
        /// </summary>
        protected void ConvertRCSOff()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> records = listTable.RecordDataList;
            int iNumRecords = records.Count;

            List<CNumDataItem> specItems = listTable.ListSpec.NumDataItems;
            int iNumItems = specItems.Count;

            // Checked before any table is created, so the existing tables are left untouched when
            // there are no records.
            if (iNumRecords == 0)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            m_table = new DataTable();
            DataTable table = m_table;
            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;

            table.Columns.Add("name", Type.GetType("System.String"));
            rankingTable.Columns.Add("name", Type.GetType("System.String"));

            // DataTable rejects duplicate column names, so two records whose DataUnit names are
            // equal make Columns.Add throw.
            for (int iRecord = 0; iRecord < iNumRecords; iRecord++)
            {
                table.Columns.Add(
                    records[iRecord].DataUnit.Name,
                    Type.GetType("System.Double"));
                rankingTable.Columns.Add(
                    records[iRecord].DataUnit.Name,
                    Type.GetType("System.Double"));
            }

            DataRow item, rankingItem;
            bool bDataExist = false;

            m_spec.NumSelection.ExtractSelectedOrders(specItems);

            // Reading the property fills m_minMaxCurrent and, unless a range is already enabled,
            // recomputes m_axisRange. DrawChart depends on both values.
            m_axisRange = AxisRange;

            for (int iItem = 0; iItem < iNumItems; iItem++)
            {
                // Unselected items get no row, so row order follows the selected items in
                // item-index order.
                if (m_spec.NumSelection.Selected(iItem))
                { 
                    item = table.NewRow();
                    item["name"] = specItems[iItem].Name;
                    rankingItem = rankingTable.NewRow();
                    rankingItem["name"] = specItems[iItem].Name;

                    for (int iRecord = 0; iRecord < iNumRecords; iRecord++)
                    {
                        double dValue
                            = records[iRecord].NumDataValues[iItem];

                        // NaN values become DBNull, and DrawChart's NullHandling decides how those
                        // gaps are drawn.
                        if (double.IsNaN(dValue))
                        {
                            item[records[iRecord].DataUnit.Name]
                                = System.DBNull.Value;
                        }
                        else
                        {
                            item[records[iRecord].DataUnit.Name]
                                = dValue;
                            // The flag is set as soon as one real value is stored, so a table that
                            // is all NaN counts as having no data.
                            bDataExist = true;
                        }

                        if (listTable.ListSpec.IsRankingEnabled(iItem))
                        {
                            rankingItem[records[iRecord].DataUnit.Name]
                                = records[iRecord].Rankings[iItem];
                        }
                    }

                    table.Rows.Add(item);
                    rankingTable.Rows.Add(rankingItem);
                }
            }

            // The tables stay assigned to the fields even when this exception is thrown.
            if (!bDataExist)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Switched layout: each selected item becomes a double column and each record becomes a
        /// row (one radar series). The NaN, ranking and no-data rules are the same as in
        /// ConvertRCSOff.
        /// </summary>
        protected void ConvertRCSOn()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

            List<CListTableRecord> records = listTable.RecordDataList;
            int iNumRecords = records.Count;

            List<CNumDataItem> specItems = listTable.ListSpec.NumDataItems;
            int iNumItems = specItems.Count;

            if (iNumRecords == 0)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;

            table.Columns.Add("name", Type.GetType("System.String"));
            rankingTable.Columns.Add("name", Type.GetType("System.String"));

            // Only selected items become columns, and the loops below write only to those columns.
            // Writing to an unselected item's name would fail because that column does not exist.
            for (int iItem = 0; iItem < iNumItems; iItem++)
            {
                if (m_spec.NumSelection.Selected(iItem))
                {
                    table.Columns.Add(specItems[iItem].Name, Type.GetType("System.Double"));
                    rankingTable.Columns.Add(specItems[iItem].Name, Type.GetType("System.Double"));
                }
            }

            DataRow item, rankingItem;
            bool bDataExist = false;

            m_spec.NumSelection.ExtractSelectedOrders(specItems);

            m_axisRange = AxisRange;

            // Every record yields a row, even when all of its selected values are NaN.
            for (int iRecord = 0; iRecord < iNumRecords; iRecord++)
            {
                item = table.NewRow();
                item["name"] = records[iRecord].DataUnit.Name;
                rankingItem = rankingTable.NewRow();
                rankingItem["name"] = records[iRecord].DataUnit.Name;

                for (int iItem = 0; iItem < iNumItems; iItem++)
                {
                    if (m_spec.NumSelection.Selected(iItem))
                    {
                        double dValue
                            = records[iRecord].NumDataValues[iItem];

                        if (double.IsNaN(dValue))
                        {
                            item[specItems[iItem].Name] = System.DBNull.Value;
                        }
                        else
                        {
                            item[specItems[iItem].Name] = dValue;
                            bDataExist = true;
                        }

                        if (listTable.ListSpec.IsRankingEnabled(iItem))
                        {
                            rankingItem[specItems[iItem].Name]
                                = records[iRecord].Rankings[iItem];
                        }
                    }
                }

                table.Rows.Add(item);
                rankingTable.Rows.Add(rankingItem);
            }

            if (!bDataExist)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Configures the radar chart from the spec, binds the chosen value table and sets a custom
        /// Y range. DataBind comes last so that it runs after the source, the range and the
        /// formatting are all set.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            CSpecForRadarChart radarSpec = m_spec.ForOwnChartTypes.ForRadarChart;
            SCSpecElement.SetChartType(chart, ChartType.RadarChart);

            // Only these two NullHandling values are mapped. Any other value leaves the chart's
            // current setting in place.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.RadarChart.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.RadarChart.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // Row-wise skin coloring gives each table row, and so each radar series, its own
            // color.
            chart.ColorModel.Skin.ApplyRowWise = true;
            chart.RadarChart.ColorFill = radarSpec.Fill;

            // A tension of 0.5 draws smoothed spline lines, and 0 draws straight segments between
            // points.
            if (radarSpec.Spline)
            {
                chart.RadarChart.SplineTension = 0.5f;
            }
            else
            {
                chart.RadarChart.SplineTension = 0f;
            }

            chart.RadarChart.LineThickness = radarSpec.LineThickness;

            ProcessLegend(chart);

            PaintElement axisPE = new PaintElement(
                m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = axisPE;
            chart.Axis.PE.StrokeWidth = 0;

            chart.Data.DataSource = TableForUltraChart;

            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            double minValue, maxValue;
            // In auto mode the minimum is the rounded axis minimum, while the maximum is the raw
            // data maximum taken from m_minMaxCurrent. Both are written back into the spec.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                minValue = AxisRange.m_dMin;
                maxValue = m_minMaxCurrent.m_dMax;
                m_spec.NumAxis.RangeMin = minValue;
                m_spec.NumAxis.RangeMax = maxValue;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                minValue = m_spec.NumAxis.RangeMin;
                maxValue = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // The range must be set before the format string below, because that format string is
            // derived from RangeMax and RangeMin.
            chart.Axis.Y.RangeMin = minValue;
            chart.Axis.Y.RangeMax = maxValue;

            // The label color is derived from the background color so that labels stay readable on
            // it.
            chart.Axis.Y.Labels.FontColor
                = CChartConst.GetReverseColor(
                    m_spec.MainBackColor);
            chart.Axis.Y.Labels.ItemFormatString =
                SCSpecElement.CreateItemFormatString(
                    chart.Axis.Y.RangeMax,
                    chart.Axis.Y.RangeMin,
                    m_spec.NumAxis.ScaleComma);
            chart.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            chart.Axis.Y.Labels.Orientation = TextOrientation.Horizontal;
            chart.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            chart.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            chart.DataBind();
        }
    }
}
