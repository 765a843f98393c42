/*
 * Builds a composite Infragistics chart that draws one small radar chart per value column,
 * arranged in a grid, plus a zero-size column-chart layer that only feeds the legend.
 * TableForUltraChart turns the list source into a DataTable. By default it has one row per record
 * and a column per selected numeric item. When rows and columns are switched, it has one row per
 * selected item and a column per record. Each build also reads AxisRange, which caches the axis
 * bounds in m_axisRange and the raw extremes in m_minMaxCurrent. DrawChart then reads that table,
 * lays the grid out in the space left by the title and legend, applies one shared value axis, and
 * binds the chart last. DetectRowColumnFromEventArg maps chart events back to table coordinates.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using System.Data;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    class CChartCreatorRadarDivorcedList : VCChartCreatorList
    {
        /// <summary>
        /// Reports the composite category, which matches the ChartType.Composite that DrawChart
        /// sets on the chart.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_COMPO; }
        }

        protected override DataTable TableForUltraChart
        {
            // Each read rebuilds the matching table from the current source and spec, so the
            // result reflects the selection at the moment of the call. A source with no records,
            // or with only NaN values, throws CExceptionOfNoData instead of returning.
            get
            {
                if (this.m_spec.RowColSwitched)
                {
                    ConvertRCSOn();
                    return m_tableRCSwitched;
                }
                else
                {
                    ConvertRCSOff();
                    return m_table;
                }
            }
        }

        protected override CMinMaxVal AxisRange
        {
            get
            {
                // A range that exists and is enabled is reused as is. In that case m_minMaxCurrent
                // keeps whatever the last recomputation stored.
                if (m_axisRange != null && m_axisRange.m_enabled )
                {
                    return m_axisRange;
                }

                CListTableContents table = ((CChartSourceList)m_source).ListTable;
                List<CNumDataItem> listNumItems = table.ListSpec.NumDataItems;
                // The extremes are taken only over the orders that the selection yields for the
                // numeric item list.
                List<int> numSelection = m_spec.NumSelection.ExtractSelectedOrders(listNumItems);

                m_minMaxCurrent = table.GetMinMaxValue(numSelection);
                // m_minMaxCurrent keeps the raw data extremes, and CalcNumAxisMinMax derives the
                // axis bounds and tick interval from them. DrawChart reads both.
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

        /// <summary>
        /// Fills m_table with one row per record: a name column holding the record's DataUnit name,
        /// then one Double column per selected numeric item, named after the item. For example, two
        /// records and items A, B, C with B unselected give columns name, A, C and two rows.
        /// </summary>
        protected void ConvertRCSOff()
        {
            CListTableContents table = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = table.RecordDataList;
            int nRecords = records.Count;
            List<CNumDataItem> listNumItems = table.ListSpec.NumDataItems;
            int nNumItems = listNumItems.Count;
            // An empty record list is rejected before the new table is created, so m_table keeps
            // its previous contents in that case.
            if (nRecords == 0) { throw new CExceptionOfNoData("対象データがありません。"); }

            m_table = new DataTable();
            // 唯一のカラム
            m_table.Columns.Add("name", System.Type.GetType("System.String"));

            for (int n = 0; n < nNumItems; n++)
            {
                // Unselected items get no column. The value loop below skips the same indexes, so
                // every cell it writes has a matching column.
                if (!m_spec.NumSelection.Selected(n)) { continue; }    //*** No26, No27, No28
                m_table.Columns.Add(listNumItems[n].Name, System.Type.GetType("System.Double"));
            }

            List<int> numSelection = m_spec.NumSelection.ExtractSelectedOrders(listNumItems);
            // Reading AxisRange here ensures the axis bounds exist before DrawChart uses them.
            m_axisRange = AxisRange;

            DataRow row;
            Boolean atLeastOneValueExists = false;
            for (int r = 0; r < nRecords; r++)
            {
                row = m_table.NewRow();
                row["name"] = records[r].DataUnit.Name;
                for (int df = 0; df < nNumItems; df++)
                {
                    if (m_spec.NumSelection.Selected(df) == false) { continue; }    //*** No26, No27, No28

                    double value = records[r].NumDataValues[df];
                    // NaN marks a missing value and is stored as DBNull, so it reaches the chart
                    // as a null cell rather than a number.
                    if (Double.IsNaN(value))
                    {
                        row[listNumItems[df].Name] = DBNull.Value;
                    }
                    else
                    {
                        row[listNumItems[df].Name] = value;
                        // データあったよコールの格納
                        atLeastOneValueExists = true;
                    }
                }
                m_table.Rows.Add(row);
            }

            // A table whose value cells are all DBNull counts as no data, even when records exist.
            if (!atLeastOneValueExists)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Transposed variant filling m_tableRCSwitched: the name column, then one Double column
        /// per record named after its DataUnit, and one row per selected numeric item. With records
        /// X and Y and selected items A and C, the table has columns name, X, Y and rows A and C.
        /// </summary>
        protected void ConvertRCSOn()
        {
            CListTableContents table = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> records = table.RecordDataList;
            int nRecords = records.Count;
            List<CNumDataItem> listNumItems = table.ListSpec.NumDataItems;
            int nNumItems = listNumItems.Count;
            if (nRecords == 0) { throw new CExceptionOfNoData("対象データがありません。"); }

            m_tableRCSwitched = new DataTable();
            // 唯一のカラム
            m_tableRCSwitched.Columns.Add("name", System.Type.GetType("System.String"));

            for (int n = 0; n < nRecords; n++)
            {
                // DataTable.Columns.Add throws DuplicateNameException when two records share a
                // name, so record names must be distinct in this mode.
                m_tableRCSwitched.Columns.Add(records[n].DataUnit.Name, System.Type.GetType("System.Double"));
            }

            List<int> numSelection = m_spec.NumSelection.ExtractSelectedOrders(listNumItems);
            m_axisRange = AxisRange;

            DataRow row;
            Boolean atLeastOneValueExists = false;
            for (int i = 0; i < nNumItems; i++)
            {
                // Here the selection filters rows, while every record becomes a column regardless
                // of selection.
                if (!m_spec.NumSelection.Selected(i)) { continue; }
                row = m_tableRCSwitched.NewRow();
                row["name"] = listNumItems[i].Name;
                for (int j = 0; j < nRecords; j++)
                {
                    double value = records[j].NumDataValues[i];
                    if (Double.IsNaN(value))
                    {
                        row[records[j].DataUnit.Name] = DBNull.Value;
                    }
                    else
                    {
                        row[records[j].DataUnit.Name] = value;
                        // データあったよコールの格納
                        atLeastOneValueExists = true;
                    }
                }
                m_tableRCSwitched.Rows.Add(row);
            }

            if (!atLeastOneValueExists)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }


        /// <summary>
        /// Event DataColumn becomes the row and DataRow the column, because each radar series reads
        /// one table column. When rows and columns are switched, the row comes instead from the
        /// layer ID: the chartLayer prefix is dropped and one is subtracted, so chartLayer3 gives
        /// row 2. A LayerID with no number after the prefix makes Int32.Parse throw
        /// FormatException. The method always returns true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            // すべてのテーブルがオンのとき、行はe.DataColumn、列はe.DataRowに対応する
            row = e.DataColumn;
            column = e.DataRow;

            if (m_spec.RowColSwitched)
            {
                // LayerID=[キー名]なので
                row = Int32.Parse(e.LayerID.Substring("chartLayer".Length)) - 1;
            }

            return true;
        }

        #region 描画

        /// <summary>
        /// 部品カテゴリ軸の書式設定
        /// </summary>
        /// <param name="chart">国固切生チャート</param>
        /// <param name="itemAxis">国固切生チャートに作成したAxisオブジェクト</param>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            // レーダーチャートについては何もしない
        }

        // *** No12 *** 
        protected override void ProcessTooltip(UltraChart chart)
        {
            // Registers a single CCustomTooltipValue under the key FOR_DUMMY, with the value, name
            // and rank visibility flags taken from the numeric axis spec. The format string set
            // below names that key, so tooltip text is produced by this object.
            CCustomTooltipValue tooltip =
                new CCustomTooltipValue(
                    m_spec.NumAxis.VisibleTooltipValue,
                    m_spec.NumAxis.VisibleTooltipName,
                    m_spec.NumAxis.VisibleTooltipRank,
                    0,
                    this);
            m_labelHash.Add("FOR_DUMMY", tooltip);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
        }

        public override String GetDataStringAt(int rowContext, int columnContext, String RowItemName, String ColumnItemName)
        {
            // ツールチップに表示しないので、関数の中身は空っぽでOK
            return "";
        }

        public override String GetRankingStringAt(int rowContext, int columnContext, String RowItemName, String ColumnItemName)
        {
            // ツールチップに表示しないので、関数の中身は空っぽでOK
            return "";
        }

        /// <summary>
        /// 国固切生に汎用的なグラフのレイアウト設定を施す
        /// </summary>
        /// <param name="chart">国固切生チャート</param>
        protected override void DrawChart(UltraChart chart)
        {
            // チャートタイプ
            // *** No19 ***
            SCSpecElement.SetChartType(chart, ChartType.Composite);

            bool swapAxis = m_spec.ForOwnChartTypes.ForRadarChart.Swap; // No19

            // 色設定1
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

            // チャート背景色
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;

            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0; // 背景と同じ色でもいいと思ったけどライン消してみる

            // Reading the property rebuilds the table and can throw CExceptionOfNoData, which
            // aborts drawing before the series list is cleared.
            DataTable pTable = TableForUltraChart;

            NumericSeries[] pSeries;      // No19
            int nColumns = pTable.Columns.Count - 1; // カテゴリ名を除くので -1   // No19
            // At most 36 radar cells are drawn. Value columns past the 36th get no series, area,
            // caption or legend entry.
            if (nColumns > 36) { nColumns = 36; }
            pSeries = new NumericSeries[nColumns];      // No19

            chart.CompositeChart.Series.Clear();

            for (int i = 0; i < nColumns; i++)
            {
                pSeries[i] = new NumericSeries();
                // Each series is keyed by its index as a string and reads one value column,
                // labelled per row by the name column, so series i plots table column i + 1.
                pSeries[i].Key = ""+i;
                pSeries[i].Data.DataSource = pTable;
                pSeries[i].Data.LabelColumn = "name";
                pSeries[i].Data.ValueColumn = pTable.Columns[i + 1].ColumnName;     // データじゃないよ、データテーブル
                chart.CompositeChart.Series.Add(pSeries[i]); //シリーズの格納
            }

            // Areas and layers are cleared so that a redraw does not stack onto the previous grid.
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            // それぞれのサブチャートのタイトルを表示するための領域
            // (左ラベルと下ラベルが書ける！)
            int numRow = 0;
            int numCol = 0;
            int num = 1;

            // Finds the smallest square or near-square grid that holds nColumns cells: num grows
            // until num by num or num by num + 1 fits. For 5 cells, num 1 fails both tests, and
            // num 2 gives 4 < 5 but 6 >= 5, so the grid is 2 by 3. Nine cells give 3 by 3, 36 give
            // 6 by 6, and zero stops at 1 by 1.
            while (true)
            {
                if (num * num >= nColumns)
                {
                    numRow = num;
                    numCol = num;
                    break;
                }
                else if (num * num + num >= nColumns)
                {
                    numRow = num;
                    numCol = num + 1;
                    break;
                }
                num++;
            }

            // タイトルのが設定されている場合、そのオフセットを計算
            int yOffsetForTitle = CalcOffsetYAfterSubtitle();

            // レジャンド領域からミニチャートの描画領域を算出
            int chartW = 0, chartH = 0, chartX = 0, chartY = 0;
            float aspect = 1.0f;
            // aspect is the share left for the charts after the legend takes its size rate. With
            // no visible legend, the full size is used.
            if (m_spec.Legend.Visible){ aspect = (float)( 1.0 - m_spec.Legend.SizeRateInFloat); }
            CSpecLegend.ELegendLocation el = m_spec.Legend.Location;
            switch (el)
            {
                // Left legend: the charts take the right-hand share and end 9 pixels short of the
                // right edge. With width 800 and aspect 0.8, chartW is 640 and chartX is 151.
                case CSpecLegend.ELegendLocation.LC_LEFT:
                {
                    chartW = (int)(chart.Width * aspect);
                    chartX = chart.Width - chartW - 9;
                    chartH = chart.Height-yOffsetForTitle;
                    chartY = yOffsetForTitle;
                    break;
                }
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                {
                    chartW = (int)(chart.Width * aspect);
                    chartX = 0;
                    chartH = chart.Height-yOffsetForTitle;
                    chartY = yOffsetForTitle;
                    break;
                }
                // Top legend: the charts sit at the bottom of the area. With height 600, a title
                // offset of 40 and aspect 0.8, chartH is 448 and chartY is 152, leaving the band
                // above for the title and legend.
                case CSpecLegend.ELegendLocation.LC_TOP:
                {
                    chartW = chart.Width-4;
                    chartX = 0;
                    chartH = (int)((chart.Height-yOffsetForTitle) * aspect);
                    chartY = chart.Height - chartH;
                    break;
                }
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                {
                    chartW = chart.Width-4;
                    chartX = 0;
                    chartH = (int)((chart.Height-yOffsetForTitle) * aspect);
                    chartY = yOffsetForTitle;
                    break;
                }
                // Any other location leaves all four bounds at zero, so every cell gets zero size.
                default:
                {
                    break;
                }
             }

            int rowForNum;
            int colForNum;
            // The longer grid side runs along the longer chart side: rowForNum is the number of
            // cells per row and colForNum the number of rows. For 5 cells in a 640 by 400 area
            // this gives 3 per row and 2 rows, so dx is 213 and dy is 200.
            if (chartW >= chartH)
            {
                rowForNum = numCol;
                colForNum = numRow;
            }
            else
            {
                rowForNum = numRow;
                colForNum = numCol;
            }

            ChartTypeAppearance chartArea = null;       // **** Have to be initialized here
            ChartType ct = ChartType.RadarChart;
            {
                chartArea = new RadarChartAppearance();

                switch (m_spec.NullHandling)
                {
                    case ENullHandling.NH_ZERO:
                        ((RadarChartAppearance)chartArea).NullHandling = NullHandling.Zero;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        ((RadarChartAppearance)chartArea).NullHandling = NullHandling.DontPlot;
                        break;
                }
            }

            m_spec.NumSelection.GetSelectedCount();

            ChartArea[] labelAreas = new ChartArea[nColumns];

            // *** Drag

            Font font9 = new Font("Meiryo UI", 8);
            // The text colour is the reverse of the main back colour, as returned by
            // GetReverseColor, so captions and axis labels contrast with it.
            Color fontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // Both divisors are at least 1, because the grid search starts at num 1.
            int dx = chartW / rowForNum;
            int dy = chartH / colForNum;

            //***　軸設定
            // 目盛線
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;

            // 範囲
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            double numMax = 0.0;
            double numMin = 0.0;

            // *** No13 No14 ***
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // The lower bound comes from the computed axis range, but the upper bound is the
                // raw data maximum in m_minMaxCurrent. Both are written back into the spec.
                numMin = this.AxisRange.m_dMin;
                numMax = this.m_minMaxCurrent.m_dMax;
                m_spec.NumAxis.RangeMin = numMin;
                m_spec.NumAxis.RangeMax = numMax;

                // With DataInterval tick marks, the interval is read as a data value.
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = this.AxisRange.m_IntervalValue;
            }
            else
            {
                // Manual mode takes the bounds and tick interval directly from the numeric axis
                // spec.
                numMin = m_spec.NumAxis.RangeMin;
                numMax = m_spec.NumAxis.RangeMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            chart.Axis.Y.RangeMin = numMin;
            chart.Axis.Y.RangeMax = numMax;

            chart.Axis.Y.Labels.FontColor = fontColor;
            // The label format is derived from the final bounds, so it has to follow the RangeMin
            // and RangeMax assignments.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            chart.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            chart.Axis.Y.Labels.Orientation = TextOrientation.VerticalRightFacing;
            chart.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;

            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            chart.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
            chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            // Each pass builds one radar cell: its area, a layer bound to series d, the series
            // colour and a caption annotation.
            for (int d = 0; d < nColumns; d++)
            {
                labelAreas[d] = new ChartArea();
                chart.CompositeChart.ChartAreas.Add(labelAreas[d]);

                int icol = d % rowForNum;
                int irow = d / rowForNum;
                // Each cell steps by dx or dy minus one pixel per step, so neighbouring cells
                // share a border line. The cell in grid column 2 with dx 213 starts at chartX +
                // 424.
                labelAreas[d].Bounds = new Rectangle(chartX + icol * dx - icol, chartY + irow * dy - irow, dx, dy);

                // デバッグ用枠線
                labelAreas[d].Border.Color = System.Drawing.Color.Blue;

                // No4
                ChartLayerAppearance cInfo = new ChartLayerAppearance();
                cInfo.ChartType = ct;
                RadarChartAppearance chArea = null;
                chArea = new RadarChartAppearance();

                // Spline mode draws curved lines with tension 0.5; tension 0 gives straight
                // segments.
                if (m_spec.ForOwnChartTypes.ForRadarChart.Spline)
                {
                    chArea.SplineTension = 0.5f;
                }
                else
                {
                    chArea.SplineTension = 0.0f;
                }

                switch (m_spec.NullHandling)
                {
                    case ENullHandling.NH_ZERO:
                        chArea.NullHandling = NullHandling.Zero;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        chArea.NullHandling = NullHandling.DontPlot;
                        break;
                }
                // 線の太さ
                chArea.LineThickness = 3;

                cInfo.ChartTypeAppearance = chArea;
                cInfo.ChartArea = labelAreas[d];
                chart.CompositeChart.ChartLayers.Add(cInfo);
                // The layer holds only series d, so each cell plots a single table column.
                cInfo.Series.Add(pSeries[d]);

                // レイヤーに色をセットする
                PaintElement pe1 = new PaintElement();
                // Colours cycle through the element colour list by the modulo, matching the legend
                // loop below. Here only MainColor is used, without the transparency applied to
                // legend entries.
                pe1.Fill = this.m_spec.ElementColorSetting.ElementColors[d % CChartConst.MAX_LEGEND_COLOR_COUNT].MainColor;
                chart.Series[d].PEs.Add(pe1);

                // ドラッグ
                CDraggableAnnotation anoForDrag = new CDraggableAnnotation();
                anoForDrag.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                string key = pSeries[d].Data.ValueColumn;
                // The caption is the value column name: the numeric item name, or the record name
                // when switched.
                anoForDrag.Text = key;
                anoForDrag.TextStyle.Font = font9;
                anoForDrag.TextStyle.FontColor = fontColor;

                // The shared label serves only as a measuring box. Its width and font height
                // offset the caption from the cell's top-left corner below.
                this.m_labelCaptionMulti.Text = key;
                this.m_labelCaptionMulti.Font = font9;

                anoForDrag.Location.Type = LocationType.PlotCoordinates;
                anoForDrag.FillColor = Color.Transparent;
                anoForDrag.PE.FillOpacity = 0;
                anoForDrag.Border.Thickness = 0;

                // Starts from the same cell origin as the area bounds, then shifts right by half
                // the label width plus 2 and down by one text line plus 1.
                int lax = chartX + (d % rowForNum) *  dx - (d % rowForNum)  ;
                lax += m_labelCaptionMulti.Width / 2 + 2;
                int lay = chartY + (d / rowForNum) * dy - (d / rowForNum);
                lay += (int)m_labelCaptionMulti.Font.GetHeight() + 1;

                anoForDrag.Location.LocationX = lax;
                anoForDrag.Location.LocationY = lay;

                // ドラッグ用ラベルを出力用チャートに追加
                chart.Annotations.Add(anoForDrag);
            }
                // A second set of series, read from the legend dummy table and labelled with the
                // real column names, exists only for the legend layer.
                DataTable pDummyTable = DummyTableForUltraChartLegend;
                NumericSeries[] pDummySeriesArray = new NumericSeries[nColumns];
                for (int i = 0; i < nColumns; i++)
                {
                    NumericSeries pDummySeries = new NumericSeries();
                    pDummySeries.Data.DataSource = pDummyTable;
                    pDummySeries.Data.LabelColumn = "name";
                    pDummySeries.Label = pSeries[i].Data.ValueColumn;
                    pDummySeries.Data.ValueColumn = pSeries[i].Data.ValueColumn;
                    chart.CompositeChart.Series.Add(pDummySeries);
                    pDummySeriesArray[i] = pDummySeries;
                }

                AxisItem axis = new AxisItem();
                axis.LineThickness = 1;
                axis.OrientationType = AxisNumber.X_Axis;
                axis.DataType = AxisDataType.String;
                axis.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
                axis.Labels.Orientation = TextOrientation.VerticalRightFacing;
                axis.Labels.FontColor = fontColor;
                AxisItem axis2 = new AxisItem();
                axis2.LineThickness = 1;
                axis2.OrientationType = AxisNumber.Y_Axis;
                axis2.DataType = AxisDataType.Numeric;
                axis2.Labels.ItemFormat = AxisItemLabelFormat.DataValue;

                axis2.RangeType = AxisRangeType.Automatic;
                axis2.TickmarkStyle = AxisTickStyle.Percentage;
                axis2.Labels.FontColor = fontColor;
                AxisItem axis3 = new AxisItem();
                axis3.LineThickness = 1;
                axis3.OrientationType = AxisNumber.Y2_Axis;
                axis3.DataType = AxisDataType.Numeric;
                axis3.Labels.ItemFormat = AxisItemLabelFormat.DataValue;

                axis3.RangeType = AxisRangeType.Automatic;
                axis3.TickmarkStyle = AxisTickStyle.Percentage;
                axis3.Labels.FontColor = fontColor;
                ChartLayerAppearance legendLayer = new ChartLayerAppearance();
                legendLayer.ChartType = ChartType.ColumnChart;
                ChartArea ChLA = new ChartArea();
                // A zero-size area gives the legend layer's column chart no drawing space, while
                // the layer itself is still passed to SetupLegendForCompo.
                ChLA.Bounds = new Rectangle(0, 0, 0, 0);
                ChLA.Border.Color = Color.Transparent;
                chart.CompositeChart.ChartAreas.Add(ChLA);
                legendLayer.ChartArea = ChLA;
                legendLayer.AxisX = axis;
                legendLayer.AxisY = axis2;
                legendLayer.AxisY2 = axis3;
                legendLayer.SwapRowsAndColumns = true; 
                //レジェンドに描画する領域をクリアするけど、色情報は消えない
                // ここに設定してあるのは、レジェンドの右側に白い長方形として表示される領域部分の色情報

                CSpecColor[] ldSpecColor = m_spec.ElementColorSetting.ElementColors;
                // One alpha value, converted from the transparency percent, goes into both
                // gradient stops and into FillOpacity.
                byte a = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

                for (int i = 0; i < nColumns; i++)
                {
                    legendLayer.Series.Add(pDummySeriesArray[i]);
                    pDummySeriesArray[i].PEs.Clear(); //グラフの色設定クリア このクリアの影響でToStrokeの設定のPaintElementも合わせて再設定する
                    PaintElement pe1 = new PaintElement();

                    // Uses the same modulo as the radar layers, so legend entry i takes the colour
                    // entry of cell i.
                    CSpecColor colorItem = ldSpecColor[i % CChartConst.MAX_LEGEND_COLOR_COUNT];
                    pe1.FillGradientStyle = colorItem.FillGradientStyle;
                    pe1.Hatch = colorItem.Hatch;
                    pe1.ElementType = PaintElementType.Gradient;
                    pe1.Fill = Color.FromArgb(a, colorItem.MainColor);
                    pe1.FillStopColor = Color.FromArgb(a, colorItem.SubColor);
                    pe1.FillOpacity = a;
                    pDummySeriesArray[i].PEs.Add(pe1);
                }
                chart.CompositeChart.ChartLayers.Add(legendLayer);
                // The legend layout receives the chart bounds computed above, the title offset and
                // the cell count.
                SetupLegendForCompo(legendLayer, chartW, chartH, chartY, yOffsetForTitle, nColumns);
            // Binding comes last, after every series, area, layer and annotation is in place.
            chart.DataBind();
        }
        #endregion

        /// <summary>
        /// Helper label reused for every cell in DrawChart. Only its text, font, width and font
        /// height are touched.
        /// </summary>
        private Label m_labelCaptionMulti = new Label();

    }
}
