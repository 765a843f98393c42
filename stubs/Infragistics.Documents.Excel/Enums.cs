// Stands in for the enumerations of Infragistics.Documents.Excel (Infragistics4.Documents.Excel.v14.2.dll):
// only the members 003 names. Each is turned into NPOI's own value when the workbook is saved.
namespace Infragistics.Documents.Excel
{
    /// <summary>File format of a workbook: .xlsx (NPOI XSSF) or .xls (NPOI HSSF).</summary>
    public enum WorkbookFormat
    {
        Excel2007,
        Excel2007MacroEnabled,
        Excel2007MacroEnabledTemplate,
        Excel2007Template,
        Excel97To2003,
    }

    /// <summary>Border line of one side of a cell. Default draws the ordinary thin line.</summary>
    public enum CellBorderLineStyle
    {
        Default,
        None,
        Double,
    }

    /// <summary>Fill pattern of a cell. Default fills the cell solidly with its fill colour, if it has one.</summary>
    public enum FillPatternStyle
    {
        Default,
    }

    public enum HorizontalCellAlignment
    {
        Left,
        Center,
        Right,
    }

    public enum VerticalCellAlignment
    {
        Top,
        Center,
        Bottom,
    }

    /// <summary>A flag of a cell format; Default leaves the cell's own (or the template's) setting.</summary>
    public enum ExcelDefaultableBoolean
    {
        Default,
        True,
        False,
    }

    /// <summary>How WorksheetCell.GetText formats the value.</summary>
    public enum TextFormatMode
    {
        IgnoreCellWidth,
    }

    /// <summary>Unit of WorksheetColumn.SetWidth.</summary>
    public enum WorksheetColumnWidthUnit
    {
        Point,
    }
}
