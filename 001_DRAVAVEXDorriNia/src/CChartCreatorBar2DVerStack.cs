/*
 * Builds a 2D stacked column chart in an Infragistics UltraChart from a cross table, then adjusts
 * the finished scene. DrawChart sets axis, grid, color, legend and range properties. It then binds
 * TableForUltraChart, sizes both axis areas through SetAxisExtent and calls DataBind last. When
 * the scene graph is filled, FillSceneGraph shifts custom-angle item labels, draws the axis scales
 * and, if enabled, a horizontal target line with its value label. ChartDrawItem patterns legend
 * boxes and passes m_nInnerWidth by reference to SCSpecElement.AdjustXAxisMarginLine; DrawChart
 * resets that same field to zero before each draw.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    class CChartCreatorBar2DVerStack : VCChartCreatorBarStdStackNatural
    {
        /// <summary>
        /// Cached width of the numeric (Y) axis area, where zero means not computed yet.
        /// SetAxisExtent sets it to at least 15 (label width plus w1 plus 15 or 30), so the
        /// NumAxisExtent getter only triggers the computation while it is still zero.
        /// </summary>
        protected int m_numAxisExtent = 0;

        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

        /// <summary>
        /// Value text for this chart type goes into the column chart's text collection, and both
        /// value-text methods below write into it.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.ColumnChart.ChartText;
        }

        protected override void ProcessValueTextForNum()
        {
            // Adds numeric value labels for the cross table, centered at the position chosen in
            // the spec. The name variant below differs only in the SCSpecElement method it calls.
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), 
                ((CChartSourceCross)this.m_source).CrossTable, m_spec, IdentChartCategory(), m_spec.GetValueTextPosition(),
                StringAlignment.Center, true);
        }

        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(),
                ((CChartSourceCross)this.m_source).CrossTable, m_spec, IdentChartCategory(), m_spec.GetValueTextPosition(),
                StringAlignment.Center, true);
        }

        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The base handler runs first. Nothing here runs while DrawProcessing is set or when
            // there is no source.
            base.FillSceneGraph(sender, e);

            if (this.DrawProcessing)
            {
                return;
            }

            CChartSourceCross _source = (CChartSourceCross)m_source;
            if (null == _source)
            {
                return;
            }

            // Only labels at a custom angle get the horizontal correction below. Other
            // orientations go straight to drawing the axis scales.
            if (m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM)
            {
                IAdvanceAxis o = e.Grid["X"] as IAdvanceAxis;
                // Item labels show column names, or row names when rows and columns are switched.
                // The scene's Text primitives are matched against these names to find the item
                // labels.
                List<CDataUnit> data_list = m_spec.RowColSwitched ? _source.CrossTable.RowDataList : _source.CrossTable.ColDataList;

                var labels = e.SceneGraph.OfType<Text>().Where(t => data_list.Any(s => s.Name == t.GetTextString())).ToList();
                // When no label matches, the method returns here, so the axis scales and the
                // target line below are not drawn in that case.
                if (0 == labels.Count)
                {
                    return;
                }

                using (var g = this.CreateGraphics())
                {
                    var angle = -m_spec.ItemAxis.OrientationAngle; //Textオブジェクトのオフセットを計算するために方向反転
                    // A multiple of 180 degrees gives no shift. Otherwise the shift is half the
                    // text width times the cosine, with the sign flipped for negative angles.
                    // Example: OrientationAngle 45 gives angle -45, cosine 0.707 flipped to
                    // -0.707; a 100-pixel label gets X -= (int)(-35.35), so it moves 35 pixels
                    // right. At 90 degrees the cosine is near zero and the label barely moves.
                    var cos = (angle % 180 == 0 ? 0 : System.Math.Cos(angle * (System.Math.PI / 180)));
                    if (angle < 0) cos *= -1;

                    foreach (var label in labels)
                    {
                        // Each label is measured in the item-axis scale font with a Graphics
                        // object that the using block disposes.
                        var width = g.MeasureString(label.GetTextString(), m_spec.ItemAxis.ScaleFont).Width;
                        label.bounds.X -= (int)(width / 2 * cos);
                    }
                }
            }

            // STD軸で数値軸との比較の為に高さ方向もスケール表示
            FillSceneGraphItemAxisXStd(sender, e);

            // 数値軸
            if (m_spec.NumAxis.AxisVisibleTop)
            {
                // The numeric scale goes on the top edge when AxisVisibleTop is set, otherwise at
                // the standard position.
                FillSceneGraphNumAxisYStdTop(sender, e);
            }
            else
            {
                FillSceneGraphNumAxisYStd(sender, e);
            }

            // 目標線の描画
            CSpecNumAxis numAxis = m_spec.NumAxis;
            // Without a target line the method ends here; everything below draws that line and its
            // label.
            if (!numAxis.ShowTargetLine)
            {
                return;
            }

            double targetValue = numAxis.TargetValue;
            IAdvanceAxis y_axis = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis x_axis = e.Grid["X"] as IAdvanceAxis;
            // The target value is mapped to a pixel row on the Y axis. The line spans the mapped X
            // range plus 15 pixels on each side; for example, a mapped range of 60 to 460 gives a
            // line from 45 to 475.
            int y = (int)y_axis.Map(targetValue);
            int x_min = (int)x_axis.MapMinimum - 15;
            int x_max = (int)x_axis.MapMaximum + 15;

            // 目標線
            Line line = new Line(new Point(x_min, y), new Point(x_max, y), numAxis.TargetLine.LineAppearance.LineStyle);
            // Stroke color and width come from the target line settings, and the dash style was
            // already passed to the Line constructor.
            line.PE.Stroke = numAxis.TargetLine.LineColor;
            line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(line);

            // 目標ラベル
            Text target_label = new Text();
            target_label.SetTextString(targetValue.ToString());
            // The label shows targetValue.ToString() as is, measured in its own label style and
            // rounded up to whole pixels.
            Size label_size = Size.Ceiling(Platform.GetLabelSizePixels(target_label.GetTextString(), target_label.labelStyle));
            // The label's bottom edge sits on the line and its left edge at the line's left end,
            // so the text appears just above the start of the line.
            target_label.bounds = new Rectangle(x_min, y - label_size.Height, label_size.Width, label_size.Height);
            e.SceneGraph.Add(target_label);
        }

        #region 軸領域サイズ設定

        protected int NumAxisExtent
        {
            get
            {
                // On first read, both axis extents are computed; later reads return the cached
                // numeric axis width.
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }

        protected void SetAxisExtent()
        {
            // One Graphics object serves every text measurement here and is disposed at the end of
            // the method.
            Graphics g = this.CreateGraphics();
            int extent = 0;
            int add_extent = 0;
            int _addExtent = 0;
            // Height of one sample character in the item axis font, used as a one-line height
            // unit.
            int name_height_size = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
            CChartSourceCross crossSource = (CChartSourceCross)ChartSource;

            // 項目軸
            switch (m_spec.ItemAxis.OrientationType)
            {
                // Vertical labels need room for the widest name, measured from columns or, when
                // rows and columns are switched, from rows.
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (false == m_spec.RowColSwitched)
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    break;

                // A custom angle needs the vertical projection of the widest name plus one line
                // height. Example: a 100-pixel name at 30 degrees gives 50, plus a 12-pixel line,
                // 62.
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // サイズの取得に使用したフォントのサイズを元に設定をおこなうように。
                    var angle = m_spec.ItemAxis.OrientationAngle * System.Math.PI / 180;
                    if (false == m_spec.RowColSwitched)
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    add_extent = System.Math.Abs((int)(add_extent * System.Math.Sin(angle)));
                    add_extent += (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height; // 余白
                    break;

                // Horizontal labels need one line height.
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    add_extent = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
                    break;

                // Columnar labels are measured as a stacked column of characters, and the tallest
                // name is used.
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (false == m_spec.RowColSwitched)
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        add_extent = (int)crossSource.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.Font);
                    }
                    break;

                // Other orientations add no label room, so only the fixed padding below applies.
                default:
                    break;
            }

            // １文字分余白追加（アプリによっては、横のラベルの末端が記号等の場合に欠けることがあるので保険）
            add_extent = (int)(add_extent + 10d);
            // _addExtent is one more line height, added together with 17 pixels only when the item
            // axis is visible.
            _addExtent = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;

            // 大分類・中分類の表示用
            extent = add_extent + (m_spec.ItemAxis.AxisVisible ? _addExtent + 12 + 5 : 0);

            // 数値軸
            extent -= 24;
            // Example with horizontal labels, a 12-pixel line, the item axis visible and the
            // numeric axis at the standard position: 12+10=22, plus 12+17 gives 51, minus 24 gives
            // 27, then minus 12 gives an X extent of 15. The cap at 500 is applied before the
            // numeric-axis subtraction.
            if (extent >= 500)
            {
                extent = 500;
            }
            if (m_spec.IsVisibleNumericAxis())
            {
                if (false == m_spec.NumAxis.AxisVisibleTop)
                {
                    extent -= name_height_size;
                }
            }
            m_chart.Axis.X.Extent = extent;

            // 数値軸の数値表示用
            double nmin = 0, nmax = 0;
            // In auto mode the computed AxisRange bounds are also written back into the spec, so
            // the spec holds the range used for measuring.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                nmin = AxisRange.m_dMin;
                nmax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = nmin;
                m_spec.NumAxis.RangeMax = nmax;
            }
            else
            {
                nmin = m_spec.NumAxis.RangeMin;
                nmax = m_spec.NumAxis.RangeMax;
            }
            // The Y area must fit the wider of the minimum and maximum scale labels as drawn in
            // the scale font.
            int nmin_size = (int)g.MeasureString(nmin.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int nmax_size = (int)g.MeasureString(nmax.ToString(), m_spec.NumAxis.ScaleFont).Width;
            if (nmin_size > nmax_size)
            {
                m_numAxisExtent = nmin_size;
            }
            else
            {
                m_numAxisExtent = nmax_size;
            }

            // w1 reserves one character width in the axis font, only when the numeric axis is
            // visible and not on top.
            int w1 = 0;
            if (m_spec.IsVisibleNumericAxis())
            {
                if (false == m_spec.NumAxis.AxisVisibleTop)
                {
                    w1 = (int)g.MeasureString("幅", m_spec.NumAxis.Font).Width;
                }
            }
            int wk = 1;  // カンマ分に使う
            if (m_spec.NumAxis.ScaleComma)  // カンマは半角扱いとする
            {
                wk = 2;
            }
            // Adds 15 pixels, or 30 when comma separators are on, then caps the result at 500.
            // Example: a widest label of 30 pixels, w1 of 12 and commas on give 30+12+30=72.
            m_numAxisExtent += w1 + (15 * wk);
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            m_chart.Axis.Y.Extent = m_numAxisExtent;
            g.Dispose();
        }

        /// <summary>
        /// 描画処理（データソースのバインド前にプロパティを設定）
        /// </summary>
        /// <param name="chart"></param>
        protected override void DrawChart(UltraChart chart)
        {
            // ChartClick判定用
            m_nInnerWidth = 0;

            // 数値・項目を表示する文字の表示色
            Color color = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // チャートの種類
            SCSpecElement.SetChartType(chart, ChartType.StackColumnChart);     // 縦棒グラフに設定
            chart.StackChart.StackStyle = StackStyle.Normal;

            // X・Y軸オブジェクトのプロパティ設定
            chart.Axis.X.LineThickness = CURSER_FOR_X_THICKNESS_1;
            chart.Axis.Y.LineThickness = CURSER_FOR_Y_THICKNESS_1;

            // 罫線幅の設定
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            // 数値軸フォント
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            // 数値軸ティック設定
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // The Custom range type makes the RangeMin and RangeMax set after binding take effect.
            // The Smart tick style set here is replaced by DataInterval in both range branches
            // below.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            // スクロール
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            // 軸ラベル色設定
            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            // 軸値ラベル色設定
            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;

            // 軸の余白設定
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            // カラーモデルの設定
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;  // false にすると項目単位で同一色をセットすることになる。データ数分足りないとエラーになる

            // 項目軸
            ProcessItemAxis(chart, chart.Axis.X);

            // ラベル文字列配置
            chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            chart.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            // 凡例オブジェクトのプロパティ設定
            ProcessLegend(chart);

            // 凡例表示文字列フォーマット
            CCustomLegendItem labelx = SCSpecElement.GetCustomLegendItem(IdentChartCategory(), ((CChartSourceCross)m_source).CrossTable, m_spec);
            // The <LEGEND_ITEM> token in the format string refers to this label hash key, so the
            // legend text comes from the custom legend item built from the cross table.
            m_labelHash.Add("LEGEND_ITEM", labelx);
            chart.Legend.FormatString = "<LEGEND_ITEM>";

            // チャートオブジェクトのプロパティ設定
            PaintElement chartArea = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            // The plot area is filled with the spec's chart background color and has no stroke.
            // The control itself uses the main background color.
            chart.Axis.PE = chartArea;
            chart.Axis.PE.StrokeWidth = CChartConst.LINEWIDTH_0;

            // データソースへのバインド（表示設定が全て済んだ後）
            chart.Data.DataSource = TableForUltraChart;

            // 数値軸のレンジ設定
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // Auto mode applies the computed range and interval and stores the range back into
                // the spec. Manual mode uses the spec's range. The label format string and
                // SetAxisExtent that follow both depend on the range chosen here.
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_axisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;

                // Manual mode places ticks at the spec's ScaleInterval.
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // カンマ付カスタムするのに必要
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            // 軸領域サイズ調整
            SetAxisExtent();

            // グラフに軸のデータをセット
            chart.DataBind();
        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Legend boxes that carry data get fill patterns based on the legend item count. Every
            // primitive, whether matched or not, then goes through AdjustXAxisMarginLine.
            if (e.Primitive is Box && e.HasData)
            {
                if (e.Primitive.Path == "Border.Title.Legend")
                {
                    SCSpecElement.SetPEPattern(
                        SCSpecElement.GetLegendItemCount(
                            IdentChartCategory(),
                            ((CChartSourceCross)this.m_source).CrossTable, m_spec), m_spec, e);
                }
            }

            // X軸の目盛り専用の線のスタイルに目盛りのウィズを設定する為の設定
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }

        #endregion 軸領域サイズ設定
    }
}
