/*
 * Turns a list-table source into a 3D column chart on an Infragistics composite chart.
 * ConvertRCSOff and ConvertRCSOn each fill a DataTable and a parallel ranking table from the list
 * records: one puts numeric data items in columns, the other puts records in columns. DrawChart
 * splits the control between the chart area and the legend. It builds the axes and one colored
 * NumericSeries per selected item, or per record when rows and columns are switched, adds the
 * column layer and legend, sizes the numeric axes and binds the data. Scene-graph, scroll and
 * scale handlers then draw an optional target line and forward scroll or zoom to the first layer's
 * axes. The methods share m_spec, m_source, m_listContents, m_axisRange and m_chart.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// The value-text and axis hooks below depend on the composite layout that DrawChart builds:
	/// first chart area, first layer, and axes in a fixed order.
	/// </summary>
	class CChartCreatorBarVerStdList : VCChartCreatorBarStdList
	{
        protected DataTable m_listDummyTable;
        protected DataTable m_listDummyTableRCSwitched;

        /// <summary>
        /// Reports the composite kind, which matches the CompositeChart areas and layers that
        /// DrawChart creates.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_COMPO;
            }
        }
        /// <summary>
        /// Casts the first layer's appearance to ColumnChartAppearance. Call it only after
        /// DrawChart has added its ColumnChart layer; otherwise the index or the cast fails.
        /// </summary>
        protected override Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
        {
            return ((ColumnChartAppearance)(m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance)).ChartText;
        }
        /// <summary>
        /// Sends the numeric value labels to the first layer's ChartText collection, centered, at
        /// the position the spec gives.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec, m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }
        /// <summary>
        /// Same as ProcessValueTextForNum, but for name labels. Both read the list table straight
        /// from the source, not the converted DataTable.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec, m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }
        /// <summary>
        /// Maps the spec's label orientation onto the X axis series labels and applies the scale
        /// font in each case. An orientation not listed here leaves orientation and font unchanged,
        /// but still gets the label colors set at the end.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated before it reaches the chart. For example, 45 in
                    // the spec becomes -45 here.
                    itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // Registers a custom label renderer under the key VERT. The "<VERT>" format
                    // string on the next lines refers to that key, so the series labels are drawn
                    // by it with no rotation.
                    m_labelHash.Add("VERT", new CCustomLabelSeries());
                    itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.Custom;
                    itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                   break;
            }

            // The label color is the reverse of the main background, so labels stay visible on any
            // background.
            Color itemAxisColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = itemAxisColor;
            itemAxis.Labels.SeriesLabels.FontColor = itemAxisColor;
        }

        /// <summary>
        /// Cached numeric-axis extent in pixels, where 0 means not yet computed. SetAxisExtent
        /// always adds 15 to a non-negative width, so a computed value is never 0 and the cache
        /// test is reliable.
        /// </summary>
        private int m_numAxisExtent = 0;
        protected int NumAxisExtent
        {
            get
            {
                if (0 == m_numAxisExtent)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }
        /// <summary>
        /// Measures the numeric axis labels, caches the width in m_numAxisExtent and applies it to
        /// both Y axes of the first chart area. It runs at the end of DrawChart, and lazily through
        /// NumAxisExtent, so the first chart area must already hold at least three axes.
        /// </summary>
        protected void SetAxisExtent()
        {
            Graphics g = CreateGraphics();
            CChartSourceList chartSource = (CChartSourceList)ChartSource;
            int itemAxisExtent = 0;
            int itemAxisHeight = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    double radianValue = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    itemAxisExtent = Math.Abs((int)(itemAxisExtent * Math.Sin(radianValue)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxisExtent = itemAxisHeight;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        itemAxisExtent = (int)chartSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

            itemAxisExtent += 17;
            itemAxisExtent += 24;
            itemAxisExtent -= itemAxisHeight;

            if (itemAxisExtent >= 500)
            {
                itemAxisExtent = 500;
            }

            double axisMin, axisMax;
            // In auto mode the computed AxisRange is also written back into the spec.
            // FillSceneGraph later reads RangeMin from the spec.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                axisMin = AxisRange.m_dMin;
                axisMax = AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = axisMin;
                m_spec.NumAxis.RangeMax = axisMax;
            }
            else
            {
                axisMin = m_spec.NumAxis.RangeMin;
                axisMax = m_spec.NumAxis.RangeMax;
            }

            // Only the two end values are measured, using default double formatting in
            // NumAxis.ScaleFont. The wider string decides the extent.
            int axisMinExtent = (int)g.MeasureString(axisMin.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int axisMaxExtent = (int)g.MeasureString(axisMax.ToString(), m_spec.NumAxis.ScaleFont).Width;

            if (axisMinExtent > axisMaxExtent)
            {
                m_numAxisExtent = axisMinExtent;
            }
            else
            {
                m_numAxisExtent = axisMaxExtent;
            }

            int outerFrameOrSpaceExtent = 0;

            // The frame term is zero, so this adds 15 pixels. For example, a widest label of 30
            // pixels gives 45, and anything that reaches 500 is capped at 500.
            m_numAxisExtent += outerFrameOrSpaceExtent + 10 + 5;				
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }

            // Indexes 1 and 2 are the hidden shifted Y axis and the visible Y axis, because
            // DrawChart adds axisX, axisY and axisY2 in that order. Changing that order redirects
            // these extents.
            m_chart.CompositeChart.ChartAreas[0].Axes[1].Extent = m_numAxisExtent;
            m_chart.CompositeChart.ChartAreas[0].Axes[2].Extent = m_numAxisExtent;
            g.Dispose();
        }
        /// <summary>
        /// Builds m_table and m_rankingTable with one row per record. Each table has a string
        /// "name" column plus one double column for every numeric data item, selected or not. It
        /// also recomputes m_minMaxCurrent and m_axisRange from the selected items only.
        /// </summary>
        protected override void ConvertRCSOff()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            m_listContents = new CListTableDummyValContents(listTable);      // 前缀是虚值
            List<CListTableRecord> listRecords = m_listContents.GetDummyNumValue(this.AxisRange);   // 前缀是虚值
            // Despite its name, now_col counts records, which become rows here, and pre_col counts
            // numeric data items, which become columns.
            int now_col = listRecords.Count;
            List<CNumDataItem> listDataItems = listTable.ListSpec.NumDataItems;
            int pre_col = listDataItems.Count;

            m_table = new System.Data.DataTable();
            DataTable table = m_table;
            m_rankingTable = new System.Data.DataTable();
            DataTable rankingTable = m_rankingTable;

            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            // Columns are keyed by item name. Two items with the same name, or an item called
            // "name", make Columns.Add throw DuplicateNameException.
            for (int c = 0; c < pre_col; c++)
            {
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = System.Convert.ToString(c);
                column.ColumnName = listDataItems[c].Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = System.Convert.ToString(c);
                column.ColumnName = listDataItems[c].Name;
                rankingTable.Columns.Add(column);
            }

            // 取得数据项目指定数据项目取得
            List<int> selectedOrderInteger = m_spec.NumSelection.ExtractSelectedOrders(listDataItems);
            // The range uses only the selected item orders, while the table above holds every
            // item.
            m_minMaxCurrent = listTable.GetMinMaxValue(selectedOrderInteger);
            m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);


            // Becomes true as soon as any cell holds a real number. NaN cells are stored as DBNull
            // so the chart's null handling can act on them.
            bool notAllNan = false;

            for (int r = 0; r < now_col; r++)
            {
                DataRow row = table.NewRow();
                row["name"] = listRecords[r].DataUnit.Name;

                DataRow rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listRecords[r].DataUnit.Name;

                for (int c = 0; c < pre_col; c++)
                {
                    if (double.IsNaN(listRecords[r].NumDataValues[c]))
                    {
                        row[listDataItems[c].Name] = DBNull.Value;
                    }
                    else
                    {
                        row[listDataItems[c].Name] = listRecords[r].NumDataValues[c];
                        notAllNan = true;
                    }
                    // Rankings are copied only for items with ranking enabled. Other ranking cells
                    // keep the new row's default DBNull.
                    if (listTable.ListSpec.IsRankingEnabled(c))
                    {
                        rankingRow[listDataItems[c].Name] = listRecords[r].Rankings[c];
                    }
                }
                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);
            }

            // Throws CExceptionOfNoData when no number was written, which also covers zero records
            // or zero items. ConvertRCSOn has no such check.
            if (!notAllNan)
            {
                throw new CExceptionOfNoData("対象データがありません。");

            }
        }

        /// <summary>
        /// Transposed form of ConvertRCSOff, written to m_tableRCSwitched and
        /// m_rankingTableRCSwitched. Columns are named by record, and rows are added only for
        /// selected numeric items. Duplicate record names make Columns.Add throw.
        /// </summary>
        protected override void ConvertRCSOn()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            m_listContents = new CListTableDummyValContents(listTable);      // 前缀是虚值
            List<CListTableRecord> listRecords = m_listContents.GetDummyNumValue(this.AxisRange);   // 前缀是虚值
            int now_col = listRecords.Count;
            List<CNumDataItem> listDataItems = listTable.ListSpec.NumDataItems;
            int pre_col = listDataItems.Count;

            m_tableRCSwitched = new System.Data.DataTable();
            DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new System.Data.DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;

            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            for (int c = 0; c < now_col; c++)
            {
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = System.Convert.ToString(c);
                column.ColumnName = listRecords[c].DataUnit.Name;
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = System.Convert.ToString(c);
                column.ColumnName = listRecords[c].DataUnit.Name;
                rankingTable.Columns.Add(column);
            }

            // 取得数据项目指定数据项目取得
            List<int> selectedOrderInteger = m_spec.NumSelection.ExtractSelectedOrders(listDataItems);
            m_minMaxCurrent = listTable.GetMinMaxValue(selectedOrderInteger);
            m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

            // r walks numeric items and c walks records. Each cell reads NumDataValues[r] of
            // record c, the transpose of the other layout.
            for (int r = 0; r < pre_col; r++)
            {
                if (!m_spec.NumSelection.Selected(r))
                {
                    continue;
                }
                DataRow row = table.NewRow();
                row["name"] = listDataItems[r].Name;
                DataRow rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listDataItems[r].Name;
                for (int c = 0; c < now_col; c++)
                {
                    double val = listRecords[c].NumDataValues[r];
                    if (double.IsNaN(val))
                    {
                        row[listRecords[c].DataUnit.Name] = DBNull.Value;
                    }
                    else
                    {
                        row[listRecords[c].DataUnit.Name] = val;
                    }
                    // Whether ranking is enabled is decided per item, that is per row, so a row's
                    // ranking cells are filled for all records or left DBNull for all.
                    if (listTable.ListSpec.IsRankingEnabled(r))
                    {
                        rankingRow[listRecords[c].DataUnit.Name] = listRecords[c].Rankings[r];
                    }
                }
                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);
            }
        }
        /// <summary>
        /// Rebuilds the whole composite chart from scratch on each call. The step order matters:
        /// area and axes first, then the layer with its series and colors, then the legend, then
        /// SetAxisExtent, which needs the axes in place, and DataBind last.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Reset so that ChartDrawItem can measure the inner width again during this draw.
            m_nInnerWidth = 0;
            CChartSourceList chartSource = (CChartSourceList)m_source;

            // 设定图表
            SCSpecElement.SetChartType(chart, ChartType.Column3D);
            chart.ColorModel.Skin.ApplyRowWise = false;
            chart.ColorModel.ModelStyle = ColorModels.SkinLinear;

            // 图表内、图表标题存在
            int OffsetYAfterSubtitle = CalcOffsetYAfterSubtitle();

            int chartAreaPaneWidth = 0;
            int chartAreaPaneHeight = 0;

            int chartAreaPaneOffsetX = 0;
            int chartAreaPaneOffsetY = 0;

            // legendRate is the share of the control left for the plot. For example, a legend size
            // rate of 0.25 leaves 0.75.
            float legendRate = 1.0f;
            if (m_spec.Legend.Visible)
            {
                legendRate = (float)(1.0f - m_spec.Legend.SizeRateInFloat);  // dna的是一个比较大的小数
            }

            DataTable listTable = TableForUltraChart;

            CSpecLegend.ELegendLocation legendLocation = m_spec.Legend.Location;

            switch (legendLocation)
            {
                // Legend on the left: with a width of 600 and a rate of 0.75, the pane is 450 wide
                // and starts at X 150, leaving the left 150 pixels for the legend.
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chartAreaPaneWidth = (int)(chart.Width * legendRate);
                    chartAreaPaneOffsetX = chart.Width - chartAreaPaneWidth;
                    chartAreaPaneHeight = chart.Height - OffsetYAfterSubtitle;
                    chartAreaPaneOffsetY = OffsetYAfterSubtitle;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chartAreaPaneWidth = (int)(chart.Width * legendRate);
                    chartAreaPaneOffsetX = 0;
                    chartAreaPaneHeight = chart.Height - OffsetYAfterSubtitle;
                    chartAreaPaneOffsetY = OffsetYAfterSubtitle;
                    break;
                // Legend on top: the pane is pinned to the bottom. With height 400, a subtitle
                // offset of 40 and a rate of 0.75, the pane is 270 high at Y 130, so the legend
                // gets the band from 40 to 130.
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chartAreaPaneWidth = chart.Width - 4;
                    chartAreaPaneOffsetX = 0;
                    chartAreaPaneHeight = (int)((chart.Height - OffsetYAfterSubtitle) * legendRate);
                    chartAreaPaneOffsetY = chart.Height - chartAreaPaneHeight;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chartAreaPaneWidth = chart.Width - 4;
                    chartAreaPaneOffsetX = 0;
                    chartAreaPaneHeight = (int)((chart.Height - OffsetYAfterSubtitle) * legendRate);
                    chartAreaPaneOffsetY = OffsetYAfterSubtitle;
                    break;
            }

            // The pane moves inward by one border thickness and shrinks by two. A 1-pixel border
            // turns 450 into 448, starting one pixel further in.
            chartAreaPaneOffsetX = chartAreaPaneOffsetX + chart.Border.Thickness;
            chartAreaPaneOffsetY = chartAreaPaneOffsetY + chart.Border.Thickness;


            chartAreaPaneWidth = chartAreaPaneWidth - (chart.Border.Thickness *  2);
            chartAreaPaneHeight = chartAreaPaneHeight - (chart.Border.Thickness * 2);

            // Kept in fields so SetupLegendForCompo can place the legend relative to the plot.
            m_chartAreaWidth = chartAreaPaneWidth;
            m_chartAreaHeight = chartAreaPaneHeight;

            // Clearing both collections makes a redraw replace the previous area and layer instead
            // of stacking onto them.
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            // 数据类型
            Color axisColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            ChartArea cArea = new ChartArea();
            cArea.Bounds = new Rectangle(chartAreaPaneOffsetX, chartAreaPaneOffsetY, chartAreaPaneWidth, chartAreaPaneHeight);
            cArea.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(cArea);

            AxisItem axisX = new AxisItem();
            axisX.LineThickness = 1;
            axisX.OrientationType = AxisNumber.X_Axis;
            axisX.DataType = AxisDataType.String;
            axisX.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            axisX.Labels.Orientation = TextOrientation.Horizontal;
            axisX.ScrollScale.Visible = m_spec.CanScrollAxis;
            axisX.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            axisX.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            axisX.Labels.FontColor = axisColor;
            axisX.Labels.SeriesLabels.FontColor = axisColor;
            SCSpecElement.SetBlankAxisMargin(axisX.Margin);

            axisX.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            axisX.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            // The layer is plotted against this hidden axis. When the range minimum is negative,
            // the range is moved up so it starts at 0, while axisY2 shows the real values.
            AxisItem axisY = new AxisItem();
            axisY.LineThickness = 1;
            axisY.OrientationType = AxisNumber.Y_Axis;
            axisY.DataType = AxisDataType.Numeric;
            axisY.Labels.ItemFormat = AxisItemLabelFormat.Custom;
            axisY.Visible = false;
            axisY.TickmarkStyle = AxisTickStyle.Percentage;
            axisY.RangeType = AxisRangeType.Custom;

            CMinMaxVal axisRange = AxisRange;
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // Example: if both AxisRange and m_axisRange give a minimum of -20 and AxisRange a
                // maximum of 80, this axis runs from 0 to 100, a span of 100 like axisY2's -20 to
                // 80.
                if (m_axisRange.m_dMin < 0.0)
                {
                    axisY.RangeMin = axisRange.m_dMin - (m_axisRange.m_dMin);
                    axisY.RangeMax = axisRange.m_dMax - (m_axisRange.m_dMin);
                }
                else
                {
                    axisY.RangeMin = axisRange.m_dMin;
                    axisY.RangeMax = axisRange.m_dMax;
                }

                axisY.TickmarkStyle = AxisTickStyle.Smart;
                axisY.TickmarkInterval = axisRange.m_IntervalValue;
            }
            else
            {
                // The manual range is shifted the same way. In this branch the tick style stays
                // Percentage and no interval is set.
                if (m_spec.NumAxis.RangeMin < 0.0)
                {
                    axisY.RangeMin = m_spec.NumAxis.RangeMin - m_spec.NumAxis.RangeMin;
                    axisY.RangeMax = m_spec.NumAxis.RangeMax - m_spec.NumAxis.RangeMin;
                }
                else
                {
                    axisY.RangeMin = m_spec.NumAxis.RangeMin;
                    axisY.RangeMax = m_spec.NumAxis.RangeMax;
                }
            }

            axisY.ScrollScale.Visible = m_spec.CanScrollAxis;
            axisY.Labels.FontColor = axisColor;

            // 选择了的数字项目数
            List<int> listSelected = m_spec.NumSelection.ExtractSelectedOrders(m_listContents.ListSpec.NumDataItems);
            // selCount sets how many series are built when rows and columns are not switched.
            // listSelected must hold at least that many orders.
            int selCount = m_spec.NumSelection.GetSelectedCount(); // 根据选择项数增减serias数量
            CSpecColor[] colorElements = m_spec.ElementColorSetting.ElementColors;
            byte transAlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

            // This visible numeric axis is not the one the layer plots against. It carries the
            // real, unshifted range, ticks and grid lines from the spec.
            AxisItem axisY2 = new AxisItem();
            axisY2.LineThickness = 1;
            axisY2.OrientationType = AxisNumber.Y_Axis;
            axisY2.DataType = AxisDataType.Numeric;
            axisY2.TickmarkStyle = AxisTickStyle.Percentage;
            axisY2.RangeType = AxisRangeType.Custom;

            // 自动刻度
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                    axisY2.RangeMin = axisRange.m_dMin;
                    axisY2.RangeMax = axisRange.m_dMax;
                // Writes the auto range back into the spec, as SetAxisExtent also does.
                m_spec.NumAxis.RangeMin = axisRange.m_dMin;
                m_spec.NumAxis.RangeMax = axisRange.m_dMax;
                axisY2.TickmarkStyle = AxisTickStyle.Smart;
                axisY2.TickmarkInterval = axisRange.m_IntervalValue;
            }
            else
            {
                    axisY2.RangeMin = m_spec.NumAxis.RangeMin;
                    axisY2.RangeMax = m_spec.NumAxis.RangeMax;
                axisY2.TickmarkStyle = AxisTickStyle.Smart;
                axisY2.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // 目盛显示方法设定
            SCSpecElement.SetNumericAxisItemFormat(axisY2, m_spec.NumAxis.ScaleComma);

            axisY2.ScrollScale.Visible = m_spec.CanScrollAxis;
            axisY2.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            axisY2.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            axisY2.Labels.FontColor = axisColor;
            axisY2.Labels.Font = m_spec.NumAxis.ScaleFont;

            // Assigned as the layer's secondary Y axis but never added to the area's axis list. It
            // has a zero line thickness and a fixed 60-pixel extent.
            AxisItem axisY3 = new AxisItem();
            axisY3.LineThickness = 0;
            axisY3.OrientationType = AxisNumber.Y2_Axis;
            axisY3.Extent = 60;

            //need to add y2/x2 axes to produce the stacked effect
            cArea.Axes.Add(axisX);
            cArea.Axes.Add(axisY);
            cArea.Axes.Add(axisY2);

            ProcessItemAxis(chart, axisX);

            // The area is painted in the main background color and the grid region in the chart
            // background color, with no grid stroke.
            PaintElement pe = new PaintElement(m_spec.MainBackColor);
            PaintElement gridPE = new PaintElement(m_spec.ChartBackColor);
            cArea.PE = pe;

            cArea.GridPE = gridPE;
            cArea.GridPE.StrokeWidth = 0;

            chart.BackColor = m_spec.MainBackColor;

            // 创建图层
            ChartLayerAppearance layerApp = new ChartLayerAppearance();
            layerApp.ChartType = ChartType.ColumnChart;

            layerApp.ChartArea = cArea;
            layerApp.AxisX = axisX;
            layerApp.AxisY = axisY;
            layerApp.AxisY2 = axisY3;
            // Only the zero and don't-plot settings are mapped. Any other value keeps the
            // appearance's default null handling.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    ((ColumnChartAppearance)(layerApp.ChartTypeAppearance)).NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    ((ColumnChartAppearance)(layerApp.ChartTypeAppearance)).NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot;
                    break;
            }

            // 遍历单笔数组(List)
            List<CListTableRecord> listRecords = chartSource.ListTable.RecordDataList;
            // 列数
            int nPreCol = listRecords.Count;
            chart.CompositeChart.Series.Clear();

            NumericSeries[] series;
            // When switched, there is one series per record, with the record name as value column,
            // matching ConvertRCSOn's columns. Otherwise there is one series per selected item,
            // named after the item, matching ConvertRCSOff's columns.
            if (m_spec.RowColSwitched)
            {
                series = new NumericSeries[nPreCol];
                for (int pre_c = 0; pre_c < nPreCol; pre_c++)
                {
                    NumericSeries numSeries = new NumericSeries();
                    numSeries.Data.DataSource = listTable;
                    numSeries.Data.LabelColumn = "name";
                    numSeries.Label = listRecords[pre_c].DataUnit.Name;
                    numSeries.Data.ValueColumn = listRecords[pre_c].DataUnit.Name;
                    chart.CompositeChart.Series.Add(numSeries);
                    series[pre_c] = numSeries;
                    layerApp.Series.Add(series[pre_c]);
                }
            }
            else
            {
                series = new NumericSeries[selCount];
                for (int sc = 0; sc < selCount; sc++)
                {
                    NumericSeries numSeries = new NumericSeries();
                    numSeries.Data.DataSource = listTable;
                    numSeries.Data.LabelColumn = "name";
                    numSeries.Label = m_listContents.ListSpec.NumDataItems[listSelected[sc]].Name;
                    numSeries.Data.ValueColumn = numSeries.Label;
                    chart.CompositeChart.Series.Add(numSeries);
                    series[sc] = numSeries;
                    layerApp.Series.Add(series[sc]);
                }
            }

            // 遍历单笔数据，追加给各序列
            for (int s = 0; s < (m_spec.RowColSwitched ? nPreCol : selCount); s++)
            {
                series[s].PEs.Clear();
                PaintElement paintElem = new PaintElement();
                // Colors wrap at MAX_LEGEND_COLOR_COUNT, so series index s and s plus that count
                // share a color. colorElements must hold at least that many entries.
                CSpecColor paintData = colorElements[s % CChartConst.MAX_LEGEND_COLOR_COUNT];

                paintElem.FillGradientStyle = paintData.FillGradientStyle;  // 对PEs无效？
                paintElem.Hatch = paintData.Hatch;

                switch (paintData.PaintType)
                {
                    case CSpecColor.EPaintType.PT_PLAIN:
                       paintElem.ElementType = PaintElementType.SolidFill;
                       // The same transparency alpha goes into both fill colors and into
                       // FillOpacity.
                       paintElem.Fill = Color.FromArgb((int)transAlphaLevel, paintData.MainColor);
                       paintElem.FillStopColor = Color.FromArgb((int)transAlphaLevel, paintData.SubColor);
                        paintElem.FillOpacity = transAlphaLevel;
                        break;
                    case CSpecColor.EPaintType.PT_GRADIATION:
                       paintElem.ElementType = PaintElementType.Gradient;
                       paintElem.Fill = Color.FromArgb((int)transAlphaLevel, paintData.MainColor);
                       paintElem.FillStopColor = Color.FromArgb((int)transAlphaLevel, paintData.SubColor);
                        paintElem.FillOpacity = transAlphaLevel;
                        break;
                    case CSpecColor.EPaintType.PT_HATCH:
                       paintElem.ElementType = PaintElementType.Hatch;
                       // For a hatch, the main and sub colors swap roles: the hatch pattern uses
                       // SubColor as fill and MainColor as stop color.
                       paintElem.Fill = Color.FromArgb((int)transAlphaLevel, paintData.SubColor);
                       paintElem.FillStopColor = Color.FromArgb((int)transAlphaLevel, paintData.MainColor);
                        paintElem.FillOpacity = transAlphaLevel;
                        break;
                }
                // A drawn frame uses the frame color at 1 pixel. Without a frame, the stroke takes
                // the main color, with width 0 only for gradients.
                if (paintData.DrawFrame)
                {
                    paintElem.Stroke = paintData.FrameColor;    // 请见Appearance的Opacity设定的paint负责人
                    paintElem.StrokeWidth = 1;
                }
                else
                {
                    paintElem.Stroke = paintData.MainColor;     // 为了与opacity参数项目相符
                    paintElem.StrokeWidth = (paintData.PaintType == CSpecColor.EPaintType.PT_GRADIATION) ? 0 : 1; // 渐进色会以枠状显示在中央部分
                }
                series[s].PEs.Add(paintElem);
            }

            // others
            layerApp.SwapRowsAndColumns = true;
            chart.CompositeChart.ChartLayers.Add(layerApp);

            // 设定图例
            SetupLegendForCompo(layerApp, m_chartAreaWidth, m_chartAreaHeight, chartAreaPaneOffsetY, OffsetYAfterSubtitle,
                                            m_spec.RowColSwitched ? nPreCol : selCount);


            // Called after the layer exists, so the first chart area's axis list is complete
            // before the extents are written.
            SetAxisExtent();
            // 最后桁定数据
            chart.DataBind();
        }
        /// <summary>
        /// After the base handling, the X axis margin line is adjusted through m_nInnerWidth, which
        /// DrawChart reset to 0.
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }
        /// <summary>
        /// Adds the optional target line and its value label to the scene graph. It does nothing
        /// while drawing is in progress, when there is no chart or source, or when the target line
        /// is turned off.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            if (DrawProcessing || m_chart == null)
            {
                return;
            }
            CChartSourceList chartSource = (CChartSourceList)m_source;
            if (chartSource == null)
            {
                return;
            }

            CSpecNumAxis numAxis = m_spec.NumAxis;

            if (!numAxis.ShowTargetLine)
                return;

            double targetValue = numAxis.TargetValue;
            // The value is shifted like the hidden plotting axis. For example, with RangeMin -20 a
            // target of 30 is mapped at 50, which lines up with 30 on the visible scale.
            if (numAxis.RangeMin < 0.0)
            {
                targetValue -= numAxis.RangeMin;
            }

            IAdvanceAxis aaVert = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis aaHoriz = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["X"] as IAdvanceAxis;
            int y = (int)aaVert.Map(targetValue);
            // The line runs 15 pixels past both ends of the X axis' mapped range.
            int xLeft = (int)aaHoriz.MapMinimum - 15;
            int xRight = (int)aaHoriz.MapMaximum + 15;

            Line line = new Line(new Point(xLeft, y), new Point(xRight, y), numAxis.TargetLine.LineAppearance.LineStyle);
            line.PE.Stroke = numAxis.TargetLine.LineColor;
            line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);

            Text text = new Text();
            text.SetTextString(numAxis.TargetValue.ToString());
            Size textPixels = Size.Ceiling(Platform.GetLabelSizePixels(text.GetTextString(), text.labelStyle));
            // The label shows the unshifted target value and sits just above the line's left end,
            // sized to its measured text.
            text.bounds = new Rectangle(xLeft, y - textPixels.Height, textPixels.Width, textPixels.Height);
            e.SceneGraph.Add(text);
        }

        /// <summary>
        /// Forwards scroll to the first layer's X axis or to its Y axis, the hidden shifted one. It
        /// is skipped while drawing or when no layer exists yet.
        /// </summary>
        public override void Scrolling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scrolling(sender, e);
            if (DrawProcessing)
            {
                return;
            }
            if (m_chart.CompositeChart.ChartLayers.Count == 0)
            {
                return;
            }
            if (e.AxisNumber == AxisNumber.X_Axis)
            {
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scroll = e.NewValue;
            }
            else
            {
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scroll = e.NewValue;
            }
        }

        /// <summary>
        /// Applies zoom the same way Scrolling applies scroll, with the same guards.
        /// </summary>
        public override void Scaling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scaling(sender, e);
            if (DrawProcessing)
            {
                return;
            }
            if (m_chart.CompositeChart.ChartLayers.Count == 0)
            {
                return;
            }
            if (e.AxisNumber == AxisNumber.X_Axis)
            {
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scale = e.NewValue;
            }
            else
            {
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scale = e.NewValue;
            }
        }
        #region ［多表示享受MDI用］
        System.Windows.Forms.Label m_labelCaptionMulti = new System.Windows.Forms.Label();
        protected List<DataTable> m_listDummyTablesMulti = new System.Collections.Generic.List<DataTable>();
        protected List<DataTable> m_listDummyTablesRCSwitchedMulti = new System.Collections.Generic.List<DataTable>();
        #endregion
    }
}
