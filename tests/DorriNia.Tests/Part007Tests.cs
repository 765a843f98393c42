/*
 * Tests the print preview of the desktop client under xUnit. The constructor loads a 40-branch
 * cross table into CImportHelper's private EngineStore by reflection, builds a CPrintForm around a
 * proxy host and shows it in a 1000×700 window; Dispose clears the store and deletes the temporary
 * folder. Private fields and handlers are reached through Field and GetMethod. Modal dialogs are
 * driven by WhileOpen, a WinForms timer that keeps ticking inside the modal loop of the blocking
 * call, so its callback acts on the open dialog. The printing tests count the pages of the PDF
 * that the file printer writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>007 (dnaPrintProc): the print preview of a cross table held by the engine stand-in, its dialogs, and the rules they rest on.
    /// Needs a printer (CUPS with the CUPS-PDF printer, as .ci/install sets up).</summary>
    public class Part007Tests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, because xUnit creates a new instance for every
        /// test and the random GUID keeps the names apart.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p007_" + Guid.NewGuid().ToString("N"));
        private readonly Form m_form = new Form();
        private readonly CPrintForm m_preview;

        public Part007Tests()
        {
            Directory.CreateDirectory(m_strDir);
            // Emptying the store first keeps records left by an earlier test out of this table.
            Engine("Clear");
            LoadCross(40);
            // The registry parameters get an empty argument array, and the host is the transparent
            // proxy of Host cast to IActionFrm.
            m_preview = new CPrintForm(new CRegistryParameterInf(new string[0]), (IActionFrm)new Host().GetTransparentProxy());
            m_preview.SetInitInfo(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS);
            m_preview.OnRegTeikei += delegate { };   // the host registers the form templates
            m_preview.LoadTemplate();
            m_preview.SetPrinterInfo();
            m_preview.SetSettingData();
            m_preview.Dock = DockStyle.Fill;
            m_form.Size = new System.Drawing.Size(1000, 700);
            m_form.Controls.Add(m_preview);
            // The preview lays the table out only once it is visible, so Show comes before
            // InvalidatePreview, and DoEvents handles the pending layout and paint messages before
            // any assertion reads the page fields.
            m_form.Show();
            m_preview.InvalidatePreview();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Disposing the window also disposes the preview it contains.
            m_form.Dispose();
            Engine("Clear");
            Directory.Delete(m_strDir, true);
        }

        /// <summary>The desktop client's window interface; the preview only writes client logs through it.</summary>
        private class Host : RealProxy
        {
            public Host() : base(typeof(IActionFrm)) { }

            /// <summary>
            /// Answers every interface call with a default result: a value-type return is created
            /// with Activator.CreateInstance, so an int comes back as 0 and a bool as false, while
            /// void and reference-type returns get null. There are no out arguments.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                // An interface method's MethodBase is a MethodInfo, so the cast yields its return
                // type.
                Type t = ((MethodInfo)call.MethodBase).ReturnType;
                return new ReturnMessage(t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null, null, 0, call.LogicalCallContext, call);
            }
        }

        private static object Engine(string strMethod, params object[] args)
        {
            // Looks up the non-public nested type EngineStore and calls its static method of that
            // name with a null target. If the method is overloaded, GetMethod throws instead of
            // picking one.
            return typeof(CImportHelper).GetNestedType("EngineStore", BindingFlags.NonPublic).GetMethod(strMethod).Invoke(null, args);
        }

        internal static void Give(string strName, object record, params object[] keys)
        {
            // Because other arguments come before it, keys is passed to Set as one object[]
            // element, so Set receives exactly three arguments: the name, the record and the key
            // array.
            Engine("Set", strName, record, keys);
        }

        /// <summary>A cross table of nRows branches by 4 items, 2 sum items per row, totals shown, loaded into the engine stand-in.</summary>
        private static void LoadCross(uint nRows)
        {
            // There are nRows × 4 records, so 160 for the constructor's 40. Row r, item c holds
            // (r+1)×100 + c×10 and one more: r=0, c=0 gives "100" and "101", and r=39, c=3 gives
            // "4030" and "4031".
            System.Collections.Generic.List<string[]> records = new System.Collections.Generic.List<string[]>();
            for (uint r = 0; r < nRows; r++)
                for (uint c = 0; c < 4; c++)
                    records.Add(new[] { "支店" + r, "商品" + c, ((r + 1) * 100 + c * 10).ToString(), ((r + 1) * 100 + c * 10 + 1).ToString() });
            // SumItemsInRows is set on the table object that the load call returns.
            CImportHelper.EngineLoadCrossTable(new[] { "支店", "商品", "売上", "数量" }, records.ToArray(), 1, 1).SumItemsInRows = true;
            // The focus list names ids 1 and 2, and a status record keyed by its id is stored for
            // each of them.
            Give("CrossGetFocusIdList", new object[] { new uint[] { 1u, 2u } });
            Give("CrossGetFocusStatus", new object[] { 1u, true }, 1u);
            Give("CrossGetFocusStatus", new object[] { 2u, true }, 2u);
        }

        private T Field<T>(object o, string strName)
        {
            // Reads a private instance field declared on the object's own type. A wrong name makes
            // GetField return null, which throws when GetValue is called on it, and a wrong T
            // throws at the cast.
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Joins the page box with the page-count label. For example, "1" plus "/ 4 (2×2)" gives "1
        /// / 4 (2×2)".
        /// </summary>
        private string PageText { get { return Field<Control>(m_preview, "textNowPage").Text + " " + Field<Label>(m_preview, "labelPageMax").Text; } }

        /// <summary>Runs an action that opens a modal window; onOpen gets the first new window of type T (a message box: its text) and closes it.</summary>
        private static string WhileOpen(Action action, string strFormType, Action<Form> onOpen)
        {
            string text = null;
            // This is the WinForms timer, so its ticks run on the UI thread inside the modal loop
            // that action starts.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Windows are matched by type name as a string, so the test needs no reference to
                // private dialog types such as Mono's message box form.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == strFormType);
                if (form == null) return;
                // The timer stops before onOpen runs, because onOpen may open a nested modal loop
                // that would otherwise keep firing this tick on the same window.
                timer.Stop();
                FieldInfo fi = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // A message box keeps its body text in msgbox_text; for any other window the
                // caption is returned.
                text = fi != null ? (string)fi.GetValue(form) : form.Text;
                onOpen(form);
            };
            timer.Start();
            action();
            // If no window of that type appeared, the timer is stopped here and the result is
            // null.
            timer.Stop();
            return text;
        }

        [Fact]
        public void Preview_ShowsThePagesAndMovesBetweenThem()
        {
            // The 40 branches by 4 items take four pages at the default zoom, and the bracket
            // shows the two factors of that count.
            Assert.Equal("1 / 4 (2×2)", PageText);

            m_preview.MoveNextPage();
            Assert.Equal("2 / 4 (2×2)", PageText);
            m_preview.MoveLastPage();
            Assert.Equal("4 / 4 (2×2)", PageText);
            PrintPreviewControl ppc = Field<PrintPreviewControl>(m_preview, "ppPreview");
            // A document is attached to the preview control once the pages are laid out.
            Assert.NotNull(ppc.Document);
        }

        /// <summary>The preview of a list of 60 rows, loaded into the engine stand-in, shown in form.</summary>
        private static CPrintForm ListPreview(Form form)
        {
            Engine("Clear");
            // The list has 60 identical rows of seven columns.
            string[][] rows = Enumerable.Range(0, 60).Select(r => new[] { "東京", "りんご", "1", "2", "3", "4", "5" }).ToArray();
            CImportHelper.EngineLoadList(new[] { "支店", "商品", "金額1", "金額2", "金額3", "金額4", "金額5" }, rows);
            CPrintForm list = new CPrintForm(new CRegistryParameterInf(new string[0]), (IActionFrm)new Host().GetTransparentProxy());
            list.SetInitInfo(CImportHelper.EExpressKind.EXPRESS_KIND_LIST);
            list.LoadTemplate();
            list.SetPrinterInfo();
            list.SetSettingData();
            form.Controls.Add(list);
            form.Show();   // the preview lays the table out when it becomes visible
            list.InvalidatePreview();
            Application.DoEvents();
            return list;
        }

        [Fact]
        public void ListPreview_LaysTheRowsOutOverPages()
        {
            using (Form form = new Form { Size = m_form.Size })
            {
                CPrintForm list = ListPreview(form);

                // 60 rows of 18 px take two pages down, 7 columns two across
                Assert.Equal("/ 4 (2×2)", Field<Label>(list, "labelPageMax").Text);
            }
        }

        [Theory]
        [InlineData(50, "1 / 1 (1×1)")]    // at half scale the whole table fits one page
        [InlineData(100, "1 / 4 (2×2)")]
        [InlineData(200, "1 / 12 (4×3)")]
        public void Zoom_ScalesTheTableOverThePages(int nPercent, string strPages)
        {
            // Setting Value raises the value-changed handling, and the assertion follows with no
            // DoEvents, so the page count must be updated by that handling itself. Each count is
            // the product in its bracket: 1×1, 2×2 and 4×3 = 12.
            Field<NumericUpDown>(m_preview, "nudZoomPercent").Value = nPercent;

            Assert.Equal(strPages, PageText);
        }

        [Fact]
        public void GoToPage_PastTheLastPageShowsTheLast()
        {
            // A page number far past the last one is typed in; with four pages, 50 is brought back
            // to 4.
            Field<Control>(m_preview, "textNowPage").Text = "50";

            m_preview.ExecutePreviewByChangingNowPage();

            Assert.Equal("4 / 4 (2×2)", PageText);
        }

        [Fact]
        public void ExportPdf_WritesAnEncryptedPdfOfAllPages()
        {
            string strPdf = Path.Combine(m_strDir, "cross.pdf");
            string strMessage = null;
            // The outer wait fills in the export dialog. The inner wait catches the completion
            // message box, and setting DialogResult to No closes it and declines to open the file.
            WhileOpen(() => m_preview.ShowExportPdfDlg(), "CExportPdfDlg", dlg =>
            {
                Field<CSelectFileControl>(dlg, "sfcPathPDF").FilePathText = strPdf;
                CExportPdfOptionControl opt = Field<CExportPdfOptionControl>(dlg, "epocPDF");
                opt.IsSecurity = true;
                opt.PasswordOwner = "owner";
                opt.PasswordUser = "user";
                opt.IsEdit = false;
                opt.PaperSize = CExportPdfOptionControl.EPaperSize.A4;
                strMessage = WhileOpen(() => Field<Button>(dlg, "btnOK").PerformClick(), "MessageBoxForm", box => box.DialogResult = DialogResult.No);
            });

            Assert.Equal("PDFファイル出力が正常に終了しました。\r\n出力したファイルを開きますか？", strMessage);

            // With a user password set, opening without a password is refused, and opening with
            // "user" succeeds and shows the same four pages as the preview.
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(strPdf, PdfDocumentOpenMode.Import));
            using (PdfDocument pdf = PdfReader.Open(strPdf, "user", PdfDocumentOpenMode.Import))
            {
                Assert.Equal(4, pdf.PageCount);
            }
        }

        [Fact]
        public void ExportPdf_WithNoPathSaysSo_AndStaysOpenForThePath()
        {
            string strPdf = Path.Combine(m_strDir, "cross.pdf");
            string strMessage = null;
            int nClicks = 0;
            // The timer keeps firing while the export dialog stays modal, and each tick does one
            // step of the two.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // first OK with no path (the warning), then, on the dialog still open, OK with the path
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CExportPdfDlg);
                // Ticks are skipped while a message box is up, so the dialog is not driven behind
                // it.
                if (dlg == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return;
                Field<CSelectFileControl>(dlg, "sfcPathPDF").FilePathText = nClicks == 0 ? "" : strPdf;
                // On the first pass nClicks is 0: the path is cleared, OK is clicked, and the
                // warning box is closed. The post-increment makes the next pass take the else
                // branch.
                if (nClicks++ == 0) strMessage = WhileOpen(() => Field<Button>(dlg, "btnOK").PerformClick(), "MessageBoxForm", box => box.Close());
                else
                {
                    timer.Stop();
                    WhileOpen(() => Field<Button>(dlg, "btnOK").PerformClick(), "MessageBoxForm", box => box.DialogResult = DialogResult.No);
                }
            };
            timer.Start();
            // The call blocks until the second OK closes the dialog, so it returns OK and the file
            // exists.
            DialogResult result = m_preview.ShowExportPdfDlg();
            timer.Stop();

            Assert.Equal("出力するファイルのパスを指定してください。", strMessage);
            Assert.Equal(DialogResult.OK, result);
            Assert.True(File.Exists(strPdf));
        }

        [Fact]
        public void PageSetup_TakesTheTitleAndTheHeader()
        {
            DialogResult result = DialogResult.None;
            WhileOpen(() => result = m_preview.ShowPageSettingDlg(SCPrintCommon.EPageKind.FORM), "CPageSettingDlg", dlg =>
            {
                Field<CTitleControl>(dlg, "tcTitle").Title = "売上集計表";
                CHeaderSettingPanalControl header = Field<CHeaderSettingPanalControl>(dlg, "hspcHeader");
                // The page-number tag is put into the centre slot of the start-page header inside
                // the header panel.
                Field<CHeaderItemControl>(header, "hicHeaderStartPageCenter").HeaderList = new System.Collections.Generic.List<string> { "<ページ番号>" };
                Field<Button>(dlg, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            CPrintSettingInfo info = Field<CPrintSettingInfo>(m_preview, "m_PrintSettingInfo");
            Assert.Equal("売上集計表", info.TitleInfo.Title);
            // The title and header are read back from the preview's settings, and the header is
            // the first HeaderInfo entry.
            Assert.Equal("<ページ番号>", info.HeaderInfo[0].Center.HeaderList[0]);
        }

        [Fact]
        public void SpreadView_LastPageOfAOnePageTableStaysOnPageOne()
        {
            Field<NumericUpDown>(m_preview, "nudZoomPercent").Value = 50;   // the whole table on one page
            ComboBox columns = Field<ComboBox>(m_preview, "cboxPreviewColumns");
            columns.SelectedIndex = 1;                                      // 見開き
            // SetPreviewColumns is called directly after the selection so the two-page view is
            // applied before the move.
            typeof(CPrintForm).GetMethod("SetPreviewColumns", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_preview, null);

            // With one page in total, moving to the last page stays on page 1 even though the
            // spread shows two pages.
            m_preview.MoveLastPage();

            Assert.Equal("1 / 1 (1×1)", PageText);
        }

        [Fact]
        public void PageSetup_CancelLeavesTheListPageFeed()
        {
            using (Form form = new Form { Size = m_form.Size })
            {
                CPrintForm list = ListPreview(form);
                CPrintSettingInfo info = Field<CPrintSettingInfo>(list, "m_PrintSettingInfo");
                CImportHelper.EFeedPageColumnKind eBefore = info.FeedPageColumnKind;
                DialogResult result = DialogResult.None;
                WhileOpen(() => result = list.ShowPageSettingDlg(SCPrintCommon.EPageKind.FORM), "CPageSettingDlg", dlg =>
                {
                    // The option panel is set to the opposite of the current feed: 1 when the feed
                    // is NONE, otherwise 0. The Cancel that follows must leave the value as it
                    // was.
                    Field<COptionPanel>(dlg, "opnlFeedPageColumnKind").Value = eBefore == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_NONE ? 1 : 0;
                    Field<Button>(dlg, "btnCancel").PerformClick();
                });

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(eBefore, Field<CPrintSettingInfo>(list, "m_PrintSettingInfo").FeedPageColumnKind);
            }
        }

        [Theory]
        [InlineData("ShowCrossTotalTableSettingDlg", "CCrossTotalTableSettingDlg", "cFontFamilyComboBox1")]
        [InlineData("ShowHierarkyCrossTotalTableSettingDlg", "CHierarkyCrossTotalTableSettingDlg", "cFontFamilyComboBox2")]
        public void CrossOptions_ColumnItemsFontListOffersTheFonts(string strShow, string strDlg, string strCombo)
        {
            // Both counts start at -1, so if the dialog never opens the first assertion fails.
            int nRowFonts = -1, nColFonts = -1;
            // The public Show method is found by the name given in the test data and called with
            // no arguments.
            WhileOpen(() => typeof(CPrintForm).GetMethod(strShow).Invoke(m_preview, null), strDlg, dlg =>
            {
                nRowFonts = Field<ComboBox>(dlg, "cboxFontReferenceCol").Items.Count;   // 行項目
                nColFonts = Field<ComboBox>(dlg, strCombo).Items.Count;                 // 列項目
                dlg.Close();
            });

            Assert.True(nRowFonts > 0);
            // The column-item font list must offer as many fonts as the row-item list.
            Assert.Equal(nRowFonts, nColFonts);
        }

        [Fact]
        public void CrossOptions_FixTheRowNamesAndColourTheTotalsInTheEngineAndThePages()
        {
            DialogResult result = DialogResult.None;
            WhileOpen(() => result = m_preview.ShowCrossTotalTableSettingDlg(), "CCrossTotalTableSettingDlg", dlg =>
            {
                Assert.Equal(1, Field<COptionPanel>(dlg, "cOptionPanel1").Value);   // starts from the preview's: not fixed
                Field<COptionPanel>(dlg, "cOptionPanel1").Value = 0;               // 行名称固定: する
                Field<CCrossCalcDisplaySettingControl>(dlg, "cCrossCalcDisplaySettingControl1").IsColoringTotalRow = true;
                Field<Button>(dlg, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            // The options reach the engine through the hpmGet getters. The column colouring, left
            // untouched, stays off.
            Assert.True(CImportHelper.hpmGetIsFixRowItemName());
            Assert.True(CImportHelper.hpmGetIsColoringTotalRow());
            Assert.False(CImportHelper.hpmGetIsColoringTotalCol());
            // The drawing manager keeps its own copy of the settings, and that copy also has to
            // carry the fixed row names.
            Assert.True(Field<CPrintSettingInfo>(Field<CDrawCrossMngr>(m_preview, "m_cDrawCrossMngr"), "m_cPrintSettingInfo").IsFixRowItemName);
        }

        [Fact]
        public void CrossOptions_CancelLeavesTheSettings()
        {
            DialogResult result = DialogResult.None;
            WhileOpen(() => result = m_preview.ShowCrossTotalTableSettingDlg(), "CCrossTotalTableSettingDlg", dlg =>
            {
                Field<COptionPanel>(dlg, "cOptionPanel1").Value = 0;
                Field<Button>(dlg, "btnCancel").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            // After Cancel, neither the engine nor the preview's settings have fixed row names.
            Assert.False(CImportHelper.hpmGetIsFixRowItemName());
            Assert.False(Field<CPrintSettingInfo>(m_preview, "m_PrintSettingInfo").IsFixRowItemName);
        }

        [Fact]
        public void HierarchicalCrossOptions_FixTheColumnNames()
        {
            DialogResult result = DialogResult.None;
            WhileOpen(() => result = m_preview.ShowHierarkyCrossTotalTableSettingDlg(), "CHierarkyCrossTotalTableSettingDlg", dlg =>
            {
                Field<COptionPanel>(dlg, "cOptionPanel2").Value = 0;               // 列名称固定: する
                Field<Button>(dlg, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.True(CImportHelper.hpmGetIsFixColItemName());
            // Only the column names are fixed, and the row-name option stays off.
            Assert.False(CImportHelper.hpmGetIsFixRowItemName());
        }

        [Fact]
        public void ListOptions_HierarchyOmitsTheRepeatedData()
        {
            using (Form form = new Form { Size = m_form.Size })
            {
                CPrintForm list = ListPreview(form);
                DialogResult result = DialogResult.None;
                WhileOpen(() => result = list.ShowListTotalTableSettingDlg(), "CListTotalTableSettingDlg", dlg =>
                {
                    Field<CheckBox>(dlg, "chkboxHierarchyTotal").Checked = true;   // 階層表示 (集計モード)
                    Field<Button>(dlg, "btnOK").PerformClick();
                });

                Assert.Equal(DialogResult.OK, result);
                // Checking the hierarchy box sets the engine's repeated-data option to DO.
                Assert.Equal(CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO, CImportHelper.hpmGetOmitRepeatedDataListKind());
            }
        }

        [Fact]
        public void AttachmentSort_MovesAnItemUpAndHandsTheOrderBack()
        {
            string[] order = null;
            WhileOpen(() => m_preview.ShowCrossTotalTableSettingDlg(), "CCrossTotalTableSettingDlg", dlg =>
            {
                // the button sits on a tab page not shown, so its click handler is called as the click would
                MethodInfo click = dlg.GetType().GetMethod("btnSort_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                WhileOpen(() => click.Invoke(dlg, new object[] { dlg, EventArgs.Empty }), "CAttachmentSortDlg", sort =>
                {
                    // Item 3 is selected, and each forward click moves it one place up, from 3 to
                    // 2 and then to 1, which gives the asserted order.
                    Field<ListView>(sort, "lvAttachmentItemList").Items[3].Selected = true;   // 強調表示
                    Field<Button>(sort, "btnMoveForward").PerformClick();
                    Field<Button>(sort, "btnMoveForward").PerformClick();
                    Field<Button>(sort, "btnOK").PerformClick();
                });
                // reopened, the sort dialog lists the new order
                WhileOpen(() => click.Invoke(dlg, new object[] { dlg, EventArgs.Empty }), "CAttachmentSortDlg", sort =>
                {
                    order = Field<ListView>(sort, "lvAttachmentItemList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    sort.Close();
                });
                dlg.Close();
            });

            Assert.Equal(new[] { "対象データ", "強調表示", "単位", "数値条件", "集計表コメント", "任意指定" }, order);
        }

        [Fact]
        public void MarginLine_MovesWhenDraggedInThePreview()
        {
            // Checking this box draws the margin lines that a press can catch, and DoEvents
            // repaints the preview with them.
            Field<CheckBox>(m_preview, "chkboxBlank").Checked = true;
            Application.DoEvents();
            PrintPreviewControl ppc = Field<PrintPreviewControl>(m_preview, "ppPreview");
            MethodInfo down = typeof(CPrintForm).GetMethod("ppPreview_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo up = typeof(CPrintForm).GetMethod("ppPreview_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            // The event arguments carry (0,0), so the handlers go by the cursor position set
            // before each call, not by e.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            int nY = ppc.ClientSize.Height / 2, nX = 0;
            // along the middle of the page until the press lands on a vertical line (the left margin)
            for (; nX < ppc.ClientSize.Width && !Field<bool>(m_preview, "m_fMouseDown"); nX++)
            {
                Cursor.Position = ppc.PointToScreen(new System.Drawing.Point(nX, nY));
                down.Invoke(m_preview, new object[] { ppc, e });
            }
            Assert.True(Field<bool>(m_preview, "m_fMouseDown"));

            Cursor.Position = ppc.PointToScreen(new System.Drawing.Point(nX + 20, nY));
            up.Invoke(m_preview, new object[] { ppc, e });

            // Dragging a margin switches the column-width setting to OPTION.
            Assert.Equal(SCPrintCommon.EColumnWidthType.OPTION, Field<CPrintSettingInfo>(m_preview, "m_PrintSettingInfo").AutoSize);
        }

        [Fact]
        public void Print_PageRangePastTheLastPageIsRefusedThenAFittingRangePrintsOnlyIt()
        {
            // The start time is set one second early, so a file stamped just before this call
            // still counts.
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            string strMessage = null;
            // the print dialog's own range entry (Mono's dialog: Pages, from, to), bounded by the pages the preview gave it
            WhileOpen(() => m_preview.ExecutePrint(), "DialogForm", dlg =>
            {
                PrintDialog pd = Field<PrintDialog>(m_preview, "pdPrintDialog");
                Field<RadioButton>(pd, "radio_pages").Checked = true;
                // A "To" value of 9 against four pages brings up the range warning. That box is
                // closed, the dialog stays open, and the range 2 to 3 is then accepted.
                Field<TextBox>(pd, "txtTo").Text = "9";
                strMessage = WhileOpen(() => dlg.AcceptButton.PerformClick(), "MessageBoxForm", box => box.Close());
                Field<TextBox>(pd, "txtFrom").Text = "2";
                Field<TextBox>(pd, "txtTo").Text = "3";
                dlg.AcceptButton.PerformClick();
            });

            // Mono's message joins its two lines with "\n", not "\r\n".
            Assert.Equal("'To' value is not within the page range\nEnter a number between 1 and 4.", strMessage);
            Assert.Equal(2, PrintedPageCount(dtStart));
        }

        [Fact]
        public void Print_ToTheFilePrinterWritesAllPages()
        {
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            bool fPrinted = false;
            // Accepting the print dialog unchanged prints the whole document.
            WhileOpen(() => fPrinted = m_preview.ExecutePrint(), "DialogForm", dlg => dlg.AcceptButton.PerformClick());

            Assert.True(fPrinted);
            Assert.Equal(4, PrintedPageCount(dtStart));
        }

        /// <summary>The pages of the PDF the CUPS-PDF printer writes to ~/PDF after the given time (waited for).</summary>
        private static int PrintedPageCount(DateTime dtStart)
        {
            // When HOME is unset, /root is used.
            string strOut = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            string strPdf = null;
            // Up to 100 tries, 200 ms apart, about 20 seconds in all; the sleep is in the loop's
            // iterator, so it follows each failed check.
            for (int i = 0; i < 100 && strPdf == null; i++, System.Threading.Thread.Sleep(200))
            {
                // A file counts if it was written at or after the start time. GetFiles gives no
                // order, so if several qualify, any of them may be picked.
                strPdf = Directory.Exists(strOut) ? Directory.GetFiles(strOut, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= dtStart) : null;
            }
            Assert.NotNull(strPdf);
            // The pause gives the printer time to finish writing a file that has already appeared.
            System.Threading.Thread.Sleep(500);
            using (PdfDocument pdf = PdfReader.Open(strPdf, PdfDocumentOpenMode.Import))
            {
                return pdf.PageCount;
            }
        }
    }
}
