// Stands in for Infragistics.Documents.Excel.IWorksheetCellFormat and IWorkbookFont
// (Infragistics4.Documents.Excel.v14.2.dll): the format properties 003 sets on a cell. The values are
// kept here and turned into shared NPOI cell styles when the workbook is saved.
using System.Drawing;

namespace Infragistics.Documents.Excel
{
    public interface IWorksheetCellFormat
    {
        HorizontalCellAlignment Alignment { get; set; }
        VerticalCellAlignment VerticalAlignment { get; set; }
        ExcelDefaultableBoolean WrapText { get; set; }
        string FormatString { get; set; }
        IWorkbookFont Font { get; }

        FillPatternStyle FillPattern { get; set; }
        Color FillPatternBackgroundColor { get; set; }
        Color FillPatternForegroundColor { get; set; }

        CellBorderLineStyle TopBorderStyle { get; set; }
        CellBorderLineStyle BottomBorderStyle { get; set; }
        CellBorderLineStyle LeftBorderStyle { get; set; }
        CellBorderLineStyle RightBorderStyle { get; set; }
        Color TopBorderColor { get; set; }
        Color BottomBorderColor { get; set; }
        Color LeftBorderColor { get; set; }
        Color RightBorderColor { get; set; }
    }

    public interface IWorkbookFont
    {
        string Name { get; set; }
        /// <summary>Height in twips (1/20 point).</summary>
        int Height { get; set; }
        Color Color { get; set; }
        ExcelDefaultableBoolean Bold { get; set; }
        ExcelDefaultableBoolean Italic { get; set; }
    }
}
