/*
 * Draws the row side of a cross-tabulation table: the row grand-total value cells, the cell where
 * the row and column grand totals cross, and the row header area. The header area holds nested
 * item names per floor, the row grand-total label and the sum-item names. Each cell is drawn
 * through a reusable cell-drawing object. The object is reset with SetDefault, given a rectangle,
 * text and colours, and restyled when CImportHelper reports a matching conditional-format rule,
 * and then painted on the Graphics. DrawRowItemName walks positions made of an item index plus a
 * sum-item index, from a start position up to an end position. It scales every width and height by
 * m_nPrintScale percent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    public partial class CDrawCrossMngr : CMngrBase
    {
        #region プライベート メソッド

        /// <summary>
        /// 縦方向総合計 - 指定した行のデータを文字列として取得して描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="cDrawCellOfNET"></param>
        /// <param name="cRectangle"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nRowSumIndex"></param>
        /// <param name="nColIndex"></param>
        /// <param name="nColSumIndex"></param>
        private void DrawRowTotalValueString(Graphics g,
                                             CDrawCellOfNET cDrawCellOfNET,
                                             SCdnaHOSCommon.CRectangle cRectangle,
                                             int nRowIndex, int nRowSumIndex,
                                             int nColIndex, int nColSumIndex)
        {
            // Defaults that CrossGetRowTotalValueString can overwrite through its ref parameters.
            // If they come back unchanged, the switch below draws the cell left-aligned and the
            // text is black.
            CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
            Color color = Color.Black;

            // SetDefault is called before any property is assigned, so whatever it resets cannot
            // overwrite this cell's own values.
            cDrawCellOfNET.SetDefault();

            cDrawCellOfNET.Rectangle = cRectangle;

            // The text is looked up by the column index plus the row and column sum indices. The
            // same call reports the alignment and text colour that are applied further down.
            cDrawCellOfNET.CellText = SCOutputCommon.CrossGetRowTotalValueString((uint)nColIndex,
                                                                      (uint)nRowSumIndex,
                                                                      (uint)nColSumIndex,
                                                                      ref eHorizontalAlign,
                                                                      ref color);
            // The base background is the total colour derived from COL_BRUSH_DETAIL. A matching
            // conditional format adds an emphasis background on top of it.
            cDrawCellOfNET.CellBackColor = CCommon.GetTotalColor(COL_BRUSH_DETAIL);
            // This may be replaced below when a rule supplies an emphasis background.
            cDrawCellOfNET.CellTextColor = color;

            // Receives the ID of the conditional-format rule that matches this row-total cell.
            // Every style getter below is queried with that ID, and none of them runs when no rule
            // matches.
            uint unConditionalFormatID = 0;
            if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_ROW,
                                                              (uint)nColIndex, (uint)nRowSumIndex,
                                                              (uint)nColSumIndex, ref unConditionalFormatID))
            {
                // フォント太字
                cDrawCellOfNET.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                // フォント斜体
                cDrawCellOfNET.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                // 背景色
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                {
                    // The rule's colour arrives as an unsigned packed value and is reinterpreted
                    // as a signed ARGB integer for Color.FromArgb.
                    cDrawCellOfNET.CellEmphasisBackColor = Color.FromArgb((int)(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                    // 文字色と背景色が同じになる時は、補色にする(ただし、文字色が赤色の場合は元の文字色にする)
                    if ((cDrawCellOfNET.CellTextColor.ToArgb() != Color.Red.ToArgb()) || (cDrawCellOfNET.CellTextColor.ToArgb() == cDrawCellOfNET.CellEmphasisBackColor.ToArgb()))
                    {
                        // This runs when the text is not red, or when red text equals the emphasis
                        // background. So red text survives only on a differently coloured emphasis
                        // background. For example, red on yellow stays red, while black on yellow
                        // is replaced by the colour ColorFromBackColor derives from yellow.
                        cDrawCellOfNET.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfNET.CellEmphasisBackColor,true);
                    }
                }
                // 罫線色
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                {
                    // The frame colour is applied independently of the background, so a rule can
                    // set either one, both or neither.
                    cDrawCellOfNET.CellEmphasisLineColor = Color.FromArgb((int)(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                }
                
                // Marks the cell as emphasised whenever a rule matched, whether or not the rule
                // supplied a background or frame colour.
                cDrawCellOfNET.CellEmphasisVisible = true;
            }
            // Maps the alignment reported by the value lookup onto the drawing enum.
            // HSM_HALIGN_DEFAULT and any unlisted value fall back to LEFT.
            switch (eHorizontalAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }
            // Paints the cell with everything set above, inside the caller's rectangle unchanged.
            cDrawCellOfNET.DrawCell(g);
        }

        /// <summary>
        /// 縦方向総合計 - 指定したセルのデータを文字列として取得して描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="cDrawCellOfNET"></param>
        /// <param name="cRectangle"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nRowSumIndex"></param>
        /// <param name="nColIndex"></param>
        /// <param name="nColSumIndex"></param>
        private void DrawAllTotalValueString(Graphics g,
                                             CDrawCellOfNET cDrawCellOfNET,
                                             SCdnaHOSCommon.CRectangle cRectangle,
                                             int nRowIndex, int nRowSumIndex,
                                             int nColIndex, int nColSumIndex)
        {
            // Same flow as DrawRowTotalValueString, but for the cell where the row and column
            // grand totals meet. Both the text lookup and the rule lookup take only the two sum
            // indices.
            CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
            Color color = Color.Black;

            cDrawCellOfNET.SetDefault();

            cDrawCellOfNET.Rectangle = cRectangle;


            // No item index is passed here; the grand-total value depends only on which row and
            // column sum item it belongs to.
            cDrawCellOfNET.CellText = SCOutputCommon.CrossGetAllTotalValueString((uint)nRowSumIndex,
                                                                      (uint)nColSumIndex,
                                                                      ref eHorizontalAlign,
                                                                      ref color);
            // Uses the all-total colour instead of the row-total colour, so this cell's base
            // background differs from the row-total cells.
            cDrawCellOfNET.CellBackColor = CCommon.GetALLTotalColor(COL_BRUSH_DETAIL);
            cDrawCellOfNET.CellTextColor = color;

            uint unConditionalFormatID = 0;
            // A separate rule lookup for the grand-total cell. It fills unConditionalFormatID the
            // same way as the row-total lookup.
            if (CImportHelper.CrossGetHitConditionalFormatForAllTotalValueCell( (uint)nRowSumIndex, (uint)nColSumIndex, ref unConditionalFormatID))
            {
                // フォント太字
                cDrawCellOfNET.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                // フォント斜体
                cDrawCellOfNET.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                // 背景色
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                {
                    cDrawCellOfNET.CellEmphasisBackColor = Color.FromArgb((int)(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                    // 文字色と背景色が同じになる時は、補色にする(ただし、文字色が赤色の場合は元の文字色にする)
                    if ((cDrawCellOfNET.CellTextColor.ToArgb() != Color.Red.ToArgb()) || (cDrawCellOfNET.CellTextColor.ToArgb() == cDrawCellOfNET.CellEmphasisBackColor.ToArgb()))
                    {
                        // The same red exception as for the row-total cell applies: red text is
                        // kept only when the emphasis background is a different colour.
                        cDrawCellOfNET.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfNET.CellEmphasisBackColor,true);
                    }
                }
                // 罫線色
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                {
                    // As above, the frame colour is set only when the rule enables it.
                    cDrawCellOfNET.CellEmphasisLineColor = Color.FromArgb((int)(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                }
                
                // Emphasis is switched on for any matched rule, even one that only sets bold or
                // italic.
                cDrawCellOfNET.CellEmphasisVisible = true;
            }
            // The alignment fallback is LEFT, as in DrawRowTotalValueString.
            switch (eHorizontalAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    cDrawCellOfNET.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }
            // The caller supplies the rectangle and the drawing object, so the same object can be
            // reused for the next cell.
            cDrawCellOfNET.DrawCell(g);
        }

        /// <summary>
        /// 行方向項目描画
        /// </summary>
        /// <param name="g">GDI+ 描画オブジェクト</param>
        /// <param name="nStartX">項目開始位置 X 軸</param>
        /// <param name="nStartY">項目開始位置 Y 軸</param>
        /// <param name="cStartRowPosition">項目開始セル位置</param>
        /// <param name="cEndRowPosition">項目終了セル位置</param>
        private void DrawRowItemName(Graphics g, int nStartX, int nStartY,
                                     CCrossDataPosition cStartRowPosition,
                                     CCrossDataPosition cEndRowPosition)
        {
            // 所属検索高さ - 縦方向取り出し配置
            decimal dRowHeght = m_nCellHeight * m_nPrintScale / 100;
            // 項目合計高さ
            decimal dRowTotalHeight = m_nTotalItemCellHeight * m_nPrintScale / 100;

            // 単一表示項目番号リスト(クロス上下が「標準」の場合、「枠連結」の場合は、クロス項目名は項目名ごと１回出力になるので、それを制御するのに使う)
            List<int> nOutputItemNumber = new List<int>();

            // 段ごとに描画
            for(uint unCrossFloor=0; unCrossFloor < m_unMaxRowFloor + 1; unCrossFloor++)
            {
                // 囲い描画に必要な情報
                bool bOwnerCross = false;       // 親Cross（その段の項目数が０ではないか）を示すフラグ
                // unOwnerFloor and bOwnerCrossbottom are filled by hsmCrossIsExpandableCell for
                // each item, and are read only by the HIDEUPPER case below. They are reset on each
                // floor.
                bool bOwnerCrossbottom = false; // 親Cross（最後には項目が存在している段か）を示すフラグ
                uint unOwnerFloor = 0;          // 親Cross段数

                // Each floor restarts its cursor at the start position, so every floor walks the
                // same item range. Only the first item keeps the start sum index, because every
                // later item is entered with SumItemIndex reset to 0.
                CCrossDataPosition CurPosition = new CCrossDataPosition();
                CurPosition.ItemNameIndex = cStartRowPosition.ItemNameIndex;
                CurPosition.SumItemIndex = cStartRowPosition.SumItemIndex;

                // 列方向段ごとの横座標取得は、ここで取得(項目数がない段も入っているListのデータを扱う)
                int wx = nStartX;
                // wy is recomputed from the item's row offset before every use.
                int wy = nStartY;
                // wx becomes this floor's left edge: nStartX plus the scaled widths of all earlier
                // floors. For example, widths [40,60,50] at scale 100 place floor 2 at nStartX +
                // 100, and floor 0 at nStartX.
                for(int nFloor = 0; nFloor < m_RowWidthList.Count; nFloor++)
                {
                    // Stops at the current floor, so floors at and beyond it add no width.
                    if (nFloor >= unCrossFloor)
                    {
                        break;
                    }
                    wx += m_RowWidthList[nFloor] * m_nPrintScale / 100;  // 列方向段ごとの横座標取得
                }
                

                // 行方向を段ごとに描画
                while((CurPosition.ItemNameIndex < m_unCrossRowCount) &&
                      ((CurPosition.ItemNameIndex < cEndRowPosition.ItemNameIndex) ||
                      ((CurPosition.ItemNameIndex == cEndRowPosition.ItemNameIndex) && (CurPosition.SumItemIndex < cEndRowPosition.SumItemIndex))))
                {
                    // 上下が標準の場合、項目数ごと出力されているので、１度だけクロス項目名を出力する
                    if (!nOutputItemNumber.Contains(CurPosition.ItemNameIndex))
                    {
                        // Y座標を求める
                        int count = 0;
                        // The loop visits items from the start position toward the end position,
                        // exclusive, and never at or past m_unCrossRowCount. Items already
                        // recorded in nOutputItemNumber on an earlier floor are skipped. count is
                        // the number of rows between the start position and this item's first row,
                        // which is 0 for the start item itself.
                        if (cStartRowPosition.ItemNameIndex == CurPosition.ItemNameIndex)
                        {
                            count = CurPosition.SumItemIndex - cStartRowPosition.SumItemIndex;
                        }
                        else
                        {
                            // The rows left in the start item plus all rows of the items in
                            // between. For example, start item 2 at sum 1, with
                            // m_unRowSumItemCount 3 and current item 4, gives (4-2-1)*3 + (3-1) =
                            // 5 rows.
                            count = ((CurPosition.ItemNameIndex - cStartRowPosition.ItemNameIndex - 1) * (int)m_unRowSumItemCount) + ((int)m_unRowSumItemCount - cStartRowPosition.SumItemIndex);
                        }
                        // Five rows at a row height of 30 give nStartY + 150.
                        wy = nStartY + (int)((decimal)count * dRowHeght);

                        // 「縦方向総合計配置が「一番上」かつ「横方向総合計出力有り」かつ「縦方向開始位置（始端）」の時、縦方向総合計分ずらす
                        if (m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                        {
                            // When the grand total is shown at the top and this range starts at
                            // item 0, the totals fill the first rows. Items therefore move down
                            // one total-row height per total sum name, or per m_unRowSumItemCount
                            // when that name list is empty.
                            wy = nStartY + (int)((decimal)count * dRowHeght) + (int)(dRowTotalHeight * ((m_RowTotalSumItemNameList.Count == 0) ? m_unRowSumItemCount : m_RowTotalSumItemNameList.Count));
                        }

                        // Cross囲み判定
                        CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, (uint)CurPosition.ItemNameIndex, ref unOwnerFloor, ref bOwnerCross, ref bOwnerCrossbottom);
                        // 集計名 → 参照項目名 → 段数連動 → 階層 → 表示中止
                        string psItemName = SCOutputCommon.CrossGetRowName((uint)CurPosition.ItemNameIndex,unCrossFloor);
                        // hsmCrossGetCellSpan takes the index by reference. The code below treats
                        // the returned unCrossIndex as the first item of the merged run on this
                        // floor, and unCrossIndex + unJointCellCount - 1 as its last item.
                        uint unCrossIndex = (uint)CurPosition.ItemNameIndex;
                        uint unJointCellCount = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW,
                                                                       ref unCrossIndex, unCrossFloor);

                        // クロス上下が「標準」の場合、出力する項目番号をメモしていく　（モードが「標準」と「枠連結」の場合は一度しかクロス項目名の出力はしない）
                        switch (m_ePatCrossRow)
                        {
                            // An item that begins its run is recorded. It is then drawn across
                            // every remaining floor now and skipped by the Contains check on
                            // deeper floors.
                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                if (CurPosition.ItemNameIndex == unCrossIndex) 
                                { 
                                    nOutputItemNumber.Add(CurPosition.ItemNameIndex); 
                                }
                                break;
                            // Only items whose run on this floor is a single cell are recorded.
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                if (1 == unJointCellCount) 
                                { 
                                    nOutputItemNumber.Add(CurPosition.ItemNameIndex); 
                                }
                                break;
                            // && binds tighter than ||. The item is recorded when it is on its
                            // owner floor and bOwnerCrossbottom is false, or for any item on the
                            // last floor.
                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:    // 子合計は１回出力のものを省く仕様にする
                                if ((bOwnerCrossbottom == false) && (unCrossFloor == unOwnerFloor) || (unCrossFloor == m_unMaxRowFloor)) 
                                { 
                                    nOutputItemNumber.Add(CurPosition.ItemNameIndex); 
                                }
                                break;
                            // Recorded under the same rule as the regular mode: the item must
                            // begin its run.
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:     // 親合計は１回出力のものを省く仕様にする
                                if (CurPosition.ItemNameIndex == unCrossIndex) 
                                { 
                                    nOutputItemNumber.Add(CurPosition.ItemNameIndex); 
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                if (1 == unJointCellCount) 
                                { 
                                    nOutputItemNumber.Add(CurPosition.ItemNameIndex); 
                                }
                                break;
                            default:
                                break;    
                        }

                        // 段ごとに見たときの参照項目名取得用変数
                        // 縦方向で描画した参照項目名で、連結段の数が１以上かどうかを知っておく
                        bool bSpecial = false;

                        // 続きの縦方向参照項目名取得判断
                        // 連結段の数が１で１段目以上ある時で、前の段の見た目上の参照項目名とかぶっていないかの判定
                        if ((1 == unJointCellCount) && 0 < (int)unCrossFloor)
                        {
                            // For a single-cell item below floor 0, this checks the run on the
                            // floor above. In the BEFORE modes the item is a continuation when it
                            // is that run's first item; in the AFTER modes, when it is the run's
                            // last item. Non-continuations look up the head and tail reference
                            // settings for this floor, and DrawRefItemName rewrites psItemName.
                            uint unSubCrossIndex = (uint)CurPosition.ItemNameIndex;

                            uint unSubJointCellCount = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unSubCrossIndex, unCrossFloor - 1);
                            switch (m_ePatCrossRow)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                    if (CurPosition.ItemNameIndex == unSubCrossIndex)
                                    {
                                        bSpecial = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                    // unSubCrossIndex + unSubJointCellCount - 1 is the last item
                                    // of the run above. For example, a run starting at 4 and
                                    // spanning 3 items ends at 6.
                                    if (CurPosition.ItemNameIndex == (unSubCrossIndex + unSubJointCellCount - 1))
                                    {
                                        bSpecial = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                    if (CurPosition.ItemNameIndex == (unSubCrossIndex + unSubJointCellCount - 1))
                                    {
                                        // AFTER_FLAT also shows the floor-above name in place of
                                        // this floor's name.
                                        psItemName = SCOutputCommon.CrossGetRowName((uint)CurPosition.ItemNameIndex, unCrossFloor - 1);
                                        bSpecial = true;
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }

                        // 縦方向描画場合で、続きではなければ、参照項目処理を行う
                        if (!bSpecial)
                        {
                            // 先頭参照判定
                            CImportHelper.EJoinRefItem psJoinRefItem = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, unCrossFloor));
                            // 末尾参照判定
                            CImportHelper.EJoinRefItem peJoinRefItem = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, unCrossFloor));
                            // 参照項目名取得
                            DrawRefItemName(CImportHelper.ECrossDir.HSM_ROW, psItemName, (uint)CurPosition.ItemNameIndex, unCrossFloor, psJoinRefItem, peJoinRefItem, out psItemName);
                        }
                        
                        

                        // 描画開始位置Ｘ座標設定
                        int cx = CurPosition.ItemNameIndex;
                        int DataPos = CurPosition.SumItemIndex;

                        // 表示横幅
                        int wcx = 0;
                        // 単一項目の場合、全ての段の横幅を足すように
                        if (nOutputItemNumber.Contains(cx))
                        {
                            // A recorded item spans from this floor to the last one, including an
                            // item recorded just now. For example, widths [40,60,50] from floor 1
                            // give 110. Any other item gets only this floor's width.
                            for (int floor = (int)unCrossFloor; floor < m_unMaxRowFloor + 1; floor++)
                            {
                                wcx += m_RowWidthList[floor] * m_nPrintScale / 100;
                            }
                        }
                        else
                        {   
                            wcx = m_RowWidthList[(int)unCrossFloor] * m_nPrintScale / 100;  // 横幅設定
                        }

                        // 連結段数が１以上の場合に参照するクロス項目番号
                        uint nOuterCrossPosition = unCrossIndex + unJointCellCount - 1;
                        // 描画セル数取得
                        int nOuterCrossNumOfCell = GetDataPositionCount(nOuterCrossPosition, m_unRowSumItemCount, CurPosition, cEndRowPosition);

                        // 表示高さ
                        int wcy = (int)dRowHeght * nOuterCrossNumOfCell;

                        // クロス上下が「枠連結」の場合は強制的に高さヘッダ幅で固定にして左座標も固定にしてある（1行ずつ出力）
                        if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                        {
                            // In the FLAT modes every name is drawn at nStartX with floor 0's
                            // width. This overrides both the floor offset and the spanned width.
                            // Because wx is only recomputed on the next floor, later items on this
                            // floor also stay at nStartX.
                            wx = nStartX; 
                            wcx = m_RowWidthList[0] * m_nPrintScale / 100;
                        }
                        

                        // 描画セルの開始位置と終了位置を計算
                        m_cRowItemOfNet.SetDefault();
                        // Height wcy was computed above as the row height, truncated to int, times
                        // the count GetDataPositionCount returns. That count uses the last item of
                        // the merged run, the sum-item count, the cursor and the end position.
                        m_cRowItemOfNet.Rectangle.X = wx;
                        m_cRowItemOfNet.Rectangle.Y = wy;
                        m_cRowItemOfNet.Rectangle.Width = wcx;
                        m_cRowItemOfNet.Rectangle.Height = wcy;


                        // Floor 0 and floors deeper than 2 keep the base colour. On floor 1, a
                        // continuation keeps the base colour and other items use the second-level
                        // colour. On floor 2, a continuation uses the second-level colour and
                        // other items use the third-level colour.
                        m_cRowItemOfNet.CellBackColor = m_RowItemBackColor;
                        //クロス上下設定
                        if (unCrossFloor == 1)
                        {
                            // クロス時の2行目は標準と編み掛けで色が違うのだけど、ここは、編み掛けの時でもクロス項目名の色は標準の色を使う。
                            m_cRowItemOfNet.CellBackColor = bSpecial == true ? m_RowItemBackColor : m_RowItemBackColor_2ndItem;
                        }
                        else if (unCrossFloor == 2)
                        {
                            // クロス時の3行目は標準と編み掛けで色が違うのだけど、ここは、編み掛けの時でもクロス項目名の色は標準の色を使う。
                            m_cRowItemOfNet.CellBackColor = bSpecial == true ? m_RowItemBackColor_2ndItem : m_RowItemBackColor_3rdItem;
                        }

                        // The text colour is set after the background so a matching rule below can
                        // still override it.
                        m_cRowItemOfNet.CellTextColor = m_RowItemTextColor;

                        // psItemName is the name from CrossGetRowName, the floor-above name, or
                        // the output of DrawRefItemName.
                        m_cRowItemOfNet.CellText = psItemName;
                        // 通常背景描画
                        m_cRowItemOfNet.DrawBack(g);

                        // クロス上下の設定により、描画する高さを変える
                        if (nOutputItemNumber.Contains(cx))
                        {
                            // The background has already been painted over the full span. Emphasis
                            // and text now use a height capped at m_unRowSumItemCount rows. For
                            // example, 3 sum items and a 7-row span give 3 rows.
                            m_cRowItemOfNet.Rectangle.Height = (int)dRowHeght * ((m_unRowSumItemCount < nOuterCrossNumOfCell) ? (int)m_unRowSumItemCount : nOuterCrossNumOfCell);
                        }


                        // クロス項目名 返し描画(文字色変更判定は、CurPosition.ItemNameIndex(クロス項目番号)で行われているので、rangeで持っていた方がいいのかもしれない)
                        // クロス上下が「標準」か「編掛」か「縦連結」の場合で単一項目の場合のみ判定、あとは無条件でクロス項目名の文字色の条件は、見てない
                        uint unConditionalFormatID = 0;
                        // Only recorded items are checked for a rule. Unlike the value cells, a
                        // matching background always recomputes the text colour, with no red
                        // exception.
                        if (nOutputItemNumber.Contains(cx) && CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, (uint)cx, ref unConditionalFormatID))
                        {
                            m_cRowItemOfNet.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                            m_cRowItemOfNet.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                            if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                            {
                                m_cRowItemOfNet.CellEmphasisBackColor = Color.FromArgb((int)(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                                m_cRowItemOfNet.CellTextColor = CCommon.ColorFromBackColor(this.m_cRowItemOfNet.CellEmphasisBackColor, true);
                            }
                            if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                            {
                                m_cRowItemOfNet.CellEmphasisLineColor = Color.FromArgb((int)(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                            }
                            m_cRowItemOfNet.CellEmphasisVisible = true;
                        }

                        // Called for every drawn item, matched or not, and before DrawFront.
                        m_cRowItemOfNet.DrawRowEmphasis(g);

                        // 通常文字描画
                        m_cRowItemOfNet.DrawFront(g);

                    }

                    // Moves to the next item, whose rows always start from sum index 0.
                    CurPosition.ItemNameIndex++;
                    CurPosition.SumItemIndex = 0;
                }
            }

            // 縦方向総合計
            if (m_fShowRowSum)
            {
                // 縦方向総合計出力場合
                // 「縦方向総合計配置が上で始端」か「縦方向総合計配置が下で、かつ縦方向開始位置が「始端」以外」かつ「総合計を行う段数を越えない」
                if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (cStartRowPosition.ItemNameIndex == 0) ||
                   ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR) && m_fShowRowSum && ((cEndRowPosition.ItemNameIndex == m_unCrossRowCount) && (0 < cEndRowPosition.SumItemIndex)
                                                                                  || (m_unCrossRowCount < cEndRowPosition.ItemNameIndex))))
                {
                    // Reached when the total sits at the top and the range starts at item 0. It is
                    // also reached when the total sits at the end and the range reaches into the
                    // total slot: the end item is m_unCrossRowCount with a sum index above 0, or
                    // the end item lies beyond it.
                    int wx = nStartX;       // X位置
                    int wy = 0;
                    // With the total at the end, the label starts below the remaining item rows.
                    // For example, m_unCrossRowCount 5, start item 3 at sum 1 and 2 sum items give
                    // (5-3-1)*2 + (2-1) = 3 rows. When the range starts inside the slot, or the
                    // total is on top, the label starts at nStartY.
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR) && (m_unCrossRowCount != cStartRowPosition.ItemNameIndex))
                    {
                        wy = (int)((m_unCrossRowCount - cStartRowPosition.ItemNameIndex - 1) * m_unRowSumItemCount) + ((int)m_unRowSumItemCount - cStartRowPosition.SumItemIndex);
                    }
                    int nStartItemCellY = nStartY + (int)((decimal)wy * dRowHeght);   // Y位置

                    // 表示横幅
                    int nBdrColCount = 0;   // 横幅の幅を数えるの用変数
                    // The total label spans every floor unless a FLAT mode narrows it below.
                    for (int col = 0; col < m_unMaxRowFloor + 1; col++)
                    {
                        nBdrColCount += m_RowWidthList[col] * m_nPrintScale / 100;  // 段ごとの横幅取得
                    }

                    // 描画セル数
                    int nOuterTotalNumOfCell = 0;               // 変数初期化
                    // Counts the total rows in this range. If the range ends inside the slot, the
                    // count runs up to the end sum index, less the start sum index when the range
                    // also starts there. If it starts in the slot, the count is the rows from the
                    // start sum index on. Otherwise it is all m_unRowTotalSumItemCount rows. For
                    // example, start and end in the slot at sums 1 and 3 give 2.
                    if (cEndRowPosition.ItemNameIndex == m_unCrossRowCount)
                    {
                        // 開始位置と終了位置が同じ時は、終了の集計名番号を横幅に
                        if (cStartRowPosition.ItemNameIndex == cEndRowPosition.ItemNameIndex) 
                        { 
                            nOuterTotalNumOfCell = cEndRowPosition.SumItemIndex - cStartRowPosition.SumItemIndex;
                        }
                        else
                        { 
                            nOuterTotalNumOfCell = cEndRowPosition.SumItemIndex; 
                        }
                    }
                    else if (cStartRowPosition.ItemNameIndex == m_unCrossRowCount)
                    {
                        nOuterTotalNumOfCell = (int)m_unRowTotalSumItemCount - cStartRowPosition.SumItemIndex;
                    }
                    else { nOuterTotalNumOfCell = (int)m_unRowTotalSumItemCount; }

                    // 横方向が総合計上配置、かつクロス項目開始位置が「始端」ではない場合
                    if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                    {
                        // With the total on top this is reached only for ranges starting at item
                        // 0. The count is then replaced by the total rows from the start sum index
                        // on.
                        nOuterTotalNumOfCell = (int)m_unRowTotalSumItemCount - cStartRowPosition.SumItemIndex;
                    }

                    // 表示高さ
                    int wcy = m_nTotalItemCellHeight * m_nPrintScale / 100 * nOuterTotalNumOfCell;
                    // クロス上下が「枠連結」の場合は強制的に横幅を先頭段の幅で固定にして左座標も固定にしてある
                    if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        // As for item names, the FLAT modes pin the label to nStartX with floor
                        // 0's width.
                        wx = nStartX;
                        nBdrColCount = m_RowWidthList[0] * m_nPrintScale / 100;
                    }



                    // 描画セルの開始位置と終了位置を計算
                    m_cRowItemOfNet.SetDefault();
                    // The rectangle is set after SetDefault, so the previous item's rectangle does
                    // not carry over.
                    m_cRowItemOfNet.Rectangle.X = wx;
                    m_cRowItemOfNet.Rectangle.Y = nStartItemCellY;
                    m_cRowItemOfNet.Rectangle.Width = nBdrColCount;
                    m_cRowItemOfNet.Rectangle.Height = wcy;

                    // 横総合計名描画
                    String psTotalItemName;
                    // The label comes from GetTotalItemName with index 0, not from the per-item
                    // name lookup.
                    GetTotalItemName(CImportHelper.ECrossDir.HSM_ROW, 0, out psTotalItemName);
                    m_cRowItemOfNet.CellText = psTotalItemName;

                    // These are the total-label colours, separate from those used for ordinary
                    // item names.
                    m_cRowItemOfNet.CellBackColor = m_TotalRowItemBackColor;
                    m_cRowItemOfNet.CellTextColor = m_TotalRowItemTextColor;

                    // 強調書式判定
                    uint unConditionalFormatID = 0;
                    // This rule lookup takes only the direction. A matching background always
                    // replaces the text colour here.
                    if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_ROW, ref unConditionalFormatID))
                    {
                        m_cRowItemOfNet.Bold = (CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                        m_cRowItemOfNet.Italic = (CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)) ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                        if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                        {
                            m_cRowItemOfNet.CellEmphasisBackColor = Color.FromArgb((int)(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                            m_cRowItemOfNet.CellTextColor = CCommon.ColorFromBackColor(m_cRowItemOfNet.CellEmphasisBackColor, true);
                        }
                        if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID))
                        {
                            m_cRowItemOfNet.CellEmphasisLineColor = Color.FromArgb((int)(CImportHelper.hsmGetFrameColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unConditionalFormatID)));
                        }
                        m_cRowItemOfNet.CellEmphasisVisible = true;
                    }

                    // DrawCell paints background, emphasis and text in one call. The item names
                    // above use separate calls instead.
                    m_cRowItemOfNet.DrawCell(g);
                }
            }

            // 集計名の描画、「Category Name」
            if (m_bfRowDrawSumItem)
            {
                // A separate cursor for the sum-name column. It advances per sum row rather than
                // per item.
                CCrossDataPosition DrawPosition = new CCrossDataPosition();
                DrawPosition.ItemNameIndex = cStartRowPosition.ItemNameIndex;
                DrawPosition.SumItemIndex = cStartRowPosition.SumItemIndex;
                // In the top layout item index 0 is the total slot. When totals are hidden, that
                // slot is skipped by moving to item 1, sum 0.
                if (m_fShowRowSum == false && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                {
                    // 一番上に総合計描く場合で、Startが０スタートのときは飛ばす
                    DrawPosition.ItemNameIndex += 1;
                    DrawPosition.SumItemIndex = 0;
                }

                // Sum names sit after every width entry but the last, or after floor 0 in the FLAT
                // modes. Their width is the last entry. For example, widths [40,60,50] give X =
                // nStartX + 100 and width 50.
                int StartItemCellX = nStartX;
                int StartItemCellY = nStartY;

                // 表示横幅
                if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                {
                    StartItemCellX += m_RowWidthList[0] * m_nPrintScale / 100;
                }
                else
                {
                    for (int col = 0; col < m_RowWidthList.Count - 1; col++)
                    {
                        StartItemCellX += m_RowWidthList[col] * m_nPrintScale / 100;               // 横座標設定
                    }
                }
                // This width is taken regardless of mode, so in the FLAT modes the column width
                // still comes from the last entry.
                int nBdrColCount = m_RowWidthList[m_RowWidthList.Count - 1] * m_nPrintScale / 100;

                // 表示高さ
                int add = (int)dRowHeght;
                // When the top-layout total slot at index 0 is in range, MaxX is pushed one item
                // further, so the loop covers one more item.
                int MaxX = cEndRowPosition.ItemNameIndex;      // 最大位置取得
                if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cStartRowPosition.ItemNameIndex == 0)
                {
                    // 一番上に総合計描く場合で、Startが０スタートのときは終わりにプラス
                    MaxX += 1;
                }

                // Unlike the item loop, index m_unCrossRowCount itself is visited, so the
                // end-layout total slot can be drawn. Each visited row gets one sum-name cell.
                while (DrawPosition.ItemNameIndex <= m_unCrossRowCount && ((DrawPosition.ItemNameIndex < MaxX) || ((DrawPosition.ItemNameIndex == MaxX) && (DrawPosition.SumItemIndex < cEndRowPosition.SumItemIndex))))
                {
                    // Each row gets a fresh setup, so colours from a total row do not leak into an
                    // ordinary row.
                    m_cSumItemOfNet.SetDefault();
                    m_cSumItemOfNet.Rectangle.X = StartItemCellX;         // X座標
                    m_cSumItemOfNet.Rectangle.Y = StartItemCellY;         // Y座標
                    m_cSumItemOfNet.Rectangle.Width = nBdrColCount;       // 横幅
                    m_cSumItemOfNet.Rectangle.Height = add;               // 高さ

                    // 集計合計名出力は、別のインタフェースを使う（縦横、総合計の種別混ぜるのはまずい）
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && DrawPosition.ItemNameIndex == 0) || (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && DrawPosition.ItemNameIndex == m_unCrossRowCount))
                    {
                        // Cells in the total slot (index 0 on top, m_unCrossRowCount at the end)
                        // use the total-row height, the total name list and the total colours. Y
                        // then advances by the total height.
                        m_cSumItemOfNet.Rectangle.Height = (int)dRowTotalHeight;
                        m_cSumItemOfNet.CellText = m_RowTotalSumItemNameList[DrawPosition.SumItemIndex];   // 集計名描画
                        m_cSumItemOfNet.CellBackColor = m_TotalSumItemBackColor;                                // 背景色（ここで、背景色を「一番上」もしくは「一番下」の場合は変えている）
                        m_cSumItemOfNet.CellTextColor = m_TotalSumItemTextColor;                                // 文字色

                        StartItemCellY += (int)dRowTotalHeight;                          // Ｙ座標
                    }
                    else
                    {
                        // Ordinary rows take their name from m_RowSumItemNameList by sum index. Y
                        // advances by the row height truncated to int.
                        m_cSumItemOfNet.CellText = m_RowSumItemNameList[DrawPosition.SumItemIndex];        // 集計名描画
                        m_cSumItemOfNet.CellBackColor = m_SumItemBackColor;                                     // 背景色（ここで、背景色を「一番上」もしくは「一番下」の場合は変えている）
                        m_cSumItemOfNet.CellTextColor = m_SumItemTextColor;                                     // 文字色

                        StartItemCellY += add;                                           // Ｙ座標
                    }

                    // Drawing happens before the cursor advances, so the limit check below applies
                    // to the next row.
                    m_cSumItemOfNet.DrawCell(g);


                    DrawPosition.SumItemIndex++;
                    // 終了処理
                    int limit = 0; // 変数初期化
                    // The slot's own list length decides when to move on. Once SumItemIndex
                    // reaches it, the cursor moves to the next item at sum 0. For example, with 3
                    // ordinary names, sums 0, 1 and 2 are drawn and then the cursor moves to the
                    // next item.
                    if ((m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && DrawPosition.ItemNameIndex == 0) ||
                        (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && DrawPosition.ItemNameIndex == m_unCrossRowCount))
                    { limit = m_RowTotalSumItemNameList.Count; }
                    else
                    { limit = m_RowSumItemNameList.Count; }

                    // 最大集計数を超えた場合は、次の段へ行く
                    if (limit <= DrawPosition.SumItemIndex)
                    {
                        DrawPosition.ItemNameIndex++;
                        DrawPosition.SumItemIndex = 0;
                    }
                }
            }
        }

        #endregion
    }
}
