/*
 * Drives the print managers against data loaded into CImportHelper's static engine store and reads
 * the PDFs they write back with PdfSharp. Each test builds a CPrintSettingInfo through Settings or
 * PdfSettings and loads a list or cross table, plus canned engine answers through Give. It then
 * runs OutputPdf on a CDrawListMngr or CDrawCrossMngr and compares page counts, heading heights or
 * heading text. CTitleOnlyMngr drives CMngrBase's title band by hand to check paper sizes and PDF
 * security. The store is shared static state, so it is cleared when each test instance is built
 * and again when it is disposed; every PDF goes under a directory of its own.
 */
using System;
using System.IO;
using System.Reflection;
using DRAVAVEX.DorriNia;
using Hos.CnDraw;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>004 (dnaHOS): PDF output of a list and a cross table held by the engine stand-in, and the rules it rests on.</summary>
    public class Part004Tests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps the directories of different tests apart; the
        /// constructor creates this one and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p004_" + Guid.NewGuid().ToString("N"));

        public Part004Tests()
        {
            Directory.CreateDirectory(m_strDir);
            // The engine store is static, so it is emptied before the test and no table or answer
            // left by another test is seen here.
            Engine("Clear");
        }

        public void Dispose()
        {
            // Emptied again after the test, before the directory and its PDFs are removed
            // recursively.
            Engine("Clear");
            Directory.Delete(m_strDir, true);
        }

        private static object Engine(string strMethod, params object[] args)
        {
            // EngineStore is a non-public nested type of CImportHelper, so it is reached by
            // reflection; its methods are invoked with a null target, which works only for static
            // methods, and their result is returned boxed.
            Type t = typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic);
            return t.GetMethod(strMethod).Invoke(null, args);
        }

        /// <summary>What the engine answers for a function (its record: the call's parameters, then the return value).</summary>
        private static void Give(string strName, object record, params object[] keys)
        {
            // keys travels as a single array element, so Engine receives three arguments (name,
            // record, key array); a call with no keys passes an empty key array.
            Engine("Set", strName, record, keys);
        }

        /// <summary>A list of nCols columns (branch, item, then amounts) and nRows rows, loaded into the engine stand-in.</summary>
        private static void LoadList(uint nCols, uint nRows)
        {
            string[] header = new string[nCols];
            string[][] rows = new string[nRows][];
            // For nCols = 3 the header is 支店, 商品, 金額2: amount columns are named by their own
            // index, starting at 2.
            for (uint c = 0; c < nCols; c++) header[c] = c < 2 ? (c == 0 ? "支店" : "商品") : "金額" + c;
            for (uint r = 0; r < nRows; r++)
            {
                rows[r] = new string[nCols];
                // Branches alternate by row, 東京 on even rows and 大阪 on odd ones; an amount is (r +
                // 1) * 100 + c, so with 3 columns row 0 holds 102 and row 3 holds 402.
                for (uint c = 0; c < nCols; c++) rows[r][c] = c == 0 ? (r % 2 == 0 ? "東京" : "大阪") : c == 1 ? "りんご" : ((r + 1) * 100 + c).ToString();
            }
            CImportHelper.EngineLoadList(header, rows);
        }

        /// <summary>The engine stand-in's cross table of 3 branches (東京, 大阪, 名古屋) by 2 items (りんご, みかん), with the
        /// 2 sum items 売上 and 数量 laid down the rows (Part001 draws it too).</summary>
        internal static void LoadBranchProductCross()
        {
            string[] astrRow = { "東京", "大阪", "名古屋" }, astrCol = { "りんご", "みかん" };
            System.Collections.Generic.List<string[]> records = new System.Collections.Generic.List<string[]>();
            // Each of the 6 records holds sales of (r + 1) * 100 + c * 10 and a quantity one more,
            // so 大阪 by みかん (r = 1, c = 1) gets 210 and 211.
            for (uint r = 0; r < 3; r++)
                for (uint c = 0; c < 2; c++)
                    records.Add(new[] { astrRow[r], astrCol[c], ((r + 1) * 100 + c * 10).ToString(), ((r + 1) * 100 + c * 10 + 1).ToString() });
            // The two counts take 支店 for the rows and 商品 for the columns, leaving 売上 and 数量 as sum
            // items; SumItemsInRows is set on the table the load returns.
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "商品", "売上", "数量" }, records.ToArray(), 1, 1).SumItemsInRows = true;
        }

        /// <summary>A cross table of 3 branches by 2 items with 2 sum items per row, totals shown, loaded into the engine stand-in.</summary>
        private static void LoadCross()
        {
            foreach (CImportHelper.EKindDispForm eKind in Enum.GetValues(typeof(CImportHelper.EKindDispForm)))
            {
                // Every display form kind gets a 9-point font, each answer keyed by its own kind,
                // so no kind the manager asks about is left unanswered.
                Give("CrossGetDispFormFontSize", new object[] { eKind, 9.0 }, eKind);
            }
            Give("CrossGetValuesCellFontSize", new object[] { 9.0 });
            LoadBranchProductCross();
            // Focus IDs 1 and 2 are listed and both reported as on; each status answer is keyed by
            // its ID.
            Give("CrossGetFocusIdList", new object[] { new uint[] { 1u, 2u } });
            Give("CrossGetFocusStatus", new object[] { 1u, true }, 1u);
            Give("CrossGetFocusStatus", new object[] { 2u, true }, 2u);
        }

        private CPrintSettingInfo PdfSettings(CImportHelper.EExpressKind eKind, string strName)
        {
            // A4 portrait with the shared title; the caller's express kind chooses list or cross
            // output, and the PDF lands in the test directory.
            CPrintSettingInfo cInfo = Settings(SCPrintCommon.EPaperForm.A4, false);
            cInfo.ExpressKind = eKind;
            cInfo.PdfFilePath = Path.Combine(m_strDir, strName);
            return cInfo;
        }

        private static int PdfPageCount(string strPdf)
        {
            // Import mode opens the file read-only, which is enough to count pages; the document
            // is disposed before the count is returned.
            using (PdfDocument pdf = PdfReader.Open(strPdf, PdfDocumentOpenMode.Import))
            {
                return pdf.PageCount;
            }
        }

        [Fact]
        public void ListPdf_IsWrittenThroughTheListManager()
        {
            LoadList(3, 4);
            CPrintSettingInfo cInfo = PdfSettings(CImportHelper.EExpressKind.EXPRESS_KIND_LIST, "list.pdf");
            CDrawListMngr cMngr = new CDrawListMngr(cInfo);

            // Four rows of three columns are expected to fit on one A4 page, so both the manager's
            // count and the file's page count must be 1.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, cMngr.OutputPdf());

            Assert.Equal(1, cMngr.TotalPageCount);
            Assert.Equal(1, PdfPageCount(cInfo.PdfFilePath));
        }

        [Fact]
        public void CrossPdf_IsWrittenThroughTheCrossManager()
        {
            LoadCross();
            CPrintSettingInfo cInfo = PdfSettings(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS, "cross.pdf");
            CDrawCrossMngr cMngr = new CDrawCrossMngr(cInfo);

            // The 3 by 2 cross with its totals is expected on a single page, both as the manager
            // counts it and in the written file.
            Assert.Equal(SCOutputCommon.ERet.ERR_NONE, cMngr.OutputPdf());

            Assert.Equal(1, cMngr.TotalPageCount);
            Assert.Equal(1, PdfPageCount(cInfo.PdfFilePath));
        }

        [Fact]
        public void CrossColumnHeading_GrowsByTheReferenceLineWhereTheColumnPatternIsNotRegular()
        {
            // columns 地域 > 商品, drilled down a level: two column floors, the first of them 商品
            LoadCross();
            // This reload replaces the table LoadCross made: 支店 goes down the rows, 地域 and 商品 go
            // across, and 売上 is the only sum item.
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "地域", "商品", "売上" }, new[] { new[] { "東京", "東", "りんご", "100" }, new[] { "大阪", "西", "みかん", "200" } }, 1, 2);
            // Drills the column side down once from level 0, so that two column floors are shown.
            CImportHelper.hsmCrossDrillDown(CImportHelper.ECrossDir.HSM_COL, 0);
            // one reference item joined to the item floor; rows regular, columns BEFORE
            Give("hsmGetRefTargetItem", new object[] { CImportHelper.ESumTable.SUMTABLE_CROSS, 2u }, CImportHelper.ESumTable.SUMTABLE_CROSS);
            // The reference target answers 2u for the cross table, and reference item 0 answers
            // 3u; both are keyed by the table, and the item also by its index.
            Give("hsmGetRefItem", new object[] { CImportHelper.ESumTable.SUMTABLE_CROSS, 0, 3u }, CImportHelper.ESumTable.SUMTABLE_CROSS, 0);
            // Only the column side answers BEFORE, so only the column heading gets the reference
            // line.
            Give("hsmCrossGetPatternExpandHierarcyOnSide", new object[] { CImportHelper.ECrossDir.HSM_COL, CImportHelper.EPatCross.HSM_PATCROSS_BEFORE }, CImportHelper.ECrossDir.HSM_COL);
            CPrintSettingInfo cInfo = PdfSettings(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS, "ref.pdf");

            // OutputPdf lays out the headings and fills MaxColumnItemHeight on the settings
            // object. 0.8 of an 18 px line is 14.4, kept as 14, so the expected height is 18 + 14
            // + 18 = 50.
            new CDrawCrossMngr(cInfo).OutputPdf();

            // two floors of 18 px, the item floor 0.8 of a line (14 px) higher
            Assert.Equal(18 + 14 + 18, cInfo.MaxColumnItemHeight);
        }

        [Fact]
        public void CrossPdfColumnHeading_JoinsReferenceItemsWhereTheCrossTableSays()
        {
            // one column item, みかん, and no column total; its two reference items are joined below its name in the cross table's setting
            LoadCross();
            // One row and one column item are left; with the column total hidden, みかん is the only
            // column heading.
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "商品", "売上" }, new[] { new[] { "東京", "みかん", "100" } }, 1, 1).ShowColTotal = false;
            for (int n = 0; n < 2; n++)
            {
                // The reference data strings R0 and R1 belong to column index 0 at level 0, one
                // for each reference index n; the record's last value is the answer returned.
                Give("hsmCrossGetManyRefItemDataString", new object[] { CImportHelper.ECrossDir.HSM_COL, 0u, 0u, n, "R" + n }, CImportHelper.ECrossDir.HSM_COL, 0u, 0u, n);
                // Both reference items join at the bottom; each answer is keyed by table, n and
                // uint.MaxValue.
                Give("hsmGetJointPosManyRefItem", new object[] { CImportHelper.ESumTable.SUMTABLE_CROSS, n, uint.MaxValue, CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM }, CImportHelper.ESumTable.SUMTABLE_CROSS, n, uint.MaxValue);
            }
            CDrawCrossMngr cMngr = new CDrawCrossMngr(PdfSettings(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS, "join.pdf"));

            cMngr.OutputPdf();

            // m_cColumnItemOfHos is private, so it is read through Part002Tests.Field and its
            // CellText by reflection. The expected text stacks the item name, then each
            // bottom-joined reference in order of n, separated by CRLF.
            object cell = Part002Tests.Field<object>(cMngr, "m_cColumnItemOfHos");
            Assert.Equal("みかん\r\nR0\r\nR1", cell.GetType().GetProperty("CellText").GetValue(cell));
        }

        [Theory]
        [InlineData(100, 2)]   // 12 columns of 100 px: 6 fit across the A4 width between 25 mm margins
        [InlineData(50, 1)]    // at half scale all 12 fit
        public void ListPages_BreakWhereTheScaledColumnsNoLongerFit(int nScale, int nColumnPages)
        {
            // 12 columns and only 3 rows, so the column count alone decides how many column pages
            // there are.
            LoadList(12, 3);
            CPrintSettingInfo cInfo = PdfSettings(CImportHelper.EExpressKind.EXPRESS_KIND_LIST, "wide.pdf");
            // PrintScale is a percentage: at 50 each column takes 50 px, so 12 columns need 600
            // px, the width 6 columns take at 100.
            cInfo.PrintScale = nScale;
            CDrawListMngr cMngr = new CDrawListMngr(cInfo);

            cMngr.OutputPdf();

            Assert.Equal(nColumnPages, cMngr.ColPageCount);
            // However the columns split, every page the manager counts must be in the PDF.
            Assert.Equal(cMngr.TotalPageCount, PdfPageCount(cInfo.PdfFilePath));
        }

        /// <summary>A manager with no table: only the form, job and title drawing of CMngrBase.</summary>
        private class CTitleOnlyMngr : CMngrBase
        {
            public CTitleOnlyMngr(CPrintSettingInfo cInfo)
            {
                // Only the settings field is filled; no list or cross table is loaded for this
                // manager.
                m_cPrintSettingInfo = cInfo;
            }

            /// <summary>
            /// Exposes the base class's paper size, read after WriteTitlePage. System.Drawing
            /// measures it in hundredths of an inch, so A3 portrait is 1169 by 1653.
            /// </summary>
            public System.Drawing.Printing.PaperSize PaperSize { get { return m_cPaperSize; } }

            /// <summary>One page with the title band, as OutputPdf makes each page.</summary>
            public CnForm WriteTitlePage(string strPdf)
            {
                using (CnDraw cnDraw = new CnDraw())
                {
                    // Initialize comes first, and the document path is the PDF's own directory.
                    cnDraw.Initialize();
                    cnDraw.DocumentPath = Path.GetDirectoryName(strPdf);
                    CnForm cnForm = GetCnForm(cnDraw);
                    CnJob cnJob = GetCnJob(strPdf);
                    // The form keeps its portrait size in hundredths of a millimetre (A3 is 29700
                    // by 42000), and landscape swaps the two for the page. B5 landscape thus gives
                    // a page 25700 wide and 18200 high.
                    m_nPdfPageHeight = (int)(m_cPrintSettingInfo.Landscape ? cnForm.PaperWidth : cnForm.PaperLength);
                    m_nPdfPageWidth = (int)(m_cPrintSettingInfo.Landscape ? cnForm.PaperLength : cnForm.PaperWidth);
                    // Margins and title height are set by hand in the same unit: 1500 is 15 mm and
                    // the title band 20 mm.
                    m_nPdfBlankLeft = m_nPdfBlankRight = m_nPdfBlankTop = 1500;
                    m_nPdfTitleHeight = 2000;
                    // The job is started, the form is sized on the job's printer, the title is
                    // drawn, the page is printed and the job is ended, in that order.
                    cnDraw.StartJob(cnJob);
                    cnJob.CnPrinter.SetFormSize(cnForm);
                    DrawTitle(cnForm, true, true);
                    cnForm.PrintOut();
                    cnJob.End();
                    // The form is returned after the CnDraw that made it is disposed; the callers
                    // shown read only its paper width and length.
                    return cnForm;
                }
            }
        }

        private static CPrintSettingInfo Settings(SCPrintCommon.EPaperForm ePaper, bool fLandscape)
        {
            CPrintSettingInfo cInfo = new CPrintSettingInfo();
            cInfo.PaperForm = ePaper;
            cInfo.Landscape = fLandscape;
            // Title is what the PDF's document title is checked against; TitleInfo holds the title
            // band text before and after its tag is converted.
            cInfo.Title = "売上集計表";
            cInfo.TitleInfo.Title = "売上集計表 <印刷日付>";
            cInfo.TitleInfo.TitleConverted = "売上集計表 2024年";
            cInfo.TitleInfo.FontName = "MS ゴシック";
            cInfo.TitleInfo.FontSize = 14;
            return cInfo;
        }

        [Fact]
        public void PdfPage_IsWrittenWithPasswordAndPermissions()
        {
            CPrintSettingInfo cInfo = Settings(SCPrintCommon.EPaperForm.A4, true);
            // Security is on with both passwords; only printing and low-resolution printing are
            // allowed.
            cInfo.IsEnableSecurity = true;
            cInfo.UserPassword = "user";
            cInfo.OwnerPassword = "owner";
            cInfo.CanPrint = true;
            cInfo.CanLowResolutionPrint = true;
            string strPdf = Path.Combine(m_strDir, "title.pdf");

            new CTitleOnlyMngr(cInfo).WriteTitlePage(strPdf);

            // Opening without a password must fail, since a user password is set.
            Assert.ThrowsAny<Exception>(() => PdfReader.Open(strPdf, PdfDocumentOpenMode.Import).Dispose());
            // The owner password opens it.
            using (PdfDocument pdf = PdfReader.Open(strPdf, "owner", PdfDocumentOpenMode.Import))
            {
                // The document title comes from cInfo.Title, not from the title band text.
                Assert.Equal(1, pdf.PageCount);
                Assert.Equal("売上集計表", pdf.Info.Title);
                // A4 landscape: 297 x 210 mm
                Assert.Equal(297.0, pdf.Pages[0].Width.Millimeter, 0);
                // Landscape puts the A4 long side across the page.
                Assert.Equal(210.0, pdf.Pages[0].Height.Millimeter, 0);
            }
            // Printing allowed in low resolution only; copying and editing not allowed.
            string strHead = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(strPdf));
            // PDF encryption covers strings and streams but not key names, so /FontFile2 and the
            // encryption dictionary's /P entry can be found in an ASCII reading of the raw bytes.
            Assert.Contains("/FontFile2", strHead);   // the title text was set in an embedded TrueType font
            // /P is a 32-bit flag word written as a signed number; its high bits are set, which
            // makes it negative.
            Assert.Matches(@"/P -\d+", strHead);
            int nP = int.Parse(System.Text.RegularExpressions.Regex.Match(strHead, @"/P (-\d+)").Groups[1].Value);
            // Bit 3 (4) allows printing, bit 12 (2048) full-quality printing, bit 5 (16) copying
            // and bit 4 (8) modifying, so only 4 of these may be set.
            Assert.True((nP & 4) != 0, "print");
            Assert.True((nP & 2048) == 0, "high resolution print");
            Assert.True((nP & 16) == 0, "copy");
            Assert.True((nP & 8) == 0, "edit");
        }

        [Theory]
        [InlineData(SCPrintCommon.EPaperForm.A3, false, 29700, 42000, 1169, 1653)]
        [InlineData(SCPrintCommon.EPaperForm.B5, true, 18200, 25700, 716, 1012)]
        public void Form_TakesThePaperSizeAsked(SCPrintCommon.EPaperForm ePaper, bool fLandscape, int nWidth, int nLength, int nPaperWidth, int nPaperHeight)
        {
            // A single title page is enough to check the form's size.
            CTitleOnlyMngr cMngr = new CTitleOnlyMngr(Settings(ePaper, fLandscape));
            string strPdf = Path.Combine(m_strDir, "paper.pdf");

            CnForm cnForm = cMngr.WriteTitlePage(strPdf);

            // Form sizes stay in portrait order, in hundredths of a millimetre, even for landscape
            // B5 (182 by 257 mm).
            Assert.Equal(nWidth, cnForm.PaperWidth);
            Assert.Equal(nLength, cnForm.PaperLength);
            Assert.Equal(nPaperWidth, cMngr.PaperSize.Width);
            Assert.Equal(nPaperHeight, cMngr.PaperSize.Height);
            using (PdfDocument pdf = PdfReader.Open(strPdf, PdfDocumentOpenMode.Import))
            {
                // Only the page in the file follows the orientation: it is wider than it is high
                // exactly when landscape was asked for.
                Assert.Equal(fLandscape, pdf.Pages[0].Width.Millimeter > pdf.Pages[0].Height.Millimeter);
            }
        }

        [Theory]
        [InlineData(SCPrintCommon.EProcessKind.PREVIEW, true, true)]
        [InlineData(SCPrintCommon.EProcessKind.PRINT, true, false)]
        [InlineData(SCPrintCommon.EProcessKind.PREVIEW, false, false)]
        public void GuideLines_AreDrawnInThePreviewOnly(SCPrintCommon.EProcessKind eKind, bool fMarginLineVisible, bool fDrawn)
        {
            CPrintSettingInfo cInfo = Settings(SCPrintCommon.EPaperForm.A4, false);
            cInfo.ProcessKind = eKind;
            cInfo.MarginLineVisible = fMarginLineVisible;

            // Guide lines need both the preview process and MarginLineVisible; printing with them
            // visible, or a preview with them hidden, draws none.
            Assert.Equal(fDrawn, new CDrawListMngr(cInfo).IsDrawBlankLine);
        }
    }
}
