/*
 * Computes print-layout state for a cross-tab page. Cell styles for column-heading and sum-item
 * cells are read from display-form settings through CImportHelper, and their fonts are scaled by
 * m_nPrintScale. SetPrintPageCount binary-searches for the largest print scale whose page counts
 * from PageAnalysis fit the requested row and column page counts. AdjustWidth either restores
 * default widths or measures heading names and value strings with a GDI+ Graphics. The measuring
 * steps run in a fixed order: the row sum-item name width comes first because it sets the width
 * limit for every later cell. The measured widths are then written into
 * CrossColumnWidthMngr.WidthList, with the total columns placed before or after the data columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/************************************************************************************************/
/* クラス名     ：CDrawCrossMngr                                                                 */
/*----------------------------------------------------------------------------------------------*/
/* 概  要        ：印刷描画情報計算クラス                                                         */
/*               ：CrossTabの印刷イメージに必要なヘッダー～フッターの項目数/幅などをFullSetする   */
/************************************************************************************************/
namespace DRAVAVEX.DorriNia
{
    public partial class CDrawCrossMngr : CMngrBase
    {
        /// <summary>
        /// 列方向項目描画セル作成
        /// </summary>
        private void CreateColumnItemDrawCell()
        {
            //列方向項目背景色の設定
            int nBackColor = CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            // Color.FromArgb(int) takes the whole 32-bit ARGB value, so the alpha channel comes
            // from the high byte of the int returned by the native setting.
            m_ColumnItemBackColor = Color.FromArgb(nBackColor);
            // The total heading colour is derived from the base heading colour, so it changes
            // whenever the configured background changes.
            m_TotalColumnItemBackColor = CCommon.GetTotalColor(m_ColumnItemBackColor);//列見出し合計用背景色

            // Text colours are picked from their backgrounds rather than read from settings, so
            // normal and total headings each stay readable on their own fill.
            m_ColumnItemTextColor = CCommon.ColorFromBackColor(m_ColumnItemBackColor, true);
            m_TotalColumnItemTextColor = CCommon.ColorFromBackColor(m_TotalColumnItemBackColor, true);

            // The NET and HOS cells are two drawing paths that receive identical settings below.
            // Any new setting must be applied to both, or the two outputs will differ.
            m_cColumnItemOfNet = new CDrawCellOfNET();
            m_cColumnItemOfHos = new CDrawCellOfHOS();

            // The second and third heading levels are each one grade up from the level before, so
            // the third colour is two steps from the configured one.
            m_ColumnItemBackColor_2ndItem = CCommon.GetGradeUpperColor(m_ColumnItemBackColor);
            m_ColumnItemBackColor_3rdItem = CCommon.GetGradeUpperColor(m_ColumnItemBackColor_2ndItem);

            //フォント名を設定
            IntPtr ptrFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            string strFontName;
            // A null pointer from the native call means no font name is set. In that case the name
            // of the default font of a freshly built NET cell is kept.
            if (ptrFontName == IntPtr.Zero)
            {
                strFontName = m_cColumnItemOfNet.CellFont.Name;
            }
            else
            {
                // The native string is read as ANSI, so a name in another encoding would not
                // survive this conversion.
                strFontName = Marshal.PtrToStringAnsi(ptrFontName);
            }

            //フォントサイズを設定
            double dfFontSize = CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);//拡縮率適応前

            //フォントとサイズを設定反映
            m_cColumnItemOfNet.CellFont = new Font(strFontName, (float)(dfFontSize * m_nPrintScale / 100));
            // The font size is scaled by the print scale as a percentage. For example, 10 pt at
            // scale 150 gives 10 * 150 / 100 = 15 pt. m_nPrintScale must already be set, because a
            // zero scale gives a zero size, which the Font constructor rejects.
            m_cColumnItemOfHos.CellFont = new Font(strFontName, (float)(dfFontSize * m_nPrintScale / 100));

            //左右位置を設定
            CImportHelper.EHorizontalAlign eHPos = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            // Any alignment value not listed falls back to LEFT for both cells.
            switch (eHPos)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    m_cColumnItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cColumnItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    m_cColumnItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    m_cColumnItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    m_cColumnItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    m_cColumnItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    m_cColumnItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cColumnItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }

