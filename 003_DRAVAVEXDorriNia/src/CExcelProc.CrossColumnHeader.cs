/*
 * Writes the column-direction header block of a cross tabulation into an Infragistics worksheet
 * and returns the last row it used. The header starts at a given row and at the column held in
 * m_StartCell. The block is first sized from the setting's floor counts and sum lists, then the
 * outer left and top rules are drawn and the corner labels go to WriteColumnName or
 * WriteColumnName_SingleTotalSpace. Header cells are then filled column by column: in one row when
 * the column pattern is flat, otherwise in one row per column floor. Each item is widened by the
 * number of column sum items, and totals go to GetColumnItemNameBlock_ColumnTotoal on the left or
 * right. A final row can list the sum item names.
 */
using System;
using System.Drawing;
using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia
{
    public partial class CExcelProc
    {
        /// <summary>
        /// 列方向項目名を出力する
        /// </summary>
        /// <param name="cCrossSetting"></param>
        /// <param name="unStartRow">開始行</param>
        /// <param name="wbBook">テンプレートの情報</param>
        /// <param name="wsSheet">テンプレート中のシートのデータ</param>
        /// <returns>出力した最終行</returns>
        private uint GetColumnItemNameBlock(CCrossSetting cCrossSetting, uint unStartRow, Workbook wbBook, Worksheet wsSheet)
        {

            // エクセルへ出力する範囲を求める
            uint unColSetMax = cCrossSetting.MaxColFloor + 1;   // 項目名の階層数
            // unRowSetMax counts the columns to the left of the data that hold row-item names. It
            // gets one more column when row sum items exist, so data headers start at
            // m_StartCell.ColumnIndex plus this value.
            uint unRowSetMax = cCrossSetting.MaxRowFloor + 1;   // 行指定の階層数
            // unRowSumMax is how many cells each leaf column spans across: one per column sum
            // item, or 1 when there are none. For example, two column sum items make every data
            // column two cells wide.
            uint unRowSumMax = 1;                               // 集計指定の数

            //パターンがクロス集計がたて+横の場合　行指定の階層数を1へ
            if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
            {
                // With a flat row pattern all row items share a single column, so only one
                // row-name column is reserved.
                unRowSetMax = 1;
            }

            bool bColSumOut = false;                            // 集計は列か
            // Row sum item names take an extra column between the row-name columns and the data,
            // so the offset grows by one whether plain or total row sums are given.
            if ((0 < cCrossSetting.RowSumItemNameList.Count) || (0 < cCrossSetting.RowTotalSumItemNameList.Count))
            {
                //集計行指定がある
                unRowSetMax += 1;
            }
            // bColSumOut turns on the trailing sum-name row when either list is non-empty.
            // unRowSumMax only widens columns for ColSumItemNameList, so when only total sums
            // exist the width stays 1.
            if ((0 < cCrossSetting.ColSumItemNameList.Count) || (0 < cCrossSetting.ColTotalSumItemNameList.Count))
            {
                if (0 < cCrossSetting.ColSumItemNameList.Count)
                {
                    //集計列指定がある
                    unRowSumMax = (uint)cCrossSetting.ColSumItemNameList.Count;
                }
                bColSumOut = true;
            }

            // unX and unY are the write cursor (column, row). unCellFloor, bExpandable and
            // bExpanded are filled by each hsmCrossIsExpandableCell call and read by the border
            // rules further down, so they carry the values of the most recent call.
            uint unX = 0;
            uint unY = 0;
            bool bExpandable = false;
            bool bExpanded   = false;
            uint unCellFloor = 0;
            string str;

            unX = (uint)m_StartCell.ColumnIndex;
            // The cursor starts at the top-left corner of the block: the first row given by the
            // caller and the start column.
            unY = unStartRow;

            // 左罫線を引く
            for (int j = 0; j <= unColSetMax; j++)
            {
                // The loop runs unColSetMax + 1 times (j goes up to and including unColSetMax), so
                // the left rule covers every header floor plus the row beneath them. For example,
                // three floors give four ruled rows.
                WriteBorderLeft(cCrossSetting.ExportExcelKind,
                                wsSheet.Rows[(int)unY + j].Cells[(int)unX].CellFormat,
                                Color.Black,
                                CellBorderLineStyle.Default);
            }

            // 上罫線を引く
            for (int j = 0; j < unRowSetMax; j++)
            {
                // This top rule spans only the row-name columns at the left; data header cells
                // draw their own top borders as they are written.
                WriteBorderTop(cCrossSetting.ExportExcelKind,
                               wsSheet.Rows[(int)unY].Cells[(int)unX + j].CellFormat,
                               Color.Black,
                               CellBorderLineStyle.Default);
            }

            // A flat pattern on either axis uses the single-total-space variant for the corner
            // labels. WriteColumnName, called with true, is used only when both axes are non-flat.
            if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT ||
                cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
            {
                WriteColumnName_SingleTotalSpace(cCrossSetting, wsSheet, unY, unX);
            }
            else
            {
                WriteColumnName(cCrossSetting, wsSheet, unY, unX, true);
            }

            // Flat column pattern: every column item goes into the single row at unStartRow, and
            // unSetRowCount is taken from each column's own floor instead of from a loop over
            // floors.
            if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
            {
                uint unSetRowCount     = 0;             // 行指定の行数
                bool bFirstRow         = true;          // 先頭行か
                bool bFirstCol         = true;          // データの先頭列か
                // unCrossDisplayMax stays 1 throughout, so each column item takes one item-wide
                // slot and every test against it below passes.
                uint unCrossDisplayMax = 1;             // クロス集計の表示数

                unX = (uint)m_StartCell.ColumnIndex;
                if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                    cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                {
                    // Zeroing unRowSetMax disables the increment loop below, because the offset
                    // goes straight into unX: start column, plus one when row sum names exist,
                    // plus one for the single flat row-name column.
                    unRowSetMax = 0;
                    unX = (uint)(m_StartCell.ColumnIndex + (1 > cCrossSetting.RowSumItemNameList.Count ? 0 : 1) + 1);
                }

                unY = unStartRow;

                // For a non-flat row pattern this moves unX past the row-name columns, including
                // the row-sum column counted into unRowSetMax. For example, two row floors plus
                // row sums at start column 0 put the first data header at column 3.
                for (uint j = 0; j < unRowSetMax; j++)
                {
                    unX++;
                }

                // Left-side totals are written first. The cursor then skips one column per total
                // sum name, or a single column when there are none, so data headers begin to their
                // right.
                if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    // 列集計が左側
                    GetColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unX, ref unY, ref unSetRowCount, ref unColSetMax);
                    unX += (uint)((cCrossSetting.ColTotalSumItemNameList.Count > 0) ? cCrossSetting.ColTotalSumItemNameList.Count : 1);
                }

                // The loop stops at ColCount or when the cursor reaches m_nMaxCol, whichever comes
                // first, so cells past the sheet limit are not written.
                for (uint unCol = 0; (unCol < cCrossSetting.ColCount) && (unX < m_nMaxCol); unCol++)
                {
                    // Only the floor written into unSetRowCount is used here and the return value
                    // is ignored. bFirstRow and bFirstCol keep their by-reference values from one
                    // column to the next.
                    CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unSetRowCount, ref bFirstRow, ref bFirstCol);
                    CFormat cColumnFormat = m_cColumnFormat.Clone();
                    str = SCOutputCommon.CrossGetColumnName(unCol, unSetRowCount);

                    bool bParentCell = false;
                    // Parent cells exist only below the top floor. The parent's span one floor up
                    // is looked up: for BEFORE_FLAT the parent is the span's first column, for
                    // AFTER_FLAT its last. For example, a parent span starting at column 4 with
                    // width 3 marks column 4 or column 6.
                    if (1 == unCrossDisplayMax && 0 < unSetRowCount)
                    {
                        uint unParentCol  = unCol;
                        uint unParentSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unParentCol, unSetRowCount - 1);
                        switch (cCrossSetting.PatCrossCol)
                        {
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                if (unCol == unParentCol)
                                {
                                    bParentCell = true;
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                if (unCol == unParentCol + unParentSpan - 1)
                                {
                                    bParentCell = true;
                                }
                                break;
                        }
                    }

                    // Non-parent cells get their text from DrawRefItemName, after the two join
                    // positions for this floor's reference button are stored on cCrossSetting.
                    // Parent cells keep the plain name from CrossGetColumnName.
                    if (!bParentCell)
                    {
                        cCrossSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSetRowCount));
                        cCrossSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSetRowCount));
                        DrawRefItemName(CImportHelper.ECrossDir.HSM_COL, str, unCol, unSetRowCount, cCrossSetting.RefJoin1, cCrossSetting.RefJoin2, cColumnFormat, out str);
                    }

                    bool bTopLine = true;
                    // The name cell is written only when this lookup succeeds; otherwise unX is
                    // not advanced for it and only the filler cells below are written. The
                    // background follows the floor: second-item colour on floor 1, third-item on
                    // floor 2, the base format on floor 0.
                    if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unCellFloor, ref bExpandable, ref bExpanded))
                    {
                        if (unSetRowCount == 1)
                        {
                            cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;//2nd item背景色
                        }
                        else if (unSetRowCount == 2)
                        {
                            cColumnFormat.BackColor = m_ColumnItemBackColor_3rdItem;//3rd item背景色
                        }

                        uint unFormatIndex = 0;
                        // A conditional format matched for this column replaces bold and italic,
                        // and replaces the background only when the format says to use one.
                        // Because unCrossDisplayMax is 1, the guard passes for every flat column.
                        if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unFormatIndex))
                        {
                            if ((cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_AFTER && cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_BEFORE) || 1 == unCrossDisplayMax)
                            {
                                cColumnFormat.Bold   = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex);
                                cColumnFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex);
                                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex))
                                {
                                    cColumnFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex));
                                }
                            }
                        }

                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, cColumnFormat);
                        wsSheet.Rows[(int)unY].Cells[(int)unX].Value = str;
                        WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        // bTopLine is never cleared in the flat branch, so every name cell written
                        // here gets a top rule before the cursor moves right.
                        if (bTopLine)
                        {
                            WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        }
                        unX++;
                    }

                    if (0 < unCrossDisplayMax)
                    {
                        // Without Continuation the filler cells are left blank. With it they
                        // repeat the name and later get their own left rules, so each reads as a
                        // separate cell.
                        if (cCrossSetting.Continuation == false)
                        {
                            // 表外を空にする
                            str = string.Empty;
                        }

                        uint unSpace = 0;
                        if (0 < unCrossDisplayMax && 0 < unRowSumMax)
                        {
                            // The filler count is the item width minus the cell already written.
                            // With unRowSumMax 3, two more cells follow the name cell, so each
                            // column item covers three columns.
                            unSpace = (unCrossDisplayMax * unRowSumMax) - 1;
                        }

                        for (uint j = 0; (j < unSpace) && (unX < m_nMaxCol); unX++, j++)
                        {
                            if (j < unRowSumMax - 1)
                            {
                                SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, cColumnFormat);
                            }
                            else
                            {
                                //最後は元にもどす
                                SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, m_cColumnFormat);
                            }

                            wsSheet.Rows[(int)unY].Cells[(int)unX].Value = str;

                            // Top rules on filler cells depend on the floor. Floor 0 always gets
                            // one. Floor 1 gets one when the column reaches floor 1 or is
                            // expanded. Floor 2 gets one only when the column's own floor is 2.
                            switch (unSetRowCount)
                            {
                                case 0:
                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                    break;

                                case 1:
                                    if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                                    {
                                        if (1 <= unCellFloor || (bExpandable && bExpanded))
                                        {
                                            WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                        }
                                    }
                                    break;

                                case 2:
                                    if ((cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT) && unCellFloor == 2)
                                    {
                                        WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                    }
                                    break;
                            }

                            // With Continuation each filler gets a left rule, so repeated names
                            // appear as separate boxed cells instead of one run.
                            if (cCrossSetting.Continuation)
                            {
                                WriteBorderLeft(cCrossSetting.ExportExcelKind,
                                                wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat,
                                                Color.Black,
                                                CellBorderLineStyle.Default);
                            }
                        }
                    }

                    // After the last column, the right rule goes on the last cell written (unX -
                    // 1). This is skipped when totals are placed on the right, i.e. ShowColSum
                    // with a non-top position.
                    if (cCrossSetting.ColCount - 1 == unCol)
                    {
                        if (!cCrossSetting.ShowColSum || m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                        {
                            WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX - 1].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        }
                    }
                }

                // Right-side totals begin at the current cursor and only when columns remain.
                // unSetRowCount is reset to 0 first, so the helper sees the top floor rather than
                // the last column's floor.
                if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && unX < m_nMaxCol)
                {
                    // 列集計が右側
                    unSetRowCount = 0;
                    GetColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unX, ref unY, ref unSetRowCount, ref unColSetMax);
                }
            }
            else
            {
                // For a flat row pattern this resets the row-name width to one column, dropping
                // the row-sum column added earlier. That column is added back through unX below.
                if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                {
                    unRowSetMax = 1;
                }

                // Non-flat column pattern: one sheet row per floor, top floor first. Reaching
                // m_nMaxRow ends the whole method at once, returning that row index and skipping
                // the sum-name row.
                for (uint unSetRowCount = 0; unSetRowCount < unColSetMax; unSetRowCount++)
                {
                    unY = unSetRowCount + unStartRow;
                    if (unY >= m_nMaxRow)
                    {
                        return unY;
                    }

                    // unX is reset on every floor so that each floor's items line up over the same
                    // columns.
                    unX = (uint)m_StartCell.ColumnIndex;
                    if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        unX = (uint)(m_StartCell.ColumnIndex + (1 > cCrossSetting.RowSumItemNameList.Count ? 0 : 1));
                    }

                    for (uint j = 0; j < unRowSetMax; j++)
                    {
                        unX++;
                    }

                    // Because unY, unSetRowCount and unColSetMax are passed by ref, the totals
                    // helper can move this loop's row, floor and floor count.
                    if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        // 列集計が左側
                        GetColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unX, ref unY, ref unSetRowCount, ref unColSetMax);
                        unX += (uint)((cCrossSetting.ColTotalSumItemNameList.Count > 0) ? cCrossSetting.ColTotalSumItemNameList.Count : 1);
                    }

                    // unCol is also moved inside the body to the end of each span, so one pass
                    // handles a whole merged group.
                    for (uint unCol = 0; (unCol < cCrossSetting.ColCount) && (unX < m_nMaxCol); unCol++)
                    {
                        CFormat cColumnFormat = m_cColumnFormat.Clone();
                        str = SCOutputCommon.CrossGetColumnName(unCol, unSetRowCount);

                        uint unSpanCol = unCol;
                        // unSpan is how many leaf columns the item at this floor covers, and
                        // unSpanCol receives the span's start. A span of 1 below the top floor may
                        // be a leaf under a parent, which is checked next.
                        uint unSpan    = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unSpanCol, unSetRowCount);

                        bool bParentCell = false;
                        // This is the same parent rule as in the flat branch, but for BEFORE and
                        // AFTER: the parent is the first (BEFORE) or last (AFTER) column of the
                        // span one floor up, and it keeps its plain name.
                        if (1 == unSpan && 0 < unSetRowCount)
                        {
                            uint unParentCol  = unCol;
                            uint unParentSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unParentCol, unSetRowCount - 1);
                            switch (cCrossSetting.PatCrossCol)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                    if (unCol == unParentCol)
                                    {
                                        bParentCell = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                    if (unCol == unParentCol + unParentSpan - 1)
                                    {
                                        bParentCell = true;
                                    }
                                    break;
                            }
                        }

                        if (!bParentCell)
                        {
                            cCrossSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSetRowCount));
                            cCrossSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_COL, unSetRowCount));
                            DrawRefItemName(CImportHelper.ECrossDir.HSM_COL, str, unCol, unSetRowCount, cCrossSetting.RefJoin1, cCrossSetting.RefJoin2, cColumnFormat, out str);
                        }

                        bool bTopLine = true;
                        // unTopCol starts as unCol and is moved to the start of the top-floor span
                        // only in the BEFORE and AFTER cases below. The floor-2 border rules later
                        // compare unCol against it.
                        uint unTopCol = unCol;
                        if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unCellFloor, ref bExpandable, ref bExpanded))
                        {
                            // Top-floor cells keep the base format; cells on lower floors choose
                            // their text, top rule and background by pattern.
                            if (unSetRowCount != 0)
                            {
                                uint unTopSpan;
                                switch (cCrossSetting.PatCrossCol)
                                {
                                    case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                        // REGULAR, row above the column's own floor: the cell is a
                                        // blank continuation with no top rule. It takes the
                                        // second-item colour when the lookup at the previous floor
                                        // reports floor 1, otherwise m_colCol. At the column's own
                                        // floor the colour is second-item, or third-item for floor
                                        // 2.
                                        if (unSetRowCount != unCellFloor)
                                        {
                                            str = string.Empty;
                                            bTopLine = false;
                                            uint unPrevFloor = unSetRowCount - 1;
                                            if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unPrevFloor, ref bExpandable, ref bExpanded))
                                            {
                                                if (unPrevFloor == 1)
                                                {
                                                    cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                                }
                                                else
                                                {
                                                    cColumnFormat.BackColor = m_colCol;
                                                }
                                            }
                                            break;
                                        }

                                        cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                        if (unCellFloor == 2) cColumnFormat.BackColor = m_ColumnItemBackColor_3rdItem;//3rd item背景色
                                        break;

                                    case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                        CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unTopCol, 0);
                                        // BEFORE: the cell is blanked at floor 2 under the first
                                        // column of the top span. It is also blanked when the row
                                        // is not the column's floor, the cell is not expanded and
                                        // the column does not reach floor 2. Parent cells use
                                        // m_colCol (second-item at floor 2); others are coloured
                                        // by the column's own floor.
                                        if ((2 == unSetRowCount && unCol == unTopCol) || (unSetRowCount != unCellFloor && !bExpanded && 2 != unCellFloor))
                                        {
                                            str = string.Empty;
                                            bTopLine = false;
                                            break;
                                        }

                                        if (bParentCell)
                                        {
                                            cColumnFormat.BackColor = m_colCol;
                                            if (unSetRowCount == 2) cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                            break;
                                        }

                                        if (unCellFloor == 1)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                        }
                                        else if (unCellFloor == 2)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_3rdItem;//3rd item背景色
                                        }
                                        break;

                                    case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                        unTopSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unTopCol, 0);
                                        // AFTER mirrors BEFORE using the last column of the top
                                        // span (start + span - 1), and colours non-parent cells by
                                        // the row's floor. For example, with a top span starting
                                        // at 2 with width 4, column 5 is blanked on floor 2.
                                        if ((2 == unSetRowCount && unCol == unTopCol + unTopSpan - 1) || (unSetRowCount != unCellFloor && !bExpanded && 2 != unCellFloor))
                                        {
                                            str = string.Empty;
                                            bTopLine = false;
                                            break;
                                        }

                                        if (bParentCell)
                                        {
                                            cColumnFormat.BackColor = m_colCol;
                                            if (unSetRowCount == 2) cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                            break;
                                        }

                                        if (unSetRowCount == 1)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                        }
                                        else if (unSetRowCount == 2)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_3rdItem;//3rd item背景色
                                        }
                                        break;

                                    case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                        // HIDEUPPER blanks only rows that are not the column's
                                        // floor, are not expanded, and belong to a column that is
                                        // not two floors deep. Other cells are coloured by the
                                        // row's floor.
                                        if (unSetRowCount != unCellFloor && !bExpanded && 2 != unCellFloor)
                                        {
                                            str = string.Empty;
                                            bTopLine = false;
                                            break;
                                        }
                                        if (unSetRowCount == 1)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;//2nd item背景色
                                        }
                                        else if (unSetRowCount == 2)
                                        {
                                            cColumnFormat.BackColor = m_ColumnItemBackColor_3rdItem;//3rd item背景色
                                        }
                                        break;
                                }
                            }

                            uint unFormatIndex = 0;
                            if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL, unCol, ref unFormatIndex))
                            {
                                // For BEFORE and AFTER, a conditional format applies only to
                                // single-column items, so merged group headers keep their floor
                                // colours. Other patterns apply it on any hit.
                                if ((cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_AFTER && cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_BEFORE) || 1 == unSpan)
                                {
                                    cColumnFormat.Bold   = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex);
                                    cColumnFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex);
                                    if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex))
                                    {
                                        cColumnFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unFormatIndex));
                                    }
                                }
                            }

                            SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, cColumnFormat);
                            wsSheet.Rows[(int)unY].Cells[(int)unX].Value = str;
                            WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                            if (bTopLine)
                            {
                                WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                            }
                            unX++;
                        }

                        // A span of 0 writes no filler and leaves unCol unchanged.
                        if (0 < unSpan)
                        {
                            if (cCrossSetting.Continuation == false)
                            {
                                // 表外を空にする
                                str = string.Empty;
                            }

                            uint unSpace = 0;
                            if (0 < unSpan && 0 < unRowSumMax)
                            {
                                // Fillers make the item as wide as its leaf columns times their
                                // sum cells, minus the name cell. For example, span 3 with 2 sum
                                // items gives 5 fillers, 6 columns in all.
                                unSpace = (unSpan * unRowSumMax) - 1;
                            }

                            for (uint j = 0; (j < unSpace) && (unX < m_nMaxCol); unX++, j++)
                            {
                                // Only the first unRowSumMax - 1 fillers keep the item's format.
                                // Later ones reset the background to m_colCol, or to the
                                // second-item colour below the top floor. Because cColumnFormat
                                // itself is changed, the reset lasts for the rest of this item.
                                if (j < unRowSumMax - 1)
                                {
                                    SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, cColumnFormat);
                                }
                                else
                                {
                                    cColumnFormat.BackColor = m_colCol;
                                    if (unSetRowCount > 0)
                                    {
                                        cColumnFormat.BackColor = m_ColumnItemBackColor_2ndItem;
                                    }
                                    SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, cColumnFormat);
                                }

                                wsSheet.Rows[(int)unY].Cells[(int)unX].Value = str;

                                // Floor 0 fillers always get a top rule. On floors 1 and 2 the
                                // rule depends on the pattern, the column's own floor and whether
                                // it is expanded. BEFORE and AFTER skip it on floor 2 under the
                                // first or last column of the top span.
                                switch (unSetRowCount)
                                {
                                    case 0:
                                        WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                        break;

                                    case 1:
                                        switch (cCrossSetting.PatCrossCol)
                                        {
                                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                                if (unCellFloor == 1)
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;

                                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                                if (1 <= unCellFloor || (bExpandable && bExpanded))
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;
                                        }
                                        break;

                                    case 2:
                                        switch (cCrossSetting.PatCrossCol)
                                        {
                                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                                if (unCellFloor == 2)
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;

                                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                                if (unTopCol != unCol && (unCellFloor == 2 || (bExpandable && bExpanded)))
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;

                                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                                // The top-floor span is looked up again so that its
                                                // last column is known for this filler's test.
                                                uint unTopSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL, ref unTopCol, 0);
                                                if (unTopCol + unTopSpan - 1 != unCol && (unCellFloor == 2 || (bExpandable && bExpanded)))
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;

                                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                                if (unCellFloor == 2 || (bExpandable && bExpanded))
                                                {
                                                    WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat, Color.Black, CellBorderLineStyle.Default);
                                                }
                                                break;
                                        }
                                        break;
                                }

                                if (cCrossSetting.Continuation)
                                {
                                    WriteBorderLeft(cCrossSetting.ExportExcelKind,
                                                    wsSheet.Rows[(int)unY].Cells[(int)unX].CellFormat,
                                                    Color.Black,
                                                    CellBorderLineStyle.Default);
                                }
                            }

                            // unCol moves to the last column of the span so the loop's increment
                            // lands on the next item; for example, unCol 4 with span 3 becomes 6,
                            // then 7 on the next pass. The zero test keeps the unsigned
                            // subtraction from wrapping when both values are 0.
                            if (unCol + unSpan == 0)
                            {
                                unCol = 0;
                            }
                            else
                            {
                                unCol = unCol + unSpan - 1;
                            }
                        }

                        // The right rule goes on the last written cell once the final item is
                        // placed. Unlike the flat branch, it is drawn even when totals follow on
                        // the right.
                        if (cCrossSetting.ColCount - 1 == unCol)
                        {
                            WriteBorderRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unX - 1].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        }
                    }

                    // Right-side totals are written on each floor row, after that floor's items,
                    // when columns remain.
                    if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && unX < m_nMaxCol)
                    {
                        // 列集計が右側
                        GetColumnItemNameBlock_ColumnTotoal(ref cCrossSetting, wsSheet, unX, ref unY, ref unSetRowCount, ref unColSetMax);
                    }
                }
            }

            // The sum-name row sits one row below the last header row written: below the bottom
            // floor, or below unStartRow in the flat case.
            if (bColSumOut)
            {
                //集計項目名出力

                unY++;

                CFormat cSumFormat = m_cSumFormat.Clone();

                // unRowSetMax may have been zeroed or reset above, so the row-name width is
                // rebuilt here the same way as at the start: row floors (1 if flat) plus one when
                // row sums exist.
                unRowSetMax = cCrossSetting.MaxRowFloor + 1;  //行指定の階層数

                if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT) {
                    unRowSetMax = 1;
                }
                
                unRowSetMax += (uint)((cCrossSetting.RowSumItemNameList.Count > 0) ? 1 : 0);
                // For example, start column 1 with two row floors and row sums puts the first sum
                // name at column 4.
                uint unCell = unRowSetMax + (uint)m_StartCell.ColumnIndex;//集計開始セル

                if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    //列集計が左側
                    unCell += (uint)((cCrossSetting.ColTotalSumItemNameList.Count > 0) ? cCrossSetting.ColTotalSumItemNameList.Count : 1);
                }

                // Every leaf column repeats the full list of sum names in order, each cell boxed
                // on all four sides. For example, ColCount 4 with 2 names fills 8 cells.
                for (var indexColCount = 0; indexColCount < cCrossSetting.ColCount; indexColCount++) {
                    foreach (var s in cCrossSetting.ColSumItemNameList)
                    {
                        wsSheet.Rows[(int)unY].Cells[(int)unCell].Value = s;
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unCell].CellFormat, cSumFormat);

                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind,
                                                      wsSheet.Rows[(int)unY].Cells[(int)unCell].CellFormat,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default);
                        unCell++;
                    }
                }

                //列集計
                if (cCrossSetting.ShowColSum)
                {
                    // With totals on the left, the cursor goes back to the first column after the
                    // row names; otherwise the totals follow the last sum-name cell.
                    if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        //列集計が左側
                        unCell = unRowSetMax + (uint)m_StartCell.ColumnIndex;
                    }
                    // Totals use a colour derived by CCommon.GetTotalColor from the sum format's
                    // background. It is set once on the cloned format before the loop.
                    cSumFormat.BackColor = CCommon.GetTotalColor(cSumFormat.BackColor);

                    int _nCol = 0;
                    foreach (var s in cCrossSetting.ColTotalSumItemNameList)
                    {
                        wsSheet.Rows[(int)unY].Cells[(int)unCell].Value = s;
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unY].Cells[(int)unCell].CellFormat, cSumFormat);

                        //罫線区分
                        var linekindRight = CellBorderLineStyle.Default;//右
                        var linekindLeft = CellBorderLineStyle.Default; //左
                        // A double rule separates the totals from the data: on the right edge of
                        // the last total when they are on the left, on the left edge of the first
                        // total when they are on the right.
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                        {
                            //左
                            if (_nCol == (cCrossSetting.ColTotalSumItemNameList.Count > 0 ? cCrossSetting.ColTotalSumItemNameList.Count - 1 : 0))
                            {
                                linekindRight = CellBorderLineStyle.Double;
                            }
                        }
                        else
                        {
                            if (_nCol == 0)
                            {
                                linekindLeft = CellBorderLineStyle.Double;
                            }
                        }
                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind,
                                                      wsSheet.Rows[(int)unY].Cells[(int)unCell].CellFormat,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default,
                                                      Color.Black,
                                                      CellBorderLineStyle.Default,
                                                      Color.Black,
                                                      linekindLeft,
                                                      Color.Black,
                                                      linekindRight);

                        unCell++;
                        _nCol++;
                    }
                }
            }

            // Returns the sum-name row when it was written. Otherwise it returns the last header
            // row reached, which is unStartRow in the flat branch unless the totals helper moved
            // it.
            return unY;
        }
    }
}
