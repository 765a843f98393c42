/*
 * Static helpers behind an Infragistics UltraChart view. They set blank-axis margins and stretch
 * axis lines while drawing, build a cursor from a bitmap, and make axis label formats. They also
 * count and name legend items, turn a clicked chart position back into a cell's display string,
 * and fill ChartTextCollections with value or name labels. Most cross-table methods branch on an
 * EChartCategoryFromSpec from IdentChartCategory, built from the numeric direction, whether
 * exactly one numeric item is selected, and RowColSwitched. They read NumSelection, ItemSelection
 * and ChartSwitchSelection from CChartSpec, and an ItemSelection of -1 is replaced by the matching
 * list's count. The extension methods at the end classify EChartType values.
 */
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public static class SCSpecElement
    {
        public const int XAxisThikness = 1;
        public const int YAxisThikness = 1;
        public const int ZAxisThikness = 1;
        public const int RightExtent = 60;
        public const int ASPNET_ADJUST = 0;

        /// <summary>
        /// Pixel margin that SetBlankAxisMargin puts at both ends of an axis. AdjustXAxisMarginLine
        /// and AdjustYAxisMarginLine add the same amount to each end of the black axis line so the
        /// line reaches across that margin. Changing this value moves both the margin and the line
        /// stretch together.
        /// </summary>
        public const int BlankAxisMargin = 15;

        public const String STR_SHOW_ALL_SCREEN = "全画面表示";
        public const String STR_BACK_FLOATING = "フローティング表示に戻る";

        /// <summary>
        /// Formatting with "{0}" returns the argument's text unchanged, so line labels keep their
        /// content; every line-chart label built in this class goes through this pattern, so
        /// changing it changes all of them at once.
        /// </summary>
        public const String STR_LINE_ITEM_FORMAT = "{0}";

        /// <summary>
        /// Percent label template in the Infragistics DATA_VALUE syntax: whole numbers for positive
        /// values, a leading minus for negative ones, zero printed as 0, then a percent sign.
        /// Unlike the other strings here it is a static field rather than a const, so code
        /// elsewhere can reassign it at run time.
        /// </summary>
        public static String STR_PERCENT_ITEM_FORMAT = @"<DATA_VALUE:0;-0;0>%";

        public const String STR_CHART_LAYER = "chartLayer";
        public const String STR_SERIES = "series";

        #region ブランク軸
        /// <summary>
        /// Puts a fixed BlankAxisMargin-pixel gap (15) at the near and far ends of one axis, so the
        /// first and last data points sit 15 pixels in from the axis ends. ReSetBlankAxisMargin
        /// clears this for an X/Y pair, and the line-stretching helpers below rely on the same 15
        /// to make the axis line meet the plotted area.
        /// </summary>
        public static void SetBlankAxisMargin(AxisMarginAppearance axisMarApp)
        {
            // The chained assignment gives Near and Far the same type; Pixels makes the value set
            // on the next line count as pixels, not as a percentage of the axis length.
            axisMarApp.Near.MarginType = axisMarApp.Far.MarginType = Infragistics.UltraChart.Shared.Styles.LocationType.Pixels;
            axisMarApp.Near.Value = axisMarApp.Far.Value = BlankAxisMargin;
        }

        /// <summary>
        /// Clears what SetBlankAxisMargin applies: each end of both the X and the Y axis goes back
        /// to Percentage with a value of 0, so plotting runs right up to the axis ends again.
        /// </summary>
        public static void ReSetBlankAxisMargin(AxisMarginAppearance axisXMarApp, AxisMarginAppearance axisYMarApp)
        {
            axisXMarApp.Near.MarginType = axisXMarApp.Far.MarginType = Infragistics.UltraChart.Shared.Styles.LocationType.Percentage;
            axisXMarApp.Near.Value = axisXMarApp.Far.Value = 0;
            axisYMarApp.Near.MarginType = axisYMarApp.Far.MarginType = Infragistics.UltraChart.Shared.Styles.LocationType.Percentage;
            axisYMarApp.Near.Value = axisYMarApp.Far.Value = 0;
        }

        /// <summary>
        /// Handler step for a draw-item event: when the primitive is a horizontal, fully opaque
        /// black line, it is stretched by BlankAxisMargin on each side so the axis line covers the
        /// margin SetBlankAxisMargin left. nInnerWidth is shared across calls by reference; it
        /// holds the last stretched length, and a line that already has that length is left as it
        /// is.
        /// </summary>
        public static void AdjustXAxisMarginLine(ChartDrawItemEventArgs e, ref int nInnerWidth)
        {
            // Only Line primitives are handled; for any other primitive the as-cast yields null
            // and the method returns without changing anything.
            Line line = e.Primitive as Line;
            if (null != line)
            {
                // Equal Y ends means the line is horizontal, the only shape treated as an X axis
                // line.
                if (line.p1.Y == line.p2.Y)
                {
                    // The stroke must be ARGB 255,0,0,0 exactly; lines of any other colour or
                    // alpha keep their length. The length test skips a line already stretched to
                    // the stored width.
                    if (255 == line.PE.Stroke.A && 0 == line.PE.Stroke.R && 0 == line.PE.Stroke.B && 0 == line.PE.Stroke.G && nInnerWidth != (line.p2.X - line.p1.X))
                    {
                        line.p1.X -= BlankAxisMargin;
                        line.p2.X += BlankAxisMargin;
                        // Remember the new length (330 in that example); if the same primitive is
                        // drawn again its length now equals nInnerWidth and the test above leaves
                        // it alone instead of stretching it a second time.
                        nInnerWidth = line.p2.X - line.p1.X;
                    }
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of AdjustXAxisMarginLine: a vertical, opaque black line is
        /// stretched by BlankAxisMargin at both ends and its new length stored in nInnerWidth,
        /// which here holds a height. The code takes p1 as the lower end, with the larger screen Y,
        /// and measures the length as p1.Y minus p2.Y.
        /// </summary>
        public static void AdjustYAxisMarginLine(ChartDrawItemEventArgs e, ref int nInnerWidth)
        {
            Line line = e.Primitive as Line;
            if (null != line)
            {
                // Equal X ends means the line is vertical, the only shape treated as a Y axis
                // line.
                if (line.p1.X == line.p2.X)
                {
                    // Same black-and-opaque test as for the X axis; the length compared with
                    // nInnerWidth is p1.Y − p2.Y.
                    if (255 == line.PE.Stroke.A && 0 == line.PE.Stroke.R && 0 == line.PE.Stroke.B && 0 == line.PE.Stroke.G && nInnerWidth != (line.p1.Y - line.p2.Y))
                    {
                        // p1 moves down and p2 moves up by 15: p1.Y=300 and p2.Y=50 (250 tall)
                        // become 315 and 35, so nInnerWidth is set to 280 below.
                        line.p1.Y += BlankAxisMargin;
                        line.p2.Y -= BlankAxisMargin;
                        nInnerWidth = line.p1.Y - line.p2.Y;
                    }
                }
            }
        }
        #endregion

        #region カーソル
        /// <summary>
        /// Builds a WinForms cursor with a chosen hotspot from a bitmap. White pixels are made
        /// transparent in the caller's own bitmap, an icon handle is made from it, its ICONINFO is
        /// read, the hotspot is set and fIcon cleared, and CreateIconIndirect makes a cursor
        /// handle. That handle goes back through iconPtr and is wrapped in the returned Cursor;
        /// only the temporary icon and the info bitmaps are released here.
        /// </summary>
        public static Cursor ConvertCursor(Bitmap bmpCursor, int nXHotspot, int nYHotspot, out IntPtr iconPtr)
        {
            // ICONINFO の API (user32) は Windows にしかない。ほかではカーソルを作らず既定のカーソルにする
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // iconPtr is IntPtr.Zero on this path, so a caller can tell that no native cursor
                // handle was created.
                iconPtr = IntPtr.Zero;
                return Cursors.Default;
            }

            //--------------------------
            // 透過色を設定
            //--------------------------
            bmpCursor.MakeTransparent(Color.White);

            //--------------------------
            // ICONINFO 初期化
            //--------------------------
            CCommon.IconInfo ii;
            // GetIconInfo fills this struct and hands back two new GDI bitmaps in hbmMask and
            // hbmColor; the DeleteObject calls at the end release them.
            ii = new CCommon.IconInfo();

            //--------------------------
            // アイコンハンドルを作成
            //--------------------------
            IntPtr icIptr = bmpCursor.GetHicon();

            //--------------------------
            // ICONINFO 初期化
            //--------------------------
            CCommon.GetIconInfo(icIptr, ref ii);

            //--------------------------
            // ICONINFO にマウスカーソル ホットスポットを指定
            //--------------------------
            ii.xHotspot = nXHotspot;
            // Hotspot offsets are in pixels from the top-left of the bitmap; they only take effect
            // because fIcon is cleared next, since icons ignore the hotspot.
            ii.yHotspot = nYHotspot;

            //--------------------------
            // アイコンフラグが true になっているので、
            // カーソルフラグに変更する。
            // カーソルはホットスポット指定が可能
            //--------------------------
            ii.fIcon = false;

            //--------------------------
            // ICONINFOからマウスカーソルのハンドルを取得
            //--------------------------
            iconPtr = CCommon.CreateIconIndirect(ref ii);

            //--------------------------
            // マウスカーソルのハンドルから、
            // Cursor クラスのオブジェクトを生成する
            //--------------------------
            Cursor cnvCursor = new Cursor(iconPtr);

            //--------------------------
            // ハンドルを開放
            //--------------------------
            if (icIptr != IntPtr.Zero)
            {
                // Only the temporary icon from GetHicon is destroyed; the cursor handle in iconPtr
                // stays open because cnvCursor is built on it.
                CCommon.DestroyIcon(icIptr);
                icIptr = IntPtr.Zero;
            }
            // CreateIconIndirect has already made its own copies of the mask and colour bitmaps,
            // so the ones GetIconInfo returned can be deleted without affecting the cursor.
            if (ii.hbmMask != IntPtr.Zero)
            {
                CCommon.DeleteObject(ii.hbmMask);
                ii.hbmMask = IntPtr.Zero;
            }
            if (ii.hbmColor != IntPtr.Zero)
            {
                CCommon.DeleteObject(ii.hbmColor);
                ii.hbmColor = IntPtr.Zero;
            }

            // The returned Cursor and the out parameter iconPtr refer to the same native handle.
            return cnvCursor;
        }
        #endregion
   
        #region 数値軸の設定書式
        /// <summary>
        /// Switches the axis labels to a custom format worked out from the axis's current RangeMax
        /// and RangeMin, and right-aligns them (Far). The range has to be set before the call,
        /// because the decimal count is computed once here and not recalculated when the range
        /// changes later.
        /// </summary>
        public static void SetNumericAxisItemFormat(AxisItem axis)
        {
            axis.Labels.ItemFormat = AxisItemLabelFormat.Custom;
            axis.Labels.ItemFormatString = CreateItemFormatString(axis.RangeMax, axis.RangeMin);
            axis.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
        }

        /// <summary>
        /// Same as the overload above, but with bComma true the labels become whole numbers with
        /// thousands separators and the range is ignored.
        /// </summary>
        public static void SetNumericAxisItemFormat(AxisItem axis, bool bComma)
        {
            axis.Labels.ItemFormat = AxisItemLabelFormat.Custom;
            axis.Labels.ItemFormatString = CreateItemFormatString(axis.RangeMax, axis.RangeMin, bComma);
            axis.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
        }

        /// <summary>
        /// Derives a label template from the axis range: the larger absolute bound decides how many
        /// decimals are shown, and the count is put into positive, negative and zero sections of an
        /// Infragistics DATA_VALUE template.
        /// </summary>
        public static String CreateItemFormatString(double dRangeMax, double dRangeMin)
        {
            // Only the larger magnitude counts: for a range of −250 to 40, dRangeAbs is 250. When
            // both magnitudes are equal the else branch uses the minimum, which has the same
            // absolute value.
            double dRangeAbs = 0;
            if (System.Math.Abs(dRangeMin) < System.Math.Abs(dRangeMax))
            {
                dRangeAbs = System.Math.Abs(dRangeMax);
            }
            else
            {
                dRangeAbs = System.Math.Abs(dRangeMin);
            }

            // The position of the decimal point in the default ToString text drives the result:
            // 2.5 gives 1, 123.4 gives 3, and a value that prints as a whole number gives −1.
            int nPointCharIndex = dRangeAbs.ToString().IndexOf('.');
            int nKetasu = 0;

            if (-1 == nPointCharIndex)
            {
                nKetasu = 0;
                // Whole-number bounds still get one decimal when the larger bound is below 10 or
                // the span is below 10: max 5 and min 0 give "0.0", while max 100 and min 0 give
                // plain "0".
                if (dRangeAbs < (double)10 || System.Math.Abs(dRangeMax - dRangeMin) < 10)
                {
                    nKetasu = 1;
                }
            }
            else
            {
                // The decimal count is the point's index plus one, so it grows with the number of
                // integer digits: 2.5 gives 2 decimals ("0.00") and 123.4 gives 4 ("0.0000").
                nKetasu = nPointCharIndex + 1;
            }

            String strFormat = "0";
            // The first pass adds the point and every pass adds one zero, so nKetasu 2 builds
            // "0.00" and nKetasu 0 leaves "0".
            for (int nIndex = 0; nIndex < nKetasu; nIndex++)
            {
                if (nIndex == 0)
                {
                    strFormat += ".";
                }
                strFormat = strFormat + "0";
            }

            // Three sections: positive with the computed decimals, negative with a leading minus
            // and the same decimals, and zero always printed as a bare 0. Example:
            // "<DATA_VALUE:0.0;-0.0;0>".
            return string.Format("<DATA_VALUE:{0};-{0};0>", strFormat);
        }

        /// <summary>
        /// With bComma the range plays no part: labels are whole numbers with thousands separators,
        /// so 12345.6 shows as 12,346. Without it the range-based overload decides.
        /// </summary>
        public static String CreateItemFormatString(double dRangeMax, double dRangeMin, bool bComma)
        {
            if (!bComma)
            {
                return CreateItemFormatString(dRangeMax, dRangeMin);
            }
            return "<DATA_VALUE:#,0>";
        }
        #endregion

        #region 凡例項目数の取得
        /// <summary>
        /// Number of legend entries for a cross-table chart, chosen by category. Single-numeric
        /// charts count row items (not switched) or column items (switched). Row-direction
        /// multi-numeric charts count the selected numeric items either way. Column-direction
        /// multi-numeric charts count rows when not switched and columns when switched.
        /// GetCustomLegendItem uses the same mapping, so count and labels stay in step only if both
        /// switches change together.
        /// </summary>
        public static int GetLegendItemCount(EChartCategoryFromSpec cat, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec)
        {
            int nLegendCount = 0;
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    nLegendCount = cCrossTableContents.RowDataList.Count;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    nLegendCount = cCrossTableContents.ColDataList.Count;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // For row-direction multi-numeric charts each selected numeric item is one
                    // legend entry, whether or not rows and columns are switched.
                    nLegendCount = cChartSpec.NumSelection.GetSelectedCount();
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    nLegendCount = cCrossTableContents.RowDataList.Count;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    nLegendCount = cCrossTableContents.ColDataList.Count;
                    break;
                default:
                    // Any other category falls back to the row item count.
                    nLegendCount = cCrossTableContents.RowDataList.Count;
                    break;
            }
            return nLegendCount;
        }

        /// <summary>
        /// List-table legend size: switched charts have one entry per data unit in DataList,
        /// otherwise one per selected numeric item.
        /// </summary>
        public static int GetLegendItemCount(CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            int nLegendCount = 0;
            if (cChartSpec.RowColSwitched)
            {
                nLegendCount = cListTableContents.DataList.Count;
            }
            else
            {
                nLegendCount = cChartSpec.NumSelection.GetSelectedCount();
            }

            return nLegendCount;
        }
        #endregion

        #region カスタム凡例項目の取得
        /// <summary>
        /// Builds the legend labels for a cross-table chart using the same category-to-list mapping
        /// as GetLegendItemCount, taking each item's Name in list order. The names go into a new
        /// list, so later changes to that list do not alter the table contents.
        /// </summary>
        public static CCustomLegendItem GetCustomLegendItem(EChartCategoryFromSpec cat, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec)
        {
            List<String> legendlabels;
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    legendlabels = new List<String>(cCrossTableContents.RowDataList.Select(p => p.Name));
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    legendlabels = new List<String>(cCrossTableContents.ColDataList.Select(p => p.Name));
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Legend labels for row-direction multi-numeric charts are the names of the
                    // numeric items that NumSelection.ExtractSelected picks out of NumDataItems,
                    // in the order it returns them.
                    legendlabels = new List<String>(cChartSpec.NumSelection.ExtractSelected(cCrossTableContents.NumDataItems).Select(p => p.Name));
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    legendlabels = new List<String>(cCrossTableContents.RowDataList.Select(p => p.Name));
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    legendlabels = new List<String>(cCrossTableContents.ColDataList.Select(p => p.Name));
                    break;
                default:
                    legendlabels = new List<String>(cCrossTableContents.RowDataList.Select(p => p.Name));
                    break;
            }
            return new CCustomLegendItem(legendlabels);
        }

        /// <summary>
        /// List-table legend labels: the data unit names when switched, otherwise the names of the
        /// selected numeric items from the list spec, matching the list overload of
        /// GetLegendItemCount.
        /// </summary>
        public static CCustomLegendItem GetCustomLegendItem(CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            List<String> legendlabels;
            if (cChartSpec.RowColSwitched)
            {
                legendlabels = new List<String>(cListTableContents.DataList.Select(p => p.Name));
            }
            else
            {
                legendlabels = new List<String>(cChartSpec.NumSelection.ExtractSelected(cListTableContents.ListSpec.NumDataItems).Select(p => p.Name));
            }
            return new CCustomLegendItem(legendlabels);
        }
        #endregion

        #region 選択コンテキストメニューに与える文字列
        #region 横棒グラフ
        /// <summary>
        /// Returns the display string of the cell under a clicked horizontal bar, for the context
        /// menu. Horizontal bars are counted from the far end, so each context index is reversed as
        /// count − index − 1 before it is used. Single-numeric charts read the first selected
        /// numeric item. Multi-numeric charts walk the selection to find the wanted numeric item
        /// and use ItemSelection for the remaining index. The result is an empty string when no
        /// branch or selected item matches.
        /// </summary>
        public static String GetDataStringOfHorBar(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int rowContext, int columnContext)
        {
            // The names are crossed: nRowCount holds the column-item count and nColumnCount the
            // row-item count, and the reversals below depend on this pairing.
            int nRowCount = cCrossTableContents.ColDataList.Count;
            int nColumnCount = cCrossTableContents.RowDataList.Count;
            int nNumCount = cCrossTableContents.NumDataItems.Count;
            int nSelectedNumCount = cChartSpec.NumSelection.GetSelectedCount();

            string value = "";

            /*
             *	縦：データ項目（行）
             *	横：データ項目（列）
             *	グラフ：数値項目
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    // Reverse the context: with 4 row items, columnContext 0 gives row index 3 and
                    // columnContext 3 gives 0.
                    int nIndex1 = nColumnCount - columnContext - 1;
                    int nIndex2 = nRowCount - rowContext - 1;
                    int nNumId1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    // The first array index ranges over row items and the second over column
                    // items, within the array of the first selected numeric item.
                    value = cCrossTableContents.StrDataValues[nNumId1][nIndex1, nIndex2];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nIndex3 = nRowCount - columnContext - 1;
                    int nIndex4 = nColumnCount - rowContext - 1;
                    int nNumId2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    // Switched: the same reversal, but each index is taken against the other count
                    // and the array indexes are swapped.
                    value = cCrossTableContents.StrDataValues[nNumId2][nIndex4, nIndex3];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    int nRow1 = nRowCount - rowContext - 1;
                    int nCol1 = nSelectedNumCount - columnContext - 1;
                    // An ItemSelection of −1 becomes the row-item count, so the read below uses
                    // the index just past the last row item.
                    int nSel1 = cChartSpec.ItemSelection;
                    if (-1 == nSel1)
                    {
                        nSel1 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }

                    int nCount = 0;
                    // Find the nCol1-th selected numeric item: i walks NumDataItems and nCount
                    // counts only the selected ones. With selection {0, 2, 3} and nCol1 = 1 the
                    // loop stops at i = 2. If nothing matches, value stays empty.
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount == nCol1)
                            {
                                value = cCrossTableContents.StrDataValues[i][nSel1, nRow1];
                                break;
                            }
                            nCount++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Switched variant: rowContext, reversed against the row-item count, gives the
                    // row index, and ItemSelection (−1 meaning the column-item count) gives the
                    // column index.
                    int nRow2 = nColumnCount - rowContext - 1;
                    int nCol2 = nSelectedNumCount - columnContext - 1;
                    int nSel2 = cChartSpec.ItemSelection;
                    if (-1 == nSel2)
                    {
                        nSel2 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int nCount2 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount2 == nCol2)
                            {
                                value = cCrossTableContents.StrDataValues[i][nRow2, nSel2];
                                break;
                            }
                            nCount2++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    // Column-direction, not switched: rowContext, reversed against the selected
                    // numeric count, picks the numeric item. columnContext, reversed against the
                    // row-item count, gives the row index, and ItemSelection fills the column
                    // index.
                    int nRow3 = nSelectedNumCount - rowContext - 1;
                    int nCol3 = nColumnCount - columnContext - 1;
                    int nSel3 = cChartSpec.ItemSelection;
                    if (-1 == nSel3)
                    {
                        nSel3 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int nCount3 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount3 == nRow3)
                            {
                                value = cCrossTableContents.StrDataValues[i][nCol3, nSel3];
                                break;
                            }
                            nCount3++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction, switched: rowContext still picks the numeric item,
                    // columnContext reversed against the column-item count gives the column index,
                    // and ItemSelection (−1 meaning the row-item count) gives the row index.
                    int nRow4 = nSelectedNumCount - rowContext - 1;
                    int nCol4 = nRowCount - columnContext - 1;
                    int nSel4 = cChartSpec.ItemSelection;
                    if (-1 == nSel4)
                    {
                        nSel4 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }

                    int nCount4 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount4 == nRow4)
                            {
                                value = cCrossTableContents.StrDataValues[i][nSel4, nCol4];
                                break;
                            }
                            nCount4++;
                        }
                    }
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 横積上げ棒グラフ
        /// <summary>
        /// Context-menu string for a horizontal stacked bar. It follows GetDataStringOfHorBar case
        /// by case, except that columnContext is used as it stands; only rowContext and, in
        /// column-direction multi-numeric charts, the selected-item position are reversed. An empty
        /// string is returned when nothing matches.
        /// </summary>
        public static String GetDataStringOfHorStack(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int rowContext, int columnContext)
        {
            int nRowCount = cCrossTableContents.ColDataList.Count;
            int nColumnCount = cCrossTableContents.RowDataList.Count;
            int nNumCount = cCrossTableContents.NumDataItems.Count;
            int nSelectedNumCount = cChartSpec.NumSelection.GetSelectedCount();

            string value = "";

            /*
             *	縦：データ項目（行）
             *	横：数値項目
             *	グラフ：データ項目（列）
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    // columnContext is taken directly here, where the plain horizontal bar
                    // reversed it against the row-item count.
                    int nIndex1 = columnContext;
                    int nIndex2 = nRowCount - rowContext - 1;
                    int nNumId1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    value = cCrossTableContents.StrDataValues[nNumId1][nIndex1, nIndex2];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nIndex3 = columnContext;
                    int nIndex4 = nColumnCount - rowContext - 1;
                    int nNumId2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    value = cCrossTableContents.StrDataValues[nNumId2][nIndex4, nIndex3];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    int nRow1 = nRowCount - rowContext - 1;
                    // In the row-direction multi-numeric case columnContext is the position among
                    // selected numeric items with no reversal; rowContext is still reversed
                    // against the column-item count.
                    int nCol1 = columnContext;
                    int nSel1 = cChartSpec.ItemSelection;
                    if (-1 == nSel1)
                    {
                        nSel1 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }

                    int nCount = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount == nCol1)
                            {
                                value = cCrossTableContents.StrDataValues[i][nSel1, nRow1];
                                break;
                            }
                            nCount++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int nRow2 = nColumnCount - rowContext - 1;
                    int nCol2 = columnContext;
                    int nSel2 = cChartSpec.ItemSelection;
                    if (-1 == nSel2)
                    {
                        nSel2 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int nCount2 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount2 == nCol2)
                            {
                                value = cCrossTableContents.StrDataValues[i][nRow2, nSel2];
                                break;
                            }
                            nCount2++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    // Column-direction cases: rowContext, reversed against the selected count,
                    // picks the numeric item, and columnContext is a direct index.
                    int nRow3 = nSelectedNumCount - rowContext - 1;
                    int nCol3 = columnContext;
                    int nSel3 = cChartSpec.ItemSelection;
                    if (-1 == nSel3)
                    {
                        nSel3 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int nCount3 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount3 == nRow3)
                            {
                                value = cCrossTableContents.StrDataValues[i][nCol3, nSel3];
                                break;
                            }
                            nCount3++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int nRow4 = nSelectedNumCount - rowContext - 1;
                    int nCol4 = columnContext;
                    int nSel4 = cChartSpec.ItemSelection;
                    if (-1 == nSel4)
                    {
                        nSel4 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }

                    int nCount4 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (nCount4 == nRow4)
                            {
                                value = cCrossTableContents.StrDataValues[i][nSel4, nCol4];
                                break;
                            }
                            nCount4++;
                        }
                    }
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 縦棒グラフ
        /// <summary>
        /// Context-menu string for a vertical bar. No index is reversed; RowColSwitched, not the
        /// category, decides how indexes are swapped. Single-numeric charts read the first selected
        /// numeric item. Row-direction multi-numeric charts pick the numeric item with
        /// columnContext; column-direction ones pick it with rowContext. ItemSelection supplies the
        /// remaining index.
        /// </summary>
        public static String GetDataStringOfVerBar(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int rowContext, int columnContext)
        {
            int nRowCount = cCrossTableContents.ColDataList.Count;
            int nColumnCount = cCrossTableContents.RowDataList.Count;
            int nNumCount = cCrossTableContents.NumDataItems.Count;
            int nSelectedNumCount = cChartSpec.NumSelection.GetSelectedCount();

            string value = "";

            /*
             *	縦：数値項目
             *	横：データ項目（行）
             *	グラフ：データ項目（列）
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // columnContext is the first array index and rowContext the second unless rows
                    // and columns are switched.
                    int index1 = columnContext;
                    int index2 = rowContext;
                    int selNumID = cChartSpec.NumSelection.GetSelectedNumId(0);
                    if (cChartSpec.RowColSwitched)
                    {
                        value = cCrossTableContents.StrDataValues[selNumID][index2, index1];
                    }
                    else
                    {
                        value = cCrossTableContents.StrDataValues[selNumID][index1, index2];
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int index3 = rowContext;
                    int index4 = columnContext;
                    // For row-direction multi-numeric charts the −1 replacement depends on
                    // RowColSwitched: the column-item count when switched, the row-item count
                    // otherwise.
                    int selectionitem = cChartSpec.ItemSelection;
                    if (-1 == selectionitem)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            selectionitem = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            selectionitem = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }

                    // columnContext (index4) is the position among selected numeric items; for
                    // selection {1, 4} and columnContext 1, numeric item 4 is read.
                    int count = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count == index4)
                            {
                                // Switched puts rowContext first and the item selection second;
                                // not switched reverses that order.
                                if (cChartSpec.RowColSwitched)
                                {
                                    value = cCrossTableContents.StrDataValues[i][index3, selectionitem];
                                }
                                else
                                {
                                    value = cCrossTableContents.StrDataValues[i][selectionitem, index3];
                                }
                                break;
                            }
                            count++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int index5 = rowContext;
                    int index6 = columnContext;
                    // Column-direction mirror: rowContext picks the numeric item and columnContext
                    // is the data index. A −1 item selection becomes the row-item count when
                    // switched and the column-item count otherwise.
                    int selectionitem2 = cChartSpec.ItemSelection;
                    if (-1 == selectionitem2)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            selectionitem2 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            selectionitem2 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }

                    int count2 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count2 == index5)
                            {
                                if (cChartSpec.RowColSwitched)
                                {
                                    value = cCrossTableContents.StrDataValues[i][selectionitem2, index6];
                                }
                                else
                                {
                                    value = cCrossTableContents.StrDataValues[i][index6, selectionitem2];
                                }
                                break;
                            }
                            count2++;
                        }
                    }
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 円グラフ
        /// <summary>
        /// Context-menu string for a single pie. ChartSwitchSelection says which pie is shown and
        /// rowContext is the slice. In single-numeric charts rowContext and ChartSwitchSelection
        /// form the cell. In row-direction multi-numeric charts each slice is a selected numeric
        /// item. In column-direction multi-numeric charts ChartSwitchSelection picks the numeric
        /// item and rowContext is a data index.
        /// </summary>
        public static String GetDataStringOfPie(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int rowContext, int columnContext)
        {
            int nRowCount = cCrossTableContents.ColDataList.Count;
            int nColumnCount = cCrossTableContents.RowDataList.Count;
            int nNumCount = cCrossTableContents.NumDataItems.Count;

            cChartSpec.NumSelection.GetSelectedCount();
            // ChartSwitchSelection is read once and used as an index of the shown pie in every
            // branch below.
            int chartSwitch = cChartSpec.ChartSwitchSelection;
            int Item = cChartSpec.ItemSelection;

            string value = "";

            /*
             *	縦：1値時に選択される値（行 or 列）
             *	横：系列（行 or 列） or 1値時に選択される値（行 or 列）
             *	グラフ：数値項目
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Slice index first and pie index second, or the reverse when switched:
                    // switched with chartSwitch 2 and rowContext 0 reads cell [2, 0].
                    int selNum = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int row = rowContext;
                    int col = chartSwitch;
                    if (cChartSpec.RowColSwitched)
                    {
                        row = chartSwitch;
                        col = rowContext;
                    }
                    value = cCrossTableContents.StrDataValues[selNum][row, col];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // A −1 item selection becomes the column-item count when switched and the
                    // row-item count otherwise, and is combined with the pie index the same way as
                    // in the single-numeric case.
                    if (-1 == Item)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            Item = nRowCount;	// 全体を選択した場合
                        }
                        else
                        {
                            Item = nColumnCount;	// 全体を選択した場合
                        }
                    }
                    int row3 = Item;
                    int col3 = chartSwitch;
                    if (cChartSpec.RowColSwitched)
                    {
                        row3 = chartSwitch;
                        col3 = Item;
                    }
                    // Each selected numeric item is one slice, so rowContext is compared with the
                    // count of selected items seen so far; the loop runs to the end, but only one
                    // selected item can equal rowContext.
                    int count = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count == rowContext)
                            {
                                value = cCrossTableContents.StrDataValues[i][row3, col3];
                            }
                            count++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:

                    // 数値項目がいくつかは特定できるので、列１つ分の数値が得られる

                    int row1 = rowContext;
                    // Defaults to numeric item 0 when no selected item reaches the
                    // ChartSwitchSelection-th position.
                    int selNumId = 0;

                    int count2 = 0;
                    // Turn ChartSwitchSelection, a position among selected items, into a
                    // NumDataItems index: selection {0, 3, 5} and chartSwitch 2 give 5.
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count2 == chartSwitch)
                            {
                                selNumId = i;
                                break;
                            }
                            count2++;
                        }
                    }

                    // Not switched: −1 becomes the column-item count, used as the second index
                    // with rowContext as the first.
                    if (-1 == Item)
                    {
                        Item = nRowCount;	// 全体を選択した場合
                    }

                    value = cCrossTableContents.StrDataValues[selNumId][row1, Item];

                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:

                    // 数値項目がいくつかは特定できるので、列１つ分の数値が得られる

                    int row2 = rowContext;
                    int selNumId2 = 0;

                    int count3 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count3 == chartSwitch)
                            {
                                selNumId2 = i;
                                break;
                            }
                            count3++;
                        }
                    }

                    // Switched: −1 becomes the row-item count, used as the first index with
                    // rowContext as the second.
                    if (-1 == Item)
                    {
                        Item = nColumnCount;	// 全体を選択した場合
                    }

                    value = cCrossTableContents.StrDataValues[selNumId2][Item, row2];
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 円グラフ(複数)
        /// <summary>
        /// Context-menu string when several pies are drawn at once: columnContext says which pie
        /// was clicked, where the single-pie version used ChartSwitchSelection, and rowContext is
        /// the slice. In column-direction multi-numeric charts columnContext picks the numeric item
        /// for the whole pie.
        /// </summary>
        public static String GetDataStringOfPies(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int rowContext, int columnContext)
        {
            int nRowCount = cCrossTableContents.ColDataList.Count;
            int nColumnCount = cCrossTableContents.RowDataList.Count;
            int nNumCount = cCrossTableContents.NumDataItems.Count;

            cChartSpec.NumSelection.GetSelectedCount();
            int Item = cChartSpec.ItemSelection;

            string value = "";

            /*
             *	縦：１値時に選択される値（行 or 列）
             *	横：系列（行 or 列） or 1値時に選択される値（行 or 列）
             *	グラフ：数値項目
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Single-numeric: slice and pie indexes form the cell, swapped when rows and
                    // columns are switched.
                    int selNumId = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int row = rowContext;
                    int col = columnContext;
                    if (cChartSpec.RowColSwitched)
                    {
                        value = cCrossTableContents.StrDataValues[selNumId][col, row];
                    }
                    else
                    {
                        value = cCrossTableContents.StrDataValues[selNumId][row, col];
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    if (-1 == Item)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            Item = nRowCount;	// 全体を選択した場合
                        }
                        else
                        {
                            Item = nColumnCount;	// 全体を選択した場合
                        }
                    }
                    int row3 = Item;
                    // columnContext takes the place of the pie index; switched moves it to the
                    // first array index and puts the item selection second.
                    int col3 = columnContext;
                    if (cChartSpec.RowColSwitched)
                    {
                        row3 = columnContext;
                        col3 = Item;
                    }
                    // rowContext is the slice, that is, the position among selected numeric items;
                    // the loop has no break, but only one selected item can match.
                    int count = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count == rowContext)
                            {
                                value = cCrossTableContents.StrDataValues[i][row3, col3];
                            }
                            count++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int row1 = rowContext;
                    int col1 = columnContext;
                    int selNumId2 = 0;

                    // columnContext, a position among selected numeric items, becomes the
                    // NumDataItems index for this pie; it stays 0 if nothing matches.
                    int count2 = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count2 == col1)
                            {
                                selNumId2 = i;
                                break;
                            }
                            count2++;
                        }
                    }

                    // For this case a −1 item selection becomes the row-item count when switched
                    // and the column-item count otherwise.
                    if (-1 == Item)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            Item = nColumnCount;	// 全体を選択した場合
                        }
                        else
                        {
                            Item = nRowCount;	// 全体を選択した場合
                        }
                    }

                    // Switched reads [item, slice], not switched reads [slice, item].
                    if (cChartSpec.RowColSwitched)
                    {
                        value = cCrossTableContents.StrDataValues[selNumId2][Item, row1];
                    }
                    else
                    {
                        value = cCrossTableContents.StrDataValues[selNumId2][row1, Item];
                    }
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 棒線グラフ
        /// <summary>
        /// Context-menu string for a bar-line chart, found from item names rather than positions.
        /// RowItemName and ColumnItemName are looked up in the row and column lists; if both miss,
        /// the lookup is repeated with the names crossed. If one side is still missing, the other
        /// name is looked up among the numeric items. The category then decides which indexes come
        /// from the names and which from ItemSelection.
        /// </summary>
        public static String GetDataStringOfBarLine(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, String RowItemName, String ColumnItemName)
        {
            int nRowID = -1;
            int nColumnID = -1;

            // The first item whose Name matches wins, so duplicate names always resolve to the
            // earliest index.
            for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
            {
                if (RowItemName == cCrossTableContents.RowDataList[i].Name)
                {
                    nRowID = i;
                    break;
                }
            }
            for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
            {
                if (ColumnItemName == cCrossTableContents.ColDataList[i].Name)
                {
                    nColumnID = i;
                    break;
                }
            }
            //　データ項目が軸として表示されていない場合
            if (-1 == nRowID && -1 == nColumnID)
            {
                // Neither name was found in its own list: retry with ColumnItemName among row
                // items and RowItemName among column items.
                for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
                {
                    if (ColumnItemName == cCrossTableContents.RowDataList[i].Name)
                    {
                        nRowID = i;
                        break;
                    }
                }
                for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.ColDataList[i].Name)
                    {
                        nColumnID = i;
                        break;
                    }
                }
            }

            int nNumIndex = -1;
            //　一方が数値項目だった場合
            if (-1 == nRowID || -1 == nColumnID)
            {
                // One side is not a data item, so it should be a numeric item: RowItemName is
                // tried first, then ColumnItemName. Example: RowItemName is a numeric item name at
                // index 1 and ColumnItemName is column item 3, so nRowID = −1, nColumnID = 3 and
                // nNumIndex = 1.
                for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.NumDataItems[i].Name)
                    {
                        nNumIndex = i;
                        break;
                    }
                }
                if (-1 == nNumIndex)
                {
                    for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                    {
                        if (ColumnItemName == cCrossTableContents.NumDataItems[i].Name)
                        {
                            nNumIndex = i;
                            break;
                        }
                    }
                }
            }

            string value = "";
            /*
             *	縦：数値項目
             *	横：各行
             *	グラフ：各列
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Single-numeric charts ignore nNumIndex and read the first selected numeric
                    // item at the resolved row and column.
                    int nNumID1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    value = cCrossTableContents.StrDataValues[nNumID1][nRowID, nColumnID];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Row-direction multi-numeric: ItemSelection replaces the column index when
                    // switched and the row index otherwise. Continuing the example, not switched
                    // with ItemSelection 0, the read is StrDataValues[1][0, 3].
                    if (cChartSpec.RowColSwitched)
                    {
                        nColumnID = cChartSpec.ItemSelection;
                        if (-1 == nColumnID)
                        {
                            nColumnID = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    else
                    {
                        nRowID = cChartSpec.ItemSelection;
                        if (-1 == nRowID)
                        {
                            nRowID = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    value = cCrossTableContents.StrDataValues[nNumIndex][nRowID, nColumnID];

                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction multi-numeric: the mirror of the block above, with
                    // ItemSelection replacing the row index when switched and the column index
                    // otherwise.
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowID = cChartSpec.ItemSelection;
                        if (-1 == nRowID)
                        {
                            nRowID = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    else
                    {
                        nColumnID = cChartSpec.ItemSelection;
                        if (-1 == nColumnID)
                        {
                            nColumnID = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    value = cCrossTableContents.StrDataValues[nNumIndex][nRowID, nColumnID];
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region パレート図
        /// <summary>
        /// Context-menu string for a Pareto chart. It uses the same name-to-index lookup as
        /// GetDataStringOfBarLine, including the crossed retry and the numeric fallback. In
        /// multi-numeric charts the chart selection settings replace the name-derived indexes.
        /// </summary>
        public static String GetDataStringOfPareto(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, String RowItemName, String ColumnItemName)
        {
            int nRowID = -1;
            int nColumnID = -1;

            for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
            {
                if (RowItemName == cCrossTableContents.RowDataList[i].Name)
                {
                    nRowID = i;
                    break;
                }
            }
            for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
            {
                if (ColumnItemName == cCrossTableContents.ColDataList[i].Name)
                {
                    nColumnID = i;
                    break;
                }
            }
            //　データ項目が軸として表示されていない場合
            if (-1 == nRowID && -1 == nColumnID)
            {
                for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
                {
                    if (ColumnItemName == cCrossTableContents.RowDataList[i].Name)
                    {
                        nRowID = i;
                        break;
                    }
                }
                for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.ColDataList[i].Name)
                    {
                        nColumnID = i;
                        break;
                    }
                }
            }

            int nNumIndex = -1;
            //　一方が数値項目だった場合
            if (-1 == nRowID || -1 == nColumnID)
            {
                for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.NumDataItems[i].Name)
                    {
                        nNumIndex = i;
                        break;
                    }
                }
                if (-1 == nNumIndex)
                {
                    for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                    {
                        if (ColumnItemName == cCrossTableContents.NumDataItems[i].Name)
                        {
                            nNumIndex = i;
                            break;
                        }
                    }
                }
            }

            string value = "";
            /*
             *	縦：数値項目
             *	横：各行
             *	グラフ：各列
             */
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Single-numeric: the first selected numeric item at the row and column
                    // resolved from the names.
                    int nNumID1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    value = cCrossTableContents.StrDataValues[nNumID1][nRowID, nColumnID];
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Row-direction multi-numeric: ChartSwitchSelection and ItemSelection replace
                    // both indexes, and their order swaps with RowColSwitched. Only a −1
                    // ItemSelection is replaced by a count.
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowID = cChartSpec.ChartSwitchSelection;
                        nColumnID = cChartSpec.ItemSelection;
                        if (-1 == nColumnID)
                        {
                            nColumnID = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    else
                    {
                        nColumnID = cChartSpec.ChartSwitchSelection;
                        nRowID = cChartSpec.ItemSelection;
                        if (-1 == nRowID)
                        {
                            nRowID = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    value = cCrossTableContents.StrDataValues[nNumIndex][nRowID, nColumnID];

                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction multi-numeric: ChartSwitchSelection is a position among
                    // selected numeric items and is turned into the NumDataItems index here,
                    // overriding the index found by name.
                    int nNumCount = cCrossTableContents.NumDataItems.Count;
                    int index = cChartSpec.ChartSwitchSelection;

                    int count = 0;
                    for (int i = 0; i < nNumCount; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (count == index)
                            {
                                nNumIndex = i;
                                break;
                            }
                            count++;
                        }
                    }

                    // ItemSelection then supplies the row index when switched and the column index
                    // otherwise; the other index stays as resolved from the names.
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowID = cChartSpec.ItemSelection;
                        if (-1 == nRowID)
                        {
                            nRowID = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    else
                    {
                        nColumnID = cChartSpec.ItemSelection;
                        if (-1 == nColumnID)
                        {
                            nColumnID = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    value = cCrossTableContents.StrDataValues[nNumIndex][nRowID, nColumnID];
                    break;
                default:
                    break;
            }
            return value;
        }
        #endregion
        #region 棒グラフ
        /// <summary>
        /// Context-menu string for a bar chart over a list table, where each record is one data
        /// unit with a string value per numeric item. One context index picks the record and the
        /// other the position among selected numeric items. fBarHorizontal reverses both against
        /// their counts, because horizontal bars are counted from the far end. The result is an
        /// empty string if no selected item matches.
        /// </summary>
        public static String GetDataStringOfBar(CListTableContents cListTableContents, CChartSpec cChartSpec, int rowContext, int columnContext, bool fBarHorizontal)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            int numCount = cChartSpec.NumSelection.GetSelectedCount();

            string value = "";
            // Switched: columnContext picks the record and rowContext the selected numeric item.
            if (cChartSpec.RowColSwitched)
            {
                int nIndex1 = columnContext;
                int nIndex2 = rowContext;
                // Horizontal reversal: with 5 records and 3 selected items, columnContext 0 and
                // rowContext 0 become record 4 and the third selected item.
                if (fBarHorizontal)
                {
                    nIndex1 = nRowCount - columnContext - 1;
                    nIndex2 = numCount - rowContext - 1;
                }
                int count = 0;
                // The loop has no break, but only one selected item can sit at position nIndex2;
                // StrDataValues is indexed by the NumDataItems position num, not by the selected
                // position.
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == nIndex2)
                        {
                            value = record[nIndex1].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            else
            {
                // Not switched: columnContext picks the selected numeric item and rowContext the
                // record, each reversed against its own count for horizontal bars.
                int nIndex1 = columnContext;
                int nIndex2 = rowContext;
                if (fBarHorizontal)
                {
                    nIndex1 = numCount - columnContext - 1;
                    nIndex2 = nRowCount - rowContext - 1;
                }
                int count = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == nIndex1)
                        {
                            value = record[nIndex2].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            return value;
        }
        #endregion
        #region 横３Ｄ棒グラフ
        /// <summary>
        /// Context-menu string for a horizontal 3D bar over a list table. It works like
        /// GetDataStringOfBar with fBarHorizontal, except that only the rowContext side is
        /// reversed; columnContext is used as it stands in both branches.
        /// </summary>
        public static String GetDataStringOfHor3D(CListTableContents cListTableContents, CChartSpec cChartSpec, int rowContext, int columnContext)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            int numCount = cChartSpec.NumSelection.GetSelectedCount();

            string value = "";
            if (cChartSpec.RowColSwitched)
            {
                int nIndex1 = columnContext;
                // Switched: columnContext is the record and rowContext, reversed against the
                // selected count, is the numeric position; with 3 selected, rowContext 0 picks the
                // third one.
                int nIndex2 = numCount - rowContext - 1;
                int count = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == nIndex2)
                        {
                            value = record[nIndex1].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            else
            {
                int nIndex1 = columnContext;
                // Not switched: columnContext is the selected numeric position and rowContext,
                // reversed against the record count, is the record.
                int nIndex2 = nRowCount - rowContext - 1;
                int count = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == nIndex1)
                        {
                            value = record[nIndex2].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            return value;
        }
        #endregion
        #region 円グラフ
        /// <summary>
        /// Context-menu string for a list-table pie. The pie index is columnContext, or
        /// ChartSwitchSelection when fSinglePie is set, and rowContext is the slice. Switched pies
        /// hold one numeric item each with a slice per record; otherwise each pie is a record with
        /// a slice per selected numeric item.
        /// </summary>
        public static String GetDataStringOfPie(CListTableContents cListTableContents, CChartSpec cChartSpec, int rowContext, int columnContext, bool fSinglePie)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            cChartSpec.NumSelection.GetSelectedCount();

            int index2 = columnContext;
            // A single pie shows only the pie chosen by ChartSwitchSelection, so the clicked
            // column is ignored.
            if (fSinglePie)
            {
                index2 = cChartSpec.ChartSwitchSelection;
            }

            string value = "";
            int index3 = rowContext;
            // Switched: the pie index picks the selected numeric item and rowContext is the
            // record.
            if (cChartSpec.RowColSwitched)
            {
                int count = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == index2)
                        {
                            value = record[index3].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            else
            {
                // Not switched: rowContext is the selected numeric position and the pie index is
                // the record.
                int count = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        if (count == index3)
                        {
                            value = record[index2].StrDataValues[num];
                        }
                        count++;
                    }
                }
            }
            return value;
        }
        #endregion
        #region 棒線グラフ
        /// <summary>
        /// Context-menu string for a list-table bar-line chart: RowItemName is matched against
        /// record data unit names and ColumnItemName against numeric item names, with a crossed
        /// retry when both miss. The numeric index found is a NumDataItems position, not a position
        /// among selected items, and is used directly on the record's StrDataValues.
        /// </summary>
        public static String GetDataStringOfBarLine(CListTableContents cListTableContents, CChartSpec cChartSpec, String RowItemName, String ColumnItemName)
        {
            int nRowID = -1;
            int nColumnID = -1;

            for (int i = 0; i < cListTableContents.RecordDataList.Count; i++)
            {
                if (RowItemName == cListTableContents.RecordDataList[i].DataUnit.Name)
                {
                    nRowID = i;
                    break;
                }
            }
            for (int i = 0; i < cListTableContents.ListSpec.NumDataItems.Count; i++)
            {
                if (ColumnItemName == cListTableContents.ListSpec.NumDataItems[i].Name)
                {
                    nColumnID = i;
                    break;
                }
            }
            //　データ項目が軸として表示されていない場合
            if (-1 == nRowID && -1 == nColumnID)
            {
                // Neither name found in its own list: try ColumnItemName as the record name and
                // RowItemName as the numeric item name.
                for (int i = 0; i < cListTableContents.RecordDataList.Count; i++)
                {
                    if (ColumnItemName == cListTableContents.RecordDataList[i].DataUnit.Name)
                    {
                        nRowID = i;
                        break;
                    }
                }
                for (int i = 0; i < cListTableContents.ListSpec.NumDataItems.Count; i++)
                {
                    if (RowItemName == cListTableContents.ListSpec.NumDataItems[i].Name)
                    {
                        nColumnID = i;
                        break;
                    }
                }
            }
            return cListTableContents.RecordDataList[nRowID].StrDataValues[nColumnID];
        }
        #endregion
        #region パレート図
        /// <summary>
        /// Context-menu string for a list-table Pareto chart. Switched: nColumnIndex is the record
        /// and ChartSwitchSelection picks the selected numeric item. Not switched: ItemSelection is
        /// the record and nColumnIndex picks the selected numeric item. In both cases col stays 0,
        /// the first numeric item, if no selected position matches.
        /// </summary>
        public static String GetDataStringOfPareto(CListTableContents cListTableContents, CChartSpec cChartSpec, int nColumnIndex)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            cChartSpec.NumSelection.GetSelectedCount();

            int row = 0;
            int col = 0;
            if (cChartSpec.RowColSwitched)
            {
                row = nColumnIndex;
                int selectIndex = 0;
                // Turn the ChartSwitchSelection position into a NumDataItems index: selection {2,
                // 4} and ChartSwitchSelection 1 give col = 4.
                for (int i = 0; i < nNumCount; i++)
                {
                    if (cChartSpec.NumSelection.Selected(i))
                    {
                        if (selectIndex == cChartSpec.ChartSwitchSelection)
                        {
                            col = i;
                            break;
                        }
                        selectIndex++;
                    }
                }
            }
            else
            {
                // Not switched: ItemSelection is used as the record index directly, with no −1
                // replacement in this method.
                row = cChartSpec.ItemSelection;
                int selectIndex = 0;
                for (int i = 0; i < nNumCount; i++)
                {
                    if (cChartSpec.NumSelection.Selected(i))
                    {
                        if (selectIndex == nColumnIndex)
                        {
                            col = i;
                            break;
                        }
                        selectIndex++;
                    }
                }
            }
            // Record row first, then the numeric item index within that record's string values.
            return record[row].StrDataValues[col];
        }
        #endregion
        #endregion

        #region ランキング
        #region 棒線グラフ
        /// <summary>
        /// Ranking text for a cross-table bar-line chart, read from RankingTable instead of the
        /// value arrays. Names are resolved exactly as in GetDataStringOfBarLine. When one side is
        /// a numeric item, its position among the selected numeric items is also worked out. Table
        /// columns are offset by one, so column 0 is never read as a rank, and a rank text of "0"
        /// comes back as an empty string.
        /// </summary>
        public static String GetRankingStringofBarLine(CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, DataTable RankingTable, String RowItemName, String ColumnItemName)
        {
            int nRowID = -1;
            int nColumnID = -1;

            for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
            {
                if (RowItemName == cCrossTableContents.RowDataList[i].Name)
                {
                    nRowID = i;
                    break;
                }
            }
            for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
            {
                if (ColumnItemName == cCrossTableContents.ColDataList[i].Name)
                {
                    nColumnID = i;
                    break;
                }
            }
            //　データ項目が軸として表示されていない場合
            if (-1 == nRowID && -1 == nColumnID)
            {
                for (int i = 0; i < cCrossTableContents.RowDataList.Count; i++)
                {
                    if (ColumnItemName == cCrossTableContents.RowDataList[i].Name)
                    {
                        nRowID = i;
                        break;
                    }
                }
                for (int i = 0; i < cCrossTableContents.ColDataList.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.ColDataList[i].Name)
                    {
                        nColumnID = i;
                        break;
                    }
                }
            }

            int nNumIndex = -1;
            // Stays 0 when both names resolved to data items, so the multi-numeric branches then
            // read the first selected position.
            int nNumIndex2 = 0;
            //　一方が数値項目だった場合
            if (-1 == nRowID || -1 == nColumnID)
            {
                for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                {
                    if (RowItemName == cCrossTableContents.NumDataItems[i].Name)
                    {
                        nNumIndex = i;
                        break;
                    }
                }
                if (-1 == nNumIndex)
                {
                    for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                    {
                        if (ColumnItemName == cCrossTableContents.NumDataItems[i].Name)
                        {
                            nNumIndex = i;
                            break;
                        }
                    }
                }
                // Position of nNumIndex among selected items: selected items before it are
                // counted, stopping at it. Selection {0, 2, 3} with nNumIndex 3 gives 2. If
                // nNumIndex is not selected the count reaches the total selected.
                for (int i = 0; i < cCrossTableContents.NumDataItems.Count; i++)
                {
                    if (cChartSpec.NumSelection.Selected(i))
                    {
                        if (i == nNumIndex)
                        {
                            break;
                        }
                        nNumIndex2++;
                    }
                }
            }

            string value = "";
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Single-numeric: the table row comes from the row item when switched and from
                    // the column item otherwise, and the other item plus one gives the column.
                    if (cChartSpec.RowColSwitched)
                    {
                        value = RankingTable.Rows[nRowID][nColumnID + 1].ToString();
                    }
                    else
                    {
                        value = RankingTable.Rows[nColumnID][nRowID + 1].ToString();
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Row-direction multi-numeric: the table row is the resolved row or column
                    // item, and the column is the selected numeric position plus one.
                    if (cChartSpec.RowColSwitched)
                    {
                        value = RankingTable.Rows[nRowID][nNumIndex2 + 1].ToString();
                    }
                    else
                    {
                        value = RankingTable.Rows[nColumnID][nNumIndex2 + 1].ToString();
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction multi-numeric: the selected numeric position is the table
                    // row and the resolved column or row item plus one is the column.
                    if (cChartSpec.RowColSwitched)
                    {
                        value = RankingTable.Rows[nNumIndex2][nColumnID + 1].ToString();
                    }
                    else
                    {
                        value = RankingTable.Rows[nNumIndex2][nRowID + 1].ToString();
                    }
                    break;
                default:
                    break;
            }
            // A rank of "0" is shown as blank text in the menu.
            if (value == "0")
            {
                value = string.Empty;
            }
            return value;
        }
        #endregion
        #region 棒グラフ
        /// <summary>
        /// Ranking text for a list-table bar or line chart. Names are resolved as in the list
        /// version of GetDataStringOfBarLine, and the numeric item index is turned into its
        /// position among selected items to address RankingTable. Table columns are offset by one,
        /// and a rank of "0" is returned as empty text.
        /// </summary>
        public static String GetRankingStringofBarLine(CListTableContents cListTableContents, CChartSpec cChartSpec, DataTable RankingTable, String RowItemName, String ColumnItemName)
        {
            int nRowID = -1;
            int nColumnID = -1;

            for (int i = 0; i < cListTableContents.RecordDataList.Count; i++)
            {
                if (RowItemName == cListTableContents.RecordDataList[i].DataUnit.Name)
                {
                    nRowID = i;
                    break;
                }
            }
            for (int i = 0; i < cListTableContents.ListSpec.NumDataItems.Count; i++)
            {
                if (ColumnItemName == cListTableContents.ListSpec.NumDataItems[i].Name)
                {
                    nColumnID = i;
                    break;
                }
            }
            //　データ項目が軸として表示されていない場合
            if (-1 == nRowID && -1 == nColumnID)
            {
                for (int i = 0; i < cListTableContents.RecordDataList.Count; i++)
                {
                    if (ColumnItemName == cListTableContents.RecordDataList[i].DataUnit.Name)
                    {
                        nRowID = i;
                        break;
                    }
                }
                for (int i = 0; i < cListTableContents.ListSpec.NumDataItems.Count; i++)
                {
                    if (RowItemName == cListTableContents.ListSpec.NumDataItems[i].Name)
                    {
                        nColumnID = i;
                        break;
                    }
                }
            }

            // Counts selected numeric items strictly before nColumnID, so selection {0, 2, 3} and
            // nColumnID 3 give 2. If nColumnID is −1 the loop never breaks and the result is the
            // total selected count.
            int nNumIndex2 = 0;
            for (int i = 0; i < cListTableContents.ListSpec.NumDataItems.Count; i++)
            {
                if (i == nColumnID)
                {
                    break;
                }
                if (cChartSpec.NumSelection.Selected(i))
                {
                    nNumIndex2++;
                }
            }

            string value = string.Empty;
            // Switched: table row is the numeric position and column the record plus one; not
            // switched: the reverse, record as row and numeric position plus one as column.
            if (cChartSpec.RowColSwitched)
                value = RankingTable.Rows[nNumIndex2][nRowID + 1].ToString();
            else
                value = RankingTable.Rows[nRowID][nNumIndex2 + 1].ToString();
            // A rank of "0" becomes an empty string, as in the cross-table overload.
            if (value == "0")
            {
                value = string.Empty;
            }
            return value;
        }
        #endregion
        #endregion

        #region データラベル表示
        #region 表
        /// <summary>
        /// Adds one visible value label per plotted cell of a cross-table chart to chartTexts, with
        /// the given alignment and the numeric axis's value font. The collection is not cleared
        /// first, so calling twice doubles the labels. fRowColumn decides whether the outer loop
        /// index goes to Row or to Column. In multi-numeric cases only selected numeric items get
        /// labels, and their Row or Column is the running position among selected items.
        /// </summary>
        public static void ProcessValueTextForNum(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, StringAlignment VerticalAlign, StringAlignment HorizontalAlign, bool fRowColumn)
        {
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    List<CDataUnit> colDataList = cCrossTableContents.ColDataList;
                    List<CDataUnit> rowDataList = cCrossTableContents.RowDataList;
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    // Single-numeric, not switched: the outer loop runs over column items and the
                    // inner over row items; the text is the first selected numeric item's cell
                    // [row j, column i].
                    for (int i = 0; i < colDataList.Count; i++)
                    {
                        for (int j = 0; j < rowDataList.Count; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            // With fRowColumn the outer index becomes the label Row and the inner
                            // the Column; without it the two swap.
                            if (fRowColumn)
                            {
                                app.Row = i;
                                app.Column = j;
                            }
                            else
                            {
                                app.Row = j;
                                app.Column = i;
                            }
                            app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum1, j, i);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                // Single-numeric, switched: the outer loop runs over row items and the inner over
                // column items, so the cell read is [i, j] directly.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    List<CDataUnit> rowDataList2 = cCrossTableContents.RowDataList;
                    List<CDataUnit> colDataList2 = cCrossTableContents.ColDataList;
                    int nSelNum2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    for (int i = 0; i < rowDataList2.Count; i++)
                    {
                        for (int j = 0; j < colDataList2.Count; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            if (fRowColumn)
                            {
                                app.Row = i;
                                app.Column = j;
                            }
                            else
                            {
                                app.Row = j;
                                app.Column = i;
                            }
                            // If reading the string cell throws for any reason, the label falls
                            // back to the numeric cell's ToString() at the same indexes.
                            try
                            {
                                app.ItemFormatString = cCrossTableContents.StrDataValues[nSelNum2][i, j];
                            }
                            catch
                            {
                                app.ItemFormatString = cCrossTableContents.NumDataValues[nSelNum2][i, j].ToString();
                            }
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    List<CDataUnit> colDataList3 = cCrossTableContents.ColDataList;
                    List<CNumDataItem> numDataItems3 = cCrossTableContents.NumDataItems;
                    // A −1 item selection becomes the row-item count, used only by the numeric
                    // fallback; the string path reads the column totals instead.
                    int nSel3 = cChartSpec.ItemSelection;
                    if (-1 == nSel3)
                    {
                        nSel3 = cCrossTableContents.RowDataList.Count;
                    }
                    for (int i = 0; i < colDataList3.Count; i++)
                    {
                        // The selected-item counter restarts for every column item, so each
                        // column's labels are numbered 0, 1, 2… across the selected numeric items.
                        int nCount3 = 0;
                        for (int j = 0; j < numDataItems3.Count; j++)
                        {
                            if (cChartSpec.NumSelection.Selected(j))
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = i;
                                    app.Column = nCount3;
                                }
                                else
                                {
                                    app.Row = nCount3;
                                    app.Column = i;
                                }
                                try
                                {
                                    // A real item selection reads that item's cell; −1 reads the
                                    // per-column total string StrNumDataValuesColTotal for this
                                    // numeric item.
                                    if (-1 != cChartSpec.ItemSelection)
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrDataValues[j][nSel3, i];
                                    }
                                    else
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrNumDataValuesColTotal[j][i];
                                    }
                                }
                                catch
                                {
                                    app.ItemFormatString = cCrossTableContents.NumDataValues[j][nSel3, i].ToString();
                                }
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                                nCount3++;
                            }
                        }
                    }
                    break;
                // Row-switched mirror: the outer loop runs over row items, and −1 reads the
                // per-row totals StrNumDataValuesRowTotal.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    List<CDataUnit> rowDataList4 = cCrossTableContents.RowDataList;
                    List<CNumDataItem> numDataItems4 = cCrossTableContents.NumDataItems;
                    int nSel4 = cChartSpec.ItemSelection;
                    if (-1 == nSel4)
                    {
                        nSel4 = cCrossTableContents.ColDataList.Count;
                    }
                    for (int i = 0; i < rowDataList4.Count; i++)
                    {
                        int nCount4 = 0;
                        for (int j = 0; j < numDataItems4.Count; j++)
                        {
                            if (cChartSpec.NumSelection.Selected(j))
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = i;
                                    app.Column = nCount4;
                                }
                                else
                                {
                                    app.Row = nCount4;
                                    app.Column = i;
                                }
                                try
                                {
                                    if (-1 != cChartSpec.ItemSelection)
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrDataValues[j][i, nSel4];
                                    }
                                    else
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrNumDataValuesRowTotal[j][i];
                                    }
                                }
                                catch
                                {
                                    app.ItemFormatString = cCrossTableContents.NumDataValues[j][i, nSel4].ToString();
                                }
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                                nCount4++;
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    List<CNumDataItem> numDataItems5 = cCrossTableContents.NumDataItems;
                    List<CDataUnit> rowDataList5 = cCrossTableContents.RowDataList;
                    int nSel5 = cChartSpec.ItemSelection;
                    if (-1 == nSel5)
                    {
                        nSel5 = cCrossTableContents.ColDataList.Count;
                    }
                    // Column-direction: numeric items form the outer loop, and nCount5 advances
                    // once per selected numeric item after all its row labels are added.
                    int nCount5 = 0;
                    for (int j = 0; j < numDataItems5.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            for (int i = 0; i < rowDataList5.Count; i++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                // The Row/Column assignment is the reverse of the row-direction
                                // cases: with fRowColumn the selected numeric position is the Row.
                                if (fRowColumn)
                                {
                                    app.Row = nCount5;
                                    app.Column = i;
                                }
                                else
                                {
                                    app.Row = i;
                                    app.Column = nCount5;
                                }
                                try
                                {
                                    app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, j, i, nSel5);
                                    if (-1 != cChartSpec.ItemSelection)
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrDataValues[j][i, nSel5];
                                    }
                                    else
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrNumDataValuesRowTotal[j][i];
                                    }
                                }
                                catch
                                {
                                    app.ItemFormatString = cCrossTableContents.NumDataValues[j][i, nSel5].ToString();
                                }
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            nCount5++;
                        }
                    }
                    break;
                // Column-direction, switched: column items form the inner loop, −1 becomes the
                // row-item count, and totals come from StrNumDataValuesColTotal.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    List<CNumDataItem> numDataItems6 = cCrossTableContents.NumDataItems;
                    List<CDataUnit> colDataList6 = cCrossTableContents.ColDataList;
                    int nSel6 = cChartSpec.ItemSelection;
                    if (-1 == nSel6)
                    {
                        nSel6 = cCrossTableContents.RowDataList.Count;
                    }
                    int nCount6 = 0;
                    for (int j = 0; j < numDataItems6.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            for (int i = 0; i < colDataList6.Count; i++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = nCount6;
                                    app.Column = i;
                                }
                                else
                                {
                                    app.Row = i;
                                    app.Column = nCount6;
                                }
                                try
                                {
                                    if (-1 != cChartSpec.ItemSelection)
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrDataValues[j][nSel6, i];
                                    }
                                    else
                                    {
                                        app.ItemFormatString = cCrossTableContents.StrNumDataValuesColTotal[j][i];
                                    }
                                }
                                catch
                                {
                                    app.ItemFormatString = cCrossTableContents.NumDataValues[j][nSel6, i].ToString();
                                }
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            nCount6++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Same layout and looping as ProcessValueTextForNum for cross tables, but each label shows
        /// an item name instead of a value. Single-numeric charts show row item names (not
        /// switched) or column item names (switched); multi-numeric charts show the numeric item's
        /// name. The collection is appended to, not cleared.
        /// </summary>
        public static void ProcessValueTextForName(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, StringAlignment VerticalAlign, StringAlignment HorizontalAlign, bool fRowColumn)
        {
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    List<CDataUnit> colDataList = cCrossTableContents.ColDataList;
                    List<CDataUnit> rowDataList = cCrossTableContents.RowDataList;
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    for (int i = 0; i < colDataList.Count; i++)
                    {
                        for (int j = 0; j < rowDataList.Count; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            if (fRowColumn)
                            {
                                app.Row = i;
                                app.Column = j;
                            }
                            else
                            {
                                app.Row = j;
                                app.Column = i;
                            }
                            // The label text is the inner loop's row item name, so every label in
                            // one row-item position carries the same name.
                            app.ItemFormatString = cCrossTableContents.RowDataList[j].Name;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    List<CDataUnit> rowDataList2 = cCrossTableContents.RowDataList;
                    List<CDataUnit> colDataList2 = cCrossTableContents.ColDataList;
                    int nSelNum2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    for (int i = 0; i < rowDataList2.Count; i++)
                    {
                        for (int j = 0; j < colDataList2.Count; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            if (fRowColumn)
                            {
                                app.Row = i;
                                app.Column = j;
                            }
                            else
                            {
                                app.Row = j;
                                app.Column = i;
                            }
                            app.ItemFormatString = cCrossTableContents.ColDataList[j].Name;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    List<CDataUnit> colDataList3 = cCrossTableContents.ColDataList;
                    List<CNumDataItem> numDataItems3 = cCrossTableContents.NumDataItems;
                    int nSel3 = cChartSpec.ItemSelection;
                    if (-1 == nSel3)
                    {
                        nSel3 = cCrossTableContents.RowDataList.Count;
                    }
                    for (int i = 0; i < colDataList3.Count; i++)
                    {
                        int nCount3 = 0;
                        for (int j = 0; j < numDataItems3.Count; j++)
                        {
                            if (cChartSpec.NumSelection.Selected(j))
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = i;
                                    app.Column = nCount3;
                                }
                                else
                                {
                                    app.Row = nCount3;
                                    app.Column = i;
                                }
                                // Multi-numeric labels all show the name of numeric item j,
                                // repeated for each column item.
                                app.ItemFormatString = cCrossTableContents.NumDataItems[j].Name;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                                nCount3++;
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    List<CDataUnit> rowDataList4 = cCrossTableContents.RowDataList;
                    List<CNumDataItem> numDataItems4 = cCrossTableContents.NumDataItems;
                    int nSel4 = cChartSpec.ItemSelection;
                    if (-1 == nSel4)
                    {
                        nSel4 = cCrossTableContents.ColDataList.Count;
                    }
                    for (int i = 0; i < rowDataList4.Count; i++)
                    {
                        int nCount4 = 0;
                        for (int j = 0; j < numDataItems4.Count; j++)
                        {
                            if (cChartSpec.NumSelection.Selected(j))
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = i;
                                    app.Column = nCount4;
                                }
                                else
                                {
                                    app.Row = nCount4;
                                    app.Column = i;
                                }
                                app.ItemFormatString = cCrossTableContents.NumDataItems[j].Name;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                                nCount4++;
                            }
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    List<CNumDataItem> numDataItems5 = cCrossTableContents.NumDataItems;
                    List<CDataUnit> rowDataList5 = cCrossTableContents.RowDataList;
                    int nSel5 = cChartSpec.ItemSelection;
                    if (-1 == nSel5)
                    {
                        nSel5 = cCrossTableContents.ColDataList.Count;
                    }
                    // Column-direction: nCount5 moves on once per selected numeric item, so that
                    // item's labels share one Row or Column position.
                    int nCount5 = 0;
                    for (int j = 0; j < numDataItems5.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            for (int i = 0; i < rowDataList5.Count; i++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = nCount5;
                                    app.Column = i;
                                }
                                else
                                {
                                    app.Row = i;
                                    app.Column = nCount5;
                                }
                                app.ItemFormatString = cCrossTableContents.NumDataItems[j].Name;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            nCount5++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    List<CNumDataItem> numDataItems6 = cCrossTableContents.NumDataItems;
                    List<CDataUnit> colDataList6 = cCrossTableContents.ColDataList;
                    int nSel6 = cChartSpec.ItemSelection;
                    if (-1 == nSel6)
                    {
                        nSel6 = cCrossTableContents.RowDataList.Count;
                    }
                    int nCount6 = 0;
                    for (int j = 0; j < numDataItems6.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            for (int i = 0; i < colDataList6.Count; i++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = VerticalAlign;
                                app.HorizontalAlign = HorizontalAlign;
                                if (fRowColumn)
                                {
                                    app.Row = nCount6;
                                    app.Column = i;
                                }
                                else
                                {
                                    app.Row = i;
                                    app.Column = nCount6;
                                }
                                app.ItemFormatString = cCrossTableContents.NumDataItems[j].Name;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            nCount6++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region n次元表の棒グラフ　横棒グラフ　横積上げ棒グラフ　縦棒グラフ　　
        // 複合グラフ用 
        public static void ProcessValueTextForNum(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            // Nothing is added when value labels are placed Far; otherwise the labels for the
            // single pie chosen by ChartSwitchSelection are appended to chartTexts.
            if (cChartSpec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                return;
            }
            ProcessValueTextForNum(chartTexts, cCrossTableContents, cChartSpec, cat, cChartSpec.ChartSwitchSelection);
        }

        #region 選択された数値項目に対してデータラベルを表示する
        /// <summary>
        /// Fills the labels of a composite pie or doughnut chart layer by layer: layer i is
        /// labelled as pie i, as if ChartSwitchSelection were i.
        /// </summary>
        public static void ProcessValueTextForNum(CompositeChartAppearance compa, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            // The last layer is left out of the loop when it is the legend layer.
            int ChartSetTextCountAll = compa.ChartLayers.Count - (cChartSpec.Legend.Visible ? 1 : 0);
            ChartLayerCollection chartLayer = compa.ChartLayers;
            for (int i = 0; i < ChartSetTextCountAll; i++)
            {
                ChartTextCollection charttexts;
                // The cast assumes every labelled layer's ChartTypeAppearance matches the chart
                // type: PieChartAppearance for CT_2D_PIE, DoughnutChartAppearance for any other
                // type.
                if (cChartSpec.ChartType == EChartType.CT_2D_PIE)
                {
                    charttexts = ((PieChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                else
                {
                    charttexts = ((DoughnutChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                // Each layer's labels are cleared before refilling, so repeated calls replace its
                // labels; the single-collection overload above appends without clearing.
                charttexts.Clear();

                // The layer index is passed as the pie index.
                ProcessValueTextForNum(charttexts, cCrossTableContents, cChartSpec, cat, i);
            }
        }
        #endregion
        /// <summary>
        /// Builds the slice labels for one pie, identified by nChartSwitchSelectionIndex. Every
        /// label has Column 0 and a Row equal to the slice number, with vertical position from
        /// GetValueTextPosition and the value font. The category decides which list the slices come
        /// from and how ItemSelection and the pie index form the cell.
        /// </summary>
        private static void ProcessValueTextForNum(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int nChartSwitchSelectionIndex)
        {
            int nItemSelection = cChartSpec.ItemSelection;
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    // Single-numeric, not switched: one slice per row item, from the first
                    // selected numeric item.
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nRowDataCount1 = cCrossTableContents.RowDataList.Count;
                    for (int i = 0; i < nRowDataCount1; i++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.Row = i;
                        app.Column = 0;
                        app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum1, i, nChartSwitchSelectionIndex);
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        app.ItemFormatString = GetPieCartItemString(cChartSpec);
                        chartTexts.Add(app);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nSelNum2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    // Single-numeric, switched: one slice per column item, and the pie index
                    // becomes the row index of the cell.
                    int nRowDataCount2 = cCrossTableContents.ColDataList.Count;
                    for (int i = 0; i < nRowDataCount2; i++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.Row = i;
                        app.Column = 0;
                        app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum2, nChartSwitchSelectionIndex, i);
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        app.ItemFormatString = GetPieCartItemString(cChartSpec);
                        chartTexts.Add(app);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Row-direction multi-numeric: ItemSelection and the pie index form the cell
                    // and swap roles when switched. Either one at −1 becomes the row-item count
                    // (first index) or the column-item count (second index).
                    int nNumID3 = nItemSelection;
                    int nFirstItem3 = nChartSwitchSelectionIndex;
                    if (cChartSpec.RowColSwitched)
                    {
                        nNumID3 = nChartSwitchSelectionIndex;
                        nFirstItem3 = nItemSelection;
                    }
                    if (-1 == nNumID3)
                    {
                        nNumID3 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    if (-1 == nFirstItem3)
                    {
                        nFirstItem3 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int numDataCount3 = cCrossTableContents.NumDataItems.Count;
                    int rowCount3 = 0;
                    // One slice per selected numeric item; Row numbers them 0, 1, 2… in selection
                    // order, skipping unselected items.
                    for (int i = 0; i < numDataCount3; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = rowCount3++;
                            app.Column = 0;
                            app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nNumID3, nFirstItem3);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            app.ItemFormatString = GetPieCartItemString(cChartSpec);
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    // Column-direction, not switched: the pie index is a position among selected
                    // numeric items and is turned into a NumDataItems index, or 0 if none matches.
                    int nSelNum5 = 0;
                    List<CNumDataItem> numDataItem5 = cCrossTableContents.NumDataItems;
                    int numCount5 = 0;
                    for (int i = 0; i < numDataItem5.Count; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (numCount5 == nChartSwitchSelectionIndex)
                            {
                                nSelNum5 = i;
                                break;
                            }
                            numCount5++;
                        }
                    }
                    // −1 becomes the column-item count; each slice is then a row item, read at
                    // [slice, item selection].
                    if (-1 == nItemSelection)
                    {
                        nItemSelection = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    {
                        int nRowCount5 = cCrossTableContents.RowDataList.Count;
                        for (int i = 0; i < nRowCount5; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = i;
                            app.Column = 0;
                            app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum5, i, nItemSelection);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            app.ItemFormatString = GetPieCartItemString(cChartSpec);
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction, switched: same numeric lookup, but −1 becomes the row-item
                    // count, slices are column items and the cell is [item selection, slice].
                    int nSelNum6 = 0;
                    List<CNumDataItem> numDataItem6 = cCrossTableContents.NumDataItems;
                    int numCount6 = 0;
                    for (int i = 0; i < numDataItem6.Count; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (numCount6 == nChartSwitchSelectionIndex)
                            {
                                nSelNum6 = i;
                                break;
                            }
                            numCount6++;
                        }
                    }
                    if (-1 == nItemSelection)
                    {
                        nItemSelection = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    {
                        int nRowCount6 = cCrossTableContents.ColDataList.Count;
                        for (int i = 0; i < nRowCount6; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = i;
                            app.Column = 0;
                            app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum6, nItemSelection, i);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            app.ItemFormatString = GetPieCartItemString(cChartSpec);
                            chartTexts.Add(app);
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        // 複合グラフ用 
        public static void ProcessValueTextForName(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            // Name-label counterpart of the composite wrapper above: nothing is added when value
            // labels are placed Far, otherwise names for the pie chosen by ChartSwitchSelection
            // are appended.
            if (cChartSpec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                return;
            }
            ProcessValueTextForName(chartTexts, cCrossTableContents, cChartSpec, cat, cChartSpec.ChartSwitchSelection);
        }

        #region 選択された数値項目に対してデータラベルを表示する
        /// <summary>
        /// Fills name labels for every layer of a composite pie or doughnut, treating layer i as
        /// pie i. The last layer is skipped when the legend is visible, and each layer's collection
        /// is cleared first.
        /// </summary>
        public static void ProcessValueTextForName(CompositeChartAppearance compa, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            int ChartSetTextCountAll = compa.ChartLayers.Count - (cChartSpec.Legend.Visible ? 1 : 0);
            ChartLayerCollection chartLayer = compa.ChartLayers;
            for (int i = 0; i < ChartSetTextCountAll; i++)
            {
                ChartTextCollection charttexts;
                if (cChartSpec.ChartType == EChartType.CT_2D_PIE)
                {
                    charttexts = ((PieChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                else
                {
                    charttexts = ((DoughnutChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                charttexts.Clear();

                ProcessValueTextForName(charttexts, cCrossTableContents, cChartSpec, cat, i);
            }
        }
        #endregion
        /// <summary>
        /// Slice name labels for one pie, laid out like the value version: Column 0 and Row equal
        /// to the slice number. The name comes from GetProcessValueTextForName, except in the
        /// switched single-numeric case, which reads the spec's DataUnitInfo column list.
        /// </summary>
        private static void ProcessValueTextForName(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat, int nChartSwitchSelectionIndex)
        {
            int nItemSelection = cChartSpec.ItemSelection;
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nRowDataCount1 = cCrossTableContents.RowDataList.Count;
                    for (int i = 0; i < nRowDataCount1; i++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.Row = i;
                        app.Column = 0;
                        app.ItemFormatString = GetProcessValueTextForName(cCrossTableContents, nSelNum1, i, nChartSwitchSelectionIndex);
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        chartTexts.Add(app);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nSelNum2 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nRowDataCount2 = cCrossTableContents.ColDataList.Count;
                    for (int i = 0; i < nRowDataCount2; i++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.Row = i;
                        app.Column = 0;
                        // Switched single-numeric slices are named from
                        // cChartSpec.DataUnitInfo.ColumnDataList by slice index, not from the
                        // table contents.
                        app.ItemFormatString = cChartSpec.DataUnitInfo.ColumnDataList[i].Name;
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        chartTexts.Add(app);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int nNumID3 = nItemSelection;
                    int nFirstItem3 = nChartSwitchSelectionIndex;
                    if (cChartSpec.RowColSwitched)
                    {
                        nNumID3 = nChartSwitchSelectionIndex;
                        nFirstItem3 = nItemSelection;
                    }
                    if (-1 == nNumID3)
                    {
                        nNumID3 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    if (-1 == nFirstItem3)
                    {
                        nFirstItem3 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }

                    int numDataCount3 = cCrossTableContents.NumDataItems.Count;
                    int rowCount3 = 0;
                    for (int i = 0; i < numDataCount3; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = rowCount3++;
                            app.Column = 0;
                            // Multi-numeric row-direction: GetProcessValueTextForName receives the
                            // same indexes as the value path, so the slice text follows its rule
                            // on StrDataValues.Count.
                            app.ItemFormatString = GetProcessValueTextForName(cCrossTableContents, i, nNumID3, nFirstItem3);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    int nSelNum5 = 0;
                    List<CNumDataItem> numDataItem5 = cCrossTableContents.NumDataItems;
                    int numCount5 = 0;
                    for (int i = 0; i < numDataItem5.Count; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (numCount5 == nChartSwitchSelectionIndex)
                            {
                                nSelNum5 = i;
                                break;
                            }
                            numCount5++;
                        }
                    }
                    if (-1 == nItemSelection)
                    {
                        nItemSelection = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    {
                        int nRowCount5 = cCrossTableContents.RowDataList.Count;
                        for (int i = 0; i < nRowCount5; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = i;
                            app.Column = 0;
                            app.ItemFormatString = GetProcessValueTextForName(cCrossTableContents, nSelNum5, i, nItemSelection);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int nSelNum6 = 0;
                    List<CNumDataItem> numDataItem6 = cCrossTableContents.NumDataItems;
                    int numCount6 = 0;
                    for (int i = 0; i < numDataItem6.Count; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            if (numCount6 == nChartSwitchSelectionIndex)
                            {
                                nSelNum6 = i;
                                break;
                            }
                            numCount6++;
                        }
                    }
                    if (-1 == nItemSelection)
                    {
                        nItemSelection = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    {
                        int nRowCount6 = cCrossTableContents.ColDataList.Count;
                        for (int i = 0; i < nRowCount6; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = i;
                            app.Column = 0;
                            app.ItemFormatString = GetProcessValueTextForName(cCrossTableContents, nSelNum6, nItemSelection, i);
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                    }
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region 棒グラフ
        /// <summary>
        /// Value labels for a list-table bar chart, appended to chartTexts. Switched: the outer
        /// loop is selected numeric items and the inner is records, with Row the numeric position
        /// and Column the record. Not switched: records outer, numeric inner, with Row the record
        /// and Column the numeric position. fBarHorizontal reverses which record and numeric item
        /// supply the text, while keeping the Row and Column numbering.
        /// </summary>
        public static void ProcessValueTextForNum(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec, StringAlignment VerticalAlign, StringAlignment HorizontalAlign, bool fBarHorizontal)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            int numCount = cChartSpec.NumSelection.GetSelectedCount();

            if (cChartSpec.RowColSwitched)
            {
                int rowCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            int nStringIndex = num;
                            int selectedIndex = i;
                            if (fBarHorizontal)
                            {
                                // Horizontal: the text comes from the selected item at the
                                // mirrored position and from the mirrored record. With 3 selected
                                // items and 5 records, rowCount 0 and i 0 read the third selected
                                // item of record 4.
                                nStringIndex = cChartSpec.NumSelection.GetSelectedNumId(numCount - rowCount - 1);
                                selectedIndex = nRowCount - i - 1;
                            }
                            // GetProcessValueTextForNum uses the record's string value when the
                            // index is within its StrDataValues and the numeric value otherwise.
                            app.ItemFormatString = GetProcessValueTextForNum(record[selectedIndex], nStringIndex);
                            app.Row = rowCount;
                            app.Column = i;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                        rowCount++;
                    }
                }
            }
            else
            {
                // Not switched: rowCount restarts for each record and counts the selected numeric
                // items placed so far.
                for (int i = 0; i < nRowCount; i++)
                {
                    int rowCount = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            int nStringIndex = num;	// データの方
                            int selectedIndex = i;	// 文字の方
                            if (fBarHorizontal)
                            {
                                nStringIndex = cChartSpec.NumSelection.GetSelectedNumId(numCount - rowCount - 1);
                                selectedIndex = nRowCount - i - 1;
                            }
                            app.ItemFormatString = GetProcessValueTextForNum(record[selectedIndex], nStringIndex);
                            app.Row = i;
                            app.Column = rowCount;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                            rowCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Name labels for a list-table bar chart, with the same loop order and Row/Column
        /// numbering as the value version. Switched labels show the record's data unit name; not
        /// switched labels show the numeric item name from DataUnitInfo.NumericDataList. Horizontal
        /// charts mirror the record or numeric item in the same way as the value version.
        /// </summary>
        public static void ProcessValueTextForName(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec, StringAlignment VerticalAlign, StringAlignment HorizontalAlign, bool fBarHorizontal)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            int numCount = cChartSpec.NumSelection.GetSelectedCount();

            if (cChartSpec.RowColSwitched)
            {
                int rowCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            int selectedIndex = i;
                            if (fBarHorizontal)
                            {
                                int selectedSelNumID = cChartSpec.NumSelection.GetSelectedNumId(numCount - rowCount - 1);
                                selectedIndex = nRowCount - i - 1;
                            }
                            // Every label in a switched chart carries its record's name, with the
                            // mirrored record for horizontal bars.
                            app.ItemFormatString = record[selectedIndex].DataUnit.Name;
                            app.Row = rowCount;
                            app.Column = i;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                        rowCount++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    int rowCount = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = VerticalAlign;
                            app.HorizontalAlign = HorizontalAlign;
                            int selectedNumberID = num;	// データの方
                            if (fBarHorizontal)
                            {
                                selectedNumberID = cChartSpec.NumSelection.GetSelectedNumId(numCount - rowCount - 1);
                            }
                            // selectedNumberID is a NumDataItems position, used directly as an
                            // index into the spec's NumericDataList.
                            app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[selectedNumberID].Name;
                            app.Row = i;
                            app.Column = rowCount;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                            rowCount++;
                        }
                    }
                }
            }
        }
        #endregion

        #region 円グラフ
        // 複合グラフ用 
        public static void ProcessValueTextForNum(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            // Nothing is added when value labels are placed Far. Otherwise one label per slice of
            // the pie chosen by ChartSwitchSelection is appended, with Column 0 and Row equal to
            // the slice number.
            if (cChartSpec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                return;
            }

            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int chartSwitch = cChartSpec.ChartSwitchSelection;

            if (cChartSpec.RowColSwitched)
            {
                // Switched: ChartSwitchSelection is a position among selected numeric items and is
                // turned into a NumDataItems index (0 if no match); each record is then a slice.
                int nSelNum = 0;
                List<CNumDataItem> cNumDataItem = cListTableContents.ListSpec.NumDataItems;
                int numCount = 0;
                for (int i = 0; i < cNumDataItem.Count; i++)
                {
                    if (cChartSpec.NumSelection.Selected(i))
                    {
                        if (numCount == chartSwitch)
                        {
                            nSelNum = i;
                            break;
                        }
                        numCount++;
                    }
                }
                int nRowCount = record.Count;
                for (int i = 0; i < nRowCount; i++)
                {
                    ChartTextAppearance app = new ChartTextAppearance();
                    app.Visible = true;
                    app.VerticalAlign = cChartSpec.GetValueTextPosition();
                    app.ItemFormatString = GetProcessValueTextForNum(record[i], nSelNum);
                    app.Row = i;
                    app.Column = 0;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    app.ItemFormatString = GetPieCartItemString(cChartSpec);
                    chartTexts.Add(app);
                }
            }
            else
            {
                // Not switched: ChartSwitchSelection is used directly as the record index, and
                // each selected numeric item of that record is a slice.
                int row = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.ItemFormatString = GetProcessValueTextForNum(record[chartSwitch], num);
                        app.Row = row;
                        app.Column = 0;
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        app.ItemFormatString = GetPieCartItemString(cChartSpec);
                        chartTexts.Add(app);
                        row++;
                    }
                }
            }
        }

        #region 選択された数値項目に対してデータラベルを表示する
        /// <summary>
        /// Composite list pie: layer i plays the role of ChartSwitchSelection, and the last (legend)
        /// layer is skipped as in the cross-table version.
        /// </summary>
        public static void ProcessValueTextForNum(CompositeChartAppearance compa, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            // Layer i uses i where the single-pie method used ChartSwitchSelection: as a selected
            // numeric position when switched, and as a record index otherwise.
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int ChartSetTextCountAll = compa.ChartLayers.Count - (cChartSpec.Legend.Visible ? 1 : 0);
            ChartLayerCollection chartLayer = compa.ChartLayers;
            for (int i = 0; i < ChartSetTextCountAll; i++)
            {
                ChartTextCollection charttexts;
                if (cChartSpec.ChartType == EChartType.CT_2D_PIE)
                {
                    charttexts = ((PieChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                else
                {
                    charttexts = ((DoughnutChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                // Each layer's labels are cleared before they are rebuilt.
                charttexts.Clear();
                if (cChartSpec.RowColSwitched)
                {
                    int nSelNum = 0;
                    List<CNumDataItem> cNumDataItemNum = cListTableContents.ListSpec.NumDataItems;
                    int numCount = 0;
                    for (int j = 0; j < cNumDataItemNum.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            // Turn layer index i into a NumDataItems index among selected items:
                            // selection {1, 3} and layer 1 give nSelNum 3.
                            if (numCount == i)
                            {
                                nSelNum = j;
                                break;
                            }
                            numCount++;
                        }
                    }
                    int nRowCount = record.Count;
                    for (int j = 0; j < nRowCount; j++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        app.ItemFormatString = GetProcessValueTextForNum(record[j], nSelNum);
                        app.Row = j;
                        app.Column = 0;
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        app.ItemFormatString = GetPieCartItemString(cChartSpec);
                        charttexts.Add(app);
                    }
                }
                else
                {
                    int row = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            // Not switched: layer i is the record whose selected numeric values
                            // become the slices.
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);
                            app.Row = row;
                            app.Column = 0;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            app.ItemFormatString = GetPieCartItemString(cChartSpec);
                            charttexts.Add(app);
                            row++;
                        }
                    }
                }
            }
        }
        #endregion

        // 複合グラフ用 
        public static void ProcessValueTextForName(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            // Nothing is added when value labels are placed Far. Otherwise name labels for the
            // chosen pie are appended, one per slice with Column 0.
            if (cChartSpec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                return;
            }

            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int chartSwitch = cChartSpec.ChartSwitchSelection;

            if (cChartSpec.RowColSwitched)
            {
                List<CNumDataItem> cNumDataItemNum = cListTableContents.ListSpec.NumDataItems;
                int numCount = 0;
                for (int i = 0; i < cNumDataItemNum.Count; i++)
                {
                    if (cChartSpec.NumSelection.Selected(i))
                    {
                        if (numCount == chartSwitch)
                        {
                            break;
                        }
                        numCount++;
                    }
                }
                int nRowCount = record.Count;
                for (int i = 0; i < nRowCount; i++)
                {
                    ChartTextAppearance app = new ChartTextAppearance();
                    app.Visible = true;
                    app.VerticalAlign = cChartSpec.GetValueTextPosition();
                    // Switched slices are named from the spec's DataUnitInfo.ColumnDataList by
                    // record index, so that list must have at least as many entries as there are
                    // records.
                    app.ItemFormatString = cChartSpec.DataUnitInfo.ColumnDataList[i].Name;
                    app.Row = i;
                    app.Column = 0;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    chartTexts.Add(app);
                }
            }
            else
            {
                int row = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        // Not switched slices are named by numeric item, indexing NumericDataList
                        // with the NumDataItems position.
                        app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[num].Name;
                        app.Row = row;
                        app.Column = 0;
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        chartTexts.Add(app);
                        row++;
                    }
                }
            }
        }

        #region 選択された数値項目に対してデータラベルを表示する
        public static void ProcessValueTextForName(CompositeChartAppearance compa, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            // Name labels for every layer of a composite list-table pie, with the layer index as
            // the pie index. The last layer is skipped when the legend is visible, and each
            // layer's collection is cleared first.
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int ChartSetTextCountAll = compa.ChartLayers.Count - (cChartSpec.Legend.Visible ? 1 : 0);
            ChartLayerCollection chartLayer = compa.ChartLayers;
            for (int i = 0; i < ChartSetTextCountAll; i++)
            {
                ChartTextCollection charttexts;
                if (cChartSpec.ChartType == EChartType.CT_2D_PIE)
                {
                    charttexts = ((PieChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                else
                {
                    charttexts = ((DoughnutChartAppearance)chartLayer[i].ChartTypeAppearance).ChartText;
                }
                charttexts.Clear();
                if (cChartSpec.RowColSwitched)
                {
                    List<CNumDataItem> cNumDataItemNum = cListTableContents.ListSpec.NumDataItems;
                    int numCount = 0;
                    for (int j = 0; j < cNumDataItemNum.Count; j++)
                    {
                        if (cChartSpec.NumSelection.Selected(j))
                        {
                            if (numCount == i)
                            {
                                break;
                            }
                            numCount++;
                        }
                    }
                    int nRowCount = record.Count;
                    for (int j = 0; j < nRowCount; j++)
                    {
                        ChartTextAppearance app = new ChartTextAppearance();
                        app.Visible = true;
                        app.VerticalAlign = cChartSpec.GetValueTextPosition();
                        // Switched slices in every layer get the same record names from
                        // DataUnitInfo.ColumnDataList.
                        app.ItemFormatString = cChartSpec.DataUnitInfo.ColumnDataList[j].Name;
                        app.Row = j;
                        app.Column = 0;
                        app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                        charttexts.Add(app);
                    }
                }
                else
                {
                    int row = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[num].Name;
                            app.Row = row;
                            app.Column = 0;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            charttexts.Add(app);
                            row++;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Label template for pie and doughnut slices, chosen by the numeric axis's ShowValueType.
        /// Rate gives a percentage with RoundDigits decimals, name gives the item label, value
        /// gives whole numbers with separators or up to five decimals, and rank gives whole numbers
        /// with separators. Any other type gives an empty string.
        /// </summary>
        public static string GetPieCartItemString(CChartSpec cChartSpec)
        {
            string ItemFormatString;
            if (cChartSpec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
            {
                String strFormat = "0";
                // RoundDigits 0 leaves "0" and RoundDigits 2 builds "0.00"; a zero or negative
                // RoundDigits adds no point.
                for (int nIndex = 1; nIndex <= cChartSpec.NumAxis.RoundDigits; nIndex++)
                {
                    if (1 == nIndex)
                    {
                        strFormat += ".";
                    }
                    strFormat = strFormat + "0";
                }
                // Example with RoundDigits 2: "<PERCENT_VALUE:#0.00;>%".
                ItemFormatString = string.Format("<PERCENT_VALUE:#{0};>%", strFormat);
            }
            else if (cChartSpec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)
            {
                // ITEM_LABEL is filled in by the chart with the slice's own label.
                ItemFormatString = "<ITEM_LABEL>";
            }
            else if (cChartSpec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE)
            {
                if (cChartSpec.NumAxis.ScaleComma)
                {
                    ItemFormatString = "<DATA_VALUE:#,0>";
                }
                else
                {
                    // Without separators, values show up to five decimals with trailing zeros
                    // dropped: 3.25 prints as 3.25 and 2.0 as 2.
                    ItemFormatString = "<DATA_VALUE:0.#####>";
                }
            }
            else if (cChartSpec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK)
            {
                // Ranks always use the whole-number, thousands-separator template, whatever
                // ScaleComma says.
                ItemFormatString = "<DATA_VALUE:#,0>";
            }
            else
            {
                ItemFormatString = string.Empty;
            }
            return ItemFormatString;
        }
        #endregion

        #region 折線グラフ
        /// <summary>
        /// Value labels for a cross-table line chart, appended to chartTexts with Near horizontal
        /// alignment and the spec's vertical position. In single-numeric charts each column-item by
        /// row-item cell gets a label. In multi-numeric charts each selected numeric item is a
        /// series with one label per point. When ScaleComma is on, the computed text is replaced by
        /// the whole-number, thousands-separator template.
        /// </summary>
        public static void ProcessValueTextForNumOfLine(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // Single-numeric: the outer loop runs over column items and the inner over row
                    // items. Row is the row item and Column the column item, swapped when
                    // switched.
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nRowDataCount1 = cCrossTableContents.ColDataList.Count;
                    int nColumnDataCount1 = cCrossTableContents.RowDataList.Count;
                    for (int i = 0; i < nRowDataCount1; i++)
                    {
                        for (int j = 0; j < nColumnDataCount1; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = j;
                            app.Column = i;
                            if (cChartSpec.RowColSwitched)
                            {
                                app.Row = i;
                                app.Column = j;
                            }

                            app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelNum1, j, i);

                            // The string.Format pass leaves the text unchanged because
                            // STR_LINE_ITEM_FORMAT is "{0}".
                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            // With ScaleComma the cell text is dropped in favour of a template the
                            // chart fills with the plotted value.
                            if (cChartSpec.NumAxis.ScaleComma)
                            {
                                app.ItemFormatString = "<DATA_VALUE:#,0>";
                            }
                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    // Row-direction multi-numeric: points are column items, or row items when
                    // switched. A −1 item selection becomes the row-item count, or the column-item
                    // count when switched.
                    int numDataCount4 = cCrossTableContents.NumDataItems.Count;
                    int nRowDataCount4 = cCrossTableContents.ColDataList.Count;
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowDataCount4 = cCrossTableContents.RowDataList.Count;
                    }

                    int nItemSelection = cChartSpec.ItemSelection;
                    if (-1 == nItemSelection)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            nItemSelection = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            nItemSelection = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    // rowCount4 is the series position among selected numeric items and becomes
                    // the label Row, with the point index as Column.
                    int rowCount4 = 0;
                    for (int i = 0; i < numDataCount4; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nRowDataCount4; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.HorizontalAlign = StringAlignment.Near;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.Row = rowCount4;
                                app.Column = j;
                                // The item selection and point index form the cell, swapped when
                                // switched: not switched with selection 2 and point 5 reads [2,
                                // 5].
                                int nTempRow5 = nItemSelection;
                                int nTempColumn5 = j;
                                if (cChartSpec.RowColSwitched)
                                {
                                    nTempRow5 = j;
                                    nTempColumn5 = nItemSelection;
                                }
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nTempRow5, nTempColumn5);

                                app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if (cChartSpec.NumAxis.ScaleComma)
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                chartTexts.Add(app);
                            }
                            rowCount4++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // Column-direction mirror: points are row items, or column items when
                    // switched, and labels use Row = point, Column = series position.
                    int numDataCount5 = cCrossTableContents.NumDataItems.Count;
                    int nRowDataCount5 = cCrossTableContents.RowDataList.Count;
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowDataCount5 = cCrossTableContents.ColDataList.Count;
                    }

                    int nItemSelection5 = cChartSpec.ItemSelection;
                    if (-1 == nItemSelection5)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            nItemSelection5 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            nItemSelection5 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    int rowCount5 = 0;
                    for (int i = 0; i < numDataCount5; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nRowDataCount5; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.HorizontalAlign = StringAlignment.Near;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.Row = j;
                                app.Column = rowCount5;
                                int nTempRow5 = j;
                                int nTempColumn5 = nItemSelection5;
                                if (cChartSpec.RowColSwitched)
                                {
                                    nTempRow5 = nItemSelection5;
                                    nTempColumn5 = j;
                                }
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nTempRow5, nTempColumn5);

                                app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if (cChartSpec.NumAxis.ScaleComma)
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                chartTexts.Add(app);
                            }
                            rowCount5++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Name labels for a cross-table line chart, using the same loops, Row/Column placement and
        /// Near alignment as ProcessValueTextForNumOfLine. Single-numeric labels show the row item
        /// name, or the column item name when switched. Multi-numeric labels show the series'
        /// numeric item name.
        /// </summary>
        public static void ProcessValueTextForNameOfLine(ChartTextCollection chartTexts, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nSelNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nRowDataCount1 = cCrossTableContents.ColDataList.Count;
                    int nColumnDataCount1 = cCrossTableContents.RowDataList.Count;
                    for (int i = 0; i < nRowDataCount1; i++)
                    {
                        for (int j = 0; j < nColumnDataCount1; j++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.Row = j;
                            app.Column = i;
                            // Switched single-numeric labels are named after the outer column
                            // item; not switched they use the inner row item.
                            if (cChartSpec.RowColSwitched)
                            {
                                app.Row = i;
                                app.Column = j;
                                app.ItemFormatString = cCrossTableContents.ColDataList[i].Name;
                            }
                            else
                            {
                                app.ItemFormatString = cCrossTableContents.RowDataList[j].Name;
                            }

                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;

                            chartTexts.Add(app);
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int numDataCount4 = cCrossTableContents.NumDataItems.Count;
                    int nRowDataCount4 = cCrossTableContents.ColDataList.Count;
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowDataCount4 = cCrossTableContents.RowDataList.Count;
                    }

                    int nItemSelection4 = cChartSpec.ItemSelection;
                    if (-1 == nItemSelection4)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            nItemSelection4 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            nItemSelection4 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                    }
                    int rowCount4 = 0;
                    for (int i = 0; i < numDataCount4; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nRowDataCount4; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.HorizontalAlign = StringAlignment.Near;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.Row = rowCount4;
                                app.Column = j;
                                // Every point of a multi-numeric series carries the same numeric
                                // item name.
                                app.ItemFormatString = cCrossTableContents.NumDataItems[i].Name;

                                app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            rowCount4++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int numDataCount5 = cCrossTableContents.NumDataItems.Count;
                    int nRowDataCount5 = cCrossTableContents.RowDataList.Count;
                    if (cChartSpec.RowColSwitched)
                    {
                        nRowDataCount5 = cCrossTableContents.ColDataList.Count;
                    }

                    int nItemSelection = cChartSpec.ItemSelection;
                    if (-1 == nItemSelection)
                    {
                        if (cChartSpec.RowColSwitched)
                        {
                            nItemSelection = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                        }
                        else
                        {
                            nItemSelection = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                        }
                    }
                    int rowCount = 0;
                    for (int i = 0; i < numDataCount5; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nRowDataCount5; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.HorizontalAlign = StringAlignment.Near;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.Row = j;
                                app.Column = rowCount;
                                app.ItemFormatString = cCrossTableContents.NumDataItems[i].Name;

                                app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                chartTexts.Add(app);
                            }
                            rowCount++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }
        #endregion

        #region 複合グラフを使った折線グラフ
        /// <summary>
        /// Value labels for a list-table line chart, appended with Near alignment. Switched: each
        /// selected numeric item is a series over the records, with Row = record and Column =
        /// series position. Not switched: each record is a series over the selected numeric items,
        /// with Row = numeric position and Column = record. ScaleComma replaces the text with the
        /// whole-number, thousands-separator template.
        /// </summary>
        public static void ProcessValueTextForNumOfLine(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            if (cChartSpec.RowColSwitched)
            {
                int numCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            // Text is the record's string value for this numeric item, or its
                            // numeric value when the string list is shorter.
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);

                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            app.Row = i;
                            app.Column = numCount;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            if (cChartSpec.NumAxis.ScaleComma)
                            {
                                app.ItemFormatString = "<DATA_VALUE:#,0>";
                            }
                            chartTexts.Add(app);
                        }
                        numCount++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    int numCount = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);

                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            // Not switched puts the numeric position in Row and the record in
                            // Column, the transpose of the switched branch.
                            app.Row = numCount;
                            app.Column = i;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            if (cChartSpec.NumAxis.ScaleComma)
                            {
                                app.ItemFormatString = "<DATA_VALUE:#,0>";
                            }
                            chartTexts.Add(app);
                            numCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Name labels for a list-table line chart with the same placement as the value version:
        /// switched labels show the record's data unit name, not switched labels show the numeric
        /// item name from DataUnitInfo.NumericDataList.
        /// </summary>
        public static void ProcessValueTextForNameOfLine(ChartTextCollection chartTexts, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            if (cChartSpec.RowColSwitched)
            {
                int numCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = record[i].DataUnit.Name;

                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            app.Row = i;
                            app.Column = numCount;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                        }
                        numCount++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    int numCount = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.HorizontalAlign = StringAlignment.Near;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[num].Name;

                            app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                            app.Row = numCount;
                            app.Column = i;
                            app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                            chartTexts.Add(app);
                            numCount++;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds the value labels for one category position nColIndex of a bar-line chart, one per
        /// series i below nLoop. Each series goes to the bar or the line collection by its
        /// BarLineSpecs entry. Bar labels use Row = nColIndex and Column = the bar count so far.
        /// Line labels use Row = the line count so far and Column = nColIndex. fSwitch says whether
        /// nColIndex is the first or the second cell index.
        /// </summary>
        private static void ProcessValueTextForNum(ChartTextCollection BarText, ChartTextCollection LineText, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, int nLoop, int nSelectedNum, int nColIndex, bool fSwitch)
        {
            int barCount = 0;
            int lineCount = 0;
            for (int i = 0; i < nLoop; i++)
            {
                ChartTextAppearance app = new ChartTextAppearance();
                app.Visible = true;
                app.VerticalAlign = cChartSpec.GetValueTextPosition();

                // Not switched reads cell [i, nColIndex]; switched reads [nColIndex, i].
                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, nSelectedNum, fSwitch ? nColIndex : i, fSwitch ? i : nColIndex);

                // The spec index wraps around, so series i and i + MAX_LEGEND_BAR_LINE_COUNT share
                // one bar/line setting.
                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                {
                    // Example with specs bar, line, bar for series 0–2 at nColIndex 4: bar labels
                    // land at (4, 0) and (4, 1), and the line label at (0, 4).
                    app.Row = nColIndex;
                    app.Column = barCount++;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    if (cChartSpec.NumAxis.ScaleComma)
                    {
                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                    }
                    BarText.Add(app);
                }
                else
                {
                    // Line labels get the "{0}" pass and Near alignment; bar labels keep the
                    // default horizontal alignment.
                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                    app.HorizontalAlign = StringAlignment.Near;
                    app.Row = lineCount++;
                    app.Column = nColIndex;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    // The thousands-separator template for lines comes from ForBarLineChart.Comma
                    // when LineNumAxisType is anything other than LNAT_SAMEASBAR, and from
                    // NumAxis.ScaleComma when it is LNAT_SAMEASBAR.
                    if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                    || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                    {
                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                    }
                    LineText.Add(app);
                }
            }
        }

        /// <summary>
        /// Name-label counterpart of the private helper above, with the same bar/line split and
        /// Row/Column placement. The text comes from GetProcessValueTextForName, and no comma
        /// template is applied.
        /// </summary>
        private static void ProcessValueTextForName(ChartTextCollection BarText, ChartTextCollection LineText, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, int nLoop, int nSelectedNum, int nColIndex, bool fSwitch)
        {
            int barCount = 0;
            int lineCount = 0;
            for (int i = 0; i < nLoop; i++)
            {
                ChartTextAppearance app = new ChartTextAppearance();
                app.Visible = true;
                app.VerticalAlign = cChartSpec.GetValueTextPosition();

                app.ItemFormatString = GetProcessValueTextForName(cCrossTableContents, nSelectedNum, fSwitch ? nColIndex : i, fSwitch ? i : nColIndex);

                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                {
                    app.Row = nColIndex;
                    app.Column = barCount++;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    BarText.Add(app);
                }
                else
                {
                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                    app.HorizontalAlign = StringAlignment.Near;
                    app.Row = lineCount++;
                    app.Column = nColIndex;
                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                    LineText.Add(app);
                }
            }
        }

        /// <summary>
        /// Value labels for a cross-table bar-line chart, split between the column chart's and the
        /// line chart's text collections. Neither collection is cleared first. Single-numeric cases
        /// call the private helper once per category position. Multi-numeric cases loop over the
        /// selected numeric items and their points inline with the same bar/line rules.
        /// </summary>
        public static void ProcessValueTextForNum(ColumnChartAppearance cca, LineChartAppearance lca, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            ChartTextCollection BarText = cca.ChartText;
            ChartTextCollection LineText = lca.ChartText;

            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    int nSelectedNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nMountLoopCount1 = cCrossTableContents.ColDataList.Count;
                    int nLoop1 = cCrossTableContents.RowDataList.Count;
                    // Not switched: one helper call per column item, each labelling every row item
                    // as a series.
                    for (int nColIndex = 0; nColIndex < nMountLoopCount1; nColIndex++)
                    {
                        ProcessValueTextForNum(BarText, LineText, cCrossTableContents, cChartSpec, nLoop1, nSelectedNum1, nColIndex, false);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nSelectedNum4 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nMountLoopCount4 = cCrossTableContents.RowDataList.Count;
                    int nLoop4 = cCrossTableContents.ColDataList.Count;
                    // Switched: one call per row item over the column items, with fSwitch so the
                    // cell indexes are swapped.
                    for (int nColIndex = 0; nColIndex < nMountLoopCount4; nColIndex++)
                    {
                        ProcessValueTextForNum(BarText, LineText, cCrossTableContents, cChartSpec, nLoop4, nSelectedNum4, nColIndex, true);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    int loopNumCount7 = cCrossTableContents.NumDataItems.Count;
                    int nLoop7 = cCrossTableContents.ColDataList.Count;
                    int nSel7 = cChartSpec.ItemSelection;
                    if (-1 == nSel7)
                    {
                        nSel7 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    // The bar and line counters move only after a whole series has been labelled,
                    // so every point of one numeric item shares one bar Column or line Row;
                    // nSeriesIndex counts all selected series and picks the spec.
                    int nBarCount7 = 0, nLineCount7 = 0, nSeriesIndex = 0;
                    for (int i = 0; i < loopNumCount7; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nLoop7; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                // Row-direction, not switched: the item selection is the first
                                // index and the point j the second.
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nSel7, j);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    // In the bar collection the point is the Row and the series
                                    // the Column; in the line collection below it is the other way
                                    // round.
                                    app.Row = j;
                                    app.Column = nBarCount7;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if (cChartSpec.NumAxis.ScaleComma)
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = nLineCount7;
                                    app.Column = j;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                    || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    LineText.Add(app);
                                }
                            }

                            // The bar/line test is repeated with the same nSeriesIndex, so it
                            // matches the branch every point of this series just took.
                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                nBarCount7++;
                            }
                            else
                            {
                                nLineCount7++;
                            }

                            nSeriesIndex++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int loopNumCount8 = cCrossTableContents.NumDataItems.Count;
                    int nLoop8 = cCrossTableContents.RowDataList.Count;
                    int nSel8 = cChartSpec.ItemSelection;
                    if (-1 == nSel8)
                    {
                        nSel8 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    int nBarCount8 = 0, nLineCount8 = 0, nSeriesIndex8 = 0;
                    for (int i = 0; i < loopNumCount8; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nLoop8; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                // Row-direction, switched: the point is the first index and the
                                // item selection, or the column-item count for −1, the second.
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, j, nSel8);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex8 % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = j;
                                    app.Column = nBarCount8;
                                    BarText.Add(app);
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if (cChartSpec.NumAxis.ScaleComma)
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = nLineCount8;
                                    app.Column = j;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                    || cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma)
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    LineText.Add(app);
                                }
                            }

                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex8 % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                nBarCount8++;
                            }
                            else
                            {
                                nLineCount8++;
                            }

                            nSeriesIndex8++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    int loopNumCount9 = cCrossTableContents.NumDataItems.Count;
                    int nLoop9 = cCrossTableContents.RowDataList.Count;
                    int nSel9 = cChartSpec.ItemSelection;
                    if (-1 == nSel9)
                    {
                        nSel9 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    int nSeriesIndex9 = 0;
                    for (int i = 0; i < loopNumCount9; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            // Column-direction: the bar/line decision is made per point j rather
                            // than per series, and the bar and line counters restart for each
                            // selected numeric item.
                            int barCount9 = 0;
                            int lineCount9 = 0;
                            for (int j = 0; j < nLoop9; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, j, nSel9);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[j % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    // Bar labels here use Row = series position and Column = the
                                    // bar count within the series; lines use Row = the line count
                                    // and Column = series position.
                                    app.Row = nSeriesIndex9;
                                    app.Column = barCount9++;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if (cChartSpec.NumAxis.ScaleComma)
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = lineCount9++;
                                    app.Column = nSeriesIndex9;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                    || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    LineText.Add(app);
                                }
                            }
                            nSeriesIndex9++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int loopNumCount10 = cCrossTableContents.NumDataItems.Count;
                    int nLoop10 = cCrossTableContents.ColDataList.Count;
                    int nSel10 = cChartSpec.ItemSelection;
                    if (-1 == nSel10)
                    {
                        nSel10 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    int nSeriesIndex10 = 0;
                    for (int i = 0; i < loopNumCount10; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            int barCount10 = 0;
                            int lineCount10 = 0;
                            for (int j = 0; j < nLoop10; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                // Column-direction, switched: the item selection (−1 meaning the
                                // row-item count) is the first index and the point the second.
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nSel10, j);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[j % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = nSeriesIndex10;
                                    app.Column = barCount10++;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if (cChartSpec.NumAxis.ScaleComma)
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = lineCount10++;
                                    app.Column = nSeriesIndex10;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                    || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                                    {
                                        app.ItemFormatString = "<DATA_VALUE:#,0>";
                                    }
                                    LineText.Add(app);
                                }
                            }
                            nSeriesIndex10++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Name-label counterpart for cross-table bar-line charts, with the same loops, bar/line
        /// split and counters as the value version. Single-numeric cases go through the private
        /// name helper. Multi-numeric labels end up showing the numeric item name from
        /// DataUnitInfo.NumericDataList, indexed by the NumDataItems position i.
        /// </summary>
        public static void ProcessValueTextForName(ColumnChartAppearance cca, LineChartAppearance lca, CCrossTableContents cCrossTableContents, CChartSpec cChartSpec, EChartCategoryFromSpec cat)
        {
            ChartTextCollection BarText = cca.ChartText;
            ChartTextCollection LineText = lca.ChartText;

            switch (cat)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    int nSelectedNum1 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nMountLoopCount1 = cCrossTableContents.ColDataList.Count;
                    int nLoop1 = cCrossTableContents.RowDataList.Count;
                    for (int nColIndex = 0; nColIndex < nMountLoopCount1; nColIndex++)
                    {
                        ProcessValueTextForName(BarText, LineText, cCrossTableContents, cChartSpec, nLoop1, nSelectedNum1, nColIndex, false);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    int nSelectedNum4 = cChartSpec.NumSelection.GetSelectedNumId(0);
                    int nMountLoopCount4 = cCrossTableContents.RowDataList.Count;
                    int nLoop4 = cCrossTableContents.ColDataList.Count;
                    for (int nColIndex = 0; nColIndex < nMountLoopCount4; nColIndex++)
                    {
                        ProcessValueTextForName(BarText, LineText, cCrossTableContents, cChartSpec, nLoop4, nSelectedNum4, nColIndex, true);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    int loopNumCount7 = cCrossTableContents.NumDataItems.Count;
                    int nLoop7 = cCrossTableContents.ColDataList.Count;
                    int nSel7 = cChartSpec.ItemSelection;
                    if (-1 == nSel7)
                    {
                        nSel7 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    int nBarCount7 = 0, nLineCount7 = 0, nSeriesIndex = 0;
                    for (int i = 0; i < loopNumCount7; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nLoop7; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nSel7, j);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = j;
                                    app.Column = nBarCount7;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    // Every point of one numeric item's series carries that item's
                                    // name, whether drawn as a bar or a line.
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = nLineCount7;
                                    app.Column = j;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    LineText.Add(app);
                                }
                            }

                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                nBarCount7++;
                            }
                            else
                            {
                                nLineCount7++;
                            }

                            nSeriesIndex++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    int loopNumCount8 = cCrossTableContents.NumDataItems.Count;
                    int nLoop8 = cCrossTableContents.RowDataList.Count;
                    int nSel8 = cChartSpec.ItemSelection;
                    if (-1 == nSel8)
                    {
                        nSel8 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    int nBarCount8 = 0, nLineCount8 = 0, nSeriesIndex8 = 0;
                    for (int i = 0; i < loopNumCount8; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            for (int j = 0; j < nLoop8; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, j, nSel8);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex8 % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = j;
                                    app.Column = nBarCount8;
                                    BarText.Add(app);
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = nLineCount8;
                                    app.Column = j;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    LineText.Add(app);
                                }
                            }

                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[nSeriesIndex8 % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                nBarCount8++;
                            }
                            else
                            {
                                nLineCount8++;
                            }

                            nSeriesIndex8++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    int loopNumCount9 = cCrossTableContents.NumDataItems.Count;
                    int nLoop9 = cCrossTableContents.RowDataList.Count;
                    int nSel9 = cChartSpec.ItemSelection;
                    if (-1 == nSel9)
                    {
                        nSel9 = cCrossTableContents.ColDataList.Count;	// 全体を選択した場合
                    }
                    int nSeriesIndex9 = 0;
                    for (int i = 0; i < loopNumCount9; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            int barCount9 = 0;
                            int lineCount9 = 0;
                            for (int j = 0; j < nLoop9; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, j, nSel9);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[j % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = nSeriesIndex9;
                                    app.Column = barCount9++;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = lineCount9++;
                                    app.Column = nSeriesIndex9;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    LineText.Add(app);
                                }
                            }
                            nSeriesIndex9++;
                        }
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    int loopNumCount10 = cCrossTableContents.NumDataItems.Count;
                    int nLoop10 = cCrossTableContents.ColDataList.Count;
                    int nSel10 = cChartSpec.ItemSelection;
                    if (-1 == nSel10)
                    {
                        nSel10 = cCrossTableContents.RowDataList.Count;	// 全体を選択した場合
                    }
                    int nSeriesIndex10 = 0;
                    for (int i = 0; i < loopNumCount10; i++)
                    {
                        if (cChartSpec.NumSelection.Selected(i))
                        {
                            int barCount10 = 0;
                            int lineCount10 = 0;
                            for (int j = 0; j < nLoop10; j++)
                            {
                                ChartTextAppearance app = new ChartTextAppearance();
                                app.Visible = true;
                                app.VerticalAlign = cChartSpec.GetValueTextPosition();
                                app.ItemFormatString = GetProcessValueTextForNum(cCrossTableContents, i, nSel10, j);

                                if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[j % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                                {
                                    app.Row = nSeriesIndex10;
                                    app.Column = barCount10++;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    BarText.Add(app);
                                }
                                else
                                {
                                    app.ItemFormatString = string.Format(STR_LINE_ITEM_FORMAT, app.ItemFormatString);

                                    app.Row = lineCount10++;
                                    app.Column = nSeriesIndex10;
                                    app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                    app.ItemFormatString = cChartSpec.DataUnitInfo.NumericDataList[i].Name;
                                    LineText.Add(app);
                                }
                            }
                            nSeriesIndex10++;
                        }
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Value labels for a list-table bar-line chart. Unlike the cross-table overload, both
        /// collections are cleared first. Switched: each selected numeric item is a category
        /// position and each record a series, with the bar/line choice by record index. Not
        /// switched: each record is a category position and the selected numeric items are the
        /// series, with the choice by series number.
        /// </summary>
        public static void ProcessValueTextForNum(ColumnChartAppearance cca, LineChartAppearance lca, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            ChartTextCollection BarText = cca.ChartText;
            ChartTextCollection LineText = lca.ChartText;
            BarText.Clear();
            LineText.Clear();
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            if (cChartSpec.RowColSwitched)
            {
                // colCount is the category position: it advances once per selected numeric item
                // and ends up as the bar Row or the line Column.
                int colCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        int barCount = 0;
                        int lineCount = 0;
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);
                            // Switched charts choose bar or line by record index i, so a record
                            // keeps the same style across every numeric item.
                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                app.Row = colCount;
                                app.Column = barCount++;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if (cChartSpec.NumAxis.ScaleComma)
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                BarText.Add(app);
                            }
                            else
                            {
                                // Line labels transpose the placement: Row is the running line
                                // count and Column the category position.
                                app.Row = lineCount++;
                                app.Column = colCount;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                LineText.Add(app);
                            }
                        }
                        colCount++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    int barCount = 0;
                    int lineCount = 0;
                    // seriesNumber counts selected numeric items within the record and picks the
                    // spec, so the first selected item is spec 0 whatever its NumDataItems
                    // position.
                    int seriesNumber = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);
                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[seriesNumber % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                app.Row = i;
                                app.Column = barCount++;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if (cChartSpec.NumAxis.ScaleComma)
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                BarText.Add(app);
                            }
                            else
                            {
                                app.Row = lineCount++;
                                app.Column = i;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                if ((cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma)
                                || (cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && cChartSpec.NumAxis.ScaleComma))
                                {
                                    app.ItemFormatString = "<DATA_VALUE:#,0>";
                                }
                                LineText.Add(app);
                            }
                            seriesNumber++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Name-label counterpart for list-table bar-line charts: it clears both collections and
        /// places labels into bar and line collections with the same loops, counters and Row/Column
        /// rules as the value version.
        /// </summary>
        public static void ProcessValueTextForName(ColumnChartAppearance cca, LineChartAppearance lca, CListTableContents cListTableContents, CChartSpec cChartSpec)
        {
            ChartTextCollection BarText = cca.ChartText;
            ChartTextCollection LineText = lca.ChartText;
            BarText.Clear();
            LineText.Clear();
            int nNumCount = cListTableContents.ListSpec.NumDataItems.Count;
            List<CListTableRecord> record = cListTableContents.RecordDataList;
            int nRowCount = record.Count;
            if (cChartSpec.RowColSwitched)
            {
                int colCount = 0;
                for (int num = 0; num < nNumCount; num++)
                {
                    if (cChartSpec.NumSelection.Selected(num))
                    {
                        int barCount = 0;
                        int lineCount = 0;
                        for (int i = 0; i < nRowCount; i++)
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);
                            // The bar/line choice follows the record index here too, matching the
                            // value labels so names and values share placement.
                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                app.Row = colCount;
                                app.Column = barCount++;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                BarText.Add(app);
                            }
                            else
                            {
                                app.Row = lineCount++;
                                app.Column = colCount;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                LineText.Add(app);
                            }
                        }
                        colCount++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < nRowCount; i++)
                {
                    int barCount = 0;
                    int lineCount = 0;
                    int seriesNumber = 0;
                    for (int num = 0; num < nNumCount; num++)
                    {
                        if (cChartSpec.NumSelection.Selected(num))
                        {
                            ChartTextAppearance app = new ChartTextAppearance();
                            app.Visible = true;
                            app.VerticalAlign = cChartSpec.GetValueTextPosition();
                            app.ItemFormatString = GetProcessValueTextForNum(record[i], num);
                            if (cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[seriesNumber % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
                            {
                                app.Row = i;
                                app.Column = barCount++;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                BarText.Add(app);
                            }
                            else
                            {
                                app.Row = lineCount++;
                                app.Column = i;
                                app.ChartTextFont = cChartSpec.NumAxis.ValueFont;
                                LineText.Add(app);
                            }
                            seriesNumber++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cell text for value labels: numeric item nIndex reads its string array when one exists
        /// at that position in StrDataValues, otherwise the numeric array's ToString(). With 3
        /// string arrays, nIndex 2 gives text and nIndex 3 gives the formatted number.
        /// </summary>
        public static String GetProcessValueTextForNum(CCrossTableContents cCrossTableContents, int nIndex, int nRowIndex, int nColumnIndex)
        {
            string strValue = string.Empty;
            if (nIndex < cCrossTableContents.StrDataValues.Count)
            {
                strValue = cCrossTableContents.StrDataValues[nIndex][nRowIndex, nColumnIndex];
            }
            else
            {
                strValue = cCrossTableContents.NumDataValues[nIndex][nRowIndex, nColumnIndex].ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Record-level version: the string value when nIndex is within the record's StrDataValues,
        /// otherwise the numeric value's ToString().
        /// </summary>
        public static String GetProcessValueTextForNum(CListTableRecord cListTableRecord, int nIndex)
        {
            string strValue = string.Empty;
            if (nIndex < cListTableRecord.StrDataValues.Count)
            {
                strValue = cListTableRecord.StrDataValues[nIndex];
            }
            else
            {
                strValue = cListTableRecord.NumDataValues[nIndex].ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Name text for a label: when nIndex is within StrDataValues the row item at nRowIndex is
        /// named, otherwise the column item at nRowIndex.
        /// </summary>
        public static String GetProcessValueTextForName(CCrossTableContents cCrossTableContents, int nIndex, int nRowIndex, int nColumnIndex)
        {
            string strValue = string.Empty;
            if (nIndex < cCrossTableContents.StrDataValues.Count)
            {
                strValue = cCrossTableContents.RowDataList[nRowIndex].Name;
            }
            else
            {
                strValue = cCrossTableContents.ColDataList[nRowIndex].Name;
            }
            return strValue;
        }
        #endregion

        /// <summary>
        /// Builds a chart subtitle from the selection. It starts from a fixed default label plus
        /// the first selected numeric item's name in parentheses. For multi-numeric categories the
        /// title is the selected item's name, or a fixed total label when ItemSelection is −1. A
        /// single chart out of several adds the name of the chart chosen by ChartSwitchSelection.
        /// Scatter and bubble charts finally keep only the item part.
        /// </summary>
        public static String GetCrossSubTitle(CCrossTableContents cCrossTableContents, CChartSpec spec)
        {
            string title = "全件";
            string itemValue = "";

            // If this numeric id is not a valid index into NumDataItems, the whole switch is
            // skipped and the title stays the default label.
            int nSelNomId = spec.NumSelection.GetSelectedNumId(0);
            if (nSelNomId < cCrossTableContents.NumDataItems.Count)
            {
                String strName = cCrossTableContents.NumDataItems[nSelNomId].Name;
                title += " (" + strName + ")";

                string wTitle = "";
                int nChartSwitch = spec.ChartSwitchSelection;
                int nItemSelection = spec.ItemSelection;
                if (-1 == nItemSelection)
                {
                    // The total label doubles as a flag: the multi-numeric branches below test for
                    // this exact text to decide whether to look up an item name.
                    itemValue = "合計";
                }

                switch (IdentChartCategory(cCrossTableContents.CrossSpec.NumDirection, spec))
                {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                        // For one chart out of several the title becomes the
                        // ChartSwitchSelection-th column item's name with the numeric name in
                        // parentheses, e.g. "C2 (Sales)".
                        if (spec.IsSingleChartOfMulti())
                        {
                            wTitle = cCrossTableContents.ColDataList[nChartSwitch].Name;
                            title = wTitle + " (" + strName + ")";
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        if (spec.IsSingleChartOfMulti())
                        {
                            wTitle = cCrossTableContents.RowDataList[nChartSwitch].Name;
                            title = wTitle + " (" + strName + ")";
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        if (itemValue != "合計")
                        {
                            // Not a total: the row item at ItemSelection names the selection.
                            itemValue = cCrossTableContents.RowDataList[nItemSelection].Name;
                        }
                        if (spec.IsSingleChartOfMulti())
                        {
                            // Single chart of several: selection name and the
                            // ChartSwitchSelection-th column item joined with " × ".
                            title = itemValue + " × " + cCrossTableContents.ColDataList[nChartSwitch].Name;
                        }
                        else
                        {
                            title = itemValue;
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        if (itemValue != "合計")
                        {
                            itemValue = cCrossTableContents.ColDataList[nItemSelection].Name;
                        }
                        if (spec.IsSingleChartOfMulti())
                        {
                            wTitle = cCrossTableContents.RowDataList[nChartSwitch].Name;
                            title = wTitle + " × " + itemValue;
                        }
                        else
                        {
                            title = itemValue;
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        if (itemValue != "合計")
                        {
                            itemValue = cCrossTableContents.ColDataList[nItemSelection].Name;
                        }
                        if (spec.IsSingleChartOfMulti())
                        {
                            // GetSelectedNumId(nChartSwitch) turns the chart index into a
                            // NumDataItems index, so the parentheses hold the numeric item shown
                            // in that chart. Example: ItemSelection 2 and chart 1 give "<column
                            // item 2> (<second selected numeric>)".
                            wTitle = cCrossTableContents.NumDataItems[spec.NumSelection.GetSelectedNumId(nChartSwitch)].Name;
                            title = itemValue + " (" + wTitle + ")";
                        }
                        else
                        {
                            title = itemValue;
                        }
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        if (itemValue != "合計")
                        {
                            itemValue = cCrossTableContents.RowDataList[nItemSelection].Name;
                        }
                        if (spec.IsSingleChartOfMulti())
                        {
                            wTitle = cCrossTableContents.NumDataItems[spec.NumSelection.GetSelectedNumId(nChartSwitch)].Name;
                            title = itemValue + " (" + wTitle + ")";
                        }
                        else
                        {
                            title = itemValue;
                        }
                        break;
                    default:
                        // Any other category is titled like the not-switched single-numeric case.
                        if (spec.IsSingleChartOfMulti())
                        {
                            wTitle = cCrossTableContents.ColDataList[nChartSwitch].Name;
                            title = wTitle + " (" + strName + ")";
                        }
                        break;
                }
            }

            // Scatter and bubble titles are only itemValue: the total label when ItemSelection is
            // −1, an item name if a multi-numeric branch set one, and otherwise an empty string.
            if (spec.ChartType == EChartType.CT_2D_SCATTER)
            {
                title = itemValue;
            }
            else if (spec.ChartType == EChartType.CT_2D_BUBBLE)
            {
                title = itemValue;
            }

            return title;
        }

        /// <summary>
        /// Maps three facts to one of eight categories. RowColSwitched chooses RCSWON or RCSWOFF.
        /// Exactly one selected numeric item gives SINGLENUM, while any other count, zero included,
        /// gives MULTINUM. ND_ROW gives ROWNUM and any other direction gives COLNUM. Example:
        /// switched, three numeric items selected, ND_ROW gives CFS_ROWNUM_MULTINUM_RCSWON.
        /// </summary>
        public static EChartCategoryFromSpec IdentChartCategory(CCrossTableSpec.ENumDirection eNumDirection, CChartSpec spec)
        {
            if (spec.RowColSwitched)
            {
                if (1 == spec.NumSelection.GetSelectedCount())
                {
                    if (CCrossTableSpec.ENumDirection.ND_ROW == eNumDirection)
                    {
                        return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON;
                    }
                    return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON;
                }
                else
                {
                    if (CCrossTableSpec.ENumDirection.ND_ROW == eNumDirection)
                    {
                        return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON;
                    }
                    return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON;
                }
            }
            else
            {
                if (1 == spec.NumSelection.GetSelectedCount())
                {
                    if (CCrossTableSpec.ENumDirection.ND_ROW == eNumDirection)
                    {
                        return EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF;
                    }
                    return EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF;
                }
                else
                {
                    if (CCrossTableSpec.ENumDirection.ND_ROW == eNumDirection)
                    {
                        return EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF;
                    }
                    return EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF;
                }
            }
        }

        /// <summary>
        /// Assigns the chart type only when it differs from the current one, and returns true
        /// exactly when an assignment happened, so callers can tell whether the type really
        /// changed.
        /// </summary>
        public static bool SetChartType(UltraChart chart, ChartType chartType)
        {
            bool fSetTypeResult = false;
            // チャートタイプの設定
            if (chart.ChartType != chartType)
            {
                chart.ChartType = chartType;
                fSetTypeResult = true;
            }
            return fSetTypeResult;
        }

        /// <summary>
        /// Inner radius in pixels for a doughnut. The usable area is the full width and the height
        /// below the top offset, minus the legend's share on the side where the legend sits. A
        /// fixed proportion of the smaller side is then scaled by the spec's InnerRadius
        /// percentage, reduced by one and kept at least 1.
        /// </summary>
        public static int GetInnerRadius(int nChartWidth, int nChartHeight, int nChartAreaTop, CChartSpec cChartSpec)
        {
            int chartAreaWidth = nChartWidth;
            // The height starts without the top offset; left and right legends only shrink the
            // width.
            int chartAreaHeight = nChartHeight - nChartAreaTop;
            if (cChartSpec.Legend.Visible)
            {
                int i = 0, j = 0;
                switch (cChartSpec.Legend.Location)
                {
                    case CSpecLegend.ELegendLocation.LC_LEFT:
                        // A legend takes SizeRateInFloat of the full width: width 500 at 0.2
                        // leaves 400.
                        i = (int)(nChartWidth * cChartSpec.Legend.SizeRateInFloat);
                        chartAreaWidth = nChartWidth - i;
                        break;
                    case CSpecLegend.ELegendLocation.LC_RIGHT:
                        i = (int)(nChartWidth * cChartSpec.Legend.SizeRateInFloat);
                        chartAreaWidth = nChartWidth - i;
                        break;
                    case CSpecLegend.ELegendLocation.LC_TOP:
                        j = (int)(nChartHeight * cChartSpec.Legend.SizeRateInFloat);
                        // A top legend takes its share of the full height, and the top offset is
                        // subtracted from the remainder.
                        chartAreaHeight = nChartHeight - j - nChartAreaTop;
                        break;
                    case CSpecLegend.ELegendLocation.LC_BOTTOM:
                        j = (int)(nChartHeight * cChartSpec.Legend.SizeRateInFloat);
                        chartAreaHeight = nChartHeight - j;
                        break;
                }
            }
            // Example: 400 by 350 area and InnerRadius 50. 350 × 38 = 13300, integer-divided by 89
            // gives 149, then × 50 / 100 gives 74 or 74.5, which converts to 74, minus 1 gives 73.
            int nInnerRadius = Convert.ToInt32(System.Math.Min(chartAreaWidth, chartAreaHeight) * 38 / 89 * (cChartSpec.ForOwnChartTypes.ForDoughnutChart.InnerRadius) / 100) - 1;
            // Small or empty areas, or a zero InnerRadius, would give 0 or less; the radius is
            // clamped to 1.
            if (nInnerRadius < 1)
            {
                nInnerRadius = 1;
            }
            return nInnerRadius;
        }

        /// <summary>
        /// Layer width for a bar-line chart: the chart width minus the legend share when the legend
        /// is on the left or right, then minus a fixed 150 pixels. Top and bottom legends leave the
        /// width unchanged; for example, width 600 with a right legend at 0.25 gives 450 − 150 =
        /// 300.
        /// </summary>
        public static int GetBarLineChartLayerWidth(int nChartWidth, CChartSpec cChartSpec)
        {
            int chartAreaWidth = nChartWidth;
            if (cChartSpec.Legend.Visible)
            {
                int i = 0;
                switch (cChartSpec.Legend.Location)
                {
                    case CSpecLegend.ELegendLocation.LC_LEFT:
                        i = (int)(nChartWidth * cChartSpec.Legend.SizeRateInFloat);
                        chartAreaWidth = nChartWidth - i;
                        break;
                    case CSpecLegend.ELegendLocation.LC_RIGHT:
                        i = (int)(nChartWidth * cChartSpec.Legend.SizeRateInFloat);
                        chartAreaWidth = nChartWidth - i;
                        break;
                    case CSpecLegend.ELegendLocation.LC_TOP:
                        break;
                    case CSpecLegend.ELegendLocation.LC_BOTTOM:
                        break;
                }
            }
            return (chartAreaWidth - 150);
        }

        #region グラフの着色
        /// <summary>
        /// Colours one drawn primitive from the spec's element colour list. The primitive's Column
        /// picks the colour in reverse legend order, and the paint type chooses solid, gradient or
        /// hatch fill. 3D charts are forced back to solid. Frame drawing sets the stroke, and
        /// gradients without a frame get no stroke at all.
        /// </summary>
        public static void SetPEPattern(int nLegendCount, CChartSpec cChartSpec, ChartDrawItemEventArgs e)
        {
            // Reverse legend order: with 5 legend items, Column 0 uses colour 4 and Column 4 uses
            // colour 0; a Column past the count, such as 6, gives |−2| = 2, and the modulo wraps
            // long lists.
            CSpecColor tmpColor = cChartSpec.ElementColorSetting.ElementColors[Math.Abs(nLegendCount - 1 - e.Primitive.Column) % CChartConst.MAX_LEGEND_COLOR_COUNT];
            // TransparentPercent becomes one alpha byte, used for both fill colours and
            // FillOpacity so all fills share the same transparency.
            Byte nAlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(cChartSpec.ElementColorSetting.TransparentPercent);
            switch (tmpColor.PaintType)
            {
                case CSpecColor.EPaintType.PT_PLAIN:
                    e.Primitive.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
                    e.Primitive.PE.Fill = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.MainColor);
                    e.Primitive.PE.FillStopColor = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.SubColor);
                    e.Primitive.PE.FillOpacity = nAlphaLevel;
                    break;
                case CSpecColor.EPaintType.PT_GRADIATION:
                    e.Primitive.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
                    e.Primitive.PE.Fill = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.MainColor);
                    e.Primitive.PE.FillStopColor = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.SubColor);
                    e.Primitive.PE.FillOpacity = nAlphaLevel;
                    break;
                case CSpecColor.EPaintType.PT_HATCH:
                    e.Primitive.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Hatch;
                    // Hatch fills swap the roles: the sub colour becomes Fill and the main colour
                    // FillStopColor.
                    e.Primitive.PE.Fill = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.SubColor);
                    e.Primitive.PE.FillStopColor = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.MainColor);
                    e.Primitive.PE.FillOpacity = nAlphaLevel;
                    break;
            }
            // Whatever the paint type, 3D charts are repainted as a solid fill in the main colour,
            // so gradient and hatch settings have no visible effect there.
            if (cChartSpec.ChartType.Is3D())
            {
                e.Primitive.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
                e.Primitive.PE.Fill = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.MainColor);
                e.Primitive.PE.FillStopColor = System.Drawing.Color.FromArgb(nAlphaLevel, tmpColor.SubColor);
                e.Primitive.PE.FillOpacity = nAlphaLevel;
            }
            // A gradient without a frame loses its stroke entirely and returns early; the other
            // paint types without a frame fall through and get a one-pixel stroke in their main
            // colour.
            if (!tmpColor.DrawFrame)
            {
                if (tmpColor.PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                {
                    e.Primitive.PE.Stroke = System.Drawing.Color.Empty;
                    e.Primitive.PE.StrokeWidth = 0;
                    return;
                }
            }
            //（プロット幅なしで描画したプロットの色と同じであれば枠線の色を背景に合わせる
            e.Primitive.PE.Stroke = tmpColor.DrawFrame ? tmpColor.FrameColor : tmpColor.MainColor;
            // The stroke is one pixel in every case that reaches here.
            e.Primitive.PE.StrokeWidth = 1;
        }
        #endregion

        #region チャート判定メソッド
        /// <summary>
        /// True for 3D types other than the plain vertical and horizontal 3D bars:
        /// CT_3D_BAR_VER_STACK gives true, CT_3D_BAR_VER false, and any 2D type false.
        /// </summary>
        public static bool IsResetAxis(this EChartType eChartType)
        {
            return eChartType.Is3D() && !eChartType.Is3DBAR();
        }

        /// <summary>
        /// Lists every 3D chart type: bars in all layouts, line, pie, doughnut and concentric.
        /// </summary>
        public static bool Is3D(this EChartType eChartType)
        {
            bool is3D = false;
            switch (eChartType)
            {
                case EChartType.CT_3D_BAR_VER:
                case EChartType.CT_3D_BAR_HOR:
                case EChartType.CT_3D_BAR_VER_STACK:
                case EChartType.CT_3D_BAR_HOR_STACK:
                case EChartType.CT_3D_BAR_VER_COMPO:
                case EChartType.CT_3D_BAR_HOR_COMPO:
                case EChartType.CT_3D_LINE:
                case EChartType.CT_3D_PIE:
                case EChartType.CT_3D_DOUGHNUT:
                case EChartType.CT_3D_CONCENTRIC:
                    is3D = true;
                    break;
            }
            return is3D;
        }

        /// <summary>
        /// Composite types, both 2D and 3D: vertical and horizontal composite bars and the 2D
        /// composite area.
        /// </summary>
        public static bool IsCompo(this EChartType eChartType)
        {
            bool isCompo = false;
            if (eChartType == EChartType.CT_2D_BAR_VER_COMPO
                || eChartType == EChartType.CT_2D_BAR_HOR_COMPO
                || eChartType == EChartType.CT_2D_AREA_COMPO
                || eChartType == EChartType.CT_3D_BAR_VER_COMPO
                || eChartType == EChartType.CT_3D_BAR_HOR_COMPO)
            {
                isCompo = true;
            }
            return isCompo;
        }

        /// <summary>
        /// Pie family, including both concentric types; IsChartElementType and IsChartAxisType send
        /// concentric types to their NONE default instead.
        /// </summary>
        public static bool IsPie(this EChartType eChartType)
        {
            bool isPie = false;
            if (eChartType == EChartType.CT_2D_PIE
                || eChartType == EChartType.CT_2D_DOUGHNUT
                || eChartType == EChartType.CT_2D_CONCENTRIC
                || eChartType == EChartType.CT_3D_PIE
                || eChartType == EChartType.CT_3D_DOUGHNUT
                || eChartType == EChartType.CT_3D_CONCENTRIC)
            {
                isPie = true;
            }
            return isPie;
        }

        /// <summary>
        /// Pie, doughnut and concentric in 2D and 3D, plus radar, Pareto, scatter and bubble;
        /// bar-line charts are not included.
        /// </summary>
        public static bool IsSpecialGraph(this EChartType eChartType)
        {
            bool isSpecialGraph = false;
            switch (eChartType)
            {
                case EChartType.CT_2D_PIE:
                case EChartType.CT_2D_DOUGHNUT:
                case EChartType.CT_2D_CONCENTRIC:
                case EChartType.CT_2D_RADAR:
                case EChartType.CT_2D_PARETO:
                case EChartType.CT_2D_SCATTER:
                case EChartType.CT_2D_BUBBLE:
                case EChartType.CT_3D_PIE:
                case EChartType.CT_3D_DOUGHNUT:
                case EChartType.CT_3D_CONCENTRIC:
                    isSpecialGraph = true;
                    break;
            }
            return isSpecialGraph;
        }

        /// <summary>
        /// Only the plain vertical and horizontal 3D bars; stacked and composite 3D bars return
        /// false, which is what IsResetAxis relies on.
        /// </summary>
        public static bool Is3DBAR(this EChartType eChartType)
        {
            bool is3DBAR = false;
            if (eChartType == EChartType.CT_3D_BAR_VER
                || eChartType == EChartType.CT_3D_BAR_HOR)
            {
                is3DBAR = true;
            }
            return is3DBAR;
        }

        /// <summary>
        /// Groups chart types by drawing element. All bar, deviation, composite and area types
        /// count as bars. Lines in 2D or 3D are lines, and 2D bar-line has its own element. Pies
        /// and doughnuts in 2D or 3D are pies, while radar, Pareto and scatter each have their own.
        /// </summary>
        public static EChartElementType IsChartElementType(this EChartType eChartType)
        {
            EChartElementType eChartElementType;
            switch (eChartType)
            {
                case EChartType.CT_2D_BAR_VER:
                case EChartType.CT_2D_BAR_HOR:
                case EChartType.CT_2D_BAR_VER_STACK:
                case EChartType.CT_2D_BAR_HOR_STACK:
                case EChartType.CT_2D_BAR_VER_DEVIA:
                case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
                case EChartType.CT_2D_BAR_VER_COMPO:
                case EChartType.CT_2D_BAR_HOR_COMPO:
                case EChartType.CT_2D_AREA:
                case EChartType.CT_2D_AREA_COMPO:
                case EChartType.CT_3D_BAR_VER:
                case EChartType.CT_3D_BAR_HOR:
                case EChartType.CT_3D_BAR_VER_STACK:
                case EChartType.CT_3D_BAR_HOR_STACK:
                case EChartType.CT_3D_BAR_VER_COMPO:
                case EChartType.CT_3D_BAR_HOR_COMPO:
                    eChartElementType = EChartElementType.CE_BAR_CHART;
                    break;
                case EChartType.CT_2D_LINE:
                case EChartType.CT_3D_LINE:
                    eChartElementType = EChartElementType.CE_LINE_CHART;
                    break;

                case EChartType.CT_2D_BAR_LINE:
                    eChartElementType = EChartElementType.CE_BAR_LINE_CHART;
                    break;
                case EChartType.CT_2D_PIE:
                case EChartType.CT_2D_DOUGHNUT:
                case EChartType.CT_3D_PIE:
                case EChartType.CT_3D_DOUGHNUT:
                    eChartElementType = EChartElementType.CE_PIE_CHART;
                    break;
                case EChartType.CT_2D_RADAR:
                    eChartElementType = EChartElementType.CE_RADAR_CHART;
                    break;
                case EChartType.CT_2D_PARETO:
                    eChartElementType = EChartElementType.CE_PARETO_CHART;
                    break;
                case EChartType.CT_2D_SCATTER:
                    eChartElementType = EChartElementType.CE_SCATTER_PLOTS;
                    break;
                // Concentric, bubble and any other unlisted type give CE_NONE.
                default:
                    eChartElementType = EChartElementType.CE_NONE;
                    break;

            }
            return eChartElementType;
        }

        /// <summary>
        /// Groups chart types by axis layout: vertical 2D (bars, deviation, composite, line, area),
        /// horizontal 2D bars, vertical 3D (bars and line), horizontal 3D bars, and separate
        /// layouts for bar-line, pie/doughnut, radar, Pareto and scatter.
        /// </summary>
        public static EChartAxisType IsChartAxisType(this EChartType eChartType)
        {
            EChartAxisType eChartAxisType;
            switch (eChartType)
            {
                case EChartType.CT_2D_BAR_VER:
                case EChartType.CT_2D_BAR_VER_STACK:
                case EChartType.CT_2D_BAR_VER_DEVIA:
                case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
                case EChartType.CT_2D_BAR_VER_COMPO:
                case EChartType.CT_2D_LINE:
                case EChartType.CT_2D_AREA:
                case EChartType.CT_2D_AREA_COMPO:
                    eChartAxisType = EChartAxisType.CA_2DV_CHART;
                    break;
                case EChartType.CT_2D_BAR_HOR:
                case EChartType.CT_2D_BAR_HOR_STACK:
                case EChartType.CT_2D_BAR_HOR_COMPO:
                    eChartAxisType = EChartAxisType.CA_2DH_CHART;
                    break;
                case EChartType.CT_3D_BAR_VER:
                case EChartType.CT_3D_BAR_VER_STACK:
                case EChartType.CT_3D_BAR_VER_COMPO:
                case EChartType.CT_3D_LINE:
                    eChartAxisType = EChartAxisType.CA_3DV_CHART;
                    break;
                case EChartType.CT_3D_BAR_HOR:
                case EChartType.CT_3D_BAR_HOR_STACK:
                case EChartType.CT_3D_BAR_HOR_COMPO:
                    eChartAxisType = EChartAxisType.CA_3DH_CHART;
                    break;
                case EChartType.CT_2D_BAR_LINE:
                    eChartAxisType = EChartAxisType.CA_BAR_LINE_CHART;
                    break;
                case EChartType.CT_2D_PIE:
                case EChartType.CT_2D_DOUGHNUT:
                case EChartType.CT_3D_PIE:
                case EChartType.CT_3D_DOUGHNUT:
                    eChartAxisType = EChartAxisType.CA_PIE_CHART;
                    break;
                case EChartType.CT_2D_RADAR:
                    eChartAxisType = EChartAxisType.CA_RADAR_CHART;
                    break;
                case EChartType.CT_2D_PARETO:
                    eChartAxisType = EChartAxisType.CA_PARETO_CHART;
                    break;
                case EChartType.CT_2D_SCATTER:
                    eChartAxisType = EChartAxisType.CA_SCATTER_PLOTS;
                    break;
                // Concentric, bubble and any other unlisted type give CA_NONE.
                default:
                    eChartAxisType = EChartAxisType.CA_NONE;
                    break;
            }
            return eChartAxisType;
        }
        #endregion
    }
}
