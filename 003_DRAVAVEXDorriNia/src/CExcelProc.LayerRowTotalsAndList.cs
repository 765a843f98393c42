/*
 * Draws parts of a cross table and a list table into an Infragistics worksheet, and chooses the
 * workbook format from an output file extension. GetLayerRowTotalBlock fills the row-total rows of
 * a cross table: heading cells, optional total item names, total values per cross column and the
 * grand-total cells, each tinted as a total and bordered according to m_eRowTotalPosition and
 * m_eColTotalPosition. GetColumnItemNameBlock writes one list header row and rebuilds NumericList.
 * GetRowLine then reads NumericList column by column to choose numeric or string handling, so the
 * header must be drawn before any data row that shares the list. Every drawing method lays columns
 * out from m_StartCell.ColumnIndex and stops at m_nMaxCol; the list methods return the next free
 * row, while the total block returns the last row it wrote.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Excel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Excel出力クラスです
    /// </summary>
    public partial class CExcelProc
    {
        #region Excel描画処理

        #region クロス集計表
        /// <summary>
        /// 行集計ブロックの描画とスタート行(ブロックの行数=小計項目目数+２)＋開始行ー１を返す
        /// </summary>
        /// <param name="cCrossSetting">出力用の設定情報</param>
        /// <param name="unStartRow">書き出し開始行</param>
        /// <param name="unRowDepth">階層深さ</param>
        /// <param name="unColDepth">クロスの行の深さ</param>
        /// <param name="wsSheet">シートオブジェクト</param>
        private uint GetLayerRowTotalBlock( 
            CCrossSetting cCrossSetting,
            uint unStartRow,
            uint unRowDepth, 
            uint unColDepth,
            Worksheet wsSheet
            )
        {
            // Number of rows in the block: one per row-total item name, but at least 1, so a table
            // with no names still gets one total row. The outer loop therefore always runs, and
            // the result is unStartRow + unTotalItemTop.
            uint unTotalItemTop = (uint)(0 >= cCrossSetting.RowTotalSumItemNameList.Count ? 1 : cCrossSetting.RowTotalSumItemNameList.Count);
            // Cells drawn per visible cross column; an empty sum item list still gives one cell
            // per column.
            uint unSumItemCount = (uint)(0 >= cCrossSetting.ColSumItemNameList.Count ? 1 : cCrossSetting.ColSumItemNameList.Count);
            // Width of the grand-total area in each row, again at least 1 when the name list is
            // empty.
            uint unTotalSumItemCount = (uint)(0 >= cCrossSetting.ColTotalSumItemNameList.Count ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);
            // Rows are written from unStartRow + 1 onward, so the row at unStartRow is left alone;
            // with unStartRow 10 and three total items, rows 11, 12 and 13 are filled and 13 is
            // returned.
            uint unRow = 0;
            uint unCol = 0;
            // Column reserved for the grand-total cells when column totals sit before the cross
            // data (HSM_PATLIST_TOP); the grand-total loop rewinds to it.
            uint unRightBottomTotalCol = 0;
            //クロス集計表 集計出力関数
            string strOutputStrings;
            // Passed to every SetCellDataForExpCross call, so the cell values follow the same
            // export kind that SetCellFormat uses.
            bool bLogicalValueData = cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT;
            for(uint unTotalItemNameLoop=0;unTotalItemNameLoop<unTotalItemTop;++unTotalItemNameLoop)
            {
                unRow = unStartRow + unTotalItemNameLoop + 1;
                // Each total row restarts at the sheet's starting column, so all rows of the block
                // line up.
                unCol = (uint)m_StartCell.ColumnIndex;
                strOutputStrings = string.Empty;
                // The total label is fetched only for the first row unless Continuation is set;
                // for the other rows strOutputStrings stays empty and their heading cells are
                // written blank.
                if (0 == unTotalItemNameLoop || cCrossSetting.Continuation) GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, unTotalItemNameLoop, out strOutputStrings);
                // One heading column per row floor (MaxRowFloor + 1 of them, e.g. 3 when
                // MaxRowFloor is 2), cut short at m_nMaxCol.
                for (uint unRowDepthLoop = 0; unRowDepthLoop < (cCrossSetting.MaxRowFloor+1) && unCol < m_nMaxCol; unRowDepthLoop++)
                {
                    // Only the first heading column receives the label text, because
                    // strOutputStrings is emptied at the end of each pass; the later heading
                    // columns get an empty string.
                    wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].Value = strOutputStrings;
                    // Cloned so that the per-cell changes (total tint, conditional bold, italic
                    // and back color) do not alter the shared m_cRowFormat used for the other
                    // rows.
                    CFormat cRowFormat = m_cRowFormat.Clone();
                    cRowFormat.BackColor = CCommon.GetTotalColor(cRowFormat.BackColor);
                    uint unConditionalCondition = 0;
                    // When a conditional format hits for the row-total name cell, its bold, italic
                    // and, if enabled, back color replace the tinted defaults; the number of the
                    // matching condition comes back through unConditionalCondition.
                    if( CImportHelper.CrossExpGetHitConditionalFormatForTotalItemNameCell(
                                    CImportHelper.ECrossDir.HSM_ROW,
                                    ref unConditionalCondition) )
                    {
                        cRowFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(
                            CImportHelper.ESumTable.SUMTABLE_CROSS,
                            unConditionalCondition);
                        cRowFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(
                            CImportHelper.ESumTable.SUMTABLE_CROSS,
                            unConditionalCondition);
                        if( CImportHelper.hsmGetUseBackColorConditionalFormatStyle(
                            CImportHelper.ESumTable.SUMTABLE_CROSS,
                            unConditionalCondition) )
                        {
                            // The style getter supplies an ARGB integer, which Color.FromArgb
                            // turns back into a Color.
                            cRowFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS,
                                unConditionalCondition));
                        }
                    }
                    // excel出力時切替対応
                    SetCellFormat( 
                        cCrossSetting.ExportExcelKind,
                        wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].CellFormat,
                        cRowFormat );
                    //クロスの縦 行見出し描画
                    if (0 == unTotalItemNameLoop)
                    {
                        // Border layout for the first total row. With totals at the top
                        // (HSM_PATLIST_TOP) the double line goes under the block; for any other
                        // position it goes over the block.
                        CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition)
                        {
                            eTopLineColor = CellBorderLineStyle.Default;
                            eBottomLineColor = CellBorderLineStyle.Double;
                        }
                        else
                        {
                            eTopLineColor = CellBorderLineStyle.Double;
                            eBottomLineColor = CellBorderLineStyle.Default;
                        }
                        // Only the first heading column also draws a left edge, so the heading
                        // area is closed on the left and has no inner vertical lines.
                        if (0 == unRowDepthLoop)
                        {
                            // With several total rows, the first row draws only its top line and
                            // leaves the bottom to the last row; with a single row, it must draw
                            // both top and bottom itself.
                            if (1 < unTotalItemTop)
                            {
                                //最上端に書かないと
                                WriteBorderTopLeft(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, CellBorderLineStyle.Default);

                            }
                            else
                            {
                                WriteBorderTopBottomLeft(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, eBottomLineColor,
                                    Color.Black, CellBorderLineStyle.Default);

                            }
                        }
                        else
                        {
                            if (1 < unTotalItemTop)
                            {
                                //最上端に書かないと
                                WriteBorderTop(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor);
                            }
                            else
                            {
                                WriteBorderTopBottom(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor, Color.Black, eBottomLineColor);
                            }
                        }
                    }
                    else if (unTotalItemNameLoop == unTotalItemTop - 1)
                    {
                        CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition)
                        {
                            eBottomLineColor = CellBorderLineStyle.Double;
                        }
                        // With Continuation every row shows its own label, so the last row draws a
                        // top line as well and the rows stay separated; without it only the
                        // closing bottom line is drawn, and the rows read as one merged heading.
                        if (cCrossSetting.Continuation)
                        {
                            if (0 == unRowDepthLoop)
                            {
                                WriteBorderTopBottomLeft(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, eBottomLineColor,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                            else
                            {
                                WriteBorderTopBottom(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, eBottomLineColor);
                            }
                        }
                        else
                        {
                            if (0 == unRowDepthLoop)
                            {
                                WriteBorderBottomLeft(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eBottomLineColor,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                            else
                            {
                                WriteBorderBottom(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eBottomLineColor);
                            }
                        }
                    }
                    else
                    {
                        // Middle rows draw a plain top line per row when Continuation is set.
                        // Without it, only the left edge of the first heading column is drawn, so
                        // the heading stays visually merged.
                        if (cCrossSetting.Continuation)
                        {
                            if (0 == unRowDepthLoop)
                            {
                                WriteBorderTopLeft(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                            else
                            {
                                WriteBorderTop(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                        }
                        else if (0 == unRowDepthLoop)
                        {
                            WriteBorderLeft(
                                cCrossSetting.ExportExcelKind,
                                wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                Color.Black, CellBorderLineStyle.Default);
                        }
                    }
                    ++unCol;
                    // Clears the label so that the remaining heading columns of this row are
                    // written blank.
                    strOutputStrings = string.Empty;
                }
                // ここで小計の項目名の描画処理を差し込む
                if ((long)unTotalItemNameLoop < cCrossSetting.RowTotalSumItemNameList.Count && unCol < m_nMaxCol)
                {
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].Value = cCrossSetting.RowTotalSumItemNameList[(int)unTotalItemNameLoop];
                    CFormat cSumFormat = m_cSumFormat;
                    // excel出力時切替対応
                    SetCellFormat( 
                        cCrossSetting.ExportExcelKind,
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                        cSumFormat );
                    //クロスの縦 小計見出し描画
                    if (0 == unTotalItemNameLoop)
                    {
                        CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                        // First row of the names column: a double top line when totals are in the
                        // regular position. Otherwise there is a double bottom line only when
                        // column totals are at the top and this is also the last row, which means
                        // a single-row block.
                        if (CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_eRowTotalPosition)
                        {
                            eTopLineColor = CellBorderLineStyle.Double;
                        }
                        else if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition &&
                                unTotalItemNameLoop == unTotalItemTop - 1)
                        {
                            eBottomLineColor = CellBorderLineStyle.Double;
                        }

                        WriteBorderTopBottomLeftRight(
                            cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                            Color.Black, eTopLineColor,
                            Color.Black, eBottomLineColor,
                            Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default);
                    }
                    else if (unTotalItemNameLoop == unTotalItemTop - 1)
                    {
                        // Last of several rows: a double bottom line when row totals are at the
                        // top, plain lines otherwise.
                        CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition)
                        {
                            eTopLineColor = CellBorderLineStyle.Default;
                            eBottomLineColor = CellBorderLineStyle.Double;
                        }

                        WriteBorderTopBottomLeftRight(
                            cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                            Color.Black, eTopLineColor,
                            Color.Black, eBottomLineColor,
                            Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default);
                    }
                    else
                    {
                        WriteBorderTopBottomLeftRight(
                            cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                            Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default);
                    }
                    // The column advances only when a name cell was written, so the data columns
                    // move one column left when there are no names.
                    ++unCol;
                }
                //開始時点のカラム記憶
                if (cCrossSetting.ShowColSum && CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
                {
                    // When grand totals are shown before the cross data, the current column is
                    // remembered for them and the cursor skips past their width. Example: unCol 5
                    // with two column-total names reserves columns 5 and 6; the cross data starts
                    // at 7, and the grand-total loop later rewinds to 5.
                    unRightBottomTotalCol = unCol;
                    unCol += (uint)(0 >= cCrossSetting.ColTotalSumItemNameList.Count ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);
                }
                //クロスデータの描画開始
                for (uint unCrossColLoop = 0; unCrossColLoop < cCrossSetting.ColCount && unCol < m_nMaxCol; unCrossColLoop++)
                {
                    // Hidden cross columns are skipped without taking up sheet columns, so the
                    // visible columns are packed next to each other.
                    if (ShowColumnIndex(unCrossColLoop))
                    {
                        // unCol advances in the loop header, giving unSumItemCount adjacent cells
                        // per visible cross column, cut off at m_nMaxCol.
                        for (uint itemcol = 0; itemcol < unSumItemCount && unCol < m_nMaxCol; ++itemcol, ++unCol)
                        {
                            CFormat cCrossFormat = new CFormat();
                            // Writes the value and fills cCrossFormat. uint.MaxValue is passed for
                            // the argument after the column, while the cross column, total item
                            // and sum item indexes select the value.
                            SetCellDataForExpCross(
                                wsSheet,
                                unRow,
                                unCol,
                                uint.MaxValue,
                                unCrossColLoop,
                                unTotalItemNameLoop,
                                itemcol,
                                ref cCrossFormat,
                                bLogicalValueData);
                            // The total tint is applied on top of whatever back color
                            // SetCellDataForExpCross set.
                            cCrossFormat.BackColor = CCommon.GetTotalColor(cCrossFormat.BackColor);
                            uint unConditionalCondition = 0;
                            // Looks up a conditional format for this total value by cross column,
                            // total row and sum item.
                            if( CImportHelper.CrossExpGetHitConditionalFormatForTotalValueCell(
                                        CImportHelper.ECrossDir.HSM_ROW,
                                        unCrossColLoop,
                                        unTotalItemNameLoop,
                                        itemcol,
                                        ref unConditionalCondition) )
                            {
                                cCrossFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS,
                                    unConditionalCondition);
                                cCrossFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS,
                                    unConditionalCondition);
                                if( CImportHelper.hsmGetUseBackColorConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS,
                                    unConditionalCondition) )
                                {
                                    cCrossFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(
                                        CImportHelper.ESumTable.SUMTABLE_CROSS,
                                        unConditionalCondition));
                                    // After a conditional back color, the text color is
                                    // recalculated from the background unless it is red and still
                                    // differs from that background. Red text that would vanish
                                    // against the new color is therefore replaced too.
                                    if( cCrossFormat.TextColor.ToArgb() != Color.Red.ToArgb() ||
                                        cCrossFormat.TextColor.ToArgb() == cCrossFormat.BackColor.ToArgb() )
                                    {
                                        cCrossFormat.TextColor = CCommon.ColorFromBackColor(cCrossFormat.BackColor, true);
                                    }
                                }
                            }
                            // excel出力時切替対応
                            SetCellFormat( 
                                cCrossSetting.ExportExcelKind,
                                wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].CellFormat,
                                cCrossFormat );
                            // The alignment is set after SetCellFormat, so the right alignment is
                            // not overwritten for DATA_FORMAT exports.
                            if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
                            {
                                // ダウンレベルの場合は中央揃えリセット
                                wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Alignment = HorizontalCellAlignment.Right;
                            }
                            //クロスデータの描画開始 クロス枠描画
                            if (0 == unTotalItemNameLoop)
                            {
                                // First row of data cells: a double bottom line only for a
                                // single-row block with totals at the top, and a double top line
                                // when totals are in the regular position.
                                CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                                CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                                if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition && 1 == unTotalItemTop)
                                {
                                    eBottomLineColor = CellBorderLineStyle.Double;
                                }
                                if (CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_eRowTotalPosition)
                                {
                                    eTopLineColor = CellBorderLineStyle.Double;
                                }
                                WriteBorderTopBottomLeftRight(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, eBottomLineColor,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                            else if (unTotalItemNameLoop == unTotalItemTop - 1)
                            {
                                CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                                CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                                // Last of several rows: a double bottom line when totals are at
                                // the top.
                                if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition)
                                {
                                    eTopLineColor = CellBorderLineStyle.Default;
                                    eBottomLineColor = CellBorderLineStyle.Double;
                                }
                                WriteBorderTopBottomLeftRight(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, eTopLineColor,
                                    Color.Black, eBottomLineColor,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                            else
                            {
                                // Middle rows get plain lines on all four sides.
                                WriteBorderTopBottomLeftRight(
                                    cCrossSetting.ExportExcelKind,
                                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default,
                                    Color.Black, CellBorderLineStyle.Default);
                            }
                        }
                    }
                }
                // Grand-total cells, one per column-total item name (at least 1). With column
                // totals at the top, the cursor returns to the column reserved earlier; otherwise
                // the cells follow the last cross column. If the cross loop already reached
                // m_nMaxCol, none are written.
                if (cCrossSetting.ShowColSum)
                {
                    if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
                        unCol = unRightBottomTotalCol;
                    for (uint unSumLoop = 0; unSumLoop < unTotalSumItemCount && unCol < m_nMaxCol; ++unSumLoop, ++unCol)
                    {
                        CFormat cCrossFormat = new CFormat();
                        // uint.MaxValue is passed both for the argument after the column and for
                        // the cross column index, leaving the total row and sum indexes to select
                        // the value.
                        SetCellDataForExpCross(
                            wsSheet,
                            unRow,
                            unCol,
                            uint.MaxValue, uint.MaxValue,
                            unTotalItemNameLoop,
                            unSumLoop,
                            ref cCrossFormat,
                            bLogicalValueData);
                        cCrossFormat.BackColor = CCommon.GetTotalColor(cCrossFormat.BackColor);

                        uint unConditionalCondition = 0;
                        // Conditional format lookup for the grand-total cell, by total row and
                        // total column only.
                        if( CImportHelper.CrossExpGetHitConditionalFormatForAllTotalValueCell(
                                    unTotalItemNameLoop,
                                    unSumLoop,
                                    ref unConditionalCondition) )
                        {
                            cCrossFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS,
                                unConditionalCondition);
                            cCrossFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS,
                                unConditionalCondition);
                            if( CImportHelper.hsmGetUseBackColorConditionalFormatStyle(
                                CImportHelper.ESumTable.SUMTABLE_CROSS,
                                unConditionalCondition) )
                            {
                                cCrossFormat.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(
                                    CImportHelper.ESumTable.SUMTABLE_CROSS,
                                    unConditionalCondition));
                                if( cCrossFormat.TextColor.ToArgb() != Color.Red.ToArgb() ||
                                    cCrossFormat.TextColor.ToArgb() == cCrossFormat.BackColor.ToArgb() )
                                {
                                    cCrossFormat.TextColor = CCommon.ColorFromBackColor(cCrossFormat.BackColor, true);
                                }
                            }
                        }
                        // excel出力時切替対応
                        SetCellFormat(
                            cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                            cCrossFormat );
                        //クロスの小計テーブルに枠
                        CellBorderLineStyle eTopLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eBottomLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eLeftLineColor = CellBorderLineStyle.Default;
                        CellBorderLineStyle eRightLineColor = CellBorderLineStyle.Default;
                        // Grand-total cells carry both row-total and column-total edges, each
                        // chosen by its own position setting.
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eRowTotalPosition)
                        {
                            // Double bottom line on the last total row when row totals are at the
                            // top; with three names it lands on index 2. An empty name list
                            // compares against 0, so the single row gets the line.
                            if ((ulong)unTotalItemNameLoop == (cCrossSetting.RowTotalSumItemNameList.Count <= 0 ? 0 : (ulong)(cCrossSetting.RowTotalSumItemNameList.Count - 1)))
                                eBottomLineColor = CellBorderLineStyle.Double;
                        }
                        else if (CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_eRowTotalPosition)
                        {
                            // In the regular position, the double line goes on top of the first
                            // total row.
                            if (0 == unTotalItemNameLoop) eTopLineColor = CellBorderLineStyle.Double;
                        }
                        if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
                        {
                            // Column totals at the top: double right edge on the last grand-total
                            // column, next to the cross data that follows it.
                            if ((ulong)unSumLoop == (cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 0 : (ulong)(cCrossSetting.ColTotalSumItemNameList.Count - 1)))
                                eRightLineColor = CellBorderLineStyle.Double;
                        }
                        else if (CImportHelper.EPatList.HSM_PATLIST_REGULAR == m_eColTotalPosition)
                        {
                            // Regular position: double left edge on the first grand-total column.
                            if (0 == unSumLoop) eLeftLineColor = CellBorderLineStyle.Double;
                        }
                        WriteBorderTopBottomLeftRight(
                            cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                            Color.Black, eTopLineColor,
                            Color.Black, eBottomLineColor,
                            Color.Black, eLeftLineColor,
                            Color.Black, eRightLineColor );
                    }
                }
            }
            // Returns the last row written, not the next free row, unlike the list methods below.
            return unRow;
        }
        #endregion

        #region リスト表
        /// <summary>
        /// 列見出し名を作って返す
        /// </summary>
        /// <param name="cListSetting">表示用に組み立てた設定情報</param>
        /// <param name="unStartRow">書き出し開始行</param>
        private uint GetColumnItemNameBlock( 
            CListSetting        cListSetting,
            uint                unStartRow,
            Worksheet           wsSheet,
            List<bool>          NumericList 
            )
        {
            // Nothing is drawn when the start row is already at or past m_nMaxRow. The row is
            // returned unchanged, and NumericList keeps its previous contents because the clear
            // below is not reached.
            if( unStartRow >= m_nMaxRow )
            {
                return unStartRow; // エラー
            }

            // NumericList is rebuilt with one entry per header cell written, so entry i describes
            // column i. GetRowLine checks m_nMaxCol with the same column origin before reading it,
            // so every index it uses was filled here.
            NumericList.Clear();

            #region "列名描画"
            // Like GetRowLine, this loop stops at m_nMaxCol.
            for( uint unColNameLoop = 0; unColNameLoop < cListSetting.ColCount; unColNameLoop++ )
            {
                uint unRow = unStartRow;
                // Columns are laid out from m_StartCell.ColumnIndex, the same origin that
                // GetRowLine uses, so the data cells sit under their headings.
                uint unCol = (uint)(m_StartCell.ColumnIndex + unColNameLoop);
                // 最大列数を超えたら打ち切る
                if (unCol >= m_nMaxCol)
                {
                    break;
                }
                // ColumnItemName is read by the loop index, so it must have at least as many
                // entries as the columns drawn.
                wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].Value = cListSetting.ColumnItemName[ (int)unColNameLoop ];
                //リストの列見出しの色をセット
                CImportHelper.EItemAtrb eAtrb = CImportHelper.EItemAtrb.HSM_ATRB_NONE;
                uint unColId = uint.MaxValue;
                // Fetches the item attribute of the column, which decides both the header fill
                // color and whether the column is numeric.
                CImportHelper.ListGetColItemId(
                    unColNameLoop,
                    ref unColId,
                    ref eAtrb );
                // excel出力時切替対応
                if( cListSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT )
                {
                    // Font, size, alignment and fill are set here only for DATA_FORMAT exports;
                    // other kinds get only the border at the end of the loop. A font Height of 180
                    // is in twips, i.e. 9 points.
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Font.Name = "Meiryo UI";
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Font.Height = 180;
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Alignment = HorizontalCellAlignment.Center;
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.VerticalAlignment = VerticalCellAlignment.Center;
                    // Header fill by attribute: button items and any attribute not listed
                    // (including HSM_ATRB_REF) use ListButtomItemColor, sum and numeric items use
                    // ListSumItemColor, key items use ListRefItemColor, and items with no
                    // attribute depend on the view mode.
                    switch( eAtrb )
                    {
                    case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
                        // Both pattern colors are set to the same value, so the cell shows one
                        // solid color whatever its fill pattern.
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListButtomItemColor;
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListButtomItemColor;
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
                    case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListSumItemColor;
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListSumItemColor;
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_NONE:
                        // In data view mode, plain columns are colored like button columns; in any
                        // other mode they are colored like reference columns.
                        if( CImportHelper.EViewMode.HSM_MODE_DATAVIEW == cListSetting.ViewMode )
                        {
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListButtomItemColor;
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListButtomItemColor;
                        }
                        else
                        {
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListRefItemColor;
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListRefItemColor;
                        }
                        break;
                    case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListRefItemColor;
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListRefItemColor;
                        break;
                    default:
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternBackgroundColor = SCOutputCommon.ListButtomItemColor;
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.FillPatternForegroundColor = SCOutputCommon.ListButtomItemColor;
                        break;
                    }
                }
                // Only numeric and sum columns are flagged true; GetRowLine draws those through
                // SetCellDataForList and all others as strings.
                switch( eAtrb )
                {
                case CImportHelper.EItemAtrb.HSM_ATRB_NONE:
                case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
                    NumericList.Add(false);
                    break;
                case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
                case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
                    NumericList.Add(true);
                    break;
                case CImportHelper.EItemAtrb.HSM_ATRB_REF:
                case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
                    NumericList.Add(false);
                    break;
                default:
                    NumericList.Add(false);
                    break;
                }
                // excel出力時切替対応
                //列見出し全まわり枠
                WriteBorderTopBottomLeftRight(
                    cListSetting.ExportExcelKind,
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat,
                    Color.Black, CellBorderLineStyle.Default,
                    Color.Black, CellBorderLineStyle.Default,
                    Color.Black, CellBorderLineStyle.Default,
                    Color.Black, CellBorderLineStyle.Default );
            }
            #endregion
            // The header always takes exactly one row, so the first data row is the one after it.
            unStartRow = unStartRow + 1;
            return unStartRow;
        }

        /// <summary>
        /// リストの行描画
        /// </summary>
        /// cListSetting        リスト設定情報
        /// unStartRow          開始行
        /// wsSheet             ワークシートオブジェクト
        /// unTargetRow         対象となる物理行
        /// NumericList         列の数値属性配列
        private uint GetRowLine(
            CExcelProc.CListSetting cListSetting,
            uint unStartRow,
            Worksheet wsSheet,
            uint unTargetRow,
            List<bool> NumericList    )
        {
            uint unRow, unCol;
            // eHorAlign and cRowColor are passed by ref to each string column, so a value set for
            // one column carries into the next unless the callee resets it.
            CImportHelper.EHorizontalAlign eHorAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
            string strColData = string.Empty;
            Color cRowColor = Color.White;
            
            // excel出力時切替対応
            bool dataTypeRefresh = (cListSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT);
            //バーティカル参照省略ON対応
            bool bSameVertical = false;
            //リストデータの描画開始
            //代入
            bool bHighlight = false;
            // Outputs of ListIsExpandableCell; only the two usable flags are examined afterwards.
            uint unHighlightLevel = 0;
            bool bHighlightRetunUsable = false;
            bool bHighlightTotalUsable = false;
            // Decides once per row whether the whole row gets the highlighted background. As soon
            // as one expandable cell has its return flag set and its total flag clear, the flag
            // turns on and the scan stops.
            for( int col = 0; col < cListSetting.ColCount; col++ )
            {
                if(CImportHelper.ListIsExpandableCell(
                    unTargetRow,
                    (uint)col,
                    ref unHighlightLevel,
                    ref bHighlightRetunUsable,
                    ref bHighlightTotalUsable))
                {
                    // 行拡張で、合計の行でないなら
                    if(bHighlightRetunUsable && !bHighlightTotalUsable)
                    {
                        // 明るい色の下地になる
                        bHighlight = true;
                        break;
                    }
                }
            }
            // GetColDataStringAndColor呼ぶ前に行総合計/合計属性を見る
            bool bIsRowTotal = cListSetting.RowTotalList.Contains(unTargetRow);
            // Line type shared by all columns of the row: each call may update it by ref, and the
            // updated value is what the next column starts with.
            CImportHelper.ELinesType eMasterLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
            for( uint unColLoop = 0; unColLoop < cListSetting.ColCount; unColLoop++ )
            {
                unRow = unStartRow;
                unCol = (uint)(m_StartCell.ColumnIndex + unColLoop);
                bSameVertical = false;
                // 最大列数を超えたら打ち切る
                if (unCol >= m_nMaxCol)
                {
                    // Columns past m_nMaxCol are dropped, which also keeps the NumericList index
                    // within the entries the header added.
                    break;
                }
                //#78564対応4 行集計行等であって合計が非表示の場合、列合計非表示指定列とそれ以外の列で対応が変わる
                // false:指定列ではない、true:指定列である
                bool IsRModeRTReferVS = true;
                // Defaults to true. Only under the top pattern, and only for a column listed in
                // RowTotalVisibleList, does the listed flag decide; false marks a column whose
                // total is hidden on row-total lines.
                if (cListSetting.RowTotalVisibleList.ContainsKey((int)unColLoop) && CImportHelper.EPatList.HSM_PATLIST_TOP == cListSetting.PatList)
                {
                    IsRModeRTReferVS = cListSetting.RowTotalVisibleList[(int)unColLoop];
                }
                // 数値属性付きなら専用ルーチンで
                if( NumericList[(int)unColLoop] )
                {
                    // Numeric columns: SetCellDataForList writes the value and builds the format,
                    // then SetCellsBackColorForList applies the background, with both calls
                    // sharing eMasterLinesType.
                    CExcelProc.CFormat cListFormat = new CExcelProc.CFormat();
                    SetCellDataForList(
                        wsSheet,
                        unRow,
                        unCol,
                        unTargetRow,
                        unColLoop,
                        ref cListFormat,
                        dataTypeRefresh,
                        ref eMasterLinesType);
                    SetCellsBackColorForList( 
                        wsSheet,
                        unRow,
                        unCol,
                        unTargetRow,
                        unColLoop,
                        ref cListFormat,
                        ref eMasterLinesType,
                        bHighlight,
                        dataTypeRefresh );
                }
                else
                { // 文字列属性ならこっち
                    // The row-total flag is passed as true only when the column is not hidden on
                    // total lines. When the call returns false, the else branch below still
                    // formats the cell but writes no value.
                    if (SCOutputCommon.ListGetColDataStringAndColor(
                        unTargetRow,
                        unColLoop,
                        bIsRowTotal && IsRModeRTReferVS,
                        cListSetting.OmitRepetition,
                        out strColData,
                        ref eHorAlign,
                        ref cRowColor,
                        ref eMasterLinesType)) //セル＝列データの文字取得
                    {
                        //書式設定
                        CFormat cFormat = m_ListColumnFormat[ (int)unColLoop ].Clone();
                        // The per-column format is cloned from m_ListColumnFormat, so the text
                        // color can change without touching the template used for later rows.
                        cFormat.TextColor = cRowColor;
                        //サーチアンドワーク対応
                        if( CImportHelper.ListIsSameDataOverheadCell( unTargetRow, unColLoop ) &&
                            cListSetting.OmitRepetition )
                        {
                            // For a value repeated from the cell above with OmitRepetition on, the
                            // text is cleared on normal lines. If text remains (on other line
                            // types), the cell is treated as not omitted and gets a top line.
                            bSameVertical = true;
                            if(CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL == eMasterLinesType)
                            {
                                strColData = string.Empty;
                            }
                            if(string.Empty != strColData)bSameVertical = false;
                        }
                        // RefColumnIndex becomes -1 when the class id is not in m_ColumnIDList.
                        // These settings are stored on cListSetting and overwritten for every
                        // string column.
                        uint unRefBtnClsId = CImportHelper.hsmGetListManyRefBtnClsId(unColLoop);
                        cListSetting.RefColumnIndex = m_ColumnIDList.IndexOf(unRefBtnClsId);
                        //リストの明細設定の取得
                        cListSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem(
                            CImportHelper.ESumTable.SUMTABLE_LIST,
                            (uint)CImportHelper.EManyRefColumn.REFITEM1,
                            unRefBtnClsId);
                        cListSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem(
                            CImportHelper.ESumTable.SUMTABLE_LIST,
                            (uint)CImportHelper.EManyRefColumn.REFITEM2,
                            unRefBtnClsId);

                        // Reference code and name are appended only in the column the ref button
                        // points at, and only to non-empty text. Comparing the int index with the
                        // uint loop value widens both to long, so -1 never matches.
                        if (cListSetting.RefColumnIndex == unColLoop && strColData != string.Empty)
                        {
                            // On row-total lines, the reference is appended only under the top
                            // pattern.
                            if (!bIsRowTotal ||
                                CImportHelper.EPatList.HSM_PATLIST_TOP == cListSetting.PatList)
                            {
                                string strRefCode;
                                string strRefName;
                                // 空行でないなら参照追記
                                if (eMasterLinesType != CImportHelper.ELinesType.HSM_ELINETYPE_EMPTY &&
                                    SCOutputCommon.ListGetColRefDataString(
                                        unTargetRow,
                                        unColLoop,
                                        out strRefCode,
                                        out strRefName))
                                {
                                    // GetReferAddString joins the value with the reference code
                                    // and name, using the two join positions read above.
                                    strColData = SCOutputCommon.GetReferAddString(
                                        strColData, strRefCode, strRefName,
                                        cListSetting.RefJoin1, cListSetting.RefJoin2);
                                }
                            }
                        }
                        //サーチアンドワーク参照追記
                        if( strColData.Length > 0 )
                        {
                            // Empty text leaves the cell value untouched, so omitted repeats stay
                            // blank.
                            wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].Value = strColData;
                        }
                        //#78564対応4 行集計行等であって合計が非表示の場合、列合計非表示指定列とそれ以外の列で対応が変わる
                        if (bIsRowTotal && !IsRModeRTReferVS)
                        {
                            // On row-total lines where this column's total is hidden, the line
                            // type is read again for the row before the background is set. This
                            // replaces whatever the string call left in eMasterLinesType.
                            uint unRowLineId = 0;
                            CImportHelper.ListGetRowType(unTargetRow, ref eMasterLinesType, ref unRowLineId);
                        }
                        SetCellsBackColorForList( 
                            wsSheet,
                            unRow,
                            unCol,
                            unTargetRow,
                            unColLoop,
                            ref cFormat,
                            ref eMasterLinesType,
                            bHighlight,
                            dataTypeRefresh );
                    }
                    else
                    {
                        // excel出力時切替対応
                        CFormat cFormat = m_ListColumnFormat[ (int)unColLoop ].Clone();
                        // When no text was returned, DATA_FORMAT exports still use strColData as
                        // the format string of the cloned format.
                        if( cListSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT )
                        {
                            cFormat.SetFormatString(strColData);
                        }
                        SetCellsBackColorForList( 
                            wsSheet,
                            unRow,
                            unCol,
                            unTargetRow,
                            unColLoop,
                            ref cFormat,
                            ref eMasterLinesType,
                            bHighlight,
                            dataTypeRefresh );
                    }
                }
                //縦参照省略用の枠。かぶらないような上下線つける
                // excel出力時切替対応
                if( bSameVertical )
                {
                    // An omitted repeat gets only left and right lines, so it visually joins the
                    // cell above.
                    WriteBorderLeftRight(
                        cListSetting.ExportExcelKind,
                        wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].CellFormat,
                        Color.Black, CellBorderLineStyle.Default,
                        Color.Black, CellBorderLineStyle.Default );
                }
                else
                {
                    // All other cells get top, left and right lines but no bottom; the line
                    // between two rows is the top line of the lower row's cell.
                    WriteBorderTopLeftRight(
                        cListSetting.ExportExcelKind,
                        wsSheet.Rows[ (int)unRow ].Cells[ (int)unCol ].CellFormat,
                        Color.Black, CellBorderLineStyle.Default,
                        Color.Black, CellBorderLineStyle.Default,
                        Color.Black, CellBorderLineStyle.Default );
                }
            }
            // Each call draws exactly one sheet row and returns the row after it.
            unStartRow = unStartRow + 1;
            return unStartRow;
        }
        #endregion

        /// <summary>
        /// 拡張子からEXCEL出力形式を得る
        /// </summary>
        public WorkbookFormat GetWorkbookFormat(string strPathOutput)
        {
            WorkbookFormat eWorkbookFormat = WorkbookFormat.Excel2007;

            // 拡張子からExcelの形式(97形式 or 2007形式)決定する
            string strExtention = Path.GetExtension(strPathOutput).ToLower();
            // Only .xlsx and .xltx give Excel2007, in any letter case because of ToLower, so
            // "Report.XLSX" qualifies. .xls, .xlsm, any other extension and a path with no
            // extension all give Excel97To2003. A null path makes Path.GetExtension return null,
            // and ToLower then throws.
            if( strExtention == ".xlsx" || strExtention == ".xltx" )
            {
                eWorkbookFormat = WorkbookFormat.Excel2007;
            }
            else
            {
                eWorkbookFormat = WorkbookFormat.Excel97To2003;
            }

            // Every path yields one of the two formats; the Excel2007 initial value is replaced in
            // both branches.
            return eWorkbookFormat;
        }
        #endregion
    }
}
