/*
 * Configures an UltraChart as a vertical deviation column chart. Item categories sit on the X
 * axis, values run up a custom-ranged Y axis, and an optional horizontal target line is drawn with
 * its value printed beside it. DrawChart resets m_nInnerWidth, sets grid, label, margin and
 * null-handling options, and takes the Y range from either the computed AxisRange or the spec. It
 * formats the Y labels from that range and binds the data. ChartDrawItem passes m_nInnerWidth by
 * reference to AdjustYAxisMarginLine for each drawn item. FillSceneGraph draws the target line
 * when not drawing and when source data exists.
 */
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 偏差り縦棒グラフ描画クラス
    /// </summary>
    internal class CChartCreatorBar2DVerDeviaList
        : VCChartCreatorBar2DVerList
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
            // Reset on each draw because ChartDrawItem passes this field by reference to
            // AdjustYAxisMarginLine, which may change it. A redraw must not start from the
            // previous value.
            m_nInnerWidth = 0;
            Color revColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            // 軸を描く
            SCSpecElement.SetChartType(chart, ChartType.ColumnChart);
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Far;

            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // The custom range type is needed for the RangeMin and RangeMax assigned below to
            // apply. The Smart tickmark style is overwritten with DataInterval in both range
            // branches.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = revColor;
            chart.Axis.Y.Labels.FontColor = revColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = revColor;

            // 軸のラベルの縦位置を中心に合わせます
            chart.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            // 軸のラベルの横位置を中心に合わせます
            chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            
            //軸のマージン
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin); 
            // Margins are cleared on both axes before the blank margin is set on X alone.
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin); 

            

            // 偏差では 0 & ゼロしかありえない
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.ColumnChart.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.ColumnChart.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.LinearGlowSeries;
            // 同一カテゴリの色を変えないため
            chart.ColorModel.Skin.ApplyRowWise = false;

            // The columns are vertical, so the category axis handed to ProcessItemAxis is X. Y
            // series labels are aligned to the far side afterwards.
            ProcessItemAxis(chart, chart.Axis.X);
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            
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
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;

                // 追加部
                // 取得した最大値、最小値、刻みの値を
                // ベースレイヤの保存情報ファイルに記過する。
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
            // Built after the range is final, so the label format follows the RangeMax and
            // RangeMin actually applied to Y.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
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
            // Passing the width by reference lets a change made on one drawn item carry over to
            // the next one in the same draw.
            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }



        /// <summary>
        /// シーンに値を加えた後
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            // Stops while drawing is in progress, when no source data is set, or when the target
            // line is switched off.
            if (DrawProcessing) return;
            if (m_source == null) return;
            CSpecNumAxis numAxis = m_spec.NumAxis;
            if (!numAxis.ShowTargetLine) return;
            double dValue = numAxis.TargetValue;
            Infragistics.UltraChart.Core.IAdvanceAxis yAxis = e.Grid["Y"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            Infragistics.UltraChart.Core.IAdvanceAxis xAxis = e.Grid["X"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            // TargetValue is mapped to a pixel row on the Y axis. The line runs 15 pixels beyond
            // each end of the X axis: an X axis mapped to 60 and 400 gives a line from 45 to 415.
            int Y = (int)yAxis.Map(dValue);
            int X1 = (int)xAxis.MapMinimum - 15;
            int X2 = (int)xAxis.MapMaximum + 15;
            Line line = new Line(new Point(X1, Y), new Point(X2, Y), numAxis.TargetLine.LineAppearance.LineStyle);
            line.PE.Stroke = numAxis.TargetLine.LineColor;
            line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);
            Text text = new Text();
            text.SetTextString(dValue.ToString());
            Size size = Size.Ceiling(Platform.GetLabelSizePixels(text.GetTextString(), text.labelStyle));
            // The label is measured from its own text and placed with its left edge at X1 and its
            // bottom edge on the line's row Y.
            text.bounds = new Rectangle(X1, Y - size.Height, size.Width, size.Height);
            e.SceneGraph.Add(text);
        }
    }

}
