/*
 * Exercises the output managers on data loaded into CImportHelper's static engine store.
 * CCrossOutputMngr and CListOutputMngr write text, CSV, clipboard, HTML, Excel and chart output,
 * and CWebReportOutputMngr writes part files that CPartFileInfo reads back. Each test loads a
 * table with LoadCross, LoadCrossChart or LoadList, sets options on a fresh manager and writes
 * under its own temporary directory. It then reads the result back as Shift_JIS lines, NPOI
 * sheets, a bitmap or clipboard text. Dialog tests act from a WinForms timer ticking on the
 * dialog's message loop and find forms through Application.OpenForms and private fields by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using NPOI.SS.UserModel;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// 006 (dnaOutputProc): the output managers write the cross table and list the engine stand-in holds
    /// (text, clipboard, HTML, Excel, chart, web-report part file), and the layout rules they rest on.
    /// </summary>
    public class Part006Tests : IDisposable
    {
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p006_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Code page 932 is Shift_JIS, the encoding every text and HTML file is read back in.
        /// </summary>
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);

        public Part006Tests()
        {
            Directory.CreateDirectory(m_strDir);
            // EngineStore's static Clear is invoked by reflection with no target, so no table
            // loaded by another test is seen here.
            typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic).GetMethod("Clear").Invoke(null, null);
        }

        public void Dispose()
        {
            typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic).GetMethod("Clear").Invoke(null, null);
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

        /// <summary>Sales by region and branch (rows) and year (columns).</summary>
        private static CImportHelper.CEngineCross LoadCross()
        {
            // The counts take two row fields (地域, 支店) and one column field, with 売上 as the one sum
            // item. Region 東日本 sums 1200 + 1500 + 300 = 3000, and the grand total is 3000 + 800 =
            // 3800.
            CImportHelper.CEngineCross cross = CImportHelper.EngineLoadCrossTable(new[] { "地域", "支店", "年", "売上" }, new[]
            {
                new[] { "東日本", "東京", "2023年", "1200" }, new[] { "東日本", "東京", "2024年", "1500" },
                new[] { "東日本", "仙台", "2023年", "300" },  new[] { "西日本", "大阪", "2024年", "800" },
            }, 2, 1);
            // The table is returned so that callers can set more on it, such as which totals come
            // first.
            cross.Title = "売上集計";
            return cross;
        }

        /// <summary>The cross loaded, and the chart set to draw it: every row and column, the sales figure (item 3).</summary>
        private static void LoadCrossChart()
        {
            LoadCross();
            // The chart draws from the cross with no limit on rows or columns. The selection is
            // cleared first, so only sum item 3 (売上) is drawn and no earlier selection adds to it.
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_CROSS);
            CImportHelper.SetUnlimitedCrossRow(true);
            CImportHelper.SetUnlimitedCrossCol(true);
            CImportHelper.ClearSelectedNumIds();
            CImportHelper.AddSelectedNumId(3);
        }

        private static void LoadList()
        {
            // The item column holds a comma and a pair of double quotes, and the amounts hold a
            // decimal and a minus sign, so each CSV quoting rule is met at least once.
            CImportHelper.EngineLoadList(new[] { "支店", "商品", "金額" }, new[]
            {
                new[] { "東京", "りんご, 青森産", "1234.5" }, new[] { "大阪", "みかん \"特選\"", "-20" },
            });
        }

        private string[] Lines(string strPath)
        {
            // CRLF is folded to LF and trailing line ends are trimmed before splitting, so no
            // empty last line appears and lines compare exactly.
            return File.ReadAllText(strPath, SJIS).TrimEnd('\r', '\n').Replace("\r\n", "\n").Split('\n');
        }

        private static ISheet FirstSheet(string strPath)
        {
            // The sheet is returned after the stream closes; WorkbookFactory reads the whole
            // workbook into memory and handles both .xls and .xlsx.
            using (FileStream fs = File.OpenRead(strPath)) return WorkbookFactory.Create(fs).GetSheetAt(0);
        }

        private static string Cell(ISheet sheet, int nRow, int nCol)
        {
            IRow row = sheet.GetRow(nRow);
            ICell cell = row == null ? null : row.GetCell(nCol);
            // A missing row or cell gives null; numeric cells go through double.ToString, so 1500
            // reads as "1500" with no grouping or decimals.
            return cell == null ? null : cell.CellType == CellType.Numeric ? cell.NumericCellValue.ToString() : cell.StringCellValue;
        }

        // ---- jobs ----

        [Theory]
        [InlineData(SCOutputCommon.EFormat.CSV, "cross.csv", ",")]
        [InlineData(SCOutputCommon.EFormat.TEXT, "cross.txt", "\t")]
        public void CrossToText_WritesTheCurrentFloorWithTotalsInShiftJis(SCOutputCommon.EFormat eFormat, string strName, string strSep)
        {
            LoadCross();
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = eFormat;

            // OutPutToFile writes the current floor only. Below a header of an empty corner, the
            // two year columns and 合計, it writes the region rows 東日本 and 西日本, then the 合計 row.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToFile(P(strName)));

            string[] lines = Lines(P(strName));
            Assert.Equal(string.Join(strSep, "", "2023年", "2024年", "合計"), lines[0]);
            // 西日本 has no sales in the first year, so its first value is empty and its second is
            // 800.
            Assert.StartsWith(string.Join(strSep, "西日本", "", "800"), lines[2]);
            Assert.StartsWith("合計" + strSep, lines[3]);
        }

        [Fact]
        public void CrossToClipboard_PutsTheTableOnTheClipboard()
        {
            LoadCross();

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CCrossOutputMngr().OutPutToClipBoard());

            // The clipboard gets comma-separated text that starts with the same header row as the
            // CSV file.
            Assert.StartsWith(",2023年,2024年,合計", Clipboard.GetText());
        }

        [Fact]
        public void CrossToHtml_WritesATableWithTheHeadingsAndValues()
        {
            LoadCross();

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CCrossOutputMngr().OutPutToHTML(P("cross.html")));

            string html = File.ReadAllText(P("cross.html"), SJIS);
            Assert.Contains("charset = Shift_JIS", html);
            Assert.Contains("東日本", html);
            // 3,800 is the grand total, 1200 + 1500 + 300 + 800, written with a thousands
            // separator.
            Assert.Contains("3,800", html);
        }

        [Fact]
        public void CrossToExcel_WritesHeadingsAndNumbers()
        {
            LoadCross();
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            // Even with DATA_FORMAT set, the values are read back as plain numbers.
            mngr.ExportExcelKind = SCOutputCommon.EExportExcelKind.DATA_FORMAT;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToExcel(P("cross.xlsx")));

            ISheet sheet = FirstSheet(P("cross.xlsx"));
            Assert.Equal("2024年", Cell(sheet, 0, 2));
            Assert.Equal("東日本", Cell(sheet, 1, 0));
            // Row 1 is 東日本 and column 2 is the second year, where only 東京's 1500 counts.
            Assert.Equal("1500", Cell(sheet, 1, 2));
        }

        [Fact]
        public void CrossToExcel_WithItemNames_WritesTheRowAndColumnItemNames()
        {
            LoadCross();
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            // ColumnName puts the row and column field names, joined by ×, in the corner cell A1.
            mngr.ColumnName = true;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToExcel(P("cross.xlsx")));

            ISheet sheet = FirstSheet(P("cross.xlsx"));
            Assert.Equal("地域×年", Cell(sheet, 0, 0));
            Assert.Equal("東日本", Cell(sheet, 1, 0));
        }

        [Fact]
        public void ListToCsv_QuotesCommasAndQuotes()
        {
            LoadList();
            CListOutputMngr mngr = new CListOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToFile(P("list.csv")));

            // Fields holding a comma or double quote are quoted, with inner quotes doubled. 1234.5
            // is written with grouping as 1,234.5, whose comma forces quotes, while -20 stays
            // bare.
            Assert.Equal(new[] { "支店,商品,金額", "東京,\"りんご, 青森産\",\"1,234.5\"", "大阪,\"みかん \"\"特選\"\"\",-20" }, Lines(P("list.csv")));
        }

        [Fact]
        public void ListToClipboardHtmlAndExcel_WriteTheSameRows()
        {
            LoadList();

            // Three fresh managers are used, one per target, so no state from one output carries
            // into the next.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CListOutputMngr().OutPutToClipBoard());
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CListOutputMngr().OutPutToHTML(P("list.html")));
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CListOutputMngr().OutPutToExcel(P("list.xlsx")));

            Assert.Contains("大阪,\"みかん \"\"特選\"\"\",-20", Clipboard.GetText());
            Assert.Contains("みかん", File.ReadAllText(P("list.html"), SJIS));
            ISheet sheet = FirstSheet(P("list.xlsx"));
            // Row 2 is 大阪 (row 0 holds the headings), and -20 comes back as a number.
            Assert.Equal("-20", Cell(sheet, 2, 2));
        }

        [Fact]
        public void ListToExcel_ShowsTheSignAndDecimalsOfTheData()
        {
            CImportHelper.EngineLoadList(new[] { "支店", "金額" }, new[] { new[] { "東京", "-30" }, new[] { "大阪", "1500.25" } });
            CListOutputMngr mngr = new CListOutputMngr();
            mngr.ExportExcelKind = SCOutputCommon.EExportExcelKind.DATA_FORMAT;

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToExcel(P("list.xlsx")));

            ISheet sheet = FirstSheet(P("list.xlsx"));
            DataFormatter shown = new DataFormatter(System.Globalization.CultureInfo.InvariantCulture);
            // DataFormatter shows each cell as its number format renders it in the invariant
            // culture. The amount column gets two decimals and grouping, so -30 shows as -30.00
            // and 1500.25 as 1,500.25.
            Assert.Equal("-30.00", shown.FormatCellValue(sheet.GetRow(1).GetCell(1)));
            Assert.Equal("1,500.25", shown.FormatCellValue(sheet.GetRow(2).GetCell(1)));
        }

        [Fact]
        public void LayeredCross_ToTextAndExcel_ExpandsTheRowHierarchy()
        {
            LoadCross();
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;

            // The counts 2 and 1 expand both row fields and the single column field, so each
            // branch gets its own line with its region beside it.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.LayerOutPutToFile(P("layer.csv"), 2, 1));
            // The .xls name checks the older binary format, written by a second, fresh manager.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CCrossOutputMngr().LayerOutPutToExcel(P("layer.xls"), 2, 1));

            // Expanded text has no region subtotal rows: 東京 (2700) and 仙台 (300) follow one
            // another, with the spanned region blank on the second. The bottom row holds 1200 +
            // 300 = 1500, 1500 + 800 = 2300 and 3800.
            Assert.Equal(new[] { ",,2023年,2024年,合計", "東日本,東京,\"1,200\",\"1,500\",\"2,700\"", ",仙台,300,,300", "西日本,大阪,,800,800", "合計,,\"1,500\",\"2,300\",\"3,800\"" }, Lines(P("layer.csv")));
            ISheet sheet = FirstSheet(P("layer.xls"));
            Assert.Equal("仙台", Cell(sheet, 2, 1));
            Assert.True(string.IsNullOrEmpty(Cell(sheet, 2, 0)));   // the spanned parent heading is written once
        }

        [Theory]
        [InlineData("layer.xlsx")]
        [InlineData("layer.xls")]
        public void LayeredCrossToExcel_PutsEachColumnHeadingOverItsValues(string strName)
        {
            LoadCross();

            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, new CCrossOutputMngr().LayerOutPutToExcel(P(strName), 2, 1));

            ISheet sheet = FirstSheet(P(strName));
            // Headings start at column 2, after the two row heading columns, and line up over 東京's
            // 1200, 1500 and their total of 2700.
            Assert.Equal(new[] { "2023年", "2024年", "合計" }, new[] { Cell(sheet, 0, 2), Cell(sheet, 0, 3), Cell(sheet, 0, 4) });
            Assert.Equal(new[] { "1200", "1500", "2700" }, new[] { Cell(sheet, 1, 2), Cell(sheet, 1, 3), Cell(sheet, 1, 4) });
        }

        [Fact]
        public void Chart_WritesTheImageAndItsHtmlPage()
        {
            LoadCrossChart();
            CCrossOutputMngr mngr = new CCrossOutputMngr();

            // The chart is saved as a 400 by 300 PNG, and the HTML page refers to it by the name
            // it is given.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToChart(P("chart.png"), 400, 300, ImageFormat.Png));
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.OutPutToHTMLforChart(P("chart.html"), "chart.png"));

            using (Bitmap bmp = new Bitmap(P("chart.png"))) Assert.Equal(new Size(400, 300), bmp.Size);
            Assert.Contains("chart.png", File.ReadAllText(P("chart.html"), SJIS));
        }

        [Fact]
        public void PartFile_WrittenForTheCross_ReadsBackItsHeadingsAndCells()
        {
            LoadCross();
            using (CWebReportOutputMngr mngr = new CWebReportOutputMngr())
            {
                // Passes two row levels, one column level, no chart and 月次 as the comment; the
                // using block disposes the manager before the file is read back.
                Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.WritePartFile(P("cross.part"), SCPartFile.EViewType.CROSS, SCPartFile.EExpressGraphType.NONE, "月次", 2, 1, false, 0, 0));
            }

            CPartFileInfo part = new CPartFileInfo(P("cross.part"));
            CViewInfo view;
            // GetViewInstance and GetViewData report success as a bool and return their results
            // through out parameters.
            Assert.True(part.GetViewInstance(out view));
            List<string> rows, cols;
            List<List<string>> data;
            Assert.True(view.GetViewData(out rows, out cols, out data));
            Assert.Equal("月次", part.Comment);
            // Rows and columns read back at the top floor, each with its total entry last.
            Assert.Equal(new[] { "東日本", "西日本", "合計" }, rows);
            Assert.Equal(new[] { "2023年", "2024年", "合計" }, cols);
            // data[1] is 西日本: nothing in the first year, 800 in the second and 800 in total.
            Assert.Equal(new[] { "", "800", "800" }, data[1]);
        }

        [Fact]
        public void ChartPart_DrillingDownToTheBottomIsRefusedThere()
        {
            LoadCrossChart();
            using (CWebReportOutputMngr mngr = new CWebReportOutputMngr())
            {
                // ONLY writes the part as a chart view.
                Assert.Equal(SCOutputCommon.ERet.ERR_NONE, mngr.WritePartFile(P("cross_chart.part"), SCPartFile.EViewType.CROSS, SCPartFile.EExpressGraphType.ONLY, "月次", 2, 1, false, 0, 0));
            }
            CViewGraphInfo graph;
            Assert.True(new CPartFileInfo(P("cross_chart.part")).GetViewGraphInstance(out graph));
            // Update must succeed before the row names are read; they list the two regions without
            // a total.
            Assert.True(graph.Update());
            Assert.Equal(new[] { "東日本", "西日本" }, graph.RowItemName);

            // a client drills down on the first row until the chart refuses
            int nDown = 0;
            while (nDown < 10 && graph.RowDrillDown(1)) nDown++;

            // The loop gives up after 10 tries, so a chart that never refused would leave nDown at
            // 10 and fail this check.
            Assert.True(nDown < 8);   // the eight levels of the hierarchy path (0 to 7)
        }

        // ---- layout rules ----

        [Theory]
        [InlineData(false, ",仙台,300,,300")]
        [InlineData(true, "東日本,仙台,300,,300")]
        public void LayeredText_RepeatsASpannedHeadingOnlyInContinuationMode(bool fContinuation, string strSecondRow)
        {
            LoadCross();
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;
            // Continuation repeats the spanned region on each of its branch lines; without it the
            // second branch line starts with an empty field.
            mngr.Continuation = fContinuation;

            mngr.LayerOutPutToFile(P("layer.csv"), 2, 1);

            // Index 2 of the lines is 仙台, the second branch of 東日本.
            Assert.Equal(strSecondRow, Lines(P("layer.csv"))[2]);
        }

        [Fact]
        public void LayeredText_ASecondExportOnTheSameManagerHidesOnlyItsOwnInnerTotals()
        {
            // Two row fields and two column fields (年 then 期), with one record per region.
            CImportHelper.EngineLoadCrossTable(new[] { "地域", "支店", "年", "期", "売上" }, new[]
            {
                new[] { "北日本", "札幌", "2023年", "上期", "100" }, new[] { "東日本", "東京", "2024年", "下期", "200" },
            }, 2, 2);
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;
            mngr.LayerOutPutToFile(P("first.csv"), 2, 2);   // its inner totals: row 1 and column 1

            // Exporting again at the top floor of each side must bring back the total column and
            // row, with 100 + 200 = 300 in the corner.
            mngr.LayerOutPutToFile(P("second.csv"), 1, 1);

            Assert.Equal(new[] { ",2023年,2024年,合計", "北日本,100,,100", "東日本,,200,200", "合計,100,200,300" }, Lines(P("second.csv")));
        }

        [Fact]
        public void TotalsFirst_PutsTheTotalRowAboveTheData()
        {
            // RowTotalFirst is set on the loaded table, not on the manager.
            LoadCross().RowTotalFirst = true;
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;

            mngr.OutPutToFile(P("cross.csv"));

            string[] lines = Lines(P("cross.csv"));
            // The total row moves to index 1, just under the header, and 東日本 follows it.
            Assert.StartsWith("合計,", lines[1]);
            Assert.StartsWith("東日本,", lines[2]);
        }

        [Fact]
        public void LayeredExcel_WithColumnTotalsFirst_PutsTheTotalHeadingOverTheTotalColumn()
        {
            // ColTotalFirst is set on the table as well.
            LoadCross().ColTotalFirst = true;

            new CCrossOutputMngr().LayerOutPutToExcel(P("layer.xlsx"), 2, 1);

            ISheet sheet = FirstSheet(P("layer.xlsx"));
            Assert.Equal(new[] { "合計", "2023年", "2024年" }, new[] { Cell(sheet, 0, 2), Cell(sheet, 0, 3), Cell(sheet, 0, 4) });
            // 東京's total of 2700 now leads, followed by 1200 and 1500.
            Assert.Equal(new[] { "2700", "1200", "1500" }, new[] { Cell(sheet, 1, 2), Cell(sheet, 1, 3), Cell(sheet, 1, 4) });
        }

        [Fact]
        public void SumItemFormat_GivesTheExcelNumberFormatAndTheTextDigits()
        {
            LoadCross();
            // Sum item 3 gets grouping, two decimals and no minus mark.
            CImportHelper.EngineSetSumItemFormat(3, CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO, CImportHelper.EDecimalPoint.DECIMAL_POINT_SECOND, CImportHelper.EMinusMarkType.MINUS_MARK_TYPE_NONE);
            CCrossOutputMngr mngr = new CCrossOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.TEXT;
            mngr.ExportExcelKind = SCOutputCommon.EExportExcelKind.DATA_FORMAT;

            mngr.OutPutToFile(P("cross.txt"));
            mngr.OutPutToExcel(P("cross.xlsx"));

            // 東日本's first-year value is 東京 1200 + 仙台 300 = 1500, written as 1,500.00 in the
            // tab-separated file.
            Assert.StartsWith("東日本\t1,500.00\t", Lines(P("cross.txt"))[1]);
            // The same setting becomes this Excel number format on the value cell.
            Assert.Equal("#,##0.00;-#,##0.00", FirstSheet(P("cross.xlsx")).GetRow(1).GetCell(1).CellStyle.GetDataFormatString());
        }

        [Fact]
        public void EncloseOption_QuotesEveryHeading()
        {
            LoadList();
            CListOutputMngr mngr = new CListOutputMngr();
            mngr.Format = SCOutputCommon.EFormat.CSV;
            // Enclose quotes every header field, even where nothing in it needs quotes.
            mngr.Enclose = true;

            mngr.OutPutToFile(P("list.csv"));

            Assert.Equal("\"支店\",\"商品\",\"金額\"", Lines(P("list.csv"))[0]);
        }

        [Fact]
        public void ExcelPassword_WithNoExcel_Fails()
        {
            LoadCross();
            new CCrossOutputMngr().OutPutToExcel(P("cross.xlsx"));

            // SERVER mode is asked to put a password on the workbook just written, and false is
            // the result expected here.
            Assert.False(CCrossOutputMngr.SetPasswordToExcel(SCOutputCommon.EExecuteMode.SERVER, P("cross.xlsx"), "pw"));
        }

        // ---- dialogs ----

        /// <summary>The desktop client (not in the repo) as the dialogs see it: every call is recorded.</summary>
        private class ClientProxy : RealProxy
        {
            /// <summary>
            /// Method names in call order; arguments are not kept.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// The proxy is built for IActionFrm, so its transparent proxy can be cast to that
            /// interface.
            /// </summary>
            public ClientProxy() : base(typeof(IActionFrm)) { }
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                // Every call is answered with a null return value and no out arguments, built from
                // the caller's own call message.
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T F<T>(object o, string strName)
        {
            // GetField searches the object's runtime type, so a private field declared on a base
            // class is not found and GetValue is then called on null.
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Clicks the button and returns the text of the message box it shows (closing it).</summary>
        private static string ClickForMessage(Button button)
        {
            string text = null;
            // WinForms timers tick on the UI thread's message loop; the modal box the click opens
            // runs a nested loop, so the tick fires before PerformClick returns.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Until a box shows, each tick returns and polling goes on every 200 ms.
                if (box == null) return;
                // The text is read from the box's private msgbox_text field before the box is
                // closed, which ends its modal loop and lets PerformClick return.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                timer.Stop();
                box.Close();
            };
            timer.Start();
            button.PerformClick();
            // If the click showed no box, the timer is stopped here and null is returned.
            timer.Stop();
            return text;
        }

        [Fact]
        public void OptionsDialog_SavesTheDefaults_AndTheTextDialogStartsFromThem()
        {
            LoadCross();
            // Built from an empty argument array; the same object is read after the options dialog
            // closes and is then handed to the text dialog.
            CRegistryParameterInf reg = new CRegistryParameterInf(new string[0]);
            using (CExportOptionDlg dlg = new CExportOptionDlg(reg))
            {
                dlg.Show();
                CExportCrossTextOptionControl options = F<CExportCrossTextOptionControl>(dlg, "ectocTextCross");
                F<CheckBox>(options, "chkbDoubleQuotation").Checked = true;
                F<CheckBox>(F<CCrossOptionControl>(options, "CrossOptionControl"), "chkbAddInfo_Title").Checked = true;
                // The text cross page's save setting is set to NONE before OK is clicked.
                F<CExportDefaultSettingControl>(dlg, "edscTextCross").ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
                // OK stores the two checked boxes as defaults in reg.
                F<Button>(dlg, "btnOK").PerformClick();
            }
            int nTitle, nQuote;
            // Both getters must succeed; the title flag must read 1, while the quote flag only has
            // to be readable.
            Assert.True(reg.GetDefaultTextCrossOptionTitle(out nTitle) && reg.GetDefaultTextCrossDoubleQuotation(out nQuote));
            Assert.Equal(1, nTitle);

            using (CExportCrossTextDlg dlg = new CExportCrossTextDlg(reg, (IActionFrm)new ClientProxy().GetTransparentProxy()))
            {
                dlg.Show();
                CExportCrossTextOptionControl options = F<CExportCrossTextOptionControl>(dlg, "etocOptions");
                // The text dialog opens with both boxes checked, taken from the defaults saved
                // above.
                Assert.True(F<CheckBox>(F<CCrossOptionControl>(options, "CrossOptionControl"), "chkbAddInfo_Title").Checked);
                Assert.True(F<CheckBox>(options, "chkbDoubleQuotation").Checked);
            }
        }

        [Theory]
        [InlineData("CExportCrossTextDlg", "sfcPathText", "cross.csv")]
        [InlineData("CExportListTextDlg", "sfcPathText", "list.txt")]
        [InlineData("CExportCrossHtmlDlg", "sfcPathText", "cross.html")]
        [InlineData("CExportListHtmlDlg", "sfcPathText", "list.html")]
        [InlineData("CExportCrossExcelDlg", "sfcPathExcel", "cross.xlsx")]
        [InlineData("CExportListExcelDlg", "sfcPathExcel", "list.xls")]
        public void ExportDialog_WithNoOutputPath_WarnsAndStaysOpen_ThenWritesTheFile(string strDialog, string strPathField, string strFile)
        {
            LoadCross();
            LoadList();
            CRegistryParameterInf reg = new CRegistryParameterInf(new string[0]);
            IActionFrm client = (IActionFrm)new ClientProxy().GetTransparentProxy();
            // List dialogs are opened in DETAILS mode.
            SCOutputCommon.EListMode eMode = SCOutputCommon.EListMode.DETAILS;
            // Picks the Show call that matches the dialog name; the last branch covers
            // CExportListExcelDlg.
            Func<DialogResult> show = strDialog == "CExportCrossTextDlg" ? () => SCOutputDialog.ShowExportCrossTextDialog(reg, client)
                : strDialog == "CExportListTextDlg" ? () => SCOutputDialog.ShowExportListTextDialog(eMode, reg, client)
                : strDialog == "CExportCrossHtmlDlg" ? () => SCOutputDialog.ShowExportCrossHtmlDialog(reg, client)
                : strDialog == "CExportListHtmlDlg" ? () => SCOutputDialog.ShowExportListHtmlDialog(eMode, reg, client)
                : strDialog == "CExportCrossExcelDlg" ? () => SCOutputDialog.ShowExportCrossExcelDialog(reg, client)
                : (Func<DialogResult>)(() => SCOutputDialog.ShowExportListExcelDialog(eMode, reg, client));
            string strWarning = null;
            bool fOpenAfterWarning = false;
            int nStep = 0;
            // show() blocks while the modal dialog runs, so the test acts from a timer ticking on
            // the dialog's message loop.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == strDialog);
                // Ticks are skipped until the dialog is open and while any message box is, so that
                // ClickForMessage's own timer handles the box.
                if (dlg == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                CSelectFileControl path = F<CSelectFileControl>(dlg, strPathField);
                // First tick: clear the path and click OK, catching the warning text.
                if (nStep++ == 0)
                {
                    path.FilePathText = "";
                    strWarning = ClickForMessage(F<Button>(dlg, "btnOK"));
                    return;
                }
                // Second tick: the dialog is still open after the warning, so the timer stops, a
                // real path is entered and OK is clicked again. The text of any box this second
                // click shows is dropped.
                timer.Stop();
                fOpenAfterWarning = true;
                path.FilePathText = P(strFile);
                ClickForMessage(F<Button>(dlg, "btnOK"));
            };
            timer.Start();
            // Returns once the dialog closes after the second OK.
            DialogResult result = show();
            timer.Stop();

            Assert.Equal("出力するファイルのパスを指定してください。", strWarning);
            Assert.True(fOpenAfterWarning);
            Assert.Equal(DialogResult.OK, result);
            // A non-empty file shows the export ran on that OK.
            Assert.True(new FileInfo(P(strFile)).Length > 0);
        }

        [Fact]
        public void TextDialog_WithNoOutputPath_AsksForThePath()
        {
            LoadCross();
            ClientProxy client = new ClientProxy();
            using (CExportCrossTextDlg dlg = new CExportCrossTextDlg(new CRegistryParameterInf(new string[0]), (IActionFrm)client.GetTransparentProxy()))
            {
                dlg.Show();

                // With no path, clicking OK shows this warning instead of writing.
                Assert.Equal("出力するファイルのパスを指定してください。", ClickForMessage(F<Button>(dlg, "btnOK")));
            }
        }
    }
}
