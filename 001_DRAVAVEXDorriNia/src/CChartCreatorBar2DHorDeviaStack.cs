/*
 * Sets up and lays out a horizontal stacked bar chart, with categories on the vertical Y axis and
 * values on the horizontal X axis. DrawChart applies chart type, grid lines, colours, margins,
 * item-axis labels, legend, data source and numeric range. It then calls SetAxisExtent to size
 * both axes from measured label text, and binds the data last. SetAxisExtent also stores the
 * numeric-axis size in m_numAxisExtent, which NumAxisExtent computes on first read. While
 * rendering, FillSceneGraph adjusts axis labels unless DrawProcessing is set, and ChartDrawItem
 * updates m_nInnerWidth, which DrawChart resets to zero at its start.
 */
using System;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 2次元水平乖離積み上げの帯グラフクリエータクラス
    /// </summary>
    class CChartCreatorBar2DHorDeviaStack : VCChartCreatorBarDeviaStack
    {
        /// <summary>
        /// 数字軸の最大ラベルで必要な数字軸幅
        /// </summary>
        protected int m_numAxisExtent = 0;

        /// <summary>
        /// エンジンの大分類
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }
        /// <summary>
        /// Value labels for this bar layout are kept in the bar chart's text collection; the
        /// vertical column creator uses the column chart's collection instead.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return m_chart.BarChart.ChartText;
        }
        protected override void ProcessValueTextForNum()
        {
            // The alignment arguments come in the opposite order from the vertical column creator:
            // centre comes first and the reversed value-text position second, matching bars that
            // run along X.
            SCSpecElement.ProcessValueTextForNum
                (GetChartTextCollection(),
                ((CChartSourceCross)m_source).CrossTable,
                m_spec,
                IdentChartCategory(),
                StringAlignment.Center,
                m_spec.GetReverseValueTextPosition(),
                true
                );
        }

        protected override void ProcessValueTextForName()
        {
            SCSpecElement.ProcessValueTextForName
                (GetChartTextCollection(),
                ((CChartSourceCross)m_source).CrossTable,
                m_spec,
                IdentChartCategory(),
                StringAlignment.Center,
                m_spec.GetReverseValueTextPosition(),
                true
                );
        }

        /// <summary>
        /// 描画前のパラメータ調整
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The base handler always runs first; the label adjustments below are skipped while
            // DrawProcessing is set.
            base.FillSceneGraph(sender, e);
            if (DrawProcessing)
            {
                return;
            }
            // 項目軸のラベル調整
            FillSceneGraphItemAxisYStd(sender, e);

            // 数字軸の存否など
            FillSceneGraphNumAxisXStd(sender, e);
        }

        /// <summary>
        /// 数字軸の最大ラベルで必要な数字軸幅
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                // Zero means not yet measured, so the first read calls SetAxisExtent, which also
                // writes both axis extents on m_chart. If the measured size is itself zero, every
                // read measures again.
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_numAxisExtent;
            }
        }


        /// <summary>
        /// 項目軸、数字軸の拡張度を設定する
        /// </summary>
        /// <remarks>グラフの描画の前にこのメソッドでレイアウトしておく。</remarks>
        protected void SetAxisExtent()
        {
            // This Graphics is used only to measure strings in the item and numeric fonts, and is
            // disposed at the end of the method.
            Graphics device = this.CreateGraphics();
            int ia = 0;
            int valueR;
            int valueA;
            // In this layout the item axis sits on the left, so its extent is a horizontal width
            // that depends on how the category labels are oriented.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Vertically turned text is one line tall across the axis, so the height of a
                    // single character is enough.
                    ia = (int)device.MeasureString("高", m_spec.ItemAxis.Font).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // 角度を取得
                    double angle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                    // The rotated label's extent combines the longest name's width and the glyph height.
                    CChartSourceCross customSrc = (CChartSourceCross)ChartSource;
                    // Category names are the column names unless RowColSwitched is set, in which
                    // case the row names are used.
                    int labelWidth = !m_spec.RowColSwitched
                        ? (int)customSrc.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font)
                        : (int)customSrc.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    int labelHeight = (int)device.MeasureString("高", m_spec.ItemAxis.Font).Height;
                    // This is the width of the rotated label's bounding box. Example: a longest
                    // name of 100 px, a height of 20 px and 30° give (int)86.6=86 plus (int)10=10,
                    // so ia is 96. At 90°, only the height counts: 0+20=20.
                    ia = Math.Abs((int)(labelWidth * Math.Cos(angle))) + Math.Abs((int)(labelHeight * Math.Sin(angle)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    CChartSourceCross src = (CChartSourceCross)ChartSource;
                    if (!m_spec.RowColSwitched)
                    {
                        // Horizontal labels need the full width of the longest category name.
                        ia = (int)src.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        ia = (int)src.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // Columnar labels stack characters one per line, so one character's width is
                    // enough.
                    ia = (int)device.MeasureString("幅", m_spec.ItemAxis.Font).Width;
                    break;
                default:
                    // An unrecognised orientation reserves no label width.
                    ia = 0;
                    break;
            }

            // A visible axis adds one more character width plus 15 px of padding; a hidden axis
            // adds nothing. Example: a 120 px label with a 14 px character gives 149.
            ia += m_spec.ItemAxis.AxisVisible ? (int)device.MeasureString("幅", m_spec.ItemAxis.Font).Width + 15 : 0;
            // The item-axis extent is capped at 500 px.
            if (ia >= 500)
            {
                ia = 500;
            }
            m_chart.Axis.Y.Extent = ia;

            // 数値軸の長さを計算する
            double minScale;
            double maxScale;
            // The automatic range is written back into the spec, so later readers of RangeMin and
            // RangeMax see the range actually plotted. DrawChart writes the same values.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                minScale = AxisRange.m_dMin;
                maxScale = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = minScale;
                m_spec.NumAxis.RangeMax = maxScale;
            }
            else
            {
                minScale = m_spec.NumAxis.RangeMin;
                maxScale = m_spec.NumAxis.RangeMax;
            }
            // The size comes from the wider of the two end labels, formatted with plain ToString
            // rather than the axis format string. Example: a min of -1200 can measure wider than a
            // max of 3000 because of its sign and extra digit.
            valueR = (int)device.MeasureString(minScale.ToString(), m_spec.NumAxis.Font).Width;
            valueA = (int)device.MeasureString(maxScale.ToString(), m_spec.NumAxis.Font).Width;
            if (valueR > valueA)
            {
                m_numAxisExtent = valueR;
            }
            else
            {
                m_numAxisExtent = valueA;
            }

            // When the numeric axis is shown, a line height of its font plus 5 px is added as room
            // for the axis text.
            if (m_spec.IsVisibleNumericAxis())
            {
                // 数値部分と軸ラベルに余白文字数分を加算
                int fontHeight = (int)device.MeasureString("高さ", m_spec.NumAxis.Font).Height;

                m_numAxisExtent += fontHeight + 5;
            }
            // 軸の最大値以上だとはみだし可能性大だから
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            // Here X is the numeric axis, so its extent is the vertical band under the plot.
            m_chart.Axis.X.Extent = m_numAxisExtent;

            device.Dispose();
        }

        /// <summary>
        /// グラフポリゴンの作成
        /// </summary>
        /// <param name="chart">グラフコントロール</param>
        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // AdjustXAxisMarginLine accumulates this value through ChartDrawItem during the draw,
            // so it starts from zero for each new chart.
            m_nInnerWidth = 0;
            // テキスト色
            Color foreColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // グラフの種類
            SCSpecElement.SetChartType(chart, ChartType.StackBarChart);

            // 01 値軸部分の設定
            // ラベルフォント
            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.End;
            // スタック
            chart.StackChart.StackStyle = StackStyle.Normal;

            // 軸線の太さ
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            // 水平メモリ線
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            // Y is the item axis in this layout, so its grid follows the item-axis spec and X
            // follows the numeric-axis spec; the vertical creator pairs them the other way round.
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            // 垂直メモリ線
            chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            // 数値軸ラベル
            chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;

            // 数値軸メモリ
            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;

            // 目盛幅の決定方法
            chart.Axis.X.RangeType = AxisRangeType.Custom;

            // スクロールスケールの調整
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            // 文字色
            chart.Axis.X.Labels.FontColor = foreColor;
            chart.Axis.Y.Labels.FontColor = foreColor;

            chart.Axis.X.Labels.SeriesLabels.FontColor = foreColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = foreColor;

            // 軸の余白
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            // Margins are reset on both axes first, and then the blank margin is applied only to
            // X.
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            // 色格付け
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;

            // 項目軸（角度はユーザー指定で、0固定）
            ProcessItemAxis(chart, chart.Axis.Y);
            // 項目軸のラベル方向
            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

            // 凡例
            ProcessLegend(chart);

            // Lineタイプを折れ線がわかるように見た目調整している
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            // The plot area is filled with the chart background colour, and a stroke width of 0
            // draws no border around it.
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // データソースの設定
            chart.Data.DataSource = TableForUltraChart;

            // 数字軸
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                chart.Axis.X.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                // Both the auto and the manual range use DataInterval ticks, which replaces the
                // Smart style set above.
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                // In the automatic case, the tick step comes from AxisRange together with its min
                // and max.
                chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                // A manual range takes min, max and tick step from the spec as they are.
                chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // ラベルフォーマット
            chart.Axis.X.Labels.ItemFormatString =
                SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

            // 項目軸、数字軸の拡張度を設定する
            SetAxisExtent();

            // Binding comes after range, format string and extents are set, so the first render
            // already uses them.
            chart.DataBind();
        }

        /// <summary>
        /// 描画中にに行う業務ロジック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // After the base handling, each drawn item goes to AdjustXAxisMarginLine, which reads
            // and updates m_nInnerWidth by reference.
            base.ChartDrawItem(sender, e);
            // 軸の右にも線を描くために
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
}
