/*
 * Sets up and lays out a vertical stacked column chart, with categories on the X axis and values
 * on the Y axis. DrawChart configures appearance, a custom legend text through the LEGEND_ITEM
 * label-hash entry and the numeric range. It then sizes both axes in SetAxisExtent and binds data
 * last. FillSceneGraph runs after the base handler. It shifts custom-angle category labels
 * sideways, runs the item-axis and top or bottom numeric-axis label adjustments, and, when
 * enabled, adds a horizontal target line with its value label. ChartDrawItem balances the legend
 * box pattern and updates m_nInnerWidth, which DrawChart resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 2次元垂直乖離積み上げ縦棒チャートクリエータクラス
    /// </summary>
    class CChartCreatorBar2DVerDeviaStack : VCChartCreatorBarDeviaStack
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
        protected override ChartTextCollection GetChartTextCollection()
        {
            // Value labels for this layout are kept in the column chart's text collection.
            return m_chart.ColumnChart.ChartText;
        }

        protected override void ProcessValueTextForNum()
        {
            // Here the value-text position comes first and centre second, the reverse of the
            // horizontal bar creator, because columns grow along Y.
            SCSpecElement.ProcessValueTextForNum
                (GetChartTextCollection(),
                ((CChartSourceCross)m_source).CrossTable,
                m_spec,
                IdentChartCategory(),
                m_spec.GetValueTextPosition(),
                StringAlignment.Center,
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
                m_spec.GetValueTextPosition(),
                StringAlignment.Center,
                true
                );
        }

        /// <summary>
        /// 描画前のパラメータ調整
        /// </summary>
        /// <param name="sender">源</param>
        /// <param name="e">イベント引数</param>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);
            // While DrawProcessing is set, none of the label shifting, axis adjustment or
            // target-line drawing below takes place.
            if (DrawProcessing)
            {
                return;
            }

            // A null source stops the handler. A source of another type makes the direct cast
            // throw rather than reach the null check.
            CChartSourceCross src = (CChartSourceCross)m_source;
            if (src == null)
            {
                return;
            }
            // 自由配置角度の場合に軸ラベルの配置を調整する
            if (m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM)
            {
                // 項目軸
                List<CDataUnit> list = 
                    (m_spec.RowColSwitched) ? src.CrossTable.RowDataList : src.CrossTable.ColDataList;

                // 軸を抜き出す
                List<Text> tlist = new List<Text>();
                // Text primitives whose string equals any category name are gathered; category
                // names are rows when switched and columns otherwise.
                foreach (object item in e.SceneGraph)
                {
                    if (item is Text)
                    {
                        Text text = (Text)item;
                        foreach (CDataUnit du in list)
                        {
                            // The loop stops at the first matching name, so each Text is added at
                            // most once.
                            if (du.Name == text.GetTextString())
                            {
                                tlist.Add(text);
                                break;
                            }
                        }
                    }
                }
                // With no matching labels, the method returns here, which also skips the axis
                // label adjustments and the target line below.
                if (tlist.Count <= 0)
                {
                    return;
                }
                using (Graphics graphics = this.CreateGraphics())
                {
                    // 右上がりの角度
                    int angle = -m_spec.ItemAxis.OrientationAngle;
                    // The angle is negated as in ProcessItemAxis, and fer carries the sign of that
                    // negated angle. Example: OrientationAngle 45 gives angle -45 and fer -0.707.
                    // An 80 px label then gets X -= (int)(-28.28), a shift of 28 px to the right.
                    // At 0° or 180°, fer is 0 and nothing moves.
                    double fer = (angle % 180 == 0) ? 0.0 : Math.Cos(angle * (Math.PI / 180.0));
                    if (angle < 0)
                    {
                        fer *= -1;
                    }
                    foreach (Text text in tlist)
                    {
                        // Labels are measured in ScaleFont, the font ProcessItemAxis assigns to
                        // the series labels.
                        float w = graphics.MeasureString(text.GetTextString(), m_spec.ItemAxis.ScaleFont).Width;
                        text.bounds.X -= (int)(w / 2 * fer);
                    }
                }
            }

            // 項目軸のラベル調整
            FillSceneGraphItemAxisXStd(sender, e);

            // 数字軸のラベル調整
            if (m_spec.NumAxis.AxisVisibleTop)
            {
                // Numeric labels are adjusted for whichever side the axis is drawn on.
                FillSceneGraphNumAxisYStdTop(sender, e);
            }
            else
            {
                FillSceneGraphNumAxisYStd(sender, e);
            }

            CSpecNumAxis numAxis = m_spec.NumAxis;

            // 目標線
            if (!numAxis.ShowTargetLine)
            {
                // With the target line switched off, nothing else is added to the scene graph.
                return;
            }
            double target = numAxis.TargetValue;
            // The grid axes are looked up by their "Y" and "X" keys. Map turns a data value into a
            // pixel coordinate, and MapMinimum and MapMaximum give the plotted ends.
            IAdvanceAxis scaleY = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis scaleX2 = e.Grid["X"] as IAdvanceAxis;

            // 軸の目標値を数値に変換する
            int target1 = (int)scaleY.Map(target);
            // The target line reaches 15 px past both ends of the plotted X range.
            int start = (int)scaleX2.MapMinimum - 15;
            int end = (int)scaleX2.MapMaximum + 15;

            // The line is horizontal at the mapped target height. Its colour and width are set
            // after construction from the target-line spec.
            Line lineTarget = new Line
                (new Point(start, target1), new Point(end, target1), numAxis.TargetLine.LineAppearance.LineStyle);

            // 線の色
            lineTarget.PE.Stroke = numAxis.TargetLine.LineColor;
            // 線の太さ
            lineTarget.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
            e.SceneGraph.Add(lineTarget);

            // ラベルの作成
            Text txt = new Text();
            // The label shows the raw target value and is sized with the default label style of a
            // new Text.
            txt.SetTextString(target.ToString());
            Size labelSize = Size.Ceiling(Platform.GetLabelSizePixels(txt.GetTextString(), txt.labelStyle));
            // The label's bottom edge sits on the line at its left start. Example: with target1 at
            // 200 and a 14 px high label, the box runs from y=186 to 200.
            txt.bounds = new Rectangle(start, target1 - labelSize.Height, labelSize.Width, labelSize.Height);
            e.SceneGraph.Add(txt);
        }

        /// <summary>
        /// 数字軸の最大ラベルで必要な数字軸幅
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                // Zero means not yet measured, so the first read runs SetAxisExtent, which also
                // sets both chart axis extents.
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
            // This Graphics only measures strings and is disposed at the end of the method.
            Graphics device = this.CreateGraphics();
            int ia = 0;
            int iw = 0;
            int ih;

            // 高さ
            ih = (int)device.MeasureString("高", m_spec.ItemAxis.Font).Height;

            CChartSourceCross src = (CChartSourceCross)ChartSource;
            // The item axis is at the bottom here, so its extent is a height. Vertical labels need
            // the longest name's width, horizontal labels one line height, columnar labels the
            // tallest stacked column of characters, and custom angles a rotated height.
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    if (!m_spec.RowColSwitched)
                    {
                        iw = (int)src.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        iw = (int)src.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // 角度を取得
                    double angle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
                    if (!m_spec.RowColSwitched)
                    {
                        iw = (int)src.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        iw = (int)src.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
                    }
                    // The rotated height is the vertical part of the longest name plus one line
                    // height. Example: a 100 px name at 30° gives 50+20=70 with a 20 px line; at
                    // 0° it is just 20.
                    iw = Math.Abs((int)(iw * Math.Sin(angle)));
                    iw += ih;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    iw = ih;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    if (!m_spec.RowColSwitched)
                    {
                        iw = (int)src.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.Font);
                    }
                    else
                    {
                        iw = (int)src.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.Font);
                    }
                    break;
                default:
                    // An unrecognised orientation leaves iw at 0, so only the fixed padding below
                    // applies.
                    ia = 0;
                    break;
            }
            // +10引いてもなんのその
            iw = (int)(iw + 10.0);
            // 項目軸の目幅
            int inMokuHaba = (int)device.MeasureString("高", m_spec.ItemAxis.Font).Height;
            // Example with horizontal labels, a 20 px line height and a visible axis: iw=20+10=30,
            // and ia=30+20+17=67. After the 24 px adjustment below, the extent is 43.
            ia = iw + (m_spec.ItemAxis.AxisVisible ? inMokuHaba + 12 + 5 : 0);

            ia -= 24; // どこかで+24されているので調整

            // 軸の最大値以上だとはみ出し可能性大だから
            if (ia >= 500)
            {
                ia = 500;
            }
            m_chart.Axis.X.Extent = ia;

            // 数値軸の長さを計算する
            double minScale;
            double maxScale;
            // As in DrawChart, the automatic range is written back into the spec so both places
            // agree on the plotted range.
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
            // Widths use ScaleFont, the same font DrawChart assigns to the Y-axis labels.
            int valueR = (int)device.MeasureString(minScale.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int valueA = (int)device.MeasureString(maxScale.ToString(), m_spec.NumAxis.ScaleFont).Width;
            if (valueR > valueA)
            {
                m_numAxisExtent = valueR;
            }
            else
            {
                m_numAxisExtent = valueA;
            }

            // 「幅」
            int font10 = 0;
            // One character width of room is added only when the numeric axis is visible and drawn
            // at the bottom side, not at the top.
            if (m_spec.IsVisibleNumericAxis() && !m_spec.IsVisibleNumericAxisTop())
            {
                // 数値部分と軸ラベルに余白文字数分を加算
                font10 = (int)device.MeasureString("幅", m_spec.NumAxis.Font).Width;
            }
            int digit = 1; // 桁区切りなし
            if (m_spec.NumAxis.ScaleComma)
            {
                digit = 2; // 桁区切りあり
            }

            // Padding is 15 px per digit factor: 15 without a thousands separator and 30 with one.
            // Example: a 40 px widest label, a 14 px character and separators on give 40+14+30=84
            // before the 500 px cap.
            m_numAxisExtent += font10 + 15 * digit;
            // 軸の最大値以上だと、はみ出し可能性大だから
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            // Y is the numeric axis here, so its extent is the width to the left of the plot.
            m_chart.Axis.Y.Extent = m_numAxisExtent;

            device.Dispose();
        }

        /// <summary>
        /// グラフポリゴンの作成
        /// </summary>
        /// <param name="chart">グラフコントロール</param>
        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Starts the margin-line accumulation that ChartDrawItem updates through
            // AdjustXAxisMarginLine.
            m_nInnerWidth = 0;
            // テキスト色
            Color foreColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // グラフの種類
            SCSpecElement.SetChartType(chart, ChartType.StackColumnChart);

            // 01 値軸部分の設定
            // ラベルフォント
            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.End;
            // スタック
            chart.StackChart.StackStyle = StackStyle.Normal;

            // 軸線の太さ
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            // 垂直メモリ線
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            // X is the item axis in this layout, so the vertical grid follows the item-axis spec
            // and the horizontal grid follows the numeric-axis spec.
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            // 水平メモリ線
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            // 数値軸ラベル
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            // 数値軸メモリ
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // 目盛幅の決定方法
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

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
            // Margins are reset on both axes, and then the blank margin is applied only to X.
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            // 色格付け
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;

            // 項目軸（角度はユーザー指定で、0固定）
            ProcessItemAxis(chart, chart.Axis.X);
            // 項目軸のラベル方向
            chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            // Category labels are centred both ways under their columns.
            chart.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            // 凡例
            ProcessLegend(chart);
            // 凡例には任意の文字列を表示
            CCustomLegendItem ctv = SCSpecElement.GetCustomLegendItem
                (IdentChartCategory(), ((CChartSourceCross)m_source).CrossTable, m_spec);
            // Hashtable.Add throws if the key already exists, so this step relies on m_labelHash
            // not yet holding LEGEND_ITEM when DrawChart runs.
            m_labelHash.Add("LEGEND_ITEM", ctv);
            // 凡例に表示する文字列
            chart.Legend.FormatString = "<LEGEND_ITEM>";

            // Lineタイプを折れ線がわかるように見た目調整している
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // データソースの設定
            chart.Data.DataSource = TableForUltraChart;

            // 数字軸
            CCrossTableContents data = ((CChartSourceCross)m_source).CrossTable;
            // Min and max column totals from the cross table are recorded in m_minMaxCurrent
            // before the axis range is chosen.
            m_minMaxCurrent = data.GetMinMaxColumnTotalValue(0);
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                // Both branches switch to DataInterval ticks, which replaces the Smart style set
                // earlier; only the source of min, max and interval differs.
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

            // ラベルフォーマット
            chart.Axis.Y.Labels.ItemFormatString =
                SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            // 項目軸、数字軸の拡張度を設定する
            SetAxisExtent();

            // Binding comes after range, format string and extents are set, so the first render
            // uses them.
            chart.DataBind();
        }

        /// <summary>
        /// 描画中にに行う業務ロジック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Only the legend's data-bearing border box changes its fill pattern, based on the
            // number of legend items. Every other item goes straight to the margin-line
            // adjustment.
            if ((e.Primitive is Box)
                && e.HasData
                && e.Primitive.Path == "Border.Title.Legend"
                )
            {
                // 凡例の枠と中身のバランス
                SCSpecElement.SetPEPattern
                    (SCSpecElement.GetLegendItemCount
                    (IdentChartCategory(), ((CChartSourceCross)m_source).CrossTable, m_spec),
                    m_spec,
                    e
                    );
            }
            // 軸の右にも線を描くために
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
}
