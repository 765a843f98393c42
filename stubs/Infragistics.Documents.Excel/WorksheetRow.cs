// Stands in for Infragistics.Documents.Excel.WorksheetRow, WorksheetRowCollection, WorksheetColumn,
// WorksheetColumnCollection and WorksheetCellCollection (Infragistics4.Documents.Excel.v14.2.dll):
// rows, columns and cells made on first use and kept in memory until the workbook is saved.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace Infragistics.Documents.Excel
{
    public class WorksheetRowCollection
    {
        private readonly Worksheet m_cSheet;
        internal readonly SortedDictionary<int, WorksheetRow> Items = new SortedDictionary<int, WorksheetRow>();

        internal WorksheetRowCollection(Worksheet cSheet)
        {
            m_cSheet = cSheet;
        }

        public WorksheetRow this[int nIndex]
        {
            get
            {
                // Only negative indexes are refused here; Infragistics also throws for an index
                // past the last row that the workbook's format allows.
                if (nIndex < 0)
                {
                    throw new ArgumentOutOfRangeException("nIndex");
                }
                WorksheetRow row;
                if (!Items.TryGetValue(nIndex, out row))
                {
                    row = new WorksheetRow(m_cSheet, nIndex);
                    Items.Add(nIndex, row);
                }
                return row;
            }
        }

        /// <summary>Takes the values of a loaded NPOI sheet (formulas by their last result).</summary>
        internal void Import(ISheet sheet)
        {
            foreach (IRow npoiRow in sheet)
            {
                foreach (ICell npoiCell in npoiRow.Cells)
                {
                    CellType eType = npoiCell.CellType == CellType.Formula ? npoiCell.CachedFormulaResultType : npoiCell.CellType;
                    object value;
                    switch (eType)
                    {
                        case CellType.Numeric: value = npoiCell.NumericCellValue; break;
                        case CellType.String: value = npoiCell.StringCellValue; break;
                        case CellType.Boolean: value = npoiCell.BooleanCellValue; break;
                        // Error and blank cells are skipped, so their Value stays null here;
                        // Infragistics keeps an error cell's value as an ErrorValue.
                        default: continue;
                    }
                    this[npoiRow.RowNum].Cells[npoiCell.ColumnIndex].SetLoadedValue(value);
                }
            }
        }
    }

    public class WorksheetRow
    {
        private readonly WorksheetCellCollection m_cCells;
        internal readonly int Index;
        internal int? HeightValue;

        internal WorksheetRow(Worksheet cSheet, int nIndex)
        {
            Index = nIndex;
            m_cCells = new WorksheetCellCollection(cSheet, nIndex);
        }

        public WorksheetCellCollection Cells
        {
            get { return m_cCells; }
        }

        /// <summary>Row height in twips.</summary>
        public int Height
        {
            get { return HeightValue.GetValueOrDefault(-1); }
            set { HeightValue = value; }
        }
    }

    public class WorksheetCellCollection
    {
        private readonly Worksheet m_cSheet;
        private readonly int m_nRow;
        internal readonly SortedDictionary<int, WorksheetCell> Items = new SortedDictionary<int, WorksheetCell>();

        internal WorksheetCellCollection(Worksheet cSheet, int nRow)
        {
            m_cSheet = cSheet;
            m_nRow = nRow;
        }

        public WorksheetCell this[int nIndex]
        {
            get
            {
                if (nIndex < 0)
                {
                    throw new ArgumentOutOfRangeException("nIndex");
                }
                WorksheetCell cell;
                if (!Items.TryGetValue(nIndex, out cell))
                {
                    cell = new WorksheetCell(m_cSheet, m_nRow, nIndex);
                    Items.Add(nIndex, cell);
                }
                return cell;
            }
        }
    }

    public class WorksheetColumnCollection
    {
        internal readonly SortedDictionary<int, WorksheetColumn> Items = new SortedDictionary<int, WorksheetColumn>();

        public WorksheetColumn this[int nIndex]
        {
            get
            {
                if (nIndex < 0)
                {
                    throw new ArgumentOutOfRangeException("nIndex");
                }
                WorksheetColumn col;
                if (!Items.TryGetValue(nIndex, out col))
                {
                    col = new WorksheetColumn();
                    Items.Add(nIndex, col);
                }
                return col;
            }
        }
    }

    public class WorksheetColumn
    {
        internal double? WidthInPoints;

        /// <summary>
        /// The eUnit argument is not read, so a width given in any other unit is kept as if it were
        /// points; Infragistics converts the width from the given unit.
        /// </summary>
        public void SetWidth(double dValue, WorksheetColumnWidthUnit eUnit)
        {
            // Point is the only unit the callers use.
            WidthInPoints = dValue;
        }
    }
}
