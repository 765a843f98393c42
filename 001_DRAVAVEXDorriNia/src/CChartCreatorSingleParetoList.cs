/*
 * Builds a Pareto chart on an Infragistics UltraChart from one list record across its selected
 * numeric items or, when rows and columns are switched, from one selected numeric item across all
 * records. CreateChartTable picks one of two converters. Each fills a one-row value table and a
 * matching ranking table with the same column names, and reads AxisRange, which computes and
 * caches the numeric-axis range. DrawChart then sets up the chart: the Pareto type, colours, the Y
 * range, a percent Y2 axis, item-axis labels, axis extents and the legend, and binds the data
 * last. Tooltip and ranking lookups read from the spec, the list source and the ranking table.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
	/// <summary> リストシリーズ用パレート図クラス </summary>
    internal class CChartCreatorSingleParetoList : VCChartCreatorStandardList
	{
        /// <summary>
        /// Pixel width of the numeric axis worked out by SetAxisExtent and capped at 500; zero
        /// means not yet measured.
        /// </summary>
        private int m_numAxisExtent;

        public override EWhichUltraChart CategoryOfUltraChart
		{
			// This creator always reports the standard UltraChart category.
			get{ return EWhichUltraChart.WUC_STD; }
		}

        /// <summary> 格納用DataTableの初期化メソッド </summary>
        protected override void CreateChartTable()
        {
            // Both converters throw CExceptionOfNoData when the list has no records or the plotted
            // row holds only NaN values.
            if (m_spec.RowColSwitched)
            {
                this.ConvertRCSOn();
                return;
            }
            this.ConvertRCSOff();
            return;
		}

		/// <summary> 数値軸のデータ最小値、最大値 </summary>
		protected override CMinMaxVal AxisRange
        {
            get
            {
                // Returns the cached range once it is set and enabled; otherwise it is recomputed
                // and stored, so the converters' first read fills the cache.
                if (m_axisRange != null && m_axisRange.m_enabled) return m_axisRange;

                CListTableContents listSource = ((CChartSourceList)m_source).ListTable;

                List<CNumDataItem> specNumItems = listSource.ListSpec.NumDataItems;
                // Positions of the numeric items selected in the spec; in normal mode the range
                // spans all of them.
                List<int> selectedIds = m_spec.NumSelection.ExtractSelectedOrders(specNumItems);

                if (m_spec.RowColSwitched)
                {
                    // Switched mode plots one item, the selected one at position
                    // ChartSwitchSelection; for example, selected ids [1,3,4] with selection 1
                    // give [3]. If the position is out of range, item id 0 is used.
                    int selectedRowID = ( selectedIds.Count() > m_spec.ChartSwitchSelection ) ? selectedIds[m_spec.ChartSwitchSelection] : 0;
                    selectedIds.Clear();
                    selectedIds.Add(selectedRowID);
                }

                // The raw minimum and maximum are kept apart from the rounded axis range;
                // CalcNumAxisMinMax also supplies the tick interval that DrawChart uses.
                m_minMaxCurrent = listSource.GetMinMaxValue(selectedIds);
                m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);
                return m_axisRange;
            }
		}

        /// <summary>  Sceneデータ作成時にITEMのスケールの行、列を取得する処理 </summary>
        /// <param name="e">SceneGraph用のイベントパラメータ </param>
        /// <param name="row">検出された行 </param>
        /// <param name="column">検出された列 </param>
        /// <returns>検出の成否</returns>
        public override Boolean DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            // Unswitched, the table has one row, so the hit maps to the chosen record
            // ChartSwitchSelection; switched, DataColumn minus 1 skips the leading name column and
            // gives the record index.
            if (!m_spec.RowColSwitched) row = m_spec.ChartSwitchSelection;
            else row = e.DataColumn - 1;
            // No column is reported, and the detection always succeeds.
            column = -1;

            return true;
        }

        /// <summary> 項目軸部分の態様表示を行う処理 </summary>
		protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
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
                    // The spec angle is negated for the chart's label angle.
                    itemAxis.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.Flip = false;
                    // A negative spec angle is turned by 180 and flipped; for example, -30 gives
                    // 30 + 180 = 210 with Flip set, while 45 gives -45 unflipped.
                    if (m_spec.ItemAxis.OrientationAngle < 0)
                    {
                        itemAxis.Labels.OrientationAngle += 180;
                        itemAxis.Labels.Flip = true;
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    Hashtable labelHash = m_labelHash;
                    // Hashtable.Add throws if "VERT" is already in m_labelHash, so this case can
                    // run only once per label hash.
                    labelHash.Add("VERT", new CCustomLabelItem());
                    itemAxis.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                    // The "<VERT>" format makes the chart draw each item label through the
                    // CCustomLabelItem registered under that key.
                    itemAxis.Labels.ItemFormatString = "<VERT>";
                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.OrientationAngle = 0;
                    chart.LabelHash = labelHash;
                    break;

            }

            itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
            itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

            // Label colour is derived from the main background by GetReverseColor, the same rule
            // DrawChart uses for the other axis labels.
            Color scaleFontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = scaleFontColor;
        }

        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The scene graph is filled entirely by the base class.
            base.FillSceneGraph(sender, e);

            Boolean isExistsDrawProcessing = DrawProcessing;
		}

        /// <summary>  AAチャートシリーズ用ツールチップに関する設定を行うメソッド </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            double baseDValue = 0d;
            // Tooltip values are measured from zero unless the axis goes below zero; for example,
            // an axis minimum of -20 makes -20 the base. This reads m_axisRange, which the
            // converters set before drawing.
            if (m_axisRange.m_dMin < 0) baseDValue = m_axisRange.m_dMin;

            CCustomTooltipValue tooltipValue = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName,
                m_spec.NumAxis.VisibleTooltipRank, baseDValue, this);

            // The custom tooltip is looked up by this key from the format string below; a second
            // Add of the same key would throw.
            m_labelHash.Add("FOR_DUMMY", tooltipValue);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        /// <summary> 格納用配列のインスタンスから指定行列数値を返す処理 </summary>
        public override String GetDataStringAt(int rowContext, int columnContext, String RowItemName, String ColumnItemName)
        {
            // Subtracting 1 skips the name column; rowContext is not used, since the table holds a
            // single row.
            return SCSpecElement.GetDataStringOfPareto(((CChartSourceList)m_source).ListTable, m_spec, columnContext - 1);
        }

        /// <summary> ランキングを求める処理 </summary>
        public override String GetRankingStringAt(int rowContext, int columnContext, String RowItemName, String ColumnItemName)
        {
            // An unset (DBNull) cell, of an item without ranking, is shown as an empty string.
            if (this.RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext)) return "";
            // Ranking columns are typed Double, so the cast holds for any filled cell; a rank of 0
            // is also shown as blank.
            double rank = (double)this.RankingTableForUltraChart.Rows[rowContext][columnContext];
            return rank == 0 ? "" : rank.ToString();
        }

        /// <summary> 格納用DataTableの初期化メソッド </summary>
		protected void ConvertRCSOff()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = listTable.RecordDataList;
            int recordsCount = records.Count;
            List<CNumDataItem> numItems = listTable.ListSpec.NumDataItems;
            int numItemsCount = numItems.Count;
            // With no records there is nothing to plot, so the method stops before building any
            // table.
            if (recordsCount == 0) throw new CExceptionOfNoData("対象データがありません。");

            // The value table and the ranking table are built in step with the same column names,
            // so a ranking cell is found by the same row and column as its value.
            m_table = new DataTable();
            DataTable dt = m_table;
            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            rankingTable.Columns.Add(dc);
            for (int i = 0; i < numItemsCount; i++)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.Double");
                    dc.Caption = Convert.ToString(i);
                    // Columns are named by item name, and DataTable rejects duplicate column
                    // names, so two selected items with the same name make Columns.Add throw.
                    dc.ColumnName = numItems[i].Name;
                    dt.Columns.Add(dc);
                    dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.Double");
                    dc.Caption = Convert.ToString(i);
                    dc.ColumnName = numItems[i].Name;
                    rankingTable.Columns.Add(dc);                   
                }
            }

            // In this mode ChartSwitchSelection is a record index and must be below recordsCount
            // for records[selectedRowID] to work.
            int selectedRowID = m_spec.ChartSwitchSelection;
            List<int> selectedIds = m_spec.NumSelection.ExtractSelectedOrders(numItems);

            // Fills the range cache now, so ProcessTooltip and DrawChart can rely on m_axisRange.
            m_axisRange = AxisRange;

            Boolean isExistsValue = false;
            DataRow dr = dt.NewRow();
            dr["name"] = records[selectedRowID].DataUnit.Name;
            DataRow drRank = rankingTable.NewRow();
            drRank["name"] = records[selectedRowID].DataUnit.Name;
            for (int j = 0; j < numItemsCount; j++)
            {
                if (m_spec.NumSelection.Selected(j))
                {
                    double value = records[selectedRowID].NumDataValues[j];
                    // NaN marks a missing value; it is stored as DBNull so the chart's
                    // NullHandling setting decides whether it plots as zero or not at all.
                    if ( double.IsNaN(value) )
                    {
                        dr[numItems[j].Name] = DBNull.Value;
                    }
                    else
                    {
                        dr[numItems[j].Name] = value;
                        isExistsValue = true;
                    }
                    // Ranking cells are filled only for items with ranking enabled. Others stay
                    // DBNull, which GetRankingStringAt shows as an empty string.
                    if (listTable.ListSpec.IsRankingEnabled(j))
                    {
                        drRank[numItems[j].Name] = records[selectedRowID].Rankings[j];
                    }
                }
            }
            dt.Rows.Add(dr);
            rankingTable.Rows.Add(drRank);

            // The check comes after both rows are added, so the tables stay assigned to the fields
            // even when the exception is thrown.
            if (!isExistsValue) throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary> 格納用DataTableの初期化メソッド </summary>
		protected void ConvertRCSOn()
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = listTable.RecordDataList;
            int recordsCount = records.Count;
            List<CNumDataItem> numItems = listTable.ListSpec.NumDataItems;
            int numItemsCount = numItems.Count;
            if (recordsCount == 0) throw new CExceptionOfNoData("対象データがありません。");

            // Switched mode fills separate RCSwitched tables, with one column per record and one
            // row for the selected item.
            m_tableRCSwitched = new System.Data.DataTable();
            DataTable dt = m_tableRCSwitched;
            m_rankingTableRCSwitched = new System.Data.DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.Caption = "列";
            dc.ColumnName = "name";
            rankingTable.Columns.Add(dc);
            for (int i = 0; i < recordsCount; i++)
            {
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Double");
                dc.Caption = Convert.ToString(i);
                // Record names become column names, so duplicate DataUnit names make Columns.Add
                // throw.
                dc.ColumnName = records[i].DataUnit.Name;
                dt.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Double");
                dc.Caption = Convert.ToString(i);
                dc.ColumnName = records[i].DataUnit.Name;
                rankingTable.Columns.Add(dc);                
            }

            // Maps the position ChartSwitchSelection among the selected items to the item's id,
            // which indexes NumDataValues and Rankings.
            int selectedColumnId = m_spec.NumSelection.GetSelectedNumId(m_spec.ChartSwitchSelection);
            m_spec.NumSelection.ExtractSelectedOrders(listTable.ListSpec.NumDataItems);

            // Fills the range cache, which in switched mode covers only the selected item.
            m_axisRange = AxisRange;

            Boolean isExistsValue = false;
            DataRow dr = dt.NewRow();
            dr["name"] = numItems[selectedColumnId].Name;
            DataRow drRank = rankingTable.NewRow();
            drRank["name"] = numItems[selectedColumnId].Name;
            for (int j = 0; j < recordsCount; j++)
            {
                double value = records[j].NumDataValues[selectedColumnId];
                if ( double.IsNaN(value) )
                {
                    dr[records[j].DataUnit.Name] = DBNull.Value;
                }
                else
                {
                    dr[records[j].DataUnit.Name] = value;
                    isExistsValue = true;
                }
                // Ranking is enabled per item, and only one item is plotted here, so either every
                // ranking cell in the row is filled or none is.
                if (listTable.ListSpec.IsRankingEnabled(selectedColumnId))
                {
                    drRank[records[j].DataUnit.Name] = records[j].Rankings[selectedColumnId];
                }
            }
            dt.Rows.Add(dr);
            rankingTable.Rows.Add(drRank);

            if (!isExistsValue) throw new CExceptionOfNoData("対象データがありません。");
        }

        protected int NumAxisExtent
        {
            get
            {
                // Measured on first use; a measured extent is at least 5 pixels, so it is never
                // zero again and the measuring runs once.
                if (m_numAxisExtent == 0) SetAxisExtent();
                return m_numAxisExtent;
            }
        }

        /// <summary> 項目軸と数値軸の幅を設定する処理 </summary>
        protected void SetAxisExtent()
        {
            // A drawing surface is needed to measure label text.
            Graphics graphics = base.CreateGraphics();
            int stringExtent = 0;
            int topLabelExtent = 0;
            int bottomLabelExtent = 0;
            CChartSourceList source = (CChartSourceList)ChartSource;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                    {
                        // Vertical labels need room for the widest data string; both branches make
                        // the same measurement.
                        stringExtent = (int)source.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        stringExtent = (int)source.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    {
                        double angle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                        if (!m_spec.RowColSwitched)
                        {
                            stringExtent = (int)source.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                        }
                        else
                        {
                            stringExtent = (int)source.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                        }
                        // A label at an angle needs only its width times |sin angle| across the
                        // axis; for example, a 100-pixel label at 30 degrees needs 50.
                        stringExtent = Math.Abs((int)(stringExtent * Math.Sin(angle)));
                        // Angled labels also get one line of text height below them.
                        bottomLabelExtent += (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                        break;
                    }
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // Horizontal labels need only one line of height.
                    stringExtent = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        // Columnar labels need the tallest stacked string.
                        stringExtent = (int)source.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        stringExtent = (int)source.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

            bottomLabelExtent = (int)(bottomLabelExtent + 10.0); // center margin
            topLabelExtent = 0; // Pareto上の余計な目盛り

            // The X extent is the orientation-specific width worked out above plus
            // bottomLabelExtent + 0 + 17.
            stringExtent = stringExtent + bottomLabelExtent + topLabelExtent + 12 + 5;

            // Both extents are capped at 500 pixels so long labels cannot squeeze the plot area
            // away.
            if ( stringExtent >= 500 ) stringExtent = 500;
            m_chart.Axis.X.Extent = stringExtent;

            double axisRangeMin, axisRangeMax;
            // In auto mode the computed range is written back into the spec, so later reads of
            // RangeMin and RangeMax see what is drawn.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // 自動最大値と自動最小値を求める
                axisRangeMin = this.AxisRange.m_dMin;
                axisRangeMax = this.AxisRange.m_dMax;

                // 求めた値をセットする
                m_spec.NumAxis.RangeMin = axisRangeMin;
                m_spec.NumAxis.RangeMax = axisRangeMax;
            }
            else
            {
                axisRangeMin = m_spec.NumAxis.RangeMin;
                axisRangeMax = m_spec.NumAxis.RangeMax;
            }
            int axisRangeMinWidth = ( int )graphics.MeasureString( axisRangeMin.ToString(), m_spec.NumAxis.ScaleFont ).Width;
            int axisRangeMaxWidth = ( int )graphics.MeasureString( axisRangeMax.ToString(), m_spec.NumAxis.ScaleFont ).Width;
            // The wider of the two printed end values sets the width; for example, "0" at 8 pixels
            // and "1000" at 30 pixels give 30.
            m_numAxisExtent = ( axisRangeMinWidth > axisRangeMaxWidth ) ? axisRangeMinWidth : axisRangeMaxWidth;
            int unitStringExtent = ( int )graphics.MeasureString( "幅", m_spec.NumAxis.Font ).Width;
            // One unit-width character plus 5 pixels of padding is added; with the example, 30 +
            // 12 + 5 = 47.
            m_numAxisExtent += unitStringExtent + 5;
            if ( m_numAxisExtent >= 500 ) m_numAxisExtent = 500;
            m_chart.Axis.Y.Extent = m_numAxisExtent;

            // The measuring surface is released once both extents are set.
            graphics.Dispose();
        }

        /// <summary> パレート図を描画する処理 </summary>
		protected override void DrawChart(UltraChart chart)
        {
            SCSpecElement.SetChartType(chart, ChartType.Pareto);

            VCChartCreator.SetChartColor(chart, m_spec);

            // Colours come from the custom model that SetChartColor has just set up.
            chart.ColorModel.ModelStyle = ColorModels.CustomRandom;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            Color numScaleFontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.X.Labels.FontColor = numScaleFontColor;

            Color valueAxisFontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.Y.Labels.FontColor = valueAxisFontColor;

            // Smart ticks are the default; auto mode below switches to a fixed interval from the
            // computed range.
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // The Custom range type makes the chart use the RangeMin and RangeMax set below, not
            // its own scaling.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = this.AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = this.AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = this.AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }
            // The Y label format is built from the final range, so it must follow the range
            // assignment.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            // The transparency percentage becomes one alpha value, used for both fill colours and
            // the opacity of the cumulative-ratio line.
            byte transAlpha = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            chart.ParetoChart.LinePE.Fill = Color.FromArgb(transAlpha, m_spec.ForOwnChartTypes.ForParetoChart.RateColor);
            chart.ParetoChart.LinePE.FillStopColor = Color.FromArgb(transAlpha, m_spec.ForOwnChartTypes.ForParetoChart.RateColor);
            chart.ParetoChart.LinePE.FillOpacity = transAlpha;
            // An empty or null rate label falls back to the default cumulative-ratio caption.
            if (String.IsNullOrEmpty(m_spec.ForOwnChartTypes.ForParetoChart.RateLabel))
            {
                chart.ParetoChart.LineLabel = "累計構成比";
            }
            else
            {
                chart.ParetoChart.LineLabel = m_spec.ForOwnChartTypes.ForParetoChart.RateLabel;
            }

            chart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;

            // A secondary Y axis on the far side carries the cumulative percentage, labelled as
            // whole numbers followed by a percent sign.
            Infragistics.UltraChart.Resources.Appearance.AxisItem item = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
            item.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.Y2_Axis;
            item.LineThickness = 1;
            item.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            item.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.Numeric;
            item.Labels.ItemFormatString = "<DATA_VALUE:0>%";
            item.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            item.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            item.Labels.Font = m_spec.NumAxis.ScaleFont;

            item.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
            chart.Axis.Y2 = item;
            // Only the two listed null modes change the chart; any other value leaves the chart's
            // own null handling in place.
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


            // Item-axis labels are set up before SetAxisExtent, which sizes the axes from the same
            // orientation and font settings.
            this.ProcessItemAxis(chart, chart.Axis.X);

            this.SetAxisExtent();
            this.ProcessLegend(chart);

            PaintElement paintElement = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor; // Ultrachart全体の背景色
                        
            chart.Axis.PE = paintElement;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = this.TableForUltraChart;
            // Two columns means the name column plus a single value, that is one bar, so its label
            // is centred vertically and aligned to the near side.
            if (((DataTable)chart.Data.DataSource).Columns.Count == 2)
            {
                chart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
                chart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            }
            // Binding comes last, after every axis, colour and data-source setting is in place.
            chart.DataBind();
        }
	}
}
