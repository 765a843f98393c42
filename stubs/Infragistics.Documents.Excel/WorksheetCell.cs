// Stands in for Infragistics.Documents.Excel.WorksheetCell (Infragistics4.Documents.Excel.v14.2.dll):
// a cell's value and format, held until the workbook is saved through NPOI.
using System;
using System.Globalization;
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCell
    {
        private readonly Worksheet m_cSheet;
        private readonly int m_nRow;
        private readonly int m_nCol;
        private object m_objValue;
        private CellFormatValues m_cFormat;

        internal bool ValueSet;     // the value was given after the book was made or loaded

        internal WorksheetCell(Worksheet cSheet, int nRow, int nCol)
        {
            m_cSheet = cSheet;
            m_nRow = nRow;
            m_nCol = nCol;
        }

        public int RowIndex
        {
            get { return m_nRow; }
        }

        public int ColumnIndex
        {
            get { return m_nCol; }
        }

        /// <summary>The value: null (empty), a number, a string, a bool or a DateTime.</summary>
        public object Value
        {
            get { return m_objValue; }
            set
            {
                m_objValue = Normalize(value);
                ValueSet = true;
            }
        }

        public IWorksheetCellFormat CellFormat
        {
            get
            {
                if (m_cFormat == null)
                {
                    m_cFormat = new CellFormatValues();
                }
                return m_cFormat;
            }
        }

        internal CellFormatValues FormatValues
        {
            get { return m_cFormat; }
        }

        internal void SetLoadedValue(object value)
        {
            m_objValue = value;
        }

        /// <summary>The value as Excel shows it, with the cell's number format applied.</summary>
        public string GetText(TextFormatMode eMode)
        {
            // The eMode argument is never read here, so every mode gives the same text;
            // Infragistics takes the requested mode into account when it builds the text.
            if (m_objValue == null)
            {
                return string.Empty;
            }
            if (m_objValue is double)
            {
                string strFormat = m_cFormat != null && !string.IsNullOrEmpty(m_cFormat.m_strFormatString) ? m_cFormat.m_strFormatString : "General";
                return new DataFormatter(CultureInfo.CurrentCulture).FormatRawCellContents((double)m_objValue, -1, strFormat);
            }
            if (m_objValue is bool)
            {
                return (bool)m_objValue ? "TRUE" : "FALSE";
            }
            // A DateTime is written in the current culture's default form and the cell's number
            // format is not applied to it, whereas Infragistics formats a date with that format,
            // as Excel shows it.
            return Convert.ToString(m_objValue, CultureInfo.CurrentCulture);
        }

        private static object Normalize(object value)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            if (value is string || value is bool || value is DateTime || value is double)
            {
                return value;
            }
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is decimal)
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
