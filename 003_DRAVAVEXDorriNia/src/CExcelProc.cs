//=========================================================================
//
// Excelへのエクスポート処理
//
//=========================================================================

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Documents.Excel;

using static DRAVAVEX.DorriNia.SCOutputCommon;


namespace DRAVAVEX.DorriNia
{
    public partial class CExcelProc
    {
        #region 内部
        /// <summary>
        /// Caption passed to ShowMsgBoxError, so it appears only on error dialogs raised in client
        /// mode.
        /// </summary>
        private const string TITLE_MESSAGEBOX = "Excel出力";

        /// <summary>
        /// Fixed labels that SetOptionInfo writes in the anchor column of the header block, each
        /// paired with its value in the column to the right.
        /// </summary>
        public const string STR_TITLE = "表題文字列";
        public const string STR_TARGET_DATA = "対象データ情報";
        public const string STR_UNIT = "単位";

        /// <summary>
        /// The anchor cell sets where the header block and the cross table begin; every write and
        /// size check treats m_nMaxCol and m_nMaxRow as exclusive limits, comparing index &lt;
        /// limit.
        /// </summary>
        private WorksheetCell m_StartCell;
        private int m_nMaxCol;
        private int m_nMaxRow;

        // 集計アイテム配置方法
        private CImportHelper.EArrangeSum m_eArrangeType; // 初期値無

        // 集計アイテムの表示条件
        private Boolean m_fShowInnerRowSum = false;
        /// <summary>
        /// Filled by CrossPrepare from the row and column expansion patterns; while a flag is
        /// false, ShowRowIndex or ShowColumnIndex hides the indexes listed in the matching
        /// inner-total list.
        /// </summary>
        private Boolean m_fShowInnerColSum = false;

        // 合計値の位置
        private CImportHelper.EPatList m_eRowTotalPosition;
        /// <summary>
        /// Both positions are read by CrossPrepare on every call, whatever the export kind.
        /// </summary>
        private CImportHelper.EPatList m_eColTotalPosition;

        // エラーメッセージ
        private string m_strErrorMessage;
        /// <summary>
        /// The text is stored before any dialog is shown, so a caller running in server mode, where
        /// no dialog appears, can still read why the step failed.
        /// </summary>
        public string ErrorMessage { get { return m_strErrorMessage; } }

        /// <summary>
        /// The constructor sets nothing; CrossPrepare or ListPrepare fill the formats, flags and
        /// lists.
        /// </summary>
        public CExcelProc()
        {
        }
        // インデックスに対応するカラムの非表示切議なしならtrue
        private Boolean ShowColumnIndex(uint unIndex)
        {
            // Returns true (show) unless inner column sums are hidden and the index is listed.
            // Example: with the flag false and the list {3}, index 3 gives false and index 4 gives
            // true; with the flag true the list is never checked.
            Boolean fflg = true;
            if (m_fShowInnerColSum)
                return fflg;
            if (m_ColumnInnerTotalList.Contains(unIndex))
            {
                // 挿入集計は非表示
                fflg = false;
            }
            return fflg;
        }

        // インデックスに対応する行の非表示切議なしならtrue
        private Boolean ShowRowIndex(uint unIndex)
        {
            // Row counterpart of ShowColumnIndex, using m_fShowInnerRowSum and
            // m_RowInnerTotalList; with the flag false and the list {0, 5}, row 5 gives false.
            Boolean fflg = true;
            if (m_fShowInnerRowSum)
                return fflg;
            if (m_RowInnerTotalList.Contains(unIndex))
            {
                // 挿入集計は非表示
                fflg = false;
            }
            return fflg;
        }

        // 交差表の見出しの背景色
        private Color m_colRow = Color.Transparent;
        /// <summary>
        /// All header colors stay Transparent unless CrossPrepare runs with DATA_FORMAT; the 2nd-
        /// and 3rd-level colors are derived from the base color of their axis.
        /// </summary>
        private Color m_colCol = Color.Transparent;
        private Color m_colSum = Color.Transparent;
        private Color m_RowItemBackColor_2ndItem = Color.Transparent;
        private Color m_RowItemBackColor_3rdItem = Color.Transparent;
        private Color m_ColumnItemBackColor_2ndItem = Color.Transparent;
        private Color m_ColumnItemBackColor_3rdItem = Color.Transparent;

        /// <summary>
        /// Per-area formats that CrossPrepare loads from the on-screen display form and
        /// AutofitColumnsCross reads back for its font and size when measuring text.
        /// </summary>
        private CFormat m_cRowFormat = new CFormat();			// 行軸
        private CFormat m_cColumnFormat = new CFormat();		// 列軸
        private CFormat m_cSumFormat = new CFormat();			// 集計軸
        private CFormat m_cValueFormat = new CFormat();		// 値
        private CFormat m_cColumnNameFormat = new CFormat();	// 表題等

        // 変換先と変換前の対応リスト
        private List<CFormat> m_ListColumnFormat = new List<CFormat>();
        /// <summary>
        /// ListPrepare appends one entry per displayed column to this list, m_ListColumnFormat and
        /// m_ColumnIDList in the same pass, so one index addresses the same column in all three.
        /// </summary>
        private List<CImportHelper.EDataAttribute> m_ListDataAttribute = new List<CImportHelper.EDataAttribute>();

        // 挿入集計カラムリスト
        private List<uint> m_ColumnInnerTotalList = new List<uint>();
        // 挿入集計行リスト
        private List<uint> m_RowInnerTotalList = new List<uint>();
        /// <summary>
        /// Holds one item ID per list column; for a sum column ListPrepare stores the converted num
        /// ID, not the sum ID.
        /// </summary>
        private List<uint> m_ColumnIDList = new List<uint>();
        private Dictionary<uint, string> m_dicFormats = new Dictionary<uint, string>();

        #endregion

