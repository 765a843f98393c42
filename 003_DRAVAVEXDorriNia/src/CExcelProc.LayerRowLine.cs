// ----------------------------------------------------------------------
// <summary>
//  クロス集計表Excelプレビュー共通クラス
// </summary>
// ----------------------------------------------------------------------
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Excelプレビュー共通処理クラス
    /// </summary>
    public partial class CExcelProc
    {
        /// <summary>
        /// Writes one visible cross-table row to the worksheet as one Excel row per row summary
        /// item, and returns the index of the last Excel row written so the caller can continue
        /// below it. Each Excel row is filled left to right: the row header cells for every header
        /// level plus the total level, then the summary item name, then the data cells of the
        /// visible columns, then the column totals. The column totals go before the data when the
        /// total position is top. Column-limit checks on every loop stop writing at m_nMaxCol.
        /// Header merge spans also record end rows in m_RowInnerTotalList, which is state shared
        /// with other methods.
        /// </summary>
        private uint GetLayerRowLine
        	(
            CCrossSetting cCrossSetting
            , uint unStartRow
            , uint unRowDepth
            , uint unColDepth
            , Worksheet wsSheet
            , uint unTargetRow
        )
        {
            // A hidden row writes nothing and returns the start row unchanged, so the caller does
            // not move down.
            if (!this.ShowRowIndex(unTargetRow))
            {
                return unStartRow;
            }

            bool bColRowFormat1 = false;
            bool bColRowFormat2 = false;
            int nColCnt = 0;
            bool bIsFirstValue = false;
            bool bIsLastValue = false;
            //行の開閉状態取得
            if (CImportHelper.hsmCrossExpIsExpandableCellEx(
                    CImportHelper.ECrossDir.HSM_ROW
                    , unTargetRow
                    , ref nColCnt
                    , ref bIsFirstValue
                    , ref bIsLastValue
                ))
            {
                // The row counts as a subtotal row only when the expand check succeeds, the count
                // is zero and it is the last value; the flag later colours every data cell of this
                // row.
                bColRowFormat1 = nColCnt == 0 && bIsLastValue ? true : false;
            }

            // Each count is raised to at least 1 when its list is empty, so the loops still write
            // one row, one data column or one total column.
            uint unRowSumItemCnt = (0 >= cCrossSetting.RowSumItemNameList.Count) ?
                                    1 : (uint)cCrossSetting.RowSumItemNameList.Count;
            uint unColSumItemCnt = (0 >= cCrossSetting.ColSumItemNameList.Count) ?
                                    1 : (uint)cCrossSetting.ColSumItemNameList.Count;
            uint unColTotalSumItemCnt = (0 >= cCrossSetting.ColTotalSumItemNameList.Count) ? 1 : (uint)cCrossSetting.ColTotalSumItemNameList.Count;

            string sValue = null;
            uint unRow = 0;
            uint unCol = 0;
            uint unInnerTotal = 0;
            uint unTargetTotalRow = unTargetRow;
            uint CellSpan = CImportHelper.hsmCrossExpGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unTargetTotalRow, 0);
            // This flag is only passed on to SetCellDataForExpCross for each data and total cell.
            bool bIsExcelCSV = cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT;
            
            // Every summary row is written; unCol starts again for each row, and the loops inside
            // stop at the column limit.
            for (uint unRowSumItemIdx = 0; unRowSumItemIdx < unRowSumItemCnt; unRowSumItemIdx++)
            {
                // With unStartRow 10 and three summary items, the rows written are 11, 12 and 13,
                // and 13 is returned.
                unRow = unRowSumItemIdx + unStartRow + 1;
                // Each summary row starts again at the sheet's start column.
                unCol = (uint)this.m_StartCell.ColumnIndex;

                // 改行色付けフラグ
                bool breturnSaturation = false;    // 改行によって色付けの判定に使用する

                // Once a header level before the deepest has span 1, this stays true for the
                // deeper levels of this Excel row, so they also get the conditional format for the
                // deepest level.
                bool bLastRowSpanInWithinSpan = false;

                //縦ヘッダ最大階層＋１回行う（総計分のループ）
                for (uint unRowHeaderIdx = 0; unRowHeaderIdx < cCrossSetting.MaxRowFloor + 1 && unCol < this.m_nMaxCol; unRowHeaderIdx++, unCol++)
                {
                    // 行項目名取得
                    sValue = SCOutputCommon.CrossExpGetRowName(unTargetRow, unRowHeaderIdx);

                    // 行ヘッダ用フォーマット取得
                    CFormat rowHeadHitFormat = this.m_cRowFormat.Clone();

                    // 再帰を使っていないので、最下層項目の時に親と同じ項目を表示しない処理
                    bool bTheSameValue = false;
                    // For levels below the top, the parent level's span is checked; if the target
                    // row is the last row of the parent's merge range, the item name lookup below
                    // is skipped.
                    if (0 < unRowHeaderIdx)
                    {
                        uint parentRow = unTargetRow;
                        uint span = CImportHelper.hsmCrossExpGetCellSpan(
                                        CImportHelper.ECrossDir.HSM_ROW
                                        , ref parentRow
                                        , unRowHeaderIdx - 1
                                    );
                        if (unTargetRow == parentRow + span - 1)
                        {
                            bTheSameValue = true;
                        }
                    }
                    // 最下層項目の時に親と同じ項目を表示しない処理
                    if (!string.IsNullOrEmpty(sValue) && !bTheSameValue)
                    {
                        // The two join positions are stored on the shared settings object, so they
                        // change on each header cell that reaches this branch, and only then.
                        cCrossSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem(
                                                        CImportHelper.ESumTable.SUMTABLE_CROSS
                                                        , 0
                                                        , CImportHelper.hsmGetCrossManyRefBtnClsId(
                                                            CImportHelper.ECrossDir.HSM_ROW
                                                            , unRowHeaderIdx
                                                            )
                                                        );
                        cCrossSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem(
                                                        CImportHelper.ESumTable.SUMTABLE_CROSS
                                                        , 1
                                                        , CImportHelper.hsmGetCrossManyRefBtnClsId(
                                                             CImportHelper.ECrossDir.HSM_ROW
                                                           , unRowHeaderIdx
                                                           )
                                                    );
                        // DrawExpRefItemName replaces sValue and may also change rowHeadHitFormat.
                        this.DrawExpRefItemName(
                              CImportHelper.ECrossDir.HSM_ROW
                            , sValue
                            , unTargetRow
                            , unRowHeaderIdx
                            , cCrossSetting.RefJoin1
                            , cCrossSetting.RefJoin2
                            , rowHeadHitFormat
                            , out sValue
                            );
                    }

                    // 結合範囲の取得
                    uint Row = unTargetRow;
                    // Row is moved to the first row of this level's merge range; Row equal to
                    // unTargetRow means this row starts the range.
                    uint spanLoc = CImportHelper.hsmCrossExpGetCellSpan(
                                        CImportHelper.ECrossDir.HSM_ROW
                                        , ref Row
                                        , unRowHeaderIdx
                                    );
                    // A merge range of span 1 above the deepest level is a single-row header cell.
                    if (1 == spanLoc && unRowHeaderIdx != cCrossSetting.MaxRowFloor)
                    {
                        bLastRowSpanInWithinSpan = true;
                    }
                    // 改行色付けフラグ
                    if (1 < spanLoc && Row == unTargetRow)
                    {
                        // 縦フィールド改行の最終行数を登録
                        m_RowInnerTotalList.Add(unTargetRow + spanLoc - 1);
                    }

                    // Without continuation, text is written only once per merged block. It goes on
                    // the first summary row, in the first row of the range, and only before any
                    // span-1 level. For example, with a range covering rows 4 to 6 and target row
                    // 5, Row is 4, so the cell is left blank. When the range starts a new block at
                    // target row 5 with span 3, row 7 is recorded as that block's end.
                    if (!cCrossSetting.Continuation)
                    {
                        if (0 != unRowSumItemIdx || Row != unTargetRow || breturnSaturation)
                        {
                            sValue = string.Empty;
                        }
                    }
                    //条件付きフォント
                    uint ConditionalId = 0;
                    //下層の行とセルの結合幅が1の時には最下層と同じように条件付書式設定する
                    if (((unRowHeaderIdx == cCrossSetting.MaxRowFloor) || bLastRowSpanInWithinSpan)
                        && CImportHelper.CrossExpGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref ConditionalId))
                    {
                        // Bold and italic are taken from the matching conditional style, and the
                        // back colour only when that style uses one; the clone keeps m_cRowFormat
                        // itself unchanged.
                        rowHeadHitFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                        rowHeadHitFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                        if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId))
                        {
                            rowHeadHitFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId));
                        }
                    }
                    // Formatting is applied before borders so the border calls below write on top
                    // of it.
                    this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, rowHeadHitFormat);

                    // After a span-1 level in this row, deeper header cells get only a top border,
                    // and only on the first summary row.
                    if (breturnSaturation)
                    {
                        // 最初の集計対象行のみ上罫線
                        if (0 == unRowSumItemIdx)
                        {
                            WriteBorderTop(cCrossSetting.ExportExcelKind,
                                wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                        }
                    }
                    // 縦フィールドの最初は上左罫線表示
                    else if (0 == unRowSumItemIdx
                                && (Row == unTargetRow)
                                || cCrossSetting.Continuation)
                    {
                        // && binds tighter than ||, so with continuation on, every header cell not
                        // after a span-1 level gets top and left borders.
                        WriteBorderTopLeft(cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default,
                            Color.Black, CellBorderLineStyle.Default);
                    }
                    else
                    {
                        // Other header cells inside a merged block get only a left border, which
                        // leaves the block looking like one cell.
                        WriteBorderLeft(cCrossSetting.ExportExcelKind,
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                    }

                    // A bottom border closes the top-level block on the last summary row of its
                    // last table row.
                    if (unTargetTotalRow + CellSpan - 1 == unTargetRow && unRowSumItemIdx == unRowSumItemCnt - 1)
                    {
                        WriteBorderBottom(cCrossSetting.ExportExcelKind,
                                         wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default);
                    }

                    // 値を設定
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].Value = sValue;

                    // Wrap is only turned on here, never cleared, so a cell keeps the wrap setting
                    // it already had.
                    if (rowHeadHitFormat.WrapText)
                    {
                        wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.WrapText = ExcelDefaultableBoolean.True;
                    }

                    // This is set after the cell is written, so it affects only the deeper levels
                    // of the same Excel row.
                    if (1 == spanLoc)
                    {
                        breturnSaturation = true;
                    }
                }

                //集計対象項目名
                if (1 <= cCrossSetting.RowSumItemNameList.Count && unRowSumItemIdx < cCrossSetting.RowSumItemNameList.Count && unCol < this.m_nMaxCol)
                {
                    // The summary item name is written only when the list has an entry for this
                    // index; otherwise no column is used for it.
                    wsSheet.Rows[(int)unRow].Cells[(int)unCol].Value = cCrossSetting.RowSumItemNameList[(int)unRowSumItemIdx];
                    // This passes the shared sum format without cloning it, so SetCellFormat must
                    // not change it.
                    this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, this.m_cSumFormat);
                    // This cell gets a black border on all four sides.
                    WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default,Color.Black, CellBorderLineStyle.Default,Color.Black, CellBorderLineStyle.Default,Color.Black, CellBorderLineStyle.Default);
                    unCol++;
                }

                //横フィールドがあるので、MinColからの開始
                unInnerTotal = unCol;
                // With totals at the top, their columns are reserved here and unInnerTotal keeps
                // where they start. For example, with unCol 4 and two total items, the totals take
                // columns 4 and 5, and the data starts at 6.
                if (cCrossSetting.ShowColSum && this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                {
                    //列見出しを作成したあと列に項目を用意する
                    unInnerTotal = unCol;
                    unCol = unCol + (uint)((0 >= cCrossSetting.ColTotalSumItemNameList.Count) ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);
                }

                //データ部分。表示対象の列のみ出力する
                for (uint unColHitIdx = 0; unColHitIdx < cCrossSetting.ColCount && unCol < this.m_nMaxCol; unColHitIdx++)
                {
                    // A hidden column is skipped without moving unCol, so visible columns stay
                    // next to each other.
                    if (this.ShowColumnIndex(unColHitIdx))
                    {
                        for (uint unColSumItemIdx = 0; unColSumItemIdx < unColSumItemCnt && unCol < this.m_nMaxCol; unColSumItemIdx++, unCol++)
                        {
                            // 通常のセル
                            CFormat eachformat = new CFormat();
                            // SetCellDataForExpCross writes the cell value and fills eachformat by
                            // ref; the colours and styles below are added to that format.
                            this.SetCellDataForExpCross(wsSheet, unRow, unCol, unTargetRow, unColHitIdx, unRowSumItemIdx, unColSumItemIdx, ref eachformat, bIsExcelCSV);

                            // 列の開閉状態取得
                            bColRowFormat2 = false;
                            if (CImportHelper.hsmCrossExpIsExpandableCellEx(
                                   CImportHelper.ECrossDir.HSM_COL
                                    , unColHitIdx
                                    , ref nColCnt
                                    , ref bIsFirstValue
                                    , ref bIsLastValue
                                )
                            )
                            {
                                // This re-evaluates each column and reuses nColCnt and the
                                // first/last flags that were set by the row check. bColRowFormat2
                                // stays false whenever the column check returns false.
                                bColRowFormat2 = nColCnt == 0 && bIsLastValue ? true : false;
                            }

                            // A cell in either a subtotal row or a subtotal column gets the
                            // summary value background.
                            if (bColRowFormat1 | bColRowFormat2)
                            {
                                //小計行列のセルの背景色を設定
                                eachformat.BackColor = System.Drawing.Color.FromArgb(
                                    CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE)
                                );
                            }

                            //条件付きフォント
                            uint ConditionalId = 0;
                            // The conditional format is matched by row, column and both summary
                            // item indexes, so each summary cell can differ.
                            if (CImportHelper.CrossExpGetHitConditionalFormatForSumValueCell(unTargetRow, unColHitIdx, unRowSumItemIdx, unColSumItemIdx, ref ConditionalId))
                            {
                                eachformat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                                eachformat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId))
                                {
                                    eachformat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId));
                                    // Text colour is recomputed from the new background unless the
                                    // text is red and differs from that background; red text that
                                    // matches the background is recomputed too.
                                    if (eachformat.TextColor.ToArgb() != System.Drawing.Color.Red.ToArgb() || (eachformat.TextColor.ToArgb() == eachformat.BackColor.ToArgb()))
                                    {
                                        eachformat.TextColor = CCommon.ColorFromBackColor(eachformat.BackColor,true);
                                    }
                                }
                            }

                            this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, eachformat);
                            // Right alignment is set after SetCellFormat so that call cannot
                            // overwrite it.
                            if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
                            {// プレビュー
                                wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Alignment = HorizontalCellAlignment.Right;
                            }
                            // Every data cell gets a black border on all four sides.
                            WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);
                        }
                    }
                }

                //横総計組み合わせ(集計対象項目数※１＋自動表示項目数（=1))
                if (cCrossSetting.ShowColSum)
                {
                    // With totals at the top, unCol goes back to the reserved columns; otherwise
                    // the totals follow the last data column.
                    if (this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        unCol = unInnerTotal;
                    }

                    // unInnerTotal is reused as the total item index from here on.
                    for (unInnerTotal = 0; unInnerTotal < unColTotalSumItemCnt && unCol < this.m_nMaxCol; unInnerTotal++, unCol++)
                    {
                        CFormat sumAndTotalFormat = new CFormat();
                        // uint.MaxValue is passed as the column index to select the total column
                        // rather than a data column.
                        this.SetCellDataForExpCross(wsSheet, unRow, unCol, unTargetRow, uint.MaxValue, unRowSumItemIdx, unInnerTotal, ref sumAndTotalFormat, bIsExcelCSV);
                        // 総計は、全て濃くする
                        sumAndTotalFormat.BackColor = CCommon.GetTotalColor(sumAndTotalFormat.BackColor);

                        //条件付きフォント(総計用)
                        uint ConditionalId = 0;
                        // The total's background is darkened first; a matching conditional total
                        // style can then replace it.
                        if (CImportHelper.CrossExpGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL, unTargetRow, unRowSumItemIdx, unInnerTotal, ref ConditionalId))
                        {
                            sumAndTotalFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                            sumAndTotalFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId);
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId))
                            {
                                sumAndTotalFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, ConditionalId));
                                if (sumAndTotalFormat.TextColor.ToArgb() != System.Drawing.Color.Red.ToArgb() || (sumAndTotalFormat.TextColor.ToArgb() == sumAndTotalFormat.BackColor.ToArgb()))
                                {
                                    sumAndTotalFormat.TextColor = CCommon.ColorFromBackColor(sumAndTotalFormat.BackColor,true);
                                }
                            }
                        }

                        // Right alignment for the data format is again set after formatting so it
                        // is not overwritten.
                        this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, sumAndTotalFormat);
                        if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
                        {// プレビュー
                            wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat.Alignment = HorizontalCellAlignment.Right;
                        }

                        CellBorderLineStyle left = CellBorderLineStyle.Default;
                        CellBorderLineStyle right = CellBorderLineStyle.Default;

                        // A double line divides the totals from the data. With totals at the top,
                        // it is the right edge of the last total column, index count minus 1 or 0
                        // when the list is empty. Otherwise it is the left edge of the first total
                        // column.
                        if (this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                        {
                            // 右側に罫線を記述
                            if (unInnerTotal == ((0 >= cCrossSetting.ColTotalSumItemNameList.Count) ? 0 : cCrossSetting.ColTotalSumItemNameList.Count - 1))
                            {
                                right = CellBorderLineStyle.Double;
                            }
                        }
                        else
                        {
                            // 左側に罫線を記述
                            if (unInnerTotal == 0)
                            {
                                left = CellBorderLineStyle.Double;
                            }
                        }

                        // Only the left and right styles vary; top and bottom always stay default
                        // black.
                        WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unRow].Cells[(int)unCol].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, left, Color.Black, right);
                    }
                }
            }

            // unRow is always set because the outer loop runs at least once; it holds the last
            // summary row even when the column limit cut the cells short.
            return unRow;
        }
    }
}
