/*
 * Configures an Infragistics UltraChart as a stacked area chart from a list-table spec, and adds
 * an optional horizontal target line to the rendered scene. DrawChart works in order: chart type
 * and axis styling, then the numeric range (automatic from the base class AxisRange or fixed from
 * the spec), then the item axis and legend. It then sets TableForUltraChart as the data source,
 * sizes the axes with SetAxisExtent and calls DataBind. FillSceneGraph and ChartDrawItem are event
 * hooks that run while the chart renders. ChartDrawItem shares m_nInnerWidth with DrawChart, which
 * resets it to zero before each draw.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
    class CChartCreatorAreaList : VCChartCreatorAreaList
    {
        #region プロパティ
        /// <summary>
        /// Reports the standard UltraChart variant as the kind of chart control this creator
        /// drives.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }
        #endregion

        #region イベントハンドラーの呼び出しメソッド（VCChartCreatorを継承したクラスのみ参照する）
        /// <summary>
        /// Draws the target line after the base scene is filled. It does nothing while
        /// DrawProcessing is set or when the numeric axis spec hides the target line.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);

            if (DrawProcessing)
                return;

            CSpecNumAxis numAxis = m_spec.NumAxis;

            if (!numAxis.ShowTargetLine)
                return;

            double value = numAxis.TargetValue;
            IAdvanceAxis iaAxis = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis iaAxis2 = e.Grid["X"] as IAdvanceAxis;

            // The target value is mapped through the Y axis to a pixel row, and the line runs 15
            // pixels past each end of the X axis; with the X axis mapped from 60 to 460, the line
            // spans 45 to 475.
            int lineViewY = (int)iaAxis.Map(value);
            int lineViewX1 = (int)iaAxis2.MapMinimum - 15;
            int lineViewX2 = (int)iaAxis2.MapMaximum + 15;

            Line l = new Line(new Point(lineViewX1, lineViewY)
                            , new Point(lineViewX2, lineViewY), numAxis.TargetLine.LineAppearance.LineStyle);

            l.PE.Stroke = numAxis.TargetLine.LineColor;
            l.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(l);


            // The target value is printed as a label whose bottom edge sits on the line and whose
            // left edge matches the line's start, sized by measuring the text in its label style.
            Text t = new Text();
            t.SetTextString(value.ToString());
            Size s = Size.Ceiling(Platform.GetLabelSizePixels(t.GetTextString(), t.labelStyle));
            t.bounds = new Rectangle(lineViewX1, lineViewY - s.Height, s.Width, s.Height);
            e.SceneGraph.Add(t);
        }
        #endregion




        #region オーバライド
        /// <summary>
        /// m_nInnerWidth is reset here because ChartDrawItem adds to it by reference during
        /// rendering.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            m_nInnerWidth = 0;
            CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.StackAreaChart);
            chart.StackChart.StackStyle = StackStyle.Normal;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            //目盛の値の文字です，横棒×標準なので下のYが数値
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            //軸の色にチャートのバックカラー
            chart.Axis.X.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.Y.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.Axis.X.Labels.SeriesLabels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor); // グラフの上
            chart.Axis.Y.Labels.SeriesLabels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor); // グラフの下


            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin); 
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);
            
            //軸目盛りＭＡＸＭＩＮ：AXISが自動に、を指定時
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // Automatic mode seeds the Y range with the computed AxisRange and writes the same
                // bounds back into the spec, so later steps read matching values.
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
            }
            else // 指定時
            {
                // In custom mode the tick interval is used as a data interval on the range.
                chart.Axis.Y.RangeType = AxisRangeType.Custom;
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
             
            //チャートのの数値の描画文字のフォーマット
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
            //バー何色を設定
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // Skin colours are assigned per row of the bound table rather than per column.
            chart.ColorModel.Skin.ApplyRowWise = true;


            //項目軸の設定
            ProcessItemAxis(chart, chart.Axis.X);
            //凡例の設定
            ProcessLegend(chart);

            //series でやっている・・・
            CCustomLegendItem item = SCSpecElement.GetCustomLegendItem(((CChartSourceList)m_source).ListTable, m_spec);
            // The legend item is registered under LEGEND_ITEM so the <LEGEND_ITEM> format string
            // routes legend text through it; Hashtable.Add throws if that key is already in
            // m_labelHash.
            m_labelHash.Add("LEGEND_ITEM", item);
            chart.Legend.FormatString = "<LEGEND_ITEM>";

            //チャートをぬるやつ、と軸の存在
            PaintElement paintElement = new PaintElement(m_spec.ChartBackColor);
            ((System.Windows.Forms.Control)(chart)).BackColor = m_spec.MainBackColor;
            chart.Axis.PE = paintElement;
            chart.Axis.PE.StrokeWidth = 0;
            
            //データを入れてるんだな
            chart.Data.DataSource = TableForUltraChart;

            // Two columns means the name column plus a single data column, in which case the item
            // labels are centred.
            if (TableForUltraChart.Columns.Count == 2)
            {
                chart.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
                chart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center;
            }

            //Serie で計算し直してるから
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // In automatic mode the chart's Y range is copied back into the spec after the
                // data source is set, replacing the bounds written earlier.
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }

            //横幅を決めます
            SetAxisExtent();
            // SetAxisExtent runs before DataBind, so the X and Y axis extents are already set when
            // the chart binds its data.
            chart.DataBind();

        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Only data-bearing boxes under the legend path get their paint pattern rewritten,
            // using the legend item count computed from the list table and spec.
            if (e.Primitive is Box && e.HasData && e.Primitive.Path == "Border.Title.Legend")
            {
                //なぜかUltraChartSeries.PE_* プロパティが効かないので強引に変更する
                //色を順々に代入する・・・
                SCSpecElement.SetPEPattern(
                        SCSpecElement.GetLegendItemCount(((CChartSourceList)m_source).ListTable, m_spec), m_spec, e);
            }
            // Every primitive, legend or not, is passed on so the X axis margin line can be
            // adjusted, carrying the running m_nInnerWidth.
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);

        }
        #endregion

    }
}
