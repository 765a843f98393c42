/*
 * Draws the column header of a cross table for a column range that runs from a start position up
 * to, but not including, an end position; each position is an item index plus a summary-item index
 * within that item. DrawColumnItemName first paints the item-name cells floor by floor, then the
 * column-total name cell when the range touches the total block, then one row of summary-item
 * names beneath all floors. Each cell reuses the shared m_cColumnItemOfNet or m_cSumItemOfNet
 * object, reset with SetDefault before it is filled. Horizontal positions come from
 * m_ColumnWidthList, indexed by item times m_unColSumItemCount plus summary index, and every width
 * or height is scaled by m_nPrintScale percent with integer truncation. DrawSumValueString and
 * DrawColumnTotalValueString fill and draw one body cell each from SCOutputCommon text, alignment
 * and color, then apply conditional-format emphasis.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Hos.CnDraw;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス表印刷のための処理。
    /// </summary>
    public partial class CDrawCrossMngr : CMngrBase
    {
        #region Method

        /// <summary>
        /// 列項目の項目名を印刷する。
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="nStartX">X座標</param>
        /// <param name="nStartY">Y座標</param>
        /// <param name="cStartColumnPosition">印刷の始点の列の位置</param>
        /// <param name="cEndColumnPosition">印刷の終点の列の位置</param>
        /// <returns>なし</returns>
        void DrawColumnItemName(Graphics g, int nStartX, int nStartY, CCrossDataPosition cStartColumnPosition, CCrossDataPosition cEndColumnPosition)
        {
            ///項目名を印刷した行項目のリスト
            List<int> aoDrawedRowItemList = new List<int>();
            // Join-reference information is fetched only for cells that are not joined with the
            // floor above, and is passed to DrawRefItemName to rewrite the printed name.
            CImportHelper.EJoinRefItem JPReftemRow; //行の結合参照
            CImportHelper.EJoinRefItem JPReftemCol; //列の結合参照
            ///赤字にするかどうか false = 赤字にしない  true = 赤字にする
            bool bfRedText = false;
            ///赤字にするかどうか false = 下線を引かない  true = 下線を引く
            bool bfRedLine = false;
            ///指定した列項目の始点の階層
            uint unStartColFloor = 0;
            //印刷する集計項目の言列数
            int nSumItemCount = 0;
            // Accumulates scaled pixel width. It first holds the width of the whole span, and for
            // marked cells it is then recomputed as the width capped to one item.
            int nStart;
            //第１列項目未満の列の部分を測定しないための処理
            int nStartColumnPosition = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount + cStartColumnPosition.SumItemIndex;

            ///クロスで印刷する列を決める２重ループ
            for (uint unColFloor = 0; unColFloor < m_unMaxColFloor + 1; unColFloor++)
            {
                /// 初期化
                bfRedText = false;
                // These are reset for each floor. hsmCrossIsExpandableCell overwrites them by ref
                // for every item, and bfRedLine feeds the hide-upper rule below.
                bfRedLine = false;
                unStartColFloor = 0;

                // Each floor walks the range again from the start position. Working on a copy
                // leaves cStartColumnPosition unchanged for later floors and for the total and
                // summary-name blocks.
                CCrossDataPosition cCrossDataPosition = new CCrossDataPosition();
                cCrossDataPosition.ItemNameIndex = cStartColumnPosition.ItemNameIndex;
                cCrossDataPosition.SumItemIndex = cStartColumnPosition.SumItemIndex;

                // iX is recomputed for each item from nStartX, while iY changes only from floor to
                // floor.
                int iX = nStartX;
                int iY = nStartY;

                //行の開始位置を算出する
                switch (unColFloor)
                {
                    // Floor 1 sits below floor 0, and floor 2 below floors 0 and 1. For example,
                    // with heights 20 and 15 at 100 percent, floor 2 starts 35 pixels below
                    // nStartY. Higher floors get no offset.
                    case 1:
                        iY += m_nFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 2:
                        iY += (m_nFirstColumnCellHeight + m_nSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    default:
                        break;
                }
                // In the two flat patterns every floor starts at the top of the header, so the
                // offset just computed is discarded.
                if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                {
                    iY = nStartY;
                }

                ///クロスの列項目の項目名を印刷する
                /// クロスの範囲内で、
                /// ・クロスのループを制御するための変数が、
                ///   ・クロスの項目数を超えない 
                ///   ・開始列を超えた
                ///   ・開始列の最初以外の集計項目の場合、指定開始は集計項目名（縦の列）は印刷しない
                while (cCrossDataPosition.ItemNameIndex < m_unCrossColCount &&
                       (cCrossDataPosition.ItemNameIndex < cEndColumnPosition.ItemNameIndex ||
                        cCrossDataPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex &&
                        cCrossDataPosition.SumItemIndex < cEndColumnPosition.SumItemIndex))
                {
                    //項目名を印刷済みの項目ではない場合、項目名を印刷する
                    if (false == aoDrawedRowItemList.Contains(cCrossDataPosition.ItemNameIndex))
                    {
                        // This is the number of width entries between the start position and the
                        // current item; their scaled sum is the item's X offset from nStartX.
                        int iCount = 0;
                        //アイテム数を指定階層のものとその下の下限目最後(合計の数）にする
                        if (cStartColumnPosition.ItemNameIndex == cCrossDataPosition.ItemNameIndex)
                        {
                            // With the column total printed at the top and the range starting at
                            // item 0, the total block lies left of the first item. The first item
                            // is therefore shifted right by the number of total summary columns.
                            if ((m_fShowColSum == true) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (cStartColumnPosition.ItemNameIndex == 0))
                            {
                                // An empty total-name list falls back to m_unColSumItemCount.
                                // nSumItemCount keeps its value for the later items of the floor,
                                // so they are also shifted past the total block.
                                nSumItemCount = m_ColumnTotalSumItemNameList.Count == 0 ? (int)m_unColSumItemCount : m_ColumnTotalSumItemNameList.Count;
                                iCount = nSumItemCount;
                            }
                            else
                            {
                                // For the start item this difference is zero on the first pass,
                                // because the position was copied from the start, so the name
                                // begins at nStartX.
                                nSumItemCount = 0;
                                iCount = cCrossDataPosition.SumItemIndex -
                                                    cStartColumnPosition.SumItemIndex;
                            }
                        }
                        else
                        {
                            // This counts the remaining summary columns of the start item, plus
                            // the full items in between, plus any top total block. Example: 3
                            // summary items, start (2,1), current item 4, no total: (4-2-1)*3 +
                            // (3-1) + 0 = 5, so width entries 7 through 11 are summed.
                            iCount = (cCrossDataPosition.ItemNameIndex - cStartColumnPosition.ItemNameIndex - 1) * (int)m_unColSumItemCount +
                                                ((int)m_unColSumItemCount - cStartColumnPosition.SumItemIndex) +
                                                nSumItemCount;
                        }

                        // X is rebuilt from nStartX for each item instead of being carried over,
                        // so items skipped as already drawn leave no gap in the arithmetic.
                        iX = nStartX;
                        //X座標の算出
                        for (int i = 0; i < iCount; i++)
                        {
                            // The base index is the flat width index of the start position (item
                            // times m_unColSumItemCount plus summary index). Each width is scaled
                            // and truncated separately before being added.
                            iX += m_ColumnWidthList[nStartColumnPosition + i] * m_nPrintScale / 100;
                        }

                        //要素が列データだった場合の処理

                        //組み合わせ要素チェック
                        CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, (uint)cCrossDataPosition.ItemNameIndex
                                                                , ref unStartColFloor, ref bfRedText, ref bfRedLine);
                        //クロスの項目名を取得する
                        string szCrossItemName = SCOutputCommon.CrossGetColumnName((uint)cCrossDataPosition.ItemNameIndex, unColFloor);
                        // unStartItemIndex begins at the current item and is passed by ref to
                        // hsmCrossGetCellSpan. The code below treats it afterwards as the first
                        // item of the merged span on this floor, and the return value as the
                        // span's item count.
                        uint unStartItemIndex;
                        // 開始の要素を取得する
                        unStartItemIndex = (uint)cCrossDataPosition.ItemNameIndex;

                        //要素のスパンを取得
                        uint unRowSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL,
                                                                                  ref unStartItemIndex, unColFloor);

                        //縦両端がONのとき、一度描く要素の場合は、印刷済みのリストに格納する
                        switch (m_ePatCrossCol)
                        {
                            // An item added to aoDrawedRowItemList keeps the tall height through
                            // the remaining floors and is skipped on every lower floor, because
                            // the list outlives the floor loop. The regular pattern marks an item
                            // when it opens its span.
                            case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
                                if (cCrossDataPosition.ItemNameIndex == unStartItemIndex)
                                {
                                    aoDrawedRowItemList.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;
                            // The before and after patterns mark an item only when its span covers
                            // a single item. Wider spans stay unmarked and are drawn again, one
                            // floor high, on each floor.
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                if (1 == unRowSpan)
                                {
                                    aoDrawedRowItemList.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;
                            case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
                                // The hide-upper pattern marks an item on the floor
                                // hsmCrossIsExpandableCell reported as its start, unless bfRedLine
                                // is set. Any item still unmarked when the last floor is reached
                                // is marked there.
                                if ((false == bfRedLine && unColFloor == unStartColFloor) || unColFloor == m_unMaxColFloor)
                                {
                                    aoDrawedRowItemList.Add(cCrossDataPosition.ItemNameIndex);
                                }

                                break;
                            // The before-flat pattern follows the regular rule and marks the item
                            // that opens its span.
                            case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                if (cCrossDataPosition.ItemNameIndex == unStartItemIndex)
                                {
                                    aoDrawedRowItemList.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;
                            // The after-flat pattern follows the before and after rule and marks
                            // only single-item spans.
                            case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                if (1 == unRowSpan)
                                {
                                    aoDrawedRowItemList.Add(cCrossDataPosition.ItemNameIndex);
                                }
                                break;

                        }
                        // This offset is added to width lookups for the span so they skip the
                        // total block at the left. It is nonzero only under the same top-total
                        // condition used for the X offset above.
                        int iTotalColumn = 0;
                        if ((m_fShowColSum == true) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (cStartColumnPosition.ItemNameIndex == 0))
                        {
                            iTotalColumn = (int)m_unColTotalSumItemCount;
                        }
                        // This becomes true when a single-item cell on this floor joins the span
                        // on the floor above. A joined cell skips the join-reference rewrite and
                        // takes the upper floor's background color.
                        bool bUnifiedType = false;


                        //開始時は前の要素を結合しているかだけチェックしている


                        if (1 == unRowSpan && 0 < unColFloor)
                        {
                            //開始の要素を取得する
                            uint unPreStartItemIndex = (uint)cCrossDataPosition.ItemNameIndex;

                            //要素のスパンを取得
                            uint unPreRowSpan = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_COL,
                                                                                      ref unPreStartItemIndex, unColFloor - 1);

                            // The before patterns join when this item is the first item of the
                            // upper span. The after patterns join when it is the last item. For
                            // example, an upper span starting at item 4 with length 3 joins item
                            // 6.
                            switch (m_ePatCrossCol)
                            {
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
                                case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
                                    if (cCrossDataPosition.ItemNameIndex == unPreStartItemIndex)
                                    {
                                        bUnifiedType = true;
                                    }
                                    break;
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
                                    if (cCrossDataPosition.ItemNameIndex == (unPreStartItemIndex + unPreRowSpan - 1))
                                    {
                                        bUnifiedType = true;
                                    }
                                    break;
                                // After-flat also replaces the name with the upper floor's name,
                                // so the joined cell prints the upper text.
                                case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
                                    if (cCrossDataPosition.ItemNameIndex == (unPreStartItemIndex + unPreRowSpan - 1))
                                    {
                                        //１階層前の要素を取得
                                        szCrossItemName = SCOutputCommon.CrossGetColumnName((uint)cCrossDataPosition.ItemNameIndex, unColFloor - 1);
                                        bUnifiedType = true;
                                    }
                                    break;

                            }
                        }

                        // DrawRefItemName hands the converted name back through its out parameter,
                        // replacing szCrossItemName.
                        if (bUnifiedType == false)
                        {
                            ///結合指定されている場合は
                            ///参照先項目情報（table 0;行参照、1;列参照）を取得する
                            JPReftemRow = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                                    , 0
                                                                                    , CImportHelper.hsmGetCrossManyRefBtnClsId
                                                                                                   (CImportHelper.ECrossDir.HSM_COL
                                                                                                    , unColFloor
                                                                                                    ));
                            // Argument 1 selects the column reference, just as 0 in the previous
                            // call selects the row reference. Both calls use the button class id
                            // for the column direction and the current floor.
                            JPReftemCol = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                                    , 1
                                                                                    , CImportHelper.hsmGetCrossManyRefBtnClsId
                                                                                                   (CImportHelper.ECrossDir.HSM_COL
                                                                                                    , unColFloor
                                                                                                    ));
                            /// 印刷文字列を結合印刷対応文字列へ変換する
                            DrawRefItemName(CImportHelper.ECrossDir.HSM_COL
                                            , szCrossItemName
                                            , (uint)cCrossDataPosition.ItemNameIndex
                                            , unColFloor
                                            , JPReftemRow
                                            , JPReftemCol
                                            , out szCrossItemName);
                        }

                        // nStart restarts for every item and collects the scaled width of the span
                        // inside the range.
                        nStart = 0;


                        // アイテムでは前の列項目を結合している場合に 指定した列項目より前に設定した場合の処理

                        /// 要素のスパンを取得
                        uint unEndItemIndex = unStartItemIndex + unRowSpan - 1;
                        // iRowIndex holds the current item index and is the key checked against
                        // aoDrawedRowItemList below. iColIndex is the summary index where this
                        // item starts, which is nonzero only for the first item of a floor.
                        int iRowIndex = cCrossDataPosition.ItemNameIndex;
                        int iColIndex = cCrossDataPosition.SumItemIndex;
                        /// 始点から終点を集計項目数で分割
                        /// 始点から終点の集計項目数
                        int nCount = GetDataPositionCount(unEndItemIndex, m_unColSumItemCount, cCrossDataPosition, cEndColumnPosition);
                        /// 印刷する要素の最初の要素の設定
                        int nStartItemNumber = iRowIndex * (int)m_unColSumItemCount + iColIndex;
                        /// 指定された範囲の幅を算出
                        for (int i = nStartItemNumber; i < (nStartItemNumber + nCount); i++)
                        {
                            // This sums nCount widths from the item's flat index. nCount is what
                            // GetDataPositionCount returns for the span ending at unEndItemIndex
                            // and the range end. iTotalColumn skips the top total block.
                            nStart += m_ColumnWidthList[i + iTotalColumn] * m_nPrintScale / 100;
                        }


                        ///列項目の項目名の文字線の高さ
                        int nDataLineHeight = m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight;
                        // Subtracting the heights of the floors above this one leaves the height
                        // from this floor through the remaining floor heights. For example, with
                        // heights 20, 15 and 10, floor 1 gets 45 - 20 = 25 before scaling.
                        for (int i = 0; i < unColFloor; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    nDataLineHeight -= m_nFirstColumnCellHeight;
                                    break;
                                case 1:
                                    nDataLineHeight -= m_nSecondColumnCellHeight;
                                    break;
                                case 2:
                                    nDataLineHeight -= m_nThirdColumnCellHeight;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The flat patterns give every floor the full three-floor height instead.
                        if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                        {
                            nDataLineHeight = m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight;
                        }
                        // The height is scaled once after summing, whereas widths are scaled
                        // column by column. For example, 45 at 90 percent gives 40.
                        nDataLineHeight = nDataLineHeight * m_nPrintScale / 100;

                        //部品の作成
                        m_cColumnItemOfNet.SetDefault();

                        // The first rectangle covers the span width and the remaining height.
                        // DrawBack paints the background with it before the rectangle is narrowed
                        // or shortened below, and cells of later floors are painted afterwards on
                        // top.
                        m_cColumnItemOfNet.Rectangle.X = iX;
                        m_cColumnItemOfNet.Rectangle.Y = iY;
                        m_cColumnItemOfNet.Rectangle.Width = nStart;
                        m_cColumnItemOfNet.Rectangle.Height = nDataLineHeight;
                        m_cColumnItemOfNet.CellBackColor = m_ColumnItemBackColor;

                        // Floors 1 and 2 have their own background colors. A cell joined with the
                        // floor above keeps the upper floor's color instead, so the pair looks
                        // like one cell.
                        if (unColFloor == 1)
                        {
                            m_cColumnItemOfNet.CellBackColor = bUnifiedType ? m_ColumnItemBackColor : m_ColumnItemBackColor_2ndItem;
                        }
                        else if (unColFloor == 2)
                        {
                            m_cColumnItemOfNet.CellBackColor = bUnifiedType ? m_ColumnItemBackColor_2ndItem : m_ColumnItemBackColor_3rdItem;
                        }

                        // The text color set here can be overridden below when a conditional style
                        // supplies an emphasis background.
                        m_cColumnItemOfNet.CellTextColor = m_ColumnItemTextColor;

                        m_cColumnItemOfNet.CellText = szCrossItemName;
                        // The background is drawn with the full rectangle. Only the emphasis and
                        // front drawing use the adjusted rectangle.
                        m_cColumnItemOfNet.DrawBack(g);

                        // The outer check skips items already in the list, so Contains is true
                        // here only when the switch above marked this item on this floor. Such a
                        // cell keeps the tall height, and its width is capped at the end of the
                        // current item.
                        if (aoDrawedRowItemList.Contains(iRowIndex))
                        {
                            nStart = 0;
                            //集計項目数ぶん長めにとる いらないものは指定範囲なしにして書く
                            for (int i = nStartItemNumber; i < (nStartItemNumber + nCount); i++)
                            {
                                // This stops at the end of the current item. With 3 summary items,
                                // item 2 starting at summary 1 gives nStartItemNumber 7; the loop
                                // breaks once i+1 reaches 10, keeping widths 7 and 8.
                                if ((i + iColIndex) >= (nStartItemNumber + m_unColSumItemCount))
                                {
                                    break;
                                }
                                nStart += m_ColumnWidthList[i + iTotalColumn] * m_nPrintScale / 100;
                            }
                            m_cColumnItemOfNet.Rectangle.Width = nStart;

                        }
                        else
                        {
                            // Unmarked cells keep the span width but only this floor's height, so
                            // the floors below draw their own cells underneath them.
                            switch (unColFloor)
                            {
                                case 0:
                                    m_cColumnItemOfNet.Rectangle.Height = m_nFirstColumnCellHeight * m_nPrintScale / 100;
                                    break;
                                case 1:
                                    m_cColumnItemOfNet.Rectangle.Height = m_nSecondColumnCellHeight * m_nPrintScale / 100;
                                    break;
                                case 2:
                                    m_cColumnItemOfNet.Rectangle.Height = m_nThirdColumnCellHeight * m_nPrintScale / 100;
                                    break;
                                default:
                                    break;
                            }

                            // The flat patterns use the first floor's height for every floor's
                            // unmarked cells.
                            if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                        m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                            {
                                m_cColumnItemOfNet.Rectangle.Height = m_nFirstColumnCellHeight * m_nPrintScale / 100;
                            }
                        }

                        //強調定義を取得する
                        uint unStyleNo = 0;
                        // Conditional-format emphasis is looked up only for cells marked on this
                        // floor, keyed by the column item index.
                        if (aoDrawedRowItemList.Contains(iRowIndex))
                        {
                            if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_COL
                                                                                                , (uint)iRowIndex, ref unStyleNo))
                            {
                                // Bold and italic come from the hit style number, which
                                // CrossGetHitConditionalFormatForRowColItemNameCell returned by
                                // ref.
                                m_cColumnItemOfNet.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo)
                                                        ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                                m_cColumnItemOfNet.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo)
                                                        ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle
                                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo))
                                {
                                    // The style's background value is converted to a Color, and
                                    // the text color is then recomputed by
                                    // CCommon.ColorFromBackColor from that background, replacing
                                    // m_ColumnItemTextColor.
                                    m_cColumnItemOfNet.CellEmphasisBackColor = Color.FromArgb
                                                                         (CImportHelper.hsmGetBackColorConditionalFormatStyle
                                                                                   (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                                    , unStyleNo)
                                                                         );
                                    m_cColumnItemOfNet.CellTextColor = CCommon.ColorFromBackColor(m_cColumnItemOfNet.CellEmphasisBackColor, true);

                                }
                                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle
                                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo))
                                {
                                    // The frame color is applied only when the style enables it,
                                    // independently of the background setting.
                                    m_cColumnItemOfNet.CellEmphasisLineColor = Color.FromArgb
                                                                         (CImportHelper.hsmGetFrameColorConditionalFormatStyle
                                                                                   (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                                    , unStyleNo)
                                                                         );

                                }
                                // Emphasis is switched on whenever a style matched, even if the
                                // style sets neither color.
                                m_cColumnItemOfNet.CellEmphasisVisible = true;
                            }
                        }
                        ///強調のあらゆる設定を書き込む
                        m_cColumnItemOfNet.DrawRowEmphasis(g);
                        // DrawRowEmphasis runs before DrawFront for every drawn cell, whether or
                        // not a style matched.
                        m_cColumnItemOfNet.DrawFront(g);
                    }

                    // The counter advances one whole item at a time. Only the first item of a
                    // floor can start in the middle of an item, and items skipped as already drawn
                    // still advance.
                    cCrossDataPosition.ItemNameIndex++;
                    cCrossDataPosition.SumItemIndex = 0;
                }
            }

            ///クロスの列項目と列項目の間に列合計を印刷する
            if (((m_fShowColSum == true) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (cStartColumnPosition.ItemNameIndex == 0)) ||
                ((m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR) && ((cEndColumnPosition.ItemNameIndex == m_unCrossColCount && 0 < cEndColumnPosition.SumItemIndex) ||
                                                  (m_unCrossColCount < cEndColumnPosition.ItemNameIndex))))
            {
                // The column-total name cell is drawn in two cases: when the total sits at the top
                // and the range starts at item 0, or in regular layout when the range end passes
                // the cross items, either inside the total item with a summary index above 0 or
                // beyond it.
                int iX = nStartX;
                int nCount = 0;

                // In regular layout the total follows the last item, so X moves past the rest of
                // the range's items unless the range already starts at the total item. In top
                // layout nCount stays 0 and the cell starts at nStartX.
                if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossColCount != cStartColumnPosition.ItemNameIndex)
                {
                    // Example: 5 items, 3 summary items, start (3,1) gives (5-3-1)*3 + (3-1) = 5
                    // columns before the total.
                    nCount = (int)((m_unCrossColCount - cStartColumnPosition.ItemNameIndex - 1) * m_unColSumItemCount) +
                                                    ((int)m_unColSumItemCount - cStartColumnPosition.SumItemIndex);

                }
                // This is the same flat start index used for the item names, so both blocks
                // measure X from the same origin.
                int nStartColumnWidthIndex = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount + cStartColumnPosition.SumItemIndex;
                for (int i = nStartColumnWidthIndex; i < (nStartColumnWidthIndex + nCount); i++)
                {
                    iX += m_ColumnWidthList[i] * m_nPrintScale / 100;
                }

                int iY = nStartY;
                // nCount2 is the number of total summary columns that fall inside the range.
                int nCount2 = 0;
                //列の集計項目の総計がすべて印刷できない場合
                if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cEndColumnPosition.ItemNameIndex == m_unCrossColCount &&
                    m_unColTotalSumItemCount != m_unColSumItemCount)
                {
                    //列の集計項目の総計が印刷できない場合(X座標の開始と終端は同じ)
                    if (cStartColumnPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex)
                    {
                        // When the range ends inside the total item and the total and item summary
                        // counts differ, the count covers the total columns up to the end summary
                        // index, less the start index if the range also starts in the total item.
                        nCount2 = cEndColumnPosition.SumItemIndex - cStartColumnPosition.SumItemIndex;
                    }
                    else
                    {
                        nCount2 = cEndColumnPosition.SumItemIndex;
                    }
                }
                else
                {
                    // Otherwise the whole total block is counted, less the columns before the
                    // start when the range starts inside it.
                    if (cStartColumnPosition.ItemNameIndex == m_unCrossColCount)
                    {
                        nCount2 = (int)m_unColTotalSumItemCount - cStartColumnPosition.SumItemIndex;
                    }
                    else
                    {
                        nCount2 = (int)m_unColTotalSumItemCount;
                    }
                }

                //クロスデータ
                //印刷をはじめる座標から印刷可能なページ境界を超えるまで文字数分のループで
                int iColumnCount = 0;

                //行項目の合計の印刷の開始位置を計算
                int iColumnIndex = nStartColumnWidthIndex + nCount;
                // These are flat width indexes of the first and one-past-last total columns in the
                // range.
                int iEndIndex = iColumnIndex + nCount2;

                // This is the room left between the cell's X and the right page margin.
                int ndWidth = m_nPageWidth - m_nBlankRight - iX;
                int ndRealWidth = 0;


                //列合計の項目名のX座標の算出
                for (int i = iColumnIndex; i < iEndIndex; i++)
                {
                    ndRealWidth = m_ColumnWidthList[i] * m_nPrintScale / 100;

                    // Widths are added until the next one would overflow the room. With 100 pixels
                    // free and widths 40, 40, 40 the cell gets 80. A first column wider than the
                    // room leaves the width at 0.
                    if ((iColumnCount + ndRealWidth) > ndWidth)
                    {
                        break;
                    }
                    else
                    {
                        iColumnCount += ndRealWidth;
                    }

                }

                int nSetHeight = 0;
                // The total name cell spans every floor of the header. A floor count above 2
                // leaves the height at 0.
                switch (m_unMaxColFloor)
                {
                    case 0:
                        nSetHeight = m_nFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 1:
                        nSetHeight = (m_nFirstColumnCellHeight + m_nSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    case 2:
                        nSetHeight = (m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    default:
                        break;
                }

                //部品作成
                m_cColumnItemOfNet.SetDefault();
                // The rectangle is set only after SetDefault, so the reset does not discard it.
                m_cColumnItemOfNet.Rectangle.X = iX;
                m_cColumnItemOfNet.Rectangle.Y = iY;
                m_cColumnItemOfNet.Rectangle.Width = iColumnCount;
                m_cColumnItemOfNet.Rectangle.Height = nSetHeight;

                //計のテキストを取得
                string szTotal;
                // The text comes from GetTotalItemName for the column direction, through its out
                // parameter.
                GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, (uint)0, out szTotal );
                
                m_cColumnItemOfNet.CellText = szTotal;

                // Total-specific colors are used here; a matching style below may still replace
                // the text color.
                m_cColumnItemOfNet.CellBackColor = m_TotalColumnItemBackColor;
                m_cColumnItemOfNet.CellTextColor = m_TotalColumnItemTextColor;

                //強調設定
                uint unStyleNo = 0;
                // The conditional format for the total name cell is looked up without an item
                // index and applied the same way as for the item-name cells.
                if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL
                                                                                    , ref unStyleNo))
                {
                    m_cColumnItemOfNet.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle
                                                            (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo)
                                            ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                    m_cColumnItemOfNet.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle
                                                            (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo)
                                            ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                    if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo))
                    {
                        // As with item names, an emphasis background forces a text color
                        // recomputed from it.
                        m_cColumnItemOfNet.CellEmphasisBackColor = Color.FromArgb
                                                             (CImportHelper.hsmGetBackColorConditionalFormatStyle
                                                                       (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                        , unStyleNo)
                                                              );
                        m_cColumnItemOfNet.CellTextColor = CCommon.ColorFromBackColor(m_cColumnItemOfNet.CellEmphasisBackColor, true);

                    }
                    if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unStyleNo))
                    {
                        m_cColumnItemOfNet.CellEmphasisLineColor = Color.FromArgb
                                                             (CImportHelper.hsmGetFrameColorConditionalFormatStyle
                                                                       (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                        , unStyleNo)
                                                              );

                    }
                    // Emphasis is switched on for any style hit. DrawCell then draws the cell in a
                    // single call rather than the separate back, emphasis and front calls used for
                    // item names.
                    m_cColumnItemOfNet.CellEmphasisVisible = true;
                }

                //部品描画
                m_cColumnItemOfNet.DrawCell(g);
            }



            ///列合計項目印刷
            if (m_bfColDrawSumItem)
            {
                // This starts the row of summary-item names beneath the header, over the same
                // range. The counter again begins at cStartColumnPosition.
                CCrossDataPosition cCrossDataPosition = new CCrossDataPosition();
                cCrossDataPosition.ItemNameIndex = cStartColumnPosition.ItemNameIndex;
                cCrossDataPosition.SumItemIndex = cStartColumnPosition.SumItemIndex;
                int iX = nStartX;
                int iY = nStartY;
                //列項目の座標の算出
                switch (m_unMaxColFloor)
                {
                    // Y moves below every floor, using m_unMaxColFloor rather than any per-item
                    // floor.
                    case 0:
                        iY += m_nFirstColumnCellHeight * m_nPrintScale / 100;
                        break;
                    case 1:
                        iY += (m_nFirstColumnCellHeight + m_nSecondColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    case 2:
                        iY += (m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight) * m_nPrintScale / 100;
                        break;
                    default:
                        break;
                }

                // Every summary-name cell has the same scaled height, m_nSumItemCellHeight.
                int iHeight = m_nSumItemCellHeight * m_nPrintScale / 100;

                //Ｙ座標の開始をＸ座標の開始と合わせるため
                int iWidthWindex = cStartColumnPosition.ItemNameIndex * (int)m_unColSumItemCount +
                                   cStartColumnPosition.SumItemIndex;

                //列の中では一つの列ごとに集計項目の塊を印刷するため
                //項目名単位のループで制御
                if ((m_fShowColSum == true) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP) && (cStartColumnPosition.ItemNameIndex == 0))
                {
                    // In top layout, the first loop prints the total summary names and moves the
                    // counter to the next item index once the total-name list is used up. The
                    // second loop prints item names, and its bound is the end item plus one
                    // because the total block advanced the counter.
                    int nMaxItemOfColumn = cEndColumnPosition.ItemNameIndex + 1;
                    while (cCrossDataPosition.ItemNameIndex <= m_unCrossColCount &&
                           cCrossDataPosition.ItemNameIndex == cStartColumnPosition.ItemNameIndex &&
                           cCrossDataPosition.SumItemIndex < m_unColTotalSumItemCount)
                    {
                        m_cSumItemOfNet.SetDefault();
                        m_cSumItemOfNet.Rectangle.X = iX;
                        m_cSumItemOfNet.Rectangle.Y = iY;
                        // Each cell takes the width at iWidthWindex, which advances by one per
                        // cell in step with the summary index.
                        m_cSumItemOfNet.Rectangle.Width = m_ColumnWidthList[iWidthWindex] * m_nPrintScale / 100;
                        m_cSumItemOfNet.Rectangle.Height = iHeight;
                        // This index stays below the list's Count, because reaching Count moves
                        // the counter to the next item, and that ends the loop through its item
                        // check.
                        m_cSumItemOfNet.CellText = m_ColumnTotalSumItemNameList[cCrossDataPosition.SumItemIndex];
                        m_cSumItemOfNet.CellBackColor = m_TotalSumItemBackColor;
                        m_cSumItemOfNet.CellTextColor = m_TotalSumItemTextColor;
                        m_cSumItemOfNet.DrawCell(g);

                        // X advances by the scaled width just assigned, so neighbouring cells
                        // abut.
                        iX += m_cSumItemOfNet.Rectangle.Width;

                        cCrossDataPosition.SumItemIndex++;
                        // The total-name list length decides when the total block ends,
                        // independent of m_unColTotalSumItemCount in the loop bound.
                        if (m_ColumnTotalSumItemNameList.Count <= cCrossDataPosition.SumItemIndex)
                        {
                            cCrossDataPosition.ItemNameIndex++;
                            cCrossDataPosition.SumItemIndex = 0;
                        }

                        iWidthWindex++;

                    }

                    // In this second loop, item index 0 still selects total names if the first
                    // loop stopped before its rollover.
                    while (cCrossDataPosition.ItemNameIndex <= m_unCrossColCount &&
                           (cCrossDataPosition.ItemNameIndex < nMaxItemOfColumn ||
                            cCrossDataPosition.ItemNameIndex == nMaxItemOfColumn &&
                            cCrossDataPosition.SumItemIndex < cEndColumnPosition.SumItemIndex))
                    {
                        m_cSumItemOfNet.SetDefault();
                        m_cSumItemOfNet.Rectangle.X = iX;
                        m_cSumItemOfNet.Rectangle.Y = iY;
                        m_cSumItemOfNet.Rectangle.Width = m_ColumnWidthList[iWidthWindex] * m_nPrintScale / 100;
                        m_cSumItemOfNet.Rectangle.Height = iHeight;

                        // Total names and colors are used for item 0 in top layout, or for item
                        // m_unCrossColCount in regular layout. Every other item uses
                        // m_ColumnSumItemNameList with the ordinary summary colors.
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0 ||
                            m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossColCount)
                        {
                            m_cSumItemOfNet.CellText = m_ColumnTotalSumItemNameList[cCrossDataPosition.SumItemIndex];
                            m_cSumItemOfNet.CellBackColor = m_TotalSumItemBackColor;
                            m_cSumItemOfNet.CellTextColor = m_TotalSumItemTextColor;
                        }
                        else
                        {
                            m_cSumItemOfNet.CellText = m_ColumnSumItemNameList[cCrossDataPosition.SumItemIndex];
                            m_cSumItemOfNet.CellBackColor = m_SumItemBackColor;
                            m_cSumItemOfNet.CellTextColor = m_SumItemTextColor;

                        }

                        m_cSumItemOfNet.DrawCell(g);

                        iX += m_cSumItemOfNet.Rectangle.Width;

                        cCrossDataPosition.SumItemIndex++;

                        // The rollover point is the size of the list the just-drawn cell came
                        // from, so total and ordinary items may have different summary counts. For
                        // example, 2 total names and 3 item names roll over after 2 and after 3
                        // cells.
                        int nLastSumCnt = 0;
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0 ||
                            m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossColCount)
                        {
                            nLastSumCnt = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nLastSumCnt = m_ColumnSumItemNameList.Count;
                        }
                        if (nLastSumCnt <= cCrossDataPosition.SumItemIndex)
                        {
                            cCrossDataPosition.ItemNameIndex++;
                            cCrossDataPosition.SumItemIndex = 0;
                        }

                        // The width index advances across item boundaries without reset, matching
                        // the flat layout of m_ColumnWidthList.
                        iWidthWindex++;

                    }
                }
                else
                {
                    // Layouts other than top with start 0 walk straight to the end position. The
                    // bound allows ItemNameIndex to equal m_unCrossColCount, so the trailing total
                    // item of regular layout is included.
                    while (cCrossDataPosition.ItemNameIndex <= m_unCrossColCount &&
                            (cCrossDataPosition.ItemNameIndex < cEndColumnPosition.ItemNameIndex ||
                             cCrossDataPosition.ItemNameIndex == cEndColumnPosition.ItemNameIndex &&
                             cCrossDataPosition.SumItemIndex < cEndColumnPosition.SumItemIndex))
                    {

                        m_cSumItemOfNet.SetDefault();
                        m_cSumItemOfNet.Rectangle.X = iX;
                        m_cSumItemOfNet.Rectangle.Y = iY;
                        m_cSumItemOfNet.Rectangle.Width = m_ColumnWidthList[iWidthWindex] * m_nPrintScale / 100;
                        m_cSumItemOfNet.Rectangle.Height = iHeight;


                        // The total or ordinary name list is chosen by the same rule as in the
                        // top-layout loop.
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0 ||
                            m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossColCount)
                        {
                            m_cSumItemOfNet.CellText = m_ColumnTotalSumItemNameList[cCrossDataPosition.SumItemIndex];
                            m_cSumItemOfNet.CellBackColor = m_TotalSumItemBackColor;
                            m_cSumItemOfNet.CellTextColor = m_TotalSumItemTextColor;
                        }
                        else
                        {
                            m_cSumItemOfNet.CellText = m_ColumnSumItemNameList[cCrossDataPosition.SumItemIndex];
                            m_cSumItemOfNet.CellBackColor = m_SumItemBackColor;
                            m_cSumItemOfNet.CellTextColor = m_SumItemTextColor;
                        }

                        m_cSumItemOfNet.DrawCell(g);

                        iX += m_cSumItemOfNet.Rectangle.Width;

                        cCrossDataPosition.SumItemIndex++;

                        // The rollover again uses the size of the list just read, checked before
                        // the item index moves.
                        int nLastSumCnt = 0;
                        if (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && cCrossDataPosition.ItemNameIndex == 0 ||
                            m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && cCrossDataPosition.ItemNameIndex == m_unCrossColCount)
                        {
                            nLastSumCnt = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nLastSumCnt = m_ColumnSumItemNameList.Count;
                        }
                        if (nLastSumCnt <= cCrossDataPosition.SumItemIndex)
                        {
                            cCrossDataPosition.ItemNameIndex++;
                            cCrossDataPosition.SumItemIndex = 0;
                        }

                        iWidthWindex++;

                    }


                }
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 集計値の文字列を印刷する。
        /// </summary>
        /// <param name="cnForm">印刷用のフォーム</param>
        /// <param name="cDrawCellOfHOS">クロス表印刷用のフォーム</param>
        /// <param name="cRectangle">四角形の情報</param>
        /// <param name="nRowIndex" >行項目の行数</param>
        /// <param name="nRowSumIndex">集計項目の行項目数</param>
        /// <param name="nColIndex" >列項目の行数</param>
        /// <param name="nColSumIndex">集計項目の列項目数</param>
        /// <returns>なし</returns>
        void DrawSumValueString(CnForm cnForm, CDrawCellOfHOS cDrawCellOfHOS, SCdnaHOSCommon.CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            // The alignment starts at -1. If CrossGetSumValueString leaves a value that matches
            // none of the three cases in the switch below, the cell prints left-aligned.
            CImportHelper.EHorizontalAlign eAlignClass = unchecked((CImportHelper.EHorizontalAlign)(-1));
            // This is the default text color, which CrossGetSumValueString can replace by ref.
            Color cColor = Color.Black;

            // The cell is reset before anything is assigned, so the rectangle and text set next
            // survive the reset.
            cDrawCellOfHOS.SetDefault();
            cDrawCellOfHOS.Rectangle = cRectangle;

            // Text, alignment and color come from one call, keyed by row item, row summary, column
            // item and column summary index.
            cDrawCellOfHOS.CellText = SCOutputCommon.CrossGetSumValueString
                                                                      ((uint)nRowIndex, (uint)nRowSumIndex
                                                                       , (uint)nColIndex, (uint)nColSumIndex
                                                                       , ref eAlignClass, ref cColor);
            // The detail background is the default. Total coloring and emphasis may override it
            // below.
            cDrawCellOfHOS.CellBackColor = COL_BRUSH_DETAIL;
            cDrawCellOfHOS.CellTextColor = cColor;

            // For total coloring, the direction is ROWCOL when both flags are set, COL when only
            // the column flag is set, and ROW when only the row flag is set.
            if (m_cPrintSettingInfo.IsColoringTotalRow || m_cPrintSettingInfo.IsColoringTotalCol)
            {
                int iBackColor = 0;
                CImportHelper.ECrossDir eDir = CImportHelper.ECrossDir.HSM_ROWCOL;
                if (!m_cPrintSettingInfo.IsColoringTotalRow)
                {
                    eDir = CImportHelper.ECrossDir.HSM_COL;
                }
                else if (!m_cPrintSettingInfo.IsColoringTotalCol)
                {
                    eDir = CImportHelper.ECrossDir.HSM_ROW;
                }

                // The background is replaced only when the call reports a color for this row and
                // column item; otherwise the detail color stays.
                if (CImportHelper.hsmCrossGetBackColorOfTotalValue(eDir, (uint)nRowIndex, (uint)nColIndex, ref iBackColor))
                {
                    cDrawCellOfHOS.CellBackColor = Color.FromArgb(iBackColor);
                }
            }

            //強調設定を取得
            uint unHitStyleNo = 0;
            // Emphasis for a value cell is keyed by both item indexes and both summary indexes.
            if (CImportHelper.CrossGetHitConditionalFormatForSumValueCell((uint)nRowIndex, (uint)nColIndex
                                                                          , (uint)nRowSumIndex, (uint)nColSumIndex
                                                                          , ref unHitStyleNo))
            {
                cDrawCellOfHOS.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo)
                                    ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                cDrawCellOfHOS.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo)
                                    ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle
                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo))
                {
                    // The emphasis background is drawn separately and does not replace
                    // CellBackColor.
                    cDrawCellOfHOS.CellEmphasisBackColor = Color.FromArgb
                                                         (CImportHelper.hsmGetBackColorConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                     , unHitStyleNo)
                                                          );
                    // Red text is kept unless it equals the emphasis background; any other text
                    // color is recomputed from the background. For example, black text on a styled
                    // background changes, while red text on a white background stays red.
                    if ((cDrawCellOfHOS.CellTextColor.ToArgb() != Color.Red.ToArgb()) ||
                        cDrawCellOfHOS.CellTextColor.ToArgb() == cDrawCellOfHOS.CellEmphasisBackColor.ToArgb())
                    {
                        cDrawCellOfHOS.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfHOS.CellEmphasisBackColor, true);
                    }

                }
                // The frame color is applied only when the style enables it.
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle
                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo))
                {
                    cDrawCellOfHOS.CellEmphasisLineColor = Color.FromArgb
                                                         (CImportHelper.hsmGetFrameColorConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                     , unHitStyleNo));

                }
                cDrawCellOfHOS.CellEmphasisVisible = true;
            }

            // This maps the import alignment to drawing alignment. Any other value, including the
            // starting -1, prints left-aligned.
            switch (eAlignClass)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }

            // The cell is drawn onto the form passed in, not onto a Graphics.
            cDrawCellOfHOS.DrawCell(cnForm);
        }

        /// <summary>
        /// 列合計の集計値の文字列を印刷する。
        /// </summary>
        /// <param name="cnForm">印刷用のフォーム</param>
        /// <param name="cDrawCellOfHOS">クロス表印刷用のフォーム</param>
        /// <param name="cRectangle">四角形の情報</param>
        /// <param name="nRowIndex" >行項目の行数</param>
        /// <param name="nRowSumIndex">集計項目の行項目数</param>
        /// <param name="nColIndex" >列項目の行数</param>
        /// <param name="nColSumIndex">集計項目の列項目数</param>
        /// <returns>なし</returns>
        void DrawColumnTotalValueString(CnForm cnForm, CDrawCellOfHOS cDrawCellOfHOS, SCdnaHOSCommon.CRectangle cRectangle, int nRowIndex, int nRowSumIndex, int nColIndex, int nColSumIndex)
        {
            // This follows the same steps as DrawSumValueString, for the column total value. No
            // column item index is passed to the text call, and there is no separate
            // total-coloring step.
            CImportHelper.EHorizontalAlign eAlignClass = unchecked((CImportHelper.EHorizontalAlign)(-1));
            Color cColor = Color.Black;

            cDrawCellOfHOS.SetDefault();
            cDrawCellOfHOS.Rectangle = cRectangle;

            // The column-total text call takes the row item, row summary and column summary index,
            // returning alignment and color by ref.
            cDrawCellOfHOS.CellText = SCOutputCommon.CrossGetColumnTotalValueString
                                                          ((uint)nRowIndex, (uint)nRowSumIndex
                                                           , (uint)nColSumIndex
                                                           , ref eAlignClass, ref cColor);
            // The total background is always derived from the detail color through GetTotalColor,
            // so total values are shaded without checking print settings.
            cDrawCellOfHOS.CellBackColor = CCommon.GetTotalColor(COL_BRUSH_DETAIL);
            cDrawCellOfHOS.CellTextColor = cColor;

            //強調設定を取得
            uint unHitStyleNo = 0;
            // The total-value conditional format is looked up for the column direction with the
            // row item and both summary indexes.
            if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL
                                                                                , (uint)nRowIndex
                                                                                , (uint)nRowSumIndex
                                                                                , (uint)nColSumIndex
                                                                                , ref unHitStyleNo))
            {
                cDrawCellOfHOS.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo)
                                    ? SCdnaHOSCommon.EBold.TRUE : SCdnaHOSCommon.EBold.FALSE;
                cDrawCellOfHOS.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle
                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo)
                                    ? SCdnaHOSCommon.EItalic.TRUE : SCdnaHOSCommon.EItalic.FALSE;
                if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle
                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo))
                {
                    cDrawCellOfHOS.CellEmphasisBackColor = Color.FromArgb
                                                         (CImportHelper.hsmGetBackColorConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                     , unHitStyleNo)
                                                          );
                    // The same rule as for value cells applies: red text survives unless it
                    // matches the emphasis background.
                    if ((cDrawCellOfHOS.CellTextColor.ToArgb() != Color.Red.ToArgb()) ||
                        cDrawCellOfHOS.CellTextColor.ToArgb() == cDrawCellOfHOS.CellEmphasisBackColor.ToArgb())
                    {
                        cDrawCellOfHOS.CellTextColor = CCommon.ColorFromBackColor(cDrawCellOfHOS.CellEmphasisBackColor, true);
                    }

                }
                if (CImportHelper.hsmGetUseFrameColorConditionalFormatStyle
                                                (CImportHelper.ESumTable.SUMTABLE_CROSS, unHitStyleNo))
                {
                    cDrawCellOfHOS.CellEmphasisLineColor = Color.FromArgb
                                                         (CImportHelper.hsmGetFrameColorConditionalFormatStyle
                                                                    (CImportHelper.ESumTable.SUMTABLE_CROSS
                                                                     , unHitStyleNo));

                }
                // Emphasis is switched on for any style hit, even without color settings.
                cDrawCellOfHOS.CellEmphasisVisible = true;
            }

            // Unknown alignments, including -1, print left-aligned.
            switch (eAlignClass)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    cDrawCellOfHOS.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }

            // The cell is drawn onto the form after all properties are set.
            cDrawCellOfHOS.DrawCell(cnForm);
        }
        #endregion
    }
}
