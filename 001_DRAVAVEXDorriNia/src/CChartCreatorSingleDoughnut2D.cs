/*
 * Draws a flat doughnut chart from m_spec and TableForUltraChart and can write the total
 * m_totalForDoughnut in the middle as a fixed annotation. DrawChart resets m_doughnutInnerRadius
 * to 0 and applies appearance and legend. It places the annotation at the centre of the area left
 * after the title and legend, then sets the inner radius from SCSpecElement.GetInnerRadius before
 * DataBind. If that radius is 0, ChartDrawItem computes it from the first Wedge drawn and the
 * spec's percentage, so the field works as a once-only flag shared by the two methods. Labels are
 * enabled only in GetChartTextCollection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    class CChartCreatorSingleDoughnut2D : VCChartCreatorSinglePie
    {
        /// <summary>
        /// Inner radius in pixels. A value of 0 means it is not yet known, which lets ChartDrawItem
        /// fill it in once; DrawChart resets it at the start of every draw.
        /// </summary>
        private int m_doughnutInnerRadius; // ドーナツのチャート領域

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }

        /// <summary>
        /// Labels are shown outside the ring only when ValuePosition is Far and the value type is
        /// SV_VALUE, SV_NAME or SV_RATE. Otherwise they stay hidden, as DrawChart left them. The
        /// doughnut's ChartText is returned in every case.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                    m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME ||
                    m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                {
                    m_chart.DoughnutChart.Labels.LeaderLinesVisible = true;
                    m_chart.DoughnutChart.Labels.Visible = true;
                    m_chart.DoughnutChart.Labels.Font = m_spec.NumAxis.ValueFont;
                    m_chart.DoughnutChart.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                }
            }
            return m_chart.DoughnutChart.ChartText;
        }

        // 中央に合計を表示する場合は、チャート描画領域を取得する
        // Annotationを実行する際に、チャート描画領域の情報が必要となるためです。
        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Cleared first so that ChartDrawItem sees that no radius has been set for this draw
            // yet.
            m_doughnutInnerRadius = 0;
            Color textColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.DoughnutChart);
            VCChartCreator.SetChartColor(chart, m_spec);
            // With OthersCategoryPercent 0, no slice is merged into an Others slice.
            chart.DoughnutChart.StartAngle = 270;
            // Labels start hidden; GetChartTextCollection may turn them on.
            chart.DoughnutChart.Labels.Visible = false;
            chart.DoughnutChart.Labels.LeaderLinesVisible = false;
            chart.DoughnutChart.OthersCategoryPercent = 0;
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.Labels.FontColor = textColor;
            chart.Axis.Y.Labels.FontColor = textColor;
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }
            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = TableForUltraChart;
            // In automatic mode the axis's current range is stored back into the spec; this runs
            // before DataBind.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }

            // ビュー化するのみならば、次のDataBind()で良いだろう。
            // https://www.infragistics.com/community/forums/p/91115/479417.aspx#479417
            // https://www.infragistics.com/community/forums/p/90921/478135.aspx#478135
            // Putting a chart redraw command like DataBind in some of these events can result in an infinite loop. A better alternative is to use one of the BeforeXXX events. 
            if (m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf)
            {
                // 中央に合計を表示する場合は、アノテーションを使用する。
                // マウス追従であれば、ヒント機能を使用しても良いが、固定ならアノテーション
                // データ表示方法はイベントが発生してからなので、ここで注釈を呼び出しておく。
                int x = 0;
                // The centre is worked out in chart coordinates. It starts from the whole chart
                // below the top title, with x at 0, and then the legend strip is removed.
                int y = m_chart.TitleTop.Extent;
                int width = m_chart.Width; // 全体画像としての枠幅
                int height = m_chart.Height - m_chart.TitleTop.Extent; // 全体画像としての枠高さ
                // The legend takes SizeRateInFloat of the chart's width or height. For example,
                // width 800 and a rate of 0.25 give a gap of 200: LC_LEFT leaves a width of 600
                // starting at x 200, and LC_RIGHT leaves 600 starting at x 0.
                if (m_spec.Legend.Visible) // 判例を考慮した場合
                {
                    int gap = 0; // 判例の位置までの距離
                    switch (m_spec.Legend.Location)
                    {
                        case CSpecLegend.ELegendLocation.LC_LEFT:
                            gap = (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
                            width = m_chart.Width - gap;
                            x = gap;
                            break;
                        case CSpecLegend.ELegendLocation.LC_RIGHT:
                            gap = (int)(m_chart.Width * m_spec.Legend.SizeRateInFloat);
                            width = m_chart.Width - gap;
                            break;
                        case CSpecLegend.ELegendLocation.LC_TOP:
                            gap = (int)(m_chart.Height * m_spec.Legend.SizeRateInFloat);
                            // Height is computed with y before y is moved down by the gap. For
                            // example, height 600, title extent 40 and gap 120 give 600 - 120 - 40
                            // = 440, and then y becomes 160. Swapping these two lines would
                            // subtract the gap twice.
                            height = m_chart.Height - gap - y;
                            y = y + gap;
                            break;
                        case CSpecLegend.ELegendLocation.LC_BOTTOM:
                            gap = (int)(m_chart.Height * m_spec.Legend.SizeRateInFloat);
                            height = m_chart.Height - gap - y;
                            break;
                    }
                }
                // The height of one character in this font is measured with a temporary Graphics,
                // which is disposed straight away; that height is used to lift the text.
                Font font = new Font("Meiryo UI", 8);
                CDraggableAnnotation ano = new CDraggableAnnotation();
                Graphics g = this.CreateGraphics();
                // The annotation is fixed in place (INDRAGGABLE) and has a transparent fill, zero
                // opacity and no border, so only the total text shows.
                ano.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
                var textsize = g.MeasureString("高", font);
                g.Dispose();
                ano.Text = m_totalForDoughnut.ToString();
                ano.TextStyle.Font = font;
                ano.TextStyle.FontColor = textColor;
                ano.Location.Type = LocationType.Chart;
                ano.FillColor = Color.Transparent;
                ano.PE.FillOpacity = 0;
                ano.Border.Thickness = 0;
                // The text goes to the centre of the remaining area, raised by one line height.
                // With x 200, width 600, y 160, height 440 and a 15-pixel line, it lands at (500,
                // 160 + 220 - 15 = 365).
                ano.Location.LocationX = x + (width / 2);
                ano.Location.LocationY = y + (height / 2) - textsize.Height;
                m_chart.Annotations.Add(ano);
            }
            // GetInnerRadius gives a radius from the chart size, the title extent and the spec. If
            // it returns 0, ChartDrawItem works the radius out during drawing instead.
            m_doughnutInnerRadius = SCSpecElement.GetInnerRadius(m_chart.Width, m_chart.Height, m_chart.TitleTop.Extent, m_spec);
            m_chart.DoughnutChart.InnerRadius = m_doughnutInnerRadius;
            chart.DataBind();
        }

        #region イベント
        // ChartDrawItemEventArgsは、以下から構成されているが
        // 管理情報(データ頂点の値)==>ChartItem(m_Item)
        // サイズや角度情報 ==>Primitive(m_Primtive)
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Computes the inner radius from the first Wedge drawn, but only when DrawChart left
            // it at 0; the result is a percentage of that wedge's radius.
            base.ChartDrawItem(sender, e);
            if (DrawProcessing) // 描画処理中のイベント発生は無視。
            {
                return;
            }
            if (m_chart == null)
            {
                return; // m_chartが無い場合は何もしない。
            }
            // Once the radius is nonzero this handler does nothing, so it acts at most once per
            // DrawChart.
            if (m_doughnutInnerRadius != 0)
            {
                return;
            }
            DoughnutChartAppearance doughnut = m_chart.DoughnutChart;
            if (!(e.Primitive is Wedge))
            {
                return;
            }
            Wedge wedge = e.Primitive as Wedge;
            int ratio = m_spec.ForOwnChartTypes.ForDoughnutChart.InnerRadius;
            // For example, a wedge radius of 120 with an InnerRadius setting of 40 gives 48.
            // Results below 1 are raised to 1, so a tiny wedge or a 0 percentage still marks the
            // radius as set and stops further recalculation.
            m_doughnutInnerRadius = Convert.ToInt32(wedge.Radius * ratio / 100);
            if (m_doughnutInnerRadius < 1)
            {
                m_doughnutInnerRadius = 1;
            }
            int innerRadius = m_doughnutInnerRadius;
            doughnut.InnerRadius = innerRadius;
            // The appearance object is assigned back to the chart after its InnerRadius has been
            // changed.
            m_chart.DoughnutChart = doughnut;
        }
        #endregion
        /// <summary>
        /// The item id goes straight to the doughnut's BreakSlice, and ResetPieSlicing undoes all
        /// breaks.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            m_chart.DoughnutChart.BreakSlice(itemId, state);
        }

        public override void ResetPieSlicing()
        {
            m_chart.DoughnutChart.BreakSliceReset();
        }
    }
}
