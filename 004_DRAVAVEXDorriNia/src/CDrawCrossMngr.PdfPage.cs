/*
 * Lays out and draws one page of a cross tabulation into a HOS-PDF form. When there are neither
 * rows nor columns, it prints the ERROR_ZERO_DATA message centered in the printable area and
 * reports missing data. Otherwise GetTargetRangeOfPage supplies the column and row ranges for the
 * page as CCrossDataPosition pairs, and DrawPdf draws the header, title, item-name bands, corner
 * cell, value cells, column and row total cells, and footer, scaling cell sizes and fonts by
 * m_nPrintScale percent. Positions advance by item name and then by sum item within that item, and
 * each range's end position is exclusive at the sum-item level.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Hos.CnDraw;
using Hos.CnDraw.Constants;
using Hos.CnDraw.Object;

namespace DRAVAVEX.DorriNia
{
    public partial class CDrawCrossMngr : CMngrBase
    {
        /*==============================================================================
         * 機    能：HOS-PDF 出力
         * 機能説明：HOS-PDFファイルを出力します。
         * 引    数：[IN] cnForm   : HOS-PDFドキュメント
         *           [IN] nPage   : ページ
         * 戻 り 値：ERet.ERR_NONE  : 成功
         *           ERet.ERR_NOT_EXIST_DATA : データなし
         * 補    足：なし
         *============================================================================*/
        private SCOutputCommon.ERet DrawPdf(CnForm cnForm, int nPage)
        {
            // eRet is never changed below. Only the empty-data branch returns another code, so a
            // page for which GetTargetRangeOfPage fails draws nothing and still returns ERR_NONE.
            SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

            // Both counts must be zero to take this branch; a table with only rows or only columns
            // goes on to the normal layout.
            if ((m_unCrossRowCount == 0) && (m_unCrossColCount == 0))
            {
                CDrawCellOfHOS cDrawCell = new CDrawCellOfHOS();
                // The font is rebuilt from the default cell font's name and size only. The message
                // box spans the page minus all four margins and is centered horizontally; the
                // vertical alignment is not set here.
                cDrawCell.CellFont = new Font(cDrawCell.CellFont.Name, (float)cDrawCell.CellFont.Size);
                cDrawCell.CellText = ERROR_ZERO_DATA;

                SCdnaHOSCommon.CRectangle cRectangle = new SCdnaHOSCommon.CRectangle();
                cRectangle.X = m_nPdfBlankLeft;
                cRectangle.Y = m_nPdfBlankTop;
                cRectangle.Width = (m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight);
                cRectangle.Height = (m_nPdfPageHeight - m_nPdfBlankTop - m_nPdfBlankBottom);
                cDrawCell.Rectangle = cRectangle;
                cDrawCell.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                cDrawCell.DrawFront(cnForm);

                return SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
            }

            CCrossDataPosition StartPosition = new CCrossDataPosition();
            CCrossDataPosition EndPosition = new CCrossDataPosition();
            CCrossDataPosition RowStartPosition = new CCrossDataPosition();
            CCrossDataPosition RowEndPosition = new CCrossDataPosition();
            // The four positions are filled by reference: StartPosition and EndPosition bound the
            // columns on this page, and RowStartPosition and RowEndPosition bound the rows.
            if (GetTargetRangeOfPage(nPage, ref StartPosition, ref EndPosition, ref RowStartPosition, ref RowEndPosition))
            {
                // nPage is zero-based, so the header is told it is on the last page when nPage
                // equals TotalPageCount - 1; it is placed at y 0, not below the top margin.
                DrawHeader(cnForm, nPage, (nPage == TotalPageCount - 1),
                               m_nPdfBlankLeft,
                               0,
                               m_nPdfHeaderHeight,
                               m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight);

                CDrawCellOfHOS cDrawCell = new CDrawCellOfHOS();
                // The value-cell font name arrives from CImportHelper as an ANSI string pointer,
                // and a zero pointer keeps the default name. The size is scaled by the print
                // percentage: 10 pt at m_nPrintScale 80 becomes 8 pt.
                IntPtr fcellFont = CImportHelper.CrossGetValuesCellFontName();
                double fcellFontSize = CImportHelper.CrossGetValuesCellFontSize();
                string cellFont = cDrawCell.CellFont.Name;
                if (IntPtr.Zero != fcellFont)
                {
                    cellFont = Marshal.PtrToStringAnsi(fcellFont);
                }
                cDrawCell.CellFont = new Font(cellFont, (float)(fcellFontSize * m_nPrintScale / 100));
                // This one renderer is shared by all value and total cells on the page,
                // right-aligned and vertically centered; only the rectangle changes per cell.
                cDrawCell.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                cDrawCell.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;

                int nRowIndex = RowStartPosition.ItemNameIndex;
                int nRowSumItemIndex = RowStartPosition.SumItemIndex;
                int nColumnIndex = StartPosition.ItemNameIndex;
                int nColumnSumItemIndex = StartPosition.SumItemIndex;

                SCdnaHOSCommon.CRectangle cRect = new SCdnaHOSCommon.CRectangle();
                // Scaling uses integer arithmetic: a cell height of 500 at 80 percent gives 400,
                // and each scaled value drops its remainder.
                cRect.Height = (m_nPdfCellHeight * m_nPrintScale / 100);
                cRect.X = 0;
                cRect.Y = m_nPdfBlankTop;
                int nRowHeaderLength = 0;
                // nRowHeaderLength is the height of the top band of column item names: the three
                // column-name cell heights, plus the sum-item row when column sum items exist. It
                // stays zero unless this page starts at the first row or column names repeat on
                // every page.
                if (((RowStartPosition.ItemNameIndex == 0) && (RowStartPosition.SumItemIndex == 0)) ||
                    (m_cPrintSettingInfo.IsFixColItemName))
                {
                    nRowHeaderLength = (m_nPdfFirstColumnCellHeight +
                                        m_nPdfSecondColumnCellHeight +
                                        m_nPdfThirdColumnCellHeight +
                                        ((0 < m_unColSumItemCount) ? m_nPdfSumItemCellHeight : 0)) * m_nPrintScale / 100;
                }

                int nColHeaderLength = 0;
                // nColHeaderLength is the width of the left band of row item names, the sum of all
                // m_PdfRowWidthList entries, each scaled and truncated on its own. For the two
                // FLAT row patterns only the first width counts, doubled when m_bfRowDrawSumItem
                // is set. It stays zero unless the page starts at the first column or row names
                // repeat.
                if (((StartPosition.ItemNameIndex == 0) && (StartPosition.SumItemIndex == 0)) ||
                    (m_cPrintSettingInfo.IsFixRowItemName))
                {
                    foreach (var w in m_PdfRowWidthList)
                    {
                        nColHeaderLength += w * m_nPrintScale / 100;
                    }
                    if ((CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT == m_ePatCrossRow) || (CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT == m_ePatCrossRow))
                    {
                        nColHeaderLength = m_PdfRowWidthList[0] * m_nPrintScale / 100;
                        if (m_bfRowDrawSumItem)
                        {
                            nColHeaderLength += m_PdfRowWidthList[0] * m_nPrintScale / 100;
                        }
                    }
                }

                // DrawTitle is told whether this page starts at the first row and at the first
                // column, and it returns the height it used, which pushes everything below it
                // down.
                int nTitleHeight = DrawTitle(cnForm,
                                             ((RowStartPosition.ItemNameIndex == 0) && (RowStartPosition.SumItemIndex == 0)),
                                             ((StartPosition.ItemNameIndex == 0) && (StartPosition.SumItemIndex == 0)));

                int nHorizontalCenteringValue = 0;
                if (m_cPrintSettingInfo.CenteringH)
                {
                    // nColIndex is the start column's flat index in m_PdfColumnWidthList: item
                    // index times the column sum-item count plus the sum index. With 3 sum items,
                    // position (2,1) gives 7. The walk adds each scaled width up to, but not
                    // including, EndPosition, and moves to the next item once the sum index
                    // reaches that item's count; the item at m_unCrossColCount takes its count
                    // from the total name list.
                    int nColIndex = StartPosition.ItemNameIndex * (int)m_unColSumItemCount + StartPosition.SumItemIndex;
                    int nPrintColLength = 0;
                    var tmpStartPosition = new CCrossDataPosition();
                    tmpStartPosition.ItemNameIndex = StartPosition.ItemNameIndex;
                    tmpStartPosition.SumItemIndex = StartPosition.SumItemIndex;
                    int i = 0;

                    while ((tmpStartPosition.ItemNameIndex < EndPosition.ItemNameIndex) ||
                          ((tmpStartPosition.ItemNameIndex == EndPosition.ItemNameIndex) && (tmpStartPosition.SumItemIndex < EndPosition.SumItemIndex)))
                    {
                        nPrintColLength += m_PdfColumnWidthList[nColIndex + i] * m_nPrintScale / 100;
                        ++(tmpStartPosition.SumItemIndex);
                        int sumName = 0;
                        if (tmpStartPosition.ItemNameIndex == m_unCrossColCount)
                        {
                            sumName = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            sumName = m_ColumnSumItemNameList.Count;
                        }
                        if (tmpStartPosition.SumItemIndex >= sumName)
                        {
                            ++(tmpStartPosition.ItemNameIndex);
                            tmpStartPosition.SumItemIndex = 0;
                        }
                        ++i;
                    }
                    // The spare width is split evenly. Example: page 2100, margins 100 and 100,
                    // left band 300 and columns 1000 give (2100 - 200 - 300 - 1000) / 2 = 300;
                    // content wider than the printable area gives a negative shift.
                    nHorizontalCenteringValue = (m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight - nColHeaderLength - nPrintColLength) / 2;
                }

                int nVerticalCenteringValue = 0;
                // Vertical centering walks the row range the same way but counts each row as one
                // scaled cell height, and it also subtracts the top band and the title height
                // before halving.
                if (m_cPrintSettingInfo.CenteringV)
                {
                    int nPrintRowLength = 0;
                    var tmpStartingPosition = new CCrossDataPosition();
                    tmpStartingPosition.ItemNameIndex = RowStartPosition.ItemNameIndex;
                    tmpStartingPosition.SumItemIndex = RowStartPosition.SumItemIndex;
                    int i = 0;
                    while ((tmpStartingPosition.ItemNameIndex < RowEndPosition.ItemNameIndex) ||
                          ((tmpStartingPosition.ItemNameIndex == RowEndPosition.ItemNameIndex) && (tmpStartingPosition.SumItemIndex < RowEndPosition.SumItemIndex)))
                    {
                        nPrintRowLength += m_nPdfCellHeight * m_nPrintScale / 100;
                        ++(tmpStartingPosition.SumItemIndex);
                        int sumName = 0;
                        if (tmpStartingPosition.ItemNameIndex == m_unCrossRowCount)
                        {
                            sumName = m_RowTotalSumItemNameList.Count;
                        }
                        else
                        {
                            sumName = m_RowSumItemNameList.Count;
                        }
                        if (tmpStartingPosition.SumItemIndex >= sumName)
                        {
                            ++(tmpStartingPosition.ItemNameIndex);
                            tmpStartingPosition.SumItemIndex = 0;
                        }
                        ++i;
                    }
                    nVerticalCenteringValue = (m_nPdfPageHeight - m_nPdfBlankTop - m_nPdfBlankBottom - nRowHeaderLength - nTitleHeight - nPrintRowLength) / 2;
                }
                // The left row-name band sits below the title, the top band and the vertical
                // shift, at the left margin plus the horizontal shift.
                if (((StartPosition.ItemNameIndex == 0) && (StartPosition.SumItemIndex == 0)) ||
                    (m_cPrintSettingInfo.IsFixRowItemName))
                {
                    DrawRowItemName(cnForm,
                                    m_nPdfBlankLeft + nHorizontalCenteringValue,
                                    cRect.Y + nTitleHeight + nRowHeaderLength + nVerticalCenteringValue,
                                    RowStartPosition,
                                    RowEndPosition); //左縦項目目名
                }
                // The top column-name band starts to the right of the left band, directly below
                // the title.
                if (((RowStartPosition.ItemNameIndex == 0) && (RowStartPosition.SumItemIndex == 0)) ||
                    (m_cPrintSettingInfo.IsFixColItemName))
                {
                    DrawColumnItemName(cnForm,
                                       m_nPdfBlankLeft + nColHeaderLength + nHorizontalCenteringValue,
                                       cRect.Y + nTitleHeight + nVerticalCenteringValue,
                                       StartPosition,
                                       EndPosition); //上横項目目名
                }

                // Where both bands are present, the empty corner where they meet gets a cell reset
                // by SetDefault and drawn with DrawBack only, so it has a border and background
                // but no text.
                if ((0 < nRowHeaderLength) && (0 < nColHeaderLength))
                {
                    CDrawCellOfHOS cel = new CDrawCellOfHOS();
                    cel.SetDefault();
                    cel.Rectangle.X = m_nPdfBlankLeft + nHorizontalCenteringValue;
                    cel.Rectangle.Y = cRect.Y + nTitleHeight + nVerticalCenteringValue;
                    cel.Rectangle.Width = nColHeaderLength;
                    cel.Rectangle.Height = nRowHeaderLength;
                    cel.DrawBack(cnForm);
                }

                // nStartRowHeader is the x at which value columns begin, and cRect.Y now points at
                // the first data row.
                int nStartRowHeader = m_nPdfBlankLeft + nColHeaderLength + nHorizontalCenteringValue;
                cRect.Y += (nTitleHeight + nRowHeaderLength + nVerticalCenteringValue);

                if (m_fShowRowSum)
                {
                    // With row totals placed at the top on a page starting at the first row item,
                    // space for the total rows (at least one) is reserved here; they are drawn
                    // into it after the data rows.
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (RowStartPosition.ItemNameIndex == 0))
                    {
                        int n = (m_RowTotalSumItemNameList.Count == 0) ? 1 : m_RowTotalSumItemNameList.Count;
                        for (var i = 0; i < n; i++)
                        {
                            cRect.Y += (m_nPdfTotalItemCellHeight * m_nPrintScale / 100);
                        }
                    }
                }

                int nInitValue = 0;
                // Data rows stop before index m_unCrossRowCount, which belongs to the total row.
                // The inner loop takes every sum item for items before the end item, and on the
                // end item it stops before RowEndPosition.SumItemIndex; only the first item starts
                // at the page's start sum index.
                for (; (nRowIndex <= RowEndPosition.ItemNameIndex) && (nRowIndex < m_unCrossRowCount); nRowIndex++)
                {
                    for (; ((nRowIndex < RowEndPosition.ItemNameIndex) && (nRowSumItemIndex < m_unRowSumItemCount)) ||
                           ((nRowIndex == RowEndPosition.ItemNameIndex) && (nRowSumItemIndex < RowEndPosition.SumItemIndex)); nRowSumItemIndex++)
                    {
                        cRect.X = nStartRowHeader;

                        // With column totals at the top on a page starting at the first column,
                        // the total columns occupy the front of m_PdfColumnWidthList. x skips
                        // their widths, at least the first entry even if the name list is empty,
                        // and nInitValue shifts every later width lookup by
                        // m_unColTotalSumItemCount.
                        if ((m_fShowColSum) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (StartPosition.ItemNameIndex == 0))
                        {
                            nInitValue = (int)m_unColTotalSumItemCount;
                            cRect.X = cRect.X + (m_PdfColumnWidthList[0] * m_nPrintScale / 100);
                            for (var i = 1; i < m_ColumnTotalSumItemNameList.Count; i++)
                            {
                                cRect.X = cRect.X + (m_PdfColumnWidthList[i] * m_nPrintScale / 100);
                            }
                        }

                        for (; (nColumnIndex <= EndPosition.ItemNameIndex) && (nColumnIndex < m_unCrossColCount); nColumnIndex++)
                        {
                            for (; ((nColumnIndex < EndPosition.ItemNameIndex) && (nColumnSumItemIndex < m_unColSumItemCount)) ||
                                   ((nColumnIndex == EndPosition.ItemNameIndex) && (nColumnSumItemIndex < EndPosition.SumItemIndex)); nColumnSumItemIndex++)
                            {
                                // The width index is nInitValue + column item × sum-item count +
                                // sum index. Example: 2 leading totals and 3 sum items put
                                // position (1,2) at 2 + 3 + 2 = 7. Each cell starts at the
                                // previous cell's right edge.
                                cRect.Width = (m_PdfColumnWidthList[nInitValue + (nColumnIndex * (int)m_unColSumItemCount) + nColumnSumItemIndex] * m_nPrintScale / 100);
                                DrawSumValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex);
                                cRect.X = cRect.X + cRect.Width;
                            }
                            // Only the first column item on a row starts at the page's start sum
                            // index; later items start at 0.
                            nColumnSumItemIndex = 0;
                        }
                        // Column totals are drawn in two cases: REGULAR placement when the column
                        // loop reached the total column (nColumnIndex equals m_unCrossColCount)
                        // and that column is still on this page, or TOP placement on a page
                        // starting at the first column.
                        if ((m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && (nColumnIndex <= EndPosition.ItemNameIndex) && (m_unCrossColCount == nColumnIndex)) ||
                          (m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && StartPosition.ItemNameIndex == 0))
                        {
                            if ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR))
                            {
                                // For REGULAR placement, the total cells continue from the current
                                // x, and their width lookup leaves out nInitValue.
                                for (; nColumnIndex <= EndPosition.ItemNameIndex; nColumnIndex++)
                                {
                                    for (; ((nColumnIndex < EndPosition.ItemNameIndex) && (nColumnSumItemIndex < m_unColTotalSumItemCount)) ||
                                           ((nColumnIndex == EndPosition.ItemNameIndex) && (nColumnSumItemIndex < EndPosition.SumItemIndex)); nColumnSumItemIndex++)
                                    {
                                        cRect.Width = (m_PdfColumnWidthList[(nColumnIndex * (int)m_unColSumItemCount) + nColumnSumItemIndex] * m_nPrintScale / 100);
                                        DrawColumnTotalValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex);
                                        cRect.X = cRect.X + cRect.Width;
                                    }
                                    nColumnSumItemIndex = 0;
                                }
                            }
                            else
                            {
                                // For TOP placement, the total cells go back to nStartRowHeader to
                                // fill the space skipped before the data cells; widths come from
                                // entry nColumnSumItemIndex + j, and at least one cell is drawn.
                                cRect.X = nStartRowHeader;
                                int n = (m_ColumnTotalSumItemNameList.Count == 0) ? 1 : m_ColumnTotalSumItemNameList.Count;
                                for (int j = 0; j < n; j++)
                                {
                                    cRect.Width = (m_PdfColumnWidthList[nColumnSumItemIndex + j] * m_nPrintScale / 100);
                                    DrawColumnTotalValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex + j);
                                    cRect.X = cRect.X + cRect.Width;
                                }
                            }
                        }
                        // The next row moves down one cell height, and the column cursor returns
                        // to the page's start position.
                        cRect.Y = cRect.Y + cRect.Height;
                        nColumnIndex = StartPosition.ItemNameIndex;
                        nColumnSumItemIndex = StartPosition.SumItemIndex;
                    }
                    nRowSumItemIndex = 0;
                }
                // For total rows the height switches to the total-row cell height. With TOP
                // placement the cursor returns to the space reserved under the top band; otherwise
                // it continues below the last data row, with nRowIndex where the data loop stopped
                // and nRowSumItemIndex at 0.
                nInitValue = 0;
                if (m_fShowRowSum)
                {
                    cRect.Height = (m_nPdfTotalItemCellHeight * m_nPrintScale / 100);

                    if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        nRowSumItemIndex = RowStartPosition.SumItemIndex;
                        nRowIndex = RowStartPosition.ItemNameIndex;
                        cRect.Y = m_nPdfBlankTop + nTitleHeight + nRowHeaderLength + nVerticalCenteringValue;
                    }
                    // The loop runs over total sum items up to m_unRowTotalSumItemCount, or up to
                    // RowEndPosition.SumItemIndex when nRowIndex is the end item.
                    for (; ((nRowIndex < RowEndPosition.ItemNameIndex) && (nRowSumItemIndex < m_unRowTotalSumItemCount)) ||
                           ((nRowIndex == RowEndPosition.ItemNameIndex) && (nRowSumItemIndex < RowEndPosition.SumItemIndex)); nRowSumItemIndex++)
                    {
                        cRect.X = nStartRowHeader;

                        // A total row is drawn only for TOP placement on a page starting at the
                        // first row, or for REGULAR placement once nRowIndex has reached
                        // m_unCrossRowCount; otherwise the pass draws nothing and Y does not move.
                        if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && RowStartPosition.ItemNameIndex == 0) || (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossRowCount == nRowIndex))
                        {
                            // With column totals at the top on the first column page, the
                            // grand-total cells for the leading total columns come first. The
                            // column cursor is then set to 0 for the row-total cells.
                            if ((m_fShowColSum && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (StartPosition.ItemNameIndex == 0)))
                            {
                                nInitValue = (int)m_unColTotalSumItemCount;
                                for (; nColumnIndex <= StartPosition.ItemNameIndex; nColumnIndex++)
                                {
                                    for (; nColumnSumItemIndex < m_unColTotalSumItemCount; nColumnSumItemIndex++)
                                    {
                                        cRect.Width = (m_PdfColumnWidthList[(nColumnIndex * (int)m_unColSumItemCount) + nColumnSumItemIndex] * m_nPrintScale / 100);
                                        DrawAllTotalValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex);
                                        cRect.X = cRect.X + cRect.Width;
                                    }
                                }
                                nColumnSumItemIndex = 0;
                                nColumnIndex = 0;
                            }
                            for (; (nColumnIndex <= EndPosition.ItemNameIndex) && (nColumnIndex < m_unCrossColCount); nColumnIndex++)
                            {
                                for (; ((nColumnIndex < EndPosition.ItemNameIndex) && (nColumnSumItemIndex < m_unColSumItemCount)) ||
                                       ((nColumnIndex == EndPosition.ItemNameIndex) && (nColumnSumItemIndex < EndPosition.SumItemIndex)); nColumnSumItemIndex++)
                                {
                                    // Row-total cells use the same width lookup as data cells,
                                    // including the nInitValue offset.
                                    cRect.Width = (m_PdfColumnWidthList[nInitValue + (nColumnIndex * (int)m_unColSumItemCount) + nColumnSumItemIndex] * m_nPrintScale / 100);
                                    DrawRowTotalValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex);
                                    cRect.X = cRect.X + cRect.Width;
                                }
                                nColumnSumItemIndex = 0;
                            }
                            // With REGULAR column totals, the grand-total cells go at the end of
                            // the row once the column cursor has reached the total column.
                            if ((m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossColCount == nColumnIndex))
                            {
                                for (; nColumnIndex <= EndPosition.ItemNameIndex; nColumnIndex++)
                                {
                                    for (; ((nColumnIndex < EndPosition.ItemNameIndex) && (nColumnSumItemIndex < m_unColTotalSumItemCount)) ||
                                           ((nColumnIndex == EndPosition.ItemNameIndex) && (nColumnSumItemIndex < EndPosition.SumItemIndex)); nColumnSumItemIndex++)
                                    {
                                        cRect.Width = (m_PdfColumnWidthList[(nColumnIndex * (int)m_unColSumItemCount) + nColumnSumItemIndex] * m_nPrintScale / 100);
                                        DrawAllTotalValueString(cnForm, cDrawCell, cRect, nRowIndex, nRowSumItemIndex, nColumnIndex, nColumnSumItemIndex);
                                        cRect.X = cRect.X + cRect.Width;
                                    }
                                }
                            }
                            cRect.Y = cRect.Y + cRect.Height;
                            nColumnIndex = StartPosition.ItemNameIndex;
                            nColumnSumItemIndex = StartPosition.SumItemIndex;
                        }
                    }
                }


                // The footer's top edge is the page height minus the footer height; it is drawn on
                // each page for which a range was found.
                DrawFooter(cnForm, nPage,
                           m_nPdfBlankLeft,
                           m_nPdfPageHeight - m_nPdfFooterHeight,
                           m_nPdfFooterHeight,
                           m_nPdfPageWidth - m_nPdfBlankLeft - m_nPdfBlankRight);
            }

            return eRet;
        }

        /// <summary>
        /// Cursor into one axis of the cross table: ItemNameIndex selects the item and SumItemIndex
        /// the sum item within it. Ranges bounded by two of these are walked item first, and an
        /// item index equal to the item count addresses the total entry.
        /// </summary>
        private class CCrossDataPosition
        {
            // Constructor
            public CCrossDataPosition(int nItemNameIndex, int nSumItemIndex)
            {
                ItemNameIndex = nItemNameIndex;
                SumItemIndex = nSumItemIndex;
            }

            /// <summary>
            /// The parameterless form points at the first cell, (0,0).
            /// </summary>
            public CCrossDataPosition()
            {
                ItemNameIndex = 0;
                SumItemIndex = 0;
            }
            public int ItemNameIndex;
            public int SumItemIndex;
        }
    }
}
