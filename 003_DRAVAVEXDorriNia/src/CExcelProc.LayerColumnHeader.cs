/*
 * Writes the column-header block of a cross table onto an Infragistics worksheet. The block has a
 * corner name cell, one row per column floor and, when column sum names exist, a row of sum item
 * names under the floors. GetLayerColumnItemNameBlock walks the floors top to bottom and, on each
 * floor, the data columns left to right. For each column it asks CImportHelper for the span, then
 * writes the name, format and borders, and it returns the last row it used. Grand-total header
 * cells on each floor go to GetLayerColumnItemNameBlock_ColumnTotoal, placed before or after the
 * data columns depending on m_eColTotalPosition. The code shares instance state with the rest of
 * the partial class: it appends to m_ColumnInnerTotalList, reads m_StartCell, m_nMaxCol and the
 * column and sum formats, and stores RefJoin1 and RefJoin2 back into the cross setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Documents.Excel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRAVAVEX.DorriNia
{
    public partial class CExcelProc
    {
        /// <summary>
        /// Each data column takes unSumCount sheet columns, one per column sum name, so a span of s
        /// columns covers s × unSumCount cells. Columns for which ShowColumnIndex is false take no
        /// sheet column at all. The returned row is the sum-name row when any column sum or
        /// total-sum names exist. Otherwise it is the last floor row, unStartRow + nColDepth − 1,
        /// or unStartRow itself when nColDepth is 0.
        /// </summary>
        private uint GetLayerColumnItemNameBlock(CCrossSetting cCrossSetting, uint unStartRow, uint unRowDepth, uint unColDepth
            , Workbook wbBook, Worksheet wsSheet)
        {
            uint nColDepth = unColDepth;
            uint nRowDepth = unRowDepth;
            // Sheet columns per data column; stays 1 when there are no column subtotal names, and
            // three names make each data column three cells wide.
            uint unSumCount = 1;
            // Set when any column sum or total-sum names exist; it adds the sum-name row below the
            // floors, independently of ShowColSum.
            bool fShowColSum = false;

            // Row subtotal or total names need their own column at the left, so every data header
            // starts one column further right.
            if (cCrossSetting.RowSumItemNameList.Count > 0 || cCrossSetting.RowTotalSumItemNameList.Count > 0)
            {
                nRowDepth++;
            }

            if (cCrossSetting.ColSumItemNameList.Count > 0 || cCrossSetting.ColTotalSumItemNameList.Count > 0)
            {
                if (cCrossSetting.ColSumItemNameList.Count > 0)
                {
                    unSumCount = (uint)cCrossSetting.ColSumItemNameList.Count;
                }

                fShowColSum = true;
            }

            // Data columns whose span was 1 on an earlier floor; on the floors below they get a
            // blank cell with only a left border, so the name above reads as one tall cell.
            List<uint> oAddedUnderLineList = new List<uint>();

            string szColumnItemName;
            uint unCellCol, unCellRow;

            // 找出欄標籤裡面的小計, 以便列印欄標籤使用
            uint m_unColNum;
            uint unColSpan;
            // Collects into m_ColumnInnerTotalList the last column of each span wider than one, on
            // every floor but the bottom; a span of 3 at column 2 adds 4. An entry is added only
            // when the index passed by reference comes back equal to unColLoop.
            for (uint unColFlr = 0; unColFlr < nColDepth ; unColFlr++)
            {
                for (uint unColLoop = 0; unColLoop < cCrossSetting.ColCount; unColLoop++)
                {
                    m_unColNum = unColLoop;
                    unColSpan = 
                        CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref m_unColNum, unColFlr );
                    if (1 < unColSpan && unColFlr + 1 < nColDepth && unColLoop == m_unColNum)
                    {
                        m_ColumnInnerTotalList.Add(unColLoop + unColSpan - 1);
                    }
                }
            }
            // Sorted ascending, whatever order the floors produced the entries in.
            m_ColumnInnerTotalList.Sort();

            unCellRow = unCellCol = 0;

            unCellCol = (uint)m_StartCell.ColumnIndex;
            // The corner cell on unStartRow at the start column gets the column name before any
            // floor is drawn.
            unCellRow = unStartRow;

            // draw column item name
            WriteColumnName(cCrossSetting, wsSheet, unCellRow, unCellCol, false);

            // The left edge runs down nColDepth + 1 rows, which is every floor plus the sum-name
            // row below them.
            for (int k = 0; k <= nColDepth; k++)
            {
                WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow + k].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
            }
            // The top edge spans the nRowDepth corner columns on the first row.
            for (int k = 0; k < nRowDepth; k++)
            {
                WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol + k].CellFormat, Color.Black, CellBorderLineStyle.Default);
            }

            // column item name
            for (uint unColFloor = 0; unColFloor < nColDepth; unColFloor++)
            {
                unCellRow = unColFloor + unStartRow;
                // Each floor restarts at the first data column, the start column plus nRowDepth;
                // the loop below does the same as adding nRowDepth.
                unCellCol = (uint)m_StartCell.ColumnIndex;

                for (uint unColLoop = 0; unColLoop < nRowDepth; unColLoop++)
                {
                    unCellCol++;
                }

                // 補總計
                if (cCrossSetting.ShowColSum == true && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    // Top totals are written first on each floor. The helper takes the column by
                    // value, so the caller skips the total columns itself: one per total-sum name,
                    // or one when there are none.
                    GetLayerColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unCellCol, ref unCellRow, ref unColFloor, ref nColDepth);

                    if (cCrossSetting.ColTotalSumItemNameList.Count > 0)
                    {
                        unCellCol += (uint)cCrossSetting.ColTotalSumItemNameList.Count;
                    }
                    else
                    {
                        unCellCol++;
                    }
                }

                // Stops at m_nMaxCol so the header never runs past the column limit; unColLoop is
                // advanced by the span inside the body, so one pass covers a whole spanned group.
                for (uint unColLoop = 0; unColLoop < cCrossSetting.ColCount && unCellCol < m_nMaxCol; unColLoop++)
                {
                    // set column name wrap format
                    uint unCrossExpSaveLoop = unColLoop;
                    unColSpan =
                        CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unCrossExpSaveLoop, unColFloor);

                    // set column bold format for different level
                    CFormat columnFormat = m_cColumnFormat.Clone();
                    uint unSetFormatRow = 0;
                    // Conditional formatting applies only to cells that end a column: the bottom
                    // floor, or any floor where the span is 1.
                    if (unColFloor == (nColDepth - 1) || unColSpan == 1)
                    {
                        if (CImportHelper.CrossExpGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, unColLoop, ref unSetFormatRow))
                        {
                            columnFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow);
                            columnFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow);
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow))
                            {
                                columnFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow));
                            }
                        }
                    }

                    // In non-regular layouts every cell takes the column format here; the regular
                    // layout formats further down and skips subtotal cells.
                    if (cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
                    {
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);
                    }

                    bool fAlreadyColIndex;
                    // A column closed on a floor above gets no name, only a left border.
                    // fAlreadyColIndex stops its repeated cells from drawing a top border in
                    // continuation mode.
                    if (oAddedUnderLineList.Contains(unColLoop) == true)
                    {
                        szColumnItemName = string.Empty;
						WriteBorderLeft(cCrossSetting.ExportExcelKind
										, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat
									    , Color.Black
									    , CellBorderLineStyle.Default);

                        fAlreadyColIndex = true;
                    }
                    else
                    {
                        szColumnItemName = SCOutputCommon.CrossExpGetColumnName(unColLoop, unColFloor);

                        CFormat cFormatMerge = new CFormat(); 

						bool bSubTotal = false;
                        // On lower floors, a column that is the last one under the span reported
                        // at the floor above is a subtotal column. With that span at column 4 and
                        // 3 wide, column 6 is one. Such cells keep the plain name, with no
                        // regular-layout format and no reference-item rewrite.
                        if (unColFloor != 0)
                        {
                            uint unCrossExpSaveLoop2 = unColLoop;
                            uint unColSpan2 = 
                                CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unCrossExpSaveLoop2, unColFloor - 1);
							if (unColLoop == ( unCrossExpSaveLoop2 + unColSpan2 - 1) )
							{
								bSubTotal = true;
							}
                        }

						if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR && ! bSubTotal) 
                        {
                            SetCellFormat(cCrossSetting.ExportExcelKind
                                            , wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);

                        }
                                           
                        if (String.IsNullOrEmpty(szColumnItemName) == false && ! bSubTotal)
                        {
                            // Joint positions 0 and 1 of the reference button class for this floor
                            // are stored in the cross setting, so they remain there after this
                            // call. DrawExpRefItemName then rebuilds the name from them and
                            // reports wrapping through cFormatMerge.
                            cCrossSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem
                                                        (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                         , 0
                                                         , CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unColFloor));

                            cCrossSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem
                                                        (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                         , 1
                                                         , CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unColFloor));

                            DrawExpRefItemName(CImportHelper.ECrossDir.HSM_COL, szColumnItemName, unColLoop, unColFloor, cCrossSetting.RefJoin1, cCrossSetting.RefJoin2, cFormatMerge, out szColumnItemName);
                        }

                        // Only turns wrapping on; when cFormatMerge does not ask for it, the cell
                        // is left as it was.
                        if (cFormatMerge.WrapText) {
                            wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat.WrapText = ExcelDefaultableBoolean.True;
                        }

                        // A hidden column takes no sheet column: stepping back here cancels the
                        // increment after this branch, so the next cell lands in the same place.
                        if (ShowColumnIndex(unColLoop))
                        {
                            wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = szColumnItemName;
                            WriteBorderTopLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);
                        }
                        else
                        {
                            unCellCol--;
                        }

                        fAlreadyColIndex = false;
                    }
                    // Moves past the first cell of this column; the repeated cells below continue
                    // from here.
                    unCellCol++;

                    // Without continuation the repeated cells of a span stay blank, and only the
                    // first cell shows the name.
                    if (cCrossSetting.Continuation == false)
                    {
                        szColumnItemName = string.Empty;
                    }

                    // draw the same cell name
                    uint unLimit = 0;
                    // Extra cells after the first: a span of 2 with 3 sum names gives 2 × 3 − 1 =
                    // 5, six cells in all. A span of 0 leaves the limit at 0, and unSumCount is
                    // never below 1 here.
                    if (1 <= unColSpan)
                    {
                        if (1 <= unSumCount)
                        {
                            unLimit = unColSpan * unSumCount - 1;
                        }
                    }

                    for (uint unLoop = 0; unLoop < unLimit; unLoop++)
                    {
                        // Maps each extra cell back to its data column: with unSumCount 3, cells 0
                        // and 1 belong to unColLoop and cells 2 to 4 to unColLoop + 1. Cells of
                        // hidden data columns are skipped without advancing unCellCol.
                        if (ShowColumnIndex(unColLoop + ((unLoop + 1) / unSumCount)))
                        {
                            wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = szColumnItemName;

                            // Only the remaining sum cells of the first data column keep this
                            // cell's conditional style; cells of later columns in the span use the
                            // plain column format.
                            if (unLoop < unSumCount - 1) // column layer normal
                            {
                                SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);
                            }
                            else // column bottom layer (no normal color)
                            {
                                SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, m_cColumnFormat);
                            }

                            // In continuation mode each repeated cell shows its own left edge.
                            // Otherwise the span reads as one cell with only a top edge, which is
                            // left off for columns closed above.
                            if (cCrossSetting.Continuation == true)
                            {
                                if (fAlreadyColIndex == true)
                                {
                                    WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                }
                                else
                                {
                                    WriteBorderTopLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);
                                }                                
                            }
                            else
                            {
                                if (oAddedUnderLineList.Contains(unColLoop) == false)
                                {
                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                }
                            }


                            // The last extra cell closes the span with a right border.
                            if (unLoop == unLimit - 1)
                            {
                                WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                            }

                            unCellCol++;
                        }
                    }

                    // With no extra cells, the last data column still needs its right edge, drawn
                    // on the cell just written.
                    if (unLimit == 0)
                    {
                        if ((unColLoop + 1) == cCrossSetting.ColCount)
                        {
                            WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol - 1].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        }
                    }

                    // With a span of 0, unColSpan - 1 would wrap the unsigned counter and step
                    // unColLoop back, so it is held and the loop moves on to the next column.
                    if (0 < unColSpan)
                    {
                        unColLoop += (unColSpan - 1);

                        // When inner subtotals are hidden and the last column under this span was
                        // single-wide on the floor above, the write position moves back one sheet
                        // column, so the next cell is written over that one.
                        if (unColFloor != 0 && m_fShowInnerColSum == false)
                        {
                            uint m_unColNum2 = unColLoop;
                            uint unColSpan2 =
                                CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref m_unColNum2, unColFloor - 1);
                            if (1 == unColSpan2)
                            {
                                unCellCol--;
                            }
                        }
                    }

                    // Recorded after the span step, so with a span of 1 the stored index is this
                    // very column; lower floors then leave it blank.
                    if (unColSpan == 1)
                    {
                        if (oAddedUnderLineList.Contains(unColLoop) == false)
                        {
                            oAddedUnderLineList.Add(unColLoop);
                        }
                    }
                }

                // The regular layout closes each floor with a right edge on the last cell written.
                if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR)
                {
                    WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol - 1].CellFormat, Color.Black, CellBorderLineStyle.Default);
                }

                // Regular-position totals go after the data columns. The check against m_nMaxCol
                // keeps them within the sheet.
                if (cCrossSetting.ShowColSum == true && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && unCellCol < m_nMaxCol)
                {
                    GetLayerColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unCellCol, ref unCellRow, ref unColFloor, ref nColDepth);
                }
            }


            // sum
            if (fShowColSum)
            {
                // The sum-name row sits directly below the last floor row.
                unCellRow++;

                CFormat sumFormat = m_cSumFormat.Clone();

                // Sum names begin at the first data column, after the nRowDepth corner columns.
                unCellCol = nRowDepth + (uint)m_StartCell.ColumnIndex;
                // With top totals, the subtotal names start after the grand-total columns, which
                // sit first.
                if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    unCellCol += (uint)((cCrossSetting.ColTotalSumItemNameList.Count > 0) ? cCrossSetting.ColTotalSumItemNameList.Count : 1);
                }
                // Every shown data column gets the full list of sum names, boxed on all sides: two
                // shown columns with names A and B fill four cells, A, B, A, B.
                for (uint unLoop = 0; unLoop < cCrossSetting.ColCount; unLoop++)
                {                    
                    if (ShowColumnIndex(unLoop))
                    {
                        foreach (string tmpStr in cCrossSetting.ColSumItemNameList)
                        {
                            wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = tmpStr;
                            SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, sumFormat);
                            WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind
                                                            , wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat
                                                            , Color.Black, CellBorderLineStyle.Default
                                                            , Color.Black, CellBorderLineStyle.Default
                                                            , Color.Black, CellBorderLineStyle.Default
                                                            , Color.Black, CellBorderLineStyle.Default);

                            unCellCol++;
                        }
                    }
                }


                // [2007/09/18 Bug 748]
                if (cCrossSetting.ShowColSum)
                {
                    // Top totals go back to the first data column, into the columns left free for
                    // them. Regular totals carry on from where the subtotal names ended.
                    if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        unCellCol = nRowDepth + (uint)m_StartCell.ColumnIndex;
                    }

                    // Total names take the total colour derived from the sum format's background,
                    // which sets them apart from the subtotal names written before them.
                    sumFormat.BackColor = CCommon.GetTotalColor(sumFormat.BackColor);
                    
                    int nTotalNameIndex = 0;
                    // Total names are laid out one per column from unCellCol; nTotalNameIndex
                    // tells the first and the last apart for the double border.
                    foreach (string tmpStr in cCrossSetting.ColTotalSumItemNameList)
                    {
                        wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = tmpStr;
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, sumFormat);

                        CellBorderLineStyle left = CellBorderLineStyle.Default;
                        CellBorderLineStyle right = CellBorderLineStyle.Default;

                        // A double border sets the totals apart from the data: on the right of the
                        // last top total, or on the left of the first regular total.
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                        {
                            // Inside the loop the list is never empty, so this is the last index,
                            // Count − 1; with three names it is index 2.
                            if (nTotalNameIndex == (cCrossSetting.ColTotalSumItemNameList.Count > 0 ? (cCrossSetting.ColTotalSumItemNameList.Count - 1) : 0)) 
                            {
                                right = CellBorderLineStyle.Double;
                            }
                        }
                        else
                        {
                            if (nTotalNameIndex == 0)
                            {
                                left = CellBorderLineStyle.Double;
                            }    
                        }

                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind
                                                            , wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat
                                                            , Color.Black, CellBorderLineStyle.Default
                                                            , Color.Black, CellBorderLineStyle.Default
                                                            , Color.Black, left
                                                            , Color.Black, right);

                        unCellCol++;
                        nTotalNameIndex++;
                    }
                }
            }

            return unCellRow;
        }

        /// <summary>
        /// Writes the grand-total header cells of one floor, starting at unCellCol. On floor 0 it
        /// writes the total name and its repeats; on lower floors it writes only format and
        /// borders, so the total reads as one block down the floors. It uses one cell per column
        /// total-sum name, or one cell when there are none, and stops at m_nMaxCol. unColLoop
        /// carries the caller's column depth. unCellCol is passed by value, so the caller advances
        /// its own column, and unCellRow, unColFloor and unColLoop are only read here.
        /// </summary>
        private void GetLayerColumnItemNameBlock_ColumnTotoal(ref CCrossSetting cCrossSetting
                                                                , Worksheet wsSheet
                                                                , uint unCellCol
                                                                , ref uint unCellRow
                                                                , ref uint unColFloor
                                                                , ref uint unColLoop)
        {
            string szColumnItemName;
            CellBorderLineStyle top = CellBorderLineStyle.Default;
            CellBorderLineStyle bottom = CellBorderLineStyle.Default;
            CellBorderLineStyle left = CellBorderLineStyle.Default;
            CellBorderLineStyle right = CellBorderLineStyle.Default;

            // The double border faces the data columns: on the left when totals follow the data, on the
            // right when they come first.
            if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
            {
                left = CellBorderLineStyle.Double;
            }
            else
            {
                right = CellBorderLineStyle.Double;
            }

            // Nothing is drawn when totals are off or the start column has already reached the
            // limit.
            if (cCrossSetting.ShowColSum  && unCellCol < m_nMaxCol)
            {
                // Total headers use the column format shifted to the total colour, unless a
                // conditional style for the total cell replaces bold, italic or background.
                CFormat columnFormat = m_cColumnFormat.Clone();
                columnFormat.BackColor = CCommon.GetTotalColor(columnFormat.BackColor);

                uint unSetFormatRow = 0;
                if (CImportHelper.CrossExpGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL, ref unSetFormatRow))
                {
                    columnFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow);
                    columnFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow);
                    if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow))
                    {
                        columnFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unSetFormatRow));
                    }
                }

                SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);
                if (unColFloor == 0)
                {
                    GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, unColFloor, out szColumnItemName);
                    wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = szColumnItemName;
                   
                    // With more than one floor, or with more cells to follow, the bottom stays
                    // open for the floors below, or the right edge is left for the last cell. A
                    // single-floor, single-cell total is boxed on all four sides.
                    if ( unColLoop > 1 || cCrossSetting.ColTotalSumItemNameList.Count > 0)
                    {
                        if (cCrossSetting.ColTotalSumItemNameList.Count > 0)
                        {
                            WriteBorderTopLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top, Color.Black, left);
                        }
                        else
                        {
                            WriteBorderTopLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top, Color.Black, left, Color.Black, right);
                        }
                    }
                    else
                    {
                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind
                                                        , wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat
                                                        , Color.Black, top
                                                        , Color.Black, bottom
                                                        , Color.Black, left
                                                        , Color.Black, right);
                    }

                    unCellCol++;

                    if (cCrossSetting.Continuation == false)
                    {
                        szColumnItemName = string.Empty;
                    }

                    // Cells 1 to Count − 1 repeat the name, left blank without continuation. Only
                    // the last cell gets the right edge, and continuation adds a left edge to each
                    // cell.
                    for (uint unSumLoop = 1; unSumLoop < cCrossSetting.ColTotalSumItemNameList.Count && unCellCol < m_nMaxCol; unSumLoop++, unCellCol++)
                    {
                        wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = szColumnItemName;
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);

                        if (unSumLoop == cCrossSetting.ColTotalSumItemNameList.Count - 1)
                        {
                            if (cCrossSetting.Continuation == true)
                            {
                                WriteBorderTopLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top, Color.Black, left, Color.Black, right);
                            }
                            else
                            {
                                WriteBorderTopRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top, Color.Black, right);       
                            }
                        }                        
                        else if (cCrossSetting.Continuation == true)
                        {
                            WriteBorderTopLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top, Color.Black, left);
                        }
                        else
                        {
                            WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, top);
                        }
                    }
                }
                else
                {
                    // column layer item name

                    if (cCrossSetting.ColTotalSumItemNameList.Count > 0)
                    {
                        // Lower floors carry no text and get side edges only, so the block
                        // continues down from floor 0 with no line between floors; with no names,
                        // the single cell takes both edges.
                        WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, left);
                    }
                    else
                    {
                        WriteBorderLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, left, Color.Black, right);
                    }

                    unCellCol++;

                    // The remaining cells mirror floor 0: a left edge on each under continuation,
                    // and the right edge on the last one.
                    for (uint unSumLoop = 1; unSumLoop < cCrossSetting.ColTotalSumItemNameList.Count && unCellCol < m_nMaxCol; unSumLoop++, unCellCol++)
                    {
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, columnFormat);

                        if (cCrossSetting.Continuation == true)
                        {
                            if (unSumLoop == cCrossSetting.ColTotalSumItemNameList.Count - 1)
                            {
                                WriteBorderLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, left, Color.Black, right);
                            }
                            else
                            {
                                WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, left);
                            }
                        }
                        else if (unSumLoop == cCrossSetting.ColTotalSumItemNameList.Count - 1)
                        {
                            WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, Color.Black, right);
                        }
                    }
                }

                // With exactly one name the loops above do not run, so the right edge goes on that
                // one cell, at unCellCol − 1 after its increment.
                if (cCrossSetting.ColTotalSumItemNameList.Count == 1)
                {
                    WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol - 1].CellFormat, Color.Black, right);
                }
            }
        }
    }

}
