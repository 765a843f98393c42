/*
 * Exercises the data cleansing spec editor and its engine end to end. Each test instance gets its
 * own temporary folder holding a Shift_JIS staff CSV, which is deleted on dispose, and Job builds
 * the job settings that point into it. The UI tests queue steps in a Script, which runs them from
 * a WinForms timer while OutPutSpecFile shows the modal editor on the test thread; Top, Ctl and
 * Click find the active form and its controls. Run writes a spec built from CColumnData objects
 * and executes it on given CSV lines. Other tests call the step classes directly or start
 * dnepCleasing.exe under Mono.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>008 (dneCleansing) and 013 (dnepCleasing): the editor, a spec run, .cle conversion, the step rules.</summary>
    public class Part008Tests : IDisposable
    {
        /// <summary>
        /// Code page 932 is Shift_JIS. Every fixture is written and read back with it, so the
        /// byte-based steps (split by digits) see two bytes per full-width character and one per
        /// half-width kana.
        /// </summary>
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh folder with a
        /// unique name and tests cannot see each other's files.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p008_" + Guid.NewGuid().ToString("N"));

        /// <summary>社員番号,氏名,部署,入社日,売上,時刻 (Shift_JIS, CRLF, item names in row 1)</summary>
        private static readonly string[] SOURCE =
        {
            "社員番号,氏名,部署,入社日,売上,時刻",
            "A001,山田 太郎,営業部,2019/04/01,1200,09:30",
            "A002,佐藤　花子,ｴｲｷﾞｮｳ部,2020/10/15,3400,13:05",
            "A003,鈴木一郎,開発部,2018/02/28,3400,18:45",
            "A004,高橋 美咲,開発部,2021/12/31,800,07:15",
        };

        /// <summary>
        /// Rows are joined with CRLF and a final CRLF is added, so the file matches the CRLF
        /// setting in Job and its last row ends with a line break.
        /// </summary>
        public Part008Tests()
        {
            Directory.CreateDirectory(m_strDir);
            File.WriteAllText(P("staff.csv"), string.Join("\r\n", SOURCE) + "\r\n", SJIS);
        }

        public void Dispose()
        {
            // The recursive delete also removes everything a test adds: specs, outputs, the fake
            // registry tree and the event log folder.
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

        /// <summary>
        /// Builds the job settings for a test: every path is inside the test folder, and the source
        /// is staff.csv until a caller replaces it. A null strOut leaves OutPutFilePath null, which
        /// the editor tests use because they write no output. ORDER with row 1 means item names
        /// come from the first row.
        /// </summary>
        private CDataCleaningInfo Job(string strSpec, string strOut = null)
        {
            CDataCleaningInfo cInfo = new CDataCleaningInfo();
            cInfo.SourceFilePath = P("staff.csv");
            cInfo.SpecFilePath = P(strSpec);
            cInfo.SpecFolderPath = m_strDir;
            cInfo.TmpFolderPath = m_strDir;
            cInfo.OutPutFilePath = strOut == null ? null : P(strOut);
            cInfo.JobName = "job";
            cInfo.EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
            cInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;
            cInfo.SeparatorCode = SCFileDifine.ESeparatorCode.COMMA;
            cInfo.ItemHeaderType = SCDefine.EItemHeaderType.ORDER;
            cInfo.ItemHeaderRowNo = 1;
            return cInfo;
        }

        /// <summary>
        /// ReadAllLines does not return an empty entry for the final CRLF, so the result holds the
        /// header followed by exactly one entry per data row.
        /// </summary>
        private string[] ReadOut(string name) { return File.ReadAllLines(P(name), SJIS); }

        /// <summary>Steps of one new create column: name, target column, the step's settings (added by define), add, OK.</summary>
        private static void NewColumn(Script s, string strName, string strTarget, Action define)
        {
            // Waits until the main editor is topmost and then clicks Add, which opens the column
            // editor modally. The steps that follow run inside that dialog's message loop.
            s.Do(() => { MainForm m = Top<MainForm>(); if (m == null) return false; Click(m, "btnAdd"); return true; });
            Sub(s, f => Ctl<TextBox>(f, "tbItemName").Text = strName);
            // A null target means the column reads no source column. The combine, date and IF
            // steps name their columns inside their own settings.
            if (strTarget != null)
            {
                Sub(s, f => Click(f, "btnSelectTarget"));
                s.Do(() => PickItem(strTarget));
            }
            // define only queues more steps now. They land after the target pick and before
            // btnProcessAdd, which registers the step with the column.
            define();
            Sub(s, f => Click(f, "btnProcessAdd"));
            // OK closes the column editor, and control returns to the main form's loop, so the
            // next NewColumn finds the MainForm again.
            Sub(s, f => Click(f, "btnOK"));
        }

        /// <summary>A step on the column editor once it is the active window.</summary>
        private static void Sub(Script s, Action<SubMainForm> a)
        {
            // When the column editor is not the topmost form, the step returns false and Script
            // retries it on a later tick. This is how steps wait for dialogs to open or close.
            s.Do(() => { SubMainForm f = Top<SubMainForm>(); if (f == null) return false; a(f); return true; });
        }

        private static void Main(Script s, Action<MainForm> a)
        {
            s.Do(() => { MainForm f = Top<MainForm>(); if (f == null) return false; a(f); return true; });
        }

        /// <summary>Picks the column (by its ID, RC1.. / SD1..) in the open item selection dialog.</summary>
        private static bool PickItem(string strID)
        {
            // Top returns null unless the newest visible form is the item selection dialog, so the
            // step is retried until the dialog has opened.
            SelectItemForm f = Top<SelectItemForm>();
            if (f == null) return false;
            ListView lv = Ctl<ListView>(f, "lvItem");
            // First throws if no row has that ID. Script records the exception as Error and
            // cancels the open forms.
            lv.Items.Cast<ListViewItem>().First(i => i.Text == strID).Selected = true;
            Click(f, "btnOK");
            return true;
        }

        /// <summary>Types the path into Mono's open save-file dialog and presses Save.</summary>
        private static bool SaveAs(string strPath)
        {
            // Looks for the newest visible form that has at least one button and a direct child
            // control whose text is "Save". The requirement for a button excludes forms that only
            // contain labels.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && Ctl<Button>(x, null) != null
                     && x.Controls.Cast<Control>().Any(c => c.Text == "Save"));
            if (f == null) return false;
            // The first combo box with the DropDown style receives the path as typed text.
            All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            f.Controls.Cast<Control>().OfType<Button>().First(c => c.Text == "Save").PerformClick();
            return true;
        }

        private static void Tab(Control f, string strTabControl, string strPage)
        {
            TabControl tc = Ctl<TabControl>(f, strTabControl);
            // TabPages is indexed by key here, so strPage must be the page's Name, not its
            // caption.
            tc.SelectedTab = tc.TabPages[strPage];
        }

        private static List<string> Items(ListView lv, int nSub)
        {
            // Returns the text of sub-item nSub for every row. The callers pass 1, the column that
            // holds item names in the editor's lists.
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[nSub].Text).ToList();
        }

        /// <summary>
        /// The editor as a user drives it: six create columns (cleansing, date calculation, split by
        /// digits, combine, automatic ranking, an IF formula from the IF dialog), the source preview,
        /// the output items and their order, a sort key, save; then the saved file reopened.
        /// </summary>
        [Fact]
        public void Editor_DefinesColumnsSavesAndReopens()
        {
            // Steps are only queued here. They start running once OutPutSpecFile shows the editor
            // and the timer ticks inside its modal loop.
            Script s = new Script();
            string strPreview = null;
            List<string> lstOutput = null;
            NewColumn(s, "氏名", "RC2", () => Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpCleasing");
                Ctl<ComboBox>(f, "cbTrim").SelectedIndex = 4;          // すべての空白文字をカットする
            }));
            NewColumn(s, "入社30日後", null, () =>
            {
                Sub(s, f => { Tab(f, "tabProcessing", "tabpCalculation"); Tab(f, "tabCalculation", "tabpDateCalculation"); });
                Sub(s, f => Click(f, "btnItemADateSelectTarget"));
                // RC numbering is one-based over the source columns, so RC4 is 入社日. For row A002,
                // 2020/10/15 plus 30 days gives the asserted 2020/11/14.
                s.Do(() => PickItem("RC4"));
                Sub(s, f =>
                {
                    Ctl<RadioButton>(f, "rbAnotherDateItem").Checked = true;
                    Ctl<ComboBox>(f, "cbDateSelectType").SelectedIndex = 0;    // 年月日数を指定する
                    Ctl<ComboBox>(f, "cbOperator").SelectedIndex = 0;          // +
                    Ctl<NumericUpDown>(f, "nudSelectInputValue").Value = 30;
                    Ctl<ComboBox>(f, "cbSelectInputValue").SelectedIndex = 2;  // 日
                });
            });
            // The step cuts three bytes from byte 0 of RC3. Half-width kana take one byte each, so
            // ｴｲｷﾞｮｳ部 gives ｴｲｷ.
            NewColumn(s, "部署頭", "RC3", () => Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpItem");
                Tab(f, "tabItemOperate", "tabpItemSeparate");
                Ctl<RadioButton>(f, "rbDividDigit").Checked = true;
                Ctl<NumericUpDown>(f, "nudDigitStartPos").Value = 0;
                Ctl<NumericUpDown>(f, "nudDigitLength").Value = 3;
            }));
            NewColumn(s, "コード氏名", null, () => Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpItem");
                Tab(f, "tabItemOperate", "tabpItemCombine");
                // SD1 is the first create column, the cleansed name, so row A002 combines to
                // A002-佐藤花子.
                Ctl<TextBox>(f, "tbCombine").Text = "RC1+\"-\"+SD1";
            }));
            NewColumn(s, "売上ランク", "RC5", () => Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpRanking");
                Ctl<RadioButton>(f, "rbAutoRank").Checked = true;
                Ctl<TextBox>(f, "tbRankMinValue").Text = "0";
                Ctl<TextBox>(f, "tbRankMaxValue").Text = "4000";
                // With a range of 0 to 4000 in 4 bands, each band is 1000 wide, and A002's sales
                // of 3400 fall in the fourth band, the asserted ランク04.
                Ctl<NumericUpDown>(f, "nudDividCount").Value = 4;
                Click(f, "btnRankDone");
            }));
            NewColumn(s, "高売上", null, () =>
            {
                Sub(s, f => { Tab(f, "tabProcessing", "tabpCalculation"); Tab(f, "tabCalculation", "tabpNumericCalculation"); });
                Sub(s, f => Click(f, "btnIf"));
                s.Do(() =>
                {
                    IfMethodForm d = Top<IfMethodForm>();
                    if (d == null) return false;
                    // For A002, 3400 >= 3000 holds, so the column previews as 1.
                    Ctl<TextBox>(d, "tbLogic").Text = "RC5>=3000";
                    Ctl<TextBox>(d, "tbTrue").Text = "1";
                    Ctl<TextBox>(d, "tbFalse").Text = "0";
                    Click(d, "btnOK");
                    return true;
                });
            });
            // 基ファイルプレビュー (modeless)
            Main(s, m => m.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(t => t.DropDownItems.OfType<ToolStripMenuItem>()).First(t => t.Name == "tsmiPreview").PerformClick());
            s.Do(() =>
            {
                SourceFileViewForm v = Top<SourceFileViewForm>();
                if (v == null) return false;
                DataGridView g = Ctl<DataGridView>(v, "dgvSource");
                // Takes the second column's header and its value in the second data row. The
                // viewer shows the raw source, so the full-width space is still there.
                strPreview = g.Columns[1].HeaderText + ":" + g.Rows[1].Cells[1].Value;
                v.Close();
                return true;
            });
            // 出力列の選択: コード氏名 first, the rest in create order
            Main(s, m => Click(m, "btnSelectOutput"));
            s.Do(() =>
            {
                SelectOutputItemForm d = Top<SelectOutputItemForm>();
                if (d == null) return false;
                // All output items are removed and then added back one at a time. The add order
                // sets the output order, and SD4 (コード氏名) comes first.
                Click(d, "btnRemoveAll");
                ListView lv = Ctl<ListView>(d, "lvCreate");
                foreach (string id in new[] { "SD4", "SD1", "SD2", "SD3", "SD5", "SD6" })
                {
                    // The selection is cleared before each pick so that each Add click moves
                    // exactly one item.
                    lv.SelectedItems.Clear();
                    lv.Items.Cast<ListViewItem>().First(i => i.Text == id).Selected = true;
                    Click(d, "btnAdd");
                }
                Click(d, "btnOK");
                return true;
            });
            // 並び替え: 入社30日後 ascending
            Main(s, m => { Ctl<CheckBox>(m, "cbSort").Checked = true; Click(m, "btnSort"); });
            s.Do(() =>
            {
                FileSortForm d = Top<FileSortForm>();
                if (d == null) return false;
                // Rows in the sort dialog are matched by the item name in sub-item 1, not by ID.
                Ctl<ListView>(d, "lvBase").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "入社30日後").Selected = true;
                Click(d, "btnAdd");
                Click(d, "btnOK");
                return true;
            });
            // The output list is captured before saving so it can be compared with the list seen
            // after reopening.
            Main(s, m => { lstOutput = Items(Ctl<ListView>(m, "lvOutput"), 1); Click(m, "btnSave"); });
            s.Do(() => SaveAs(P("spec.clex")));
            // Closing with OK lets OutPutSpecFile return SUCCESS and store the saved path in
            // cInfo.SpecFilePath, as asserted below.
            Main(s, m => Click(m, "btnOK"));
            s.Start();
            // The spec path names a file this test never writes. The editor is expected to save to
            // the path chosen in the save dialog instead.
            CDataCleaningInfo cInfo = Job("none.clex");
            // This call blocks while the editor is open, and every queued step runs inside it on
            // this thread's message loop.
            SCCleaningExport.ERetValue ret = SCCleaningExport.OutPutSpecFile(cInfo);
            s.Stop();
            Assert.Null(s.Error);
            // Any message boxes the script answered are joined into the failure text, so a stalled
            // run shows what the editor reported.
            Assert.True(s.Done, string.Join("|", s.Messages));
            Assert.Equal(SCCleaningExport.ERetValue.SUCCESS, ret);
            Assert.Equal(P("spec.clex"), cInfo.SpecFilePath);
            Assert.Equal("氏名:佐藤　花子", strPreview);
            Assert.Equal(new[] { "コード氏名", "氏名", "入社30日後", "部署頭", "売上ランク", "高売上" }, lstOutput);

            // reopened: the columns, their computed preview and the output order come back
            Script r = new Script();
            List<string> lstReopened = null, lstHeader = null;
            // A one-step script reads the reopened editor and then cancels. This checks that the
            // saved file restores the columns, not just that the editor stored it.
            Main(r, m =>
            {
                lstReopened = Items(Ctl<ListView>(m, "lvOutput"), 1);
                DataGridView g = Ctl<DataGridView>(m, "cdgvCreateColumn");
                // Each entry pairs row 0 (the column name) with row 2 (the computed value). The
                // expected list shows that row 2 holds the values for source row A002.
                lstHeader = Enumerable.Range(0, g.ColumnCount).Select(c => g.Rows[0].Cells[c].Value + "=" + g.Rows[2].Cells[c].Value).ToList();
                Click(m, "btnCancel");
            });
            r.Start();
            // cInfo.SpecFilePath now points to spec.clex, so the editor loads the saved file.
            // Cancelling makes the call return CANCEL.
            ret = SCCleaningExport.OutPutSpecFile(cInfo);
            r.Stop();
            Assert.Null(r.Error);
            Assert.Equal(SCCleaningExport.ERetValue.CANCEL, ret);
            Assert.Equal(lstOutput, lstReopened);
            Assert.Equal(new[] { "氏名=佐藤花子", "入社30日後=2020/11/14", "部署頭=ｴｲｷ", "コード氏名=A002-佐藤花子", "売上ランク=ランク04", "高売上=1" }, lstHeader);
        }

        /// <summary>
        /// Automatic ranking with a bound that is not a number (a lone minus sign) left in its box
        /// when the user turns automatic ranking off and on again: the editor carries on.
        /// </summary>
        [Fact]
        public void Editor_AutoRankWithNonNumericBoundCarriesOn()
        {
            Script s = new Script();
            // Opens the column editor directly because this test adds no column.
            s.Do(() => { MainForm m = Top<MainForm>(); if (m == null) return false; Click(m, "btnAdd"); return true; });
            Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpRanking");
                Ctl<RadioButton>(f, "rbAutoRank").Checked = true;
                // A lone minus sign does not parse as a number. Switching to range ranking and
                // back makes the editor handle the automatic settings again with that bound in
                // place.
                Ctl<TextBox>(f, "tbRankMinValue").Text = "-";
                Ctl<TextBox>(f, "tbRankMaxValue").Text = "4000";
                Ctl<RadioButton>(f, "rbRangeRank").Checked = true;
                Ctl<RadioButton>(f, "rbAutoRank").Checked = true;
            });
            // Both dialogs are cancelled, so no spec is written and the call returns CANCEL.
            Sub(s, f => Click(f, "btnCancel"));
            Main(s, m => Click(m, "btnCancel"));
            s.Start();
            SCCleaningExport.ERetValue ret = SCCleaningExport.OutPutSpecFile(Job("none.clex"));
            s.Stop();
            Assert.Null(s.Error);
            // Done shows that every step, including both cancels, ran; Error being null shows that
            // no step threw.
            Assert.True(s.Done, string.Join("|", s.Messages));
            Assert.Equal(SCCleaningExport.ERetValue.CANCEL, ret);
        }

        /// <summary>A create column of one step on a source column (or none).</summary>
        private static CColumnData Col(string strName, int nSource, VCProcessing cStep)
        {
            // A negative nSource gives a column with no target, and the index is clamped to 0 only
            // so that it is never negative. Indices here are zero-based, so 2 is 部署, while RC
            // references inside steps are one-based.
            CColumnData c = new CColumnData();
            c.Name = strName;
            c.TargetColumnType = nSource < 0 ? SCDefine.EColumnType.NONE : SCDefine.EColumnType.SOURCE;
            c.TargetColumnIndex = Math.Max(0, nSource);
            c.AddProcessing(cStep);
            return c;
        }

        /// <summary>Writes a spec of the columns (all output in order), runs it on the CSV lines, returns the data rows.</summary>
        private string[] Run(string[] csv, params CColumnData[] cols)
        {
            // Writes the given lines as the source, makes every column an output in creation order
            // (0..n-1), saves the spec, and runs it.
            File.WriteAllText(P("in.csv"), string.Join("\r\n", csv) + "\r\n", SJIS);
            CDataProcessingInfo cSpec = new CDataProcessingInfo();
            foreach (CColumnData c in cols) cSpec.AddColumnData(c);
            cSpec.SetOutputOrderList(Enumerable.Range(0, cols.Length).ToList());
            cSpec.Write(P("rule.clex"));
            CDataCleaningInfo cJob = Job("rule.clex", "rule.csv");
            cJob.SourceFilePath = P("in.csv");
            // The success check is inside the helper, so a failed run stops the test here before
            // any output is read.
            Assert.Equal(SCCleaningExport.ERetValue.SUCCESS, SCCleaningExport.Execute(cJob));
            // Skip(1) drops the header row that the output always begins with.
            return ReadOut("rule.csv").Skip(1).ToArray();
        }

        private static CDateCalculation DateAdd(int nSource, int nValue, SCDefine.EDateUnitType eUnit, SCDefine.EOperator eOperator = SCDefine.EOperator.PLUS)
        {
            // Builds a step that adds or subtracts nValue units to the date in source column
            // nSource. The operator defaults to PLUS, and callers pass MINUS to subtract.
            CDateCalculation d = new CDateCalculation();
            d.LeftDateItem.ColumunType = SCDefine.EColumnType.SOURCE;
            d.LeftDateItem.ItemIndex = nSource;
            d.LeftDateItem.DataType = CDateItem.EDataType.DATE;
            d.DateCalculationType = SCDefine.EDateCalculationType.ANOTHER;
            d.DateCalculationItemType = SCDefine.EDateCalculationItemType.YEAR_MONTH_DAY;
            d.DateCalculationValue = nValue;
            d.DateUnitType = eUnit;
            d.Operator = eOperator;
            return d;
        }

        [Fact]
        public void Execute_WritesOutputCsvWithComputedColumns()
        {
            CCleansing cTrim = new CCleansing();
            cTrim.AdjustExpress.Trim = SCDefine.ETrim.ALL;
            cTrim.AdjustExpress.CharConvert = SCDefine.ECharConvert.FULL;
            // RC1 is source column 1 (社員番号) and SD2 is the second create column, the trimmed 部署.
            // Each row therefore gives its employee number, a slash, and the converted department.
            CCombine cCombine = new CCombine { ItemCombineMethod = "RC1+\"/\"+SD2" };
            string[] rows = Run(SOURCE, Col("入社翌日", -1, DateAdd(3, 1, SCDefine.EDateUnitType.DAY)), Col("部署", 2, cTrim), Col("番号部署", -1, cCombine));
            Assert.Equal(new[] { "入社翌日,部署,番号部署" }, ReadOut("rule.csv").Take(1));
            // 2021/12/31 plus one day rolls over to 2022/01/01. Row A002's half-width ｴｲｷﾞｮｳ部 is
            // converted to full width, giving エイギョウ部.
            Assert.Equal(new[] { "2019/04/02,営業部,A001/営業部", "2020/10/16,エイギョウ部,A002/エイギョウ部", "2018/03/01,開発部,A003/開発部", "2022/01/01,開発部,A004/開発部" }, rows);
        }

        [Fact]
        public void ConvertCle_GivesTheSameSpecAsXml()
        {
            // The old INI-style format has a [Head] section, a [DataNNN] section per column with
            // [DataNNN_MM] sections for its steps, and an order section that lists the output
            // columns.
            string[] cle =
            {
                "[Head]", "作成列数=2", "文字コード変換=0", "改行コード最適化=0", "項目名称行の取り扱い=0", "行数=0",
                "[Data001]", "項目名称=氏名", "処理の数=1", "処理の種類01=クレンジング",
                "[Data001_01]", "対象項目列=1", "トリミング設定=4",
                "[Data002]", "項目名称=コード氏名", "処理の数=1", "処理の種類01=項目結合",
                "[Data002_01]", "結合内容=\"RC2+\"-\"+RC1\"",
                "[並び順の設定]", "出力列数=2", "001列目=Data002", "002列目=Data001",
            };
            File.WriteAllText(P("old.cle"), string.Join("\r\n", cle) + "\r\n", SJIS);
            CDataCleaningInfo cJob = Job("old.cle", "old.csv");
            CDataProcessingInfo cSpec;
            // The converter takes the job by ref and returns the spec. The spec is written and
            // read back to check that the XML round trip keeps the output order: 001列目=Data002
            // puts コード氏名 first.
            Assert.True(new CConvertCleansingFile().ConvertDataProcessingInfo(ref cJob, out cSpec));
            cSpec.Write(P("new.clex"));
            CDataProcessingInfo cRead = new CDataProcessingInfo();
            cRead.Read(P("new.clex"));
            string strName;
            Assert.True(cRead.GetOutputItemName(0, out strName));
            Assert.Equal("コード氏名", strName);
            // the old file runs as it is, and its old column numbering (created columns first) is mapped
            Assert.Equal(SCCleaningExport.ERetValue.SUCCESS, SCCleaningExport.Execute(cJob));
            // Only the header and the first two rows are checked. 山田 太郎 appears as 山田太郎 because
            // trimming setting 4 applies.
            Assert.Equal(new[] { "コード氏名,氏名", "A001-山田太郎,山田太郎", "A002-佐藤花子,佐藤花子" }, ReadOut("old.csv").Take(3));
        }

        [Fact]
        public void Execute_MissingSourceFails()
        {
            CDataProcessingInfo cSpec = new CDataProcessingInfo();
            // An empty spec is enough here, because the run is expected to fail on the missing
            // source before any column matters.
            cSpec.Write(P("empty.clex"));
            CDataCleaningInfo cJob = Job("empty.clex", "x.csv");
            cJob.SourceFilePath = P("nothere.csv");
            Assert.Equal(SCCleaningExport.ERetValue.FAILED, SCCleaningExport.Execute(cJob));
            // A failed run leaves no output file behind.
            Assert.False(File.Exists(P("x.csv")));
        }

        /// <summary>
        /// dnepCleasing.exe as the job manager starts it (the job parameter XML as the only argument), under Mono
        /// with backslash paths, its own HKLM (AppPath of the server installation) and a file event log.
        /// </summary>
        private int RunCleasingExe(string strJobXml)
        {
            // Mono reads HKLM from MONO_REGISTRY_PATH. This folder tree and its values.xml make
            // the server key's AppPath point to the srv folder inside the test folder.
            string strReg = Path.Combine(m_strDir, "reg", "LocalMachine", "software", "fenterex", "datanature smart server", "4.0.0.0");
            Directory.CreateDirectory(strReg);
            File.WriteAllText(Path.Combine(strReg, "values.xml"), "<values><value name=\"AppPath\" type=\"string\">" + Path.Combine(m_strDir, "srv") + "</value></values>");
            // The exe is expected next to the test assembly. CodeBase is a URI, so it is converted
            // to a local path first.
            string strExe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Part008Tests).Assembly.CodeBase).LocalPath), "dnepCleasing.exe");
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + strExe + "\" \"" + strJobXml + "\"") { UseShellExecute = false };
            // MONO_IOMAP=all lets the program's backslash paths resolve to files on this file
            // system.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(m_strDir, "reg");
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(m_strDir, "eventlog");
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
            {
                // The wait is limited to 120 seconds. If the process is still running by then, the
                // assertion fails instead of returning an exit code.
                Assert.True(p.WaitForExit(120000));
                return p.ExitCode;
            }
        }

        private string JobXml(string strName, string strSource)
        {
            // Builds one cleansing job whose source, spec and export paths point into the test
            // folder. Its separator, encoding, line break and header settings match those of Job.
            string strXml = "<DNApp><DneJobMngr><JobList><Item_Cleansing jobID=\"1\" name=\"社員データ加工\" jobExecutID=\"20261213_1\""
                + " pathSource=\"" + strSource + "\" pathCle=\"" + P("spec.clex") + "\" pathExport=\"" + P("job_out.csv") + "\""
                + " parentProcessType=\"Other\" separatorCode=\"COMMA\" encodeType=\"SHIFT_JIS\" newLineCode=\"CRLF\" itemHeaderType=\"ORDER\" itemHeaderRowNo=\"1\" />"
                + "</JobList></DneJobMngr></DNApp>";
            File.WriteAllText(P(strName), strXml);
            return P(strName);
        }

        [Fact]
        public void DnepCleasing_RunsTheJobAndReturnsItsCode()
        {
            // a server installation as CSystemInfo checks it: HKLM AppPath, Server\Info, the job manager and log viewer programs
            string strServer = Path.Combine(m_strDir, "srv", "Server");
            // These files exist only so that the installation checks find them, so empty content
            // is enough.
            Directory.CreateDirectory(Path.Combine(strServer, "Info"));
            File.WriteAllText(Path.Combine(strServer, "Info", "DneSvrMngr.def"), "<DNApp/>");
            File.WriteAllText(Path.Combine(strServer, "dnepJobMngr.exe"), string.Empty);
            File.WriteAllText(Path.Combine(strServer, "dneLogViewer.exe"), string.Empty);
            // RC1 and RC3 are 社員番号 and 部署 taken directly from the source, so A002 keeps its
            // half-width ｴｲｷﾞｮｳ部.
            CCombine cCombine = new CCombine { ItemCombineMethod = "RC1+\":\"+RC3" };
            CDataProcessingInfo cSpec = new CDataProcessingInfo();
            cSpec.AddColumnData(Col("番号部署", -1, cCombine));
            cSpec.SetOutputOrderList(new List<int> { 0 });
            cSpec.Write(P("spec.clex"));

            // The process exit code is compared with the numeric value of the job result enum.
            Assert.Equal((int)CJobInfo.EErrCode_Execute.SUCCESS, RunCleasingExe(JobXml("job.xml", P("staff.csv"))));
            Assert.Equal(new[] { "番号部署", "A001:営業部", "A002:ｴｲｷﾞｮｳ部" }, ReadOut("job_out.csv").Take(3));
            // The same spec with a source file that does not exist makes the process exit with
            // FAILED_JOB_EXECUTE.
            Assert.Equal((int)CJobInfo.EErrCode_Execute.FAILED_JOB_EXECUTE, RunCleasingExe(JobXml("job2.xml", P("missing.csv"))));
        }

        // ---- rules of the step kinds ----

        [Fact]
        public void DateCalculation_MonthsAndDaysAcrossMonthEndsAndLeapYears()
        {
            string[] csv = { "日付", "2020/01/31", "2019/02/28", "2020/02/29", "2021/12/31", "abc" };
            string[] rows = Run(csv,
                Col("+1月", -1, DateAdd(0, 1, SCDefine.EDateUnitType.MONTH)),
                Col("+1年", -1, DateAdd(0, 1, SCDefine.EDateUnitType.YEAR)),
                Col("-60日", -1, DateAdd(0, 60, SCDefine.EDateUnitType.DAY, SCDefine.EOperator.MINUS)));
            // Adding a month clamps to the month end: 2020/01/31 becomes 2020/02/29 in a leap
            // year, and 2020/02/29 plus a year becomes 2021/02/28. Going back 60 days, 2020/01/31
            // becomes 2019/12/02. A value that is not a date, abc, gives empty results in all
            // three columns.
            Assert.Equal(new[] { "2020/02/29,2021/01/31,2019/12/02", "2019/03/28,2020/02/28,2018/12/30", "2020/03/29,2021/02/28,2019/12/31", "2022/01/31,2022/12/31,2021/11/01", ",," }, rows);
        }

        [Fact]
        public void TimeCalculation_DifferenceInEachFormat()
        {
            string[] csv = { "開始,終了", "09:30,18:45", "22:00,07:15", "13:05:30,13:05:00" };
            Func<SCDefine.ETimeFormat, CTimeCalculation> diff = eFormat =>
            {
                CTimeCalculation t = new CTimeCalculation();
                // The left item is 終了 (index 1) and the right item is 開始 (index 0), so the result
                // is end minus start.
                t.LeftTimeItem.ColumunType = SCDefine.EColumnType.SOURCE; t.LeftTimeItem.ItemIndex = 1;
                t.RightTimeItem.ColumunType = SCDefine.EColumnType.SOURCE; t.RightTimeItem.ItemIndex = 0;
                t.TimeFormat = eFormat;
                return t;
            };
            string[] rows = Run(csv, Col("時間", -1, diff(SCDefine.ETimeFormat.TIME)), Col("h", -1, diff(SCDefine.ETimeFormat.HOUR)), Col("m", -1, diff(SCDefine.ETimeFormat.MINUTE)), Col("s", -1, diff(SCDefine.ETimeFormat.SECOND)));
            // 18:45 − 09:30 is 9:15, which is 9.25 hours, 555 minutes or 33300 seconds. 07:15 −
            // 22:00 does not wrap past midnight and gives −14:45. A 30-second deficit shows as
            // −0.01 hours and −0.5 minutes.
            Assert.Equal(new[] { "09:15:00,9.25,555,33300", "-14:45:00,-14.75,-885,-53100", "-00:00:30,-0.01,-0.5,-30" }, rows);
        }

        [Fact]
        public void Ranking_BoundaryValuesAndTiesGoToTheSameRank()
        {
            // ranges as the range setting lists them: each from its lower bound (included) to its upper bound (excluded); NaN is open
            CRanking r = new CRanking();
            r.RankType = SCDefine.ERankType.MANUAL;
            r.AddRankInfo("C", double.NaN, 1000);
            r.AddRankInfo("B", 1000, 3000);
            r.AddRankInfo("A", 3000, double.NaN);
            string[] csv = { "売上", "1000", "999.9", "1000", "3000", "-1", "x" };
            // 1000 matches B because lower bounds are included, 999.9 and −1 fall into C's open
            // lower range, 3000 starts A, and the non-number x gives an empty rank.
            Assert.Equal(new[] { "B", "C", "B", "A", "C", "" }, Run(csv, Col("ランク", 0, r)));
        }

        [Fact]
        public void DividDigit_CountsShiftJisBytesAndNeverHalvesACharacter()
        {
            Func<int, int, SCDefine.EPartTearType, string, string> cut = (nStart, nLength, eTear, strValue) =>
            {
                // StartIndex and Length count Shift_JIS bytes from 0, and PartTearType decides
                // which way a window that splits a character is moved.
                CDividDigit d = new CDividDigit { StartIndex = nStart, Length = nLength, PartTearType = eTear };
                string strRet;
                Assert.Equal(SCProcessing.ERetValue.SUCCESS, d.Processing(strValue, out strRet));
                return strRet;
            };
            // Each character of 青空白雲 takes two bytes. Bytes 3–6 begin in the middle of 空 and end
            // in the middle of 雲. FRONT moves the window forward to bytes 4–7, giving 白雲, and BACK
            // moves it back to bytes 2–5, giving 空白.
            Assert.Equal("白雲", cut(3, 4, SCDefine.EPartTearType.FRONT, "青空白雲"));
            Assert.Equal("空白", cut(3, 4, SCDefine.EPartTearType.BACK, "青空白雲"));
            Assert.Equal("ｴｲｷ", cut(0, 3, SCDefine.EPartTearType.FRONT, "ｴｲｷﾞｮｳ部"));   // half-width kana: one byte each
            // Only 5 bytes follow byte 5, so the requested length of 10 is cut short at the end of
            // the value.
            Assert.Equal("07/19", cut(5, 10, SCDefine.EPartTearType.FRONT, "2012/07/19"));  // clipped at the end
        }

        [Fact]
        public void Replace_EmptyTargetReplacesAnEmptyValueBeforeNotSame()
        {
            // PART: an entry with an empty target replaces only an empty value; values no entry matches take NotSame (empty)
            CReplace r = new CReplace { SameCondition = SCDefine.ESameCondition.PART, NotSame = SCDefine.ENotSame.NULL };
            r.Add(new CReplaceString(string.Empty, "未設定"));
            r.Add(new CReplaceString("営業", "SALES"));
            string[] csv = { "番号,部署", "1,", "2,営業部", "3,開発部" };
            // With PART matching, 営業部 contains 営業 and becomes SALES部, the empty value takes 未設定,
            // and 開発部 matches no entry, so NotSame NULL leaves it empty.
            Assert.Equal(new[] { "未設定", "SALES部", "" }, Run(csv, Col("部署", 1, r)));
        }

        [Fact]
        public void Combine_ASpaceInsideAColumnReferenceFailsTheCheck()
        {
            // spaces between the items pass; one inside RCn or SDn would drop the reference when the step runs
            Assert.True(new CCombine { ItemCombineMethod = " RC1 + \"No. 1\" +　SD2 " }.IsRightCombineMethod(20, 2));
            Assert.False(new CCombine { ItemCombineMethod = "RC 1+SD2" }.IsRightCombineMethod(20, 2));
            Assert.False(new CCombine { ItemCombineMethod = "RC1+S D2" }.IsRightCombineMethod(20, 2));
            Assert.False(new CCombine { ItemCombineMethod = "RC1 2" }.IsRightCombineMethod(20, 2));
        }

        [Fact]
        public void DividString_LastPieceKeepsTheDelimitersOfTheRest()
        {
            // three pieces on "/", the third wanted: the rest of the value stays in it with its delimiters
            Func<SCDefine.EPartCharType, string> cut = ePart =>
            {
                // Splits into at most three pieces and returns the third. Everything after the
                // second slash stays together in that piece.
                CDividString d = new CDividString { PartCharType = ePart, DividCount = 3, UseIndex = 3 };
                d.SetDividStringList(new List<string> { "/" });
                string strRet;
                Assert.Equal(SCProcessing.ERetValue.SUCCESS, d.Processing("2012/07/11/09/30", out strRet));
                return strRet;
            };
            // For 2012/07/11/09/30 the pieces are 2012, 07 and 11/09/30. Only BACK changes the
            // result, by keeping the slash in front of the piece.
            Assert.Equal("11/09/30", cut(SCDefine.EPartCharType.NONE));
            Assert.Equal("11/09/30", cut(SCDefine.EPartCharType.FRONT));
            Assert.Equal("/11/09/30", cut(SCDefine.EPartCharType.BACK));
        }

        [Fact]
        public void Ranking_FileRanksStillRankAfterTheSpecIsSaved()
        {
            // the editor keeps the ranks of a file ranking in memory (GetRanking) and runs its preview on them after a save
            File.WriteAllText(P("rank.csv"), "C,0,1000\r\nB,1000,3000\r\nA,3000,10000\r\n", SJIS);
            CRanking r = new CRanking { RankType = SCDefine.ERankType.FILE, RankFile = P("rank.csv") };
            r.AddRankInfo("C", double.NaN, 1000);
            r.AddRankInfo("B", 1000, 3000);
            r.AddRankInfo("A", 3000, double.NaN);
            CDataProcessingInfo cSpec = new CDataProcessingInfo();
            cSpec.AddColumnData(Col("ランク", 4, r));
            cSpec.SetOutputOrderList(new List<int> { 0 });
            cSpec.Write(P("rank.clex"));
            string strRank;
            // The step ranks with the ranks it holds in memory, without reading the spec file:
            // 1200 falls in B.
            Assert.Equal(SCProcessing.ERetValue.SUCCESS, r.Processing(null, "1200", out strRank));
            Assert.Equal("B", strRank);
            // the saved file holds no ranks of its own: they come back from the rank file
            Assert.DoesNotContain("RankName", File.ReadAllText(P("rank.clex")));
            // The sales column (index 4) ranks 1200 as B, 3400 twice as A, and 800 as C.
            Assert.Equal(new[] { "B", "A", "A", "C" }, Run(SOURCE, Col("ランク", 4, r)));
        }

        [Fact]
        public void SpecFiles_EmptyListsAndOldFillCharacterLoad()
        {
            // a definition saved with no create columns, and one with columns but no output items, load again
            new CDataProcessingInfo().Write(P("none.clex"));
            // Read returning true shows that a spec with no columns round-trips.
            Assert.True(new CDataProcessingInfo().Read(P("none.clex")));
            CDataProcessingInfo cSpec = new CDataProcessingInfo();
            cSpec.AddColumnData(Col("氏名", 1, new CCleansing()));
            cSpec.SetOutputOrderList(new List<int>());
            cSpec.Write(P("nooutput.clex"));
            CDataProcessingInfo cRead = new CDataProcessingInfo();
            Assert.True(cRead.Read(P("nooutput.clex")));
            string strName;
            // No output items were saved, so index 0 has no name and the lookup reports false.
            Assert.False(cRead.GetOutputItemName(0, out strName));

            // an old .cle whose fill character is a lone double quote converts (as an unset fill character)
            string[] cle =
            {
                "[Head]", "作成列数=1", "文字コード変換=0", "改行コード最適化=0", "項目名称行の取り扱い=0", "行数=0",
                "[Data001]", "項目名称=氏名", "処理の数=1", "処理の種類01=クレンジング",
                "[Data001_01]", "対象項目列=1", "トリミング設定=4", "追加文字=\"",
                "[並び順の設定]", "出力列数=1", "001列目=Data001",
            };
            // The 追加文字 line is a lone double quote, and the conversion is expected to succeed in
            // spite of it.
            File.WriteAllText(P("quote.cle"), string.Join("\r\n", cle) + "\r\n", SJIS);
            CDataCleaningInfo cJob = Job("quote.cle", "quote.csv");
            CDataProcessingInfo cConverted;
            Assert.True(new CConvertCleansingFile().ConvertDataProcessingInfo(ref cJob, out cConverted));
            Assert.True(cConverted.GetOutputItemName(0, out strName));
            Assert.Equal("氏名", strName);
        }

        // ---------------------------------------------------------------------------------
        // UI script: steps run one after another from a WinForms timer, inside whatever modal
        // dialog is open at the time (a step that opens a dialog returns only when it closes).
        // ---------------------------------------------------------------------------------
        private sealed class Script
        {
            /// <summary>
            /// Queued steps, run in order. m_nNext is the index of the next step to run.
            /// </summary>
            private readonly List<Func<bool>> m_Steps = new List<Func<bool>>();
            private int m_nNext;
            /// <summary>
            /// A WinForms timer ticks on the UI thread's message loop, so it keeps ticking inside
            /// any modal dialog's loop as well.
            /// </summary>
            private readonly Timer m_cTimer = new Timer { Interval = 50 };
            public readonly List<string> Messages = new List<string>();
            public Exception Error;
            /// <summary>
            /// When P008_UI_LOG is set, each step and each message box is appended to that file.
            /// </summary>
            public static string Log = Environment.GetEnvironmentVariable("P008_UI_LOG");
            /// <summary>
            /// A control that is never shown. Its handle serves only as the target for BeginInvoke
            /// posts.
            /// </summary>
            private readonly Control m_cInvoker = new Control();
            /// <summary>
            /// Set between posting a step and running it, so a tick cannot post a second step in
            /// that gap.
            /// </summary>
            private bool m_fPending;
            /// <summary>
            /// The number of ticks to skip before the next step may be posted.
            /// </summary>
            private int m_nSettle;

            public Script Do(Func<bool> step) { m_Steps.Add(step); return this; }
            /// <summary>
            /// An Action step counts as done when it returns and is never retried. Only Func steps
            /// can ask to be retried.
            /// </summary>
            public Script Do(Action step) { m_Steps.Add(() => { step(); return true; }); return this; }

            public void Start()
            {
                // The 90-second deadline is counted from Start and covers the whole script.
                DateTime dtDeadline = DateTime.Now.AddSeconds(90);
                m_cTimer.Tick += (s, e) =>
                {
                    // A script that stalls gives up: the open windows are closed and the test fails.
                    if (DateTime.Now > dtDeadline && Error == null)
                    {
                        Error = new TimeoutException("UI script stalled at step " + m_nNext);
                        // Setting DialogResult on a modal form closes it. Walking the forms from
                        // newest to oldest ends the dialogs one after another, so the blocked call
                        // on the test thread can return.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) { f.DialogResult = DialogResult.Cancel; }
                    }
                    // Message boxes are answered with their first button and remembered.
                    Form cBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (cBox != null)
                    {
                        Messages.Add(Texts(cBox));
                        if (Log != null) File.AppendAllText(Log, "message: " + Texts(cBox) + "\n");
                        Ctl<Button>(cBox, null).PerformClick();
                        // Four ticks, about 200 ms, pass before the next step, giving the box time
                        // to close.
                        m_nSettle = 4;
                        return;
                    }
                    // A few ticks pass after each action, so a closing dialog's own loop ends first.
                    if (0 < m_nSettle)
                    {
                        m_nSettle--;
                        return;
                    }
                    // Nothing runs once every step is done, after an error, or while a posted step
                    // has not yet started.
                    if (m_nNext >= m_Steps.Count || Error != null || m_fPending)
                    {
                        return;
                    }
                    // The step runs from the message queue, not inside the tick: Mono does not
                    // tick a timer again while its handler runs, and a step may open a dialog.
                    int nStep = m_nNext++;
                    m_fPending = true;
                    m_cInvoker.BeginInvoke((Action)(() =>
                    {
                        m_fPending = false;
                        // The settle count is set before the step runs. After a step that blocked
                        // inside a dialog returns, two more ticks pass before the next step is
                        // posted.
                        m_nSettle = 2;
                        try
                        {
                            if (Log != null) File.AppendAllText(Log, "step " + nStep + " forms: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : "(hidden)"))) + "\n");
                            if (!m_Steps[nStep]())
                            {
                                // A false result means the window the step needs is not on top
                                // yet. The step is tried again after the settle ticks.
                                m_nNext = nStep;
                            }
                        }
                        catch (Exception ex)
                        {
                            Error = new Exception("step " + nStep + ": " + ex.Message, ex);
                            if (Log != null) File.AppendAllText(Log, Error + "\n");
                            // After an exception, every open form is cancelled in the same way as
                            // on a timeout, so the test thread is released and Error is checked.
                            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) { f.DialogResult = DialogResult.Cancel; }
                        }
                    }));
                };
                // The handle must exist before the timer starts, because BeginInvoke needs a
                // created handle.
                m_cInvoker.CreateControl();
                m_cTimer.Start();
            }

            public void Stop() { m_cTimer.Stop(); m_cInvoker.Dispose(); }

            /// <summary>
            /// True only after the step index has moved past the last queued step.
            /// </summary>
            public bool Done { get { return m_nNext >= m_Steps.Count; } }

            private static string Texts(Control c)
            {
                // Collects the text of every descendant control depth first and drops blank
                // entries, so a message box's text and button captions form one line.
                return string.Join(" ", c.Controls.Cast<Control>().Select(x => x.Text + Texts(x)).Where(t => t.Trim().Length > 0));
            }
        }

        /// <summary>The newest visible form when it is of type T (no dialog above it), or null.</summary>
        private static T Top<T>() where T : Form
        {
            // OpenForms lists forms in the order they opened, so the last visible one is the
            // active dialog. The as cast turns a form of another type into null.
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible) as T;
        }

        /// <summary>A control by name (or the first of its type when name is null).</summary>
        private static T Ctl<T>(Control cParent, string strName) where T : Control
        {
            // The search is depth first and checks each control before its children, so the first
            // match in that order is returned.
            foreach (Control c in cParent.Controls)
            {
                if (c is T && (strName == null || c.Name == strName)) return (T)c;
                T found = Ctl<T>(c, strName);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Yields every descendant of type T lazily, in the same depth-first order as Ctl.
        /// </summary>
        private static IEnumerable<T> All<T>(Control cParent) where T : Control
        {
            foreach (Control c in cParent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T x in All<T>(c)) yield return x;
            }
        }

        /// <summary>
        /// If no button has that name, Ctl returns null and the call throws. Inside a step, Script
        /// records this as Error.
        /// </summary>
        private static void Click(Form f, string strButton) { Ctl<Button>(f, strButton).PerformClick(); }
    }
}
