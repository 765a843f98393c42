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
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);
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

        public Part008Tests()
        {
            Directory.CreateDirectory(m_strDir);
            File.WriteAllText(P("staff.csv"), string.Join("\r\n", SOURCE) + "\r\n", SJIS);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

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

        private string[] ReadOut(string name) { return File.ReadAllLines(P(name), SJIS); }

        /// <summary>Steps of one new create column: name, target column, the step's settings (added by define), add, OK.</summary>
        private static void NewColumn(Script s, string strName, string strTarget, Action define)
        {
            s.Do(() => { MainForm m = Top<MainForm>(); if (m == null) return false; Click(m, "btnAdd"); return true; });
            Sub(s, f => Ctl<TextBox>(f, "tbItemName").Text = strName);
            if (strTarget != null)
            {
                Sub(s, f => Click(f, "btnSelectTarget"));
                s.Do(() => PickItem(strTarget));
            }
            define();
            Sub(s, f => Click(f, "btnProcessAdd"));
            Sub(s, f => Click(f, "btnOK"));
        }

        /// <summary>A step on the column editor once it is the active window.</summary>
        private static void Sub(Script s, Action<SubMainForm> a)
        {
            s.Do(() => { SubMainForm f = Top<SubMainForm>(); if (f == null) return false; a(f); return true; });
        }

        private static void Main(Script s, Action<MainForm> a)
        {
            s.Do(() => { MainForm f = Top<MainForm>(); if (f == null) return false; a(f); return true; });
        }

        /// <summary>Picks the column (by its ID, RC1.. / SD1..) in the open item selection dialog.</summary>
        private static bool PickItem(string strID)
        {
            SelectItemForm f = Top<SelectItemForm>();
            if (f == null) return false;
            ListView lv = Ctl<ListView>(f, "lvItem");
            lv.Items.Cast<ListViewItem>().First(i => i.Text == strID).Selected = true;
            Click(f, "btnOK");
            return true;
        }

        /// <summary>Types the path into Mono's open save-file dialog and presses Save.</summary>
        private static bool SaveAs(string strPath)
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && Ctl<Button>(x, null) != null
                     && x.Controls.Cast<Control>().Any(c => c.Text == "Save"));
            if (f == null) return false;
            All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            f.Controls.Cast<Control>().OfType<Button>().First(c => c.Text == "Save").PerformClick();
            return true;
        }

        private static void Tab(Control f, string strTabControl, string strPage)
        {
            TabControl tc = Ctl<TabControl>(f, strTabControl);
            tc.SelectedTab = tc.TabPages[strPage];
        }

        private static List<string> Items(ListView lv, int nSub)
        {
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
                Ctl<TextBox>(f, "tbCombine").Text = "RC1+\"-\"+SD1";
            }));
            NewColumn(s, "売上ランク", "RC5", () => Sub(s, f =>
            {
                Tab(f, "tabProcessing", "tabpRanking");
                Ctl<RadioButton>(f, "rbAutoRank").Checked = true;
                Ctl<TextBox>(f, "tbRankMinValue").Text = "0";
                Ctl<TextBox>(f, "tbRankMaxValue").Text = "4000";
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
                Click(d, "btnRemoveAll");
                ListView lv = Ctl<ListView>(d, "lvCreate");
                foreach (string id in new[] { "SD4", "SD1", "SD2", "SD3", "SD5", "SD6" })
                {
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
                Ctl<ListView>(d, "lvBase").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "入社30日後").Selected = true;
                Click(d, "btnAdd");
                Click(d, "btnOK");
                return true;
            });
            Main(s, m => { lstOutput = Items(Ctl<ListView>(m, "lvOutput"), 1); Click(m, "btnSave"); });
            s.Do(() => SaveAs(P("spec.clex")));
            Main(s, m => Click(m, "btnOK"));
            s.Start();
            CDataCleaningInfo cInfo = Job("none.clex");
            SCCleaningExport.ERetValue ret = SCCleaningExport.OutPutSpecFile(cInfo);
            s.Stop();
            Assert.Null(s.Error);
            Assert.True(s.Done, string.Join("|", s.Messages));
            Assert.Equal(SCCleaningExport.ERetValue.SUCCESS, ret);
            Assert.Equal(P("spec.clex"), cInfo.SpecFilePath);
            Assert.Equal("氏名:佐藤　花子", strPreview);
            Assert.Equal(new[] { "コード氏名", "氏名", "入社30日後", "部署頭", "売上ランク", "高売上" }, lstOutput);

            // reopened: the columns, their computed preview and the output order come back
            Script r = new Script();
            List<string> lstReopened = null, lstHeader = null;
            Main(r, m =>
            {
                lstReopened = Items(Ctl<ListView>(m, "lvOutput"), 1);
                DataGridView g = Ctl<DataGridView>(m, "cdgvCreateColumn");
                lstHeader = Enumerable.Range(0, g.ColumnCount).Select(c => g.Rows[0].Cells[c].Value + "=" + g.Rows[2].Cells[c].Value).ToList();
                Click(m, "btnCancel");
            });
            r.Start();
            ret = SCCleaningExport.OutPutSpecFile(cInfo);
            r.Stop();
            Assert.Null(r.Error);
            Assert.Equal(SCCleaningExport.ERetValue.CANCEL, ret);
            Assert.Equal(lstOutput, lstReopened);
            Assert.Equal(new[] { "氏名=佐藤花子", "入社30日後=2020/11/14", "部署頭=ｴｲｷ", "コード氏名=A002-佐藤花子", "売上ランク=ランク04", "高売上=1" }, lstHeader);
        }

        // ---------------------------------------------------------------------------------
        // UI script: steps run one after another from a WinForms timer, inside whatever modal
        // dialog is open at the time (a step that opens a dialog returns only when it closes).
        // ---------------------------------------------------------------------------------
        private sealed class Script
        {
            private readonly List<Func<bool>> m_Steps = new List<Func<bool>>();
            private int m_nNext;
            private readonly Timer m_cTimer = new Timer { Interval = 50 };
            public readonly List<string> Messages = new List<string>();
            public Exception Error;
            public static string Log = Environment.GetEnvironmentVariable("P008_UI_LOG");
            private readonly Control m_cInvoker = new Control();
            private bool m_fPending;
            private int m_nSettle;

            public Script Do(Func<bool> step) { m_Steps.Add(step); return this; }
            public Script Do(Action step) { m_Steps.Add(() => { step(); return true; }); return this; }

            public void Start()
            {
                m_cTimer.Tick += (s, e) =>
                {
                    // Message boxes are answered with their first button and remembered.
                    Form cBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (cBox != null)
                    {
                        Messages.Add(Texts(cBox));
                        if (Log != null) File.AppendAllText(Log, "message: " + Texts(cBox) + "\n");
                        Ctl<Button>(cBox, null).PerformClick();
                        m_nSettle = 4;
                        return;
                    }
                    // A few ticks pass after each action, so a closing dialog's own loop ends first.
                    if (0 < m_nSettle)
                    {
                        m_nSettle--;
                        return;
                    }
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
                        m_nSettle = 2;
                        try
                        {
                            if (Log != null) File.AppendAllText(Log, "step " + nStep + " forms: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "" : "(hidden)"))) + "\n");
                            if (!m_Steps[nStep]())
                            {
                                m_nNext = nStep;
                            }
                        }
                        catch (Exception ex)
                        {
                            Error = new Exception("step " + nStep + ": " + ex.Message, ex);
                            if (Log != null) File.AppendAllText(Log, Error + "\n");
                            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) { f.DialogResult = DialogResult.Cancel; }
                        }
                    }));
                };
                m_cInvoker.CreateControl();
                m_cTimer.Start();
            }

            public void Stop() { m_cTimer.Stop(); m_cInvoker.Dispose(); }

            public bool Done { get { return m_nNext >= m_Steps.Count; } }

            private static string Texts(Control c)
            {
                return string.Join(" ", c.Controls.Cast<Control>().Select(x => x.Text + Texts(x)).Where(t => t.Trim().Length > 0));
            }
        }

        /// <summary>The newest visible form when it is of type T (no dialog above it), or null.</summary>
        private static T Top<T>() where T : Form
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible) as T;
        }

        /// <summary>A control by name (or the first of its type when name is null).</summary>
        private static T Ctl<T>(Control cParent, string strName) where T : Control
        {
            foreach (Control c in cParent.Controls)
            {
                if (c is T && (strName == null || c.Name == strName)) return (T)c;
                T found = Ctl<T>(c, strName);
                if (found != null) return found;
            }
            return null;
        }

        private static IEnumerable<T> All<T>(Control cParent) where T : Control
        {
            foreach (Control c in cParent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T x in All<T>(c)) yield return x;
            }
        }

        private static void Click(Form f, string strButton) { Ctl<Button>(f, strButton).PerformClick(); }
    }
}
