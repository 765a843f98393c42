// Part of the stand-in for Infragistics4.Documents.Excel.v14.2.dll: turns the workbook held in memory
// into an NPOI workbook (HSSF for .xls, XSSF for .xlsx). NPOI shares cell styles and fonts per workbook
// (an .xls holds at most about 4000 styles), so equal formats share one style through a cache.
using System;
using System.Collections.Generic;
using System.Drawing;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Documents.Excel
{
    internal sealed class NpoiWriter
    {
        private const int MAX_COLUMN_WIDTH = 255 * 256;

        private readonly Workbook m_cBook;
        private IWorkbook m_npoiBook;
        private IDataFormat m_npoiFormat;
        private readonly Dictionary<string, ICellStyle> m_dicStyles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> m_dicFonts = new Dictionary<string, IFont>();
        private ICellStyle m_npoiDateStyle;
        private short m_nNextPaletteIndex = 0x3F;   // .xls: free palette slots are taken from the top

        internal NpoiWriter(Workbook cBook)
        {
            m_cBook = cBook;
        }

        private bool IsXls
        {
            get { return m_cBook.CurrentFormat == WorkbookFormat.Excel97To2003; }
        }

        internal IWorkbook Build()
        {
            // A loaded book saved in its own format is written back into its NPOI workbook, so the
            // template's own formats, pictures and sheets stay; otherwise a new NPOI workbook gets the values.
            bool fReuse = m_cBook.SourceBook != null && m_cBook.SourceFormat == m_cBook.CurrentFormat;
            m_npoiBook = fReuse ? m_cBook.SourceBook : (IsXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook());
            m_npoiFormat = m_npoiBook.CreateDataFormat();

            if (fReuse)
            {
                // Sheets removed from the collection go.
                for (int i = m_npoiBook.NumberOfSheets - 1; 0 <= i; i--)
                {
                    ISheet npoiSheet = m_npoiBook.GetSheetAt(i);
                    bool fKept = false;
                    foreach (Worksheet ws in m_cBook.Worksheets)
                    {
                        if (ws.SourceSheet == npoiSheet) { fKept = true; break; }
                    }
                    if (!fKept)
                    {
                        m_npoiBook.RemoveSheetAt(i);
                    }
                }
            }

            for (int i = 0; i < m_cBook.Worksheets.Count; i++)
            {
                Worksheet ws = m_cBook.Worksheets[i];
                bool fWriteBack = fReuse && ws.SourceSheet != null;
                ISheet npoiSheet = fWriteBack ? ws.SourceSheet : m_npoiBook.CreateSheet(ws.Name);
                m_npoiBook.SetSheetOrder(npoiSheet.SheetName, i);
                WriteSheet(ws, npoiSheet, fWriteBack);
            }

            if (0 < m_cBook.Worksheets.Count)
            {
                int nSelected = Math.Max(0, IndexOf(m_cBook.WindowOptions.SelectedWorksheet));
                for (int i = 0; i < m_npoiBook.NumberOfSheets; i++)
                {
                    m_npoiBook.GetSheetAt(i).IsSelected = (i == nSelected);
                }
                m_npoiBook.SetActiveSheet(nSelected);
                m_npoiBook.SetSelectedTab(nSelected);
            }
            return m_npoiBook;
        }

        private int IndexOf(Worksheet ws)
        {
            for (int i = 0; i < m_cBook.Worksheets.Count; i++)
            {
                if (m_cBook.Worksheets[i] == ws) return i;
            }
            return -1;
        }

        private void WriteSheet(Worksheet ws, ISheet npoiSheet, bool fWriteBack)
        {
            if (ws.DefaultColumnWidthValue.HasValue)
            {
                npoiSheet.DefaultColumnWidth = Math.Min(255, ws.DefaultColumnWidthValue.Value / 256.0);
            }
            if (ws.DefaultRowHeightValue.HasValue)
            {
                npoiSheet.DefaultRowHeight = (short)Math.Min(short.MaxValue, ws.DefaultRowHeightValue.Value);
            }
            foreach (KeyValuePair<int, WorksheetColumn> kv in ws.Columns.Items)
            {
                if (kv.Value.WidthInPoints.HasValue)
                {
                    // points -> pixels (96 dpi) -> characters of 7 pixels, in 1/256 of a character
                    double dWidth = kv.Value.WidthInPoints.Value * 96.0 / 72.0 / 7.0 * 256.0;
                    npoiSheet.SetColumnWidth(kv.Key, Math.Max(0, Math.Min(MAX_COLUMN_WIDTH, (int)Math.Round(dWidth))));
                }
            }
            foreach (KeyValuePair<int, WorksheetRow> kvRow in ws.Rows.Items)
            {
                IRow npoiRow = null;
                if (kvRow.Value.HeightValue.HasValue)
                {
                    npoiRow = npoiSheet.GetRow(kvRow.Key) ?? npoiSheet.CreateRow(kvRow.Key);
                    npoiRow.Height = (short)Math.Min(short.MaxValue, kvRow.Value.HeightValue.Value);
                }
                foreach (KeyValuePair<int, WorksheetCell> kvCell in kvRow.Value.Cells.Items)
                {
                    WorksheetCell cell = kvCell.Value;
                    bool fFormat = cell.FormatValues != null && !cell.FormatValues.IsEmpty;
                    bool fValue = fWriteBack ? cell.ValueSet : cell.Value != null;
                    if (!fFormat && !fValue)
                    {
                        continue;
                    }
                    if (npoiRow == null)
                    {
                        npoiRow = npoiSheet.GetRow(kvRow.Key) ?? npoiSheet.CreateRow(kvRow.Key);
                    }
                    ICell npoiCell = npoiRow.GetCell(kvCell.Key) ?? npoiRow.CreateCell(kvCell.Key);
                    if (fValue)
                    {
                        WriteValue(npoiCell, cell.Value);
                    }
                    if (fFormat)
                    {
                        npoiCell.CellStyle = GetStyle(cell.FormatValues, fWriteBack ? npoiCell.CellStyle : null);
                    }
                    else if (cell.Value is DateTime && !fWriteBack)
                    {
                        npoiCell.CellStyle = GetDateStyle();
                    }
                }
            }
        }

        private void WriteValue(ICell npoiCell, object value)
        {
            if (value == null)
            {
                npoiCell.SetBlank();
            }
            else if (value is double)
            {
                npoiCell.SetCellValue((double)value);
            }
            else if (value is bool)
            {
                npoiCell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                npoiCell.SetCellValue((DateTime)value);
            }
            else
            {
                npoiCell.SetCellValue((string)value);
            }
        }

        private ICellStyle GetDateStyle()
        {
            if (m_npoiDateStyle == null)
            {
                m_npoiDateStyle = m_npoiBook.CreateCellStyle();
                m_npoiDateStyle.DataFormat = m_npoiFormat.GetFormat("yyyy/mm/dd hh:mm:ss");
            }
            return m_npoiDateStyle;
        }

        /// <summary>The shared NPOI style for a format laid over a cell's existing style (or the default).</summary>
        private ICellStyle GetStyle(CellFormatValues cFormat, ICellStyle npoiBase)
        {
            int nBase = npoiBase == null ? 0 : npoiBase.Index;
            string strKey = cFormat.Key(nBase);
            ICellStyle npoiStyle;
            if (m_dicStyles.TryGetValue(strKey, out npoiStyle))
            {
                return npoiStyle;
            }

            npoiStyle = m_npoiBook.CreateCellStyle();
            if (npoiBase != null)
            {
                npoiStyle.CloneStyleFrom(npoiBase);
            }
            if (cFormat.m_eAlignment.HasValue)
            {
                npoiStyle.Alignment = ToNpoi(cFormat.m_eAlignment.Value);
            }
            if (cFormat.m_eVerticalAlignment.HasValue)
            {
                npoiStyle.VerticalAlignment = ToNpoi(cFormat.m_eVerticalAlignment.Value);
            }
            if (cFormat.m_eWrapText != ExcelDefaultableBoolean.Default)
            {
                npoiStyle.WrapText = cFormat.m_eWrapText == ExcelDefaultableBoolean.True;
            }
            if (cFormat.m_strFormatString != null)
            {
                npoiStyle.DataFormat = m_npoiFormat.GetFormat(cFormat.m_strFormatString);
            }

            Color? colFill = cFormat.FillColor;
            if (colFill.HasValue)
            {
                npoiStyle.FillPattern = FillPattern.SolidForeground;
                SetColor(npoiStyle, colFill.Value, i => npoiStyle.FillForegroundColor = i, (s, c) => s.SetFillForegroundColor(c));
            }
            else if (cFormat.m_eFillPattern.HasValue)
            {
                npoiStyle.FillPattern = FillPattern.NoFill;
            }

            for (int nSide = 0; nSide < 4; nSide++)
            {
                CellBorderLineStyle? eStyle = cFormat.m_aeBorderStyle[nSide];
                Color? colBorder = cFormat.m_acolBorder[nSide];
                if (eStyle.HasValue)
                {
                    SetBorder(npoiStyle, nSide, ToNpoi(eStyle.Value));
                }
                if (colBorder.HasValue)
                {
                    SetBorderColor(npoiStyle, nSide, colBorder.Value);
                }
            }

            string strFontKey = cFormat.m_cFont.Key();
            if (strFontKey.Length > 0)
            {
                npoiStyle.SetFont(GetFont(cFormat.m_cFont, strFontKey, npoiBase == null ? null : npoiBase.GetFont(m_npoiBook)));
            }

            m_dicStyles.Add(strKey, npoiStyle);
            return npoiStyle;
        }

        private IFont GetFont(FontValues cFont, string strKey, IFont npoiBase)
        {
            if (npoiBase != null)
            {
                strKey += "base=" + npoiBase.Index;
            }
            IFont npoiFont;
            if (m_dicFonts.TryGetValue(strKey, out npoiFont))
            {
                return npoiFont;
            }
            npoiFont = m_npoiBook.CreateFont();
            if (npoiBase != null)
            {
                npoiFont.FontName = npoiBase.FontName;
                npoiFont.FontHeight = npoiBase.FontHeight;
                npoiFont.IsBold = npoiBase.IsBold;
                npoiFont.IsItalic = npoiBase.IsItalic;
                npoiFont.Color = npoiBase.Color;
            }
            if (cFont.m_strName != null)
            {
                npoiFont.FontName = cFont.m_strName;
            }
            if (cFont.m_nHeight.HasValue)
            {
                npoiFont.FontHeight = cFont.m_nHeight.Value;
            }
            if (cFont.m_eBold != ExcelDefaultableBoolean.Default)
            {
                npoiFont.IsBold = cFont.m_eBold == ExcelDefaultableBoolean.True;
            }
            if (cFont.m_eItalic != ExcelDefaultableBoolean.Default)
            {
                npoiFont.IsItalic = cFont.m_eItalic == ExcelDefaultableBoolean.True;
            }
            if (cFont.m_colColor.HasValue)
            {
                Color col = cFont.m_colColor.Value;
                if (npoiFont is XSSFFont)
                {
                    ((XSSFFont)npoiFont).SetColor(new XSSFColor(new byte[] { col.R, col.G, col.B }));
                }
                else
                {
                    npoiFont.Color = PaletteIndex(col);
                }
            }
            m_dicFonts.Add(strKey, npoiFont);
            return npoiFont;
        }

        private void SetBorder(ICellStyle npoiStyle, int nSide, BorderStyle eStyle)
        {
            switch (nSide)
            {
                case CellFormatValues.TOP: npoiStyle.BorderTop = eStyle; break;
                case CellFormatValues.BOTTOM: npoiStyle.BorderBottom = eStyle; break;
                case CellFormatValues.LEFT: npoiStyle.BorderLeft = eStyle; break;
                default: npoiStyle.BorderRight = eStyle; break;
            }
        }

        private void SetBorderColor(ICellStyle npoiStyle, int nSide, Color col)
        {
            switch (nSide)
            {
                case CellFormatValues.TOP: SetColor(npoiStyle, col, i => npoiStyle.TopBorderColor = i, (s, c) => s.SetTopBorderColor(c)); break;
                case CellFormatValues.BOTTOM: SetColor(npoiStyle, col, i => npoiStyle.BottomBorderColor = i, (s, c) => s.SetBottomBorderColor(c)); break;
                case CellFormatValues.LEFT: SetColor(npoiStyle, col, i => npoiStyle.LeftBorderColor = i, (s, c) => s.SetLeftBorderColor(c)); break;
                default: SetColor(npoiStyle, col, i => npoiStyle.RightBorderColor = i, (s, c) => s.SetRightBorderColor(c)); break;
            }
        }

        /// <summary>.xlsx takes the colour as it is; .xls takes an index of its 56-colour palette.</summary>
        private void SetColor(ICellStyle npoiStyle, Color col, Action<short> fnIndexed, Action<XSSFCellStyle, XSSFColor> fnRgb)
        {
            if (npoiStyle is XSSFCellStyle)
            {
                fnRgb((XSSFCellStyle)npoiStyle, new XSSFColor(new byte[] { col.R, col.G, col.B }));
            }
            else
            {
                fnIndexed(PaletteIndex(col));
            }
        }

        /// <summary>
        /// The palette index of a colour in an .xls book: the same colour if the palette has it, else a
        /// palette slot from the top set to it, and when the slots run out the nearest palette colour.
        /// </summary>
        private short PaletteIndex(Color col)
        {
            HSSFPalette palette = ((HSSFWorkbook)m_npoiBook).GetCustomPalette();
            HSSFColor found = palette.FindColor(col.R, col.G, col.B);
            if (found != null)
            {
                return found.Indexed;
            }
            if (0x20 <= m_nNextPaletteIndex)
            {
                short nIndex = m_nNextPaletteIndex--;
                palette.SetColorAtIndex(nIndex, col.R, col.G, col.B);
                return nIndex;
            }
            return palette.FindSimilarColor(col.R, col.G, col.B).Indexed;
        }

        private static HorizontalAlignment ToNpoi(HorizontalCellAlignment e)
        {
            switch (e)
            {
                case HorizontalCellAlignment.Left: return HorizontalAlignment.Left;
                case HorizontalCellAlignment.Center: return HorizontalAlignment.Center;
                default: return HorizontalAlignment.Right;
            }
        }

        private static VerticalAlignment ToNpoi(VerticalCellAlignment e)
        {
            switch (e)
            {
                case VerticalCellAlignment.Top: return VerticalAlignment.Top;
                case VerticalCellAlignment.Center: return VerticalAlignment.Center;
                default: return VerticalAlignment.Bottom;
            }
        }

        private static BorderStyle ToNpoi(CellBorderLineStyle e)
        {
            switch (e)
            {
                case CellBorderLineStyle.None: return BorderStyle.None;
                case CellBorderLineStyle.Double: return BorderStyle.Double;
                default: return BorderStyle.Thin;
            }
        }
    }
}
