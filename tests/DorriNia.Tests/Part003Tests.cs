/*
 * Drives CExcelProc exports end to end. Each test loads a list or cross table into CImportHelper's
 * internal EngineStore through reflection, builds a CListSetting or CCrossSetting, and calls
 * ExportExcel or LayerExportExcel. It then reopens the written file with NPOI and checks cell
 * text, numbers, number formats and borders at fixed addresses. The store is static and shared, so
 * the constructor clears it and reloads the two-row list before every test, and Dispose clears it
 * again. Cross tests load their table on top of that list, and a few tests call SetPassword,
 * IsNumericValue and CFormat directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DRAVAVEX.DorriNia;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>003 (dnaExcelProc): Excel output of a list held by the engine stand-in, and the rules it rests on.</summary>
    public class Part003Tests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per test instance keeps repeated or parallel runs from reading each
        /// other's output files; the constructor creates it and Dispose deletes it with its
        /// contents.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p003_" + Guid.NewGuid().ToString("N"));

        public Part003Tests()
        {
            Directory.CreateDirectory(m_strDir);
            // xUnit builds a new instance for each test, so this runs before every test; Clear
            // comes first so that no record stored by an earlier test survives into LoadList.
            Engine("Clear");
            LoadList();
        }

        public void Dispose()
        {
            // xUnit calls Dispose even after a failed test, so the shared store is always left
            // empty for the next class before the folder is removed.
            Engine("Clear");
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

        /// <summary>
        /// Finds the non-public nested EngineStore type and invokes its public static method of the
        /// given name with the given arguments, returning the method's result. A misspelled name
        /// makes GetMethod return null, and the Invoke call then throws.
        /// </summary>
        private static object Engine(string strMethod, params object[] args)
        {
            Type t = typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic);
            return t.GetMethod(strMethod).Invoke(null, args);
        }

        /// <summary>
        /// Passes a method name, one canned record and lookup keys to EngineStore.Set; in every
        /// call here the keys repeat the record's leading values.
        /// </summary>
        private static void Give(string strName, object[] record, params object[] keys)
        {
            Engine("Set", strName, record, keys);
        }

        /// <summary>A list of two columns (branch: text, amount: number) and two rows, loaded into the engine stand-in.</summary>
        private static void LoadList()
        {
            // Column 0 and column 1 each get their own attribute, and each font record below is
            // keyed by that column and attribute pair.
            CImportHelper.EDataAttribute eText = CImportHelper.EDataAttribute.DATA_ATR_BUTTON;
            CImportHelper.EDataAttribute eNumber = CImportHelper.EDataAttribute.DATA_ATR_NUMBER;
            // The values 1234.5 and -20 are given as text, and the export writes them as numbers,
            // which is why C5 is later read with NumericCellValue.
            CImportHelper.EngineLoadList(new[] { "支店", "金額" }, new[] { new[] { "東京", "1234.5" }, new[] { "大阪", "-20" } });
            Give("ListGetDispFormFontName", new object[] { 0u, eText, "Meiryo UI" }, 0u, eText);
            Give("ListGetDispFormFontSize", new object[] { 0u, eText, 9.0 }, 0u, eText);
            Give("ListGetDispFormFontName", new object[] { 1u, eNumber, "Meiryo UI" }, 1u, eNumber);
            Give("ListGetDispFormFontSize", new object[] { 1u, eNumber, 9.0 }, 1u, eNumber);
            // The amount column (index 1) gets comma grouping, one decimal place and a
            // black-triangle minus mark. The check on C4 expects these as #,##0.0 for positives
            // and a second section that shows the mark instead of a minus sign.
            CImportHelper.EngineSetSumItemFormat(1u, CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO, CImportHelper.EDecimalPoint.DECIMAL_POINT_FIRST, CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_TRIANGLE_BLACK);
        }

        /// <summary>
        /// The row and column counts match what LoadList loaded. The setting writes a titled sheet
        /// from B2 in data-format mode on the server path, and tests then change single fields such
        /// as the counts, the kind or IsExportBook.
        /// </summary>
        private CExcelProc.CListSetting ListSetting(string strPath)
        {
            CExcelProc.CListSetting s = new CExcelProc.CListSetting();
            s.RowCount = 2;
            s.ColCount = 2;
            s.PathOutput = strPath;
            s.ExcelSheetName = "リスト";
            s.StartCell = "B2";
            s.ExportExcelKind = SCOutputCommon.EExportExcelKind.DATA_FORMAT;
            s.ExecuteMode = SCOutputCommon.EExecuteMode.SERVER;
            s.ColumnItemName.Add("支店");
            s.ColumnItemName.Add("金額");
            s.OptionDictionary = new Dictionary<string, string>();
            s.AddInfo.Title = "売上";
            s.AddInfo.TitleVisible = true;
            return s;
        }

        /// <summary>
        /// WorkbookFactory detects the format from the file content, so the same helper reads both
        /// .xls and .xlsx; the stream closes when the using block ends, after the workbook is
        /// built.
        /// </summary>
        private static IWorkbook Open(string strPath)
        {
            using (FileStream fs = File.OpenRead(strPath))
            {
                return WorkbookFactory.Create(fs);
            }
        }

        /// <summary>
        /// Converts an A1-style address into a zero-based row and column. It returns null when that
        /// row or cell was never created, which the Assert.Null checks rely on to show that nothing
        /// was written there.
        /// </summary>
        private static ICell Cell(ISheet sheet, string strAddress)
        {
            NPOI.SS.Util.CellReference r = new NPOI.SS.Util.CellReference(strAddress);
            IRow row = sheet.GetRow(r.Row);
            return row == null ? null : row.GetCell(r.Col);
        }

        /// <summary>
        /// Both extensions go through the same checks, so the HSSF and XSSF paths must give the
        /// same layout, values, formats and borders.
        /// </summary>
        [Theory]
        [InlineData("list.xlsx")]
        [InlineData("list.xls")]
        public void ListExport_WritesTitleHeadingsValuesAndFormats(string strName)
        {
            // a batch export into a new book: the named sheet, from the start cell B2
            CExcelProc.CListSetting s = ListSetting(P(strName));
            s.IsExportBook = true;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().ExportExcel(s, null));

            ISheet sheet = Open(P(strName)).GetSheet("リスト");
            // From start cell B2, the title goes to C2, the headings to row 3 and the two data
            // rows to rows 4 and 5. So 大阪, the second row, is in B5 and its -20 is in C5, while
            // A1, outside the table, stays absent.
            Assert.Equal("売上", Cell(sheet, "C2").StringCellValue);
            Assert.Equal("支店", Cell(sheet, "B3").StringCellValue);
            Assert.Equal("金額", Cell(sheet, "C3").StringCellValue);
            Assert.Equal("大阪", Cell(sheet, "B5").StringCellValue);
            Assert.Equal(-20, Cell(sheet, "C5").NumericCellValue);
            Assert.Equal("#,##0.0;\"▲\"#,##0.0", Cell(sheet, "C4").CellStyle.GetDataFormatString());
            // The last data row, row 5, is expected to have a thin bottom border that closes the
            // table.
            Assert.Equal(BorderStyle.Thin, Cell(sheet, "C5").CellStyle.BorderBottom);
            Assert.Null(Cell(sheet, "A1"));
        }

        [Fact]
        public void ListExport_WithTemplate_WritesIntoTheTemplatesSelectedSheet()
        {
            // The template has a cover sheet with text in A1 and an empty detail sheet; its active
            // and selected tab is index 1, the detail sheet.
            XSSFWorkbook template = new XSSFWorkbook();
            template.CreateSheet("表紙").CreateRow(0).CreateCell(0).SetCellValue("表紙の文");
            template.CreateSheet("明細");
            template.SetActiveSheet(1);
            template.SetSelectedTab(1);
            using (FileStream fs = File.Create(P("template.xlsx")))
            {
                template.Write(fs);
            }
            CExcelProc.CListSetting s = ListSetting(P("out.xlsx"));
            // In TEMPLATE mode the output is built from the template, and the list goes into the
            // template's selected sheet rather than into a sheet named by ExcelSheetName.
            s.ExportExcelKind = SCOutputCommon.EExportExcelKind.TEMPLATE;
            s.ExcelTemplatePath = P("template.xlsx");

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().ExportExcel(s, null));

            IWorkbook book = Open(P("out.xlsx"));
            // The cover text survives, the first data row lands in B4 of the detail sheet just as
            // in the batch layout, and no sheet named リスト is added.
            Assert.Equal("表紙の文", Cell(book.GetSheet("表紙"), "A1").StringCellValue);
            Assert.Equal("東京", Cell(book.GetSheet("明細"), "B4").StringCellValue);
            Assert.Null(book.GetSheet("リスト"));
        }

        [Fact]
        public void ListExport_IntoAnExistingBook_ReplacesTheSheetOfThatNameOnly()
        {
            XSSFWorkbook existing = new XSSFWorkbook();
            existing.CreateSheet("他").CreateRow(0).CreateCell(0).SetCellValue("そのまま");
            // The target-named sheet holds a value at J10, outside the new table, so its
            // disappearance shows the sheet was rebuilt rather than written over.
            existing.CreateSheet("リスト").CreateRow(9).CreateCell(9).SetCellValue("古い");
            using (FileStream fs = File.Create(P("book.xlsx")))
            {
                existing.Write(fs);
            }
            CExcelProc.CListSetting s = ListSetting(P("book.xlsx"));
            // With IsExportBook and an existing path, the export writes into that book; only the
            // sheet named by ExcelSheetName changes, and the other sheet keeps its text.
            s.IsExportBook = true;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().ExportExcel(s, null));

            IWorkbook book = Open(P("book.xlsx"));
            Assert.Equal("そのまま", Cell(book.GetSheet("他"), "A1").StringCellValue);
            Assert.Null(Cell(book.GetSheet("リスト"), "J10"));
            Assert.Equal("東京", Cell(book.GetSheet("リスト"), "B4").StringCellValue);
        }

        [Fact]
        public void ListExport_WithNoRowsAndColumns_WritesTheNoDataNoteAtTheStartCell()
        {
            CExcelProc.CListSetting s = ListSetting(P("empty.xlsx"));
            s.RowCount = 0;
            s.ColCount = 0;

            // With zero rows and columns, the export reports ERR_NOT_EXIST_DATA but still writes a
            // file, with the no-data note at the start cell B2 of the first sheet.
            Assert.Equal(SCOutputCommon.ERet.ERR_NOT_EXIST_DATA, new CExcelProc().ExportExcel(s, null));

            Assert.Equal("データが0件です", Cell(Open(P("empty.xlsx")).GetSheetAt(0), "B2").StringCellValue);
        }

        [Fact]
        public void ListExport_WiderThanAnXlsSheet_StopsWithTheLimitNoteInA1()
        {
            CExcelProc.CListSetting s = ListSetting(P("wide.xls"));
            s.ColCount = 256;   // B..IW does not fit in 256 columns

            // Here the result is ERR_OVER_LIMIT, and the file is still written, with the limit
            // note in A1 rather than at the start cell.
            Assert.Equal(SCOutputCommon.ERet.ERR_OVER_LIMIT, new CExcelProc().ExportExcel(s, null));

            Assert.Equal("表のサイズがEXCELの上限を超えました。", Cell(Open(P("wide.xls")).GetSheetAt(0), "A1").StringCellValue);
        }

        [Fact]
        public void SetPassword_WithoutExcel_FailsWithTheCreateExcelMessage()
        {
            // On the server path, where the Excel object cannot be created, SetPassword returns
            // false. ErrorMessage then holds the fixed prefix and the name FAILED_CreateExcel;
            // list.xlsx is never written in this test.
            CExcelProc cProc = new CExcelProc();

            Assert.False(cProc.SetPassword(SCOutputCommon.EExecuteMode.SERVER, P("list.xlsx"), "pw"));

            Assert.StartsWith("パスワードを設定できませんでした。", cProc.ErrorMessage);
            Assert.Contains(CExcelObject.ERetCode.FAILED_CreateExcel.ToString(), cProc.ErrorMessage);
        }

        /// <summary>
        /// Text in parentheses and text with a white triangle both parse as negatives with their
        /// grouping commas removed, and the out form reports which mark was found. A plain grouped
        /// number parses with the form NONE.
        /// </summary>
        [Theory]
        [InlineData("(1,234)", -1234, SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_PARENTHESIS)]
        [InlineData("△500", -500, SCExcelCommon.ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_WHITE)]
        [InlineData("1,234.5", 1234.5, SCExcelCommon.ESpecialNumericDisplayForm.NONE)]
        public void IsNumericValue_ReadsMarkedNegatives(string strText, double dExpected, SCExcelCommon.ESpecialNumericDisplayForm eExpected)
        {
            double dValue;
            SCExcelCommon.ESpecialNumericDisplayForm eForm;

            Assert.True(SCExcelCommon.IsNumericValue(strText, out dValue, out eForm));

            Assert.Equal(dExpected, dValue);
            Assert.Equal(eExpected, eForm);
        }

        /// <summary>
        /// The format copies the shape of the shown text: grouping commas give #,##0 and two shown
        /// decimals give .00, while 1234 without commas gives ##0.
        /// </summary>
        [Theory]
        [InlineData("1,234.56", "#,##0.00")]
        [InlineData("1234", "##0")]
        public void CFormat_SetFormatString_FollowsTheShownDigits(string strShown, string strExpected)
        {
            CExcelProc.CFormat cFormat = new CExcelProc.CFormat();

            cFormat.SetFormatString(strShown);

            Assert.Equal(strExpected, cFormat.FormatString);
        }

        /// <summary>A cross table of two rows (regions) by two columns (years), one floor each, one sum item.</summary>
        private static CImportHelper.CEngineCross LoadCross()
        {
            // Font name and size records are stored for the row item, column item and sum item
            // kinds, keyed only by kind, and the value cells get their own font records below.
            foreach (CImportHelper.EKindDispForm eKind in new[] { CImportHelper.EKindDispForm.HSM_KDF_ROWITEM, CImportHelper.EKindDispForm.HSM_KDF_COLITEM, CImportHelper.EKindDispForm.HSM_KDF_SUMITEM })
            {
                Give("CrossGetDispFormFontName", new object[] { eKind, "Meiryo UI" }, eKind);
                Give("CrossGetDispFormFontSize", new object[] { eKind, 9.0 }, eKind);
            }
            Give("CrossGetValuesCellFontName", new object[] { "Meiryo UI" });
            Give("CrossGetValuesCellFontSize", new object[] { 9.0 });
            // The four records give a 2-by-2 table: 北海道 has 100 for 2023年 and 101 for 2024年, and
            // 九州 has 200 and 201. The returned object lets a test switch RowTotalFirst or
            // ColTotalFirst before exporting.
            return CImportHelper.EngineLoadCrossTable(new[] { "地域", "年", "売上" }, new[]
            {
                new[] { "北海道", "2023年", "100" }, new[] { "北海道", "2024年", "101" },
                new[] { "九州", "2023年", "200" }, new[] { "九州", "2024年", "201" },
            }, 1, 1);
        }

        /// <summary>
        /// Every sum-name and target list starts empty rather than null, the start cell is A1, and
        /// no totals appear until a test sets ShowRowSum or ShowColSum.
        /// </summary>
        private static CExcelProc.CCrossSetting CrossSetting(string strPath)
        {
            CExcelProc.CCrossSetting s = new CExcelProc.CCrossSetting();
            s.RowCount = 2;
            s.ColCount = 2;
            s.PathOutput = strPath;
            s.ExcelSheetName = "クロス";
            s.StartCell = "A1";
            s.RowSumItemNameList = new List<string>();
            s.ColSumItemNameList = new List<string>();
            s.RowTotalSumItemNameList = new List<string>();
            s.ColTotalSumItemNameList = new List<string>();
            s.OutputTargetData = new List<string>();
            s.ExportExcelKind = SCOutputCommon.EExportExcelKind.DATA_FORMAT;
            s.ExecuteMode = SCOutputCommon.EExecuteMode.SERVER;
            s.OptionDictionary = new Dictionary<string, string>();
            return s;
        }

        [Fact]
        public void CrossExport_WritesHeadingsValuesAndTheTotalRowBelow()
        {
            // From A1, the years head row 1 from column B, the regions head column A from row 2,
            // and the values fill B2:C3. The total row follows at row 4, so C4 is 101 + 201 = 302,
            // and its cells carry a double top border.
            LoadCross();
            CExcelProc.CCrossSetting s = CrossSetting(P("cross.xlsx"));
            s.ShowRowSum = true;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().ExportExcel(s, null));

            ISheet sheet = Open(P("cross.xlsx")).GetSheet("クロス");
            Assert.Equal("2024年", Cell(sheet, "C1").StringCellValue);
            Assert.Equal("九州", Cell(sheet, "A3").StringCellValue);
            Assert.Equal(201, Cell(sheet, "C3").NumericCellValue);
            Assert.Equal("合計", Cell(sheet, "A4").StringCellValue);
            Assert.Equal(302, Cell(sheet, "C4").NumericCellValue);
            Assert.Equal(BorderStyle.Double, Cell(sheet, "B4").CellStyle.BorderTop);
        }

        [Fact]
        public void CrossExport_WithTotalsFirst_PutsTheTotalRowAboveTheData()
        {
            // RowTotalFirst is set on the loaded table, not on the setting. The total row then
            // takes row 2 (B2 = 100 + 200 = 300 for 2023年) with a double bottom border, and the
            // regions move down to rows 3 and 4.
            LoadCross().RowTotalFirst = true;
            CExcelProc.CCrossSetting s = CrossSetting(P("cross.xlsx"));
            s.ShowRowSum = true;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().ExportExcel(s, null));

            ISheet sheet = Open(P("cross.xlsx")).GetSheet("クロス");
            Assert.Equal("合計", Cell(sheet, "A2").StringCellValue);
            Assert.Equal(300, Cell(sheet, "B2").NumericCellValue);
            Assert.Equal(BorderStyle.Double, Cell(sheet, "B2").CellStyle.BorderBottom);
            Assert.Equal("北海道", Cell(sheet, "A3").StringCellValue);
        }

        [Theory]
        [InlineData("cross.xlsx", false)]
        [InlineData("layer.xlsx", true)]
        public void CrossExport_WithColumnTotalsFirst_PutsEachSumNameOverItsValues(string strName, bool fLayer)
        {
            // With ColTotalFirst, the total column takes B and the years shift to C and D. The sum
            // name sits on row 2 over each year, so the data start on row 3, and C3 is 北海道's 2023年
            // value of 100. Both export methods must give this layout.
            LoadCross().ColTotalFirst = true;
            CExcelProc.CCrossSetting s = CrossSetting(P(strName));
            s.ShowColSum = true;
            s.ColSumItemNameList.Add("売上");   // the sum-name row, with no total sum names

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, fLayer ? new CExcelProc().LayerExportExcel(s, 1, 1, null) : new CExcelProc().ExportExcel(s, null));

            ISheet sheet = Open(P(strName)).GetSheet("クロス");
            Assert.Equal(new[] { "合計", "2023年", "2024年" }, new[] { "B1", "C1", "D1" }.Select(a => Cell(sheet, a).StringCellValue).ToArray());
            Assert.Equal(new[] { "売上", "売上" }, new[] { "C2", "D2" }.Select(a => Cell(sheet, a).StringCellValue).ToArray());
            Assert.Equal(100, Cell(sheet, "C3").NumericCellValue);
        }

        [Fact]
        public void LayerExport_WritesTheTableExpandedToTheGivenDepth()
        {
            LoadCross();
            CExcelProc.CCrossSetting s = CrossSetting(P("layer.xls"));

            // LayerExportExcel with depth 1 for rows and for columns, written to .xls, gives an
            // HSSF workbook with the same plain layout as ExportExcel: 2023年 at B1, 九州 at A3 and
            // its 2024年 value of 201 at C3.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CExcelProc().LayerExportExcel(s, 1, 1, null));

            IWorkbook book = Open(P("layer.xls"));
            Assert.IsType<NPOI.HSSF.UserModel.HSSFWorkbook>(book);
            ISheet sheet = book.GetSheet("クロス");
            Assert.Equal("2023年", Cell(sheet, "B1").StringCellValue);
            Assert.Equal("九州", Cell(sheet, "A3").StringCellValue);
            Assert.Equal(201, Cell(sheet, "C3").NumericCellValue);
        }
    }
}
