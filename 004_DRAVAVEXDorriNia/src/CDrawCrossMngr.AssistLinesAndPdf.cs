/*
 * Draws the preview-only guide lines of a cross-tabulation page, checks and applies guide drags
 * that resize row headings and columns, and writes the whole table to a PDF. DrawBlankLine and
 * DrawSpacingAdditionalLine record guide coordinates in shared position lists that are cleared at
 * the start of each drawing pass, so the lists describe the last page drawn. Drawing multiplies
 * stored widths by the print scale and divides by 100. SetAssistLineWidth turns a printed-pixel
 * drag back into a stored width by multiplying by 100 and dividing by the scale.
 * IsSetAssistLineWidth decides in millimetres whether such a drag still fits between the paper
 * margins. OutputPdf computes the layout, prints every page through CnDraw with header and footer
 * data reloaded per page, and can append a chart page.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hos.CnDraw;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 印刷モジュール クロス集計用 制御クラス
    /// </summary>
    public partial class CDrawCrossMngr : CMngrBase
    {
        #region 印刷モジュール 改修

        /// <summary>
        /// アシスト線と余白線を描画します。
        /// </summary>
        /// <param name="g">描画領域</param>
        private void DrawBlankLine(Graphics g, bool fIsDrawRowItemName, int nStartX, int nStartIndex, int nColumnCount)
        {
            // Guide lines are drawn only in the preview with guide display on. The position
            // lists then keep the values from the last drawn page.
            if (!IsDrawBlankLine || m_cPrintSettingInfo.ProcessKind != SCPrintCommon.EProcessKind.PREVIEW)
            {
                return;
            }
            // Entries are appended in a fixed order as the lines are drawn, so each list holds
            // only this page's guides. The horizontal list gets top margin, bottom margin, then
            // the title line; the vertical list gets left margin, then right margin.
            m_HorizentalAssistLinePosition.Clear();
            m_VerticalAssistLinePosition.Clear();
            m_ColumnAssistLinePosition.Clear();
            m_RowAssistLinePosition.Clear();

            // The column list starts at column nStartIndex, not at column 0, so the start index is
            // kept to tell which column its first entry belongs to.
            m_nAssistStartIndex = nStartIndex;

            // A 0.01 pen gives the thinnest line; both the pen and the brush are released in the
            // finally block.
            Brush br = new SolidBrush(Color.Black);
            Pen pen = new Pen(br, 0.01f);
            try
            {
                //必要なX軸アシストを描画
                int nXPoint = nStartX;
                // Every vertical guide spans the full page height, and only X changes. X
                // accumulates from nStartX, so each line marks the right edge of one more heading
                // or column.
                Point pFrom = new Point(nXPoint, 0);
                Point pTo = new Point(nXPoint, m_nPageHeight);

                if (fIsDrawRowItemName == true)
                {
                    if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                        m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        for (int i = 0; i < m_RowSumItemNameList.Count; i++)
                        {
                            // Assigning the loop variable makes every pass after the first use the
                            // last width in m_RowWidthList. With three widths, pass 0 adds
                            // width[0], pass 1 sets i to 2 and adds width[2], and i then becomes
                            // 3.
                            if (i > 0)
                            {
                                //1個目以外の行線は、集計項目数＋リーダー数のリストの最後分
                                i = m_RowWidthList.Count - 1;//最後のリストインデックス
                            }

                            // Integer scaling truncates: a width of 125 at scale 80 adds 100, and
                            // 33 at scale 75 adds 24 rather than 24.75.
                            nXPoint += m_RowWidthList[i] * m_nPrintScale / 100;
                            pFrom.X = nXPoint;
                            pTo.X = nXPoint;
                            DrawVirticalBlankLine(g, pen, br, pFrom, pTo);
                            m_RowAssistLinePosition.Add(nXPoint);
                        }
                    }
                    else
                    {
                        // Non-flat layouts get one guide per row-heading width, each at the
                        // running right edge.
                        for (int i = 0; i < m_RowWidthList.Count; i++)
                        {
                            nXPoint += m_RowWidthList[i] * m_nPrintScale / 100;
                            pFrom.X = nXPoint;
                            pTo.X = nXPoint;
                            DrawVirticalBlankLine(g, pen, br, pFrom, pTo);
                            m_RowAssistLinePosition.Add(nXPoint);
                        }
                    }
                }
                // Both the requested count and the list size bound the loop. With a start of 4, a
                // count of 5 and 6 widths, only columns 4 and 5 get lines.
                for (int i = nStartIndex; i < nStartIndex + nColumnCount && i < m_ColumnWidthList.Count; i++)
                {
                    nXPoint += m_ColumnWidthList[i] * m_nPrintScale / 100;
                    pFrom.X = nXPoint;
                    pTo.X = nXPoint;
                    DrawVirticalBlankLine(g, pen, br, pFrom, pTo);
                    m_ColumnAssistLinePosition.Add(nXPoint);
                }

                //余白範囲を線で囲む
                pFrom.X = 0;
                // The margin box comes next. Its horizontal lines span the full page width, at
                // m_nBlankTop and at m_nBlankBottom up from the page bottom.
                pFrom.Y = m_nBlankTop;

                pTo.X = m_nPageWidth;
                pTo.Y = m_nBlankTop;

                DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                m_HorizentalAssistLinePosition.Add(m_nBlankTop);

                pFrom.X = 0;
                pFrom.Y = m_nPageHeight - m_nBlankBottom;

                pTo.X = m_nPageWidth;
                pTo.Y = m_nPageHeight - m_nBlankBottom;

                DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                m_HorizentalAssistLinePosition.Add(m_nPageHeight - m_nBlankBottom);

                // The vertical margin lines span the full page height, at m_nBlankLeft and at
                // m_nBlankRight in from the right edge.
                pFrom.X = m_nBlankLeft;
                pFrom.Y = 0;

                pTo.X = m_nBlankLeft;
                pTo.Y = m_nPageHeight;

                DrawVirticalBlankLine(g, pen, br, pFrom, pTo);
                m_VerticalAssistLinePosition.Add(m_nBlankLeft);

                pFrom.X = m_nPageWidth - m_nBlankRight;
                pFrom.Y = 0;

                pTo.X = m_nPageWidth - m_nBlankRight;
                pTo.Y = m_nPageHeight;

                DrawVirticalBlankLine(g, pen, br, pFrom, pTo);
                m_VerticalAssistLinePosition.Add(m_nPageWidth - m_nBlankRight);
                // The title guide sits m_nTitleHeight below the top margin.
                if (m_nIsShowTitle)
                {
                    pFrom.X = 0;
                    pFrom.Y = m_nBlankTop + m_nTitleHeight;

                    pTo.X = m_nPageWidth;
                    pTo.Y = m_nBlankTop + m_nTitleHeight;

                    DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                    m_HorizentalAssistLinePosition.Add(m_nBlankTop + m_nTitleHeight);
                }
                else
                {
                    // Without a title, 0 is stored in place of a position, so the horizontal list
                    // still has three entries and the third slot keeps its meaning.
                    m_HorizentalAssistLinePosition.Add(0);
                }
            }
            finally
            {
                pen.Dispose();
                br.Dispose();
            }
        }

        #endregion

        #region プライベートメソッド

        ///---------------------------------------------------------------------
        /// <summary>
        ///     アシストの間の余白線を描画 <para>
        ///     DrawSpacingAdditionalLine</para></summary>
        /// <param name="g">
        ///     描画領域</param>
        /// <param name="nPage">
        ///     現在の印刷ページ</param>
        /// <param name="nStartY">
        ///     表部分の縦開始位置</param>
        /// <param name="nStartIndex">
        ///     表部分の横開始列</param>
        /// <param name="nColumnCount">
        ///     表部分の横に印刷する列数</param>
        ///---------------------------------------------------------------------
        private void DrawSpacingAdditionalLine(Graphics g, int nPage, int nStartY, int nStartIndex, int nColumnCount)
        {
            // These start empty and are filled by GetTargetRangeOfPage through ref. They give the
            // first and last row and column positions that fall on the page.
            CCrossDataPosition tTopBeyondPagePostion = new CCrossDataPosition();
            CCrossDataPosition tLeftBeyondPagePostion = new CCrossDataPosition();
            CCrossDataPosition tBottomBeyondPagePostion = new CCrossDataPosition();
            CCrossDataPosition tRightBeyondPagePostion = new CCrossDataPosition();

            // Outside the preview, or with guides off, nothing is drawn and the four row-guide
            // lists keep their previous contents.
            if (IsDrawBlankLine && m_cPrintSettingInfo.ProcessKind == SCPrintCommon.EProcessKind.PREVIEW)
            {
                m_FloorItemAssistLinePosition.Clear();
                m_SumItemAssistLinePosition.Clear();
                m_DataItemAssistLinePosition.Clear();
                m_TotalItemAssistLinePosition.Clear();

                #region ページ範囲取得

                // The return comes before the pen and brush are created, so nothing needs
                // disposing. The lists stay empty for this page.
                if (!GetTargetRangeOfPage(nPage, ref tLeftBeyondPagePostion, ref tRightBeyondPagePostion, ref tTopBeyondPagePostion, ref tBottomBeyondPagePostion))
                {
                    return;
                }

                #endregion

                // Dark blue separates these row and heading guides from the black margin and
                // column guides drawn by DrawBlankLine.
                Brush br = new SolidBrush(Color.DarkBlue);
                Pen pen = new Pen(br, 0.01f);
                try
                {
                    // nCellHeight is reused for every band below, and pFrom and pTo move down
                    // together so each horizontal line is drawn at the current Y.
                    int nCellHeight = 0;
                    // 縦ポイント作成用
                    Point pFrom = new Point(0, nStartY);
                    Point pTo = new Point(m_nPageWidth, nStartY);

                    // The table body starts below the title, so the title height is added first.
                    if (m_nIsShowTitle)
                    {
                        pFrom.Y += m_nTitleHeight;
                        pTo.Y += m_nTitleHeight;
                    }

                    // && binds tighter than ||, so the heading guides appear when the page starts
                    // at the very first row (item 0, sum 0) or when column headings are fixed and
                    // repeat on every page.
                    if ((tTopBeyondPagePostion.ItemNameIndex == 0) && (tTopBeyondPagePostion.SumItemIndex == 0) || m_cPrintSettingInfo.IsFixColItemName)
                    {
                        // Each heading level adds a band only when its height is positive, and the
                        // levels stack downward. Starting at Y 100 with heights 20 and 15 at scale
                        // 100, the lines fall at 120 and 135, and both are recorded as floor
                        // positions.
                        if (m_nFirstColumnCellHeight > 0)
                        {
                            nCellHeight = m_nFirstColumnCellHeight * m_nPrintScale / 100;

                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            m_FloorItemAssistLinePosition.Add(pFrom.Y);
                        }

                        if (m_nSecondColumnCellHeight > 0)
                        {
                            nCellHeight = m_nSecondColumnCellHeight * m_nPrintScale / 100;

                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            m_FloorItemAssistLinePosition.Add(pFrom.Y);
                        }

                        if (m_nThirdColumnCellHeight > 0)
                        {
                            nCellHeight = m_nThirdColumnCellHeight * m_nPrintScale / 100;

                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            m_FloorItemAssistLinePosition.Add(pFrom.Y);
                        }

                        // A sum-item heading row exists only when there is more than one column
                        // sum item or more than one column total sum item.
                        if (m_unColSumItemCount > 1 || m_unColTotalSumItemCount > 1)
                        {
                            nCellHeight = m_nSumItemCellHeight * m_nPrintScale / 100;

                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            m_SumItemAssistLinePosition.Add(pFrom.Y);
                        }
                    }

                    // Rows are flattened to item index × sum items per item + sum index. Item 3
                    // with 2 sum items and sum index 1 gives 7. The loops below run from the top
                    // index inclusive to the bottom index exclusive.
                    long nTopBeyondPostion = tTopBeyondPagePostion.ItemNameIndex * m_unRowSumItemCount + tTopBeyondPagePostion.SumItemIndex;
                    long nBottomBeyondPostion = tBottomBeyondPagePostion.ItemNameIndex * m_unRowSumItemCount + tBottomBeyondPagePostion.SumItemIndex;

                    if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
                    //行トータル指定がBOTTOMの場合
                    {
                        // Totals come after the data. The index equal to row count × sum items per
                        // row is the first one past all data rows, for example 20 for 10 rows with
                        // 2 sum items. It is treated as the grand-total row, and the loop stops
                        // after it.
                        for (long i = nTopBeyondPostion; i < nBottomBeyondPostion; i++)
                        {
                            //既に全体合計に達しているか確認
                            if (i == m_unCrossRowCount * m_unRowSumItemCount)
                            //最後の集計項目かつ、最後の行だった場合
                            {
                                // A negative total height is replaced by 18 and written back to
                                // the field, so later pages and calls reuse 18.
                                if (m_nTotalItemCellHeight < 0)
                                {
                                    m_nTotalItemCellHeight = 18;
                                }
                                nCellHeight = m_nTotalItemCellHeight * m_nPrintScale / 100;
                                pFrom.Y += nCellHeight;
                                pTo.Y += nCellHeight;

                                m_TotalItemAssistLinePosition.Add(pFrom.Y);

                                DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);

                                //全体合計のアシストラインを抜けたのでループを切る
                                break;
                            }
                            else
                            {
                                // Every data row advances one scaled cell height and has its
                                // position recorded.
                                nCellHeight = m_nCellHeight * m_nPrintScale / 100;
                                pFrom.Y += nCellHeight;
                                pTo.Y += nCellHeight;

                                m_DataItemAssistLinePosition.Add(pFrom.Y);

                                // Only the line under the page's first data row is drawn. The
                                // other rows exist only as recorded positions.
                                if (i == nTopBeyondPostion)
                                {
                                    DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                                }
                            }
                        }
                    }

                    else if (m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
                        //行トータル指定がTOPの場合
                    {
                        // With totals at the top setting, the total block is drawn above the
                        // data only on the page whose first item name index is 0.
                        if (tTopBeyondPagePostion.ItemNameIndex == 0)
                        {
                            // Same rule as the bottom case: a negative total height becomes 18 and
                            // is kept in the field.
                            if (m_nTotalItemCellHeight < 0)
                            {
                                m_nTotalItemCellHeight = 18;
                            }
                            // Totals come first here. The first total row gets one drawn and
                            // recorded line on the page whose first item index is 0.
                            nCellHeight = m_nTotalItemCellHeight * m_nPrintScale / 100;
                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            m_TotalItemAssistLinePosition.Add(pFrom.Y);
                            
                            DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            //複数の合計である場合、
                            for (int i = 1; i < (int)m_unRowTotalSumItemCount; ++i)
                            {
                                // Each total sum item after the first moves Y down one more total
                                // height, with no line and no record. With 3 total sum items, Y
                                // moves two extra heights before the data rows.
                                pFrom.Y += nCellHeight;
                                pTo.Y += nCellHeight;
                            }
                        }
                        // Data rows follow the totals with the same rule as the bottom case, but
                        // without the grand-total check.
                        for (long i = nTopBeyondPostion; i < nBottomBeyondPostion; i++)
                        {
                            nCellHeight = m_nCellHeight * m_nPrintScale / 100;
                            pFrom.Y += nCellHeight;
                            pTo.Y += nCellHeight;

                            m_DataItemAssistLinePosition.Add(pFrom.Y);

                            if (i == nTopBeyondPostion)
                            {
                                DrawHorizontalBlankLine(g, pen, br, pFrom, pTo);
                            }
                        }
                    }
                }
                finally
                {
                    pen.Dispose();
                    br.Dispose();
                }
            }
        }

        #endregion

        #region アシスト操作関係

        /// <summary>
        /// アシスト線の位置を指定分ずらして、横幅のアシストを移動させます。
        /// </summary>
        /// <param name="eAssistType">変更を行うアシストのタイプ</param>
        /// <param name="nAssistLineOrder">変更を行うアシストの番号</param>
        /// <param name="nXPoint">移動先アシスト線のX座標</param>
        /// <param name="nYPoint">移動先アシスト線のY座標</param>
        /// <param name="nDifference">前回の位置から移動させたい差（新旧Widthを差を渡す）</param>
        public void SetAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nXPoint, int nYPoint, int nDifference)
        {
            // COLUMN and ROW change width lists directly. Every other guide type goes to the
            // common handler.
            switch (eAssistType)
            {
                //見出し列
                case SCdnaHOSCommon.EAssistType.COLUMN:
                    // The drag is in printed pixels, so it is converted back to unscaled width. A
                    // drag of 10 at scale 50 adds 20, and 3 at scale 200 adds 1 after truncation.
                    m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[nAssistLineOrder].Width += nDifference * 100 / m_cPrintSettingInfo.PrintScale;
                    break;
                //見出し行
                case SCdnaHOSCommon.EAssistType.ROW:
                    // In flat layouts every row guide after the first is shifted by
                    // WidthList.Count − 1. Order 1 with three widths becomes 3, which lands in
                    // SumItemWidth[0] below. Order 0 is unchanged.
                    if (m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT ||
                        m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
                    {
                        if (m_RowSumItemNameList.Count > 0 && nAssistLineOrder > 0)
                        {
                            //1個目以外の行線は、集計項目数＋リーダー数のリストの最後分
                            nAssistLineOrder += m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count - 1;//最後のリストインデックス
                        }
                    }

                    // Orders below WidthList.Count change a heading width, and the next range
                    // indexes SumItemWidth. An order past both lists changes nothing.
                    if (nAssistLineOrder < m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count)
                    {
                        m_cPrintSettingInfo.CrossRowWidthMngr.WidthList[nAssistLineOrder] += nDifference * 100 / m_cPrintSettingInfo.PrintScale;
                    }
                    else if (nAssistLineOrder < m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count + m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count)
                    {
                        m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[nAssistLineOrder - m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count] += nDifference * 100 / m_cPrintSettingInfo.PrintScale;
                    }
                    break;
                default:
                    // All original arguments are passed through unchanged.
                    SetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nXPoint, nYPoint, nDifference);
                    break;
            }
        }

        /// <summary>
        /// アシスト線の位置を指定分ずらして、項目名称とデータ部のセパレータの高さを増減させます。
        /// </summary>
        /// <param name="eAssistType">変更を行うアシストのタイプ</param>
        /// <param name="nAssistLineOrder">変更を行うアシストの番号</param>
        /// <param name="nDifference">移動させるアシストの移動量</param>
        /// <returns>サイズを設定できたか否か</returns>
        public bool IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nDifference)
        {
            bool isSetWidth = false;
            // Paper size is compared in millimetres. Landscape swaps the sides so PaperWidth is
            // always the horizontal extent.
            decimal PaperHeight = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_cPrintSettingInfo.PaperSize.Height);
            decimal PaperWidth = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_cPrintSettingInfo.PaperSize.Width);
            if (m_cPrintSettingInfo.Landscape)
            {
                decimal nSwap = PaperHeight;
                PaperHeight = PaperWidth;
                PaperWidth = nSwap;
            }

            decimal WidthSum = 0;
            switch (eAssistType)
            {
                //見出し行
                case SCdnaHOSCommon.EAssistType.ROW:
                    {
                        int nTargetWidth = 0;
                        // The order picks an entry from WidthList, then from SumItemWidth. An
                        // order past both leaves the switch, and false is returned.
                        if (nAssistLineOrder < m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count)
                        {
                            nTargetWidth = m_cPrintSettingInfo.CrossRowWidthMngr.WidthList[nAssistLineOrder];
                        }
                        else if (nAssistLineOrder < m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count + m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count)
                        {
                            nTargetWidth = m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[nAssistLineOrder - m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count];
                        }
                        else
                        {
                            break;
                        }

                        // The stored width is scaled to printed pixels so it can be compared with
                        // the printed-pixel drag.
                        nTargetWidth = nTargetWidth * m_cPrintSettingInfo.PrintScale / 100;

                        // The resulting width must stay strictly above zero. A width of 30 dragged
                        // by −30 is refused.
                        if (0 < nTargetWidth + nDifference)
                        {
                            // The new total printed width is the scaled widest row heading plus
                            // widest column, plus the drag, converted to millimetres.
                            WidthSum = SCdnaHOSCommon.ConvertPixcelToMilimeter(((m_cPrintSettingInfo.MaxRowWidth + m_cPrintSettingInfo.MaxColumnWidth) * m_cPrintSettingInfo.PrintScale / 100) + nDifference);

                            // A shrink is always accepted. Growth is accepted only when left
                            // margin + right margin + new total stays below the paper width.
                            if (nDifference <= 0)//縮小なら終り
                            {
                                isSetWidth = true;//横幅を変更したことにする
                            }
                            else if (m_cPrintSettingInfo.BlankRight + m_cPrintSettingInfo.BlankLeft + WidthSum < PaperWidth)
                            {
                                isSetWidth = true;//横幅を変更したことにする
                            }
                        }
                    }
                    break;
                //見出し列
                case SCdnaHOSCommon.EAssistType.COLUMN:
                    {
                        // The new printed column width is the scaled stored width plus the drag.
                        int nTargetWidth = m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[nAssistLineOrder].Width * m_cPrintSettingInfo.PrintScale / 100 + nDifference;
                        if (0 < nTargetWidth)
                        {
                            // Only growth past the scaled widest column widens the table. For
                            // example, a widest column of 100 at scale 100 grown to 120 is checked
                            // as the widest row heading + 120 + margins against the paper width.
                            // Anything smaller is accepted at once.
                            if (m_cPrintSettingInfo.MaxColumnWidth * m_cPrintSettingInfo.PrintScale / 100 < nTargetWidth)//縮小されるなら終り
                            {
                                WidthSum = SCdnaHOSCommon.ConvertPixcelToMilimeter(m_cPrintSettingInfo.MaxRowWidth * m_cPrintSettingInfo.PrintScale / 100 + nTargetWidth);
                                if (m_cPrintSettingInfo.BlankRight + m_cPrintSettingInfo.BlankLeft + WidthSum < PaperWidth)
                                {
                                    isSetWidth = true;//横幅を変更したことにする
                                }
                            }
                            else
                            {
                                isSetWidth = true;//横幅を変更したことにする
                            }
                        }
                    }
                    break;
                //タイトル部分
                case SCdnaHOSCommon.EAssistType.TITLE:
                case SCdnaHOSCommon.EAssistType.TOP:
                case SCdnaHOSCommon.EAssistType.BOTTOM:
                case SCdnaHOSCommon.EAssistType.RIGHT:
                case SCdnaHOSCommon.EAssistType.LEFT:
                    {
                        // Title and margin guides go to the shared margin check, which receives
                        // the same order and drag.
                        isSetWidth = IsSetBlankAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                        break;
                    }
                //罫線部分
                case SCdnaHOSCommon.EAssistType.FIRST:
                // Heading-level, sum, total and data-cell guides use the same shared check as the
                // margins.
                case SCdnaHOSCommon.EAssistType.SECOND:
                case SCdnaHOSCommon.EAssistType.THIRD:
                case SCdnaHOSCommon.EAssistType.SUM:
                    // 項目部分
                case SCdnaHOSCommon.EAssistType.TOTAL:
                case SCdnaHOSCommon.EAssistType.CELL:
                    {
                        // データ部分（推移・年構成）
                        isSetWidth = IsSetBlankAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                        break;
                    }
            }

            // Types without a case, and refused drags, return false.
            return isSetWidth;
        }

        #endregion
        /// <summary>
        /// フォーカスセットされている数を取得するプログラム
        /// </summary>
        private uint GetOutoutFocusNum()
        {
            uint ufSetNum = 0;
            uint ret = 0;
            uint[] puFocusId = null;

            // This is a two-call pattern. A null buffer with size 0 returns how many focus IDs
            // exist, and the second call fills the buffer and returns the count written. When the
            // first call returns 0 nothing is allocated, the loop is skipped and 0 is returned.
            ret = CImportHelper.CrossGetFocusIdList(null, 0);
            if (ret > 0)
            {
                puFocusId = new uint[ret];
                ret = CImportHelper.CrossGetFocusIdList(puFocusId, ret);
            }
            for (int ui = 0; ui < ret; ++ui)
            {
                // Only IDs whose focus status is true are counted.
                if (CImportHelper.CrossGetFocusStatus(puFocusId[ui])
                    == true)
                {
                    ufSetNum++;
                }
            }

            return ufSetNum;
        }

        #region CnDraw

        /// <summary>
        /// Pdf出力を行います。
        /// </summary>
        public new SCOutputCommon.ERet OutputPdf()
        {
            // OutputPdf is declared with new, so it hides the base OutputPdf. A call through a
            // CMngrBase-typed reference runs the base version instead.
            SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

            // ManagedMode and DocumentPath are set after Initialize. The document path is only the
            // directory part of PdfFilePath.
            CnDraw draw = new CnDraw();
            draw.Initialize();
            draw.ManagedMode = true;

            String pdf_path = m_cPrintSettingInfo.PdfFilePath;
            draw.DocumentPath = Path.GetDirectoryName(pdf_path);
            CnForm form = GetCnForm(draw);
            CnJob job = GetCnJob(pdf_path);
            try
            {
                // Form paper dimensions are swapped for landscape, so m_nPdfPageWidth is always
                // the horizontal extent.
                m_nPdfPageHeight = (int)form.PaperLength;
                m_nPdfPageWidth = (int)form.PaperWidth;
                if (m_cPrintSettingInfo.Landscape == true)
                {
                    m_nPdfPageHeight = (int)form.PaperWidth;
                    m_nPdfPageWidth = (int)form.PaperLength;
                }

                // The layout steps run at the print scale before ViewPageCount and TotalPageCount
                // are read below.
                Initial(m_cPrintSettingInfo.PrintScale);

                AdjustWidth();
                PageAnalysis(m_cPaperSize, m_cPrintSettingInfo.PrintScale);

                // The job is started before the form size is set on its printer.
                draw.StartJob(job);
                job.CnPrinter.SetFormSize(form);
                int nViewPageCount = this.ViewPageCount;

                int nTotalCount = TotalPageCount;

                int i = 0;
                using (CProgressDialog dialog = new CProgressDialog())
                {
                    // The bar runs from 0 to the number of table pages, and the dialog is shown
                    // only when ShowProgressDialog is set.
                    dialog.Visible = this.ShowProgressDialog;
                    dialog.Style = ProgressBarStyle.Blocks;
                    dialog.ProgressMaxValue = nViewPageCount;
                    dialog.ProgressMinValue = 0;
                    dialog.ProcessContents = "PDFの出力中";
                    dialog.Show(OwnerForm);

                    for (; i < nViewPageCount; i++)
                    {
                        // Page numbers start at 1. Header and footer data for slots 0 to 2 are
                        // reloaded after SetPageInfo on every page.
                        CPrintSettingInfo.SetPageInfo(i + 1, nTotalCount);
                        for (int j = 0; j <= 2; j++)
                        {
                            CPrintSettingInfo.LoadHeaderInfo(j, m_cPrintSettingInfo);
                            CPrintSettingInfo.LoadFooterInfo(j, m_cPrintSettingInfo);
                        }
                        // eRet is overwritten on every page, so only the last DrawPdf result is
                        // kept unless the chart step changes it.
                        eRet = DrawPdf(form, i);

                        form.PrintOut();

                        // Cancel is checked after the current page has been printed. Returning
                        // here still runs the finally block.
                        if (dialog.IsCancel == true)
                        {
                            return SCOutputCommon.ERet.ERR_CANCEL;
                        }

                        dialog.ProgressValue = i + 1;
                        // DoEvents lets the dialog repaint and register a click on its cancel
                        // control during the loop.
                        Application.DoEvents();
                    }

                    // 印刷タイプが使用されていたなら
                    if (m_cPrintSettingInfo.PrintChartType_Crosss != CImportHelper.EPrintChartType.PRINT_CHART_TYPE_NONE)
                    {
                        // チャート描画
                        CPrintSettingInfo.SetPageInfo(i + 1, nTotalCount);
                        // After the loop i equals the table page count, so the chart page is
                        // numbered one past the last table page. Its header and footer data are
                        // loaded twice with the same arguments.
                        for (int k = 0; k <= 2; k++)
                        {
                            CPrintSettingInfo.LoadHeaderInfo(k, m_cPrintSettingInfo);
                            CPrintSettingInfo.LoadFooterInfo(k, m_cPrintSettingInfo);
                        }
                        //ヘッダ･フッタ情報の初期化
                        CPrintSettingInfo.SetPageInfo(i + 1, nTotalCount);
                        for (int k = 0; k <= 2; k++)
                        {
                            CPrintSettingInfo.LoadHeaderInfo(k, m_cPrintSettingInfo);
                            CPrintSettingInfo.LoadFooterInfo(k, m_cPrintSettingInfo);
                        }

                        //クロス用のチャートマネージャのインスタンスを取得
                        CChartMngrNoWindow chartMngrNoWindow = CChartMngrNoWindow.GetInstance(true);
                        // The four delegates bind the windowless chart manager's cross-chart
                        // methods, and DrawChart works through them.
                        CMngrBase.dGetChartSize getChartSize = new CMngrBase.dGetChartSize(chartMngrNoWindow.GetCrossChartSize);//サイズ取得用デリゲートのインスタンスを生成
                        CMngrBase.dSetChartSize setChartSize = new CMngrBase.dSetChartSize(chartMngrNoWindow.SetCrossChartSize);//サイズ設定用デリゲートのインスタンスを生成
                        CMngrBase.dDrawChart drawChart = new CMngrBase.dDrawChart(chartMngrNoWindow.DrawCrossChart);//描画用デリゲートのインスタンスを生成
                        CMngrBase.dSaveChartImageTo saveChartImageTo = new CMngrBase.dSaveChartImageTo(chartMngrNoWindow.SaveCrossChartImageTo);//画像保存用デリゲートのインスタンスを生成
                        string sTempFilePath;
                        // The last-page flag is true only when i equals nTotalCount − 1.
                        // sTempFilePath receives the image file written for the chart.
                        bool isChartDrawn = DrawChart(form, i, i == nTotalCount - 1, out sTempFilePath, getChartSize, setChartSize, drawChart, saveChartImageTo);
                        if (isChartDrawn == true)
                        {
                            // The chart page is printed first. After a 500 ms pause its temporary
                            // image file is deleted.
                            form.PrintOut();
                            System.Threading.Thread.Sleep(500);
                            File.Delete(sTempFilePath);
                            // With no rows and no columns the chart is still printed, but the
                            // result becomes ERR_NOT_EXIST_DATA.
                            if (m_unCrossRowCount == 0 && m_unCrossColCount == 0)
                            {
                                eRet = SCOutputCommon.ERet.ERR_NOT_EXIST_DATA;
                            }
                        }
                    }

                }


                // End is reached only when every page finished without a cancel.
                job.End();
            }
            finally
            {
                // This runs on every exit, including cancel and exceptions: Abort is called on the
                // job, then the CnDraw instance is disposed.
                job.Abort();
                if (draw != null)
                {
                    draw.Dispose();
                    draw = null;
                }
            }
            return eRet;
        }

        #endregion
    }
}