        #region メッセージボックス表示
        /// <summary>
        /// Shows the dialog only in client mode; in any other mode no UI appears and
        /// DialogResult.None comes back, so a caller can't read a user choice there.
        /// </summary>
        private DialogResult ShowMsgBoxError(EExecuteMode eExecuteMode, string strMessage, string strCaption)
        {
            if (EExecuteMode.CLIENT == eExecuteMode)
            {
                return SCMessageBoxWrapper.ShowMsgBoxError(strMessage, strCaption);
            }

            return DialogResult.None;
        }
        #endregion

        #region 交差表の背景色
        /// <summary>
        /// Loads cross-table settings into fields. The arrange type, the inner-sum flags and the
        /// total positions are read for every kind; colors, fonts and alignments only for
        /// DATA_FORMAT, so other kinds keep the field defaults.
        /// </summary>
        private void CrossPrepare(EExportExcelKind eExportExcelKind)
        {
            int nCode = 0;

            // 集計項目の配置タイプを取得する
            CImportHelper.hsmCrossGetSumItemViewArrange(ref m_eArrangeType);

            if (EExportExcelKind.DATA_FORMAT == eExportExcelKind)
            {
                // 行見出しの背景色
                nCode = CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
                // Color.FromArgb(int) reads the code as a packed 32-bit ARGB value, alpha
                // included, and the code is passed in unchanged.
                m_colRow = Color.FromArgb(nCode);
                // Each deeper header level derives from the level above, so the 3rd-level color is
                // two GetGradeUpperColor steps from the base row color.
                m_RowItemBackColor_2ndItem = CCommon.GetGradeUpperColor(m_colRow);
                m_RowItemBackColor_3rdItem = CCommon.GetGradeUpperColor(m_RowItemBackColor_2ndItem);

                // 列見出しの背景色を取得
                nCode = CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
                m_colCol = Color.FromArgb(nCode);
                m_ColumnItemBackColor_2ndItem = CCommon.GetGradeUpperColor(m_colCol);
                m_ColumnItemBackColor_3rdItem = CCommon.GetGradeUpperColor(m_ColumnItemBackColor_2ndItem);

                // 集計の背景色を取得
                nCode = CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
                m_colSum = Color.FromArgb(nCode);


                // 行・列・集計・値の書式を画面の表示形式から設定します。
                m_cRowFormat.BackColor = m_colRow;
                // The name comes back as a pointer to an unmanaged ANSI string; on a zero pointer
                // FontName is left as it was.
                IntPtr pFontName = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
                if (pFontName != IntPtr.Zero)
                {
                    m_cRowFormat.FontName = Marshal.PtrToStringAnsi(pFontName);
                }
                // The size, horizontal and vertical alignment are taken for the row-item form; the
                // enum casts map the returned codes straight onto the alignment enums.
                m_cRowFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
                m_cRowFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);
                m_cRowFormat.VirticalAlign = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_ROWITEM);

