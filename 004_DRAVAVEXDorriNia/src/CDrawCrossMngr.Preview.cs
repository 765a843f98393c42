/*
 * Splits a cross-tab report into printed pages and draws one page at a time. PageAnalysis copies
 * the column and row widths into the print settings, then walks the columns across the printable
 * width and the rows down the printable height. At each point where a page has to break, it
 * records the (item, sum item) position in m_ColomnCountOfPage or m_RowCountOfPage, and it counts
 * the column pages and row pages. DrawPreview draws one page: a zero-data message, the chart page,
 * or a table page made of header, title, row and column item names, value cells, total rows and
 * columns, and footer. DrawPreview compares its page number with m_nChartPage, which PageAnalysis
 * sets, so the analysis has to run before pages are drawn. In preview mode DrawPreview shifts the
 * header, footer and blank-margin fields by the printer hard margin and puts them back in its
 * finally block.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using Hos.CnDraw;

using System.Windows.Forms;

using static DRAVAVEX.DorriNia.SCdnaHOSCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロスマネージャクラス
    /// </summary>
    public partial class CDrawCrossMngr : CMngrBase
    {
        #region 出力
        /// <summary>
        /// クロスページ数計算
        /// </summary>
        /// <param name="cPaperSize">用紙サイズ</param>
        /// <param name="nPrintScale">印刷スケール</param>
        /// <returns>true/false</returns>
        public bool PageAnalysis(PaperSize cPaperSize, int nPrintScale)
        {
            // 用紙サイズの設定
            m_cPaperSize.Height = cPaperSize.Height;
            // The size is copied field by field into the existing m_cPaperSize instead of
            // replacing that object.
            m_cPaperSize.Width = cPaperSize.Width;

            // The scale is a percentage; every width and height below is multiplied by it and
            // divided by 100, so a width of 200 at scale 80 becomes 160.
            m_nPrintScale = nPrintScale;

            //列数の初期化
            m_ColomnCountOfPage.Clear();
            // Each break list opens with (0,0) so the first page starts at item 0, sum item 0.
            // Each overflow appends the position that starts the next page, and an end marker is
            // appended after the loops; three column pages give (0,0), break 1, break 2, end.
            m_ColomnCountOfPage.Add( new CCrossDataPosition( 0, 0 ) );   //列集計有りの場合を考慮
            //行数の初期化
            m_RowCountOfPage.Clear();
            m_RowCountOfPage.Add(new CCrossDataPosition( 0, 0 ));   //行集計有りの場合を考慮

            //クロス列幅を設定　※列幅０は印刷時非表示列　
            m_cPrintSettingInfo.ColumnWidthList.Clear();
            // Every column width, zero included, is copied in order, so positions in
            // ColumnWidthList stay aligned with CrossColumnWidthMngr.
            for( int i = 0; i < m_cPrintSettingInfo.CrossColumnWidthMngr.Count; i++ )
            {
                if( 0 == m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[i].Width )
                {
                    m_cPrintSettingInfo.ColumnWidthList.Add( m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[i].Width ); 
                }
                else
                {
                    m_cPrintSettingInfo.ColumnWidthList.Add( m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[i].Width );
                }
            }

            //行幅を設定
            m_cPrintSettingInfo.RowWidthList.Clear();
            // Row item widths go first, and the sum item widths are appended after them in the
            // same list.
            for( int i = 0; i < m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count; i++ )
            {
                m_cPrintSettingInfo.RowWidthList.Add( m_cPrintSettingInfo.CrossRowWidthMngr.WidthList[i] );
            }
            // A sum item width of zero is replaced by DEFAULT_CELL_WIDTH in RowWidthList and also
            // written back into CrossRowWidthMngr.SumItemWidth, so later passes see the default as
            // well.
            for( int i = 0; i < m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count; i++ )
            {
                if( 0 == m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[i] )
                {
                    m_cPrintSettingInfo.RowWidthList.Add( DEFAULT_CELL_WIDTH );
                    m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[i] = DEFAULT_CELL_WIDTH;
                }
                else
                {
                    m_cPrintSettingInfo.RowWidthList.Add( m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[i] );
                }
            }
            
            // These run after the print-setting width lists are rebuilt. The layout loops below
            // read m_RowWidthList and m_ColumnWidthList, which are separate fields from the lists
            // filled above.
            CreateRowItemDrawCell();
            CreateColumnItemDrawCell();
            CreateSumItemDrawCell();
            
            //単位変換
            CrossUnitConvert();

            // m_nChartPage is the page number that DrawPreview treats as the chart. It is -1 for a
            // plain cross report, 0 when the chart is the only output, and the table page count
            // when the chart follows the table.
            m_nChartPage = -1;  //通常のクロス帳票の場合
            // When only the chart is printed, both page counts are zero and both break lists are
            // emptied, and the method returns before any table layout is done.
            if( CImportHelper.EPrintChartType.PRINT_CHART_TYPE_CHART_ONLY == m_cPrintSettingInfo.PrintChartType_Crosss && m_fIsShowChart )
            {
                m_nColPageCount = 0;
                m_nRowPageCount = 0;
                m_ColomnCountOfPage.Clear();
                m_RowCountOfPage.Clear();
                m_nChartPage = 0;
                return true;    //グラフのみ
            }

            // 印刷ページ数算出
            decimal dblPageHeight = m_nPageHeight - m_nBlankTop - m_nBlankBottom;
            decimal dblPageWidth = m_nPageWidth - m_nBlankLeft - m_nBlankRight;
            // Both counts start at 1 because the first page exists before any break is found.
            int nColPageCount = 1;
            int nRowPageCount = 1;
            decimal dblWidth = 0;
            decimal dblHeight = 0;
            // Although named as a height, this sums the scaled widths of the row item name
            // columns, which sit to the left of the data. Each term is integer arithmetic, so 75
            // at scale 90 adds 67.
            foreach( int nWidth in m_RowWidthList )
            {
                dblHeight += nWidth * m_nPrintScale / 100;      //列項目名領域
            }
            // In the flat patterns only the first row item width counts, plus the second one when
            // the row sum item is drawn.
            if( m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
             || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT )
            {
                dblHeight = m_RowWidthList[0] * m_nPrintScale / 100;
                if( m_bfRowDrawSumItem )
                {
                    dblHeight += m_RowWidthList[1] * m_nPrintScale / 100;
                }
            }
            // The scale is undone to store an unscaled maximum: 67 * 100 / 90 is 74.4, and the
            // cast truncates it to 74.
            m_cPrintSettingInfo.MaxRowWidth = (int)( dblHeight * 100 / m_nPrintScale );
            // The first column page starts already filled by the row item name block, so it has
            // less room for data columns.
            dblWidth += dblHeight;
            // Columns are addressed as block number and sum item. The flat index into
            // m_ColumnWidthList is block * m_unColSumItemCount + sum item, plus any offset for
            // head totals.
            uint unDataNumber = 0;  //クロスデータ列番号
            int nColSumWidth = 0;
            int nColTotalStartPos = 0;
            // Totals at the head (HSM_PATLIST_TOP) are laid out first, taking the first
            // m_unColTotalSumItemCount slots of m_ColumnWidthList; nColTotalStartPos shifts the
            // data columns past them.
            if( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP )
            {
                nColTotalStartPos = (int)m_unColTotalSumItemCount;
                for( uint i = 0; i < m_unColTotalSumItemCount; ++i )
                {
                    // A break happens when adding the next scaled width would pass the printable
                    // width. With 900 available, 850 used and a 100-wide column, 950 > 900, so the
                    // column starts a new page and its position is recorded.
                    if( dblPageWidth < dblWidth + m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] * m_nPrintScale / 100 )
                    {
                        dblWidth = 0;
                        m_ColomnCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)i ) );
                        //指定列項目をすべてページ改頁時に表示する設定が有効化されている
                        if( m_cPrintSettingInfo.IsFixRowItemName )
                        {
                            dblWidth += dblHeight;
                        }
                        nColPageCount++;
                    }
                    dblWidth += m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] * m_nPrintScale / 100;
                    // nColSumWidth keeps the largest unscaled column width seen so far, for
                    // MaxColumnWidth.
                    if( nColSumWidth < m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] )
                    {
                        nColSumWidth = m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )];
                    }
                }
            }
            // The data columns are shifted by nColTotalStartPos. With 2 head totals and 3 sum
            // items, block 1, sum item 2 reads index 2 + 3 + 2 = 7.
            for( ; unDataNumber < m_unCrossColCount; ++unDataNumber )
            {
                for( uint i = 0; i < m_unColSumItemCount; ++i )
                {
                    // The position recorded at the break is the column that did not fit, so that
                    // column becomes the first one on the next page.
                    if( dblPageWidth < dblWidth + m_ColumnWidthList[(int)( nColTotalStartPos + (long)(ulong)( unDataNumber * m_unColSumItemCount ) + (long)(ulong)i )] * m_nPrintScale / 100 )
                    {
                        dblWidth = 0;
                        m_ColomnCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)i ) );
                        //指定列項目をすべてページ改頁時に表示する設定が有効化されている
                        if( m_cPrintSettingInfo.IsFixRowItemName )
                        {
                            dblWidth += dblHeight;
                        }
                        nColPageCount++;
                    }
                    dblWidth += m_ColumnWidthList[(int)( nColTotalStartPos + (long)(ulong)( unDataNumber * m_unColSumItemCount ) + (long)(ulong)i )] * m_nPrintScale / 100;
                    if( nColSumWidth < m_ColumnWidthList[(int)( nColTotalStartPos + (long)(ulong)( unDataNumber * m_unColSumItemCount ) + (long)(ulong)i )] )
                    {
                        nColSumWidth = m_ColumnWidthList[(int)( nColTotalStartPos + (long)(ulong)( unDataNumber * m_unColSumItemCount ) + (long)(ulong)i )];
                    }
                }
            }
            if( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR )
            {
                // With totals at the end (HSM_PATLIST_REGULAR), unDataNumber goes one past m_unCrossColCount; that
                // extra block index holds the column total entries.
                for( ; m_fShowColSum && unDataNumber < m_unCrossColCount + 1; ++unDataNumber )
                {
                    // The total columns loop over m_unColTotalSumItemCount entries, but their
                    // index still uses block * m_unColSumItemCount with no head offset.
                    for( uint i = 0; i < m_unColTotalSumItemCount; ++i )
                    {
                        if( dblPageWidth < dblWidth + m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] * m_nPrintScale / 100 )
                        {
                            dblWidth = 0;
                            m_ColomnCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)i ) );
                            //指定列項目をすべてページ改頁時に表示する設定が有効化されている
                            if( m_cPrintSettingInfo.IsFixRowItemName )
                            {
                                dblWidth += dblHeight;
                            }
                            nColPageCount++;
                        }
                        dblWidth += m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] * m_nPrintScale / 100;
                        if( nColSumWidth < m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )] )
                        {
                            nColSumWidth = m_ColumnWidthList[(int)( unDataNumber * m_unColSumItemCount + i )];
                        }
                    }
                }
            }
            // The column pass is finished; dblWidth is now reused to accumulate vertical space for
            // the row pass.
            m_cPrintSettingInfo.MaxColumnWidth = nColSumWidth;
            dblWidth = 0;
            // The title height is used unscaled, while dblMergin, the data row height, is scaled.
            decimal dblTitleHeight = m_nTitleHeight;
            decimal dblMergin = m_nCellHeight * m_nPrintScale / 100;
            m_cPrintSettingInfo.MaxCellHeight = m_nCellHeight;
            // Title height is counted on the first page only when the main title or subtitle kind
            // is SAME_ALL or START_ONLY.
            if( m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
             || m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY
             || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
             || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY )
            {
                dblWidth += dblTitleHeight;
            }
            // When no column total names exist, the sum item count decides whether a sum item
            // header row is needed; that row is added only when the count is above one.
            int nDataCount = m_ColumnTotalSumItemNameList.Count == 0 ? (int)m_unColSumItemCount : m_ColumnTotalSumItemNameList.Count;
            // dblHeight is reused as the scaled column header height. Heights of 20, 20, 0 and a
            // sum row of 15 at scale 100 give 55.
            dblHeight = ( m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight + ( nDataCount <= 1 ? 0 : m_nSumItemCellHeight ) ) * m_nPrintScale / 100;
            // The same height is stored unscaled in the print settings.
            m_cPrintSettingInfo.MaxColumnItemHeight = ( m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight + ( nDataCount <= 1 ? 0 : m_nSumItemCellHeight ) );
            // The first row page starts below the title, when counted, and the column header.
            dblWidth += dblHeight;
            unDataNumber = 0;
            if( m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP )
            {
                // Total rows at the head are laid out first at the total cell height, at least one
                // row even when no total names exist.
                dblMergin = m_nTotalItemCellHeight * m_nPrintScale / 100;
                // At least one total row is laid out, even when the list of total names is empty.
                for( uint i = 0; i < ( m_RowTotalSumItemNameList.Count == 0 ? 1 : m_RowTotalSumItemNameList.Count ); i++ )
                {
                    // A row that would pass the printable height starts a new row page at its
                    // (block, index) position.
                    if( dblPageHeight < dblWidth + dblMergin )
                    {
                        dblWidth = 0;
                        m_RowCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)i ) );
                        // On later pages the title space is reserved again only for SAME_ALL, or for
                        // START_ONLY when PrintPosition is set.
                        if( m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
                         || ( CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY == m_cPrintSettingInfo.TitleInfo.TitleKind && m_cPrintSettingInfo.PrintPosition ) )
                        {
                            //指定タイトル文字列を改頁時に表示する設定が有効化されている
                            dblWidth += dblTitleHeight;
                        }
                        // When column item names repeat on each page, their height is reserved
                        // again after the break.
                        if( m_cPrintSettingInfo.IsFixColItemName )
                        {
                            dblWidth += dblHeight;
                        }
                        nRowPageCount++;
                    }
                    dblWidth += dblMergin;
                }
            }
            // The height is reset to the data row height, because the head-total loop may have
            // changed dblMergin to the total row height.
            dblMergin = m_nCellHeight * m_nPrintScale / 100;
            // Each row block holds m_unRowSumItemCount rows, and a break records the block and row
            // index of the first row on the new page.
            for( ; unDataNumber < m_unCrossRowCount; unDataNumber++ )
            {
                for( uint j = 0; j < m_unRowSumItemCount; j++ )
                {
                    if( dblPageHeight < dblWidth + dblMergin )
                    {
                        dblWidth = 0;
                        m_RowCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)j ) );
                        // This check for the data rows also considers the subtitle kind, while the
                        // two total-row loops test only the main title.
                        if( m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
                         || m_cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
                         || ( ( CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY == m_cPrintSettingInfo.TitleInfo.TitleKind || CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY == m_cPrintSettingInfo.SubTitleInfo.TitleKind )
                              && m_cPrintSettingInfo.PrintPosition ) )
                        {
                            //指定タイトル文字列を改頁時に表示する設定が有効化されている
                            dblWidth += dblTitleHeight;
                        }
                        if( m_cPrintSettingInfo.IsFixColItemName )
                        {
                            dblWidth += dblHeight;
                        }
                        nRowPageCount++;
                    }
                    dblWidth += dblMergin;
                }
            }
            // The loop condition also requires m_fShowRowSum, and it runs one extra block index,
            // m_unCrossRowCount, for the trailing total rows.
            if( m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR )
            {
                dblMergin = m_nTotalItemCellHeight * m_nPrintScale / 100;
                for( ; m_fShowRowSum && unDataNumber < m_unCrossRowCount + 1; unDataNumber++ )
                {
                    for( uint i = 0; i < ( m_RowTotalSumItemNameList.Count == 0 ? 1 : m_RowTotalSumItemNameList.Count ); i++ )
                    {
                        if( dblPageHeight < dblWidth + dblMergin )
                        {
                            dblWidth = 0;
                            m_RowCountOfPage.Add( new CCrossDataPosition( (int)unDataNumber, (int)i ) );
                            if( m_cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL
                             || ( CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY == m_cPrintSettingInfo.TitleInfo.TitleKind && m_cPrintSettingInfo.PrintPosition ) )
                            {
                                //指定タイトル文字列を改頁時に表示する設定が有効化されている
                                dblWidth += dblTitleHeight;
                            }
                            if( m_cPrintSettingInfo.IsFixColItemName )
                            {
                                dblWidth += dblHeight;
                            }
                            nRowPageCount++;
                        }
                        dblWidth += dblMergin;
                    }
                }
            }

            //印刷ページ数の設定
            m_nColPageCount = nColPageCount;
            m_nRowPageCount = nRowPageCount;
            // The end markers are one past the last block, counting the trailing total block when
            // shown. For example, 10 row blocks with trailing totals give (11,0).
            m_RowCountOfPage.Add( new CCrossDataPosition( (int)( m_unCrossRowCount + ( m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_fShowRowSum ? 1 : 0 ) ), 0 ) );
            m_ColomnCountOfPage.Add( new CCrossDataPosition( (int)( m_unCrossColCount + ( m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_fShowColSum ? 1 : 0 ) ), 0 ) );

            // For export, the chart page comes after all table pages: 2 column pages by 3 row
            // pages use pages 0–5, and the chart is page 6.
            if( CImportHelper.EPrintChartType.PRINT_CHART_TYPE_EXPORT == m_cPrintSettingInfo.PrintChartType_Crosss && m_fIsShowChart )
            {
                m_nChartPage = nColPageCount * nRowPageCount;
            }
            return true;
        }

        /// <summary>
        /// プレビュー出力
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="nPage">現在の処理対象ページ</param>
        /// <returns>true/false</returns>
        public bool DrawPreview( Graphics g, int nPage )
        {
            // Column ranges go into stTargetRange*, and row ranges go into stData*.
            // GetTargetRangeOfPage fills all four from the page number.
            CCrossDataPosition stTargetRangeMax = new CCrossDataPosition();  //表示対象範囲右下
            CCrossDataPosition stTargetRangeMin = new CCrossDataPosition();  //表示対象範囲左上
            CCrossDataPosition stDataMax = new CCrossDataPosition();     //現在データ右下
            CCrossDataPosition stDataMin = new CCrossDataPosition();     //現在データ左上
            // These copies let the finally block restore the fields after the preview shift below.
            int nTmpPageHeaderHeight = m_nHeaderHeight;
            int nTmpPageFooterHeight = m_nFooterHeight;
            int nTmpBlankTop = m_nBlankTop;
            int nTmpBlankBottom = m_nBlankBottom;
            int nTmpBlankLeft = m_nBlankLeft;
            int nTmpBlankRight = m_nBlankRight;

            try
            {
                // The hard margin offsets stay zero in preview, so drawing positions start from
                // the page edge.
                int nHardMarginX = 0;
                int nHardMarginY = 0;
                if( SCPrintCommon.EProcessKind.PRINT == m_cPrintSettingInfo.ProcessKind )
                {   //ヘッダ、フッタ、上下余白、左右余白はフォーム描画側でプリンタのハードマージンの分をさ引いているため
                    //ここで調整しない。
                    nHardMarginX = m_cPrintSettingInfo.HardMarginX;
                    nHardMarginY = m_cPrintSettingInfo.HardMarginY; 
                }
                else
                {   //プレビューでは印刷マージンの座標をページ端からとする
                    // In preview, the header and blanks move by the hard margin. With HardMarginY
                    // 10, a top blank of 50 becomes 40 and a bottom blank of 50 becomes 60.
                    m_nHeaderHeight -= m_cPrintSettingInfo.HardMarginY; 
                    m_nFooterHeight += m_cPrintSettingInfo.HardMarginY;
                    m_nBlankTop     -= m_cPrintSettingInfo.HardMarginY;
                    m_nBlankBottom  += m_cPrintSettingInfo.HardMarginY;
                    m_nBlankLeft    -= m_cPrintSettingInfo.HardMarginX;
                    m_nBlankRight   += m_cPrintSettingInfo.HardMarginX;
                }

                // With no rows and no columns, the zero-data message is centred in the printable
                // area. The early return still passes through the finally block, which restores
                // the margins.
                if (m_unCrossRowCount == 0 && m_unCrossColCount == 0)
                {
                    CDrawCellOfNET tmpZeroCell = new CDrawCellOfNET()
                    {
                        CellText = ERROR_ZERO_DATA
                    };
                    CRectangle tmpZeroRec = new CRectangle();
                    tmpZeroRec.X = m_nBlankLeft;
                    tmpZeroRec.Y = m_nBlankTop;
                    tmpZeroRec.Width = m_nPageWidth - m_nBlankLeft - m_nBlankRight;
                    tmpZeroRec.Height = m_nPageHeight - m_nBlankTop - m_nBlankBottom;
                    tmpZeroCell.Rectangle = tmpZeroRec;
                    tmpZeroCell.Alignment = EAlignment.CENTER;

                    tmpZeroCell.DrawFront( g );

                    return true;
                }

                // The chart page is drawn through the chart manager's cross-chart delegates. The
                // boolean argument marks whether this is the last page.
                if( nPage == m_nChartPage )
                {
                    //クロスのグラフ描画
                    CChartMngrNoWindow ChartMngr = CChartMngrNoWindow.GetInstance( true );

                    CMngrBase.dGetChartSize GetChartSize = ChartMngr.GetCrossChartSize;   //クロスグラフのサイズ
                    CMngrBase.dSetChartSize SetChartSize = ChartMngr.SetCrossChartSize;   //クロスグラフのサイズ
                    CMngrBase.dDrawChart DrawChart_1 = ChartMngr.DrawCrossChart;          //クロスグラフの描画
                    CMngrBase.dSaveChartImageTo SaveChartImageTo = ChartMngr.SaveCrossChartImageTo;
                    return DrawChart( g, nPage, nPage == TotalPageCount - 1, m_nBlankLeft, nHardMarginY, GetChartSize, SetChartSize, DrawChart_1, SaveChartImageTo );
                }

                //指定ページのページ範囲取得
                if( !GetTargetRangeOfPage( nPage, ref stTargetRangeMin, ref stTargetRangeMax, ref stDataMin, ref stDataMax ) )
                {
                    // When the range cannot be obtained, nothing is drawn for the page, yet
                    // success is still reported.
                    return true;
                }

                //印刷マージン描画
                DrawHardMargin( g, nHardMarginX, nHardMarginY );
                //ヘッダ描画
                DrawHeader( g, nPage, ( nPage == TotalPageCount - 1 ), m_nBlankLeft, nHardMarginY, ( m_nHeaderHeight - nHardMarginY ), ( m_nPageWidth - m_nBlankLeft - m_nBlankRight ) );

                // the cell will be drawn
                CDrawCellOfNET tmpCell = new CDrawCellOfNET();
                // The value cell font name comes back as an ANSI pointer. A zero pointer keeps the
                // name of the new cell's own font, and the size is scaled, so 10 points at 80
                // becomes 8.
                IntPtr ptrFont = CImportHelper.CrossGetValuesCellFontName();
                double dFontSize = CImportHelper.CrossGetValuesCellFontSize();
                string s = tmpCell.CellFont.Name;
                if( IntPtr.Zero != ptrFont )
                {
                    s = Marshal.PtrToStringAnsi( ptrFont );
                }
                tmpCell.CellFont = new Font( s, (float)( dFontSize * m_nPrintScale / 100 ) );
                // The single tmpCell is reused for every value cell, so these settings apply to
                // all of them.
                tmpCell.AutoLineFeed = EAutoLineFeed.TRUE;
                tmpCell.Alignment = EAlignment.RIGHT;
                tmpCell.VerticalAlignment = EVerticalAlignment.CENTER;   // 2015.01.30 垂直位置調整 ---ADD

                // 印刷対象列範囲設定
                int nRowNum = stDataMin.ItemNameIndex;  //現在行数
                // Row cursors start at the page's first data position, and column cursors start at
                // the page's first column position.
                int nRowSum = stDataMin.SumItemIndex;  //現在行集計数
                int nColNum = stTargetRangeMin.ItemNameIndex;  //現在列数
                int nColSum = stTargetRangeMin.SumItemIndex;   //現在列集計数

                CRectangle tmpRec = new CRectangle();
                // Every data row uses this scaled height; total rows switch to their own height
                // later.
                tmpRec.Height = m_nCellHeight * m_nPrintScale / 100;
                tmpRec.X = 0;
                tmpRec.Y = m_nBlankTop;
                int nColItemHeight = 0; //クロス列項目高さ
                // The column header is counted on the first row page, or on every page when column
                // names are fixed. Its sum item row is added only when all three counts are
                // positive.
                if( ( stDataMin.ItemNameIndex == 0 && stDataMin.SumItemIndex == 0 )
                    || m_cPrintSettingInfo.IsFixColItemName )
                {
                    nColItemHeight = ( m_nFirstColumnCellHeight + m_nSecondColumnCellHeight + m_nThirdColumnCellHeight
                            + ( ( ( 0 < m_unColSumItemCount ) && ( 0 < m_ColumnTotalSumItemNameList.Count ) && ( 0 < m_ColumnSumItemNameList.Count ) ) ? m_nSumItemCellHeight : 0 ) ) * m_nPrintScale / 100;
                }
                // The row name width is computed as in PageAnalysis. bIsFixRet records whether the
                // row names will be drawn on this page.
                int nRowItemWidth = 0;  //クロス行項目高さ
                bool bIsFixRet = false;
                if( ( stTargetRangeMin.ItemNameIndex == 0 && stTargetRangeMin.SumItemIndex == 0 )
                    || m_cPrintSettingInfo.IsFixRowItemName )
                {
                    bIsFixRet = true;
                    foreach( int nWidth in m_RowWidthList )
                    {
                        nRowItemWidth += nWidth * m_nPrintScale / 100;
                    }
                    if( m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
                     || m_ePatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT )
                    {
                        nRowItemWidth = m_RowWidthList[0] * m_nPrintScale / 100;
                        if( m_bfRowDrawSumItem )
                        {
                            nRowItemWidth += m_RowWidthList[1] * m_nPrintScale / 100;
                        }
                    }
                }
                // DrawTitle returns the height it used. The two flags tell it whether this is the
                // first row page and whether it is the first column page.
                int nPageHeight = DrawTitle( g, ( stDataMin.ItemNameIndex == 0 && stDataMin.SumItemIndex == 0 ), ( stTargetRangeMin.ItemNameIndex == 0 && stTargetRangeMin.SumItemIndex == 0 ) );   // 印刷ページの高さ

                // a colum item will be drawn
                int nAddOffsetX = 0;
                // nColMax is the flat index of the page's first column. With block 2, sum item 1
                // and 3 sum items per block, it is 7.
                int nColMax = stTargetRangeMin.ItemNameIndex * (int)m_unColSumItemCount + stTargetRangeMin.SumItemIndex;
                // For horizontal centring, the column widths from the page's first to last
                // position are summed. The walk moves to the next block once the sum index reaches
                // the block's name count, which is the total names count at block
                // m_unCrossColCount.
                if( m_cPrintSettingInfo.CenteringH )
                {
                    int nWidth = 0;
                    CCrossDataPosition stTmpData = new CCrossDataPosition();
                    stTmpData.ItemNameIndex = stTargetRangeMin.ItemNameIndex;
                    stTmpData.SumItemIndex = stTargetRangeMin.SumItemIndex;
                    int nCnt = 0;
                    while( stTmpData.ItemNameIndex < stTargetRangeMax.ItemNameIndex ||
                        ( ( stTmpData.ItemNameIndex == stTargetRangeMax.ItemNameIndex ) && stTmpData.SumItemIndex < stTargetRangeMax.SumItemIndex ) )
                    {
                        nWidth += m_ColumnWidthList[nColMax + nCnt] * m_nPrintScale / 100;

                        stTmpData.SumItemIndex++;

                        int nSumCount = 0;
                        if( stTmpData.ItemNameIndex == m_unCrossColCount )
                        {
                            nSumCount = m_ColumnTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nSumCount = m_ColumnSumItemNameList.Count;
                        }
                        if( nSumCount <= stTmpData.SumItemIndex )
                        {
                            stTmpData.ItemNameIndex++;
                            stTmpData.SumItemIndex = 0;
                        }
                        nCnt++;
                    }
                    // Half of the leftover width is used as an offset. For example, 900 printable
                    // minus 100 of row names and 600 of columns gives 100.
                    nAddOffsetX = ( m_nPageWidth - m_nBlankLeft - m_nBlankRight - nRowItemWidth - nWidth ) / 2;
                }
                int nVerticalCentering = 0;
                // The field is cleared for each page, so a centring value from an earlier page
                // cannot reach DrawSpacingAdditionalLine.
                m_nVerticalCentering = 0;
                // The row walk mirrors the column walk, adding one scaled data row height per
                // position. The leftover after the column header, title and rows is halved.
                if( m_cPrintSettingInfo.CenteringV )
                {
                    int nHeight = 0;
                    CCrossDataPosition stTmpData = new CCrossDataPosition();
                    stTmpData.ItemNameIndex = stDataMin.ItemNameIndex;
                    stTmpData.SumItemIndex = stDataMin.SumItemIndex;
                    int nCnt = 0;
                    while( stTmpData.ItemNameIndex < stDataMax.ItemNameIndex ||
                        ( ( stTmpData.ItemNameIndex == stDataMax.ItemNameIndex ) && stTmpData.SumItemIndex < stDataMax.SumItemIndex ) )
                    {
                        nHeight += m_nCellHeight * m_nPrintScale / 100;

                        stTmpData.SumItemIndex++;

                        int nSumCount = 0;
                        if( stTmpData.ItemNameIndex == m_unCrossRowCount )
                        {
                            nSumCount = m_RowTotalSumItemNameList.Count;
                        }
                        else
                        {
                            nSumCount = m_RowSumItemNameList.Count;
                        }
                        if( nSumCount <= stTmpData.SumItemIndex )
                        {
                            stTmpData.ItemNameIndex++;
                            stTmpData.SumItemIndex = 0;
                        }
                        nCnt++;
                    }
                    nVerticalCentering = ( m_nPageHeight - m_nBlankTop - m_nBlankBottom - nColItemHeight - nPageHeight - nHeight ) / 2;
                    m_nVerticalCentering = nVerticalCentering;
                }
                // Row names sit below the title and column header, shifted by any centring
                // offsets.
                if( bIsFixRet )
                {
                    DrawRowItemName( g, m_nBlankLeft + nAddOffsetX, tmpRec.Y + nPageHeight + nColItemHeight + nVerticalCentering, stDataMin, stDataMax ); //描画 
                }
                // The column header is drawn to the right of the row name block on the first row
                // page or when column names are fixed.
                if( ( stDataMin.ItemNameIndex == 0 && stDataMin.SumItemIndex == 0 )
                    || m_cPrintSettingInfo.IsFixColItemName )
                {
                    DrawColumnItemName( g, m_nBlankLeft + nRowItemWidth + nAddOffsetX, tmpRec.Y + nPageHeight + nVerticalCentering, stTargetRangeMin, stTargetRangeMax );  //描画
                }
                // When both headers are present, the top-left corner where they meet is filled
                // with a background-only cell.
                if( 0 < nColItemHeight && 0 < nRowItemWidth )
                {
                    //指定列項目名表示⇔指定行項目名表示 左上項目名セルを背景描画する
                    CDrawCellOfNET tmpCellBack = new CDrawCellOfNET();
                    tmpCellBack.SetDefault();
                    tmpCellBack.Rectangle.X = m_nBlankLeft + nAddOffsetX;
                    tmpCellBack.Rectangle.Y = tmpRec.Y + nPageHeight + nVerticalCentering;
                    tmpCellBack.Rectangle.Width = nRowItemWidth;
                    tmpCellBack.Rectangle.Height = nColItemHeight;
                    tmpCellBack.DrawBack( g );
                }

                // nTmpNum is reset on each row and counts the cells drawn. The value left after
                // the last row is passed to the line routines at the end.
                int nTmpNum = 0;  //項目数カウンタ
                // nExtraWidth is the x where data columns begin: left blank plus row names plus
                // the centring offset.
                int nExtraWidth = m_nBlankLeft + nRowItemWidth + nAddOffsetX;
                tmpRec.Y += nPageHeight + nColItemHeight + nVerticalCentering;
                // When total rows sit at the head and this page has the first row block, data rows
                // are pushed down to leave room for the totals drawn afterwards at the top.
                if( m_fShowRowSum && m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && stDataMin.ItemNameIndex == 0 )
                {//印刷データ　下の総合計
                    for( uint i = 0; i < ( m_RowTotalSumItemNameList.Count == 0 ? 1 : m_RowTotalSumItemNameList.Count ); i++ )
                    {
                        // Space is reserved for at least one total row, matching the reservation
                        // in PageAnalysis.
                        tmpRec.Y += m_nTotalItemCellHeight * m_nPrintScale / 100;
                    }
                }
                // When column totals sit at the head, nColumnTotalSumCount shifts data column
                // indices past them in m_ColumnWidthList.
                int nColumnTotalSumCount = 0;
                // The outer row loop stops before m_unCrossRowCount, so any trailing total block
                // is drawn later by the total-row pass.
                while( nRowNum <= stDataMax.ItemNameIndex && nRowNum < m_unCrossRowCount )
                {
                    //クロスデータ行項目
                    while( nRowNum < stDataMax.ItemNameIndex && nRowSum < m_unRowSumItemCount ||
                        ( nRowNum == stDataMax.ItemNameIndex && nRowSum < stDataMax.SumItemIndex ) )
                    {
                        // Each row starts again at the left edge of the data area.
                        tmpRec.X = nExtraWidth;
                        // With head column totals on the first column page, x skips their widths
                        // so data is drawn to their right. Index 0 is always skipped, even when no
                        // total names exist.
                        if( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && stTargetRangeMin.ItemNameIndex == 0 ) //印刷データ　左の横計を指定
                        {//印刷データ　左の横計
                            nColumnTotalSumCount = (int)m_unColTotalSumItemCount;
                            tmpRec.X += m_ColumnWidthList[0] * m_nPrintScale / 100;
                            for( int i = 1; i < m_ColumnTotalSumItemNameList.Count; i++ )
                            {
                                tmpRec.X += m_ColumnWidthList[i] * m_nPrintScale / 100;
                            }
                        }
                        nTmpNum = 0;
                        //クロスデータ列様式描画
                        while( nColNum <= stTargetRangeMax.ItemNameIndex && nColNum < m_unCrossColCount )
                        {
                            while( nColNum < stTargetRangeMax.ItemNameIndex && nColSum < m_unColSumItemCount ||
                                ( nColNum == stTargetRangeMax.ItemNameIndex && nColSum < stTargetRangeMax.SumItemIndex ) )
                            {
                                // The width index includes the head-total offset, so data cells
                                // read widths past the total columns.
                                tmpRec.Width = m_ColumnWidthList[nColumnTotalSumCount + nColNum * (int)m_unColSumItemCount + nColSum] * m_nPrintScale / 100;
                                DrawSumValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum );  //列様式描画
                                tmpRec.X += tmpRec.Width;
                                nTmpNum++;
                                nColSum++;
                            }
                            // After a block ends, the next block starts again at its first sum
                            // item.
                            nColSum = 0;
                            nColNum++;
                        }
                        // Column totals are drawn after the data when they come at the end and
                        // this page reaches the extra block, or at the start of the first column
                        // page when they are at the head.
                        if( ( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && nColNum <= stTargetRangeMax.ItemNameIndex && nColNum == m_unCrossColCount )
                            || ( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && stTargetRangeMin.ItemNameIndex == 0 ) )
                        {
                            // With totals at the end, the column cursor continues into the extra
                            // block. There the sum index runs up to m_unColTotalSumItemCount, not
                            // m_unColSumItemCount.
                            if( m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR )
                            {
                                while( nColNum <= stTargetRangeMax.ItemNameIndex )
                                {
                                    while( nColNum < stTargetRangeMax.ItemNameIndex && nColSum < m_unColTotalSumItemCount ||
                                        ( nColNum == stTargetRangeMax.ItemNameIndex && nColSum < stTargetRangeMax.SumItemIndex ) )
                                    {
                                        tmpRec.Width = m_ColumnWidthList[nColNum * (int)m_unColSumItemCount + nColSum] * m_nPrintScale / 100;
                                        DrawColumnTotalValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum );  //列総合計
                                        tmpRec.X += tmpRec.Width;
                                        nTmpNum++;
                                        nColSum++;
                                    }
                                    nColSum = 0;
                                    nColNum++;
                                }
                            }
                            else
                            {
                                // With totals at the head, x returns to the data start, and at
                                // least one total cell is drawn into the space skipped earlier.
                                tmpRec.X = nExtraWidth;
                                for( int i = 0; i < ( m_ColumnTotalSumItemNameList.Count == 0 ? 1 : m_ColumnTotalSumItemNameList.Count ); i++ )
                                {
                                    tmpRec.Width = m_ColumnWidthList[nColSum + i] * m_nPrintScale / 100;
                                    DrawColumnTotalValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum + i );  //列総合計
                                    tmpRec.X += tmpRec.Width;
                                    nTmpNum++;
                                }
                            }
                        }
                        // After each row, y moves down one row, and the column cursors go back to
                        // the page's first column position.
                        tmpRec.Y += tmpRec.Height;
                        nColNum = stTargetRangeMin.ItemNameIndex;
                        nColSum = stTargetRangeMin.SumItemIndex;
                        nRowSum++;
                    }
                    nRowSum = 0;
                    nRowNum++;
                }
                // The offset is cleared before the total-row pass and is set again there only when
                // head column totals apply.
                nColumnTotalSumCount = 0;
                // Total rows are drawn last; when placed at the head they go back up into the space
                // kept above the data.
                if( m_fShowRowSum )
                {
                    tmpRec.Height = m_nTotalItemCellHeight * m_nPrintScale / 100;
                    // Head totals rewind the row cursors and move y back to the top of the data
                    // area, into the space reserved earlier.
                    if( m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP )
                    {
                        nRowSum = stDataMin.SumItemIndex;
                        nRowNum = stDataMin.ItemNameIndex;
                        tmpRec.Y = m_nBlankTop + nPageHeight + nColItemHeight + nVerticalCentering;  //列項目名の高さを加算
                    }
                    // For totals at the end, nRowNum continues from where the data loop stopped,
                    // which is m_unCrossRowCount when the page reached the last block.
                    while( nRowNum < stDataMax.ItemNameIndex && nRowSum < m_unRowTotalSumItemCount ||
                        ( nRowNum == stDataMax.ItemNameIndex && nRowSum < stDataMax.SumItemIndex ) )
                    {
                        tmpRec.X = nExtraWidth;
                        // A pass through this loop draws a row only in these two cases. Otherwise
                        // it just advances nRowSum, and y does not move.
                        if( ( m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && stDataMin.ItemNameIndex == 0 ) //印刷データ
                         || ( m_eRowTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossRowCount == nRowNum ) )
                        {
                            // Grand totals for head column totals are drawn first, at the left.
                            // The column cursors are then set to 0 before the row totals.
                            if( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP && stTargetRangeMin.ItemNameIndex == 0 )
                            {
                                nColumnTotalSumCount = (int)m_unColTotalSumItemCount;
                                while( nColNum < stTargetRangeMax.ItemNameIndex )
                                {
                                    while( nColNum < stTargetRangeMax.ItemNameIndex && nColSum < m_unColTotalSumItemCount ||
                                        ( nColNum == stTargetRangeMax.ItemNameIndex && nColSum < stTargetRangeMax.SumItemIndex ) )
                                    {
                                        tmpRec.Width = m_ColumnWidthList[nColNum * (int)m_unColSumItemCount + nColSum] * m_nPrintScale / 100;
                                        DrawAllTotalValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum );  //左下の全計
                                        tmpRec.X += tmpRec.Width;
                                        nColSum++;
                                    }
                                    nColNum++;
                                }
                                nColSum = 0;
                                nColNum = 0;
                            }
                            // Row totals are drawn under each data column of this page, using the
                            // same offset width index as the data cells.
                            while( nColNum <= stTargetRangeMax.ItemNameIndex && nColNum < m_unCrossColCount )
                            {
                                while( nColNum < stTargetRangeMax.ItemNameIndex && nColSum < m_unColSumItemCount ||
                                    ( nColNum == stTargetRangeMax.ItemNameIndex && nColSum < stTargetRangeMax.SumItemIndex ) )
                                {
                                    tmpRec.Width = m_ColumnWidthList[nColumnTotalSumCount + nColNum * (int)m_unColSumItemCount + nColSum] * m_nPrintScale / 100;
                                    DrawRowTotalValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum );  //横計
                                    tmpRec.X += tmpRec.Width;
                                    nColSum++;
                                }
                                nColSum = 0;
                                nColNum++;
                            }
                            // Trailing column totals get grand total cells at the right when the
                            // column cursor has reached the extra block.
                            if( m_fShowColSum && m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR && m_unCrossColCount == nColNum )
                            {
                                while( nColNum <= stTargetRangeMax.ItemNameIndex )
                                {
                                    while( nColNum < stTargetRangeMax.ItemNameIndex && nColSum < m_unColTotalSumItemCount ||
                                        ( nColNum == stTargetRangeMax.ItemNameIndex && nColSum < stTargetRangeMax.SumItemIndex ) )
                                    {
                                        tmpRec.Width = m_ColumnWidthList[nColNum * (int)m_unColSumItemCount + nColSum] * m_nPrintScale / 100;
                                        DrawAllTotalValueString( g, tmpCell, tmpRec, nRowNum, nRowSum, nColNum, nColSum );  //右下の全計
                                        tmpRec.X += tmpRec.Width;
                                        nColSum++;
                                    }
                                    nColNum++;
                                }
                            }
                            // y and the column cursors move only after a drawn total row.
                            tmpRec.Y += tmpRec.Height;
                            nColNum = stTargetRangeMin.ItemNameIndex;
                            nColSum = stTargetRangeMin.SumItemIndex;
                        }
                        nRowSum++;
                    }
                    nRowSum = 0;
                }

                // The footer is placed at the bottom of the page, with its height reduced by the
                // hard margin offset, which is zero in preview.
                DrawFooter( g, nPage, m_nBlankLeft, m_nPageHeight - m_nFooterHeight, ( m_nFooterHeight - nHardMarginY ), ( m_nPageWidth - m_nBlankLeft - m_nBlankRight ) );

                //＊＊＊　枠削除　＊＊＊//
                DrawBlankLine(g, bIsFixRet, m_nBlankLeft + nAddOffsetX, nColMax, nTmpNum);
                // The line routines receive the first column index and the last row's cell count.
                // The top position includes the vertical centring offset stored above.
                DrawSpacingAdditionalLine(g, nPage, m_nBlankTop + m_nVerticalCentering, nColMax, nTmpNum);
            }//try
            finally
            {
                // The fields are restored only in preview, since only preview shifted them.
                // Because this runs in finally, the zero-data and chart returns also restore them.
                if(SCPrintCommon.EProcessKind.PRINT != m_cPrintSettingInfo.ProcessKind)
                {
                    m_nHeaderHeight = nTmpPageHeaderHeight;
                    m_nFooterHeight = nTmpPageFooterHeight;
                    m_nBlankTop = nTmpBlankTop;
                    m_nBlankBottom = nTmpBlankBottom;
                    m_nBlankLeft = nTmpBlankLeft;
                    m_nBlankRight = nTmpBlankRight;
                }                
            }
            // Success is reported once the page is drawn; exceptions are not caught here and pass
            // to the caller after the finally block.
            return true;
        }
        #endregion 出力
    }
}
