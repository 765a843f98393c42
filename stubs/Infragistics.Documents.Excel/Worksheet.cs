// Stands in for Infragistics.Documents.Excel.Worksheet and WorksheetCollection
// (Infragistics4.Documents.Excel.v14.2.dll): sheets of a workbook held in memory until it is saved through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Infragistics.Documents.Excel
{
    public class Worksheet
    {
        private readonly Workbook m_cBook;
        private readonly WorksheetRowCollection m_cRows;
        private readonly WorksheetColumnCollection m_cColumns;

        internal string Name;
        internal ISheet SourceSheet;        // the NPOI sheet a loaded sheet came from
        internal int? DefaultColumnWidthValue;
        internal int? DefaultRowHeightValue;

        internal Worksheet(Workbook cBook, string strName)
        {
            m_cBook = cBook;
            Name = strName;
            m_cRows = new WorksheetRowCollection(this);
            m_cColumns = new WorksheetColumnCollection();
        }

        public Workbook Workbook
        {
            get { return m_cBook; }
        }

        public WorksheetRowCollection Rows
        {
            get { return m_cRows; }
        }

        public WorksheetColumnCollection Columns
        {
            get { return m_cColumns; }
        }

        /// <summary>True for the workbook's selected sheet.</summary>
        public bool Selected
        {
            get { return m_cBook.WindowOptions.SelectedWorksheet == this; }
        }

        /// <summary>Default column width in 1/256 of a character.</summary>
        public int DefaultColumnWidth
        {
            get { return DefaultColumnWidthValue.GetValueOrDefault(8 * 256); }
            set { DefaultColumnWidthValue = value; }
        }

        /// <summary>Default row height in twips.</summary>
        public int DefaultRowHeight
        {
            get { return DefaultRowHeightValue.GetValueOrDefault(300); }
            set { DefaultRowHeightValue = value; }
        }

        private static readonly Regex s_rxAddress = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");

        /// <summary>The cell at an A1-style address ("B3"); throws on anything else.</summary>
        public WorksheetCell GetCell(string strAddress)
        {
            Match m = s_rxAddress.Match(strAddress == null ? string.Empty : strAddress.Trim());
            if (!m.Success)
            {
                throw new ArgumentException("Invalid cell address: " + strAddress, "strAddress");
            }
            int nCol = CellReference.ConvertColStringToIndex(m.Groups[1].Value);
            int nRow = int.Parse(m.Groups[2].Value) - 1;
            if (nRow < 0)
            {
                throw new ArgumentException("Invalid cell address: " + strAddress, "strAddress");
            }
            return m_cRows[nRow].Cells[nCol];
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook m_cBook;
        private readonly List<Worksheet> m_lsSheets = new List<Worksheet>();

        internal WorksheetCollection(Workbook cBook)
        {
            m_cBook = cBook;
        }

        public int Count
        {
            get { return m_lsSheets.Count; }
        }

        public Worksheet this[int nIndex]
        {
            get { return m_lsSheets[nIndex]; }
        }

        public Worksheet this[string strName]
        {
            get
            {
                Worksheet ws = Find(strName);
                if (ws == null)
                {
                    throw new KeyNotFoundException("No worksheet named " + strName);
                }
                return ws;
            }
        }

        /// <summary>Adds an empty sheet. The name follows Excel's rules (NPOI checks it) and must be new.</summary>
        public Worksheet Add(string strName)
        {
            WorkbookUtil.ValidateSheetName(strName);
            if (Exists(strName))
            {
                throw new ArgumentException("A worksheet named " + strName + " already exists.", "strName");
            }
            Worksheet ws = new Worksheet(m_cBook, strName);
            m_lsSheets.Add(ws);
            return ws;
        }

        /// <summary>Sheet names compare as Excel compares them: without case.</summary>
        public bool Exists(string strName)
        {
            return Find(strName) != null;
        }

        public void Remove(Worksheet ws)
        {
            m_lsSheets.Remove(ws);
        }

        internal bool Contains(Worksheet ws)
        {
            return m_lsSheets.Contains(ws);
        }

        internal void AddLoaded(ISheet sheet)
        {
            Worksheet ws = new Worksheet(m_cBook, sheet.SheetName);
            ws.SourceSheet = sheet;
            m_lsSheets.Add(ws);
            ws.Rows.Import(sheet);
        }

        private Worksheet Find(string strName)
        {
            return m_lsSheets.Find(ws => string.Equals(ws.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return m_lsSheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
