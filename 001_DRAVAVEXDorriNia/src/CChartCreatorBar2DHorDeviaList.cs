/*
 * Configures an UltraChart as a horizontal deviation bar chart. Item categories sit on the Y axis,
 * values run along a custom-ranged X axis, and an optional vertical target line is drawn with its
 * value printed beside it. DrawChart resets m_nInnerWidth, applies grid, label and margin styles,
 * and takes the X range from either the computed AxisRange or the spec. It builds the label format
 * from that range and binds the data. ChartDrawItem then passes m_nInnerWidth by reference to
 * SCSpecElement.AdjustYAxisMarginLine for each drawn item. FillSceneGraph adds the target line
 * once drawing is no longer in progress.
 */
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.Win.UltraWinChart;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 偏差横棒グラフ描画クラス
    /// </summary>
    internal class CChartCreatorBar2DHorDeviaList
        : VCChartCreatorBar2DHorList
    {
        /// <summary>
        /// ウルトラチャート種別プロパティ
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }

        /// <summary>
        /// チャート描画関数
        /// </summary>
        /// <param name="chart">描画するチャートそのもの</param>
        protected override void DrawChart(UltraChart chart)
        {
            // Reset on each draw because ChartDrawItem hands this field by reference to
            // AdjustYAxisMarginLine, which may change it. Without the reset, a redraw would start
            // from the value left by the previous one.
            m_nInnerWidth = 0;
            Color revColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            // 軸を描く
            SCSpecElement.SetChartType(chart, ChartType.BarChart);
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            chart.BarChart.ChartTextValueAlignment = ValueAlignment.Far;

            chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
            chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;
            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            // The custom range type lets the RangeMin and RangeMax set further down take effect.
            // The Smart tickmark style chosen just above is replaced by DataInterval in both range
            // branches.
            chart.Axis.X.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = revColor;
            chart.Axis.Y.Labels.FontColor = revColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = revColor;

            // All blank margins are first reset on both axes; only then is the blank margin
            // applied to X alone.
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);               



            // 偏差では 0 & ゼロしかありえない
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.BarChart.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.BarChart.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.LinearGlowSeries;
            // 同一カテゴリの色を変えないため
            chart.ColorModel.Skin.ApplyRowWise = false;

            ProcessItemAxis(chart, chart.Axis.Y);

            ProcessLegend(chart);

            PaintElement rectBackPe = new PaintElement(m_spec.ChartBackColor);
            // 背景色を適用
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = rectBackPe;
            chart.Axis.PE.StrokeWidth = 0;

            // チャート描画
            chart.Data.DataSource = TableForUltraChart;

            // 集計ファイルからの
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                chart.Axis.X.RangeMax = AxisRange.m_dMax;

                // 追加部
                // 取得した最大値、最小値、刻みの値を
                // ベースレイヤの保存情報ファイルに記過する。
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
            // Built only after the range is fixed, so the format reflects the final RangeMin and
            // RangeMax from whichever branch ran.
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);
            // 再判定して落ち着いたラベル表示にします。
            SetAxisExtent();
            chart.DataBind();
        }


        /// <summary>
        /// 描画終了後
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);
            // The shared width is passed by reference, so a change made while one item is drawn
            // carries over to the next item in the same draw.
            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }



        /// <summary>
        /// シーンに値を加えた後
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            // Returns early while drawing is in progress or when the target line is switched off,
            // so the line is added only outside a draw.
            if (DrawProcessing) return;
            CSpecNumAxis numAxis = m_spec.NumAxis;
            if (!numAxis.ShowTargetLine) return;
            double dValue = numAxis.TargetValue;
            Infragistics.UltraChart.Core.IAdvanceAxis yAxis = e.Grid["Y"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            Infragistics.UltraChart.Core.IAdvanceAxis xAxis = e.Grid["X"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            // TargetValue is mapped to a pixel column on the X axis. The line crosses the Y axis,
            // pulled 15 pixels in from each end. For example, if the Y axis maps to pixels 40 and
            // 300, the line runs from 55 to 285.
            int X = (int)xAxis.Map(dValue);
            int Y1 = (int)yAxis.MapMinimum + 15;
            int Y2 = (int)yAxis.MapMaximum - 15;
            Line line = new Line(new Point(X, Y1), new Point(X, Y2), numAxis.TargetLine.LineAppearance.LineStyle);
            line.PE.Stroke = numAxis.TargetLine.LineColor;
            line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);
            Text text = new Text();
            text.SetTextString(dValue.ToString());
            Size size = Size.Ceiling(Platform.GetLabelSizePixels(text.GetTextString(), text.labelStyle));
            // The label is sized from its own text. It is placed with its left edge on the line
            // and its bottom edge at Y1, the line's first end point.
            text.bounds = new Rectangle(X, Y1 - size.Height, size.Width, size.Height);
            e.SceneGraph.Add(text);
        }
    }
}
