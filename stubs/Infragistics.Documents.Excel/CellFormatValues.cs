// Stands in for the cell format object of Infragistics.Documents.Excel (Infragistics4.Documents.Excel.v14.2.dll):
// keeps only what the caller set (unset properties leave the cell's existing style alone) and gives a key
// under which NPOI styles and fonts are shared when the workbook is saved.
using System.Drawing;
using System.Text;

namespace Infragistics.Documents.Excel
{
    internal sealed class CellFormatValues : IWorksheetCellFormat
    {
        internal HorizontalCellAlignment? m_eAlignment;
        internal VerticalCellAlignment? m_eVerticalAlignment;
        internal ExcelDefaultableBoolean m_eWrapText;
        internal string m_strFormatString;
        internal readonly FontValues m_cFont = new FontValues();
        internal FillPatternStyle? m_eFillPattern;
        internal Color? m_colFillBackground;
        internal Color? m_colFillForeground;
        internal readonly CellBorderLineStyle?[] m_aeBorderStyle = new CellBorderLineStyle?[4];   // 上下左右
        internal readonly Color?[] m_acolBorder = new Color?[4];
        internal const int TOP = 0, BOTTOM = 1, LEFT = 2, RIGHT = 3;

        public HorizontalCellAlignment Alignment { get { return m_eAlignment.GetValueOrDefault(); } set { m_eAlignment = value; } }
        public VerticalCellAlignment VerticalAlignment { get { return m_eVerticalAlignment.GetValueOrDefault(); } set { m_eVerticalAlignment = value; } }
        public ExcelDefaultableBoolean WrapText { get { return m_eWrapText; } set { m_eWrapText = value; } }
        public string FormatString { get { return m_strFormatString; } set { m_strFormatString = value; } }
        public IWorkbookFont Font { get { return m_cFont; } }

        public FillPatternStyle FillPattern { get { return m_eFillPattern.GetValueOrDefault(); } set { m_eFillPattern = value; } }
        public Color FillPatternBackgroundColor { get { return m_colFillBackground.GetValueOrDefault(Color.Empty); } set { m_colFillBackground = value; } }
        public Color FillPatternForegroundColor { get { return m_colFillForeground.GetValueOrDefault(Color.Empty); } set { m_colFillForeground = value; } }

        public CellBorderLineStyle TopBorderStyle { get { return Style(TOP); } set { m_aeBorderStyle[TOP] = value; } }
        public CellBorderLineStyle BottomBorderStyle { get { return Style(BOTTOM); } set { m_aeBorderStyle[BOTTOM] = value; } }
        public CellBorderLineStyle LeftBorderStyle { get { return Style(LEFT); } set { m_aeBorderStyle[LEFT] = value; } }
        public CellBorderLineStyle RightBorderStyle { get { return Style(RIGHT); } set { m_aeBorderStyle[RIGHT] = value; } }
        public Color TopBorderColor { get { return BorderColor(TOP); } set { m_acolBorder[TOP] = value; } }
        public Color BottomBorderColor { get { return BorderColor(BOTTOM); } set { m_acolBorder[BOTTOM] = value; } }
        public Color LeftBorderColor { get { return BorderColor(LEFT); } set { m_acolBorder[LEFT] = value; } }
        public Color RightBorderColor { get { return BorderColor(RIGHT); } set { m_acolBorder[RIGHT] = value; } }

        private CellBorderLineStyle Style(int nSide) { return m_aeBorderStyle[nSide].GetValueOrDefault(); }
        private Color BorderColor(int nSide) { return m_acolBorder[nSide].GetValueOrDefault(Color.Empty); }

        /// <summary>The colour the cell is filled with, or null for no fill.</summary>
        internal Color? FillColor
        {
            get { return m_colFillBackground ?? m_colFillForeground; }
        }

        /// <summary>True when nothing was set, so the cell keeps its style as it is.</summary>
        internal bool IsEmpty
        {
            get { return Key(0).Length == 0; }
        }

        /// <summary>A text naming every property that was set; equal keys share one NPOI style.</summary>
        internal string Key(int nBaseStyle)
        {
            StringBuilder sb = new StringBuilder();
            Add(sb, "h", m_eAlignment);
            Add(sb, "v", m_eVerticalAlignment);
            if (m_eWrapText != ExcelDefaultableBoolean.Default) Add(sb, "w", (ExcelDefaultableBoolean?)m_eWrapText);
            if (m_strFormatString != null) sb.Append("f=").Append(m_strFormatString).Append('\u0001');
            Add(sb, "p", m_eFillPattern);
            Add(sb, "b", Argb(m_colFillBackground));
            Add(sb, "g", Argb(m_colFillForeground));
            for (int i = 0; i < 4; i++)
            {
                Add(sb, "s" + i, m_aeBorderStyle[i]);
                Add(sb, "c" + i, Argb(m_acolBorder[i]));
            }
            string strFont = m_cFont.Key();
            if (strFont.Length > 0) sb.Append("F{").Append(strFont).Append('}');
            if (sb.Length > 0 && nBaseStyle > 0) sb.Append("base=").Append(nBaseStyle);
            return sb.ToString();
        }

        internal static int? Argb(Color? col)
        {
            return col.HasValue ? (int?)col.Value.ToArgb() : null;
        }

        internal static void Add<T>(StringBuilder sb, string strName, T? value) where T : struct
        {
            if (value.HasValue) sb.Append(strName).Append('=').Append(value.Value).Append('\u0001');
        }
    }

    internal sealed class FontValues : IWorkbookFont
    {
        internal string m_strName;
        internal int? m_nHeight;
        internal Color? m_colColor;
        internal ExcelDefaultableBoolean m_eBold;
        internal ExcelDefaultableBoolean m_eItalic;

        public string Name { get { return m_strName; } set { m_strName = value; } }
        public int Height { get { return m_nHeight.GetValueOrDefault(); } set { m_nHeight = value; } }
        public Color Color { get { return m_colColor.GetValueOrDefault(Color.Empty); } set { m_colColor = value; } }
        public ExcelDefaultableBoolean Bold { get { return m_eBold; } set { m_eBold = value; } }
        public ExcelDefaultableBoolean Italic { get { return m_eItalic; } set { m_eItalic = value; } }

        internal string Key()
        {
            StringBuilder sb = new StringBuilder();
            if (m_strName != null) sb.Append("n=").Append(m_strName).Append('\u0001');
            CellFormatValues.Add(sb, "h", m_nHeight);
            CellFormatValues.Add(sb, "c", CellFormatValues.Argb(m_colColor));
            if (m_eBold != ExcelDefaultableBoolean.Default) CellFormatValues.Add(sb, "b", (ExcelDefaultableBoolean?)m_eBold);
            if (m_eItalic != ExcelDefaultableBoolean.Default) CellFormatValues.Add(sb, "i", (ExcelDefaultableBoolean?)m_eItalic);
            return sb.ToString();
        }
    }
}
