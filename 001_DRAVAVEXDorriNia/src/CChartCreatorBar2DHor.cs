/*
 * Builds a horizontal 2D bar chart, with the numeric axis on X and the item axis on Y. DrawChart
 * configures the chart control from m_spec: axes, colors, null handling and numeric range. It then
 * binds TableForUltraChart, sizing the axes through SetAxisExtent just before DataBind.
 * FillSceneGraph receives the chart's scene-graph arguments and lets the base class and the
 * standard axis helpers add their primitives first. When the spec asks for it, FillSceneGraph then
 * adds a vertical target line with a value label. DrawChart resets m_nInnerWidth to zero, and
 * every ChartDrawItem call then passes it by reference.
 */
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
    internal class CChartCreatorBar2DHor : VCChartCreatorBar2DHor
    {
        // チャートの種類限定版を取得
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }

        // グラフ情報の描画直前の処理
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            // After the base pass this returns while DrawProcessing is set, so neither the axis
            // helpers nor the target line add anything in that phase.
            if (DrawProcessing) return;

            // The item-axis helper is applied to Y and the numeric-axis helper to X, matching the
            // horizontal layout.
            FillSceneGraphItemAxisYStd(sender, e);
            FillSceneGraphNumAxisXStd(sender, e);

            CSpecNumAxis numSpec = m_spec.NumAxis;
            if (!numSpec.ShowTargetLine)
            {
                return;
            }

            double dTarget = numSpec.TargetValue;

            // AxisRange is the cached range from the base class. When its minimum is negative the
            // target is offset by that minimum before mapping: with m_dMin -20 and TargetValue 50,
            // dTarget becomes 70.
            if (AxisRange.m_dMin < 0)
            {
                dTarget -= AxisRange.m_dMin;
            }

            // Map turns a data value into a pixel coordinate, and MapMinimum and MapMaximum give
            // the pixel ends of the Y axis used for the line's length.
            IAdvanceAxis axisY = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis axisX = e.Grid["X"] as IAdvanceAxis;
            // The numeric axis of this horizontal chart is X, so the line is vertical at the mapped
            // X position and is inset 15 pixels from each end of the Y axis.
            int line_x = (int)axisX.Map(dTarget);
            int line_top = (int)axisY.MapMinimum + 15;
            int line_bottom = (int)axisY.MapMaximum - 15;

            Line line = new Line(new Point(line_x, line_top), new Point(line_x, line_bottom),
                numSpec.TargetLine.LineAppearance.LineStyle);
            // Colour and thickness come from the target line spec; the dash style was already
            // passed to the Line constructor.
            line.PE.Stroke = numSpec.TargetLine.LineColor;
            line.PE.StrokeWidth = numSpec.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);

            Text textString = new Text();
            // The label shows the unshifted target value and sits just above the top end of the
            // line.
            textString.SetTextString(numSpec.TargetValue.ToString());

            // The text is measured in the label's own style and rounded up so the whole string
            // fits. Because the bounds start at line_x, the label extends to the right of the
            // line.
            Size textSize = Size.Ceiling(Platform.GetLabelSizePixels(textString.GetTextString(), textString.labelStyle));
            textString.bounds = new Rectangle(line_x, line_top - textSize.Height, textSize.Width, textSize.Height);
            e.SceneGraph.Add(textString);
        }

        // メインチャートを描画する
        protected override void DrawChart(UltraChart chart)
        {
            // Reset for each drawing pass; ChartDrawItem hands it by reference to
            // AdjustYAxisMarginLine, which can update it item by item.
            m_nInnerWidth = 0;
            Color reverseImposeColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            SCSpecElement.SetChartType(chart, ChartType.BarChart);

            chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Custom;

            // Only a starting value; SetAxisExtent near the end of this method overwrites it with
            // a measured width.
            chart.Axis.Y.Extent = 100;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;

            chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;
            chart.Axis.X.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.Y.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;

            chart.Axis.X.RangeType = AxisRangeType.Custom;

            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = reverseImposeColor;
            chart.Axis.Y.Labels.FontColor = reverseImposeColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = reverseImposeColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseImposeColor;
            chart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;

            // Margins of both axes are reset first, and then the blank margin is applied to the
            // numeric X axis only.
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);

            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            chart.BarChart.ChartTextValueAlignment = ValueAlignment.Center;

            // Any other NullHandling value leaves the chart's existing null handling in place.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.BarChart.NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.BarChart.NullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.Office2007Style;
            chart.ColorModel.Skin.ApplyRowWise = false;

            // ProcessItemAxis sets Center alignment for the custom orientation, so the Far
            // alignment must come after it to take effect.
            ProcessItemAxis(chart, chart.Axis.Y);
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

            ProcessLegend(chart);

            PaintElement plotAreaPaint = new PaintElement(m_spec.ChartBackColor);

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = plotAreaPaint;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = TableForUltraChart;

            // With an automatic range the computed AxisRange is applied and written back into the
            // spec, so later readers of m_spec.NumAxis see the range actually drawn. Otherwise the
            // spec's own minimum, maximum and ScaleInterval are used.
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
            // The format string is built from the final range, so it has to follow the branch
            // above.
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

            // Runs once the range is settled and before DataBind, replacing the starting Y extent
            // with measured values.
            SetAxisExtent();
            chart.DataBind();
        }

        /// <summary>
        /// Runs the base handling first, then shares m_nInnerWidth across the items of the current
        /// pass through the by-reference argument.
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);
            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
}
