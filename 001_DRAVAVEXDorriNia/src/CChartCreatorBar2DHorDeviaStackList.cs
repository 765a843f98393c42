/*
 * Builds a horizontal stacked bar chart on an Infragistics UltraChart from the chart spec and list
 * source, and draws a target line over it. DrawChart sets the chart type, axes, colors, margins,
 * legend, data source and numeric range. It then sizes the item axis with SetAxisExtent and binds
 * the data last. FillSceneGraph runs after the base pass and adds a vertical target line with a
 * value label when the spec asks for one. ChartDrawItem re-adjusts the Y-axis margins through
 * m_nInnerWidth, which DrawChart resets to zero at the start of each draw.
 */
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    #region class CChartCreatorBar2DHorDeviaStackList
    /**
     * @brief 横方向の帯グラフ作成クラス(積み上げ型) with Infragistics
     *
     * @version 1.0.0 - 2009/07/01
     */
    class CChartCreatorBar2DHorDeviaStackList : VCChartCreatorBarDeviaStackList
    {
        // ----- property 継承用 -----
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

        // ----- メソッド -----

        /// <summary>
        /// ChartTextCollectionクラスを取得
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            // The value-text overrides below write into this collection, so in this horizontal
            // chart the text settings land on the bar chart's text.
            return m_chart.BarChart.ChartText;
        }

        /// <summary>
        /// 数値表示
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            // Passes the list table and spec to the shared helper, with labels centered at the
            // spec's value-text position; the name variant below differs only in the helper it
            // calls.
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec,
                                              m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        /// <summary>
        /// 数値、単位両方表示
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec,
                                               m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The base pass runs first so its primitives already exist; while DrawProcessing is
            // set, nothing more is added.
            base.FillSceneGraph(sender, e);
            if (this.DrawProcessing) return;

            CSpecNumAxis numAxis = m_spec.NumAxis;

            // With the target line switched off, the scene is left exactly as the base produced
            // it.
            if (numAxis.ShowTargetLine == false) return;

            // The X axis runs from its minimum, so the target is mapped as it is, below zero too.
            double targetValue = numAxis.TargetValue;

            // The grid axes convert data values into pixel coordinates for the primitives added
            // below.
            Infragistics.UltraChart.Core.IAdvanceAxis yAxis = e.Grid["Y"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            Infragistics.UltraChart.Core.IAdvanceAxis xAxis = e.Grid["X"] as Infragistics.UltraChart.Core.IAdvanceAxis;
            // The pixel position comes from the X grid axis, so the line is drawn vertically
            // across the plot. It runs from 15 pixels beyond each end of the Y axis.
            int iLinePositionX = (int)xAxis.Map(targetValue);
            // Min and Max make the line span the whole axis whichever way it is mapped; for
            // example MapMinimum 400 and MapMaximum 50 give a line from y=35 to y=415.
            int iLinePositionYMin = (int)Math.Min(yAxis.MapMinimum, yAxis.MapMaximum) - 15;
            int iLinePositionYMax = (int)Math.Max(yAxis.MapMinimum, yAxis.MapMaximum) + 15;
            Line AverageTargetLine = new Line(new Point(iLinePositionX, iLinePositionYMin),
                                              new Point(iLinePositionX, iLinePositionYMax),
                                              numAxis.TargetLine.LineAppearance.LineStyle);
            // Stroke color and width come from the spec's target-line settings, and the dash style
            // is passed into the Line constructor above.
            AverageTargetLine.PE.Stroke = numAxis.TargetLine.LineColor;
            AverageTargetLine.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(AverageTargetLine);
            Text TargetValueText = new Text();
            // The label shows the target value with default ToString formatting.
            TargetValueText.SetTextString(numAxis.TargetValue.ToString());
            // Size.Ceiling rounds the measured label size up to whole pixels so the box is never
            // smaller than the text.
            Size textSize = Size.Ceiling(Platform.GetLabelSizePixels(TargetValueText.GetTextString(), TargetValueText.labelStyle));
            // The label's left edge rests on the line, at its top end.
            TargetValueText.bounds = new Rectangle(iLinePositionX, iLinePositionYMin, textSize.Width, textSize.Height);
            e.SceneGraph.Add(TargetValueText);
        }

        /// <summary>
        /// UltraChartのY軸(項目名称)の最大幅を決定
        /// </summary>
        /// <remarks>項目名称の方向タイプに依って計算方法が異なる</remarks>
        protected void SetAxisExtent(UltraChart chart)
        {
            // The extent is an orientation-specific measure, plus one reference character in the
            // axis Font, plus 15 px, capped at 500.
            int nExtentPix = 0;

            // This Graphics is used only for measuring and is disposed once all measurements are
            // taken.
            Graphics g = this.CreateGraphics();
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Rotated item text lies across the axis, so one line's height in the scale
                    // font is all the width it needs.
                    nExtentPix = (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // Converts degrees to radians. For example, at 30° a widest item of 100 px and
                    // a character height of 20 px give 100·cos30 + 20·sin30 = 86 + 10 = 96 px.
                    double angle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    // The widest item text is projected onto the axis width for the given angle.
                    nExtentPix = Math.Abs((int)(((CChartSourceList)this.ChartSource).ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont) * Math.Cos(angle)))
                               + Math.Abs((int)(g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height * Math.Sin(angle)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    CChartSourceList chartSourceList = (CChartSourceList)this.ChartSource;
                    // 項目名称の表示は数列形式を考慮＞文字幅のみ
                    if (!m_spec.RowColSwitched)
                    {
                        // Either row/column setting measures the widest item string in the scale
                        // font.
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    // 項目名称の表示は行列形式を考慮＞行幅
                    else
                    {
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // Columnar text stacks one character per line, so the width of a single
                    // character is enough.
                    nExtentPix = (int)g.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
                    break;
            }

            // Room for the axis title is measured with ItemAxis.Font, not ScaleFont, and 15 px of
            // padding is added.
            nExtentPix += (int)g.MeasureString("幅", m_spec.ItemAxis.Font).Width + 15;

            g.Dispose();

            // 極端に余白ができないよう制限
            if (nExtentPix >= 500) nExtentPix = 500;

            // In this horizontal chart, item names run along the Y axis.
            chart.Axis.Y.Extent = nExtentPix;
        }

        /// <summary>
        /// 帯グラフの描画
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Starts the margin width at zero so the ChartDrawItem adjustments for this draw begin
            // fresh.
            m_nInnerWidth = 0;

            // 背景色の反転色
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // ----- grow chart type -----
            SCSpecElement.SetChartType(chart, ChartType.StackBarChart);
            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Middle;

            // ----- stack style -----
            chart.StackChart.StackStyle = StackStyle.Normal;

            // ----- Axis -----
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            // Y is the item axis here and X is the numeric axis, so Y grid lines take the
            // item-axis settings and X grid lines take the numeric ones.
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;
            chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
            // The Custom range type makes the chart use the RangeMin and RangeMax values set
            // further down.
            chart.Axis.X.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            // フォントに反転色を適用
            chart.Axis.X.Labels.FontColor = reverseColor;
            // Label colors are the inverse of the main background so the labels stay readable on
            // it.
            chart.Axis.Y.Labels.FontColor = reverseColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = reverseColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseColor;

            // 軸マージン
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            // Margins are reset on both axes, then the blank margin is applied to the X axis only.
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            // ----- Color Model -----
            chart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin; ;
            chart.ColorModel.Skin.ApplyRowWise = false;

            // ----- Item Axis -----
            ProcessItemAxis(chart, chart.Axis.Y);

            // ----- Legend -----
            ProcessLegend(chart);

            // ----- Background -----
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor; ;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // DataSorce
            chart.Data.DataSource = TableForUltraChart;

            // ----- Num Axis -----
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // In auto mode the computed range is applied to the chart and also written back
                // into the spec, so the spec holds the range actually shown.
                chart.Axis.X.RangeMin = this.AxisRange.m_dMin;
                chart.Axis.X.RangeMax = this.AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;

                // Both branches switch to Smart tick marks, replacing the DataInterval style set
                // earlier.
                chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.X.TickmarkInterval = this.AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // The label format string is derived from the final range and the spec's comma
            // setting, so it must come after the range is set.
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

            // ----- 項目軸 -----
            this.SetAxisExtent(chart);

            // ----- データ連結 -----
            chart.DataBind();
        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // The base handler runs first, and then the Y-axis margin line is adjusted using the
            // running m_nInnerWidth.
            base.ChartDrawItem(sender, e);

            // Y軸の左右マージンを再調整
            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
    #endregion 
}
