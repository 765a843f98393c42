/*
 * Builds a standard two-dimensional Infragistics line chart from a list table. DrawChart sets the
 * chart type, data source, colors, value-axis range and ticks, null handling, one line appearance
 * per line spec, the item axis and the legend, then sizes both axes through SetAxisExtent before
 * binding the data. Axis extents come from measuring label text with a Graphics object, and the
 * value-axis extent is cached in m_numAxisExtent. Ranking labels are added as chart text
 * appearances whose row and column depend on RowColSwitched. FillSceneGraph re-adds path-less
 * texts and, when the spec asks for it, draws a target line with its value label.
 */
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Layers;
using System;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using System.Collections.Generic;
using System.Data;

namespace DRAVAVEX.DorriNia
{
    //    グラフ作成処理    //
    internal class CChartCreatorLine2DList : VCChartCreatorLineList
    {
        /// <summary>
        /// Cached value-axis extent in pixels, set by SetAxisExtent; zero means not measured yet,
        /// which is what makes NumAxisExtent measure on demand.
        /// </summary>
        protected int m_numAxisExtent;

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }

        protected override void DrawChart(UltraChart chart)
        {
            // Resets the width that ChartDrawItem accumulates by reference through
            // AdjustXAxisMarginLine, so each draw starts counting from zero.
            m_nInnerWidth = 0;
            SCSpecElement.SetChartType(chart, ChartType.LineChart);
            chart.Data.DataSource = TableForUltraChart;
            Color lLabelColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            VCChartCreator.SetChartColor(chart, m_spec);

            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            // Smart is only a starting value, because both branches below replace it with
            // DataInterval.
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            // Both axis margins are reset first, and then the blank margin is applied to the X
            // axis only.
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            // With automatic range, the computed min, max and interval from m_axisRange are
            // applied and also written back into the spec, so later reads of the spec see the
            // range actually drawn. Otherwise the user's range and ScaleInterval are used as
            // given.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = m_axisRange.m_dMin;
                chart.Axis.Y.RangeMax = m_axisRange.m_dMax;

                m_spec.NumAxis.RangeMin = m_axisRange.m_dMin;
                m_spec.NumAxis.RangeMax = m_axisRange.m_dMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_axisRange.m_IntervalValue;

            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
            // Built from the final RangeMax and RangeMin, so it must follow the range block above.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = lLabelColor;
            chart.Axis.Y.Labels.FontColor = lLabelColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = lLabelColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = lLabelColor;

            // Only the Zero and DontPlot settings are mapped; any other value leaves the chart's
            // NullHandling as it already was.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.LineChart.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.LineChart.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.Skin.ApplyRowWise = true;
            // Clearing first keeps repeated draws from piling up appearances; then each line spec
            // adds one appearance in spec order, with the icon size always Medium whatever the
            // spec says.
            chart.LineChart.LineAppearances.Clear();
            CSpecForLineChart lLine = m_spec.ForOwnChartTypes.ForLineChart;
            {
                for (int i = 0; i < lLine.LineSpecs.Count(); i++)
                {
                    LineAppearance x;
                    x = new LineAppearance();
                    x.Thickness = lLine.LineSpecs[i].LineAppearance.Thickness;
                    x.LineStyle = lLine.LineSpecs[i].LineAppearance.LineStyle;
                    x.IconAppearance.Icon = lLine.LineSpecs[i].LineAppearance.IconAppearance.Icon;
                    x.IconAppearance.IconSize = SymbolIconSize.Medium;
                    chart.LineChart.LineAppearances.Add(x);
                }
            }

            ProcessItemAxis(chart, chart.Axis.X);
            ProcessLegend(chart);

            PaintElement lPE = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = lPE;
            chart.Axis.PE.StrokeWidth = 0;

            // The cast expects the data source set earlier to be a DataTable; when it has exactly
            // two columns, X labels are centered both ways.
            if (2 == ((DataTable)chart.Data.DataSource).Columns.Count)
            {
                chart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
                chart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            }

            // Called after the item axis and the range are set, because SetAxisExtent reads the
            // same spec values and AxisRange; DataBind comes last so the chart renders with the
            // final settings.
            SetAxisExtent();

            chart.DataBind();
        }
        /// <summary>
        /// After the base handling, AdjustXAxisMarginLine may update m_nInnerWidth through the ref
        /// argument for each drawn item.
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }

        /// <summary>
        /// Lazily runs SetAxisExtent the first time it is read while the cached value is still
        /// zero.
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }

                return m_numAxisExtent;
            }
        }

        /// <summary>
        /// Sets the X extent to the measured item-label size for the current orientation plus 17,
        /// minus the height of the sample glyph in ItemAxis.Font, capped at 500. Example: custom
        /// angle 30 degrees, widest label 120, glyph height 12 gives 120*sin(30°)=60, then
        /// 60+17-12=65. The Y extent is the wider of the min and max strings plus 15, also capped
        /// at 500. Both are written to m_chart.
        /// </summary>
        protected void SetAxisExtent()
        {
            Graphics lGraphics = this.CreateGraphics();
            int lExtent = 0;
            // Measured with ItemAxis.Font, while the label measurements below use
            // ItemAxis.ScaleFont.
            int lFontSize = (int)lGraphics.MeasureString("高", m_spec.ItemAxis.Font).Height;
            CChartSourceList lSource = (CChartSourceList)this.ChartSource;

            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:

                    if (!m_spec.RowColSwitched)
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);

                    }

                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:

                    // Converts the spec angle from degrees to radians for Math.Sin.
                    double lCustomRadious = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;

                    if (!m_spec.RowColSwitched)
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }

                    // Keeps only the vertical projection of the widest label; Abs makes negative
                    // angles give a positive size, so -45 degrees on width 100 gives 70.
                    lExtent = Math.Abs((int)(lExtent * Math.Sin(lCustomRadious)));

                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // Horizontal labels need only one line of text height.
                    lExtent = (int)lGraphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);

                    }
                    break;
            }

            lExtent += 17;
            lExtent -= lFontSize;

            if (lExtent >= 500)
            {
                lExtent = 500;
            }

            m_chart.Axis.X.Extent = lExtent;

            double lMinVal;
            double lMaxVal;

            // Reading AxisRange may compute and cache m_axisRange; with automatic range the result
            // is copied into the spec, as DrawChart also does.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                lMinVal = AxisRange.m_dMin;
                lMaxVal = AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = lMinVal;
                m_spec.NumAxis.RangeMax = lMaxVal;
            }
            else
            {
                lMinVal = m_spec.NumAxis.RangeMin;
                lMaxVal = m_spec.NumAxis.RangeMax;
            }

            // Uses plain ToString of min and max, not the axis ItemFormatString, to size the value
            // labels. Example: widths 8 for "0" and 30 for "1000" give an extent of 30+15=45.
            int lStrExtent1 = (int)lGraphics.MeasureString(lMinVal.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int lStrExtent2 = (int)lGraphics.MeasureString(lMaxVal.ToString(), m_spec.NumAxis.ScaleFont).Width;

            if (lStrExtent1 > lStrExtent2)
            {
                m_numAxisExtent = lStrExtent1;
            }
            else
            {
                m_numAxisExtent = lStrExtent2;
            }
            int lMargin = 0;
            m_numAxisExtent += lMargin + 10 + 5;

            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }

            m_chart.Axis.Y.Extent = m_numAxisExtent;

            lGraphics.Dispose();
        }
        /// <summary>
        /// Overload that sets only the X extent, on the chart passed in; it adds the glyph height
        /// in ItemAxis.Font plus 15 and then subtracts the same height, a net +15, and it applies
        /// no 500 cap.
        /// </summary>
        protected void SetAxisExtent(UltraChart chart)
        {
            int lExtent = 0;
            Graphics lGraphics = this.CreateGraphics();
            int lFontSize = (int)lGraphics.MeasureString("高", m_spec.ItemAxis.Font).Height;
            CChartSourceList lSource = (CChartSourceList)this.ChartSource;

            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:

                    if (!m_spec.RowColSwitched)
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }

                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:

                    // Degrees to radians; unlike the parameterless version, this branch does not
                    // look at RowColSwitched.
                    double lCustomRadious = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;

                    lExtent = (int)lSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    lExtent = Math.Abs((int)(lExtent * Math.Sin(lCustomRadious)));

                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    lExtent = (int)lGraphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        lExtent = (int)lSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

            lExtent += (int)lGraphics.MeasureString("高", m_spec.ItemAxis.Font).Height + 15;
            lExtent -= lFontSize;

            lGraphics.Dispose();

            chart.Axis.X.Extent = lExtent;
        }

        /// <summary>
        /// The line layer's text collection, which the three ProcessValueText methods fill.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.LineChart.ChartText;
        }

        /// <summary>
        /// Delegates numeric value texts to the line-specific helper, using the list table and the
        /// spec.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNumOfLine(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec);
        }

        /// <summary>
        /// Delegates name value texts to the line-specific helper, in the same way as numeric
        /// texts.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForNameOfLine(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec);
        }
        /// <summary>
        /// Adds one text for each record and selected numeric item where ranking is enabled both
        /// for the item and for that record, showing the rank followed by a fixed suffix.
        /// lColumnCount counts every selected item, including skipped ones, so each text lands on
        /// its series position.
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            ChartTextCollection lTexts = GetChartTextCollection();

            CListTableContents lTable = ((CChartSourceList)m_source).ListTable;

            if (m_spec.RowColSwitched)
            {
                List<CListTableRecord> lRecDataList = lTable.RecordDataList;
                List<CNumDataItem> lNumDataItem = lTable.ListSpec.NumDataItems;
                int lColumnCount = 0;
                // Switched mode: each selected item is a column and each record a row. Example:
                // items 0, 1 and 2 selected with ranking off for item 1 put texts in columns 0 and
                // 2, with column 1 still counted.
                for (int i = 0; i < lNumDataItem.Count; i++)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        if (!lTable.ListSpec.IsRankingEnabled(i))
                        {
                            lColumnCount++;
                            continue;
                        }
                        else
                        {
                            for (int j = 0; j < lRecDataList.Count; j++)
                            {
                                if (lRecDataList[j].IsRankingEnabled(i))
                                {
                                    ChartTextAppearance lRankingText = new ChartTextAppearance();
                                    lRankingText.Visible = true;
                                    lRankingText.VerticalAlign = m_spec.GetValueTextPosition();
                                    lRankingText.Row = j;
                                    lRankingText.Column = lColumnCount;
                                    lRankingText.ItemFormatString = lRecDataList[j].Rankings[i].ToString() + "位";
                                    lRankingText.ChartTextFont = m_spec.NumAxis.ValueFont;
                                    lTexts.Add(lRankingText);
                                }
                            }
                            lColumnCount++;
                        }
                    }
                }
            }
            else
            {
                List<CListTableRecord> lRecDataList = lTable.RecordDataList;
                List<CNumDataItem> lNumDataItem = lTable.ListSpec.NumDataItems;
                for (int j = 0; j < lRecDataList.Count; j++)
                {
                    // Unswitched mode swaps the axes: the selected-item position becomes Row and
                    // the record index becomes Column, and the counter restarts for each record.
                    int lColumnCount = 0;
                    for (int i = 0; i < lNumDataItem.Count; i++)
                    {
                        if (m_spec.NumSelection.Selected(i))
                        {
                            if (!lTable.ListSpec.IsRankingEnabled(i))
                            {
                                lColumnCount++;
                                continue;
                            }
                            // Even when this record has ranking off, the counter still advances,
                            // so later items keep their position.
                            if (!lRecDataList[j].IsRankingEnabled(i))
                            {
                                lColumnCount++;
                            }
                            else
                            {
                                ChartTextAppearance lRankingText = new ChartTextAppearance();
                                lRankingText.Visible = true;
                                lRankingText.VerticalAlign = m_spec.GetValueTextPosition();
                                lRankingText.Row = lColumnCount;
                                lRankingText.Column = j;
                                lRankingText.ItemFormatString = lRecDataList[j].Rankings[i].ToString() + "位";
                                lRankingText.ChartTextFont = m_spec.NumAxis.ValueFont;
                                lTexts.Add(lRankingText);
                                lColumnCount++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base handling first and does nothing more while DrawProcessing is set.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);

            if (DrawProcessing)
            {
                return;
            }

            // Text primitives without a Path are collected first and appended afterwards, so the
            // scene graph is not changed while it is being enumerated; they end up again at its
            // end.
            List<Text> lTexts = new List<Text>();

            if (sender is UltraChart)
            {
                foreach (object o in e.SceneGraph)
                {

                    Text t = o as Text;
                    if (t != null && t.Path == null)
                        lTexts.Add(t);
                }
            }

            foreach (Text t in lTexts)
                e.SceneGraph.Add(t);

            // The rest draws the target line only when the spec enables it.
            CSpecNumAxis lSpecAxis = m_spec.NumAxis;

            if (lSpecAxis.ShowTargetLine == false)
            {
                return;
            }


            // The target value is mapped to a pixel Y through the Y axis. The line spans the
            // mapped X range plus 15 pixels on each side, so MapMinimum 50 and MapMaximum 400 give
            // a line from 35 to 415.
            double lTargetValue = lSpecAxis.TargetValue;
            IAdvanceAxis lAxisY = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis lAxisX = e.Grid["X"] as IAdvanceAxis;
            int lYPos = (int)lAxisY.Map(lTargetValue);
            int lXMin = (int)lAxisX.MapMinimum - 15;
            int lXMax = (int)lAxisX.MapMaximum + 15;

            Line line = new Line(new Point(lXMin, lYPos), new Point(lXMax, lYPos), lSpecAxis.TargetLine.LineAppearance.LineStyle);
            line.PE.Stroke = lSpecAxis.TargetLine.LineColor;
            line.PE.StrokeWidth = lSpecAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);

            // The label shows the target value, sized by Platform.GetLabelSizePixels rounded up,
            // and its bottom-left corner sits at the line's left end.
            Text lText = new Text();
            lText.SetTextString(lTargetValue.ToString());

            var lSize = System.Drawing.Size.Ceiling(Platform.GetLabelSizePixels(lText.GetTextString(),
                                                                                lText.labelStyle));

            lText.bounds =
                new System.Drawing.Rectangle(lXMin, lYPos - lSize.Height, lSize.Width, lSize.Height);


            e.SceneGraph.Add(lText);
        }
    }
}