                m_cColumnFormat.BackColor = m_colCol;
                IntPtr pFontNamea = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
                if (pFontNamea != IntPtr.Zero)
                {
                    m_cColumnFormat.FontName = Marshal.PtrToStringAnsi(pFontNamea);
                }
                m_cColumnFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
                m_cColumnFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);
                m_cColumnFormat.VirticalAlign = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_COLITEM);

                // オプション明細、項目情報等に使用します。
                m_cColumnNameFormat.FontName = m_cColumnFormat.FontName;
                m_cColumnNameFormat.FontSize = m_cColumnFormat.FontSize;
                m_cColumnNameFormat.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
                m_cColumnNameFormat.VirticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER;

                m_cSumFormat.BackColor = m_colSum;
                IntPtr pFontNameb = CImportHelper.CrossGetDispFormFontName(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
                if (pFontNameb != IntPtr.Zero)
                {
                    m_cSumFormat.FontName = Marshal.PtrToStringAnsi(pFontNameb);
                }
                m_cSumFormat.FontSize = (int)CImportHelper.CrossGetDispFormFontSize(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
                m_cSumFormat.HorizontalAlign = (CImportHelper.EHorizontalAlign)CImportHelper.CrossGetDispFormHAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);
                m_cSumFormat.VirticalAlign = (CImportHelper.EVirticalAlign)CImportHelper.CrossGetDispFormVAlign(CImportHelper.EKindDispForm.HSM_KDF_SUMITEM);

                // Value cells always get a white background, and only their font is taken from the
                // display settings; their alignment is not set here.
                m_cValueFormat.BackColor = Color.White;
                IntPtr pFontNamec = CImportHelper.CrossGetValuesCellFontName();
                if (pFontNamec != IntPtr.Zero)
                {
                    m_cValueFormat.FontName = Marshal.PtrToStringAnsi(pFontNamec);
                }
                m_cValueFormat.FontSize = (int)CImportHelper.CrossGetValuesCellFontSize();
            }


            // 行軸の集計項目表示条件を取得
            if (CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_ROW) == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER)
            {
                // Inner row sums are shown for any expansion pattern other than HIDEUPPER.
                m_fShowInnerRowSum = false;
            }
            else
            {
                m_fShowInnerRowSum = true;
            }
            // The same rule for the column axis: only HIDEUPPER hides inner column sums.
            if (CImportHelper.hsmCrossGetPatternExpandHierarcyOnSide(CImportHelper.ECrossDir.HSM_COL) == CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER)
            {
                m_fShowInnerColSum = false;
            }
            else
            {
                m_fShowInnerColSum = true;
            }

            m_eRowTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_ROW);
            m_eColTotalPosition = CImportHelper.CrossGetTotalPosition(CImportHelper.ECrossDir.HSM_COL);
        }
        #endregion

        #region リストの背景色
        /// <summary>
        /// Builds per-column attributes and formats for list output. For each displayed column it
        /// reads the item ID and attribute, maps the attribute to a cell data type, sets number
        /// formatting for numeric columns, then reads font, size and alignments through the ID.
        /// </summary>
        private void ListPrepare(CListSetting cListSetting)
        {
            CImportHelper.EItemAtrb nItemATRB = 0;
            CFormat cCFormat = null;
            CImportHelper.EDataAttribute eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_DEFAULT;

            // The arrange type is read here as in CrossPrepare, so list output also sets
            // m_eArrangeType.
            CImportHelper.hsmCrossGetSumItemViewArrange(ref m_eArrangeType);

            uint unCount = 0;
            uint unColID = 0;
            uint unSumID = 0;

            // カラムの数を取得する
            CImportHelper.ListGetDisplayItemsCount(ref unCount);

            // カラムのID、背景色、書式を取得する
            m_ListDataAttribute.Clear();
            // Both lists are emptied first so their indexes restart at zero for this call.
            m_ListColumnFormat.Clear();

            IntPtr pFontName = IntPtr.Zero;
            for (uint i = 0; i < unCount; i++)
            {
                // 列幅と列の書式のベースとなるItemIDと属性を取得
                nItemATRB = CImportHelper.EItemAtrb.HSM_ATRB_BTN;
                // These defaults are set before each lookup, so if ListGetColItemId does not write
                // them the column is treated as a button column with ID uint.MaxValue.
                unColID = uint.MaxValue;

                CImportHelper.ListGetColItemId(i, ref unColID, ref nItemATRB);

                cCFormat = new CFormat();
                eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_DEFAULT;
                // unSumID is reset every pass; a NUM column keeps 0 here, so its horizontal
                // alignment lookup below uses sum ID 0.
                unSumID = 0;
                // 通常カラムかの更新対象フラグ以外は必ず通常カラムとなる
                switch (nItemATRB)
                {
                    // Button and reference items both map to the button data type.
                    case CImportHelper.EItemAtrb.HSM_ATRB_BTN:
                    case CImportHelper.EItemAtrb.HSM_ATRB_REF:
                        eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
                        break;
                    // A number column takes its comma and decimal settings from the total-kind sum
                    // item derived from its num ID.
                    case CImportHelper.EItemAtrb.HSM_ATRB_NUM:
                        eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
                        cCFormat.SetFormatString(CImportHelper.hsmGetSumItemDisplayCamma((CImportHelper.hsmNumIDtoSumID(unColID, CImportHelper.EKindofSum.KINDSUM_TOTAL))),
                                                   CImportHelper.hsmGetSumItemDecimalPoint((CImportHelper.hsmNumIDtoSumID(unColID, CImportHelper.EKindofSum.KINDSUM_TOTAL))));
                        break;
                    // A sum column takes its comma and decimal settings directly from the sum ID.
                    // Its ID is then swapped for the num ID, so the font and alignment lookups
                    // below use the num ID, while unSumID keeps the sum ID for the horizontal
                    // alignment.
                    case CImportHelper.EItemAtrb.HSM_ATRB_SUM:
                        eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
                        cCFormat.SetFormatString(CImportHelper.hsmGetSumItemDisplayCamma(unColID), CImportHelper.hsmGetSumItemDecimalPoint(unColID));
                        unSumID = unColID;
                        unColID = CImportHelper.hsmSumIDtoNumID(unColID);
                        break;
                    // Key items become reference cells.
                    case CImportHelper.EItemAtrb.HSM_ATRB_KEY:
                        eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_REFERENCE;
                        break;
                    default:
                        eCellDataType = CImportHelper.EDataAttribute.DATA_ATR_DEFAULT;
                        break;
                }

                // An attribute is appended for every column, default ones included, which keeps
                // this list aligned with m_ListColumnFormat.
                m_ListDataAttribute.Add(eCellDataType);

                //==============================
                // 列幅と書式を取得する
                //==============================
                CImportHelper.ListGetDispFormFontName(unColID, eCellDataType, out pFontName);
                if (pFontName != IntPtr.Zero)
                {
                    cCFormat.FontName = Marshal.PtrToStringAnsi(pFontName);
                }
                // The size is applied only when the lookup returns true; the int cast drops the
                // fraction, so 10.5 becomes 10.
                Double dFontSize = 0;
                if (CImportHelper.ListGetDispFormFontSize(unColID, eCellDataType, ref dFontSize))
                {
                    cCFormat.FontSize = (int)dFontSize;
                }
                CImportHelper.EHorizontalAlign eEHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
                // A non-number column uses the display-form alignment when one is returned; a
                // number column always takes the sum item's alignment.
                if (CImportHelper.EDataAttribute.DATA_ATR_NUMBER != eCellDataType)
                {
                    // 文字列部分の処理
                    if (CImportHelper.ListGetDispFormHAlign(unColID, eCellDataType, ref eEHorizontalAlign))
                    {
                        cCFormat.HorizontalAlign = eEHorizontalAlign;
                    }
                }
                else
                {
                    // 数値部分のセルの書式を取得
                    cCFormat.HorizontalAlign = CImportHelper.hsmGetSumItemHorizontalAlign(unSumID);
                }
                // Vertical alignment is read the same way for every data type, and is kept only on
                // a true return.
                CImportHelper.EVirticalAlign eEVirticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;
                if (CImportHelper.ListGetDispFormVAlign(unColID, eCellDataType, ref eEVirticalAlign))
                {
                    cCFormat.VirticalAlign = eEVirticalAlign;
                }
                // One format and one ID are appended per column, in display order.
                m_ListColumnFormat.Add(cCFormat);
                m_ColumnIDList.Add(unColID);
            }
        }
        #endregion

        #region オプション情報
        /// <summary>
        /// Writes the header block and returns the next free row. It writes one row per option
        /// entry (key, then value), then title, data-info and unit rows, each only if visible.
        /// Example: start row 2, two options, title and unit visible: rows 2 and 3 hold options, 4
        /// the title, 5 the unit, and 6 is returned.
        /// </summary>
        private uint SetOptionInfo(uint unStartRow, Worksheet wsSheet, CCommonSetting cCommonSetting)
        {
            if (0 < cCommonSetting.OptionDictionary.Count)
            {
                foreach (string strKey in cCommonSetting.OptionDictionary.Keys)
                {
                    // Once the row limit is reached the method returns at once, skipping the
                    // remaining options and the title, data-info and unit rows.
                    if (unStartRow >= m_nMaxRow)
                    {
                        return (unStartRow);
                    }

                    // Key and value columns are checked separately, so an anchor in the sheet's
                    // last column writes only the key.
                    if (m_StartCell.ColumnIndex < m_nMaxCol) // 検索コードの1列目
                    {
                        // 検索コードのキー
                        wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].Value = strKey;
                        SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].CellFormat, m_cColumnNameFormat);
                    }
                    if ((m_StartCell.ColumnIndex + 1) < m_nMaxCol) // 検索コードの2列目
                    {
                        // 検索コードの値
                        wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].Value = cCommonSetting.OptionDictionary[strKey];
                        SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].CellFormat, m_cColumnNameFormat);
                    }

                    // ==================================
                    // 次行
                    unStartRow++;
                }
            }

            // 表題
            if (cCommonSetting.AddInfo.TitleVisible && unStartRow < m_nMaxRow)
            {
                // The row limit is checked in the condition above, so at the limit the title row
                // is skipped and unStartRow does not advance.
                if (m_StartCell.ColumnIndex < m_nMaxCol) // 検索コードの1列目
                {
                    // 表題
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].Value = STR_TITLE;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].CellFormat, m_cColumnNameFormat);
                }
                if ((m_StartCell.ColumnIndex + 1) < m_nMaxCol) // 検索コードの2列目
                {
                    // 表題値
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].Value = cCommonSetting.AddInfo.Title;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].CellFormat, m_cColumnNameFormat);
                }

                // 次行
                unStartRow++;
            }

            // 対象データ情報
            if (cCommonSetting.AddInfo.DataInfoVisible && unStartRow < m_nMaxRow)
            {
                // Same two-cell pattern as the title row, with the data-info label and value.
                if (m_StartCell.ColumnIndex < m_nMaxCol) // 検索コードの1列目
                {
                    // 対象データ
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].Value = STR_TARGET_DATA;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].CellFormat, m_cColumnNameFormat);
                }
                if ((m_StartCell.ColumnIndex + 1) < m_nMaxCol) // 検索コードの2列目
                {
                    // 対象データ値
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].Value = cCommonSetting.AddInfo.DataInfo;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].CellFormat, m_cColumnNameFormat);
                }

                // 次行
                unStartRow++;
            }

            // 単位
            if (cCommonSetting.AddInfo.UnitVisible && unStartRow < m_nMaxRow)
            {
                // Same two-cell pattern again, for the unit label and value.
                if (m_StartCell.ColumnIndex < m_nMaxCol) // 検索コードの1列目
                {
                    // 単位
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].Value = STR_UNIT;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex].CellFormat, m_cColumnNameFormat);
                }
                if ((m_StartCell.ColumnIndex + 1) < m_nMaxCol) // 検索コードの2列目
                {
                    // 単位値
                    wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].Value = cCommonSetting.AddInfo.Unit;
                    SetCellFormat(cCommonSetting.ExportExcelKind, wsSheet.Rows[(int)unStartRow].Cells[m_StartCell.ColumnIndex + 1].CellFormat, m_cColumnNameFormat);
                }

                // 次行
                unStartRow++;
            }

            // The returned row is the first one after the last header row written, or the start
            // row when nothing was written.
            return (unStartRow);
        }
        #endregion

        #region オープンブック
        /// <summary>
        /// Opens or creates the output book and chooses the sheet, returning true on success.
        /// Server mode: an export book loads PathOutput or creates it when missing; otherwise a
        /// template loads with its selected sheet, or a new book is made. Client mode always uses a
        /// template or a fixed sheet name. On any exception the outputs may be null or partly set,
        /// so callers must check the result.
        /// </summary>
        private bool OpenWorkbook(CCommonSetting cCommonSetting, out Workbook wbExport, out Worksheet wsSheet)
        {
            bool fOpenBook = false;
            wbExport = null;
            wsSheet = null;

            try
            {
                if (EExecuteMode.SERVER == cCommonSetting.ExecuteMode)
                {

                    // 出力ブックの種類を選択
                    if (cCommonSetting.IsExportBook)
                    {
                        // IsExportBook is tested before the template kind, so in server mode an
                        // export book wins even when the kind is TEMPLATE.
                        if (File.Exists(cCommonSetting.PathOutput) == false)
                        { // 指定した出力ブックが存在しない場合は、作成します（新規ブック）。
                            wbExport = new Workbook();
                            wsSheet = wbExport.Worksheets.Add(cCommonSetting.ExcelSheetName);
                        }
                        else
                        {
                            // 指定した出力ブックが、すでに存在する場合はブックを読み込み、
                            //  同名のシートがあるか調べて、見つかったら削除して新規作成します。
                            wbExport = Workbook.Load(cCommonSetting.PathOutput);
                            // Removing the old sheet before Add lets the new sheet take the same
                            // name; that sheet's old contents are discarded and the book's other
                            // sheets are kept.
                            if (wbExport.Worksheets.Exists(cCommonSetting.ExcelSheetName))
                            {
                                wsSheet = wbExport.Worksheets[cCommonSetting.ExcelSheetName];
                                wbExport.Worksheets.Remove(wsSheet);
                            }
                            wsSheet = wbExport.Worksheets.Add(cCommonSetting.ExcelSheetName);
                        }
                    }
                    else if (EExportExcelKind.TEMPLATE == cCommonSetting.ExportExcelKind)
                    {
                        // Output goes to whichever sheet was selected when the template was saved.
                        wbExport = Workbook.Load(cCommonSetting.ExcelTemplatePath);
                        wsSheet = wbExport.WindowOptions.SelectedWorksheet;
                    }
                    else
                    {
                        wbExport = new Workbook();
                        wsSheet = wbExport.Worksheets.Add(cCommonSetting.ExcelSheetName);
                    }
                }
                else
                {
                    wbExport = new Workbook();

                    if (EExportExcelKind.TEMPLATE == cCommonSetting.ExportExcelKind)
                    {
                        // 指定したテンプレートのブックを読み込み、選択中のシートに出力します。
                        wbExport = Workbook.Load(cCommonSetting.ExcelTemplatePath);
                        wsSheet = wbExport.WindowOptions.SelectedWorksheet;
                    }
                    else
                    {
                        // Client mode ignores ExcelSheetName and always names the new sheet
                        // "DataNature".
                        wsSheet = wbExport.Worksheets.Add("DataNature");
                    }
                }

                fOpenBook = true;
            }
            catch (Exception ex)
            {
                // The exception text is kept in the message so callers and dialogs show the cause.
                m_strErrorMessage = string.Format("システム上の問題が検出されたため、ブックのオープンに失敗しました。\r\n\r\n{0}", ex.Message);
                ShowMsgBoxError(cCommonSetting.ExecuteMode, m_strErrorMessage, TITLE_MESSAGEBOX);
                fOpenBook = false;
            }

            return fOpenBook;
        }
        #endregion

        #region デフォルトセル書式
        // 作成したBookごとに新しいセル書式を作成する
        private IWorksheetCellFormat GetDeualutCellFormat(Workbook wbBook)
        {
            // Every call returns a fresh format tied to the given book.
            return wbBook.CreateNewWorksheetCellFormat();
        }
        #endregion

        #region スタートセルチェック
        /// <summary>
        /// An address the sheet cannot parse falls back to A1, so a bad start-cell string still
        /// yields a cell.
        /// </summary>
        private WorksheetCell CheckStartCell(Worksheet wsSheet, string strStartCell)
        {
            WorksheetCell wcStartCell = null;
            try
            {
                wcStartCell = wsSheet.GetCell(strStartCell);
            }
            catch (Exception)
            {
                wcStartCell = wsSheet.GetCell("A1");
            }
            return wcStartCell;
        }
        #endregion

        #region セル数の調整
        /// <summary>
        /// 交差出力時のセルの展開方パターンにおけるセル数の調整
        /// </summary>
        /// <param name="cCrossSetting">交差出力の設定</param>
        /// <param name="eDirection">縦、横軸の指定</param>
        /// <returns>集計セルを除いた実数</returns>
        private int AdjustCellCountByCrossPatternOnExpand(CCrossSetting cCrossSetting, CImportHelper.ECrossDir eDirection)
        {
            // Returns the raw RowCount or ColCount when the method is NEW_SETTING or the axis
            // pattern is not HIDEUPPER. Otherwise it counts only the cells for which
            // hsmCrossExpIsExpandableCellEx reports fOpValue false. Example: five rows where
            // indexes 1 and 3 report true gives 3.
            int nResult = 0;
            // パターン展開時、もしくは交差展開以外の時はアイテム数をそのまま使用します。
            if (eDirection == CImportHelper.ECrossDir.HSM_ROW &&
                (cCrossSetting.CrossMethod == CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING ||
                cCrossSetting.PatCrossRow != CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER))
            {
                // 行:アイテム数
                nResult = (int)cCrossSetting.RowCount;
            }
            else if (eDirection == CImportHelper.ECrossDir.HSM_COL &&
                     (cCrossSetting.CrossMethod == CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING ||
                      cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER))
            {
                // 列:アイテム数
                nResult = (int)cCrossSetting.ColCount;
            }
            else
            {
                // 展開可能なセル数を計数する
                int nMergeCount = 0;
                Boolean fExpValue = false;
                Boolean fOpValue = false;
                // The loop bound is RowCount or ColCount, chosen by direction.
                for (int i = 0; i < (int)((eDirection == CImportHelper.ECrossDir.HSM_ROW) ? cCrossSetting.RowCount : cCrossSetting.ColCount); i++)
                {
                    // nMergeCount is reset to -1 before each query.
                    nMergeCount = -1;
                    if (CImportHelper.hsmCrossExpIsExpandableCellEx(eDirection, (uint)i, ref nMergeCount, ref fExpValue, ref fOpValue) == false)
                    {
                        // The first false return ends the count, so indexes after it are never
                        // counted.
                        break;
                    }
                    if (fOpValue == false)
                    {
                        nResult++;
                    }
                }
            }

            return nResult;
        }

        /// <summary>
        /// 指定したView最大発生範囲の軸方向のセル数がExcelの列数、または行数をオーバーしてないかチェックする
        /// </summary>
        /// <param name="cCrossSetting">交差出力の設定</param>
        /// <param name="nEndRowNo">指定したView最大発生範囲の最終行番号（０基底）</param>
        /// <param name="nEndColNo">指定したView最大発生範囲の最終列番号（０基底）</param>
        /// <returns>オーバーしてる：false、オーバーしてない：true</returns>
        private bool CheckCrossViewSizeForExcelType(CCrossSetting cCrossSetting, ref int nEndRowNo, ref int nEndColNo)
        {
            // Computes the table's last row and column and compares them with the sheet limits.
            // The row start is pushed down by the same header rows SetOptionInfo writes. Rows are
            // the column-header levels, plus data rows, plus one sum-name row when column sum
            // items exist.
            bool fOk = true;
            int nStartColNo = m_StartCell.ColumnIndex;
            int nStartRowNo = m_StartCell.RowIndex;

            uint nMaxRowCount = cCrossSetting.MaxRowFloor + 1;
            int nMaxColCount = (int)cCrossSetting.MaxColFloor + 1;
            int nSumColSetCnt = 0;
            int nSumRowSetCnt = 0;
            bool fRowOutputFlag = true;
            bool fColOutputFlag = true;
            int nSumItemCnt = 0;
            int nSumItemTotalSetting = 0;

            // Example: start row 0, two options and a visible title put the table's first row at
            // 3.
            nStartRowNo += cCrossSetting.OptionDictionary.Count;    // オプション数
            nStartRowNo += (cCrossSetting.AddInfo.TitleVisible == true) ? 1 : 0;        // 表題
            nStartRowNo += (cCrossSetting.AddInfo.DataInfoVisible == true) ? 1 : 0;     // 対象データ情報
            nStartRowNo += (cCrossSetting.AddInfo.UnitVisible == true) ? 1 : 0;         // 単位

            // 集計のセル数を計算します
            nSumItemCnt = cCrossSetting.ColSumItemNameList.Count;
            // With no column sum items each expanded cell counts once, the total contributes 1 and
            // no sum-name row is added; hidden totals then drop that contribution to 0.
            if (nSumItemCnt == 0)
            {
                nSumItemCnt = 1;
                nSumItemTotalSetting = 1;
                fColOutputFlag = false;
            }
            else
            {
                nSumItemTotalSetting = cCrossSetting.ColTotalSumItemNameList.Count;
            }
            if (CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL) == false)
            {
                nSumItemTotalSetting = 0;
            }
            nSumColSetCnt = AdjustCellCountByCrossPatternOnExpand(cCrossSetting, CImportHelper.ECrossDir.HSM_COL);
            // Example: 4 expanded column cells, 2 sum items and 1 total name give 4 × 2 + 1 = 9
            // data columns.
            nSumColSetCnt = (nSumColSetCnt * nSumItemCnt) + nSumItemTotalSetting;
            nSumItemCnt = cCrossSetting.RowSumItemNameList.Count;
            if (nSumItemCnt == 0)
            {
                nSumItemCnt = 1;
                nSumItemTotalSetting = 1;
                fRowOutputFlag = false;
            }
            else
            {
                nSumItemTotalSetting = cCrossSetting.RowTotalSumItemNameList.Count;
            }
            if (CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW) == false)
            {
                nSumItemTotalSetting = 0;
            }
            nSumRowSetCnt = AdjustCellCountByCrossPatternOnExpand(cCrossSetting, CImportHelper.ECrossDir.HSM_ROW);
            // The same formula for the row axis, e.g. 3 expanded rows × 2 sum items + 0 totals = 6
            // data rows.
            nSumRowSetCnt = (nSumRowSetCnt * nSumItemCnt) + nSumItemTotalSetting;

            // This is the column extent: row header levels, plus data columns,
            // plus one sum-name column when row sum items exist. Example: MaxRowFloor 1 gives 2,
            // plus 9 plus 1 makes 12 columns, so a start column of 0 ends at column 11.
            int nTableColCount = (int)nMaxRowCount + nSumColSetCnt + ((fRowOutputFlag == true) ? 1 : 0);
            // Example: MaxColFloor 0 gives 1 header row; plus 6 data rows, plus 1 sum-name row,
            // makes 8 rows.
            int nTableRowCount = nMaxColCount + nSumRowSetCnt + ((fColOutputFlag == true) ? 1 : 0);

            nEndColNo = nStartColNo + nTableColCount - 1;
            nEndRowNo = nStartRowNo + nTableRowCount - 1;

            // Both end indexes are 0-based and must stay below the limits; with a limit of 100,
            // end 99 passes and end 100 fails. The out values are set either way, so a caller can
            // report the size.
            if (nEndColNo >= m_nMaxCol)
            {
                // オーバーしてる
                fOk = false;
            }
            else if (nEndRowNo >= m_nMaxRow)
            {
                // オーバーしている
                fOk = false;
            }

            return fOk;
        }
        #endregion

        #region セルの幅の調整
        /// <summary>
        /// 交差出力用：列の幅を調整します（縦横１）
        /// </summary>
        /// <param name="wsSheet">Sheet</param>
        /// <param name="cCrossSetting">交差出力の設定</param>
        private void AutofitColumnsCross(Worksheet wsSheet, CCrossSetting cCrossSetting)
        {
            // Sets column widths for DATA_FORMAT cross output only, leaving other kinds untouched.
            // It repeats the extent math of CheckCrossViewSizeForExcelType, clipped to the sheet.
            // The width list holds one entry per table column in sheet order: header levels, an
            // optional sum-name column, then data columns. Text is measured in pixels and
            // converted to points at the end.
            if (EExportExcelKind.DATA_FORMAT != cCrossSetting.ExportExcelKind)
            {
                return;
            }

            int nStartColNo = m_StartCell.ColumnIndex;  // 列
            int nStartRowNo = m_StartCell.RowIndex;     // 行
            //
            int nMaxRowCount = (int)cCrossSetting.MaxRowFloor + 1;
            // Each header level on one axis takes one line on the other: row levels become columns
            // and column levels become rows.
            int nMaxColCount = (int)cCrossSetting.MaxColFloor + 1;
            int nSumColSetCnt = 0;
            int nSumRowSetCnt = 0;
            bool fRowOutputFlag = true;
            bool fColOutputFlag = true;
            int nSumItemCnt = 0;
            int nSumItemTotalSetting = 0;

            nSumItemCnt = cCrossSetting.ColSumItemNameList.Count;
            if (nSumItemCnt == 0)
            {
                nSumItemCnt = 1;
                nSumItemTotalSetting = 1;
                fColOutputFlag = false;
            }
            else
            {
                nSumItemTotalSetting = cCrossSetting.ColTotalSumItemNameList.Count;
            }
            if (CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_COL) == false)
            {
                nSumItemTotalSetting = 0;
            }
            nSumColSetCnt = AdjustCellCountByCrossPatternOnExpand(cCrossSetting, CImportHelper.ECrossDir.HSM_COL);
            nSumColSetCnt = (nSumColSetCnt * nSumItemCnt) + nSumItemTotalSetting;
            nSumItemCnt = cCrossSetting.RowSumItemNameList.Count;
            if (nSumItemCnt == 0)
            {
                nSumItemCnt = 1;
                nSumItemTotalSetting = 1;
                fRowOutputFlag = false;
            }
            else
            {
                nSumItemTotalSetting = cCrossSetting.RowTotalSumItemNameList.Count;
            }
            if (CImportHelper.hsmCrossGetFlagShowTotal(CImportHelper.ECrossDir.HSM_ROW) == false)
            {
                nSumItemTotalSetting = 0;
            }
            nSumRowSetCnt = AdjustCellCountByCrossPatternOnExpand(cCrossSetting, CImportHelper.ECrossDir.HSM_ROW);
            nSumRowSetCnt = (nSumRowSetCnt * nSumItemCnt) + nSumItemTotalSetting;

            int nTableColCount = nMaxRowCount + nSumColSetCnt + ((fRowOutputFlag == true) ? 1 : 0);
            int nTableRowCount = nMaxColCount + nSumRowSetCnt + ((fColOutputFlag == true) ? 1 : 0);

            // Example: start column 10, 20 table columns and a limit of 25 shrink the table to 15
            // columns, leaving 15 minus the header levels for data columns, with a floor of 0.
            if ((nStartColNo + nTableColCount) > m_nMaxCol)
            { // Excel全体規定サイズ外なので、範囲内に収めます。
                nTableColCount = m_nMaxCol - nStartColNo;

                nSumColSetCnt = nTableColCount - nMaxRowCount;
                if (nSumColSetCnt < 0)
                { // 負の数になってしまったので０に修正する。
                    nSumColSetCnt = 0;
                }
            }
            // The same clipping for rows: the data-row count is what stays after the column-header
            // rows, never below 0.
            if ((nStartRowNo + nTableRowCount) > m_nMaxRow)
            { // Excel全体規定サイズ外なので、範囲内に収めます。
                nTableRowCount = m_nMaxRow - nStartRowNo;

                nSumRowSetCnt = nTableRowCount - nMaxColCount;
                if (nSumRowSetCnt < 0)
                { // 負の数になってしまったので０に修正する。
                    nSumRowSetCnt = 0;
                }
            }

            // 可変配列を宣言します。
            List<int> llColsWidth = new List<int>(nTableColCount);

            int nWidth = 0;
            int nRow = nStartRowNo;
            // Only the title, data-info and unit rows shift the start here; nStartRowNo then marks
            // the table's first column-header row.
            int nCalStartCol = nStartColNo;

            // 付加情報の行数分、開始行をずらします。
            if (cCrossSetting.AddInfo.TitleVisible)
            {
                nRow++;
            }
            if (cCrossSetting.AddInfo.DataInfoVisible)
            {
                nRow++;
            }
            if (cCrossSetting.AddInfo.UnitVisible)
            {
                nRow++;
            }
            nStartRowNo = nRow;

            // フォント初期化
            int nFontSize = 0;
            Font fTmpFont = null;
            // szTmp is passed as the proposed size for each measurement and is reassigned from
            // each result.
            Size szTmp = new Size(int.MaxValue, int.MaxValue);
            int nCalStartRow = 0;
            int nCalEndRow = 0;

            // ------------------------- 行 -------------------------

            // フォント作成
            string strFontName = m_cRowFormat.FontName;
            nFontSize = m_cRowFormat.FontSize;
            // Font(string, float) takes the size in points, matching the int FontSize from the
            // format.
            fTmpFont = new Font(strFontName, nFontSize);

            // 行名の列幅を調整
            nRow = nStartRowNo;
            nCalStartCol = nStartColNo;
            // Despite its name, nCalEndRow here is a column bound: one column per row-header
            // level.
            nCalEndRow = nCalStartCol + nMaxRowCount;
            for (; nCalStartCol < nCalEndRow; nCalStartCol++)
            {
                nWidth = 0;
                // Row-header columns are measured over the data rows only, which start below the
                // column-header rows and the optional sum-name row.
                nRow = nStartRowNo + nMaxColCount + ((fColOutputFlag == true) ? 1 : 0);
                nCalStartRow = nRow + nSumRowSetCnt;
                for (; nRow < nCalStartRow; nRow++)
                {
                    if (wsSheet.Rows[nRow].Cells[nCalStartCol].Value != null)
                    {
                        szTmp = TextRenderer.MeasureText(wsSheet.Rows[nRow].Cells[nCalStartCol].GetText(TextFormatMode.IgnoreCellWidth), fTmpFont, szTmp);
                        if (nWidth < szTmp.Width)
                        {
                            nWidth = szTmp.Width;
                        }
                    }
                }
                // One width per row-header level is appended, 0 when all its cells are empty.
                llColsWidth.Add(nWidth);
            }
            fTmpFont.Dispose();
            fTmpFont = null;

            // ------------------------- 列 -------------------------

            // 集計の列幅を確認
            int nIndex;
            if (true == fRowOutputFlag)
            {
                // The sum-name column width comes from the row sum name lists themselves, not from
                // sheet cells, measured with the sum font.
                nRow = nStartRowNo + nMaxColCount + ((fColOutputFlag == true) ? 1 : 0);
                nWidth = 0;

                // フォント作成
                string strFontName1 = m_cSumFormat.FontName;
                nFontSize = m_cSumFormat.FontSize;
                fTmpFont = new Font(strFontName1, nFontSize);

                // 集計行見出し文字列
                for (nIndex = 0; nIndex < cCrossSetting.RowSumItemNameList.Count; nIndex++)
                {
                    szTmp = TextRenderer.MeasureText(cCrossSetting.RowSumItemNameList[nIndex], fTmpFont, szTmp);
                    if (nWidth < szTmp.Width)
                    {
                        nWidth = szTmp.Width;
                    }
                }
                // 集計行合計見出し文字列
                for (int i = 0; i < cCrossSetting.RowTotalSumItemNameList.Count; i++)
                {
                    szTmp = TextRenderer.MeasureText(cCrossSetting.RowTotalSumItemNameList[i], fTmpFont, szTmp);
                    if (nWidth < szTmp.Width)
                    {
                        nWidth = szTmp.Width;
                    }
                }
                // Appended right after the header-level widths, matching the column's position in
                // the sheet.
                llColsWidth.Add(nWidth);
                nCalStartCol++;
                fTmpFont.Dispose();
                fTmpFont = null;
            }

            // フォント作成
            string strFontName2 = m_cColumnFormat.FontName;
            nFontSize = m_cColumnFormat.FontSize;
            fTmpFont = new Font(strFontName2, nFontSize);

            // 通常列（行名・集計名除く）
            nCalStartCol = nStartColNo + nMaxRowCount + ((fRowOutputFlag == true) ? 1 : 0);
            int nNextColNo = nCalStartCol + nSumColSetCnt;
            for (; nCalStartCol < nNextColNo; nCalStartCol++)
            {
                nWidth = 0;
                nRow = nStartRowNo;
                nCalStartRow = nRow + nMaxColCount;
                for (; nRow < nCalStartRow; nRow++)
                {
                    if (wsSheet.Rows[nRow].Cells[nCalStartCol].Value != null)
                    {
                        szTmp = TextRenderer.MeasureText(wsSheet.Rows[nRow].Cells[nCalStartCol].GetText(TextFormatMode.IgnoreCellWidth), fTmpFont, szTmp);
                        if (nWidth < szTmp.Width)
                        {
                            nWidth = szTmp.Width;
                        }
                    }
                }
                llColsWidth.Add(nWidth);
            }
            fTmpFont.Dispose();
            fTmpFont = null;

            // ------------------------- 集計列 -------------------------

            // 集計列幅を確認
            if (fColOutputFlag == true)
            {
                // nIndex skips the header-level and sum-name entries, so list index nIndex maps to
                // sheet column nStartColNo + nIndex. The sum-name row sits directly below the
                // column-header rows, and each cell can only raise the stored width.
                nIndex = nMaxRowCount + ((fRowOutputFlag == true) ? 1 : 0);
                nCalStartCol = nStartColNo + nIndex;
                nNextColNo = nCalStartCol + nSumColSetCnt;
                nRow = nStartRowNo + nMaxColCount;

                // フォント作成
                string strFontName3 = m_cSumFormat.FontName;
                nFontSize = m_cSumFormat.FontSize;
                fTmpFont = new Font(strFontName3, nFontSize);

                // 集計見出し行の文字列に大きい値があるか検索
                while (nCalStartCol < nNextColNo)
                {
                    nWidth = llColsWidth[nIndex];
                    szTmp = TextRenderer.MeasureText(wsSheet.Rows[nRow].Cells[nCalStartCol].GetText(TextFormatMode.IgnoreCellWidth), fTmpFont, szTmp);
                    if (nWidth < szTmp.Width)
                    {
                        // より大きい値見つかった
                        llColsWidth[nIndex] = szTmp.Width;
                    }
                    nCalStartCol++;
                    nIndex++;
                }
                fTmpFont.Dispose();
                fTmpFont = null;
            }

            // ------------------------- 通常 -------------------------

            // 通常列（値）の列幅修正
            nIndex = nMaxRowCount + ((fRowOutputFlag == true) ? 1 : 0);
            // The value pass uses the same index mapping and scans every data row with the value
            // font, keeping the larger of the stored and measured widths.
            nCalStartCol = nStartColNo + nIndex;
            nNextColNo = nCalStartCol + nSumColSetCnt;

            // フォント作成
            string strFontName4 = m_cValueFormat.FontName;
            nFontSize = m_cValueFormat.FontSize;
            fTmpFont = new Font(strFontName4, nFontSize);

            // 全列をチェック
            while (nCalStartCol < nNextColNo)
            {
                nRow = nStartRowNo + nMaxColCount + ((fColOutputFlag == true) ? 1 : 0);
                nCalStartRow = nRow + nSumRowSetCnt;

                // 行数分繰り返す
                nWidth = llColsWidth[nIndex];
                for (; nRow < nCalStartRow; nRow++)
                {
                    // 値がNullかどうか判定
                    if (wsSheet.Rows[nRow].Cells[nCalStartCol].Value != null)
                    {
                        szTmp = TextRenderer.MeasureText(wsSheet.Rows[nRow].Cells[nCalStartCol].GetText(TextFormatMode.IgnoreCellWidth), fTmpFont, szTmp);
                        if (nWidth < szTmp.Width)
                        {
                            nWidth = szTmp.Width;
                        }
                    }
                }
                // Written back only after all rows of the column are scanned.
                llColsWidth[nIndex] = nWidth;
                // 列ずらす
                nCalStartCol++;
                nIndex++;
            }
            fTmpFont.Dispose();
            fTmpFont = null;

            // When item names are shown, the top-left header cells over the header-level and
            // sum-name columns are measured with the name font and may widen those columns.
            if (cCrossSetting.ColumnName == true)
            {
                // 項目名の幅
                nIndex = 0;
                nCalStartCol = nStartColNo;
                // Again a column bound, covering the header levels plus the optional sum-name
                // column.
                nCalEndRow = nCalStartCol + nMaxRowCount + ((fRowOutputFlag == true) ? 1 : 0);

                // フォント作成
                string strFontName5 = m_cColumnNameFormat.FontName;
                nFontSize = m_cColumnNameFormat.FontSize;
                fTmpFont = new Font(strFontName5, nFontSize);

                while (nCalStartCol < nCalEndRow)
                {
                    nRow = nStartRowNo;
                    // The scan covers the column-header rows plus the sum-name row when it exists.
                    nCalStartRow = nRow + nMaxColCount + ((fColOutputFlag == true) ? 1 : 0);
                    nWidth = llColsWidth[nIndex];
                    for (; nRow < nCalStartRow; nRow++)
                    {
                        if (wsSheet.Rows[nRow].Cells[nCalStartCol].Value != null)
                        {
                            szTmp = TextRenderer.MeasureText(wsSheet.Rows[nRow].Cells[nCalStartCol].GetText(TextFormatMode.IgnoreCellWidth), fTmpFont, szTmp);
                            if (nWidth < szTmp.Width)
                            {
                                nWidth = szTmp.Width;
                            }
                        }
                    }
                    llColsWidth[nIndex] = nWidth;
                    nCalStartCol++;
                    nIndex++;
                }
                fTmpFont.Dispose();
                fTmpFont = null;
            }

            // 幅をセットします。
            nCalStartCol = m_StartCell.ColumnIndex;
            // List index 0 maps to the anchor column, so widths are applied left to right in the
            // order they were added.
            int nCalItemIndex = 0;
            while (nCalItemIndex < llColsWidth.Count)
            {
                // A zero width is skipped, leaving that column at its current width.
                if (llColsWidth[nCalItemIndex] > 0)
                {
                    // Converts pixels to points at 96 pixels per inch: 128 px × 72 / 96 = 96 pt.
                    wsSheet.Columns[nCalStartCol].SetWidth(llColsWidth[nCalItemIndex] * 72.0 / 96.0, WorksheetColumnWidthUnit.Point);
                }
                nCalItemIndex++;
                nCalStartCol++;
            }
        }
        #endregion
    }
}
