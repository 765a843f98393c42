/*
 * Draws cells of a cross-tabulation print page onto a Hos.CnDraw form: single row-total and
 * grand-total value cells, and the whole row-header area for one range of rows. Every cell follows
 * the same steps: reset a reusable cell object with SetDefault, set its rectangle, text and
 * colors, apply any conditional format that CImportHelper reports as hit, then draw it.
 * DrawRowItemName walks row positions, each an item-name index plus a sum-item index, from a start
 * position up to an end position. It lays out the nested header floors, the row-total header and
 * the sum-item name column from scaled PDF cell sizes and column widths kept in class fields.
 * m_cRowItemOfHos and m_cSumItemOfHos are reset before each cell, so no earlier cell's settings
 * leak into the next.
 */
using static DRAVAVEX.DorriNia.SCdnaHOSCommon;
using static DRAVAVEX.DorriNia.SCOutputCommon;
using System;
using System.Collections.Generic;
using System.Drawing;

using Hos.CnDraw;


namespace DRAVAVEX.DorriNia
{
    public partial class CDrawCrossMngr : CMngrBase
    {
        /// <summary>
        /// Draws one row-total value cell into cRectangle using the caller's cell object, which is
        /// reset first. The text, alignment and text color come from SCOutputCommon; a conditional
        /// format hit can then override style and colors.
        /// </summary>
        void DrawRowTotalValueString(CnForm cnForm, CDrawCellOfHOS cDrawCellOfHOS, CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            // Default alignment and black text are only starting values;
            // CrossGetRowTotalValueString may replace both through its ref parameters.
            CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
            Color Color = Color.Black;
            cDrawCellOfHOS.SetDefault();
            cDrawCellOfHOS.Rectangle = cRectangle;
            // The value lookup uses only the column index and the two sum indexes, so nRowIndex
            // does not affect the text.
            cDrawCellOfHOS.CellText = SCOutputCommon.CrossGetRowTotalValueString((uint)nColIndex, (uint)nRowSumIndex, (uint)nColSumIndex, ref eAlign, ref Color);
            // The total-cell background is derived from the detail brush color, so total cells
            // stay visually tied to the detail area.
            cDrawCellOfHOS.CellBackColor = CCommon.GetTotalColor(COL_BRUSH_DETAIL);
            cDrawCellOfHOS.CellTextColor = Color;

            // 書式パターンがマッチしたらその書式で描画する。
            uint nHitConditionsFormatNo = 0;
            // When a conditional format matches this total cell, its number is written to
            // nHitConditionsFormatNo and every style lookup below is keyed by that number.
            if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_ROW, (uint)nColIndex, (uint)nRowSumIndex, (uint)nColSumIndex, ref nHitConditionsFormatNo))
            {
                cDrawCellOfHOS.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EBold.TRUE : EBold.FALSE;
                cDrawCellOfHOS.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EItalic.TRUE : EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                {
                    cDrawCellOfHOS.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                    // A red text color from the value lookup is kept only while it differs from
                    // the emphasis background; any other color, or red on a red background, is
                    // replaced by a color derived from the background.
                    if (cDrawCellOfHOS.CellTextColor.ToArgb() != Color.Red.ToArgb() || cDrawCellOfHOS.CellTextColor.ToArgb() == cDrawCellOfHOS.CellEmphasisBackColor.ToArgb())
                    {
                        cDrawCellOfHOS.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfHOS.CellEmphasisBackColor, true);
                    }
                }
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                {
                    cDrawCellOfHOS.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                }
                // Emphasis is turned on whenever a format matched, even when it sets neither back
                // color nor frame color, so bold and italic still take effect.
                cDrawCellOfHOS.CellEmphasisVisible = true;
            }

            // Translates the alignment returned by the value lookup into the drawing library's
            // alignment; HSM_HALIGN_DEFAULT, or any unmapped value, falls through to LEFT.
            switch (eAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = EAlignment.CENTER;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;
            }
            // Drawing happens only after every property is set, because DrawCell uses whatever the
            // shared cell object holds at that moment.
            cDrawCellOfHOS.DrawCell(cnForm);
        }

        /// <summary>
        /// Same steps as DrawRowTotalValueString, but for the grand-total cell where the row and
        /// column totals meet. Its value and conditional format are looked up by the two sum
        /// indexes alone, and its background uses the all-total color.
        /// </summary>
        void DrawAllTotalValueString(CnForm cnForm, CDrawCellOfHOS cDrawCellOfHOS, CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            CImportHelper.EHorizontalAlign eAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
            Color Color = Color.Black;
            cDrawCellOfHOS.SetDefault();
            cDrawCellOfHOS.Rectangle = cRectangle;
            // No row or column index is passed here, because the grand-total value depends only on
            // which row and column sum items meet.
            cDrawCellOfHOS.CellText = SCOutputCommon.CrossGetAllTotalValueString((uint)nRowSumIndex, (uint)nColSumIndex, ref eAlign, ref Color);
            cDrawCellOfHOS.CellBackColor = CCommon.GetALLTotalColor(COL_BRUSH_DETAIL);
            cDrawCellOfHOS.CellTextColor = Color;

            uint nHitConditionsFormatNo = 0;
            // This lookup has no direction argument, unlike the row-total lookup, since the
            // grand-total cell belongs to both axes.
            if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell((uint)nRowSumIndex, (uint)nColSumIndex, ref nHitConditionsFormatNo))
            {
                cDrawCellOfHOS.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EBold.TRUE : EBold.FALSE;
                cDrawCellOfHOS.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EItalic.TRUE : EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                {
                    cDrawCellOfHOS.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                    if (cDrawCellOfHOS.CellTextColor.ToArgb() != Color.Red.ToArgb() || cDrawCellOfHOS.CellTextColor.ToArgb() == cDrawCellOfHOS.CellEmphasisBackColor.ToArgb())
                    {
                        cDrawCellOfHOS.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfHOS.CellEmphasisBackColor, true);
                    }
                }
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                {
                    cDrawCellOfHOS.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                }
                cDrawCellOfHOS.CellEmphasisVisible = true;
            }

            switch (eAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = EAlignment.CENTER;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;

                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;
            }
            cDrawCellOfHOS.DrawCell(cnForm);
        }

        /// <summary>
        /// Draws the row-header area for rows from cStartRowPosition up to, but not including,
        /// cEndRowPosition. First come the item-name cells floor by floor, then the row-total
        /// header when the page holds it, then the sum-item name column. Each item covers
        /// m_unRowSumItemCount rows of scaled cell height.
        /// </summary>
        void DrawRowItemName(CnForm cnForm, int nStartX, int nStartY, CCrossDataPosition cStartRowPosition, CCrossDataPosition cEndRowPosition)
        {
            // Cell heights are scaled by the print percentage in decimal so fractions survive
            // until each pixel value is cast; at 90%, a height of 25 becomes 22.5.
            decimal nPdfCellHeight = (m_nPdfCellHeight * m_nPrintScale / 100);
            decimal nPdfTotalItemCellHeight = (m_nPdfTotalItemCellHeight * m_nPrintScale / 100);
            // Item indexes whose header has already been drawn across every remaining floor;
            // deeper floors skip them. The list lives for the whole method, so it is shared across
            // floors.
            List<int> lstDrawedItemNameIndex = new List<int>();

            // Floor 0 is the outermost header column, and m_unMaxRowFloor is the deepest, so
            // m_PdfRowWidthList must have at least m_unMaxRowFloor + 1 entries.
            for (uint unLoop1 = 0; unLoop1 < m_unMaxRowFloor + 1; unLoop1++)
            {
                bool bfExpanded = false;
                bool bfSummarized = false;
                uint unMinFloorCompositeItemPointer = 0;
                CCrossDataPosition cCrossDataPosition = new CCrossDataPosition();
                cCrossDataPosition.ItemNameIndex = cStartRowPosition.ItemNameIndex;
                cCrossDataPosition.SumItemIndex = cStartRowPosition.SumItemIndex;

                // 横幅をカウント
                int nX = nStartX;
                int nY = nStartY;
                // Sums the scaled widths of the floors to the left of this one: for floor 2 with
                // widths 80 and 60 at 100%, nX is nStartX + 140.
                for (int i = 0; i < m_PdfRowWidthList.Count; i++)
                {
                    if (i < unLoop1)
                    {
                        nX += m_PdfRowWidthList[i] * m_nPrintScale / 100;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                // Visits items up to the end position; the end item itself is only entered when
                // its SumItemIndex is above zero. The m_unCrossRowCount bound keeps the
                // total-block index out of this loop.
                while (cCrossDataPosition.ItemNameIndex < m_unCrossRowCount && (cCrossDataPosition.ItemNameIndex < cEndRowPosition.ItemNameIndex || (cCrossDataPosition.ItemNameIndex == cEndRowPosition.ItemNameIndex && cCrossDataPosition.SumItemIndex < cEndRowPosition.SumItemIndex)))
                {
                    // An item already drawn across all remaining floors on a shallower floor gets
                    // no cell on this floor.
                    if (lstDrawedItemNameIndex.Contains(cCrossDataPosition.ItemNameIndex) == false)
                    {
                        // 開始Y座標を元に描画するくらい数を決める
                        int nRowCount = 0;
                        if (cStartRowPosition.ItemNameIndex == cCrossDataPosition.ItemNameIndex)
                        {
                            // 始点と同じ大分類の場合
                            nRowCount = cCrossDataPosition.SumItemIndex - cStartRowPosition.SumItemIndex;
                        }
                        else
                        {
                            // 始点よりも上の大分類の場合
                            nRowCount = (cCrossDataPosition.ItemNameIndex - cStartRowPosition.ItemNameIndex - 1) * (int)m_unRowSumItemCount + ((int)m_unRowSumItemCount - cStartRowPosition.SumItemIndex);
                        }
                        // Converts the count of rows above this item into Y. For example, starting
                        // at item 3, sub-row 1, with 3 sum items, item 5 has (5-3-1)*3 + (3-1) = 5
                        // rows above it.
                        nY = nStartY + (int)(nRowCount * nPdfCellHeight);

                        // When the row total comes before the details on the first page, the total
                        // block is drawn at the top, so the headers move down by its height. With
                        // no total label list, the ordinary sum item count is used as its row
                        // count.
                        if (m_fShowRowSum == true && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                        {
                            // 縦集計を表示する場合はさらに縦集計計見出し分下げる
                            nY = nStartY + (int)(nRowCount * nPdfCellHeight) + (int)(nPdfTotalItemCellHeight * (m_RowTotalSumItemNameList.Count == 0 ? (int)m_unRowSumItemCount : m_RowTotalSumItemNameList.Count));
                        }

                        // Fills unMinFloorCompositeItemPointer and bfSummarized, which only the
                        // HIDEUPPER pattern reads below.
                        CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, (uint)cCrossDataPosition.ItemNameIndex, ref unMinFloorCompositeItemPointer, ref bfExpanded, ref bfSummarized);
                        String strTextValue = SCOutputCommon.CrossGetRowName((uint)cCrossDataPosition.ItemNameIndex, unLoop1);
                        uint unRefItemPointer = (uint)cCrossDataPosition.ItemNameIndex;
                        // Besides returning the span, this call rewrites unRefItemPointer through
                        // its ref parameter; the pattern checks below compare the current item
                        // with that rewritten value.
                        uint unCellSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unRefItemPointer, unLoop1);

                        // Chooses, per header pattern, when this cell closes the item's header.
                        // Such items are recorded so the cell is widened to the last floor and
                        // deeper floors skip them. REGULAR and BEFORE_FLAT test whether the item
                        // equals the pointer returned with the span; BEFORE, AFTER and AFTER_FLAT
                        // need a span of 1; HIDEUPPER needs an unsummarized item whose floor
                        // equals the pointer returned by hsmCrossIsExpandableCell.
                        switch (m_ePatCrossRow)
                        {
                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                if (cCrossDataPosition.ItemNameIndex == unRefItemPointer)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                if (1 == unCellSpan)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                if (1 == unCellSpan)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                if (bfSummarized == false && unLoop1 == unMinFloorCompositeItemPointer)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                if (cCrossDataPosition.ItemNameIndex == unRefItemPointer)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                if (1 == unCellSpan)
                                {
                                    lstDrawedItemNameIndex.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;
                        }

                        // A merged cell continues the cell of the floor above. It keeps the text
                        // it already has instead of going through DrawRefItemName, and takes the
                        // shallower floor's background color.
                        bool isMerge = false;

                        // 参照項目見出し情報の取得
                        if (unCellSpan == 1 && unLoop1 > 0)
                        {
                            // 同じ中点継続かどうかチェック

                            // 上に1段上げてチェックする
                            uint referRefItemPointer = (uint)cCrossDataPosition.ItemNameIndex;
                            // Asks for the span one floor up; the pointer passed by ref is
                            // rewritten by the call, and the checks below use that returned value.
                            uint referunCellSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref referRefItemPointer, unLoop1 - 1);
                            switch (m_ePatCrossRow)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                    // For the BEFORE patterns, a single-item cell merges when its
                                    // item equals the pointer returned for the floor above.
                                    if (cCrossDataPosition.ItemNameIndex == referRefItemPointer)
                                    {
                                        isMerge = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                    // For AFTER, it merges when the item is the last one of the
                                    // upper span: pointer 4 with span 3 merges at item 6.
                                    if (cCrossDataPosition.ItemNameIndex == referRefItemPointer + referunCellSpan - 1)
                                    {
                                        isMerge = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                    if (cCrossDataPosition.ItemNameIndex == referRefItemPointer + referunCellSpan - 1)
                                    {
                                        // AFTER_FLAT also takes its text from the floor above, so
                                        // the merged cell repeats the upper header's name.
                                        strTextValue = SCOutputCommon.CrossGetRowName((uint)cCrossDataPosition.ItemNameIndex, unLoop1 - 1);
                                        isMerge = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (isMerge == false)
                        {
                            // The join positions for this floor's reference item are read with
                            // index 0 and index 1 and passed as eFrom and eTo, so DrawRefItemName
                            // can build the displayed text, which replaces strTextValue through
                            // its out parameter.
                            CImportHelper.EJoinRefItem eFrom = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, unLoop1));
                            CImportHelper.EJoinRefItem eTo = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, unLoop1));
                            DrawRefItemName(CImportHelper.ECrossDir.HSM_ROW, strTextValue, (uint)cCrossDataPosition.ItemNameIndex, unLoop1, eFrom, eTo, out strTextValue);
                        }

                        int nItemNameIndex = cCrossDataPosition.ItemNameIndex;
                        int nWidth = 0;

                        // A cell that closes its item's header stretches from this floor to the
                        // last one; any other cell is only its own floor wide.
                        if (lstDrawedItemNameIndex.Contains(nItemNameIndex))
                        {
                            for (int i = (int)unLoop1; i < m_unMaxRowFloor + 1; i++)
                            {
                                nWidth += m_PdfRowWidthList[i] * m_nPrintScale / 100;
                            }
                        }
                        else
                        {
                            nWidth = m_PdfRowWidthList[(int)unLoop1] * m_nPrintScale / 100;
                        }

                        // unToIndex is the last item covered by the span; with pointer 7 and span
                        // 2 it is 8.
                        uint unToIndex = unRefItemPointer + unCellSpan - 1;
                        // The returned count, multiplied by the scaled cell height below, becomes
                        // the cell's height.
                        int nRowRegionDrawCellCount = GetDataPositionCount(unToIndex, m_unRowSumItemCount, cCrossDataPosition, cEndRowPosition);

                        if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                        {
                            // 済みは矢印などと重なるため、Xを初期値から、先頭の項目列の幅にする
                            nX = nStartX;
                            nWidth = m_PdfRowWidthList[0] * m_nPrintScale / 100;
                        }

                        // Height is cast to int after multiplying the decimal height, so 22.5 over
                        // 3 rows gives 67.
                        int nHeight = (int)(nPdfCellHeight * nRowRegionDrawCellCount);
                        m_cRowItemOfHos.SetDefault();
                        m_cRowItemOfHos.Rectangle.X = nX;
                        m_cRowItemOfHos.Rectangle.Y = nY;
                        m_cRowItemOfHos.Rectangle.Width = nWidth;
                        m_cRowItemOfHos.Rectangle.Height = nHeight;
                        m_cRowItemOfHos.CellText = strTextValue;
                        m_cRowItemOfHos.CellBackColor = m_RowItemBackColor;

                        // Floors 1 and 2 get their own shades so nested headers stand apart; a
                        // merged cell takes the shade of the floor above. Floor 0 and floors past
                        // 2 keep the base color.
                        if (unLoop1 == 1)
                        {
                            // 奇数行
                            if (isMerge)
                            {
                                m_cRowItemOfHos.CellBackColor = m_RowItemBackColor;
                            }
                            else
                            {
                                m_cRowItemOfHos.CellBackColor = m_RowItemBackColor_2ndItem;
                            }
                        }
                        else if (unLoop1 == 2)
                        {
                            // 偶数行
                            if (isMerge)
                            {
                                m_cRowItemOfHos.CellBackColor = m_RowItemBackColor_2ndItem;
                            }
                            else
                            {
                                m_cRowItemOfHos.CellBackColor = m_RowItemBackColor_3rdItem;
                            }
                        }

                        m_cRowItemOfHos.CellTextColor = m_RowItemTextColor;
                        // The background is painted at the full span height before the rectangle
                        // is shortened below, so the whole span is filled even when emphasis and
                        // text use less.
                        m_cRowItemOfHos.DrawBack(cnForm);

                        // For a header closed on this floor, the rectangle keeps its Y and is cut
                        // to at most one item's rows. The int cast comes before the multiply, so a
                        // height of 22.5 over 3 rows gives 66.
                        if (lstDrawedItemNameIndex.Contains(nItemNameIndex))
                        {
                            // 中項目を跨いている場合には、一番下だけに描画
                            m_cRowItemOfHos.Rectangle.Height = (int)nPdfCellHeight * ((int)m_unRowSumItemCount < nRowRegionDrawCellCount ? (int)m_unRowSumItemCount : nRowRegionDrawCellCount);
                        }

                        uint nHitConditionsFormatNo = 0;
                        // Conditional formats are looked up only for headers closed on this floor,
                        // so intermediate or merged cells never get emphasis.
                        if (lstDrawedItemNameIndex.Contains(nItemNameIndex) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, (uint)nItemNameIndex, ref nHitConditionsFormatNo))
                        {
                            m_cRowItemOfHos.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EBold.TRUE : EBold.FALSE;
                            m_cRowItemOfHos.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EItalic.TRUE : EItalic.FALSE;
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                            {
                                m_cRowItemOfHos.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                                // Unlike the value cells, the text color here is always derived
                                // from the emphasis background once a back color is used.
                                m_cRowItemOfHos.CellTextColor = CCommon.ColorFromBackColor(m_cRowItemOfHos.CellEmphasisBackColor, true);
                            }
                            if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                            {
                                m_cRowItemOfHos.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                            }
                            m_cRowItemOfHos.CellEmphasisVisible = true;
                        }
                        // Emphasis is drawn after the background and before the text so the text
                        // stays on top.
                        m_cRowItemOfHos.DrawRowEmphasis(cnForm);
                        m_cRowItemOfHos.DrawFront(cnForm);
                    }
                    // Every later item starts at its first sum row, so only the start item can
                    // begin partway through.
                    cCrossDataPosition.ItemNameIndex++;
                    cCrossDataPosition.SumItemIndex = 0;
                }
            }

            // 縦集計の表示
            if (m_fShowRowSum == true)
            {
                // 縦集計の表示は上は合計軸なしで且つ第１行目の時か、合計軸が下で最終列の時か
                if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                    ||
                    (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_fShowRowSum && (cEndRowPosition.ItemNameIndex == m_unCrossRowCount && 0 < cEndRowPosition.SumItemIndex || m_unCrossRowCount < cEndRowPosition.ItemNameIndex)))
                {
                    // 上の場合は常にXは最初
                    int nX = nStartX;

                    // 一なのでYもここ
                    int nRowCount = 0;

                    // In REGULAR mode the total block follows the last item, so its Y is below
                    // every remaining item row. If the page starts inside the total block itself,
                    // nRowCount stays 0 and the header starts at the top. In TOP mode it also
                    // stays 0.
                    if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossRowCount != cStartRowPosition.ItemNameIndex)
                    {
                        // With 10 items, a start at item 8, sub-row 1 and 3 sum items: (10-8-1)*3
                        // + (3-1) = 5 rows lie above the total header.
                        nRowCount = (int)(m_unCrossRowCount - cStartRowPosition.ItemNameIndex - 1) * (int)m_unRowSumItemCount + ((int)m_unRowSumItemCount - cStartRowPosition.SumItemIndex);
                    }
                    int nY = (nStartY + ((int)(nRowCount * nPdfCellHeight)));

                    // 横幅をカウント
                    int nWidth = 0;
                    // The total header spans all floors, so its width is the sum of every floor
                    // width.
                    for (int i = 0; i < m_unMaxRowFloor + 1; i++)
                    {
                        nWidth += m_PdfRowWidthList[i] * m_nPrintScale / 100;
                    }

                    // 高さ
                    int nRowSumCount = 0;
                    // The height counts only the total rows that fall on this page: up to the end
                    // sub-row when the page ends inside the total block, from the start sub-row
                    // when it begins there, otherwise all of them.
                    if (cEndRowPosition.ItemNameIndex == m_unCrossRowCount)
                    {
                        // 開始も終了も大項目
                        if (cStartRowPosition.ItemNameIndex == cEndRowPosition.ItemNameIndex)
                        {
                            nRowSumCount = cEndRowPosition.SumItemIndex - cStartRowPosition.SumItemIndex;
                        }
                        else
                        // 終了が大項目
                        {
                            nRowSumCount = cEndRowPosition.SumItemIndex;
                        }
                    }
                    else if (cStartRowPosition.ItemNameIndex == m_unCrossRowCount)
                    {
                        // 開始が大項目
                        nRowSumCount = (int)m_unRowTotalSumItemCount - cStartRowPosition.SumItemIndex;
                    }
                    else
                    {
                        nRowSumCount = (int)m_unRowTotalSumItemCount;
                    }
                    // In TOP mode this overrides the cases above, because the total block then
                    // sits at the start of the first page.
                    if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        nRowSumCount = (int)m_unRowTotalSumItemCount - cStartRowPosition.SumItemIndex;
                    }
                    // Unlike the decimal heights above, this is integer arithmetic, so the scaled
                    // row height is truncated before multiplying: 25 at 90% gives 22 per row.
                    int nHeight = m_nPdfTotalItemCellHeight * m_nPrintScale / 100 * nRowSumCount;

                    if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        // 済みは矢印などと重なるため、Xを初期値から、先頭の項目列の幅にする
                        nX = nStartX;
                        nWidth = m_PdfRowWidthList[0] * m_nPrintScale / 100;
                    }

                    m_cRowItemOfHos.SetDefault();
                    m_cRowItemOfHos.Rectangle.X = nX;
                    m_cRowItemOfHos.Rectangle.Y = nY;
                    m_cRowItemOfHos.Rectangle.Width = nWidth;
                    m_cRowItemOfHos.Rectangle.Height = nHeight;
                    // The total header's text is fetched first and then stored in the cell, since
                    // GetTotalItemName returns it through an out parameter.
                    GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, 0, out string strCellText);   // 縦計「計」を取得するために、列番号は本来不要だが 0を設定
                    m_cRowItemOfHos.CellText = strCellText;
                    m_cRowItemOfHos.CellBackColor = m_TotalRowItemBackColor;
                    m_cRowItemOfHos.CellTextColor = m_TotalRowItemTextColor;

                    uint nHitConditionsFormatNo = 0;
                    // The total header uses its own conditional-format lookup, which takes only
                    // the direction.
                    if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_ROW, ref nHitConditionsFormatNo))
                    {
                        m_cRowItemOfHos.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EBold.TRUE : EBold.FALSE;
                        m_cRowItemOfHos.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo) ? EItalic.TRUE : EItalic.FALSE;
                        if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                        {
                            m_cRowItemOfHos.CellEmphasisBackColor = Color.FromArgb((int)CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                            m_cRowItemOfHos.CellTextColor = CCommon.ColorFromBackColor(m_cRowItemOfHos.CellEmphasisBackColor, true);
                        }
                        if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo))
                        {
                            m_cRowItemOfHos.CellEmphasisLineColor = Color.FromArgb((int)CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, nHitConditionsFormatNo));
                        }
                        m_cRowItemOfHos.CellEmphasisVisible = true;
                    }

                    // DrawCell draws background, emphasis and text in one call here, since this
                    // cell is neither shortened nor merged.
                    m_cRowItemOfHos.DrawCell(cnForm);
                }
            }

            // The sum-item name column is the last header column, with one cell per sum row of
            // each item on the page.
            if (m_bfRowDrawSumItem == true)
            {
                // 項目見出しと集計（横軸）の表示処理
                CCrossDataPosition cCrossDataPosition = new CCrossDataPosition();

                cCrossDataPosition.ItemNameIndex = cStartRowPosition.ItemNameIndex;
                cCrossDataPosition.SumItemIndex = cStartRowPosition.SumItemIndex;

                // In TOP mode, item index 0 stands for the total block; with totals hidden, that
                // block is skipped by moving to the next item.
                if (m_fShowRowSum == false && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                {
                    // 縦計見出し表示なしで且つ縦計見出しが後の場合は第1大分類の集計項目見出しは表示しないため、次の大分類から
                    cCrossDataPosition.ItemNameIndex++;
                    cCrossDataPosition.SumItemIndex = 0;
                }

                int nSumItemX = nStartX;
                int nSumItemY = nStartY;

                // For the FLAT patterns the sum-item column starts right after the first floor
                // column; otherwise it follows all floor columns but the last.
                if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                {
                    // 済みは矢印などと重なるため、Xを初期値から、先頭の項目列の幅にする
                    nSumItemX += m_PdfRowWidthList[0] * m_nPrintScale / 100;
                }
                else
                {
                    // The loop bound comes from m_RowWidthList while the widths are read from
                    // m_PdfRowWidthList.
                    for (int i = 0; i < m_RowWidthList.Count - 1; i++)
                    {
                        nSumItemX += m_PdfRowWidthList[i] * m_nPrintScale / 100;
                    }
                }

                // The last entry of the PDF width list is taken as the sum-item column's width.
                int nWidth = m_PdfRowWidthList[m_PdfRowWidthList.Count - 1] * m_nPrintScale / 100;
                int nHeight = (int)nPdfCellHeight;
                int nLimitLoopCount = cEndRowPosition.ItemNameIndex;

                // In TOP mode on the first page, item indexes are offset by the total block at
                // index 0, so the end bound is raised by one to reach the same rows.
                if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                {
                    // 後合計で大分類最大時の場合は描画しない
                    nLimitLoopCount++;
                }

                // Unlike the header loop, this bound allows the index m_unCrossRowCount, so the
                // total block can be visited in REGULAR mode.
                while (cCrossDataPosition.ItemNameIndex <= m_unCrossRowCount && (cCrossDataPosition.ItemNameIndex < nLimitLoopCount || (cCrossDataPosition.ItemNameIndex == nLimitLoopCount && cCrossDataPosition.SumItemIndex < cEndRowPosition.SumItemIndex)))
                {
                    m_cSumItemOfHos.SetDefault();
                    m_cSumItemOfHos.Rectangle.X = nSumItemX;
                    m_cSumItemOfHos.Rectangle.Y = nSumItemY;
                    m_cSumItemOfHos.Rectangle.Width = nWidth;
                    m_cSumItemOfHos.Rectangle.Height = nHeight;

                    // The total block is item 0 in TOP mode and item m_unCrossRowCount in REGULAR
                    // mode; its rows use the total names, colors and height.
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0)
                        ||
                        (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossRowCount))
                    {
                        // Total rows may differ in height from detail rows, so the running Y below
                        // grows by whichever height was used.
                        m_cSumItemOfHos.Rectangle.Height = (int)nPdfTotalItemCellHeight;

                        // When m_RowTotalSumItemNameList is empty, the header above used
                        // m_unRowSumItemCount rows for the total block, but this lookup by index
                        // has no names to read.
                        m_cSumItemOfHos.CellText = m_RowTotalSumItemNameList[cCrossDataPosition.SumItemIndex];
                        m_cSumItemOfHos.CellBackColor = m_TotalSumItemBackColor;
                        m_cSumItemOfHos.CellTextColor = m_TotalSumItemTextColor;
                        nSumItemY += (int)nPdfTotalItemCellHeight;
                    }
                    else
                    {
                        m_cSumItemOfHos.CellText = m_RowSumItemNameList[cCrossDataPosition.SumItemIndex];
                        m_cSumItemOfHos.CellBackColor = m_SumItemBackColor;
                        m_cSumItemOfHos.CellTextColor = m_SumItemTextColor;
                        nSumItemY += nHeight;
                    }
                    m_cSumItemOfHos.DrawCell(cnForm);
                    // Advances one sum row; when the index reaches the name count of the current
                    // kind of item, the loop moves to the next item at sub-row 0.
                    cCrossDataPosition.SumItemIndex++;

                    int nItemNameMaxIndex = 0;
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0)
                        ||
                        (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossRowCount))
                    {
                        nItemNameMaxIndex = m_RowTotalSumItemNameList.Count;
                    }
                    else
                    {
                        nItemNameMaxIndex = m_RowSumItemNameList.Count;
                    }
                    // The limit is the size of the name list used for this item, so total blocks
                    // and ordinary items may have different numbers of rows.
                    if (nItemNameMaxIndex <= cCrossDataPosition.SumItemIndex)
                    {
                        cCrossDataPosition.ItemNameIndex++;
                        cCrossDataPosition.SumItemIndex = 0;
                    }
                }
            }
        }
    }
}
