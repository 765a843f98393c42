// Stands in for Infragistics.Documents.Excel.Workbook and WorkbookWindowOptions
// (Infragistics4.Documents.Excel.v14.2.dll): a workbook held in memory, loaded from and saved to
// .xls (NPOI HSSF) or .xlsx (NPOI XSSF) files.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    public class Workbook
    {
        private WorkbookFormat m_eCurrentFormat;
        private readonly WorksheetCollection m_cWorksheets;
        private readonly WorkbookWindowOptions m_cWindowOptions;

        // The NPOI workbook a loaded book came from. Saved in the same format, it is written back with
        // only the changed cells, so a template keeps everything this class does not model.
        internal IWorkbook SourceBook;
        internal WorkbookFormat SourceFormat;

        /// <summary>A new, empty .xlsx workbook.</summary>
        public Workbook()
            : this(WorkbookFormat.Excel2007)
        {
        }

        public Workbook(WorkbookFormat eFormat)
        {
            m_eCurrentFormat = eFormat;
            m_cWorksheets = new WorksheetCollection(this);
            m_cWindowOptions = new WorkbookWindowOptions(this);
        }

        public WorksheetCollection Worksheets
        {
            get { return m_cWorksheets; }
        }

        public WorkbookWindowOptions WindowOptions
        {
            get { return m_cWindowOptions; }
        }

        internal WorkbookFormat CurrentFormat
        {
            get { return m_eCurrentFormat; }
        }

        /// <summary>The format the next Save writes.</summary>
        public void SetCurrentFormat(WorkbookFormat eFormat)
        {
            m_eCurrentFormat = eFormat;
        }

        /// <summary>A format not bound to any cell.</summary>
        public IWorksheetCellFormat CreateNewWorksheetCellFormat()
        {
            return new CellFormatValues();
        }

        /// <summary>Reads an .xls or .xlsx file (the format is told by its content).</summary>
        public static Workbook Load(string strPath)
        {
            IWorkbook npoiBook;
            // Read into memory first so the file is not held open: it may be saved over later.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(strPath)))
            {
                npoiBook = WorkbookFactory.Create(ms);
            }
            WorkbookFormat eFormat = npoiBook is HSSFWorkbook ? WorkbookFormat.Excel97To2003 : WorkbookFormat.Excel2007;
            Workbook book = new Workbook(eFormat);
            book.SourceBook = npoiBook;
            book.SourceFormat = eFormat;
            for (int i = 0; i < npoiBook.NumberOfSheets; i++)
            {
                book.m_cWorksheets.AddLoaded(npoiBook.GetSheetAt(i));
            }
            int nActive = npoiBook.ActiveSheetIndex;
            if (0 <= nActive && nActive < book.m_cWorksheets.Count)
            {
                book.m_cWindowOptions.SelectedWorksheet = book.m_cWorksheets[nActive];
            }
            return book;
        }

        /// <summary>Writes the workbook in its current format to the file, replacing it.</summary>
        public void Save(string strPath)
        {
            IWorkbook npoiBook = new NpoiWriter(this).Build();
            using (MemoryStream ms = new MemoryStream())
            {
                npoiBook.Write(ms, true);
                File.WriteAllBytes(strPath, ms.ToArray());
            }
        }
    }

    public class WorkbookWindowOptions
    {
        private readonly Workbook m_cBook;
        private Worksheet m_cSelected;

        internal WorkbookWindowOptions(Workbook cBook)
        {
            m_cBook = cBook;
        }

        /// <summary>The selected (active) sheet; the first sheet when none was chosen.</summary>
        public Worksheet SelectedWorksheet
        {
            get
            {
                if (m_cSelected != null && m_cBook.Worksheets.Contains(m_cSelected))
                {
                    return m_cSelected;
                }
                return 0 < m_cBook.Worksheets.Count ? m_cBook.Worksheets[0] : null;
            }
            set { m_cSelected = value; }
        }
    }
}
