/*
 * Builds a vertical stacked column chart on an Infragistics UltraChart from the chart spec and
 * list source. DrawChart configures the chart type, axes, colors, margins, legend, data source and
 * numeric range, then calls SetAxisExtent and finally binds the data. It also stores a custom
 * legend item in m_labelHash under the key that the legend format string refers to. FillSceneGraph
 * recenters custom-angle item labels and adds a horizontal target line with its value label.
 * ChartDrawItem applies pattern fills to legend boxes and re-adjusts the X-axis margins through
 * m_nInnerWidth, which DrawChart resets to zero.
 */
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
    /**
    * @brief Winグラフ作成クラス(2次元横帯グラフ) impl WUC_STD 
    *
    * @version 3.9.3.0 - 2009/04/02
    */
    internal class CChartCreatorBar2DVerDeviaStackList : VCChartCreatorBarDeviaStackList
    {
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

        /// <summary>
        /// ChartTextCollectionクラスを取得
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            // In this vertical chart, value text settings go to the column chart's text
            // collection.
            return m_chart.ColumnChart.ChartText;
        }

        /// <summary>
        /// Numeric value labels are placed centered at the spec's value-text position.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec
                , m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceList)m_source).ListTable, m_spec
                , m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            // The base pass runs first; while DrawProcessing is set, no labels are moved and no
            // line is added.
            if (this.DrawProcessing) return;

            // The cast throws if the source is some other type; the check that follows covers only
            // a null source.
            CChartSourceList chartSourceList = (CChartSourceList)this.m_source;
            if (chartSourceList == null) return;

            // 項目名称の「文字列による自由設定」の場合、「Y軸項目を列に持つテーブル」ケースで文字列の位置合わせをする
            if (m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM && m_spec.RowColSwitched == false)
            {
                var xaxis = (IAdvanceAxis)e.Grid["X"];
                
                var baseDataTable =chartSourceList.ListTable;
                
                // 位置合わせ対象のPrimitiveを取り出す
                var associatedTexts = e.SceneGraph.OfType<Text>().Where(t => baseDataTable.DataList.Any(s => s.Name == t.GetTextString())).ToList();
                if (associatedTexts.Count == 0)
                {
                    // If no item-name labels are found, the method returns here, so no target line
                    // is drawn either.
                    return; // こちらで作った項目名は一つもない
                }

                using (var g = this.CreateGraphics())
                {
                    // The angle is negated. Cos is forced to 0 at multiples of 180°, and its sign
                    // is flipped for negative angles. For example, OrientationAngle 45 gives angle
                    // −45 and cos −0.707; a label 80 px wide then moves right by (int)(40·−0.707)
                    // = 28 px. OrientationAngle −30 moves the same label left by 34 px.
                    var angle =  -m_spec.ItemAxis.OrientationAngle;
                    double cos = angle%180 == 0
                                     ? 0d
                                     : System.Math.Cos(angle* System.Math.PI/180.0);
                    if (angle < 0)
                    {
                        cos *= -1;
                    }
                                         
                    foreach (var t in associatedTexts)
                    {
                        // Each label is measured in the item axis scale font, and its X position
                        // is shifted by half its width scaled by cos.
                        var w = g.MeasureString(t.GetTextString(), m_spec.ItemAxis.ScaleFont).Width;
                        t.bounds.X -= (int)((w /2 * cos));
                    }
                    
                }
            }

            CSpecNumAxis numAxis = m_spec.NumAxis;

            // The target line is checked only after the label alignment above, so labels are
            // realigned even when no line is drawn.
            if (numAxis.ShowTargetLine == false) return;

            // The Y axis runs from its minimum, so the target is mapped as it is, below zero too.
            double targetValue = numAxis.TargetValue;

            IAdvanceAxis yAxis = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis xAxis = e.Grid["X"] as IAdvanceAxis;
            // The horizontal line sits at the mapped target Y and runs from 15 px before the
            // mapped X minimum to 15 px past the mapped X maximum.
            int iLinePositionY = (int)yAxis.Map(targetValue);
            int iLinePositionXMin = (int)xAxis.MapMinimum - 15;
            int iLinePositionXMax = (int)xAxis.MapMaximum + 15;
            Line AverageTargetLine = new Line(new Point(iLinePositionXMin, iLinePositionY),
                                              new Point(iLinePositionXMax, iLinePositionY),
                                              numAxis.TargetLine.LineAppearance.LineStyle);
            AverageTargetLine.PE.Stroke = numAxis.TargetLine.LineColor;
            AverageTargetLine.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(AverageTargetLine);
            Text TargetValueText = new Text();
            TargetValueText.SetTextString(numAxis.TargetValue.ToString());
            Size textSize = Size.Ceiling(Platform.GetLabelSizePixels(TargetValueText.GetTextString(), TargetValueText.labelStyle));
            // The label's bottom edge rests on the line at its left end, so the text sits just
            // above the line.
            TargetValueText.bounds = new Rectangle(iLinePositionXMin, iLinePositionY - textSize.Height, textSize.Width, textSize.Height);
            e.SceneGraph.Add(TargetValueText);
        }

        /// <summary>
        /// UltraChartのX軸(項目名称)の最大幅を決定
        /// </summary>
        /// <remarks>項目名称の方向タイプに依って計算方法が異なる</remarks>
        protected void SetAxisExtent(UltraChart chart)
        {
            // The extent is an orientation-specific measure, plus 17 px, minus one character
            // height in the axis Font, capped at 500.
            int nExtentPix = 0;

            Graphics g = this.CreateGraphics();

            // The character height in ItemAxis.Font is used as the base for horizontal text and is
            // also subtracted at the end; horizontal text therefore always ends up with 16 + 17 −
            // 16 = 17 px when the height is 16.
            int nHeightPix = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
            CChartSourceList chartSourceList = (CChartSourceList)this.ChartSource;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // 縦方向表示＞文字数
                    if (!m_spec.RowColSwitched)
                    {
                        // Vertical text stands upright along the axis height, so the widest item
                        // string sets the extent; both row/column settings measure the same way.
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // 任意角度＞ (項目名称文字幅 * sin(angle)) + 文字幅
                    double angle = m_spec.ItemAxis.OrientationAngle * System.Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    nExtentPix = System.Math.Abs((int)(nExtentPix * System.Math.Sin(angle)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // 水平方向＞座標高
                    nExtentPix = nHeightPix;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // 縦に格納する＞項目名中、最も文字数の多い項目名の文字数
                    if (!m_spec.RowColSwitched)
                    {
                        // The columnar case takes the tallest stacked-character height among the
                        // item names.
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nExtentPix = (int)chartSourceList.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }
            // For example, a custom-angle measure of 60 px with a character height of 16 px gives
            // 60 + 17 − 16 = 61 px.
            nExtentPix += 17;
            nExtentPix -= nHeightPix;

            g.Dispose();

            // 極端に余白ができないよう制限
            if (nExtentPix >= 500) nExtentPix = 500;

            // In this vertical chart, item names run along the X axis.
            chart.Axis.X.Extent = nExtentPix;
        }

        protected override void DrawChart(UltraChart chart)
        {
            // Resets the margin width so this draw's ChartDrawItem adjustments start from zero.
            m_nInnerWidth = 0;
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);  // 背景色の反転色

            // ----- grow chart type -----
            SCSpecElement.SetChartType(chart, ChartType.StackColumnChart);
            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Middle;

            // ----- stack style -----
            chart.StackChart.StackStyle = StackStyle.Normal;

            // ----- Axis -----
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            // X is the item axis here and Y is the numeric axis, so X grid lines take the
            // item-axis settings and Y grid lines take the numeric ones.
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            // Numeric axis labels use NumAxis.ScaleFont in this chart.
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
            // The Custom range type makes the chart use the RangeMin and RangeMax values set
            // further down.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;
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
            ProcessItemAxis(chart, chart.Axis.X);
            // 縦帯グラフでセグメントがあるとき、項目名と数値ラベルが重なり合の対応
            chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            chart.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            // ----- Legend -----
            ProcessLegend(chart);

            // リサイズ時のマーカーの消失対策(CSpecInfo.OPTLegendByItem=true時)

            CCustomLegendItem clg = SCSpecElement.GetCustomLegendItem(((CChartSourceList)m_source).ListTable, m_spec);
            // The legend format string names this key, so each legend entry is rendered through
            // the stored custom legend item.
            m_labelHash.Add("LEGEND_ITEM", clg);
            chart.Legend.FormatString = "<LEGEND_ITEM>";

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
                chart.Axis.Y.RangeMin = this.AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = this.AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;

                // Both branches switch to Smart tick marks, replacing the DataInterval style set
                // earlier.
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.Y.TickmarkInterval = this.AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // The label format string is derived from the final Y range and the comma setting, so
            // it must come after the range is set.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            // ----- 項目軸 -----
            SetAxisExtent(chart);

            // ----- データ連結 -----
            chart.DataBind();
        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // The base handler is not called here. Legend marker boxes carrying data on the legend
            // path get their pattern fill from the legend item count.
            if (e.Primitive is Box && e.HasData && e.Primitive.Path == "Border.Title.Legend")
            {
                SCSpecElement.SetPEPattern(SCSpecElement.GetLegendItemCount(((CChartSourceList)m_source).ListTable, m_spec), m_spec, e);
            }

            // X軸の左右マージンを再調整
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
}
