/*
 * Draws the column header of a cross table onto a Hos.CnDraw form at PDF scale, and builds the
 * row-item cell objects from the display-form settings. DrawColumnItemName makes three passes over
 * one horizontal range of columns, from a start position up to, but not including, an end
 * position. The first pass draws the item-name cells floor by floor. The second draws the
 * column-total name cell. The third draws the row of sum-item names beneath all floors. Every pass
 * reuses the shared cell objects m_cColumnItemOfHos and m_cSumItemOfHos. Widths come from
 * m_PdfColumnWidthList, indexed as ItemNameIndex * m_unColSumItemCount + SumItemIndex and scaled
 * by m_nPrintScale / 100. CreateRowItemDrawCell replaces m_cRowItemOfNet and m_cRowItemOfHos and
 * sets their colors, font and alignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Hos.CnDraw;

//##ModelId=475181EA035E
//##Documentation
//## CDrawCrossMngr クラスの生成及び、印刷要求を行うクラスです。
namespace DRAVAVEX.DorriNia
{
    //##ModelId=475181EA035E
    public partial class CDrawCrossMngr : CMngrBase
    {
        #region メンバーメソッド
        #region 列項目名描画
        //##ModelId=49AA337E0384
        private void DrawColumnItemName(Hos.CnDraw.CnForm cnForm,
                                        int nStartX, int nStartY,
                                        CCrossDataPosition cStartColumnPosition,
                                        CCrossDataPosition cEndColumnPosition)
        {
            // Item-name indexes whose name cell ends on the current floor. The list is declared
            // outside the floor loop, so an index added on one floor is skipped on every later
            // floor. That item's cell, drawn with the remaining-floor height below, already covers
            // those lower floors.
            List<int> lstIndexItmNameHitted = new List<int>();
            // Number of leading column-total positions that later items must skip in their x
            // offset. It is set only while the start item is handled, and it keeps its value
            // across items and floors.
            int lstIndexItmName = 0;
            CImportHelper.EJoinRefItem eJoinJointPosItemA;
            CImportHelper.EJoinRefItem eJoinJointPosMnRefA;

            // Flat index of the first visible column in m_PdfColumnWidthList. For example, with 3
            // sum items per item and a start at item 2, sum item 1, it is 2*3+1 = 7.
            int nStartIndex = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount
                            + cStartColumnPosition.SumItemIndex;

            // Floors run from 0 through m_unMaxColFloor inclusive. The height and offset switches
            // below handle only floors 0, 1 and 2.
            for (uint unFloorIndex = 0; unFloorIndex <= m_unMaxColFloor; unFloorIndex++)
            {
                // These three values are written by hsmCrossIsExpandableCell for each item. Only i
                // and bNextIsNull are read later, by the HIDEUPPER test.
                bool bHatch = false;
                bool bNextIsNull = false;
                uint i = 0;
                CCrossDataPosition cPosition = new CCrossDataPosition();
                cPosition.ItemNameIndex = cStartColumnPosition.ItemNameIndex;
                cPosition.SumItemIndex = cStartColumnPosition.SumItemIndex;

                int nX = nStartX;
                int nY = nStartY;
                // Floor 0 sits at nStartY and each lower floor sits under the floors above it,
                // with their summed heights scaled. For example, heights 20 and 24 at 50% put
                // floor 2 at nStartY + 44*50/100 = nStartY + 22.
                switch (unFloorIndex)
                {
                    case 1:
                        nY += m_nPdfFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 2:
                        nY += (m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                }
                // In the FLAT patterns every floor is drawn at the top of the header, so the floor
                // offset just computed is discarded.
                switch (m_ePatCrossCol)
                {
                    case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                    case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                        nY = nStartY;
                        break;

                }
                // The range stops below m_unCrossColCount, so the column-total item is never drawn
                // here. The end position is exclusive: the item index is compared first, then the
                // sum index within the end item.
                while (cPosition.ItemNameIndex < m_unCrossColCount
                    && (cPosition.ItemNameIndex < cEndColumnPosition.ItemNameIndex
                        || (cPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex
                            && cPosition.SumItemIndex < cEndColumnPosition.SumItemIndex)))
                {

                    // An item already recorded as finished on an upper floor gets no cell on this
                    // floor.
                    if (lstIndexItmNameHitted.Contains(cPosition.ItemNameIndex) == false)
                    {
                        int nWidthIndex = 0;
                        // nWidthIndex counts how many width entries, from nStartIndex onward, lie
                        // to the left of this item's cell.
                        if (cStartColumnPosition.ItemNameIndex == cPosition.ItemNameIndex)
                        {
                            // When the range begins at item 0 and the totals are shown at the top,
                            // the start item's cell is pushed right past the total columns. Their
                            // count is taken from the total name list, or from m_unColSumItemCount
                            // if that list is empty.
                            if (m_fShowColSum == true
                                && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP
                                && cStartColumnPosition.ItemNameIndex == 0)
                            {
                                // 始端が先頭の場合の集計名行
                                lstIndexItmName = (m_ColumnTotalSumItemNameList.Count == 0)
                                                ? (int)m_unColSumItemCount
                                                : m_ColumnTotalSumItemNameList.Count;
                                nWidthIndex = lstIndexItmName;
                            }
                            else
                            {
                                // 始端が先頭ではない場合
                                lstIndexItmName = 0;
                                // For the start item, cPosition holds the start's own sum index,
                                // so this offset is 0.
                                nWidthIndex = cPosition.SumItemIndex - cStartColumnPosition.SumItemIndex;
                            }
                        }
                        else
                        {
                            // For a later item the offset is the rest of the start item, plus
                            // every full item in between, plus any leading total columns. With 3
                            // sum items and a start at (2,1), item 4 gives (3-1) + (4-2-1)*3 + 0 =
                            // 5, so x adds widths 7 through 11.
                            nWidthIndex = ((int)(m_unColSumItemCount - cStartColumnPosition.SumItemIndex)
                                + ((cPosition.ItemNameIndex - cStartColumnPosition.ItemNameIndex - 1) * (int)m_unColSumItemCount))
                                + ((lstIndexItmName == 0) ? 0 : lstIndexItmName);

                        }

                        nX = nStartX;
                        // Each width is scaled on its own with integer division, so truncation
                        // adds up per column. A width of 45 at scale 90 adds 40, not 40.5.
                        for (int nWidthNum = 0; nWidthNum < nWidthIndex; nWidthNum++)
                        {
                            nX += m_PdfColumnWidthList[nStartIndex + nWidthNum] * m_nPrintScale / 100;
                        }

                        // Fills i and bNextIsNull for this item. The HIDEUPPER case uses them to
                        // decide whether the name ends on this floor.
                        CImportHelper.hsmCrossIsExpandableCell(
                            CImportHelper.ECrossDir.HSM_COL,
                            (uint)cPosition.ItemNameIndex,
                            ref i,
                            ref bHatch,
                            ref bNextIsNull);

                        // The item's caption on this floor. It may be replaced by the upper
                        // floor's name for AFTER_FLAT, or by DrawRefItemName further down.
                        string strItemName = SCOutputCommon.CrossGetColumnName((uint)cPosition.ItemNameIndex, unFloorIndex);

                        uint nColumnIndex = (uint)cPosition.ItemNameIndex;
                        // nColumnIndex is passed by ref. The code then treats the value written
                        // back as the first item of the merged span, and nCellSpan as the number
                        // of items the span covers.
                        uint nCellSpan = CImportHelper.hsmCrossGetCellSpan(
                            CImportHelper.ECrossDir.HSM_COL, ref nColumnIndex,
                            unFloorIndex);
                        // Decides per pattern whether this item's name cell ends on this floor.
                        // REGULAR and BEFORE_FLAT: the item starts its span. BEFORE, AFTER and
                        // AFTER_FLAT: the span is a single item. HIDEUPPER: the floor equals i and
                        // the next level is not empty.
                        switch (m_ePatCrossCol)
                        {
                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                if (cPosition.ItemNameIndex == (int)nColumnIndex)
                                {
                                    lstIndexItmNameHitted.Add(cPosition.ItemNameIndex);
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                if (1 == nCellSpan)
                                {
                                    lstIndexItmNameHitted.Add(cPosition.ItemNameIndex);
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                if (false == bNextIsNull && unFloorIndex == i)
                                {
                                    //情報がないレベルでなく、かつ、項目を出力
                                    lstIndexItmNameHitted.Add(cPosition.ItemNameIndex);
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                if (cPosition.ItemNameIndex == (int)nColumnIndex)
                                {
                                    lstIndexItmNameHitted.Add(cPosition.ItemNameIndex);
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                if (1 == nCellSpan)
                                {
                                    lstIndexItmNameHitted.Add(cPosition.ItemNameIndex);
                                }
                                break;
                        }
                        // When totals lead the range from item 0, the span-width lookup below is
                        // shifted past the m_unColTotalSumItemCount total entries.
                        int nAddWidthIndex = 0;
                        if (m_fShowColSum == true
                            && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP
                            && cStartColumnPosition.ItemNameIndex == 0)
                        {
                            nAddWidthIndex = (int)m_unColTotalSumItemCount;
                        }

                        // Only a single-item span below floor 0 can reuse the upper floor. The
                        // flag is set when this item is the first item (BEFORE, BEFORE_FLAT) or
                        // the last item (AFTER, AFTER_FLAT) of the span one floor up. For example,
                        // an upper span starting at 4 and covering 3 items matches AFTER at item
                        // 4+3-1 = 6.
                        bool bFlgSimpleMnRef = false;
                        if (1 == nCellSpan && 0 < unFloorIndex)
                        {
                            uint nPreColumIndex = (uint)cPosition.ItemNameIndex;
                            uint nPreCellSpan = CImportHelper.hsmCrossGetCellSpan(
                                CImportHelper.ECrossDir.HSM_COL, ref nPreColumIndex,
                                unFloorIndex - 1);

                            switch (m_ePatCrossCol)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                    if (cPosition.ItemNameIndex == nPreColumIndex)
                                    {
                                        bFlgSimpleMnRef = true;
                                    }
                                    break;

                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                    if (cPosition.ItemNameIndex == nPreColumIndex + nPreCellSpan - 1)
                                    {
                                        bFlgSimpleMnRef = true;
                                    }
                                    break;

                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                    if (cPosition.ItemNameIndex == nPreColumIndex + nPreCellSpan - 1)
                                    {
                                        // AFTER_FLAT also shows the upper floor's caption in this
                                        // cell instead of this floor's caption.
                                        strItemName = SCOutputCommon.CrossGetColumnName((uint)cPosition.ItemNameIndex, unFloorIndex - 1);
                                        bFlgSimpleMnRef = true;
                                    }
                                    break;
                            }
                        }

                        // When not reusing the upper floor, the item (0) and many-ref (1) join
                        // positions for this floor's button class are looked up. DrawRefItemName
                        // then produces the final caption, reading strItemName and writing it back
                        // through its out parameter.
                        if (bFlgSimpleMnRef == false)
                        {
                            eJoinJointPosItemA = CImportHelper.hsmGetJointPosManyRefItem(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, 0,
                                CImportHelper.hsmGetCrossManyRefBtnClsId(
                                    CImportHelper.ECrossDir.HSM_COL, unFloorIndex));

                            eJoinJointPosMnRefA = CImportHelper.hsmGetJointPosManyRefItem(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, 1,
                                CImportHelper.hsmGetCrossManyRefBtnClsId(
                                    CImportHelper.ECrossDir.HSM_COL, unFloorIndex));

                            DrawRefItemName(
                                CImportHelper.ECrossDir.HSM_COL, strItemName,
                                (uint)cPosition.ItemNameIndex, unFloorIndex,
                                eJoinJointPosItemA, eJoinJointPosMnRefA, out strItemName);
                        }

                        int nW = 0;
                        // Item index of the last item in the merged span.
                        uint unEndColumnIndex = nColumnIndex + nCellSpan - 1;
                        int nIndex = cPosition.ItemNameIndex;
                        int nSumItemIndex = cPosition.SumItemIndex;
                        // The result is used as the number of width entries summed for this cell,
                        // so it sets how far the span reaches within the visible range.
                        int nEndColumnIndex = GetDataPositionCount(
                            unEndColumnIndex, m_unColSumItemCount, cPosition, cEndColumnPosition);

                        // Width index where the span's first column starts. The sum below adds
                        // nAddWidthIndex to it.
                        int nStart_SumCount = nIndex * (int)m_unColSumItemCount + nSumItemIndex;

                        for (int nNum = nStart_SumCount; nNum < nStart_SumCount + nEndColumnIndex; nNum++)
                        {
                            nW += m_PdfColumnWidthList[nNum + nAddWidthIndex] * m_nPrintScale / 100;
                        }
                        // Height from this floor down to the bottom of the header: the three floor
                        // heights minus the floors above. For example, with 20/20/20 on floor 1
                        // this is 60-20 = 40 before scaling.
                        int nH = m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight + m_nPdfThirdColumnCellHeight;
                        for (uint unUpperFloor = 0; unUpperFloor < unFloorIndex; unUpperFloor++)
                        {
                            switch (unUpperFloor)
                            {
                                case 0:
                                    nH -= m_nPdfFirstColumnCellHeight; break;
                                case 1:
                                    nH -= m_nPdfSecondColumnCellHeight; break;
                                case 2:
                                    nH -= m_nPdfThirdColumnCellHeight; break;
                            }
                        }
                        // FLAT patterns give every floor the full three-floor height, which
                        // matches the y reset to nStartY above.
                        switch (m_ePatCrossCol)
                        {
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                nH = m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight + m_nPdfThirdColumnCellHeight;
                                break;
                        }
                        nH = nH * m_nPrintScale / 100;

                        // The same cell object is reused for every header cell, so it is reset
                        // before each cell's fields are set.
                        m_cColumnItemOfHos.SetDefault();
                        m_cColumnItemOfHos.Rectangle.X = nX;
                        m_cColumnItemOfHos.Rectangle.Y = nY;
                        m_cColumnItemOfHos.Rectangle.Width = nW;
                        m_cColumnItemOfHos.Rectangle.Height = nH;
                        m_cColumnItemOfHos.CellText = strItemName;


                        m_cColumnItemOfHos.CellBackColor = m_ColumnItemBackColor;

                        // Floor 1 uses the 2nd-level color and floor 2 the 3rd-level color. A cell
                        // that reuses the upper floor takes that floor's color instead, so it
                        // blends with the cell above.
                        if (unFloorIndex == 1)
                        {
                            m_cColumnItemOfHos.CellBackColor = (bFlgSimpleMnRef) ? m_ColumnItemBackColor : m_ColumnItemBackColor_2ndItem;
                        }
                        else if (unFloorIndex == 2)
                        {
                            m_cColumnItemOfHos.CellBackColor = (bFlgSimpleMnRef) ? m_ColumnItemBackColor_2ndItem : m_ColumnItemBackColor_3rdItem;
                        }
                        m_cColumnItemOfHos.CellTextColor = m_ColumnItemTextColor;


                        // The background is drawn at full span width and remaining-floor height
                        // before the rectangle is narrowed or shortened for the text.
                        m_cColumnItemOfHos.DrawBack(cnForm);

                        // For a finished item, the text width is limited to this item's own
                        // remaining sum columns. The break fires once (nNum - nStart_SumCount)
                        // reaches m_unColSumItemCount - nSumItemIndex. With 3 sum items and
                        // nSumItemIndex 1, at most 2 widths are added.
                        if (lstIndexItmNameHitted.Contains(nIndex) == true)
                        {
                            nW = 0;
                            for (int nNum = nStart_SumCount; nNum < nStart_SumCount + nEndColumnIndex; nNum++)
                            {
                                if (nNum + nSumItemIndex >= nStart_SumCount + m_unColSumItemCount) { break; }
                                nW += m_PdfColumnWidthList[nNum] * m_nPrintScale / 100;
                            }
                            m_cColumnItemOfHos.Rectangle.Width = nW;
                        }
                        else
                        {
                            // An unfinished item keeps its span width, but its text area is cut to
                            // this floor's row height. FLAT patterns use the first floor's height.
                            switch (unFloorIndex)
                            {
                                case 0:
                                    m_cColumnItemOfHos.Rectangle.Height = m_nPdfFirstColumnCellHeight * m_nPrintScale / 100;
                                    break;
                                case 1:
                                    m_cColumnItemOfHos.Rectangle.Height = m_nPdfSecondColumnCellHeight * m_nPrintScale / 100;
                                    break;
                                case 2:
                                    m_cColumnItemOfHos.Rectangle.Height = m_nPdfThirdColumnCellHeight * m_nPrintScale / 100;
                                    break;
                            }

                            switch (m_ePatCrossCol)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                    m_cColumnItemOfHos.Rectangle.Height = m_nPdfFirstColumnCellHeight * m_nPrintScale / 100;
                                    break;
                            }
                        }

                        #region 同条件書式
                        // 列項目名セルか
                        uint unFormIndex = 0;
                        // Conditional formatting is tested only for cells whose name ends on this
                        // floor. The hit test writes the matching style number into unFormIndex,
                        // which selects bold, italic and the colors below.
                        if (lstIndexItmNameHitted.Contains(nIndex) == true
                            && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(
                               CImportHelper.ECrossDir.HSM_COL, (uint)nIndex, ref unFormIndex))
                        {
                            m_cColumnItemOfHos.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                            m_cColumnItemOfHos.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true)
                            {
                                m_cColumnItemOfHos.CellEmphasisBackColor = Color.FromArgb(
                                    CImportHelper.hsmGetBackColorConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex));
                                // When an emphasis background is used, the text color is
                                // recomputed from it, overriding the floor text color set above.
                                m_cColumnItemOfHos.CellTextColor = CCommon.ColorFromBackColor(m_cColumnItemOfHos.CellEmphasisBackColor, true);
                            }

                            if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true)
                            {
                                m_cColumnItemOfHos.CellEmphasisLineColor = Color.FromArgb(
                                    CImportHelper.hsmGetFrameColorConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex));
                            }
                            m_cColumnItemOfHos.CellEmphasisVisible = true;
                        }
                        #endregion

                        // The emphasis and then the text are drawn on top of the background drawn
                        // earlier, all from the same cell state.
                        m_cColumnItemOfHos.DrawRowEmphasis(cnForm);
                        m_cColumnItemOfHos.DrawFront(cnForm);
                    }
                    // Every item after the start begins at sum index 0, so only the start item can
                    // begin partway through its sum columns.
                    cPosition.ItemNameIndex = cPosition.ItemNameIndex + 1;
                    cPosition.SumItemIndex = 0;
                }

            }

            // Draws the column-total name cell in two cases. Either the totals sit at the top and
            // the range begins at item 0, or they sit at the end and the end position reaches into
            // the total item (item m_unCrossColCount with a sum index above 0, or beyond it).
            if ((m_fShowColSum == true && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP
               && cStartColumnPosition.ItemNameIndex == 0)
                || (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR
               && ((cEndColumnPosition.ItemNameIndex == m_unCrossColCount && 0 < cEndColumnPosition.SumItemIndex)
               || (m_unCrossColCount < cEndColumnPosition.ItemNameIndex))))
            {
                int nX = nStartX;
                int nWoutTotalItemCount = 0;
                // With totals at the end, x skips every normal column from the start to the total
                // item. With 5 items, 3 sum items and a start at (3,1), this is (5-3-1)*3 + (3-1)
                // = 5 columns, widths 10 through 14, so the total begins at index 15.
                if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR
                    && m_unCrossColCount != cStartColumnPosition.ItemNameIndex)
                {
                    // トータル集計項目を除いていて縦の合計位置が最終端の場合、
                    nWoutTotalItemCount = ((int)(m_unCrossColCount - cStartColumnPosition.ItemNameIndex - 1)
                                            * (int)m_unColSumItemCount)
                                        + ((int)m_unColSumItemCount - cStartColumnPosition.SumItemIndex);
                }

                int nTotalStartIndex = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount
                                + cStartColumnPosition.SumItemIndex;

                for (int nNum = nTotalStartIndex; nNum < nTotalStartIndex + nWoutTotalItemCount; nNum++)
                {
                    nX += m_PdfColumnWidthList[nNum] * m_nPrintScale / 100;
                }

                int nY = nStartY;

                // Number of total columns the cell spans. When the end item is the total item and
                // its sum count differs from the normal count, the span is taken from the end sum
                // index, less the start sum index if both positions are in the total item. A range
                // starting inside the total item spans the rest of it. Otherwise the span is the
                // full total count.
                int nTotalItemCount = 0;
                if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR //'合計が最終行で定義時セットした
                    && cEndColumnPosition.ItemNameIndex == m_unCrossColCount
                    && m_unColTotalSumItemCount != m_unColSumItemCount)
                {
                    if (cStartColumnPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex)
                    {
                        nTotalItemCount = cEndColumnPosition.SumItemIndex - cStartColumnPosition.SumItemIndex;
                    }
                    else
                    {
                        nTotalItemCount = cEndColumnPosition.SumItemIndex;
                    }
                }
                else if (cStartColumnPosition.ItemNameIndex == m_unCrossColCount)
                {
                    nTotalItemCount = (int)m_unColTotalSumItemCount - cStartColumnPosition.SumItemIndex;
                }
                else
                {
                    nTotalItemCount = (int)m_unColTotalSumItemCount;
                }

                int nW = 0;
                int nStartW = nTotalStartIndex + nWoutTotalItemCount;
                int nEndW = nStartW + nTotalItemCount;
                // Remaining room to the page's right margin. The loop stops before the first
                // column that would overflow, so no partial column is included in the width.
                int nMaxW = m_nPdfPageWidth - m_nPdfBlankRight - nX;
                int nWidth = 0;

                for (int nNum = nStartW; nNum < nEndW; nNum++)
                {
                    nWidth = m_PdfColumnWidthList[nNum] * m_nPrintScale / 100;
                    if (nW + nWidth > nMaxW)
                    {
                        break;
                    }
                    nW += nWidth;
                }

                int nH = 0;
                // The total name cell is as tall as all column floors together, because it has no
                // per-floor split.
                switch (m_unMaxColFloor)
                {
                    case 0:
                        nH = m_nPdfFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 1:
                        nH = (m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    case 2:
                        nH = (m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight + m_nPdfThirdColumnCellHeight) * m_nPrintScale / 100;
                        break;
                }

                m_cColumnItemOfHos.SetDefault();
                m_cColumnItemOfHos.Rectangle.X = nX;
                m_cColumnItemOfHos.Rectangle.Y = nY;
                m_cColumnItemOfHos.Rectangle.Width = nW;
                m_cColumnItemOfHos.Rectangle.Height = nH;
                string strCrossName;
                // Caption from GetTotalItemName for the column direction, index 0.
                GetTotalItemName(
                    CImportHelper.ECrossDir.HSM_COL, 0,
                    out strCrossName);
                m_cColumnItemOfHos.CellText = strCrossName;
                m_cColumnItemOfHos.CellBackColor = m_TotalColumnItemBackColor;
                m_cColumnItemOfHos.CellTextColor = m_TotalColumnItemTextColor;

                #region 同条件書式対応
                // 列トータル項目名セルか
                uint unFormIndex = 0;
                // Same conditional-format rules as the item-name cells, but tested against the
                // total-name condition.
                if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(
                       CImportHelper.ECrossDir.HSM_COL, ref unFormIndex))
                {
                    m_cColumnItemOfHos.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(
                        CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                    m_cColumnItemOfHos.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(
                        CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                    if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(
                        CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true)
                    {
                        m_cColumnItemOfHos.CellEmphasisBackColor = Color.FromArgb(
                            CImportHelper.hsmGetBackColorConditionalFormatStyle(
                            CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex));
                        m_cColumnItemOfHos.CellTextColor = CCommon.ColorFromBackColor(m_cColumnItemOfHos.CellEmphasisBackColor, true);
                    }

                    if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(
                        CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex) == true)
                    {
                        m_cColumnItemOfHos.CellEmphasisLineColor = Color.FromArgb(
                            CImportHelper.hsmGetFrameColorConditionalFormatStyle(
                            CImportHelper.ESumTable.SUMTABLE_CROSS, unFormIndex));
                    }
                    m_cColumnItemOfHos.CellEmphasisVisible = true;
                }
                #endregion

                // The total cell is drawn in one DrawCell call, not in the separate back, emphasis
                // and front calls used above.
                m_cColumnItemOfHos.DrawCell(cnForm);
            }


            #region 列集計項目名
            // Draws the row of sum-item names under the floors, only when m_bfColDrawSumItem is
            // set.
            if (m_bfColDrawSumItem)
            {

                CCrossDataPosition cPosition = new CCrossDataPosition();
                cPosition.SumItemIndex = cStartColumnPosition.SumItemIndex;
                cPosition.ItemNameIndex = cStartColumnPosition.ItemNameIndex;


                int nX = nStartX;
                int nY = nStartY;

                // Places the row directly below the last floor; the height depends on
                // m_unMaxColFloor.
                switch (m_unMaxColFloor)
                {
                    case 0:
                        nY = nY + m_nPdfFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 1:
                        nY = nY + (m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    case 2:
                        nY = nY + (m_nPdfFirstColumnCellHeight + m_nPdfSecondColumnCellHeight + m_nPdfThirdColumnCellHeight) * m_nPrintScale / 100;
                        break;

                }
                int nH = m_nPdfSumItemCellHeight * m_nPrintScale / 100;
                // nSIndex advances by one for each drawn cell and indexes the width of that cell.
                // x grows by each cell's own scaled width.
                int nSIndex = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount
                            + cStartColumnPosition.SumItemIndex;
                // The range begins at item 0 with totals at the top: first the total sum-item
                // names, then the ordinary ones.
                if (m_fShowColSum == true
                    && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP
                    && cStartColumnPosition.ItemNameIndex == 0)
                {
                    // The upper bound for the second loop is one item past the end position's
                    // item.
                    int lastItemNameIndex = cEndColumnPosition.ItemNameIndex + 1;
                    // Draws total sum-item names while still on the start item and below
                    // m_unColTotalSumItemCount.
                    while (cPosition.ItemNameIndex <= m_unCrossColCount
                           && (cPosition.ItemNameIndex == cStartColumnPosition.ItemNameIndex
                                && cPosition.SumItemIndex < m_unColTotalSumItemCount))
                    {
                        m_cSumItemOfHos.SetDefault();
                        m_cSumItemOfHos.Rectangle.X = nX;
                        m_cSumItemOfHos.Rectangle.Y = nY;
                        m_cSumItemOfHos.Rectangle.Width = m_PdfColumnWidthList[nSIndex] * m_nPrintScale / 100;
                        m_cSumItemOfHos.Rectangle.Height = nH;
                        m_cSumItemOfHos.CellText = m_ColumnTotalSumItemNameList[cPosition.SumItemIndex];
                        m_cSumItemOfHos.CellBackColor = m_TotalSumItemBackColor;
                        m_cSumItemOfHos.CellTextColor = m_TotalSumItemTextColor;

                        m_cSumItemOfHos.DrawCell(cnForm);
                        nX = nX + m_cSumItemOfHos.Rectangle.Width;
                        cPosition.SumItemIndex = cPosition.SumItemIndex + 1;
                        // Moves to the next item once the total name list is used up, so the
                        // second loop resumes at sum index 0.
                        if (m_ColumnTotalSumItemNameList.Count <= cPosition.SumItemIndex)
                        {
                            cPosition.ItemNameIndex++;
                            cPosition.SumItemIndex = 0;
                        }
                        nSIndex = nSIndex + 1;
                    }
                    // Same end test as below, but against lastItemNameIndex. The loop also stops
                    // past m_unCrossColCount.
                    while (cPosition.ItemNameIndex <= m_unCrossColCount
                           && (cPosition.ItemNameIndex < lastItemNameIndex
                           || (cPosition.ItemNameIndex == lastItemNameIndex
                               && cPosition.SumItemIndex < cEndColumnPosition.SumItemIndex)))
                    {
                        m_cSumItemOfHos.SetDefault();
                        m_cSumItemOfHos.Rectangle.X = nX;
                        m_cSumItemOfHos.Rectangle.Y = nY;
                        m_cSumItemOfHos.Rectangle.Width = m_PdfColumnWidthList[nSIndex] * m_nPrintScale / 100;
                        m_cSumItemOfHos.Rectangle.Height = nH;
                        // The total item is item 0 when totals are at the top and item
                        // m_unCrossColCount when they are at the end. It gets the total names and
                        // colors; every other item gets the ordinary ones.
                        if ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cPosition.ItemNameIndex == 0)
                            || (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cPosition.ItemNameIndex == m_unCrossColCount))
                        {
                            m_cSumItemOfHos.CellText = m_ColumnTotalSumItemNameList[cPosition.SumItemIndex];
                            m_cSumItemOfHos.CellBackColor = m_TotalSumItemBackColor;
                            m_cSumItemOfHos.CellTextColor = m_TotalSumItemTextColor;
                        }
                        else
                        {
                            m_cSumItemOfHos.CellText = m_ColumnSumItemNameList[cPosition.SumItemIndex];
                            m_cSumItemOfHos.CellBackColor = m_SumItemBackColor;
                            m_cSumItemOfHos.CellTextColor = m_SumItemTextColor;
                        }

                        m_cSumItemOfHos.DrawCell(cnForm);
                        nX = nX + m_cSumItemOfHos.Rectangle.Width;
                        cPosition.SumItemIndex = cPosition.SumItemIndex + 1;
                        // SumItemIndex was incremented but ItemNameIndex was not, so the rollover
                        // count comes from the list just used for this cell.
                        int nTotalItemCount = 0;
                        if ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cPosition.ItemNameIndex == 0)
                            || (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cPosition.ItemNameIndex == m_unCrossColCount))
                        {
                            nTotalItemCount = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nTotalItemCount = m_ColumnSumItemNameList.Count;
                        }
                        if (nTotalItemCount <= cPosition.SumItemIndex)
                        {
                            cPosition.ItemNameIndex++;
                            cPosition.SumItemIndex = 0;
                        }
                        nSIndex = nSIndex + 1;
                    }
                }
                else
                {
                    // Unlike the header loop, this bound allows m_unCrossColCount, so the total
                    // item's sum names are drawn here when totals sit at the end.
                    while (cPosition.ItemNameIndex <= m_unCrossColCount
                           && (cPosition.ItemNameIndex < cEndColumnPosition.ItemNameIndex
                              || (cPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex
                                  && cPosition.SumItemIndex < cEndColumnPosition.SumItemIndex)))
                    {
                        m_cSumItemOfHos.SetDefault();
                        m_cSumItemOfHos.Rectangle.X = nX;
                        m_cSumItemOfHos.Rectangle.Y = nY;
                        m_cSumItemOfHos.Rectangle.Width = m_PdfColumnWidthList[nSIndex] * m_nPrintScale / 100;
                        m_cSumItemOfHos.Rectangle.Height = nH;

                        if ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cPosition.ItemNameIndex == 0)
                            || (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cPosition.ItemNameIndex == m_unCrossColCount))
                        {
                            m_cSumItemOfHos.CellText = m_ColumnTotalSumItemNameList[cPosition.SumItemIndex];
                            m_cSumItemOfHos.CellBackColor = m_TotalSumItemBackColor;
                            m_cSumItemOfHos.CellTextColor = m_TotalSumItemTextColor;
                        }
                        else
                        {
                            m_cSumItemOfHos.CellText = m_ColumnSumItemNameList[cPosition.SumItemIndex];
                            m_cSumItemOfHos.CellBackColor = m_SumItemBackColor;
                            m_cSumItemOfHos.CellTextColor = m_SumItemTextColor;
                        }

                        m_cSumItemOfHos.DrawCell(cnForm);
                        nX = nX + m_cSumItemOfHos.Rectangle.Width;
                        cPosition.SumItemIndex = cPosition.SumItemIndex + 1;
                        int nTotalItemCount = 0;
                        if ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cPosition.ItemNameIndex == 0)
                            || (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cPosition.ItemNameIndex == m_unCrossColCount))
                        {
                            nTotalItemCount = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nTotalItemCount = m_ColumnSumItemNameList.Count;
                        }
                        // Rolls over to the next item's first sum name once the current list's
                        // count is reached.
                        if (nTotalItemCount <= cPosition.SumItemIndex)
                        {
                            cPosition.ItemNameIndex++;
                            cPosition.SumItemIndex = 0;
                        }
                        nSIndex = nSIndex + 1;
                    }
                }
            }
            #endregion

        }
        #endregion


        #region RowItemDrawCell(m_cRowItemOfHos) を作成してプロパティを設定する
        //##ModelId=4A36DEF20220
        private void CreateRowItemDrawCell()
        {
            #region CrossGetDispFormBgcolor を呼んでRowItemDrawCellのカラーを設定する

            // Reads the row-item display-form settings and builds new .NET and HOS row cells from
            // them. Colors, font, alignment, wrapping and shrinking are stored in the m_RowItem*
            // fields and the two cell objects.
            int nReferDispFormRowItemBgColor = CImportHelper.CrossGetDispFormBgcolor(
                CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);


            // The display-form value is taken as a packed ARGB integer.
            m_RowItemBackColor = Color.FromArgb(nReferDispFormRowItemBgColor);

            // The total-row background is derived from the row background. Each text color is then
            // chosen from its own background.
            m_TotalRowItemBackColor = CCommon.GetTotalColor(m_RowItemBackColor);

            m_RowItemTextColor = CCommon.ColorFromBackColor(m_RowItemBackColor, true);
            m_TotalRowItemTextColor = CCommon.ColorFromBackColor(m_TotalRowItemBackColor, true);

            // The 2nd and 3rd levels each step one grade from the previous level, not from the
            // base color.
            m_RowItemBackColor_2ndItem = CCommon.GetGradeUpperColor(m_RowItemBackColor);
            m_RowItemBackColor_3rdItem = CCommon.GetGradeUpperColor(m_RowItemBackColor_2ndItem);

            // Both cells are created fresh on each call. The .NET cell must exist before the
            // font-name fallback reads its default font.
            m_cRowItemOfNet = new CDrawCellOfNET();
            m_cRowItemOfHos = new CDrawCellOfHOS();
            IntPtr implbRowFontName = CImportHelper.CrossGetDispFormFontName(
                CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);

            string strRowItemFontName;
            // A zero pointer means no font name was set, so the new .NET cell's default font name
            // is used. Otherwise the name is read as an ANSI string.
            if (implbRowFontName != IntPtr.Zero)
            {
                strRowItemFontName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(implbRowFontName);
            }
            else
            {
                strRowItemFontName = m_cRowItemOfNet.CellFont.Name;
            }
            // The font size is scaled by the print scale. For example, 10 points at scale 80 gives
            // an 8-point font.
            double dblRowItemFontSize = CImportHelper.CrossGetDispFormFontSize(
                CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);

            m_cRowItemOfNet.CellFont = new Font(strRowItemFontName, (float)(dblRowItemFontSize * m_nPrintScale / 100));
            m_cRowItemOfHos.CellFont = new Font(strRowItemFontName, (float)dblRowItemFontSize * m_nPrintScale / 100);
            #endregion
            var halrowItem = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(
                                                    CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);

            // Any horizontal value other than left, center or right falls back to LEFT.
            switch (halrowItem)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    m_cRowItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cRowItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    m_cRowItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    m_cRowItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    m_cRowItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    m_cRowItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    m_cRowItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cRowItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }
            var halrowItem2 = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(
                                        CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);

            // Any vertical value other than top, center or bottom falls back to CENTER.
            switch (halrowItem2)
            {
                case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
                    m_cRowItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    m_cRowItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
                    m_cRowItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cRowItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
                    m_cRowItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    m_cRowItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    break;
                default:
                    m_cRowItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cRowItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
            }
            // Wrapping and shrinking are only switched to TRUE here. When a flag is off, the fresh
            // cells keep whatever values they were created with.
            if (CImportHelper.CrossGetDispFormStringTurn(
                                    CImportHelper.EKindDispForm.HSM_KDF_ROWITEM))
            {
                m_cRowItemOfNet.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
                m_cRowItemOfHos.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
            }

            if (CImportHelper.CrossGetDispFormStringReduce(
                                        CImportHelper.EKindDispForm.HSM_KDF_ROWITEM))
            {
                m_cRowItemOfNet.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
                m_cRowItemOfHos.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
            }
        }
        #endregion
        #endregion
    }
}
