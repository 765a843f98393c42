/*
 * Configures an Infragistics UltraChart as a horizontal stacked bar chart: the value axis is X and
 * the item axis is Y. DrawChart is the entry point for setup. It styles both axes, binds
 * TableForUltraChart and picks the X range either from the computed AxisRange or from the spec. It
 * then sizes the axis label areas through SetAxisExtent and binds the data. During rendering,
 * FillSceneGraph adds an optional vertical target line and its label, and ChartDrawItem passes
 * m_nInnerWidth (reset to 0 by DrawChart) by reference to SCSpecElement.AdjustYAxisMarginLine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    //
    // ２次元・水平積上方式
    //
    internal class CChartCreatorBar2DHorStackList : VCChartCreatorBarStdStackNaturalList
    {
        #region インターフェイス の実装
        /// <summary>
        /// Reports the standard UltraChart category for this creator.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
                    { get { return EWhichUltraChart.WUC_STD; } }
        #endregion

        #region ＵＩ値反映
        /// <summary>
        /// Value texts for this chart go into the bar chart's ChartText collection; both value-text
        /// methods below write through this accessor.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.BarChart.ChartText;
        }
        /// <summary>
        /// Numeric value texts are centred and positioned by the spec's reversed value-text
        /// position, using the list table as the data source.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(
                GetChartTextCollection(),
                ((CChartSourceList)m_source).ListTable,
                m_spec,
                StringAlignment.Center,
                m_spec.GetReverseValueTextPosition(),
                false);
        }
        /// <summary>
        /// Same as the numeric variant, but for name texts; the alignment, position and final flag
        /// are identical.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(
                GetChartTextCollection(),
                ((CChartSourceList)m_source).ListTable,
                m_spec,
                StringAlignment.Center,
                m_spec.GetReverseValueTextPosition(),
                false);
        }
        #endregion

        #region チャート描画処理
        #region イベントハンドラ
        /// <summary>
        /// Runs the base scene-graph fill first, then appends a target line when the spec asks for
        /// one.
        /// </summary>
        public override void FillSceneGraph(
            object sender,
            FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);

            // While DrawProcessing is set, nothing is added here, so the target line is only drawn
            // on a pass where it is clear.
            if (DrawProcessing)
            {
                return;
            }
            CSpecNumAxis numAxis = m_spec.NumAxis;
            if (!numAxis.ShowTargetLine)
            {
                return;
            }
            // The target is shifted when the axis minimum is negative: with m_dMin -20 and
            // TargetValue 50, the line is mapped at 70. The label below still prints the unshifted
            // TargetValue.
            double dTargetValue = numAxis.TargetValue;
            if (AxisRange.m_dMin < 0)
            {
                dTargetValue -= AxisRange.m_dMin;
            }
            // The X and Y axes are taken from the grid by key and used through IMapWindow to
            // convert data values into pixel positions.
            IAdvanceAxis axisY = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis axisX = e.Grid["X"] as IAdvanceAxis;
            int xPos = (int)(axisX as IMapWindow).Map(dTargetValue);
            // The line spans the Y axis mapped range, pulled in by 15 pixels at each end.
            int yStt = (int)(axisY as IMapWindow).MapMinimum + 15;
            int yEnd = (int)(axisY as IMapWindow).MapMaximum - 15;
            Line line = new Line(
                    new Point(xPos, yStt),
                    new Point(xPos, yEnd),
                    numAxis.TargetLine.LineAppearance.LineStyle);
            line.PE.Stroke
                    = numAxis.TargetLine.LineColor;
            line.PE.StrokeWidth
                    = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);
            Text text = new Text();
            // The label text is the raw target value; its pixel size is measured with the text's
            // own label style so the bounds fit it.
            text.SetTextString(numAxis.TargetValue.ToString());
            Size sz = Size.Ceiling(
                        Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels(
                            text.GetTextString(), text.labelStyle));
            // The label box starts at the line's x position, and its bottom edge sits at yStt, the
            // end where the line starts.
            text.bounds = new Rectangle(xPos, yStt - sz.Height,
                        sz.Width, sz.Height);
            e.SceneGraph.Add(text);
        }
        /// <summary>
        /// Sets the pixel extents of both axis label areas from the fonts and the data text. The
        /// Graphics object is only used for measuring and is disposed at the end.
        /// </summary>
        protected void SetAxisExtent()
        {
            CChartSourceList chartSource = (CChartSourceList)ChartSource;
            Graphics graphics = CreateGraphics();
            int nCalced = 0;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Vertically oriented item labels need only the height of one glyph across the
                    // axis, whatever their length.
                    nCalced = (int)(graphics.MeasureString(
                                "高", m_spec.ItemAxis.ScaleFont).Height);
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // For a custom angle, the widest data string is projected by the absolute
                    // cosine of the angle, and one glyph height is added. For example, width 100
                    // at 60 degrees gives 50, and with a glyph height of 12 that is 62 before
                    // padding.
                    double dBeta = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        nCalced = (int)(chartSource.ListTable.MeasureMaxDataStringWidth(
                                m_spec.ItemAxis.ScaleFont));
                    }
                    else
                    {
                        nCalced = (int)(chartSource.ListTable.MeasureMaxDataStringWidth(
                                m_spec.ItemAxis.ScaleFont));
                    }
                    nCalced = Math.Abs((int)(nCalced * Math.Cos(dBeta)));
                    nCalced += (int)(graphics.MeasureString(
                                "高", m_spec.ItemAxis.ScaleFont).Height);
                    break;
                // Horizontal labels need the full width of the widest data string. The same
                // measurement is used whether or not rows and columns are switched.
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    if (!m_spec.RowColSwitched)
                    {
                        nCalced = (int)(chartSource.ListTable.MeasureMaxDataStringWidth(
                                m_spec.ItemAxis.ScaleFont));
                    }
                    else
                    {
                        nCalced = (int)(chartSource.ListTable.MeasureMaxDataStringWidth(
                                m_spec.ItemAxis.ScaleFont));
                    }
                    break;
                // Columnar labels stack one character per line, so one glyph width is enough.
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    nCalced = (int)(graphics.MeasureString(
                                "幅", m_spec.ItemAxis.ScaleFont).Width);
                    break;
            }
            int nPixYText = 0;
            // Adds 15 pixels of padding; an orientation not matched above leaves nCalced at 0, so
            // the extent becomes 15.
            nCalced += nPixYText + 10 + 5;
            // The Y extent is capped at 500 pixels so long labels cannot take over the plot area.
            if (nCalced >= 500)
            {
                nCalced = 500;
            }
            m_chart.Axis.Y.Extent = nCalced;

            int nPixXText = 0;
            // The X extent is one glyph height in the numeric-axis font plus 17 pixels, also
            // capped at 500.
            nPixXText = (int)(graphics.MeasureString("高",
                                    m_spec.NumAxis.Font).Height);
            nPixXText += 17;
            if (nPixXText >= 500)
            {
                nPixXText = 500;
            }
            m_chart.Axis.X.Extent = nPixXText;

            graphics.Dispose();
        }

        #endregion

        #region サブ処理
        /// <summary>
        /// Builds the whole chart configuration. Axis ranges must be set before the format string
        /// is built, and extents and data source before DataBind at the end.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Reset before drawing because ChartDrawItem accumulates into this field through
            // AdjustYAxisMarginLine.
            m_nInnerWidth = 0;

            // Label colours use the reverse of the main background colour so text stays readable
            // against it.
            Color inverseForeColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(
                chart, ChartType.StackBarChart);
            chart.StackChart.StackStyle = StackStyle.Normal;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.MajorGridLines.Thickness =
                        m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle =
                        m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.X.MajorGridLines.Thickness =
                        m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle =
                        m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
            chart.Axis.X.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.X.Labels.FontColor = inverseForeColor;
            chart.Axis.Y.Labels.FontColor = inverseForeColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = inverseForeColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = inverseForeColor;
            // Margins on both axes are cleared first, then only the Y axis gets a blank margin.
            SCSpecElement.ReSetBlankAxisMargin(
                        chart.Axis.X.Margin,
                        chart.Axis.Y.Margin);
            SCSpecElement.SetBlankAxisMargin(chart.Axis.Y.Margin);
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            chart.ColorModel.Skin.ApplyRowWise = false;

            // Y is the item axis in this horizontal layout. Its series labels are centred by
            // default, and right-aligned (Far) for horizontal and custom orientations.
            ProcessItemAxis(chart, chart.Axis.Y);
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            if (m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_HORIZONTAL
                || m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM)
            {
                chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            }
            chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            ProcessLegend(chart);

            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            // TableForUltraChart is bound here, but its values only reach the chart at DataBind
            // below.
            chart.Data.DataSource = TableForUltraChart;
            // With an automatic range, the computed AxisRange sets the X axis and its tick
            // interval and is also written back into the spec's RangeMin and RangeMax. Otherwise
            // the spec's own range and ScaleInterval are used unchanged.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                chart.Axis.X.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
            // Built from the range just assigned, so this must stay after both range branches.
            chart.Axis.X.Labels.ItemFormatString
                        = SCSpecElement.CreateItemFormatString(
                                chart.Axis.X.RangeMax,
                                chart.Axis.X.RangeMin,
                                m_spec.NumAxis.ScaleComma);
            SetAxisExtent();

            chart.DataBind();
        }
        #region イベントハンドラ
        public override void ChartDrawItem(
            object sender,
            ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);
            // Each drawn item goes through the base handling first, then the Y axis margin line is
            // adjusted using the shared m_nInnerWidth.
            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }
        #endregion
        #endregion
        #endregion
    }
}
