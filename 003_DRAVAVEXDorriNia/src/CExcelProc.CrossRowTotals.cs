/*
 * Writes the row-total block of a cross-tabulation onto an Infragistics worksheet, and builds
 * header labels that join an item name with up to two reference strings. GetRowTotalBlock writes
 * one sheet row per row-total item, laying out from the start column: label cells across the row
 * floors, an optional ratio-name cell, the value cells for each column item and its sum items, and
 * the column grand-total cells, which go either before or after the column values. It reads the
 * limits, start cell, base formats and total positions from fields shared with the rest of the
 * partial class, and stops at m_nMaxRow and m_nMaxCol. DrawRefItemName and DrawExpRefItemName each
 * fetch two reference strings through a different SCOutputCommon lookup. They pass them to
 * GetRefItemName, which places them around the item name by their join positions and may set
 * WrapText on the given format.
 */
using System;
using System.Drawing;

using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia
{
    public partial class CExcelProc
    {
        //-----------------
        #region メソッド
        //-----------------

        //-----                                                     ---------
        //          クロス集計マトリックス集計値セルのフォーマット
        //-----                                                     ---------
        // $5017 for CYOUTPUT10 写真＋比率＋記述
        private uint GetRowTotalBlock(CCrossSetting cCrossSetting, uint unStartRow, Worksheet wsSheet)
        {
            // Each count falls back to 1 when its list is empty, so one total row and one cell per
            // column item are still written. For example, an empty RowTotalSumItemNameList still
            // yields a single row; nColTotalSumItemCount is the number of grand-total cells
            // written per row.
            uint nRowTotalSumItemCount = (uint)(cCrossSetting.RowTotalSumItemNameList.Count <= 0 ? 1 : cCrossSetting.RowTotalSumItemNameList.Count);
            uint nColSumItemCount = (uint)(cCrossSetting.ColSumItemNameList.Count <= 0 ? 1 : cCrossSetting.ColSumItemNameList.Count);
            uint nColTotalSumItemCount = (uint)(cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);

            uint unCurRow = 0;
            uint unCol = 0;
            string strItemName;
            uint unMaxFloor = cCrossSetting.MaxRowFloor;
            uint unSaveCol = 0;
            // True only for DATA_FORMAT; the value is passed unchanged to every
            // SetCellDataForCross call below.
            bool blnExportEMF = (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT);
            for (uint i = 0; i < nRowTotalSumItemCount; ++i)
            {
                // Row i lands i + 1 rows below unStartRow, so the block starts on the next row;
                // with unStartRow 10 and two items, the rows are 11 and 12.
                unCurRow = unStartRow + i + 1;
                // The returned row is at or past m_nMaxRow, so a caller can tell the block was cut
                // short; rows already written remain on the sheet.
                if (unCurRow >= m_nMaxRow)
                { // もう出力範囲を超えていたら関数をまたいだ呼び出しに
                    return unCurRow;
                }
                // Every row restarts at the start cell's column, so the cells of all total rows
                // line up column by column.
                unCol = (uint)m_StartCell.ColumnIndex;
                // Later rows keep this empty label unless Continuation is set, so the name appears
                // once for the block.
                strItemName = string.Empty;

                // $A6594 for 出力ｴﾘｱ対応 start 101109
                // 連続的に描画する場合または一番最初の場合、名称をセット 
                // $A6639 for 出力ｴﾘｱ対応 start 101109
                // 以下のブロックの条件を以下のように変更
                // 連続的に描画しない場合は第一行目だけ属性に比率が含まれるかにセット
                // 連続的に描画する場合は属性に比率がなくても毎行比率をセット
                // $3613 このメソッドは写記に対応しない
                if (i == 0 || cCrossSetting.Continuation)
                {
                    // $A6594 for 出力ｴﾘｱ対応  End 101109
                    // $A6639 for 出力ｴﾘｱ対応  End 101109
                    GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, i, out strItemName);

                    // $A6594 for 出力ｴﾘｱ対応 Start 101109
                    // $A6650  連続的に表示する場合、第一属性が写記だと第一属性も写記が表示されてしまう
                    if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        // Flat patterns get a single label cell instead of MaxRowFloor + 1.
                        unMaxFloor = 0;
                    }
                    // $A6594 for 出力ｴﾘｱ対応 Start End
                }

                // Cloned so that changing the back color and conditional style for this row leaves
                // the shared m_cRowFormat as it was.
                CFormat cStyle = m_cRowFormat.Clone();
                cStyle.BackColor = CCommon.GetTotalColor(cStyle.BackColor);

                // Filled through ref by the hit-test calls and reused by the later hit tests in
                // this row; it is read only after a hit returns true.
                uint CFNo = 0; // Conditional Format Number 要素指定番号

                // A matching conditional format overrides bold and italic, and the back color only
                // when that format uses one.
                if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_ROW, ref CFNo))
                {
                    cStyle.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                    cStyle.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                    if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo))
                    {
                        cStyle.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo));
                    }
                }

                uint p = 0;
                // Writes floors 0..unMaxFloor. Only the first cell gets the name, because
                // strItemName is cleared after each cell. For example, MaxRowFloor 2 gives the
                // name and then two blank cells. The loop stops early at m_nMaxCol.
                for (; p < unMaxFloor + 1 && unCol < m_nMaxCol; p++)
                {
                    // $5017 for 写真＋比率＋記述  101013 Start
                    wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].Value = strItemName;

                    // $5017 for 写真＋比率＋記述 101013 End
                    SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, cStyle);

                    // Border rules: the first row may take a double top or bottom, the last row a
                    // double bottom, and the first floor cell a left line; inner cells of middle
                    // rows get none here.
                    if (i == 0)
                    {
                        CellBorderLineStyle nStyleTop;
                        CellBorderLineStyle nStyleBottom;
                        nStyleTop = nStyleBottom = CellBorderLineStyle.Default;
                        // A one-row block placed at the top is also its last row, so it takes the
                        // double bottom line here.
                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && nRowTotalSumItemCount == 1)
                        {
                            nStyleBottom = CellBorderLineStyle.Double;
                        }
                        // The REGULAR position puts a double line on top of the first row.
                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
                        {
                            nStyleTop = CellBorderLineStyle.Double;
                        }

                        if (p == 0)
                        {
                            // In multi-row blocks the first row draws no bottom; the last-row
                            // branch draws it instead.
                            if (nRowTotalSumItemCount > 1)
                            {
                                WriteBorderTopLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop, Color.Black, CellBorderLineStyle.Default);
                            }
                            else
                            {
                                WriteBorderTopBottomLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop, Color.Black, nStyleBottom, Color.Black, CellBorderLineStyle.Default);
                            }
                        }
                        else
                        {
                            if (nRowTotalSumItemCount > 1)
                            {
                                WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop);
                            }
                            else
                            {
                                WriteBorderTopBottom(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop, Color.Black, nStyleBottom);
                            }
                        }
                    }
                    else if (i == nRowTotalSumItemCount - 1)
                    {
                        // A single-row block never reaches this else-if; the i == 0 branch has
                        // already drawn its bottom.
                        CellBorderLineStyle nStyleBottom = m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP ? CellBorderLineStyle.Double : CellBorderLineStyle.Default;

                        if (p == 0)
                        {
                            WriteBorderBottomLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleBottom, Color.Black, CellBorderLineStyle.Default);
                        }
                        else
                        {
                            WriteBorderBottom(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleBottom);
                        }
                    }
                    else if (p == 0)
                    {
                        // Middle rows only get the left line on their first floor cell.
                        WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                    }

                    // $A6594 for 出力ｴﾘｱ対応 Start 101109
                    // 連続的に出力
                    if (cCrossSetting.Continuation && i > 0)
                    {
                        // With Continuation every later row gets a plain top line, because each
                        // row carries its own label.
                        WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                    }
                    // $A6594 for 出力ｴﾘｱ対応 Start End

                    unCol++;
                    // Cleared after the first cell, so the remaining floors stay blank.
                    strItemName = string.Empty;
                }

                // 比率
                if (1 <= cCrossSetting.RowTotalSumItemNameList.Count && unCol < m_nMaxCol)
                {
                    // Only reached when RowTotalSumItemNameList has entries, so index i is in
                    // range. The cell shows the item name in the sum format with the total color
                    // and a full box border.
                    CFormat cFormat = m_cSumFormat.Clone();
                    cFormat.BackColor = CCommon.GetTotalColor(cFormat.BackColor);

                    SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, cFormat);
                    wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].Value = cCrossSetting.RowTotalSumItemNameList[(int)i];

                    // Same double-line rules as the label cells: a double top for REGULAR on the
                    // first row, a double bottom for a TOP block on its last row.
                    CellBorderLineStyle nStyleTop = CellBorderLineStyle.Default;
                    CellBorderLineStyle nStyleBottom = CellBorderLineStyle.Default;

                    if (i == 0)
                    {
                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && nRowTotalSumItemCount == 1) { nStyleBottom = CellBorderLineStyle.Double; }
                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR) { nStyleTop = CellBorderLineStyle.Double; }
                    }
                    else if (i == nRowTotalSumItemCount - 1)
                    {
                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) { nStyleBottom = CellBorderLineStyle.Double; }
                    }

                    WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop, Color.Black, nStyleBottom, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);

                    unCol++;
                }

                // 縦列集計が前出力の場合、縦列集計・縦列集計の比率項目を出力する
                if (cCrossSetting.ShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    // When column totals come first, their columns are reserved now and filled
                    // after the values. For example, at column 5 with two column-total items,
                    // values start at 7 and totals go to 5 and 6.
                    unSaveCol = unCol;
                    unCol = unCol + (uint)(cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);
                }

                // 列軸項目まわりを出力
                for (uint j = 0; j < cCrossSetting.ColCount && unCol < m_nMaxCol; ++j)
                {
                    // The inner loop advances unCol itself, so each sum item of each column item
                    // gets its own cell; both loops stop at m_nMaxCol.
                    for (uint n = 0; n < nColSumItemCount && unCol < m_nMaxCol; ++unCol, ++n)
                    {
                        CFormat format = new CFormat();
                        // uint.MaxValue as the row index asks for the row-total cell of column
                        // item j, row-total item i and sum item n; the call writes the value and
                        // fills format.
                        SetCellDataForCross(wsSheet, unCurRow, unCol, uint.MaxValue, j, i, n, ref format, blnExportEMF);

                        // The total color is applied before the conditional format, so a
                        // conditional back color wins over it.
                        format.BackColor = CCommon.GetTotalColor(format.BackColor);

                        //----------------------------------------
                        // Start D11494 201506
                        // ｺﾝﾃﾞｨｼｮﾅﾙ書式
                        if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_ROW, j, i, n, ref CFNo))
                        {
                            format.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                            format.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo))
                            {
                                format.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo));

                                // 通背の場合表示文字色赤の場合無効、通背と同じ表示文字色の場合無効、D12238 Deactive、また、☆黒になる
                                if (format.TextColor.ToArgb() != Color.Red.ToArgb() || format.TextColor.ToArgb() == format.BackColor.ToArgb())
                                {
                                    // The text color is recomputed from the new back color unless
                                    // it is red and differs from that back color. For example, red
                                    // text on yellow stays red, while any other text color is
                                    // replaced.
                                    format.TextColor = CCommon.ColorFromBackColor(format.BackColor, true);
                                }
                            }
                        }
                        // End D11494 201506
                        //----------------------------------------

                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, format);

                        // 出力方法限定：Excel
                        if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT) // $5017 for CYOUTPUT10 写真＋比率＋記述
                        {
                            // Set after SetCellFormat, so this alignment is the one left on the
                            // cell.
                            wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat.Alignment = Infragistics.Documents.Excel.HorizontalCellAlignment.Right; // WriteExcel.OutputExcelで邪魔されているのでここで右詰ります
                        }

                        CellBorderLineStyle nStyleTop = CellBorderLineStyle.Default;
                        CellBorderLineStyle nStyleBottom = CellBorderLineStyle.Default;

                        // Unlike the label cells, any position other than TOP gives the first row
                        // a double top here.
                        if (i == 0)
                        {
                            if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                            {
                                if (nRowTotalSumItemCount == 1) { nStyleBottom = CellBorderLineStyle.Double; }// 外集計
                            }
                            else
                            {
                                nStyleTop = CellBorderLineStyle.Double; // 内集計
                            }
                        }
                        else if (i == nRowTotalSumItemCount - 1)
                        {
                            // Only a TOP block gets a double bottom on its last row.
                            nStyleBottom = (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP ? CellBorderLineStyle.Double : CellBorderLineStyle.Default);
                        }

                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, Color.Black, nStyleTop, Color.Black, nStyleBottom,
                                                                                        Color.Black, CellBorderLineStyle.Default,
                                                                                        Color.Black, CellBorderLineStyle.Default);
                    }
                }

                // 縦列集計・縦列集計の比率項目を出力する
                if (cCrossSetting.ShowColSum)
                {
                    if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) { unCol = unSaveCol; }    // $5017 for CYOUTPUT10 写真＋比率＋記述
                    for (uint k = 0; k < nColTotalSumItemCount && unCol < m_nMaxCol; ++unCol, ++k)
                    {
                        CFormat format = new CFormat();
                        // Both indices set to uint.MaxValue select the grand-total cell for
                        // row-total item i and column-total item k.
                        SetCellDataForCross(wsSheet, unCurRow, unCol, uint.MaxValue, uint.MaxValue, i, k, ref format, blnExportEMF);
                        format.BackColor = CCommon.GetTotalColor(format.BackColor);

                        //----------------------------------------
                        // Start D11494 201506
                        // ｺﾝﾃﾞｨｼｮﾅﾙ書式
                        if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell(i, k, ref CFNo))
                        {
                            format.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                            format.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo);
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo))
                            {
                                format.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, CFNo));

                                // 通背の場合表示文字色赤の場合無効、通背と同じ表示文字色の場合無効、D12238 Deactive、また、☆黒になる
                                if (format.TextColor.ToArgb() != Color.Red.ToArgb() || format.TextColor.ToArgb() == format.BackColor.ToArgb())
                                {
                                    format.TextColor = CCommon.ColorFromBackColor(format.BackColor, true);
                                }
                            }
                        }
                        // End D11494 201506
                        //----------------------------------------

                        // 背景色を保持して出力する
                        SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat, format);

                        // 出力方法限定：Excel
                        if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT) // $5017 for CYOUTPUT10 写真＋比率＋記述
                        {
                            wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat.Alignment = Infragistics.Documents.Excel.HorizontalCellAlignment.Right; // WriteExcel.OutputExcelで邪魔されているのでここで右詰ります
                        }

                        CellBorderLineStyle nStyleTop = CellBorderLineStyle.Default;
                        CellBorderLineStyle nStyleBottom = CellBorderLineStyle.Default;
                        CellBorderLineStyle nStyleLeft = CellBorderLineStyle.Default;
                        CellBorderLineStyle nStyleRight = CellBorderLineStyle.Default;

                        if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) //外集計
                        {
                            // Uses the list count rather than nRowTotalSumItemCount; an empty list
                            // gives index 0, which matches the single fallback row.
                            if (i == (cCrossSetting.RowTotalSumItemNameList.Count <= 0 ? 0 : cCrossSetting.RowTotalSumItemNameList.Count - 1))// $5017 for CYOUTPUT10 写真＋比率＋記述
                                nStyleBottom = CellBorderLineStyle.Double;
                        }
                        else if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && i == 0) //内集計
                        {
                            nStyleTop = CellBorderLineStyle.Double;
                        }

                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) //外集計
                        {
                            // With column totals first, the last total cell gets a double right
                            // line to split it from the values; REGULAR instead puts a double left
                            // line on the first one.
                            if (k == (cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 0 : cCrossSetting.ColTotalSumItemNameList.Count - 1)) //ブロック右向きの揃合左揃えに合わせる
                                nStyleRight = CellBorderLineStyle.Double;
                        }
                        else if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && k == 0) //内集計
                        {
                            nStyleLeft = CellBorderLineStyle.Double;
                        }

                        // Draws the full box in one call, using the top, bottom, left and right
                        // styles chosen above.
                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCurRow].Cells[(int)unCol].CellFormat,     //縦列集計の比率罫線
                                                                                        Color.Black,
                                                                                        nStyleTop,
                                                                                        Color.Black, nStyleBottom,
                                                                                        Color.Black, nStyleLeft,
                                                                                        Color.Black, nStyleRight);
                        // $5017 for CYOUTPUT10 写真＋比率＋記述
                    }
                }
            }
            // Returns the last row written. Each row checks the column limit by itself, so every
            // total row is visited.
            return unCurRow;
        }
        //--------------------------------------
        //      生成した参照項目名を描画する
        //--------------------------------------
        private bool DrawRefItemName(
            CImportHelper.ECrossDir eCrossDir,
            string ItemName,
            uint unCellNo,
            uint nFloor,
            CImportHelper.EJoinRefItem EJoin1,
            CImportHelper.EJoinRefItem EJoin2,
            CFormat cItemFormat,
            out string RefItemName)
        {
            // Nothing is written to a sheet here; only the label string is built, and cItemFormat
            // may get WrapText.
            bool blnReturn = false;
            string p1;
            string p2;

            // If the lookup fails, the item name comes back unchanged, the format is untouched and
            // false is returned.
            if (SCOutputCommon.CrossGetRefItemDataString(eCrossDir, unCellNo, nFloor, out p1, out p2))
            {
                blnReturn = true;
                ItemName = GetRefItemName(ItemName, p1, p2, EJoin1, EJoin2, cItemFormat);
            }

            RefItemName = ItemName;
            return blnReturn;
        }
        //--------------------------------------
        //      生成した参照項目名を描画する
        //--------------------------------------
        private bool DrawExpRefItemName(
            CImportHelper.ECrossDir eCrossDir,
            string ItemName,
            uint unCellNo,
            uint nFloor,
            CImportHelper.EJoinRefItem EJoin1,
            CImportHelper.EJoinRefItem EJoin2,
            CFormat cItemFormat,
            out string RefItemName)
        {
            bool blnReturn = false;
            string p1;
            string p2;

            // Same as DrawRefItemName except that the reference strings come from
            // CrossExpGetRefItemDataString.
            if (SCOutputCommon.CrossExpGetRefItemDataString(eCrossDir, unCellNo, nFloor, out p1, out p2))
            {
                blnReturn = true;
                ItemName = GetRefItemName(ItemName, p1, p2, EJoin1, EJoin2, cItemFormat);
            }

            RefItemName = ItemName;
            return blnReturn;
        }
        //--------------------------------------
        //      生成した参照項目名を取得する
        //--------------------------------------
        private string GetRefItemName(
            string ItemName,
            string RefDataString1,
            string RefDataString2,
            CImportHelper.EJoinRefItem EJoin1,
            CImportHelper.EJoinRefItem EJoin2,
            CFormat cItemFormat)
        {
            // Sw packs one two-bit slot per join position: TOP in bits 0–1, LEFT in 2–3, RIGHT in
            // 4–5 and BOTTOM in 6–7. Within a slot, the low bit marks the first reference string
            // and the high bit the second.
            int Sw = 0;
            int sw = 0;
            string newItemName = "";
            CImportHelper.EJoinRefItem Join;

            // Pass 0 handles the first string with EJoin1, pass 1 the second string with EJoin2.
            for (int ix = 0; ix < 2; ++ix)
            {
                if (ix == 0)
                {
                    Join = EJoin1;
                    newItemName = RefDataString1;
                }
                else
                {
                    Join = EJoin2;
                    newItemName = RefDataString2;
                }

                switch (Join)
                {
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP://前
                        sw = 0x01;
                        break;

                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT://後
                        sw = 0x04;
                        break;

                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT://続
                        sw = 0x10;
                        break;

                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM://連
                        sw = 0x40;
                        break;
                }
                // The shift by ix moves the second string's bit to the high bit of its slot; for
                // example, RIGHT for the second string gives 0x20.
                sw <<= ix;

                // An empty or null string sets no bit, so it adds no separator later.
                if (!(string.IsNullOrEmpty(newItemName)))
                {
                    Sw = Sw | sw;
                }
            }

            {
                // enWks holds the index of the last piece appended: -1 for none yet, 0 for TOP, 1
                // for LEFT, 2 for the item name.
                int enWks = -1;
                newItemName = "";
                // The five passes emit TOP, LEFT, the item name, RIGHT and BOTTOM in that order;
                // every pass but ix 2 uses the low two bits of Sw.
                for (int ix = 0; ix < 5; ++ix)
                {
                    // After TOP the name follows a newline, after LEFT it follows " / ", and with
                    // nothing before it the name stands alone.
                    if (ix == 2)
                    {
                        if (enWks == 0)
                        {
                            newItemName = newItemName + "\n" + ItemName;
                            cItemFormat.WrapText = true;
                        }
                        else if (enWks == 1)
                        {
                            newItemName = newItemName + " / " + ItemName;
                        }
                        else
                        {
                            newItemName = ItemName;
                        }
                        enWks = 2;
                    }
                    else
                    {
                        // 0x01 means only the first string is in this slot, 0x02 only the second,
                        // 0x03 both.
                        sw = Sw & 0x03;
                        if (sw != 0)
                        {
                            if (enWks != -1)
                            {
                                // A newline follows a TOP piece or comes before a BOTTOM piece;
                                // every other join uses " / ".
                                if (enWks == 0 || ix == 4)
                                {
                                    newItemName = newItemName + "\n";
                                    cItemFormat.WrapText = true;
                                }
                                else
                                {
                                    newItemName = newItemName + " / ";
                                }
                            }
                            // Two strings in the same slot are joined by a newline for TOP and
                            // BOTTOM, and by " / " for LEFT and RIGHT.
                            if (sw == 0x03)
                            {
                                if (ix == 0 || ix == 4)
                                {
                                    newItemName = string.Format("{0}{1}\n{2}", newItemName, RefDataString1, RefDataString2);
                                    cItemFormat.WrapText = true;
                                }
                                else
                                {
                                    newItemName = string.Format("{0}{1} / {2}", newItemName, RefDataString1, RefDataString2);
                                }
                            }
                            else if (sw == 0x01)
                            {
                                newItemName = newItemName + RefDataString1;
                            }
                            else
                            {
                                newItemName = newItemName + RefDataString2;
                            }
                            // For example, first "A" at TOP, second "B" at RIGHT and name "N": Sw
                            // is 0x21, so the passes give "A", then "A\nN", then "A\nN / B".
                            enWks = ix;
                        }
                        // Shifting by 2 brings the next join slot into the low two bits for the
                        // next pass.
                        Sw >>= 2;
                    }
                }
            }
            // The result is just the item name when neither reference string is non-empty.
            return newItemName;
        }
        #endregion
    }
}
