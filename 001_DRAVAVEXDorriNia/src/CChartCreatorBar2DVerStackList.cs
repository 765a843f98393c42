/*
 * Configures an Infragistics UltraChart as a 2D vertical stacked column chart from a list data
 * source, then adjusts the rendered scene. DrawChart applies the spec's axis, legend and range
 * settings, binds the table and calls SetAxisExtent to size both axes from measured text. After
 * the chart builds its scene graph, FillSceneGraph shifts angled item labels sideways and adds a
 * horizontal target line with its value label. ChartDrawItem sets legend box patterns and passes
 * every primitive to SCSpecElement.AdjustXAxisMarginLine, which shares m_nInnerWidth with
 * DrawChart. SetAxisExtent reads AxisRange and the spec range, so it depends on those being set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 棒グラフ
    /// </summary>
    class CChartCreatorBar2DVerStackList : VCChartCreatorBarStdStackNaturalList
    {
        /// <summary>
        /// Chooses the standard 2D UltraChart variant rather than the 3D one.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

        protected override Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
        {
            // The column chart's text collection is where both the numeric and the name data
            // labels are added.
            return this.m_chart.ColumnChart.ChartText;
        }

        /// <summary>
        /// 数値データラベルを作成する
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            // Labels are centred at the position the spec chooses; the final false argument is
            // passed through unchanged to the shared helper.
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceList)this.m_source).ListTable, this.m_spec,
                    this.m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        /// <summary>
        /// 項目データラベルを作成する
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            // Uses the same text collection, position and centring as the numeric labels, so both
            // kinds of label follow one placement rule.
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceList)this.m_source).ListTable, this.m_spec,
                    this.m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        /// <summary>
        /// UltraChartのFillSceneGraphイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // The base handler runs first; the label shifts and the target line below are applied
            // on top of its result.
            base.FillSceneGraph(sender, e);

            // While a draw is in progress the scene is left untouched.
            if (this.DrawProcessing)
            {
                return;
            }

            CChartSourceList dataSource = (CChartSourceList)this.m_source;
            if (dataSource == null)
            {
                return;
            }

            #region 項目がホーム方向の場合、黒表示の右端位置を描画する

            // Only custom-angle item labels in the non-switched layout are moved; other
            // orientations keep their default placement.
            if (this.m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM
                    && !this.m_spec.RowColSwitched)
            {
                CListTableContents lstTable = dataSource.ListTable;
                //項目変更の黒字一覧に出力するTextクラスの一覧を抽出
                List<Text> lstText = e.SceneGraph.OfType<Text>().Where(t => lstTable.DataList.Any(s => s.Name == t.GetTextString())).ToList();
                // If no scene text matches a data item name, the method returns here, which also
                // skips the target line section below.
                if (lstText.Count == 0)
                {
                    return;
                }

                // The Graphics object is used only to measure label widths and is disposed by the
                // using block.
                using (Graphics g = this.CreateGraphics())
                {
                    //表示角度を見て原点からの文字表示幅を設定する
                    int displayAngle = -m_spec.ItemAxis.OrientationAngle;
                    // The sign of the spec angle is inverted before taking the cosine; angles of
                    // 0, 180 or -180 give 0, so those labels are not moved.
                    double eachDisplayAngle = displayAngle % 180 == 0 ? 0 : Math.Cos(displayAngle * Math.PI / 180);
                    //MEMO:右ベース(90°,270°)から90°の位置を原点に調整
                    if (displayAngle < 0)
                    {
                        // Example: OrientationAngle 60 gives displayAngle -60, cos 0.5, negated
                        // here to -0.5; a 40-pixel label then moves by (int)(20 * -0.5) = -10, so
                        // its X grows by 10.
                        eachDisplayAngle = eachDisplayAngle * -1;
                    }

                    //マイナス値設定時に表示が右に寄りすぎている為、表示長さの半分右側を戻す
                    foreach (var text in lstText)
                    {
                        // Width is measured with the item axis scale font, the same font the
                        // labels are drawn with.
                        float textLength = g.MeasureString(text.GetTextString(), m_spec.ItemAxis.ScaleFont).Width;
                        // Only X changes; the shift is half the text width scaled by the factor
                        // computed above.
                        text.bounds.X = text.bounds.X - (int)((textLength / 2) * eachDisplayAngle);
                    }
                }
            }
            #endregion

            #region 目標線の表示位置を調整する

            CSpecNumAxis numAxis = m_spec.NumAxis;

            // Without a target line nothing more is added to the scene.
            if (!numAxis.ShowTargetLine)
            {
                return;
            }

            /// ・値軸の最小値をベースに目標線の値を計算する。
            /// ・表示する線の値は常に最小値からの値とする（常に見た目として描画する位置をベースに値を算出する。値と位置を分離して算出）。

            double dTargetValue = numAxis.TargetValue;
            // With a negative axis minimum the value is offset by that minimum; example: min -20
            // and target 50 give 70, the distance from the bottom of the axis.
            if (this.AxisRange.m_dMin < 0)
            {
                dTargetValue -= this.AxisRange.m_dMin;
            }

            IAdvanceAxis yAxis = e.Grid["Y"] as IAdvanceAxis;
            IAdvanceAxis xAxisNew = e.Grid["X"] as IAdvanceAxis;

            // Y is the pixel row of the offset target value on the mapped value axis.
            int nY = (int)yAxis.Map(dTargetValue);
            int nX0 = (int)xAxisNew.MapMinimum - 15;
            // The line runs 15 pixels past each end of the mapped X axis.
            int nX1 = (int)xAxisNew.MapMaximum + 15;

            // Line style, colour and thickness all come from the spec's target line settings.
            Line targetLine = new Line(new Point(nX0, nY), new Point(nX1, nY), numAxis.TargetLine.LineAppearance.LineStyle);
            targetLine.PE.Stroke = numAxis.TargetLine.LineColor;
            targetLine.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;

            e.SceneGraph.Add(targetLine);

            Text txt = new Text();
            // The label shows the target value as entered, not the offset value used for
            // positioning.
            txt.SetTextString(numAxis.TargetValue.ToString());
            Size szText = Size.Ceiling(Platform.GetLabelSizePixels(txt.GetTextString(), txt.labelStyle));
            // The label box starts at the line's left end and sits directly above the line, sized
            // from the measured label text.
            txt.bounds = new Rectangle(nX0, nY - szText.Height, szText.Width, szText.Height);
            e.SceneGraph.Add(txt);
            #endregion
        }

        /// <summary>
        /// 数値軸のExtent値
        /// </summary>
        protected int NumAxisExtent
        {
            // Lazily computed: zero means SetAxisExtent has not run yet; after it runs the value
            // is at least 15 pixels because of the fixed padding, so later reads reuse it.
            get
            {
                if (m_numAxisExtent == 0)
                {
                    SetAxisExtent();
                }

                return m_numAxisExtent;
            }
        }

        /// <summary>
        /// X軸のExtent値をセット
        /// </summary>
        protected void SetAxisExtent()
        {
            // Sets X axis extent from item label size and Y axis extent from the widths of the
            // range labels; the Graphics object is disposed at the end.
            Graphics g = this.CreateGraphics();

            int nItemExtent = 0;

            // Height of one line in the item axis font, subtracted from the item extent after
            // padding.
            int lineHeight = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;

            CChartSourceList dataSource = (CChartSourceList)ChartSource;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // 縦書きの場合は、データ中の最大文字数を計算する
                    if (!m_spec.RowColSwitched)
                    {
                        // Vertical labels need room for their longest string, measured across all
                        // data strings with the scale font.
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:  // 角度指定
                                                                // 角度指定の場合は、データ中の最大文字数を計算する
                    double angl = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }

                    // Only the vertical component of the rotated text counts; example: a 100-pixel
                    // string at 30 degrees needs |100 * sin 30°| = 50 pixels.
                    nItemExtent = Math.Abs((int)(nItemExtent * Math.Sin(angl)));
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // Horizontal labels need only one text line height.
                    nItemExtent = (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // 横組みの場合は、データ中の最大文字数の縦の長さを計算する
                    if (!m_spec.RowColSwitched)
                    {
                        // Columnar labels need the height of the tallest stacked-character string.
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        nItemExtent = (int)dataSource.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
                    }
                    break;
            }

            ///--------
            /// 値軸側はExtent値に頼らず軸ラベル（数値）の幅を基にプログラムで調整する
            ///--------

            nItemExtent += 11 + 6;
            // Fixed padding is added, then the single line height measured above is removed.
            nItemExtent -= lineHeight;

            // The item extent is capped at 500 pixels.
            if (nItemExtent >= 500)
            {
                // 項目名が表示されなくなることの対応
                nItemExtent = 500;
            }

            m_chart.Axis.X.Extent = nItemExtent;

            //=============================
            // 数値軸のExtentを算出する
            //=============================

            double dMin;
            double dMax;
            // In automatic mode the computed range is also written back into the spec, so spec and
            // chart agree.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                dMin = AxisRange.m_dMin;
                dMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = dMin;
                m_spec.NumAxis.RangeMax = dMax;
            }
            else
            {
                dMin = m_spec.NumAxis.RangeMin;
                dMax = m_spec.NumAxis.RangeMax;
            }

            /// ・数値軸のExtentはVerだとY軸のみ、HorだとX軸のみ使用するため数値データラベルは指定しない。

            int minSize = (int)g.MeasureString(dMin.ToString(), m_spec.NumAxis.ScaleFont).Width;
            int maxSize = (int)g.MeasureString(dMax.ToString(), m_spec.NumAxis.ScaleFont).Width;
            // The wider of the min and max label texts sets the value axis extent; example: "0" at
            // 8 px and "1000" at 30 px give 30, then 45 after padding.
            if (minSize > maxSize)
            {
                m_numAxisExtent = minSize;
            }
            else
            {
                m_numAxisExtent = maxSize;
            }

            int nTickmarKSize = 0;     // 目盛り分の調整がに入っていた場合
            // nTickmarKSize is 0 here, so only the fixed 15 pixels of padding are added.
            m_numAxisExtent = m_numAxisExtent + nTickmarKSize + 10 + 5;

            // The value axis extent is capped at 500 pixels like the item axis.
            if (m_numAxisExtent >= 500)
            {
                m_numAxisExtent = 500;
            }
            this.m_chart.Axis.Y.Extent = m_numAxisExtent;

            g.Dispose();
        }

        /// <summary>
        /// 棒グラフを描画する
        /// </summary>
        /// <param name="chart"></param>
        protected override void DrawChart(UltraChart chart)
        {
            // Starts each draw at zero for the width that ChartDrawItem passes by reference to
            // AdjustXAxisMarginLine.
            m_nInnerWidth = 0;

            // A colour derived from the main background is used for every axis label and series
            // label.
            Color color = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // Stacked columns with the normal stack style place series on top of each other in
            // actual values.
            SCSpecElement.SetChartType(chart, ChartType.StackColumnChart);
            chart.StackChart.StackStyle = Infragistics.UltraChart.Shared.Styles.StackStyle.Normal;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.X.MajorGridLines.Thickness = this.m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = this.m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.MajorGridLines.Thickness = this.m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = this.m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // A custom range type lets the min and max set below take effect instead of the
            // chart's own range.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;
            //--------

            //V4にアップデートしてから余白が0になっているため、設定を戻す
            SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
            // Margins are reset on both axes first, then the blank margin is set on the X axis
            // only.
            SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            // With ApplyRowWise false the custom skin colours are applied per column rather than
            // per row.
            chart.ColorModel.Skin.ApplyRowWise = false;

            // Item axis settings are applied before the label alignment below, which then sets the
            // series labels to centred.
            ProcessItemAxis(chart, chart.Axis.X);

            //V4にアップデートしたところ、項目名がセンタリングになっていた。
            //他の棒グラフも同様だったので追加変更
            //別のファイルにも同じ箇所を変更しているところがあったが、もともと下記は存在しておらず、なくても影響なしと確認済み
            chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
            chart.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            ProcessLegend(chart);

            CCustomLegendItem leg = SCSpecElement.GetCustomLegendItem(((CChartSourceList)this.m_source).ListTable, this.m_spec);
            // The hash key matches the <LEGEND_ITEM> token in the legend format string, so the
            // legend text is produced by this custom item.
            this.m_labelHash.Add("LEGEND_ITEM", leg);
            chart.Legend.FormatString = "<LEGEND_ITEM>";
            PaintElement axisBorder = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = axisBorder;
            chart.Axis.PE.StrokeWidth = 0;

            // The data source is set before the range and extents, and binding happens last.
            chart.Data.DataSource = TableForUltraChart;

            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // Automatic mode uses AxisRange for limits and tick interval and copies the limits
                // into the spec.
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                // Manual mode takes min, max and interval straight from the spec.
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // Built after the range is final, so the label format reflects the actual min and max.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            ///--------
            /// 値軸側の幅を調整。項目の幅も調整
            ///--------
            SetAxisExtent();

            // Extents are already set when binding, so the first layout uses the measured sizes.
            chart.DataBind();
        }

        /// <summary>
        /// UltraChartのDrawItemイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // 凡例を出力する対象のDataItemが存在するPrimitiveにパターンを設定する
            if (e.Primitive is Box && e.HasData && e.Primitive.Path == "Border.Title.Legend")
            {
                // Only data boxes inside the legend get a pattern, using the legend item count
                // from the list table.
                SCSpecElement.SetPEPattern(
                        SCSpecElement.GetLegendItemCount(((CChartSourceList)this.m_source).ListTable, this.m_spec), this.m_spec, e);
            }

            // Every drawn primitive is passed on, not just legend boxes.
            SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
        }
    }
}
