/*
 * Builds an Infragistics composite chart that lays out up to 36 small 2D pie or doughnut charts in
 * a grid, one for each value column of TableForUltraChart after the first, each with a caption
 * annotation and, for doughnuts, an optional total in the centre. DrawChart resets per-draw state,
 * then creates a series, chart area and layer for each pie. It adds a hidden column-chart layer
 * whose series only feed the legend, then binds the data. ProcessValueText later fills each pie
 * layer's chart text once per draw, and ChartDrawItem sets the doughnut inner radius from the
 * first wedge drawn when DrawChart left it at zero. SlicePie and ResetPieSlicing break or restore
 * slices on every pie layer, and DetectRowColumnFromEventArg maps chart events back to a data row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Works on m_spec, m_source, m_chart and m_totalsForDoughnut from the base class; every method
    /// here that reads m_source casts it to CChartSourceList, so the source must be of that type.
    /// </summary>
    class CChartCreatorPie2DList : VCChartCreatorMultiPieList
    {
        /// <summary>
        /// Reports the composite category, which matches the ChartType.Composite that DrawChart
        /// sets on the chart.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_COMPO; }
        }
        /// <summary>
        /// Layer IDs carry a number after the "chartLayer" prefix. When rows and columns are not
        /// switched, each layer is one row, so "chartLayer3" gives row 2. When they are switched,
        /// the row is the event's DataRow. Column is always -1, and the method always returns true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            string idText = e.LayerID.Substring("chartLayer".Length);
            if (!m_spec.RowColSwitched)
            {
                row = int.Parse(idText) - 1;
            }
            else
            {
                row = e.DataRow;
            }
            column = -1;
            return true;
        }
        /// <summary>
        /// Inner radius applied to every doughnut layer. Zero means ChartDrawItem may still compute
        /// it from a drawn wedge; any nonzero value stops that.
        /// </summary>
        int m_doughnutInnerRadius = 0;
        /// <summary>
        /// Set once ProcessValueText has built value texts; DrawChart clears it so each new draw
        /// builds them again.
        /// </summary>
        bool m_doneTextValue;
        protected override void DrawChart(UltraChart chart)
        {
            // Both fields are reset so the radius and value-text work done for the previous draw
            // is redone for this one.
            m_doughnutInnerRadius = 0;
            m_doneTextValue = false;

            SCSpecElement.SetChartType(chart, ChartType.Composite);
            // Alpha comes from the transparency percent in the spec; the legend paint elements
            // below use the same conversion.
            chart.ColorModel.AlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // Skin colors are applied row-wise, so the colors follow the rows (the slices) rather
            // than the series.
            chart.ColorModel.Skin.ApplyRowWise = true;

            CChartSourceList source = (CChartSourceList)m_source;

            // The axis uses a paint element in the chart back color, with stroke width 0 so it has
            // no outline.
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            DataTable table = TableForUltraChart;
            // Column 0 holds the slice labels (bound below as LabelColumn "legend"), so the pie
            // count is the number of remaining columns. It is capped at 36, the same cap used in
            // ProcessValueTextForRanking, ChartDrawItem, SlicePie and ResetPieSlicing.
            int amountOfNum = table.Columns.Count - 1;
            if (amountOfNum > 36)
            {
                amountOfNum = 36;
            }
            NumericSeries[] ns = new NumericSeries[amountOfNum];

            // Series, areas and layers are cleared so that a redraw does not stack new pies over
            // earlier ones.
            chart.CompositeChart.Series.Clear();

            for (int i = 0; i < amountOfNum; i++)
            {
                ns[i] = new NumericSeries();

                // Series i is bound to column i + 1; layer i uses the same offset as its
                // ColumnIndex below.
                ns[i].Key = table.Columns[i + 1].ColumnName;
                ns[i].Data.DataSource = table;
                ns[i].Data.LabelColumn = "legend";
                ns[i].Data.ValueColumn = table.Columns[i + 1].ColumnName;

                chart.CompositeChart.Series.Add(ns[i]);
            }
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            int amountOfX = 0;
            int amountOfY = 0;
            // Finds the smallest grid that holds all pies. The first i with i×i at least the count
            // gives an i by i grid; otherwise the first i with i×(i+1) large enough gives i by
            // i+1. For 5 pies, i=2 fails 4 but passes 6, giving 2 by 3. For 7 pies, i=3 passes 9,
            // giving 3 by 3. With 0 pies the loop stops at 1 by 1.
            for (int i = 1; ; i++)
            {
                if (i * i >= amountOfNum)
                {
                    amountOfX = i;
                    amountOfY = i;
                    break;
                }
                if (i * i + i >= amountOfNum)
                {
                    amountOfX = i;
                    amountOfY = i + 1;
                    break;
                }
            }

            // areaY is the top offset below the subtitle. The switch below shrinks the plot area
            // by the legend's share and moves it away from the legend side.
            int areaY = CalcOffsetYAfterSubtitle();
            int areaWidth = 0;
            int areaHeight = 0;
            int areaX = 0;
            int areaY2 = 0;
            float rate = 1.0f;
            // Without a visible legend, rate stays 1, so the plot area keeps its full size
            // whatever the location.
            if (m_spec.Legend.Visible)
            {
                rate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
            }
            switch (m_spec.Legend.Location)
            {
                // Legend on the left: the plot keeps the right part. With width 800 and rate 0.8,
                // the plot is 640 wide and starts at x 160.
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    areaWidth = (int)(chart.Width * rate);
                    areaX = chart.Width - areaWidth;
                    areaHeight = chart.Height - areaY;
                    areaY2 = areaY;
                    break;

                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    areaWidth = (int)(chart.Width * rate);
                    areaX = 0;
                    areaHeight = chart.Height - areaY;
                    areaY2 = areaY;
                    break;

                // Legend on top: the plot keeps the bottom part of the height below the subtitle,
                // so its top moves down to chart.Height - areaHeight.
                case CSpecLegend.ELegendLocation.LC_TOP:
                    areaWidth = chart.Width;
                    areaX = 0;
                    areaHeight = (int)((chart.Height - areaY) * rate);
                    areaY2 = chart.Height - areaHeight;
                    break;

                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    areaWidth = chart.Width;
                    areaX = 0;
                    areaHeight = (int)((chart.Height - areaY) * rate);
                    areaY2 = areaY;
                    break;
            }
            // Insets the plot area by the border thickness plus 3 pixels on every side. With a
            // 1-pixel border, each edge moves in 4 pixels, and width and height each lose 8.
            areaX += chart.Border.Thickness + 3;
            areaY2 += chart.Border.Thickness + 3;
            areaWidth -= (chart.Border.Thickness + 3) * 2;
            areaHeight -= (chart.Border.Thickness + 3) * 2;
            int amountOfAreaX;
            int amountOfAreaY;
            // The longer grid side runs along the longer plot side. For 5 pies (2 by 3), a wide
            // area gets 3 columns and 2 rows, and a tall area gets 2 columns and 3 rows.
            if (areaWidth >= areaHeight)
            {
                amountOfAreaX = amountOfY;
                amountOfAreaY = amountOfX;
            }
            else
            {
                amountOfAreaX = amountOfX;
                amountOfAreaY = amountOfY;
            }

            // Starts as pie and changes only in the chart-type switch inside the loop.
            ChartType chartType = ChartType.PieChart;

            ChartArea[] ca = new ChartArea[amountOfNum];
            Font captionFont = new Font("Meiryo UI", 8f);
            Color captionColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            // Cell size uses integer division, so leftover pixels stay unused at the right and
            // bottom.
            int singleChartAreaWidth = areaWidth / amountOfAreaX;
            int singleChartAreaHeight = areaHeight / amountOfAreaY;
            int singleChartAreaXCenter = singleChartAreaWidth / 2;
            int singleChartAreaYCenter = singleChartAreaHeight / 2;
            List<string> numUnitTitles = new List<string>();
            // Captions for pie i. With rows and columns switched, they are the names of the
            // selected numeric items in order; otherwise, the data unit name of record i. The loop
            // below indexes this list by pie number.
            if (m_spec.RowColSwitched)
            {
                for (int i = 0, amount = source.ListTable.ListSpec.NumDataItems.Count; i < amount; i++)
                {
                    if (!m_spec.NumSelection.Selected(i))
                    {
                        continue;
                    }
                    numUnitTitles.Add(source.ListTable.ListSpec.NumDataItems[i].Name);
                }
            }
            else
            {
                for (int i = 0; i < amountOfNum; i++)
                {
                    numUnitTitles.Add(source.ListTable.RecordDataList[i].DataUnit.Name);
                }
            }
            for (int i = 0; i < amountOfNum; i++)
            {
                ca[i] = new ChartArea();
                chart.CompositeChart.ChartAreas.Add(ca[i]);

                // Pies fill the grid row by row; with 3 columns, pie 4 sits in column 1, row 1.
                int x = i % amountOfAreaX;
                int y = i / amountOfAreaX;

                // Each cell moves left and up one pixel per column and row, so neighbouring
                // borders overlap. With 200-pixel cells, column 2 starts at areaX + 398.
                ca[i].Bounds = new Rectangle(areaX + x * singleChartAreaWidth - x, areaY2 + y * singleChartAreaHeight - y, singleChartAreaWidth, singleChartAreaHeight);
                ca[i].Border.Color = Color.Blue;

                ChartLayerAppearance layerAppearance = new ChartLayerAppearance();

                ChartTypeAppearance cta = null;

                // Only the 2D pie and 2D doughnut types set an appearance. For any other type cta
                // stays null, and chartType keeps its previous value.
                switch (m_spec.ChartType)
                {
                    case EChartType.CT_2D_PIE:
                        chartType = ChartType.PieChart;
                        PieChartAppearance pieChartAppearance = new PieChartAppearance();
                        pieChartAppearance.StartAngle = 270;
                        pieChartAppearance.Labels.Visible = false;
                        pieChartAppearance.Labels.LeaderLinesVisible = false;
                        // The pie draws its own labels and leader lines only when the value
                        // position is Far and value, name or rate is shown. ProcessValueText
                        // returns before adding chart text in exactly that case.
                        if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
                        {
                            if ((m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE) ||
                                (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME) ||
                                (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE))
                            {
                                pieChartAppearance.Labels.Visible = true;
                                pieChartAppearance.Labels.LeaderLinesVisible = true;
                                pieChartAppearance.Labels.Font = m_spec.NumAxis.ValueFont;
                                pieChartAppearance.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                            }
                        }
                        // OthersCategoryPercent 0 keeps every slice on its own, and ColumnIndex i
                        // + 1 picks this pie's value column.
                        pieChartAppearance.OthersCategoryPercent = 0.0;
                        pieChartAppearance.ColumnIndex = i + 1;
                        cta = pieChartAppearance;
                        break;

                    case EChartType.CT_2D_DOUGHNUT:
                        chartType = ChartType.DoughnutChart;
                        DoughnutChartAppearance doughnutChartAppearance = new DoughnutChartAppearance();
                        // The computed radius is also kept in m_doughnutInnerRadius. If it is
                        // nonzero, ChartDrawItem leaves the radius as it is.
                        doughnutChartAppearance.InnerRadius = m_doughnutInnerRadius = SCSpecElement.GetInnerRadius(singleChartAreaWidth, singleChartAreaHeight, 0, m_spec);
                        doughnutChartAppearance.StartAngle = 270;
                        doughnutChartAppearance.Labels.Visible = false;
                        doughnutChartAppearance.Labels.LeaderLinesVisible = false;
                        if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
                        {
                            if ((m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE) ||
                                (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME) ||
                                (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE))
                            {
                                doughnutChartAppearance.Labels.Visible = true;
                                doughnutChartAppearance.Labels.LeaderLinesVisible = true;
                                doughnutChartAppearance.Labels.Font = m_spec.NumAxis.ValueFont;
                                doughnutChartAppearance.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                            }
                        }
                        doughnutChartAppearance.OthersCategoryPercent = 0.0;
                        doughnutChartAppearance.ColumnIndex = i + 1;
                        cta = doughnutChartAppearance;
                        break;
                }

                // Layer i takes area i and series i, so the layer, area and pie indexes stay
                // equal. ProcessValueText, ChartDrawItem and the slice methods rely on this when
                // they index ChartLayers.
                layerAppearance.ChartType = chartType;
                layerAppearance.ChartTypeAppearance = cta;
                layerAppearance.ChartArea = ca[i];
                chart.CompositeChart.ChartLayers.Add(layerAppearance);
                layerAppearance.Series.Add(ns[i]);

                // Caption annotation near the top-left of the cell. It cannot be dragged and has
                // no fill or border.
                CDraggableAnnotation a = new CDraggableAnnotation();
                a.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                string itemCaption = numUnitTitles[i];
                a.Text = itemCaption;
                a.TextStyle.Font = captionFont;
                a.TextStyle.FontColor = captionColor;
                // The hidden label gets the caption and font so that its Width and font height can
                // place the annotation below.
                m_labelCaptionMulti.Text = itemCaption;
                m_labelCaptionMulti.Font = captionFont;
                a.Location.Type = LocationType.Pixels;
                a.FillColor = Color.Transparent;
                a.PE.FillOpacity = 0;
                a.Border.Thickness = 0;

                // X is half the label width plus 2 pixels from the cell's left edge, and Y is one
                // font height plus 1 pixel below its top. Both use the same one-pixel overlap as
                // the cell bounds.
                int xLocation = areaX + x * singleChartAreaWidth - x + m_labelCaptionMulti.Width / 2 + 2;
                int yLocation = areaY2 + y * singleChartAreaHeight - y + (int)m_labelCaptionMulti.Font.GetHeight() + 1;
                a.Location.LocationX = xLocation;
                a.Location.LocationY = yLocation;
                chart.Annotations.Add(a);

                if (chartType == ChartType.DoughnutChart)
                {
                    // For doughnuts with center info turned on, a second annotation shows
                    // m_totalsForDoughnut[i] at the cell center.
                    if (m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf)
                    {
                        a = new CDraggableAnnotation();
                        a.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                        a.Text = m_totalsForDoughnut[i].ToString();
                        a.TextStyle.Font = captionFont;
                        a.TextStyle.FontColor = captionColor;
                        a.Location.Type = LocationType.Pixels;
                        a.FillColor = Color.Transparent;
                        a.PE.FillOpacity = 0;
                        a.Border.Thickness = 0;
                        a.Location.LocationX = areaX + x * singleChartAreaWidth - x + singleChartAreaXCenter;
                        a.Location.LocationY = areaY2 + y * singleChartAreaHeight - y + singleChartAreaYCenter;
                        chart.Annotations.Add(a);
                    }
                }
            }

            // The extra layer is only filled and added when the legend is visible. It is added
            // after all pie layers, which is why ProcessValueText leaves out the last layer when
            // the legend shows.
            ChartLayerAppearance cl = new ChartLayerAppearance();

            if (m_spec.Legend.Visible)
            {
                // Legend series come from DummyTableForUltraChartLegend, one for each column after
                // the first. Each is labeled by its column name and added to the composite series
                // after the pie series.
                DataTable pieLegendTable = DummyTableForUltraChartLegend;
                int amountOfLegendNum = pieLegendTable.Columns.Count - 1;

                NumericSeries[] ns2 = new NumericSeries[amountOfLegendNum];

                for (int i = 0; i < amountOfLegendNum; i++)
                {
                    NumericSeries legendNs = new NumericSeries();

                    legendNs.Data.DataSource = pieLegendTable;
                    legendNs.Data.LabelColumn = "name";
                    legendNs.Label = pieLegendTable.Columns[i + 1].ColumnName;
                    legendNs.Data.ValueColumn = pieLegendTable.Columns[i + 1].ColumnName;

                    chart.CompositeChart.Series.Add(legendNs);
                    ns2[i] = legendNs;
                }
                AxisItem aix = new AxisItem();
                aix.LineThickness = 1;
                aix.OrientationType = AxisNumber.X_Axis;
                aix.DataType = AxisDataType.String;
                aix.SetLabelAxisType = Infragistics.UltraChart.Core.Layers.SetLabelAxisType.Automatic;
                aix.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                aix.Labels.FontColor = captionColor;
                AxisItem aiy = new AxisItem();
                aiy.LineThickness = 1;
                aiy.OrientationType = AxisNumber.Y_Axis;
                aiy.DataType = AxisDataType.Numeric;
                aiy.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                aiy.RangeType = AxisRangeType.Automatic;
                aiy.TickmarkStyle = AxisTickStyle.Smart;
                aiy.Labels.FontColor = captionColor;
                AxisItem aiy2 = new AxisItem();
                aiy2.LineThickness = 1;
                aiy2.OrientationType = AxisNumber.Y2_Axis;
                aiy2.DataType = AxisDataType.Numeric;
                aiy2.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                aiy2.RangeType = AxisRangeType.Automatic;
                aiy2.TickmarkStyle = AxisTickStyle.Smart;
                aiy2.Labels.FontColor = captionColor;

                cl.ChartType = ChartType.ColumnChart;

                ChartArea ca2 = new ChartArea();
                // A zero-size area with a transparent border keeps the column layer out of sight,
                // while its series still feed the legend.
                ca2.Bounds = new Rectangle(0, 0, 0, 0);
                ca2.Border.Color = Color.Transparent;
                chart.CompositeChart.ChartAreas.Add(ca2);
                cl.ChartArea = ca2;
                cl.AxisX = aix;
                cl.AxisY = aiy;
                cl.AxisY2 = aiy2;
                cl.SwapRowsAndColumns = false;

                // Each legend series gets a paint element built from the element colors. The
                // colors cycle by MAX_LEGEND_COLOR_COUNT and use the same alpha as the color
                // model.
                CSpecColor[] colorArray = m_spec.ElementColorSetting.ElementColors;
                byte alpha = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

                for (int i = 0; i < amountOfLegendNum; i++)
                {
                    cl.Series.Add(ns2[i]);
                    ns2[i].PEs.Clear();
                    PaintElement pe2 = new PaintElement();

                    CSpecColor specColor = colorArray[i % CChartConst.MAX_LEGEND_COLOR_COUNT];
                    pe2.FillGradientStyle = specColor.FillGradientStyle;
                    pe2.Hatch = specColor.Hatch;

                    // Plain and gradient fills run from the main color to the sub color; hatch
                    // swaps them and fills with the sub color.
                    switch (specColor.PaintType)
                    {
                        case CSpecColor.EPaintType.PT_PLAIN:
                            pe2.ElementType = PaintElementType.Solid;
                            pe2.Fill = Color.FromArgb(alpha, specColor.MainColor);
                            pe2.FillStopColor = Color.FromArgb(alpha, specColor.SubColor);
                            pe2.FillOpacity = alpha;
                            break;

                        case CSpecColor.EPaintType.PT_GRADIATION:
                            pe2.ElementType = PaintElementType.Gradient;
                            pe2.Fill = Color.FromArgb(alpha, specColor.MainColor);
                            pe2.FillStopColor = Color.FromArgb(alpha, specColor.SubColor);
                            pe2.FillOpacity = alpha;
                            break;

                        case CSpecColor.EPaintType.PT_HATCH:
                            pe2.ElementType = PaintElementType.Hatch;
                            pe2.Fill = Color.FromArgb(alpha, specColor.SubColor);
                            pe2.FillStopColor = Color.FromArgb(alpha, specColor.MainColor);
                            pe2.FillOpacity = alpha;
                            break;
                    }

                    // A gradient without a frame gets no outline. Otherwise the outline is one
                    // pixel wide, in the frame color when a frame is drawn and in the main color
                    // when it is not.
                    if (!specColor.DrawFrame && specColor.PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                    {
                        pe2.Stroke = Color.Empty;
                        pe2.StrokeWidth = 0;
                    }
                    else
                    {
                        pe2.Stroke = specColor.DrawFrame ? specColor.FrameColor : specColor.MainColor;
                        pe2.StrokeWidth = 1;
                    }

                    ns2[i].PEs.Add(pe2);
                }
                chart.CompositeChart.ChartLayers.Add(cl);
                // Legend placement gets the plot width and height, the plot top, the subtitle
                // offset and the legend item count.
                SetupLegendForCompo(
                    cl,
                    areaWidth,
                    areaHeight,
                    areaY2,
                    areaY,
                    amountOfLegendNum);
            }

            // Binding comes last, after all series, areas, layers and annotations are set.
            chart.DataBind();
        }
        protected override void ProcessValueText()
        {
            // Value text is built only once per draw. After a success, later calls return
            // at once.
            if (m_doneTextValue)
            {
                return;
            }
            CompositeChartAppearance cca = m_chart.CompositeChart;
            ChartLayerCollection chartLayers = cca.ChartLayers;
            // The last layer is left out before clearing chart text when it is the legend layer.
            int amountOfChartLayers = cca.ChartLayers.Count - (m_spec.Legend.Visible ? 1 : 0);
            // Earlier chart text on each pie layer is removed before the checks below, so text
            // that the current settings hide does not stay.
            for (int i = 0; i < amountOfChartLayers; i++)
            {
                PieChartAppearance pcap = (PieChartAppearance)chartLayers[i].ChartTypeAppearance;
                pcap.ChartText.Clear();
            }
            // No chart text is added when values are hidden, or when Far position with value, rate
            // or name already uses the pie's own labels from DrawChart. These returns leave
            // m_doneTextValue false, so the clearing runs again on the next call.
            if ((m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_HIDE) ||
                ((m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far) &&
                ((m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE) ||
                    (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE) ||
                    (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME))))
            {
                return;
            }
            // Name and ranking have their own builders; any other shown value type goes to the
            // numeric one.
            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
            {
                ProcessValueTextForName();
            }
            else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK)
            {
                ProcessValueTextForRanking();
            }
            else
            {
                ProcessValueTextForNum();
            }

            m_doneTextValue = true;
        }
        protected override void ProcessValueTextForNum()
        {
            // Numeric value texts are built by SCSpecElement from the composite chart, the list
            // table and the spec.
            SCSpecElement.ProcessValueTextForNum(m_chart.CompositeChart, ((CChartSourceList)m_source).ListTable, m_spec);
        }
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(m_chart.CompositeChart, ((CChartSourceList)m_source).ListTable, m_spec);
        }
        protected override void ProcessValueTextForRanking()
        {
            // CompositeChart の PieChart 扱いなのでデータソースからの参照は無理
            // 　PieChart は値を合計 100% で内部的に正規化するため
            // CompositeChart を作成する時に独自にランキングテキストを指定する
            CListTableContents tc = ((CChartSourceList)m_source).ListTable;
            ChartLayerCollection clc = m_chart.CompositeChart.ChartLayers;
            // With rows and columns switched, each selected numeric item is one pie layer.
            // layerIdx counts only selected items, so if items 0 and 2 are selected, item 2 writes
            // to layer 1. Items with ranking off still use up their layer index, and counting
            // stops at 36 layers.
            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> records = tc.RecordDataList;
                List<CNumDataItem> items = tc.ListSpec.NumDataItems;
                int layerIdx = 0;
                for (int ii = 0; ii < items.Count; ii++)
                {
                    if (!m_spec.NumSelection.Selected(ii))
                    {
                        continue;
                    }
                    if (layerIdx >= 36)
                    {
                        break;
                    }
                    if (!tc.ListSpec.IsRankingEnabled(ii))
                    {
                        layerIdx++;
                        continue;
                    }
                    ChartTextCollection ctc = ((PieChartAppearance)clc[layerIdx].ChartTypeAppearance).ChartText;
                    ctc.Clear();
                    // Adds one text for each record whose ranking is on for this item. Row is the
                    // record index, Column is the layer index, and the text is the rank followed
                    // by "位".
                    for (int ri = 0; ri < records.Count; ri++)
                    {
                        if (!records[ri].IsRankingEnabled(ii))
                        {
                            continue;
                        }
                        ChartTextAppearance ct = new ChartTextAppearance();
                        ct.Visible = true;
                        ct.VerticalAlign = m_spec.GetValueTextPosition();
                        ct.Row = ri;
                        ct.Column = layerIdx;
                        ct.ItemFormatString = records[ri].Rankings[ii] + "位";
                        ct.ChartTextFont = m_spec.NumAxis.ValueFont;
                        ctc.Add(ct);
                    }
                    layerIdx++;
                }
            }
            else
            {
                // Without switching, each record is one pie layer, up to 36. Within a record,
                // layerIdx counts selected items, including those with ranking off for the list or
                // for this record. Row is therefore the item's position among the selected items,
                // and Column is the record index.
                List<CListTableRecord> records = tc.RecordDataList;
                List<CNumDataItem> items = tc.ListSpec.NumDataItems;
                for (int ii = 0; ii < records.Count && ii < 36; ii++)
                {
                    ChartTextCollection ctc = ((PieChartAppearance)clc[ii].ChartTypeAppearance).ChartText;
                    ctc.Clear();
                    int layerIdx = 0;
                    for (int ri = 0; ri < items.Count; ri++)
                    {
                        if (!m_spec.NumSelection.Selected(ri))
                        {
                            continue;
                        }
                        if (!tc.ListSpec.IsRankingEnabled(ri))
                        {
                            layerIdx++;
                            continue;
                        }
                        if (!records[ii].IsRankingEnabled(ri))
                        {
                            layerIdx++;
                            continue;
                        }
                        ChartTextAppearance ct = new ChartTextAppearance();
                        ct.Visible = true;
                        ct.VerticalAlign = m_spec.GetValueTextPosition();
                        ct.Row = layerIdx;
                        ct.Column = ii;
                        ct.ItemFormatString = records[ii].Rankings[ri] + "位";
                        ct.ChartTextFont = m_spec.NumAxis.ValueFont;
                        ctc.Add(ct);
                        layerIdx++;
                    }
                }
            }
        }
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);      // これいちばんはじめじゃないと駄目
            // Runs for each drawn primitive, but it only does work for a doughnut chart whose
            // inner radius is still zero, and then only on the first Wedge.
            if (DrawProcessing)
            {
                return;
            }
            if (m_chart == null)
            {
                return;
            }
            if (m_spec.ChartType != EChartType.CT_2D_DOUGHNUT)
            {
                return;
            }
            if (m_doughnutInnerRadius != 0) // 初回のみ行う
            {
                return;
            }
            if (!(e.Primitive is Infragistics.UltraChart.Core.Primitives.Wedge))
            {
                return;
            }
            Infragistics.UltraChart.Core.Primitives.Wedge wedge = e.Primitive as Infragistics.UltraChart.Core.Primitives.Wedge;
            // The inner radius is a percentage of the wedge radius: a 120-pixel wedge at 50
            // percent gives 60. The result is at least 1, which also blocks further runs until the
            // next DrawChart.
            int percentage = m_spec.ForOwnChartTypes.ForDoughnutChart.InnerRadius;
            m_doughnutInnerRadius = Convert.ToInt32((wedge.Radius * percentage) / 100);
            if (m_doughnutInnerRadius < 1)
            {
                m_doughnutInnerRadius = 1;
            }
            // The pie count is read back from series 0, which DrawChart bound to the main table,
            // with the same minus-one and 36 cap. Only the pie layers are updated, never the
            // legend layer after them.
            int amountOfNum = ((DataTable)((NumericSeries)m_chart.CompositeChart.Series[0]).Data.DataSource).Columns.Count - 1;
            if (amountOfNum > 36)
            {
                amountOfNum = 36;
            }
            for (int i = 0; i < amountOfNum; i++)
            {
                ((DoughnutChartAppearance)m_chart.CompositeChart.ChartLayers[i].ChartTypeAppearance).InnerRadius = m_doughnutInnerRadius;
            }
        }
        public override void SlicePie(int itemId, bool state)
        {
            // Breaks out or restores slice itemId on every pie layer together, so the same slice
            // moves in all pies.
            int amountOfNum = ((DataTable)((NumericSeries)m_chart.CompositeChart.Series[0]).Data.DataSource).Columns.Count - 1;
            if (amountOfNum > 36)
            {
                amountOfNum = 36;
            }
            for (int i = 0; i < amountOfNum; i++)
            {
                ((PieChartAppearance)m_chart.CompositeChart.ChartLayers[i].ChartTypeAppearance).BreakSlice(itemId, state);
            }
        }
        public override void ResetPieSlicing()
        {
            // Puts every slice of every pie layer back, using the same pie count and 36 cap as
            // SlicePie.
            int amountOfNum = ((DataTable)((NumericSeries)m_chart.CompositeChart.Series[0]).Data.DataSource).Columns.Count - 1;
            if (amountOfNum > 36)
            {
                amountOfNum = 36;
            }
            for (int i = 0; i < amountOfNum; i++)
            {
                ((PieChartAppearance)m_chart.CompositeChart.ChartLayers[i].ChartTypeAppearance).BreakSliceReset();
            }
        }

        /// <summary>
        /// This label is not added to any control here; DrawChart uses only its width and font
        /// height to place caption annotations.
        /// </summary>
        Label m_labelCaptionMulti = new Label();
    }
}
