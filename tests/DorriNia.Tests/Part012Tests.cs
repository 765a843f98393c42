using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using Microsoft.Win32;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// The server's installation and logs for the log viewer: a server folder (Server\Info\DneSvrMngr.xml naming
    /// the log folder; dneLogViewer.exe and dnepJobMngr.exe present, as CSystemInfo requires), HKLM AppPath
    /// pointing at it, the log daemon dneLogdV4.exe (011) running on the log folder and one entry of each kind
    /// written through CLogClient, as the other programs write them. The daemon gets a registry of its own
    /// (MONO_REGISTRY_PATH) with its own TCP port and IPC name, so that daemons other programs run at the same
    /// time do not take its place.
    /// </summary>
    public class Part012Fixture : IDisposable
    {
        private const string REG_KEY = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0";
        public readonly string Root = Path.Combine(Path.GetTempPath(), "Part012_" + Guid.NewGuid().ToString("N"));
        public readonly string Mark = "M" + Guid.NewGuid().ToString("N").Substring(0, 6);
        public string FolderLog => Path.Combine(Root, "log");
        public string FolderEventLog => Path.Combine(Root, "eventlog");
        private readonly object m_oldAppPath;
        private readonly string m_oldEventLogType;
        private readonly Process m_Daemon;
        private readonly int m_nPort = 20000 + Process.GetCurrentProcess().Id % 20000;

        public Part012Fixture()
        {
            string strServer = Path.Combine(Root, "Server");
            Directory.CreateDirectory(Path.Combine(strServer, "Info"));
            File.WriteAllText(Path.Combine(strServer, "Info", "DneSvrMngr.xml"),
                "<DNApp version=\"4.0\"><DneSvrMngr version=\"4.0\"><System><CurrentID value=\"10\" /><FolderLog value=\"" + FolderLog +
                "\" /></System><Option /><Root_UI><Security /></Root_UI></DneSvrMngr></DNApp>");
            foreach (string strExe in new[] { "dneLogViewer.exe", "dnepJobMngr.exe" })
            {
                File.WriteAllText(Path.Combine(strServer, strExe), "");
            }
            InstallLoggingRegistry();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                m_oldAppPath = key.GetValue("AppPath");
                key.SetValue("AppPath", Root);
                key.Flush(); // Mono writes its registry to disk lazily: the viewer started as a process reads the file
            }
            m_oldEventLogType = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + FolderEventLog);

            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", Path.Combine(BinDir, "dneLogdV4.exe"), FolderLog));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + FolderEventLog;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = DaemonRegistry();
            m_Daemon = Process.Start(psi);
            Assert.True(WaitFor(() => File.Exists(Path.Combine(FolderLog, "Job.dnlog"))), "the log daemon did not start");
            WriteLogs();
            Assert.True(WaitFor(() => Directory.GetFiles(Path.Combine(FolderLog, "JobDetailed")).Length > 0
                && File.ReadAllText(Path.Combine(FolderLog, "WebAccess.dnlog")).Contains(Mark)), "the logs did not land");
        }

        public static string BinDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The fixture daemon's remoting URL, as CLogClient takes it.</summary>
        public string LogUrl => string.Format("tcp://localhost:{0}/DnTcpLogMngrV4", m_nPort);

        /// <summary>The viewer, started once as the exe starts it (one per process, as the program runs).</summary>
        public CDneLogViewerFrm Frm;

        public void Dispose()
        {
            if (Frm != null) Frm.Dispose();
            if (!m_Daemon.HasExited)
            {
                m_Daemon.Kill();
                m_Daemon.WaitForExit();
            }
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", m_oldEventLogType);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                if (m_oldAppPath != null) key.SetValue("AppPath", m_oldAppPath);
                else key.DeleteValue("AppPath", false);
            }
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>The daemon's own HKLM: the shipped Logging settings with this fixture's port and IPC name.</summary>
        private string DaemonRegistry()
        {
            string strReg = Path.Combine(Root, "registry");
            string strKey = Path.Combine(strReg, "LocalMachine", "software", "fenterex", "datanature smart server", "4.0.0.0", "logging");
            Directory.CreateDirectory(Path.Combine(strKey, "tcp"));
            Directory.CreateDirectory(Path.Combine(strKey, "ipc"));
            File.WriteAllText(Path.Combine(strKey, "tcp", "values.xml"), "<values><value name=\"Port\" type=\"int\">" + m_nPort +
                "</value><value name=\"URI\" type=\"string\">DnTcpLogMngrV4</value></values>");
            File.WriteAllText(Path.Combine(strKey, "ipc", "values.xml"), "<values><value name=\"URI\" type=\"string\">DnIpcLogMngrV4_" + m_nPort + "</value></values>");
            return strReg;
        }

        /// <summary>The daemon's TCP/IPC settings shipped with 011, put where Mono keeps HKLM.</summary>
        private static void InstallLoggingRegistry()
        {
            string strDir = BinDir;
            while (!Directory.Exists(Path.Combine(strDir, "011_DRAVAVEXDorriNia")))
            {
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string strFrom = Path.Combine(strDir, "011_DRAVAVEXDorriNia", "registry", "LocalMachine");
            string strTo = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/etc/mono/registry", "LocalMachine");
            foreach (string strFile in Directory.GetFiles(strFrom, "*", SearchOption.AllDirectories))
            {
                string strTarget = Path.Combine(strTo, strFile.Substring(strFrom.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
                File.Copy(strFile, strTarget, true);
            }
        }

        /// <summary>One entry of each kind (two system entries: levels 30 and 90), a job with its detailed trace.</summary>
        private void WriteLogs()
        {
            using (CLogClient c = new CLogClient(LogUrl))
            {
                CLogInfo u = new CLogInfo(CLogInfo.ELogKind.USER_ACCESS, CLogInfo.ELogCommand.WRITE);
                u.UserAccessLogInfo.DateTime = DateTime.Now;
                u.UserAccessLogInfo.Status = CLogInfo.STR_STATUS_SUCCESS;
                u.UserAccessLogInfo.AccountWindows = "alice";
                u.UserAccessLogInfo.Summary = "logon " + Mark;
                c.PutLog(u);
                SCLog.WriteSystemLog(c, 30, "dneSvcV4.exe", "Start", "正常", "system " + Mark, "line1\nline2", null);
                SCLog.WriteSystemLog(c, 90, "dneSvcV4.exe", "Trace", "正常", "detailed " + Mark, "x", null);
                SCLog.WriteOperationLog(c, CLogInfo.EOpeLogCategory.FILE, "Edit", CLogInfo.STR_STATUS_SUCCESS, "operation " + Mark, "d", "");
                c.JobExecutID = CLogInfo.GetJobDetailedLogID(Process.GetCurrentProcess().Id);
                CLogInfo o = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, CLogInfo.ELogCommand.OPEN);
                o.JobLogDetailedInfo.ID = c.JobExecutID;
                c.PutLog(o);
                SCLog.WriteJobDetailedLog(c, "正常", "dnepDBAccess.exe", "step one " + Mark, 30);
                SCLog.WriteJobDetailedLog(c, "正常", "dnepDBAccess.exe", "step two " + Mark, 30);
                CLogInfo x = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, CLogInfo.ELogCommand.CLOSE);
                x.JobLogDetailedInfo.ID = c.JobExecutID;
                c.PutLog(x);
                CLogInfo j = new CLogInfo(CLogInfo.ELogKind.JOB, CLogInfo.ELogCommand.WRITE);
                j.JobLogInfo.JobExecuteID = c.JobExecutID;
                j.JobLogInfo.JobName = "extract " + Mark;
                j.JobLogInfo.DateTime = j.JobLogInfo.DateTimeEnd = DateTime.Now;
                j.JobLogInfo.Status = CLogInfo.STR_STATUS_NORMAL;
                j.JobLogInfo.Summary = "job " + Mark;
                c.PutLog(j);
                CLogInfo f = new CLogInfo(CLogInfo.ELogKind.FILE_ACCESS, CLogInfo.ELogCommand.WRITE);
                f.FileAccessLogInfo.DateTime = DateTime.Now;
                f.FileAccessLogInfo.Status = CLogInfo.STR_STATUS_SUCCESS;
                f.FileAccessLogInfo.Summary = "file " + Mark;
                c.PutLog(f);
                CLogInfo w = new CLogInfo(CLogInfo.ELogKind.WEB_ACCESS, CLogInfo.ELogCommand.WRITE);
                w.WebAccessLogInfo.DateTime = DateTime.Now;
                w.WebAccessLogInfo.FullPath = "/web/report.html";
                w.WebAccessLogInfo.Comment = "web " + Mark;
                c.PutLog(w);
            }
        }

        public static bool WaitFor(Func<bool> fnDone, int nSeconds = 30)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(nSeconds);
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Thread.Sleep(100);
            }
            return fnDone();
        }
    }

    /// <summary>
    /// The log viewer dneLogViewer.exe (012) on the daemon's logs. Each test runs the form in its message loop
    /// (Application.Run) and plays its steps from a timer, as a user's clicks arrive.
    /// </summary>
    public class Part012Tests : IClassFixture<Part012Fixture>
    {
        private const string BOX = "MessageBoxForm";
        private readonly Part012Fixture m_Env;
        private readonly CDneLogViewerFrm m_Frm;
        /// <summary>Texts of the message boxes the code showed.</summary>
        private readonly List<string> m_listMessage = new List<string>();
        /// <summary>The windows answered (Mono leaves a message box to its finalizer, which throws once the display is gone).</summary>
        private readonly List<Form> m_listAnswered = new List<Form>();

        public Part012Tests(Part012Fixture env)
        {
            m_Env = env;
            if (env.Frm == null)
            {
                string[] args = { "LC1", "dnadmin", "SYSTEM", "true", "true" };
                env.Frm = new CDneLogViewerFrm(args);
                Assert.True(env.Frm.CheckParams(args));
            }
            m_Frm = env.Frm;
        }

        private T Get<T>(object o, string strName)
        {
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Shows the viewer and plays the steps in turn: a step returns true when done (it acts, or waits for
        /// what it checks). Windows the code opens on the way are answered by the steps given to Answer.
        /// </summary>
        private void Run(params Func<bool>[] steps)
        {
            int i = 0;
            bool fBusy = false;
            ApplicationContext context = new ApplicationContext();
            DateTime dtLimit = DateTime.Now.AddSeconds(60);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (fBusy) return;
                fBusy = true;
                try
                {
                    if (i < steps.Length && DateTime.Now < dtLimit && steps[i]()) i++;
                    if (i == steps.Length || DateTime.Now >= dtLimit) { timer.Stop(); m_Frm.Hide(); context.ExitThread(); }
                }
                finally { fBusy = false; }
            };
            timer.Start();
            // the program's context (WinForms installs it only where no other is set, and xunit sets its own): the log
            // loaders' background workers complete on this thread, as in the program, not on the thread pool
            SynchronizationContext xunitContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            m_Frm.Show();
            Application.Run(context);
            SynchronizationContext.SetSynchronizationContext(xunitContext);
            m_listAnswered.ForEach(f => f.Dispose());
            Assert.True(i == steps.Length, "stopped at step " + i);
        }

        /// <summary>
        /// Answers the windows the code opens, in order: each step waits for a shown window of its type
        /// (a dialog class name, or BOX for a message box) other than the one answered last.
        /// </summary>
        private void Answer(params Tuple<string, Action<Form>>[] steps)
        {
            Queue<Tuple<string, Action<Form>>> queue = new Queue<Tuple<string, Action<Form>>>(steps);
            Form last = null;
            DateTime dtLimit = DateTime.Now.AddSeconds(40);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (queue.Count == 0) { timer.Stop(); return; }
                if (DateTime.Now > dtLimit)
                {
                    // an answer that never came: close what is open so that the test ends and fails
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_Frm).ToList()) f.Close();
                    return;
                }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != last && f.GetType().Name == queue.Peek().Item1);
                if (form == null) return;
                last = form;
                if (form.GetType().Name == BOX)
                {
                    m_listMessage.Add(string.Join("|", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(form))));
                }
                m_listAnswered.Add(form);
                queue.Dequeue().Item2(form);
            };
            timer.Start();
        }

        private static Tuple<string, Action<Form>> On(string strType, Action<Form> fn)
        {
            return Tuple.Create(strType, fn);
        }

        private static void Press(Form form, string strText)
        {
            foreach (Control c in form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())))
            {
                if (c is Button && c.Text.Replace("&", "").StartsWith(strText)) { ((Button)c).PerformClick(); return; }
            }
            throw new InvalidOperationException("no button " + strText + " in " + form.Text);
        }

        /// <summary>Picks a log kind in the tree, as a click does.</summary>
        private bool Pick(CDneLogViewerFrm.ELogKind eKind)
        {
            TreeView tv = Get<TreeView>(m_Frm, "tvLog");
            tv.SelectedNode = tv.Nodes[CDneLogViewerFrm.ELogKind.ROOT.ToString()].Nodes[eKind.ToString()];
            return true;
        }

        private bool Listed(string strList)
        {
            return Get<ListView>(m_Frm, strList).VirtualListSize > 0;
        }

        private bool Click(string strItem)
        {
            Get<ToolStripItem>(m_Frm, strItem).PerformClick();
            return true;
        }

        [Fact]
        public void Start_ExeWithArguments_KeepsItsWindowOpen()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" LC1 dnadmin SYSTEM true true", Path.Combine(Part012Fixture.BinDir, "dneLogViewer.exe")));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + m_Env.FolderEventLog;
            using (Process p = Process.Start(psi))
            {
                bool fExited = p.WaitForExit(8000);
                if (!fExited) p.Kill();
                Assert.False(fExited);
            }
        }

        /// <summary>
        /// The viewer's jobs in one session (the form runs its message loop once per test process under Mono): the start
        /// kind (the system log) lists its entries once the form is shown; each kind picked in the tree lists its entries
        /// (the system log up to the checked level only); a job's detailed trace loads; a date range of each kind is
        /// exported to CSV through the output dialog; a keyword is searched with the options dialog's front match (case
        /// ignored, then kept); the output dialog warns of no kind and of an end before the start; another log file is
        /// opened and saved as; the operation log and the job detailed logs (one of a job still running) are deleted and
        /// take only the entries written after.
        /// </summary>
        [Fact]
        public void Session_ListsEachKind_ShowsJobDetail_ExportsToCsv_Searches_OpensSavesDeletes()
        {
            string strOut = Path.Combine(m_Env.Root, "out");
            Directory.CreateDirectory(strOut);
            var kinds = new[] { CDneLogViewerFrm.ELogKind.USER_ACCESS, CDneLogViewerFrm.ELogKind.SYSTEM, CDneLogViewerFrm.ELogKind.JOB,
                CDneLogViewerFrm.ELogKind.OPERATION, CDneLogViewerFrm.ELogKind.FILE_ACCESS };
            List<Tuple<string, Action<Form>>> answers = new List<Tuple<string, Action<Form>>>();
            foreach (var kind in kinds)
            {
                answers.Add(On("COutputLogDlg", dlg =>
                {
                    Get<TextBox>(dlg, "textPathOutput").Text = Path.Combine(strOut, kind + ".csv");
                    Get<COptionGroup>(dlg, "ogSelectLogType").Value = (int)kind;
                    Press(dlg, "OK");
                }));
                answers.Add(On(BOX, box => Press(box, "No")));   // 出力結果を表示しますか？
            }
            answers.Add(On("COutputLogDlg", dlg => Press(dlg, "キャンセル")));

            List<Func<bool>> steps = new List<Func<bool>>();
            steps.Add(() => Listed("lvSystemLog"));
            foreach (var kind in new[] { Tuple.Create(CDneLogViewerFrm.ELogKind.USER_ACCESS, "lvUserAccessLog", "m_UserAccessLogDataMngr"),
                Tuple.Create(CDneLogViewerFrm.ELogKind.SYSTEM, "lvSystemLog", "m_SystemLogDataMngr"), Tuple.Create(CDneLogViewerFrm.ELogKind.OPERATION, "lvOperationLog", "m_OperationLogDataMngr"),
                Tuple.Create(CDneLogViewerFrm.ELogKind.FILE_ACCESS, "lvFileAccessLog", "m_FileAccessLogDataMngr"), Tuple.Create(CDneLogViewerFrm.ELogKind.JOB, "lvJobLog", "m_JobLogDataMngr") })
            {
                steps.Add(() => Pick(kind.Item1));
                steps.Add(() => Listed(kind.Item2) && Get<CLogViewerDataMngr>(m_Frm, kind.Item3).ListViewItemInfo
                    .Any(i => i.Tag.GetType().GetProperties().Any(pi => pi.PropertyType == typeof(string) && ((string)pi.GetValue(i.Tag) ?? "").Contains(m_Env.Mark))));
            }
            // the job's detail window: its trace listed, the menu bar and under it the find bar, a search in it
            int nDetail = 0;
            bool fBars = false;
            string strFoundDetail = null;
            CJobLogDetailedViewerDlg dlgDetail = null;
            steps.Add(() =>
            {
                CJobLogInfo job = (CJobLogInfo)Get<CLogViewerDataMngr>(m_Frm, "m_JobLogDataMngr").ListViewItemInfo.First(i => ((CJobLogInfo)i.Tag).Summary.Contains(m_Env.Mark)).Tag;
                // the link's path, with the folder separator of this system
                string strPath = Path.Combine(m_Env.FolderLog, job.LinkJobDetailedInfo.Replace('\\', Path.DirectorySeparatorChar));
                dlgDetail = new CJobLogDetailedViewerDlg(strPath, job, Get<ImageList>(m_Frm, "imglistResultIcons"));
                dlgDetail.Show();
                return true;
            });
            steps.Add(() =>
            {
                ListView lvDetail = Get<ListView>(dlgDetail, "lvJobLogDetailed");
                nDetail = lvDetail.Items.Count;
                Control ms = Get<MenuStrip>(dlgDetail, "msMain"), find = Get<ToolStrip>(dlgDetail, "tsFind");
                fBars = ms.Top == 0 && find.Top >= ms.Bottom && find.Bottom <= find.Parent.Height;
                Get<ToolStripTextBox>(dlgDetail, "tstKeyword").Text = "one";
                Get<ToolStripItem>(dlgDetail, "toolStripBtnFindNext").PerformClick();
                strFoundDetail = lvDetail.SelectedItems.Count > 0 ? lvDetail.SelectedItems[0].SubItems[1].Text : null;
                dlgDetail.Close();
                return true;
            });
            steps.Add(() => { Answer(answers.ToArray()); return Click("tsmiOutputTxt"); });

            // search the job log through the options dialog: a front match, first regardless of case, then case-sensitive
            ListView lvJob = Get<ListView>(m_Frm, "lvJobLog");
            Func<bool, Tuple<string, Action<Form>>> options = fCase => On("CLogSearchOptionDlg", dlg =>
            {
                Get<RadioButton[]>(dlg, "m_rbOption")[(int)SCDneDataMngrCommon.EOptionOfSearch.FRONT_COINCIDENCE].Checked = true;
                Get<CheckBox>(dlg, "chkDistinction").Checked = fCase;
                Press(dlg, "OK");
            });
            int nFound = -1;
            steps.Add(() => { Get<ToolStripTextBox>(m_Frm, "tstKeyword").Text = "EXTR"; Answer(options(false)); return Click("toolStripBtnFindOption"); });
            steps.Add(() => { lvJob.SelectedIndices.Clear(); Click("toolStripBtnFindNext"); nFound = lvJob.SelectedIndices.Count > 0 ? lvJob.SelectedIndices[0] : -1; return true; });
            steps.Add(() => { Answer(options(true)); return Click("toolStripBtnFindOption"); });
            steps.Add(() => { Answer(On(BOX, box => Press(box, "OK"))); lvJob.SelectedIndices.Clear(); return Click("toolStripBtnFindNext"); });

            // the output dialog's warnings: no kind chosen, then an end date before the start
            Action<Form> ok = dlg => dlg.BeginInvoke((Action)(() => Press(dlg, "OK")));
            steps.Add(() =>
            {
                Answer(On("COutputLogDlg", dlg => { Get<TextBox>(dlg, "textPathOutput").Text = Path.Combine(strOut, "x.csv"); ok(dlg); }), On(BOX, box => Press(box, "OK")),
                    On("COutputLogDlg", dlg =>
                    {
                        Get<COptionGroup>(dlg, "ogSelectLogType").Value = (int)CDneLogViewerFrm.ELogKind.SYSTEM;
                        Get<DateTimePicker>(dlg, "dtpStart").Value = DateTime.Today.AddDays(1);
                        Get<DateTimePicker>(dlg, "dtpEnd").Value = DateTime.Today;
                        ok(dlg);
                    }), On(BOX, box => Press(box, "OK")), On("COutputLogDlg", dlg => Press(dlg, "キャンセル")));
                return Click("tsmiOutputTxt");
            });

            // open another system log file (the daemon's, with another summary), then save it as another name
            string strOther = Path.Combine(strOut, "Other.dnlog"), strSaved = Path.Combine(strOut, "Saved.dnlog");
            File.WriteAllText(strOther, File.ReadAllText(Path.Combine(m_Env.FolderLog, "System.dnlog")).Replace("system " + m_Env.Mark, "other " + m_Env.Mark));
            Func<string, string, Tuple<string, Action<Form>>> fileDialog = (strPath, strButton) => On("DialogForm", dlg =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                all(dlg).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*.dnlog")).Text = strPath;
                Press(dlg, strButton);
            });
            steps.Add(() => Pick(CDneLogViewerFrm.ELogKind.SYSTEM));
            steps.Add(() => { Answer(fileDialog(strOther, "Open")); return Click("tsmiOpen"); });
            steps.Add(() => Get<CLogViewerDataMngr>(m_Frm, "m_SystemLogDataMngr").ListViewItemInfo.Any(i => ((CSystemLogInfo)i.Tag).Summary == "other " + m_Env.Mark));
            steps.Add(() => { Answer(fileDialog(strSaved, "Save")); return Click("tsmiSaveAs"); });

            // delete the operation log and the job detailed logs while a job writes its detailed log (clearing the event log
            // is left out: with it Mono's finalizers throw when the test domain unloads); the viewer's log client goes to
            // this fixture's daemon (HKLM names the shipped port)
            CLogClient client = null;
            Action<CLogInfo.ELogCommand> detailed = eCommand =>
            {
                CLogInfo info = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, eCommand);
                info.JobLogDetailedInfo.ID = client.JobExecutID;
                client.PutLog(info);
            };
            steps.Add(() =>
            {
                CDneSvrDataMngr mngr = Get<CDneSvrDataMngr>(m_Frm, "m_SvrDataMngr");
                mngr.LogClient.End();
                client = mngr.LogClient = new CLogClient(m_Env.LogUrl);
                client.JobExecutID = "running_" + m_Env.Mark;
                detailed(CLogInfo.ELogCommand.OPEN);
                SCLog.WriteJobDetailedLog(client, "正常", "dnepDBAccess.exe", "old " + m_Env.Mark, 30);
                Answer(On("CDeleteLogDlg", dlg =>
                {
                    ((CDeleteLogDlg)dlg).SetChecked(3, true);
                    ((CDeleteLogDlg)dlg).SetChecked(6, true);
                    dlg.BeginInvoke((Action)(() => Press(dlg, "削除")));
                }), On(BOX, box => Press(box, "Yes")), On(BOX, box => Press(box, "OK")));
                return Click("tsmiDeleteLog");
            });
            Run(steps.ToArray());

            Assert.Equal("管理者: ログビューアー", m_Frm.Text);
            // the system log shows levels up to the one checked (standard, 60): the level-90 entry stays out
            Assert.DoesNotContain(Get<CLogViewerDataMngr>(m_Frm, "m_SystemLogDataMngr").ListViewItemInfo, i => ((CSystemLogInfo)i.Tag).Summary.Contains("detailed " + m_Env.Mark));
            Assert.True(nDetail >= 2);
            Assert.True(fBars, "the detail window's menu bar and find bar");
            Assert.Equal("step one " + m_Env.Mark, strFoundDetail);
            foreach (var kind in kinds)
            {
                Assert.Contains(m_Env.Mark, File.ReadAllText(Path.Combine(strOut, kind + ".csv")));
            }
            // the operation and job logs: one line per record (the header and the fixture's entry), as many fields
            foreach (var kind in new[] { CDneLogViewerFrm.ELogKind.OPERATION, CDneLogViewerFrm.ELogKind.JOB })
            {
                string[] lines = File.ReadAllLines(Path.Combine(strOut, kind + ".csv"));
                Assert.Equal(2, lines.Length);
                Assert.Equal(lines[0].Split(',').Length, lines[1].Split(',').Length);
            }
            Assert.Equal("extract " + m_Env.Mark, ((CJobLogInfo)Get<CLogViewerDataMngr>(m_Frm, "m_JobLogDataMngr").ListViewItemInfo[nFound].Tag).JobName);
            foreach (string strMessage in new[] { "最後まで検索しました。", "出力するログを選択してください。", "開始日と終了日を確認してください。" })
            {
                Assert.Contains(m_listMessage, m => m.StartsWith(strMessage));
            }
            Assert.Equal(File.ReadAllText(strOther), File.ReadAllText(strSaved));
            // after the deletion the daemon writes only the new entries
            SCLog.WriteOperationLog(client, CLogInfo.EOpeLogCategory.FILE, "Edit", CLogInfo.STR_STATUS_SUCCESS, "new " + m_Env.Mark, "d", "");
            SCLog.WriteJobDetailedLog(client, "正常", "dnepDBAccess.exe", "new " + m_Env.Mark, 30);
            detailed(CLogInfo.ELogCommand.CLOSE);
            string strOperation = Path.Combine(m_Env.FolderLog, "Operation.dnlog");
            Assert.True(Part012Fixture.WaitFor(() => File.ReadAllText(strOperation).Contains("new " + m_Env.Mark)));
            Assert.DoesNotContain("operation " + m_Env.Mark, File.ReadAllText(strOperation));
            string strDetail = Assert.Single(Directory.GetFiles(Path.Combine(m_Env.FolderLog, "JobDetailed")));
            Assert.Contains("new " + m_Env.Mark, File.ReadAllText(strDetail));
            Assert.DoesNotContain("old " + m_Env.Mark, File.ReadAllText(strDetail));
        }

        /// <summary>
        /// A user access log that loads but fails in parsing (an entry without its elements) is loaded again, with the
        /// question and the error again, when the user switches back to its view (a tree selection checks the size).
        /// </summary>
        [Fact]
        public void UserAccessLog_ParseFailed_IsLoadedAgainOnSwitchingBack()
        {
            string strBad = Path.Combine(m_Env.Root, "bad.dnlog");
            File.WriteAllText(strBad, "<DNApp><DneLogViewer><UserAccess dateTime=\"2026/01/01 10:00:00\" category=\"c\" status=\"s\" /></DneLogViewer></DNApp>");
            CLogViewerDataMngr mngr = Get<CLogViewerDataMngr>(m_Frm, "m_UserAccessLogDataMngr");
            string strOld = mngr.PathLog;
            MethodInfo show = typeof(CDneLogViewerFrm).GetMethod("ChangeControlVisible", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<bool> idle = () => !mngr.BackgroundWorker.IsBusy && !Get<CLogViewerDataMngr>(m_Frm, "m_SystemLogDataMngr").BackgroundWorker.IsBusy;
            try
            {
                // opened as a file (no size check, no question), then picked again in the tree (both)
                Run(idle, () => { mngr.PathLog = strBad; Answer(On(BOX, box => Press(box, "OK"))); show.Invoke(m_Frm, new object[] { CDneLogViewerFrm.ELogKind.USER_ACCESS, false, false }); return true; },
                    () => idle() && m_listMessage.Count == 1,
                    () => { Answer(On(BOX, box => Press(box, "Yes")), On(BOX, box => Press(box, "OK"))); show.Invoke(m_Frm, new object[] { CDneLogViewerFrm.ELogKind.USER_ACCESS, true, true }); return true; },
                    () => idle() && m_listMessage.Count == 3);
            }
            finally
            {
                mngr.PathLog = strOld;
                mngr.Loaded = false;
            }
            Assert.Contains("ユーザーアクセスログが取得できませんでした", m_listMessage[2]);
        }

        [Fact]
        public void CheckParams_ReadsKindAndAdminFlag_AdminOnlyForAdministrators()
        {
            CDneLogViewerFrm frm = m_Frm;
            Assert.True(frm.CheckParams(new[] { "LC9", "acc", "no such kind", "true", "false" }));
            Assert.Equal(CLogInfo.ELogKind.INVALID, Get<CLogInfo.ELogKind>(frm, "m_eDefaultLogKind"));
            bool fAdministrator = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent())
                .IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            Assert.Equal(fAdministrator, Get<bool>(frm, "m_IsAdmin"));
            Assert.True(frm.CheckParams(new[] { "LC9", "acc", "WEB_ACCESS", "false" }));
            Assert.Equal(CLogInfo.ELogKind.WEB_ACCESS, Get<CLogInfo.ELogKind>(frm, "m_eDefaultLogKind"));
            Assert.False(Get<bool>(frm, "m_IsAdmin"));
            Assert.True(frm.CheckParams(new[] { "LC1", "dnadmin", "SYSTEM", "true", "true" }));
        }

        /// <summary>
        /// A column header clicked on a list with no entries (none loaded yet, or a load that found none) sorts
        /// nothing and does not throw.
        /// </summary>
        [Theory]
        [InlineData("lvUserAccessLog", "m_UserAccessLogDataMngr")]
        [InlineData("lvDataNatureEventLog", "m_DataNatureEventLogDataMngr")]
        public void ColumnClick_OnAListWithNoEntries_SortsNothing(string strList, string strMngr)
        {
            ListView lv = Get<ListView>(m_Frm, strList);
            CLogViewerDataMngr mngr = Get<CLogViewerDataMngr>(m_Frm, strMngr);
            List<ListViewItem> listOld = mngr.ListViewItemInfo;
            int nOldSize = lv.VirtualListSize;
            // the list's ColumnClick handler (the form wires it on load)
            MethodInfo columnClick = typeof(CDneLogViewerFrm).GetMethod(strList + "_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                lv.VirtualListSize = 0;
                foreach (List<ListViewItem> list in new[] { null, new List<ListViewItem>() })
                {
                    mngr.ListViewItemInfo = list;
                    columnClick.Invoke(m_Frm, new object[] { lv, new ColumnClickEventArgs(0) });
                    Assert.Same(list, mngr.ListViewItemInfo);
                }
            }
            finally
            {
                mngr.ListViewItemInfo = listOld;
                lv.VirtualListSize = nOldSize;
            }
        }

        [Theory]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.PARTIAL, false, "Job Error at X", "error", true)]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.PARTIAL, true, "Job Error at X", "error", false)]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE, false, "Job Error at X", "error", false)]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE, false, "ERROR", "error", true)]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.FRONT_COINCIDENCE, false, "Job Error at X", "job", true)]
        [InlineData(SCDneDataMngrCommon.EOptionOfSearch.BEHIND_COINCIDENCE, true, "Job Error at X", "at x", false)]
        public void FindDetail_MatchesByTheSearchOptions(SCDneDataMngrCommon.EOptionOfSearch eOption, bool fCase, string strValue, string strKeyword, bool fMatch)
        {
            SCDneDataMngrCommon.stFindDlgOption st = new SCDneDataMngrCommon.stFindDlgOption();
            st.Init();
            st.OptionOfSearch = eOption;
            st.DistinctionUpperLowerLetters = fCase;
            Assert.Equal(fMatch, CDneLogViewerFind.FindDetail(st, strValue, strKeyword) >= 0);
        }
    }
}
