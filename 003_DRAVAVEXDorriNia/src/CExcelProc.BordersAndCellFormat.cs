/*
 * Applies list-output formatting to an Infragistics worksheet. It fits column widths to the
 * measured width of cell text, copies a CFormat's fill, font, wrap, number format and alignment
 * onto a cell format, and draws cell borders. Every method except GetTotalItemName first checks
 * that the export kind is DATA_FORMAT; for any other kind it returns without touching the sheet or
 * the format. The border methods are thin gates that pass their arguments unchanged to
 * SCExcelCommon methods of the same name. The width fitter depends on the shared fields
 * m_StartCell and m_ListColumnFormat. It measures text already in the cells, so it only has an
 * effect once the list rows have been written. GetTotalItemName asks CImportHelper for a total
 * label whatever the kind, and falls back to a fixed label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// スプレッドシートライブラリ
using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    // ==============================================================================
    /// <summary>
    /// ＤＮＡ−ＭＤ用エクセル出力共通クラスです。
    /// </summary>
    /// 

    // === class CExcelProc() ===

    public partial class CExcelProc
    {

        // === 共通処理部 ===============================================================
        #region 共通処理

        //☆幅自動調整
        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 列の幅を自動調整します
        /// </summary>
        /// <param name="wsSheet">エクセルのシートデータ</param>
        /// <param name="cListSetting">リスト出力情報</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void AutofitColumnsList(Worksheet wsSheet, CListSetting cListSetting)
        {
            // Fitting is done only for the DATA_FORMAT kind; any other kind leaves every column
            // width as it was. All row and column positions below are offset by m_StartCell, so
            // the list may start anywhere on the sheet, not only at A1.
            if (cListSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能でサポート
                int __nWidthMax = 0;
                // Holds one width in points per list column; entry i belongs to sheet column i +
                // m_StartCell.ColumnIndex. Measured pixel widths are multiplied by 72/96 before
                // they are stored, which treats the screen as 96 pixels per inch and a point as
                // 1/72 inch, e.g. 120 px becomes 90 pt.
                List<double> liWidth = new List<double>();

                // Proposed size for the first measurement; starting at int.MaxValue in both
                // directions puts no limit on the text. The variable then holds each measured size
                // in turn.
                Size maxsize = new Size(int.MaxValue, int.MaxValue);

                // Last row to measure, derived from the data row count, the start row and the
                // visible header lines. Example: start row 2, RowCount 5, title and unit visible
                // and data info hidden gives nHeaderCount 2 and __Begin_Row = 5 + 2 + 2 = 9.
                int __Begin_Row = (int)cListSetting.RowCount + m_StartCell.RowIndex;
                // Number of header lines above the data (title, data info, unit), each counted
                // only when visible; these rows are left out of the measurement so that long
                // titles do not widen the columns.
                int nHeaderCount = 0;
                if (cListSetting.AddInfo.TitleVisible) nHeaderCount++;
                if (cListSetting.AddInfo.DataInfoVisible) nHeaderCount++;
                if (cListSetting.AddInfo.UnitVisible) nHeaderCount++;
                __Begin_Row += nHeaderCount;
                
                for (int i = 0; i < cListSetting.ColCount; i++)
                {
                    // Each column is measured with its own font from m_ListColumnFormat, so that
                    // list needs at least ColCount entries. The same text measures wider in a
                    // larger font, so the font must match the one the column is written with.
                    Font font = new Font(m_ListColumnFormat[i].FontName, m_ListColumnFormat[i].FontSize);

                    // Starts just below the header lines and runs up to __Begin_Row inclusive.
                    // With the numbers above, rows 4 through 9 are measured, which is six rows for
                    // RowCount 5.
                    for (int j = m_StartCell.RowIndex + nHeaderCount; j <= __Begin_Row; j++)
                    {
                        // セルに値がある場合
                        if (wsSheet.Rows[j].Cells[i + m_StartCell.ColumnIndex].Value != null)
                        {
                            // GetText with IgnoreCellWidth returns the cell's display text without
                            // regard to the current column width, so the measured width reflects
                            // the content itself. Cells whose Value is null are skipped and do not
                            // add to the width.
                            maxsize = TextRenderer.MeasureText(wsSheet.Rows[j].Cells[i + m_StartCell.ColumnIndex].GetText(TextFormatMode.IgnoreCellWidth), font, maxsize);

                            // Keeps the widest text seen in this column so far; narrower cells
                            // never shrink the result.
                            if (maxsize.Width > __nWidthMax)
                            {
                                __nWidthMax = maxsize.Width;
                            }
                        }
                    }

                    // Every column adds an entry to liWidth; a column with no measured value adds 0
                    // and keeps its width. The running maximum is reset here so that each column
                    // starts again from zero.
                    if (__nWidthMax > 0)
                    {
                        // 最大幅保存
                        liWidth.Add(__nWidthMax * 72d / 96d);     // ただしく値を取得するために72/96倍して補正
                        __nWidthMax = 0;
                    }
                    else
                    {
                        liWidth.Add(0);
                    }
                }

                // 改めて列の幅を調整する
                for (int i = 0; i < liWidth.Count; i++)
                {
                    // Zero entries are skipped, so a column in which no cell had a value keeps the
                    // width it had before.
                    if (liWidth[i] > 0)
                    {
                        // The width is set in points, the same unit the stored values were
                        // converted to, so no further scaling is needed here.
                        wsSheet.Columns[i + m_StartCell.ColumnIndex].SetWidth(liWidth[i], WorksheetColumnWidthUnit.Point);
                    }
                }
            }
        }

        //☆Set total item name
        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// Set total item name
        /// </summary>
        /// <param name="eCrossDir">The cross dir.</param>
        /// <param name="unLevel">レベル</param>
        /// <param name="ToralItemName">Toral item name.</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void GetTotalItemName(CImportHelper.ECrossDir eCrossDir, uint unLevel, out string ToralItemName)
        {
            // Receives a pointer to an ANSI string from the import helper for the given direction
            // and level; it stays IntPtr.Zero unless the call fills it.
            IntPtr pszTotalItemName = IntPtr.Zero;
            // The out parameter is assigned on both paths: the helper's text on success and a
            // fixed label on failure, so callers can use it without checking the return value of
            // this method.
            if (CImportHelper.hsmCrossGetTotalItemName(eCrossDir, unLevel, out pszTotalItemName) == true)
            {
                // Marshal.PtrToStringAnsi copies the bytes up to the first null byte into a
                // managed string; for IntPtr.Zero it returns null rather than throwing.
                ToralItemName = Marshal.PtrToStringAnsi(pszTotalItemName);
            }
            else
            {
                // Fixed fallback label used when the helper reports failure; this branch always
                // yields a non-null, non-empty string.
                ToralItemName = "合計";
            }
        }


        //☆外枠/中枠の線書き込み部
        #region 外枠/中枠
        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠/中枠を出力します。(TOP,BOTTOM,LEFT,RIGHT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="BottomBorderColor">セル枠（BOTTOM）線色</param>
        /// <param name="BottomBorderStyle">セル枠（BOTTOM）線種</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <param name="RightBorderColor">セル枠（RIGHT）線色</param>
        /// <param name="RightBorderStyle">セル枠（RIGHT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopBottomLeftRight(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                                    Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
                                                    Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle,
                                                    Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle,
                                                    Color RightBorderColor, CellBorderLineStyle RightBorderStyle)
        {
            // All four sides are passed on in one call with their colors and styles in top,
            // bottom, left, right order. For any other export kind nothing is written, so the
            // format keeps whatever borders it already had.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopBottomLeftRight(WorksheetCellFormat,
                                                            TopBorderColor, TopBorderStyle,
                                                            BottomBorderColor, BottomBorderStyle,
                                                            LeftBorderColor, LeftBorderStyle,
                                                            RightBorderColor, RightBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠線色</param>
        /// <param name="TopBorderStyle">セル枠線種</param>
        /// <returns>
        /// なし
        /// </returns>
        //==============================================================================
        private void WriteBorderTop(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                    Color TopBorderColor, CellBorderLineStyle TopBorderStyle)
        {
            // Only the top edge is passed on; the bottom, left and right edges of the format are
            // not changed by this call.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTop(WorksheetCellFormat, TopBorderColor, TopBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(BOTTOM)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="BottomBorderColor">セル枠線色</param>
        /// <param name="BottomBorderStyle">セル枠線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderBottom(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                        Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle)
        {
            // Only the bottom edge is passed on. For other export kinds the call does nothing and
            // does not clear an existing bottom border.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderBottom(WorksheetCellFormat, BottomBorderColor, BottomBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(LEFT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="LeftBorderColor">セル枠線色</param>
        /// <param name="LeftBorderStyle">セル枠線種</param>
        /// <returns>
        /// なし
        /// </returns>
        //==============================================================================
        private void WriteBorderLeft(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                    Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle)
        {
            // Only the left edge is passed on. The color and style arrive unchanged from the
            // caller; no defaults are filled in here.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderLeft(WorksheetCellFormat, LeftBorderColor, LeftBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(RIGHT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="RightBorderColor">セル枠線色</param>
        /// <param name="RightBorderStyle">セル枠線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderRight(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                        Color RightBorderColor, CellBorderLineStyle RightBorderStyle)
        {
            // Only the right edge is passed on. Like the other border methods, the only logic here
            // is the export-kind check.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderRight(WorksheetCellFormat, RightBorderColor, RightBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP,LEFT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopLeft(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                        Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
                                        Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle)
        {
            // Top and left are passed on together, in that order; the bottom and right edges are
            // left as they are.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopLeft(WorksheetCellFormat,
                                                    TopBorderColor, TopBorderStyle,
                                                    LeftBorderColor, LeftBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(BOTTOM,LEFT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="BottomBorderColor">セル枠（BOTTOM）線色</param>
        /// <param name="BottomBorderStyle">セル枠（BOTTOM）線種</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderBottomLeft(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                            Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle,
                                            Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle)
        {
            // Bottom and left are passed on together; the top and right edges are left as they
            // are.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderBottomLeft(WorksheetCellFormat,
                                                    BottomBorderColor, BottomBorderStyle,
                                                    LeftBorderColor, LeftBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP,BOTTOM)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="BottomBorderColor">セル枠（BOTTOM）線色</param>
        /// <param name="BottomBorderStyle">セル枠（BOTTOM）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopBottom(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                            Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
                                            Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle)
        {
            // Top and bottom are passed on together; the side edges are left as they are.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopBottom(WorksheetCellFormat,
                                                    TopBorderColor, TopBorderStyle,
                                                    BottomBorderColor, BottomBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP,LEFT,RIGHT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）セル枠線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）セル枠線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <param name="RightBorderColor">セル枠（RIGHT）セル枠線色</param>
        /// <param name="RightBorderStyle">セル枠（RIGHT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopLeftRight(SCOutputCommon.EExportExcelKind eExportExcelKind,
            IWorksheetCellFormat WorksheetCellFormat, 
            Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
            Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle,
            Color RightBorderColor, CellBorderLineStyle RightBorderStyle)
        {
            // Three edges are passed on (top, left, right), and the bottom edge is left as it is.
            // The argument order matches the shared helper's parameter order.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopLeftRight(WorksheetCellFormat,
                                                        TopBorderColor, TopBorderStyle,
                                                        LeftBorderColor, LeftBorderStyle,
                                                        RightBorderColor, RightBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(LEFT,RIGHT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <param name="RightBorderColor">セル枠（RIGHT）線色</param>
        /// <param name="RightBorderStyle">セル枠（RIGHT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderLeftRight(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                          Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle,
                                          Color RightBorderColor, CellBorderLineStyle RightBorderStyle)
        {
            // Both side edges are passed on together; the top and bottom are left as they are.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderLeftRight(WorksheetCellFormat,
                                                    LeftBorderColor, LeftBorderStyle,
                                                    RightBorderColor, RightBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP,RIGHT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="RightBorderColor">セル枠（RIGHT）線色</param>
        /// <param name="RightBorderStyle">セル枠（RIGHT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopRight(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                        Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
                                        Color RightBorderColor, CellBorderLineStyle RightBorderStyle)
        {
            // Top and right are passed on together; the bottom and left edges are left as they
            // are.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopRight(WorksheetCellFormat, 
                                                    TopBorderColor, TopBorderStyle, 
                                                    RightBorderColor, RightBorderStyle);
            }
        }

        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// 外枠を出力します。(TOP,BOTTOM,LEFT)
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">セル書式</param>
        /// <param name="TopBorderColor">セル枠（TOP）線色</param>
        /// <param name="TopBorderStyle">セル枠（TOP）線種</param>
        /// <param name="BottomBorderColor">セル枠（BOTTOM）線色</param>
        /// <param name="BottomBorderStyle">セル枠（BOTTOM）線種</param>
        /// <param name="LeftBorderColor">セル枠（LEFT）線色</param>
        /// <param name="LeftBorderStyle">セル枠（LEFT）線種</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void WriteBorderTopBottomLeft(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat,
                                               Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
                                               Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle,
                                               Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle)
        {
            // Three edges are passed on (top, bottom, left), and the right edge is left as it is.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書き込むため、ここでは出力しない
                SCExcelCommon.WriteBorderTopBottomLeft(WorksheetCellFormat,
                                                        TopBorderColor, TopBorderStyle,
                                                        BottomBorderColor, BottomBorderStyle,
                                                        LeftBorderColor, LeftBorderStyle);
            }
        }

        #endregion

        //☆セル書式設定
        #region セル書式設定
        //******************************************************************************
        /// <summary>
        // ==============================================================================
        /// <summary>
        /// Set cell format.
        /// </summary>
        /// <param name="eExportExcelKind">Excel出力種別</param>
        /// <param name="WorksheetCellFormat">Worksheet cell format.</param>
        /// <param name="cFormat">C format.</param>
        /// <returns>
        /// なし
        /// </returns>
        /// 
        //==============================================================================
        private void SetCellFormat(SCOutputCommon.EExportExcelKind eExportExcelKind, IWorksheetCellFormat WorksheetCellFormat, CFormat cFormat)
        {
            // Every setting below applies only for DATA_FORMAT; other kinds leave the format
            // untouched. Apart from the fill pattern and the text color, which are set on every
            // call, each setting is written only when the CFormat supplies one. False flags, empty
            // strings and zero sizes are skipped rather than reset, so values already on the
            // format stay in place.
            if (eExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
            {
                // 2003の場合はアノテーション機能で書くため、ここでは出力しない
                // 塗りつぶし書式
                WorksheetCellFormat.FillPattern = FillPatternStyle.Default;
                // Fill colors are set only for a non-white background. The check uses Color
                // equality, not ToArgb, so a white built from ARGB values, which is not the named
                // White, still gets its fill colors set.
                if (Color.White != cFormat.BackColor)
                {
                    WorksheetCellFormat.FillPatternBackgroundColor = cFormat.BackColor;
                    WorksheetCellFormat.FillPatternForegroundColor = cFormat.BackColor;
                }

                // フォント書式
                // フォント
                if (!string.IsNullOrEmpty(cFormat.FontName))
                {
                    // A null or empty font name keeps the name already on the format.
                    WorksheetCellFormat.Font.Name = cFormat.FontName;
                }

                // フォントサイズ
                if (0 < cFormat.FontSize)
                {
                    // Font.Height is in twentieths of a point, so FontSize 11 becomes 220. A zero
                    // or negative size leaves the height unchanged.
                    WorksheetCellFormat.Font.Height = cFormat.FontSize * 20;
                }

                // 文字色
                // 文字色が赤=>異常セルを表わす文字色と認識
                if (cFormat.TextColor.ToArgb() == Color.Red.ToArgb())
                {
                    // The text color depends on both colors. Red text on a red background takes
                    // the color that CCommon.ColorFromBackColor derives from the background. Red
                    // text on any other background stays red. Text of any other color is replaced
                    // by the color derived from the background, so TextColor itself is used only
                    // when it is red. Both checks compare ARGB values, so a named red and an ARGB
                    // red match.
                    if (cFormat.BackColor.ToArgb() == Color.Red.ToArgb())
                    {
                        // 背景色が赤=>異常セルと認識
                        // 文字色が背景色と同一系統：赤に変更
                        WorksheetCellFormat.Font.Color = CCommon.ColorFromBackColor(cFormat.BackColor, true);
                    }
                    else
                    {
                        // Red text on a background that is not red keeps its own red color
                        // unchanged.
                        WorksheetCellFormat.Font.Color = cFormat.TextColor;
                    }
                }
                else
                {
                    // 文字色が赤以外:背景色を反転して指定
                    WorksheetCellFormat.Font.Color = CCommon.ColorFromBackColor(cFormat.BackColor, true);
                }

                // 折り返し表示
                if (cFormat.WrapText)
                {
                    // Wrapping is only ever switched on here; a false WrapText leaves whatever
                    // value the format already has instead of setting False.
                    WorksheetCellFormat.WrapText = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
                }

                // 文字修飾
                // 太字
                if (cFormat.Bold)
                {
                    // Bold is only set to True. Passing false does not remove bold that is already
                    // on the format.
                    WorksheetCellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
                }

                // 斜体
                if (cFormat.Italic)
                {
                    // Italic follows the same rule as bold: it is set to True or left as it is.
                    WorksheetCellFormat.Font.Italic = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
                }

                // セル書式
                if (!string.IsNullOrEmpty(cFormat.FormatString))
                {
                    // A null or empty format string keeps the format's existing number format.
                    WorksheetCellFormat.FormatString = cFormat.FormatString;
                }

                // 配置書式
                // 横位置
                switch (cFormat.HorizontalAlign)
                {
                    // Each of the three import alignments maps to the matching worksheet
                    // alignment; any other value leaves the horizontal alignment unchanged.
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT: WorksheetCellFormat.Alignment = HorizontalCellAlignment.Left; break;
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER: WorksheetCellFormat.Alignment = HorizontalCellAlignment.Center; break;
                    case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT: WorksheetCellFormat.Alignment = HorizontalCellAlignment.Right; break;
                }

                // 縦位置
                switch (cFormat.VirticalAlign)
                {
                    // Top, center and bottom map to their worksheet counterparts; any other value
                    // leaves the vertical alignment unchanged.
                    case CImportHelper.EVirticalAlign.HSM_VALIGN_TOP: WorksheetCellFormat.VerticalAlignment = VerticalCellAlignment.Top; break;
                    case CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER: WorksheetCellFormat.VerticalAlignment = VerticalCellAlignment.Center; break;
                    case CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM: WorksheetCellFormat.VerticalAlignment = VerticalCellAlignment.Bottom; break;
                }
            }
        }

        #endregion
        #endregion
    }
}