            //上下位置を設定
            CImportHelper.EVirticalAlign eVPos = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            // Any vertical value not listed falls back to CENTER, unlike the horizontal default.
            switch (eVPos)
            {
                case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
                    m_cColumnItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    m_cColumnItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
                    m_cColumnItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cColumnItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
                    m_cColumnItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    m_cColumnItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    break;
                default:
                    m_cColumnItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cColumnItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
            }

            //文字列の折返し
            if (CImportHelper.CrossGetDispFormStringTurn(CImportHelper.EKindDispForm.HSM_KDF_COLITEM) == true)
            {
                // Wrapping is only ever switched on here. When the setting is off, the cells keep
                // whatever their constructors chose.
                m_cColumnItemOfNet.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
                m_cColumnItemOfHos.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
            }

            //文字列の縮小
            if (CImportHelper.CrossGetDispFormStringReduce(CImportHelper.EKindDispForm.HSM_KDF_COLITEM) == true)
            {
                // Shrink-to-fit is likewise only switched on, never explicitly off.
                m_cColumnItemOfNet.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
                m_cColumnItemOfHos.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
            }
        }

        /// <summary>
        /// 集計項目描画セル作成
        /// </summary>
        private void CreateSumItemDrawCell()
        {
            //集計項目背景色の設定
            int nBackColor = CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            // Same colour derivation as the column headings, but no second- or third-level colours
            // are made for sum items.
            m_SumItemBackColor = Color.FromArgb(nBackColor);
            m_SumItemTextColor = CCommon.ColorFromBackColor(m_SumItemBackColor, true);
            m_TotalSumItemBackColor = CCommon.GetTotalColor(m_SumItemBackColor);
            m_TotalSumItemTextColor = CCommon.ColorFromBackColor(m_TotalSumItemBackColor, true);

            m_cSumItemOfNet = new CDrawCellOfNET();
            m_cSumItemOfHos = new CDrawCellOfHOS();

            //フォント名を設定
            IntPtr ptrFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            string strFontName;
            if (ptrFontName == IntPtr.Zero)
            {
                // A null native name falls back to the default font name of the new NET sum cell.
                strFontName = m_cSumItemOfNet.CellFont.Name;
            }
            else
            {
                strFontName = Marshal.PtrToStringAnsi(ptrFontName);
            }

            //フォントサイズを設定
            double dfFontSize = CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);//拡縮率適応前

            //フォントとサイズを設定反映
            m_cSumItemOfNet.CellFont = new Font(strFontName, (float)(dfFontSize * m_nPrintScale / 100));
            // The sum-item font uses the same percentage scaling as the column headings, so it
            // also needs m_nPrintScale set beforehand.
            m_cSumItemOfHos.CellFont = new Font(strFontName, (float)(dfFontSize * m_nPrintScale / 100));

            //左右位置を設定
            CImportHelper.EHorizontalAlign eHPos = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            // Unknown horizontal values default to LEFT.
            switch (eHPos)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    m_cSumItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cSumItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    m_cSumItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    m_cSumItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.CENTER;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    m_cSumItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    m_cSumItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.RIGHT;
                    break;
                default:
                    m_cSumItemOfNet.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    m_cSumItemOfHos.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
                    break;
            }

            //上下位置を設定
            CImportHelper.EVirticalAlign eVPos = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            // Unknown vertical values default to CENTER.
            switch (eVPos)
            {
                case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP:
                    m_cSumItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    m_cSumItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER:
                    m_cSumItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cSumItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
                case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM:
                    m_cSumItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    m_cSumItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.BOTTOM;
                    break;
                default:
                    m_cSumItemOfNet.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    m_cSumItemOfHos.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.CENTER;
                    break;
            }

            //文字列の折返し
            if (CImportHelper.CrossGetDispFormStringTurn(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM) == true)
            {
                // Wrapping is only switched on, never explicitly off.
                m_cSumItemOfNet.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
                m_cSumItemOfHos.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.TRUE;
            }

            //文字列の縮小
            if (CImportHelper.CrossGetDispFormStringReduce(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM) == true)
            {
                // Shrinking is only switched on, never explicitly off.
                m_cSumItemOfNet.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
                m_cSumItemOfHos.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.TRUE;
            }
        }

        /// <summary>
        /// 印刷拡縮率から用紙設定に収まるかの判断
        /// </summary>
        /// <param name="nRowPageCount"></param>
        /// <param name="nColPageCount"></param>
        /// <param name="nPrintScale"></param>
        /// <param name="nAdjustRowPageCount"></param>
        /// <param name="nAdjustColPageCount"></param>
        /// <returns></returns>
        public bool SetPrintPageCount(Int32 nRowPageCount, Int32 nColPageCount,
                                                 out Int32 nPrintScale, out Int32 nAdjustRowPageCount, out Int32 nAdjustColPageCount)
        {
            Boolean fRet = false;

            // When the page fits at the configured scale, the requested counts are returned
            // unchanged as the adjusted counts.
            nAdjustRowPageCount = nRowPageCount;
            nAdjustColPageCount = nColPageCount;
            // A scale under 100 is raised to 100 and written back into the settings, so the change
            // outlasts this call.
            if (100 > m_cPrintSettingInfo.PrintScale)
            {
                m_cPrintSettingInfo.PrintScale = 100;   //拡縮率が100%未満の時は100%に変更する。
            }
            nPrintScale = m_cPrintSettingInfo.PrintScale;
            // Each check below reads m_nColPageCount, m_nRowPageCount and TotalPageCount as left
            // by the latest PageAnalysis call, so every analysis must run right before its check.
            PageAnalysis(nPrintScale);
            // The layout fits when both directions need no more pages than requested and
            // TotalPageCount covers rows times columns.
            if (nColPageCount >= m_nColPageCount && nRowPageCount >= m_nRowPageCount && TotalPageCount >= m_nRowPageCount * m_nColPageCount)
            {
                return true;     //自動調整
            }
            else
            {
                // 25 is the smallest scale tried. If the layout does not fit even at 25, no scale
                // can help and the method reports the page counts it needs.
                nPrintScale = 25;
                PageAnalysis(nPrintScale);
                if (nColPageCount < m_nColPageCount || nRowPageCount < m_nRowPageCount || TotalPageCount < m_nRowPageCount * m_nColPageCount)
                {
                    nAdjustRowPageCount = m_nRowPageCount;
                    nAdjustColPageCount = m_nColPageCount;
                    // When TotalPageCount differs from ViewPageCount, one extra row page is added
                    // to the reported count.
                    if (TotalPageCount != ViewPageCount)
                    {
                        nAdjustRowPageCount += 1;
                    }
                    return false;
                }
                else
                {
                    // This is a binary search with the invariant that nMinPrintScale fits and
                    // nMaxPrintScale does not. Starting from 25 and 100, the first probe is (100 +
                    // 25) / 2 = 62. If 62 fits, the next probe is (100 + 62) / 2 = 81, and so on.
                    int nMaxPrintScale = m_cPrintSettingInfo.PrintScale;
                    int nMinPrintScale = 25;
                    nPrintScale = (nMaxPrintScale + nMinPrintScale) / 2;
                    while (true)
                    {
                        PageAnalysis(nPrintScale);
                        if (nColPageCount >= m_nColPageCount && nRowPageCount >= m_nRowPageCount && TotalPageCount >= m_nRowPageCount * m_nColPageCount)
                        {//収まる場合
                            nMinPrintScale = nPrintScale;
                        }
                        else
                        {//収まらない場合
                            nMaxPrintScale = nPrintScale;
                        }
                        // The search stops when the two bounds are adjacent. Because the
                        // configured scale is at least 100, the first gap is at least 75 and the
                        // loop always reaches this point.
                        if (nMaxPrintScale - nMinPrintScale == 1)
                        {//拡縮率が確定した場合
                            // The result is the largest probed scale that fitted. The page counts
                            // held by the object still come from the last probe, which may have
                            // been the failing bound.
                            nPrintScale = nMinPrintScale;
                            fRet = true;
                            break;
                        }

                        nPrintScale = (nMaxPrintScale + nMinPrintScale) / 2;
                    }
                    return fRet;
                }
            }
        }

        /// <summary>
        /// 印刷拡縮率から用紙設定に収まるかの判断
        /// </summary>
        /// <param name="nPrintScale"></param>
        public void Initial(Int32 nPrintScale)
        {
            // The scale is stored before InitCrossInfo runs, so anything that method builds from
            // m_nPrintScale, such as scaled cell fonts, sees the new value.
            m_nPrintScale = nPrintScale;
            InitCrossInfo();
            return;
        }


        #region 自動調整

        /// <summary>
        /// Returns the pixel width left over once the row header columns and the sum-item name
        /// column are taken from the print area. The result becomes the width cap for every column
        /// cell.
        /// </summary>
        private Int32 _adjustWidthAutoForRowSumItem(Graphics objGrph, Int32 npxPrintAreaWidth)
        {
            Int32 npxWidthRest = npxPrintAreaWidth;
            Int32 npxMaxWidth = 0;
            Size size;
            // Names are measured at the unscaled configured size. The printed fonts carry the
            // print scale, but these measurements do not.
            double dfSmFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            if (true == m_bfRowDrawSumItem)
            {
                // 115 pixels are held back before the name width is capped, so the name column
                // cannot take the whole row.
                npxWidthRest -= 115;
                Font font = new Font(m_cSumItemOfNet.CellFont.Name, (float)dfSmFontSize);

                try
                {
                    // Tracks the widest rounded-up width among the row sum-item names.
                    foreach (string strName in m_RowSumItemNameList)
                    {
                        size = Size.Ceiling(objGrph.MeasureString(strName, font));
                        if (npxMaxWidth < size.Width)
                        {
                            npxMaxWidth = size.Width;
                        }

                    }

                    // Total-row names count toward the widest name only when the row total is
                    // shown.
                    if (m_fShowRowSum)
                    {//合計行
                        foreach (string strName in m_RowTotalSumItemNameList)
                        {
                            size = Size.Ceiling(objGrph.MeasureString(strName, font));
                            if (npxMaxWidth < size.Width)
                            {
                                npxMaxWidth = size.Width;
                            }
                        }
                    }

                    // The name width is capped at the remaining width, then padded by 15.
                    if (npxWidthRest < npxMaxWidth)
                    {
                        npxMaxWidth = npxWidthRest;
                    }
                    npxMaxWidth += 15;

                    //集計項目の名称列幅をセット
                    Int32 n = m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count - 1;
                    // The last SumItemWidth entry gets another 15, so the stored width is the
                    // measured width plus 30. For example, an 80 px name is stored as 110, while
                    // only 95 is subtracted below. The list must not be empty.
                    m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[n] = npxMaxWidth + 15;

                }
                finally
                {
                    // The measuring font is disposed even if measurement throws.
                    if (font != null) ((IDisposable)font).Dispose();
                }
            }

            // The remaining width is recomputed from the full area. For example, an area of 1000,
            // row widths 200 and 150, and a padded name of 95 leave 555. When the sum-item column
            // is not drawn, npxMaxWidth is 0 and only the row widths are subtracted.
            npxWidthRest = npxPrintAreaWidth;
            foreach (Int32 w in m_cPrintSettingInfo.CrossRowWidthMngr.WidthList)
            {
                npxWidthRest -= w;
            }
            npxWidthRest -= npxMaxWidth;
            return npxWidthRest;
        }

        /// <summary>
        /// Widens a run of cnElems cells starting at ndxStart until their combined width reaches
        /// nExrtraWidth, usually the width of the heading above them. The run is never narrowed.
        /// </summary>
        private void _prorateExtraWidth(Int32 nExrtraWidth, List<Int32> lstCellWidth, Int32 ndxStart, Int32 cnElems)
        {
            // The combined width counts 15 px for each gap between cells. For example, cells of
            // 40, 50 and 30 total 40 + 15 + 50 + 15 + 30 = 150.
            Int32 nSumWidth = lstCellWidth[ndxStart];
            if (cnElems > 0)
            {
                for (Int32 i = 1; i < cnElems; i++)
                {
                    nSumWidth += lstCellWidth[ndxStart + i];
                    nSumWidth += 15;
                }
            }

            if (nSumWidth < nExrtraWidth)
            {
                if (1 == cnElems)
                {
                    // A single cell simply takes the target width.
                    lstCellWidth[ndxStart] = nExrtraWidth;
                }
                else
                {
                    // The shortfall is split into equal parts, and the last cell takes the
                    // remainder. For example, a target of 200 against 150 gives a shortfall of 50
                    // and parts of 16, so the cells become 56, 66 and 48, which sum back to 200
                    // with the gaps.
                    Int32 nAmountWidthExtra = nExrtraWidth - nSumWidth;
                    Int32 nAmountWidthEachExtra = nAmountWidthExtra / cnElems;
                    // A part of at least 1 keeps the loop moving when the shortfall is smaller
                    // than the cell count. A shortfall of 2 over 3 cells adds 1 to each of the
                    // first two cells.
                    nAmountWidthEachExtra = nAmountWidthEachExtra == 0 ? 1 : nAmountWidthEachExtra;
                    Int32 i = 0;
                    for (; i < cnElems - 1 && nAmountWidthExtra >= nAmountWidthEachExtra; i++)
                    {
                        lstCellWidth[ndxStart + i] += nAmountWidthEachExtra;
                        nAmountWidthExtra -= nAmountWidthEachExtra;
                    }
                    if (nAmountWidthExtra > 0)
                    {
                        lstCellWidth[ndxStart + i] += nAmountWidthExtra;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one width per data cell, in column-major order. There are m_unCrossColCount
        /// groups, each with m_unColSumItemCount sum-item cells, or one cell per column when there
        /// are no sum-item names. Each width starts as the sum-item name width and is widened to
        /// fit the column heading.
        /// </summary>
        private List<Int32> _adjustWidthAutoForColItem(Graphics objGrph, Int32 nWidthLimit)
        {
            Size size;
            Int32 cnOneRowElems = 1;
            double dfFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            double dfSumFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
            List<Int32> lstCellWidth = new List<Int32>();
            if (m_ColumnSumItemNameList.Count != 0)
            {
                List<Int32> lstSumItemNameWidth = new List<Int32>();
                using (Font font = new Font(m_cSumItemOfNet.CellFont.Name, (float)dfSumFontSize))
                {
                    foreach (string strName in m_ColumnSumItemNameList)
                    {
                        size = Size.Ceiling(objGrph.MeasureString(strName, font));
                        // Each name width is capped at nWidthLimit.
                        if (size.Width < nWidthLimit)
                        {
                            lstSumItemNameWidth.Add(size.Width);
                        }
                        else
                        {
                            lstSumItemNameWidth.Add(nWidthLimit);
                        }
                    }
                }

                // Every column repeats the same sum-item name widths. lstSumItemNameWidth must
                // therefore have at least m_unColSumItemCount entries.
                for (int i = 0; i < m_unCrossColCount; i++)
                {
                    for (int j = 0; j < m_unColSumItemCount; j++)
                    {
                        lstCellWidth.Add(lstSumItemNameWidth[j]);
                    }
                }
                cnOneRowElems = (Int32)m_unColSumItemCount;
            }
            else
            {
                // Without sum-item names, each column starts at width 0 with a group size of 1, so
                // its heading alone decides the width.
                for (int i = 0; i < m_unCrossColCount; i++)
                {
                    lstCellWidth.Add(0);
                }
            }

            using (Font font = new Font(m_cColumnItemOfNet.CellFont.Name, (float)dfFontSize))
            {
                bool fIsExpNew = false;
                bool fIsRepeat = false;
                UInt32 unCellCatCount = 0;
                UInt32 unCellNo = 0;
                bool fNoRepCell = false;

                // For these three patterns, the repeat flag from the native call is ignored when
                // picking the heading name.
                if (m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_REGULAR
                    || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE
                    || m_ePatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER)
                {
                    fNoRepCell = true;
                }

                // Each pass handles the first cell of one group. The loop increment plus the skip
                // of cnOneRowElems - 1 moves i by one group, while unCellNo counts groups. With 3
                // sum items, i takes the values 0, 3, 6 while unCellNo takes 0, 1, 2.
                for (UInt32 i = 0; i < lstCellWidth.Count; i++)
                {
                    // The native call fills the category count and the flags by ref. Groups it
                    // rejects keep the widths taken from the sum-item names.
                    if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unCellNo, ref unCellCatCount, ref fIsExpNew, ref fIsRepeat))
                    {
                        string strColName = "";
                        // For repeated cells in the other patterns, the name is fetched at
                        // category count plus one.
                        if (fIsRepeat && !fNoRepCell)
                        {
                            strColName = SCOutputCommon.CrossGetColumnName(unCellNo, unCellCatCount + 1);
                        }
                        else
                        {
                            strColName = SCOutputCommon.CrossGetColumnName(unCellNo, unCellCatCount);
                        }
                        size = Size.Ceiling(objGrph.MeasureString(strColName, font));
                        if (size.Width >= nWidthLimit)
                        {
                            size.Width = nWidthLimit;
                        }
                        // The capped heading width is spread across its group of cells.
                        _prorateExtraWidth(size.Width, lstCellWidth, (Int32)i, cnOneRowElems);
                    }
                    unCellNo++;
                    i += (UInt32)cnOneRowElems - 1;
                }
            }

            return lstCellWidth;
        }

        /// <summary>
        /// Returns the rounded-up pixel width of the longest value string the native side reports
        /// for a column and element. It returns 0 when the call fails or gives a null pointer.
        /// </summary>
        private Int32 _getMaxWidthOfSumValue(Graphics objGrph, Font CellDataFont, UInt32 unColNo, UInt32 unElemNo)
        {
            IntPtr ptrString = IntPtr.Zero;
            Int32 nMaxWidth = 0;
            if (CImportHelper.hsmCrossGetMaxLengthString(unColNo, unElemNo, out ptrString))
            {
                if (ptrString != IntPtr.Zero)
                {
                    Size size;
                    string strValue = Marshal.PtrToStringAnsi(ptrString);
                    size = Size.Ceiling(objGrph.MeasureString(strValue, CellDataFont));
                    nMaxWidth = size.Width;
                }
            }
            return nMaxWidth;
        }

        /// <summary>
        /// Same as the value measurement above, but for the longest string in the row-total line.
        /// </summary>
        private Int32 _getMaxWidthOfRowTotalValue(Graphics objGrph, Font CellDataFont, UInt32 unColNo, UInt32 unElemNo)
        {
            IntPtr ptrString = IntPtr.Zero;
            Int32 nMaxWidth = 0;
            if (CImportHelper.hsmCrossGetMaxLengthStringAtTotal(unColNo, unElemNo, out ptrString))
            {
                if (ptrString != IntPtr.Zero)
                {
                    Size size;
                    string strValue = Marshal.PtrToStringAnsi(ptrString);
                    size = Size.Ceiling(objGrph.MeasureString(strValue, CellDataFont));
                    nMaxWidth = size.Width;
                }
            }
            return nMaxWidth;
        }

        private void _getSumValuesFont(ref string strFontName, ref double dfFontSize)
        {
            IntPtr valTemp = IntPtr.Zero;
            // The size is always overwritten, but the name is changed only when the native pointer
            // is not null. Otherwise the caller's value stays.
            dfFontSize = CImportHelper.CrossGetValuesCellFontSize();
            valTemp = CImportHelper.CrossGetValuesCellFontName();
            if (valTemp != IntPtr.Zero)
            {
                strFontName = Marshal.PtrToStringAnsi(valTemp);
            }
        }

        /// <summary>
        /// Widens each cell in the list from _adjustWidthAutoForColItem to its longest value and,
        /// when row totals are shown, its longest row-total value. It walks the list in the same
        /// column-major order, so the index equals i * m_unColSumItemCount + j.
        /// </summary>
        private void _adjustWidthAutoForSumValue(Graphics objGrph, Int32 nWidthLimit, List<Int32> lstCellWidth)
        {
            string strFontName = string.Empty;
            double dfFontSize = 0;
            _getSumValuesFont(ref strFontName, ref dfFontSize);

            // Values are measured with the value-cell font, not the heading fonts.
            using (Font font = new Font(strFontName, (float)dfFontSize))
            {
                Int32 ndxCellWidth = 0;
                Int32 nMaxWidth = 0;
                for (UInt32 i = 0; i < m_unCrossColCount; i++)
                {
                    for (UInt32 j = 0; j < m_unColSumItemCount; j++)
                    {
                        nMaxWidth = _getMaxWidthOfSumValue(objGrph, font, i, j);
                        if (nMaxWidth > lstCellWidth[ndxCellWidth])
                        {
                            lstCellWidth[ndxCellWidth] = nMaxWidth;
                        }
                        if (m_fShowRowSum)
                        {
                            nMaxWidth = _getMaxWidthOfRowTotalValue(objGrph, font, i, j);
                            if (nMaxWidth > lstCellWidth[ndxCellWidth])
                            {
                                lstCellWidth[ndxCellWidth] = nMaxWidth;
                            }
                        }
                        // The cap is applied after both value measurements, so no data cell ends
                        // above nWidthLimit.
                        if (lstCellWidth[ndxCellWidth] > nWidthLimit)
                        {
                            lstCellWidth[ndxCellWidth] = nWidthLimit;
                        }

                        ndxCellWidth++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the widths for the column-total block. The list is empty when m_fShowColSum is
        /// false, and the caller uses that to skip writing total widths.
        /// </summary>
        private List<Int32> _adjustWidthAutoForTotalItem(Graphics objGrph, Int32 nWidthLimit)
        {
            List<Int32> lstCellWidth = new List<Int32>();
            if (m_fShowColSum)
            {
                Size size;
                Int32 cnOneRowElems = 1;
                double dfFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
                double dfSmFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
                // One cell per total sum-item name, each capped at nWidthLimit. The group size
                // becomes the number of names.
                if (m_ColumnTotalSumItemNameList.Count != 0)
                {
                    using (Font font = new Font(m_cSumItemOfNet.CellFont.Name, (float)dfSmFontSize))
                    {
                        foreach (string strName in m_ColumnTotalSumItemNameList)
                        {
                            size = Size.Ceiling(objGrph.MeasureString(strName, font));
                            if (size.Width < nWidthLimit)
                            {
                                lstCellWidth.Add(size.Width);
                            }
                            else
                            {
                                lstCellWidth.Add(nWidthLimit);
                            }
                        }
                        cnOneRowElems = m_ColumnTotalSumItemNameList.Count;
                    }
                }
                else
                {
                    // Without names, a single zero-width cell stands for the total column.
                    lstCellWidth.Add(0);
                }

                string strFontName = string.Empty;
                double dfFontSize1 = 0;
                _getSumValuesFont(ref strFontName, ref dfFontSize1);
                using (Font font = new Font(strFontName, (float)dfFontSize1))
                {
                    Int32 ndxCellWidth = 0;
                    Int32 nMaxWidth = 0;
                    // The total column is addressed as column number m_unCrossColCount, one past
                    // the last data column.
                    UInt32 unColNo = m_unCrossColCount;
                    for (UInt32 j = 0; j < m_unColTotalSumItemCount; j++)
                    {
                        nMaxWidth = _getMaxWidthOfSumValue(objGrph, font, unColNo, j);
                        if (nMaxWidth > lstCellWidth[ndxCellWidth])
                        {
                            lstCellWidth[ndxCellWidth] = nMaxWidth;
                        }
                        if (m_fShowRowSum)
                        {
                            nMaxWidth = _getMaxWidthOfRowTotalValue(objGrph, font, unColNo, j);
                            if (nMaxWidth > lstCellWidth[ndxCellWidth])
                            {
                                lstCellWidth[ndxCellWidth] = nMaxWidth;
                            }
                        }
                        if (lstCellWidth[ndxCellWidth] > nWidthLimit)
                        {
                            lstCellWidth[ndxCellWidth] = nWidthLimit;
                        }

                        ndxCellWidth++;
                    }
                }
                string strColOndecidedText;
                // The column-direction total heading at index 0 is measured, then spread across
                // every total cell.
                GetTotalItemName(CImportHelper.ECrossDir.HSM_COL, 0, out strColOndecidedText);
                using (Font font = new Font(m_cColumnItemOfNet.CellFont.Name, (float)dfFontSize))
                {
                    size = Size.Ceiling(objGrph.MeasureString(strColOndecidedText, font));
                    if (size.Width >= nWidthLimit)
                    {
                        size.Width = nWidthLimit;
                    }
                    _prorateExtraWidth(size.Width, lstCellWidth, 0, cnOneRowElems);
                }
            }
            return lstCellWidth;
        }

        /// <summary>
        /// 各項目の幅を自動調節する
        /// </summary>
        private void _adjustWidthAutomatically()
        {
            // A hidden temporary Form supplies a Graphics for MeasureString, so all widths are in
            // that device's pixels. Both are disposed at the end.
            Form form = new Form();
            Graphics grph = form.CreateGraphics();
            double dfFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
            double dfSmFontSize = (double)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);

            //プリントエリアの一行あたりのWidthを計算 - (プリントエリアのWidth) - （二行目の表側幅）
            Int32 npxPrintAreaWidth = m_cPrintSettingInfo.PaperSize.Width;
            if (m_cPrintSettingInfo.Landscape == true)
            {
                npxPrintAreaWidth = m_cPrintSettingInfo.PaperSize.Height;
            }
            // The left and right margins are given in millimetres and converted to pixels before
            // being subtracted.
            npxPrintAreaWidth -= SCdnaHOSCommon.ConvertMilimeterToPixcel(m_cPrintSettingInfo.BlankLeft + m_cPrintSettingInfo.BlankRight);

            //行方向項目の幅を除いた残り幅
            Int32 nWidthLimit = _adjustWidthAutoForRowSumItem(grph, npxPrintAreaWidth) - 15;
            //表側項目名を自動調整後
            List<Int32> lstCellWidth = _adjustWidthAutoForColItem(grph, nWidthLimit);

            //集計値を自動調整
            _adjustWidthAutoForSumValue(grph, nWidthLimit, lstCellWidth);

            //合計行を自動調整
            List<Int32> lstTotalItemWidth = _adjustWidthAutoForTotalItem(grph, nWidthLimit);

            //クロス表の列幅変更値を格納
            int nColumnNumber = 0;
            // Total columns go before the data columns when the position is TOP, and after them
            // when it is REGULAR. Any other position writes no total widths. For example, with
            // TOP, 2 total cells and 6 data cells, WidthList indices 0–1 get totals and 2–7 get
            // data.
            if ((lstTotalItemWidth.Count != 0) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP))
            {
                for (int nDataCount = 0; nDataCount < lstTotalItemWidth.Count; nDataCount++)
                {
                    m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[nColumnNumber].Width = lstTotalItemWidth[nDataCount] + 15;
                    nColumnNumber++;
                }
            }

            for (int nDataCount = 0; nDataCount < lstCellWidth.Count; nDataCount++)
            {
                // Each stored width adds 15 px of padding to the measured width. WidthList must
                // hold at least as many entries as are written.
                m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[nColumnNumber].Width = lstCellWidth[nDataCount] + 15;
                nColumnNumber++;
            }

            if ((lstTotalItemWidth.Count != 0) && (m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR))
            {
                for (int nDataCount = 0; nDataCount < lstTotalItemWidth.Count; nDataCount++)
                {
                    m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[nColumnNumber].Width = lstTotalItemWidth[nDataCount] + 15;
                    nColumnNumber++;
                }
            }

            grph.Dispose();
            form.Dispose();
        }

        public void AdjustWidth()
        {
            // OPTION restores the default widths and AUTO measures them. Any other setting leaves
            // the current widths untouched.
            if (m_cPrintSettingInfo.AutoSize == SCPrintCommon.EColumnWidthType.OPTION)
            {//手動
                SetDefaultWidth();
            }
            else if (m_cPrintSettingInfo.AutoSize == SCPrintCommon.EColumnWidthType.AUTO)
            {
                _adjustWidthAutomatically();
            }
        }

        /// <summary>
        /// This overload analyses pages against the currently configured paper size.
        /// </summary>
        public bool PageAnalysis(Int32 nPrintScale)
        {
            return PageAnalysis(m_cPrintSettingInfo.PaperSize, nPrintScale);
        }

        #endregion
    }
}
