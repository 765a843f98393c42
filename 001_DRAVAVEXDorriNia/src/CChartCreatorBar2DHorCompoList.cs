/*
 * Configures an Infragistics UltraChart as a horizontal stacked bar chart in which every bar fills
 * the full width, so each segment shows its share of the row total as a percentage. The base class
 * drives drawing through DrawChart and the FillSceneGraph callback. DrawChart sets the chart type,
 * axis styles, colors and legend. It then binds TableForUltraChart as the data source and calls
 * SetAxisExtent before DataBind.
 */
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 構成比横棒グラフ描画クラス
    /// </summary>
    internal class CChartCreatorBar2DHorCompoList
        : VCChartCreatorBar2DHorList
    {
        /// <summary>
        /// ウルトラチャート種別プロパティ
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_STD; }
        }



        // シーンが描画された後引き起こされる処理
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            bool bDraw = DrawProcessing;
        }



        /// <summary>
        /// チャート描画関数、ここで指定されたオブジェクトに対して指定されたことをさせる
        /// </summary>
        /// <param name="chart">描画するチャートそのもの</param>
        protected override void DrawChart(UltraChart chart)
        {
            // m_positiveRecl is set before any axis work so it is already in place when the
            // base-class helpers called below run.
            m_positiveRecl = true;

            Color revColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            // 軸を描く
            SCSpecElement.SetChartType(chart, ChartType.StackBarChart);
            // Complete stacking scales each row to 100 percent. A row holding 30 and 90 draws
            // segments of 25 and 75 percent. That is why the X axis gets a percent format below
            // rather than a range taken from the spec.
            chart.StackChart.StackStyle = StackStyle.Complete;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;            
            chart.Axis.X.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = revColor;
            chart.Axis.Y.Labels.FontColor = revColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = revColor;

            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            
            chart.ColorModel.ModelStyle = ColorModels.LinearGlowSeries;
            // 同一カテゴリの色を変えないため
            chart.ColorModel.Skin.ApplyRowWise = false;

            // The bars are horizontal, so the category axis handed to ProcessItemAxis is Y; the
            // value axis is X.
            ProcessItemAxis(chart, chart.Axis.Y);

            // Y series labels are aligned to the far side after ProcessItemAxis has run on that
            // axis.
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            ProcessLegend(chart);

            PaintElement rectBackPe = new PaintElement(m_spec.ChartBackColor);
            // 背景色を適用
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = rectBackPe;
            chart.Axis.PE.StrokeWidth = 0;

            // チャート描画
            chart.Data.DataSource = TableForUltraChart;

            // Ｘ軸のパーセント表示
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

            // Called before DataBind so the extent it sets is already in place when the bound data
            // is drawn.
            SetAxisExtent();
            chart.DataBind();
        }
    }
}
