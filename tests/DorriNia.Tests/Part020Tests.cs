using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using Microsoft.Win32;
using Xunit;

namespace DorriNia.Tests
{
    // The server manager (020). Each test installs a server folder as an installation lays it out (HKLM AppPath,
    // Server\Info\DneSvrMngr.xml from 018's shipped system file, the job manager and log viewer programs
    // CSystemInfo requires to be present), builds the form on a CDneSvrDataMngr and drives its own handlers.
    public class Part020Tests : IDisposable
    {
        private const string REG_KEY = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0";
        private readonly string m_strRoot;
        private readonly object m_oldAppPath;
        private readonly CDneSvrDataMngr m_Mngr;
        private readonly CDneSvrMngrFrm m_Frm;

        public Part020Tests()
        {
            m_strRoot = Path.Combine(Path.GetTempPath(), "p020_" + Guid.NewGuid().ToString("N"));
            string strServer = Path.Combine(m_strRoot, "Server");
            Directory.CreateDirectory(Path.Combine(strServer, "Info"));
            string strRepo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(strRepo, "018_DRAVAVEXDorriNia"))) strRepo = Path.GetDirectoryName(strRepo.TrimEnd(Path.DirectorySeparatorChar));
            File.WriteAllText(Path.Combine(strServer, "Info", "DneSvrMngr.xml"),
                File.ReadAllText(Path.Combine(strRepo, "018_DRAVAVEXDorriNia", "server", "DneSvrMngr.xml")).Replace("@DATA@", m_strRoot));
            // The real job manager sits beside the server programs, so a run starts it and no "not found" box opens.
            System.Diagnostics.Process.Start("sh", string.Format("-c 'ln -s \"$0\"/dnepJobMngr.exe \"$0\"/dnepOutput.exe \"$0\"/*.dll \"$1\"' \"{0}\" \"{1}\"", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), strServer)).WaitForExit();
            File.WriteAllText(Path.Combine(strServer, "dneLogViewer.exe"), "");
            // CSystemInfo names the folder "Server\\"; without MONO_IOMAP in the test runner that is a name of its own.
            System.Diagnostics.Process.Start("ln", string.Format("-s \"{0}\" \"{0}\\\\\"", strServer)).WaitForExit();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                m_oldAppPath = key.GetValue("AppPath");
                key.SetValue("AppPath", m_strRoot);
            }
            m_Mngr = new CDneSvrDataMngr(false, CLogInfo.EServerModuleName.dneSvrDataMngr) { System = new CSystemInfo(null) };
            m_Mngr.System.IsAdminDataNature = true;
            m_Frm = new CDneSvrMngrFrm(m_Mngr);
            Assert.True(m_Frm.LoadXml(m_Mngr.System.PathSystemFile));
        }

        public void Dispose()
        {
            Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), m_Frm, "Application_Idle");
            m_Frm.Dispose();
            m_Mngr.Dispose();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY))
            {
                if (m_oldAppPath != null) key.SetValue("AppPath", m_oldAppPath);
                else key.DeleteValue("AppPath", false);
            }
            try { Directory.Delete(m_strRoot, true); } catch (Exception) { }
        }

        private object Call(string strMethod, params object[] args)
        {
            MethodInfo mi = typeof(CDneSvrMngrFrm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == strMethod && m.GetParameters().Length == args.Length);
            return mi.Invoke(m_Frm, args);
        }

        private T Field<T>(string strName)
        {
            return (T)typeof(CDneSvrMngrFrm).GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_Frm);
        }

        private TreeView Tree { get { return Field<TreeView>("treeView1"); } }

        private CJobInfo AddItem(CJobInfo.EFuncKind eKind, TreeNode parent, string strName)
        {
            CJobInfo ji = m_Frm.NewJobInfo(eKind);
            ji.Name = strName;
            m_Frm.AddJobNode(ji, parent);
            return ji;
        }

        private static TreeNode Find(TreeNodeCollection nodes, string strText)
        {
            foreach (TreeNode tn in nodes)
            {
                if (tn.Text == strText) return tn;
                TreeNode found = Find(tn.Nodes, strText);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The data file the filter tests add: data.csv in the public folder of the group Users.</summary>
        private void WritePublicDataFile()
        {
            string strPublic = Path.Combine(m_strRoot, "Public", "Users");
            Directory.CreateDirectory(strPublic);
            File.WriteAllText(Path.Combine(strPublic, "data.csv"), "name,price\napple,100\n");
        }

        /// <summary>Answers the windows the code opens, in order (a modal dialog's loop runs the timer): each step gets the next shown window.</summary>
        private void Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            List<Form> listDone = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (queue.Count == 0) { timer.Stop(); return; }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != m_Frm && !listDone.Contains(f));
                if (form == null) return;
                listDone.Add(form);
                queue.Dequeue()(form);
            };
            timer.Start();
        }

        /// <summary>Clicks the button whose text starts with one of the texts (a message box's buttons are named by Mono).</summary>
        private static void Press(Form form, params string[] texts)
        {
            Button btn = FindButton(form, texts);
            if (btn == null) throw new InvalidOperationException("no button " + texts[0] + " in " + form.Text);
            btn.PerformClick();
        }

        private static Button FindButton(Control parent, string[] texts)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && texts.Any(t => c.Text.Replace("&", "").StartsWith(t))) return (Button)c;
                Button btn = FindButton(c, texts);
                if (btn != null) return btn;
            }
            return null;
        }

        /// <summary>A click on a menu item (Mono's PerformClick answers only an item on a shown menu).</summary>
        private void ClickItem(string strItem)
        {
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<ToolStripMenuItem>(strItem), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RightClickMenus_RunTheMenuBarsPropertyCopyPasteDeleteAndPasswordReset()
        {
            Call("InitContextMenuItem");    // as the form's Load does
            TreeNode tnUser = Find(Tree.Nodes, "user1");
            Tree.SelectedNode = tnUser;
            string strOpened = null;
            Answer(dlg => { strOpened = dlg.GetType().Name; Press(dlg, "キャンセル"); });
            ClickItem("SecurityMenuItemProperty");
            Assert.Equal("CUserPropertyDlg", strOpened);

            ClickItem("JobMenuItemCopy");
            Tree.SelectedNode = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.USER);
            string strBox = null;
            Answer(box => { strBox = BoxText(box); Press(box, "OK"); });
            ClickItem("RootMenuItemPaste");     // a pasted user is a new user: refused with no key
            Assert.Contains("ライセンス", strBox);
            Assert.Null(Find(Tree.Nodes, "user1 - コピー"));

            CUserInfo user = (CUserInfo)SCDneSvrMngrCommon.GetItem(tnUser, m_Mngr.JobInfo);
            user.Password = "secret";
            CUserInfo.SavePassword(user);
            Tree.SelectedNode = tnUser;
            Answer(box => Press(box, "はい", "Yes"));
            ClickItem("SecurityMenuItemClearPassword");
            CUserInfo.LoadPassword(user);
            Assert.Equal("", user.Password);

            Tree.SelectedNode = tnUser;
            Answer(box => Press(box, "はい", "Yes"));
            ClickItem("SecurityMenuItemDelete");
            Assert.Null(Find(Tree.Nodes, "user1"));
        }

        [Fact]
        public void UserWithAnEmptyName_IsWarned_TheDialogStaysOpen_AndTheOldNameIsKept()
        {
            Tree.SelectedNode = Find(Tree.Nodes, "user1");
            bool fOpenAfterWarning = false;
            Answer(dlg => { Member<TextBox>(dlg, "textboxUserName").Text = ""; dlg.BeginInvoke((Action)(() => Press(dlg, "OK"))); },
                box => Press(box, "OK"));
            Form dlgUser = null;
            System.Windows.Forms.Timer check = new System.Windows.Forms.Timer { Interval = 1500 };
            check.Tick += (s, e) =>
            {
                check.Stop();
                dlgUser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CUserPropertyDlg);
                fOpenAfterWarning = dlgUser != null && dlgUser.Visible;
                if (dlgUser != null) Press(dlgUser, "キャンセル");
            };
            check.Start();
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.True(fOpenAfterWarning);
            Assert.Equal("user1", SCDneSvrMngrCommon.GetItem(Find(Tree.Nodes, "user1"), m_Mngr.JobInfo).Name);
        }

        [Fact]
        public void RunFromThePropertyDialog_IsRefusedWithNoKey()
        {
            AddItem(CJobInfo.EFuncKind.CSV, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "売上");
            Form dlgJob = null;
            bool fWarned = false;
            Answer(dlg => { dlgJob = dlg; dlg.BeginInvoke((Action)(() => Press(dlg, "実行"))); },
                box => { fWarned = box.GetType().Name == "MessageBoxForm"; Press(box, "OK"); dlgJob.BeginInvoke((Action)(() => Press(dlgJob, "キャンセル"))); });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.True(fWarned);
            Assert.False(SCDneSvrMngrCommon.HasLicense(SCDneSvrMngrCommon.GetItem(Tree.SelectedNode, m_Mngr.JobInfo), m_Mngr.System));
        }

        [Fact]
        public void DataFilter_IsEditedInItsDialog_ItsFileWritten_AndReopenShowsTheConditions()
        {
            WritePublicDataFile();
            CFilterInfo fi = (CFilterInfo)AddItem(CJobInfo.EFuncKind.FILTER, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.FILTER), "f1");
            CNarrowCndTmpDefDlg.STargetDataFile file = new CNarrowCndTmpDefDlg.STargetDataFile();
            file.strFilePath = "data.csv";
            file.ullGroupID = 2;    // Users, whose public folder holds the file
            fi.TargetDataFile.Add(file);
            Answer(dlg =>
            {
                DataGridView grid = (DataGridView)dlg.Controls["dgvNarrowCndTmp"];
                grid.Rows[0].Cells["clmnTargetItem"].Value = 2;
                grid.Rows[0].Cells["clmnDataType"].Value = (int)SCFilterCom.ECndDataType.CDT_NUM;
                grid.Rows[0].Cells["clmnCndAppMethod"].Value = (int)SCFilterCom.ECndAppMethod.ECAM_RANGE_INPUT;
                ((CNarrowCndTmpDefDlg)dlg).FilterName = "価格フィルター";
                Press(dlg, "OK");
            });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Path.Combine(m_Mngr.System.FolderFilter, fi.JobID + ".fil")));
            Assert.Equal("価格フィルター", Tree.SelectedNode.Text);
            object oItem = null;
            Answer(dlg => { oItem = ((DataGridView)dlg.Controls["dgvNarrowCndTmp"]).Rows[0].Cells["clmnTargetItem"].Value; Press(dlg, "キャンセル"); });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.Equal(2, oItem);
        }

        [Fact]
        public void VersionBox_ShowsTheSystemsCompanyUserAndSerial()
        {
            string strSerial = null;
            Answer(dlg => { strSerial = Member<Label>(dlg, "lblSerialNumberText").Text; dlg.Close(); });
            Call("StripMenuItemVersion_Click", null, EventArgs.Empty);
            Assert.Equal(m_Mngr.System.Serial ?? "", strSerial);
        }

        [Fact]
        public void SelectingAJob_ListsItsInformationInTheLowerPane()
        {
            AddItem(CJobInfo.EFuncKind.CSV, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "売上");
            Call("ShowListViewJobs", Tree.SelectedNode);    // as the tree's AfterSelect does
            ListViewItem name = Field<ListView>("listViewJobs").Items.Cast<ListViewItem>().First(i => i.Text == "ジョブ名");
            Assert.Equal("売上", name.SubItems[1].Text);
        }

        [Fact]
        public void ToolbarSettings_AddAndRemoveAButton()
        {
            using (BravoNorBarSettingDlg dlg = new BravoNorBarSettingDlg(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DATA_STRUCT,
                BravoNorBarSettingDataClass.m_lstClientSettingBtnIndex, BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_SERVER))
            {
                dlg.Show();
                ListView lvDef = Member<ListView>(dlg, "clvDefFunctionBtn"), lvSel = Member<ListView>(dlg, "clvSelFunctionBtn");
                int nDef = lvDef.VirtualListSize, nSel = lvSel.VirtualListSize;
                lvDef.Items[0].Selected = true;
                Member<Button>(dlg, "btnAdd").PerformClick();
                Assert.Equal(new[] { nDef - 1, nSel + 1 }, new[] { lvDef.VirtualListSize, lvSel.VirtualListSize });
                lvSel.SelectedIndices.Clear();
                lvSel.Items[nSel].Selected = true;
                Member<Button>(dlg, "btnDelete").PerformClick();
                Assert.Equal(new[] { nDef, nSel }, new[] { lvDef.VirtualListSize, lvSel.VirtualListSize });
            }
        }

        [Fact]
        public void TwoFiltersExported_AreRefusedOnImportByTheSameName_ThenByTheLicence()
        {
            Call("InitContextMenuItem");    // as the form's Load does
            TreeNode tnRoot = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.FILTER);
            TreeNode tnFrom = m_Frm.CreateFolder(tnRoot, "元"), tnTo = m_Frm.CreateFolder(tnRoot, "先");
            CFilterInfo fa = (CFilterInfo)AddItem(CJobInfo.EFuncKind.FILTER, tnFrom, "fa"), fb = (CFilterInfo)AddItem(CJobInfo.EFuncKind.FILTER, tnFrom, "fb");
            File.WriteAllText(fa.PathFilterSetting, "fa");
            File.WriteAllText(fb.PathFilterSetting, "fb");
            string strExport = Path.Combine(m_strRoot, "two.export");
            Tree.SelectedNode = tnFrom;
            Answer(dlg =>
                {
                    TreeView tv = Member<TreeView>(dlg, "tvJobs");
                    Assert.True(Find(tv.Nodes, "fa").Checked && Find(tv.Nodes, "fb").Checked);    // the folder's items
                    dlg.BeginInvoke((Action)(() => Press(dlg, "出力")));
                },
                save =>
                {
                    Func<Control, IEnumerable<Control>> all = null;
                    all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                    all(save).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*.export")).Text = strExport;
                    Press(save, "Save");
                },
                box => Press(box, "OK"));
            ClickItem("FolderMenuItemExport");
            Assert.True(File.Exists(strExport));

            // the same names stand: each refused by name; once they are gone, each refused by the licence (no key)
            Tree.SelectedNode = tnTo;
            List<string> lstWarned = new List<string>();
            Action<Form> warned = box => { lstWarned.Add(box.Text + ((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box))); Press(box, "OK"); };
            Answer(warned, warned);
            Assert.Equal(0, m_Frm.ImportJobs(strExport));
            m_Frm.DeleteNode(Find(Tree.Nodes, "fa"));
            m_Frm.DeleteNode(Find(Tree.Nodes, "fb"));
            Answer(warned, warned);
            Assert.Equal(0, m_Frm.ImportJobs(strExport));
            Assert.Equal(4, lstWarned.Count);
            Assert.All(lstWarned.Skip(2), w => Assert.Contains("ライセンス", w));
            Assert.All(lstWarned.Take(2), w => Assert.DoesNotContain("ライセンス", w));
            Assert.Null(Find(tnTo.Nodes, "fa"));
        }

        [Fact]
        public void Version3Folder_WithNoKey_IsRefusedByTheLicence_AndNothingIsAdded()
        {
            string strDne3 = Path.Combine(m_strRoot, "dne3");
            Directory.CreateDirectory(strDne3);
            File.WriteAllText(Path.Combine(strDne3, "ExApp.de3"),
                "[Head]\r\nRecCount=2\r\n[Data1]\r\nState=0\r\nProcess=nightly\r\nPathApp=/bin/true\r\nParam=-v\r\n[Data2]\r\nState=1\r\nProcess=deleted\r\n");
            string strBox = null;
            Answer(box => { strBox = BoxText(box); Press(box, "OK"); });
            Assert.False(m_Frm.ConvertDne3Folder(strDne3));
            Assert.Contains("ライセンス", strBox);
            Assert.Empty(m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.EXAPP).Nodes);
        }

        [Fact]
        public void AliasSetting_OpensTheAliasManagersConnectDialog()
        {
            string strOpened = null;
            Answer(dlg => { strOpened = dlg.GetType().Name; dlg.DialogResult = DialogResult.Cancel; });
            Call("StripMenuDataSource_Click", null, EventArgs.Empty);
            Assert.Equal("CDatabaseConnectDlg", strOpened);
        }

        [Fact]
        public void WithNoKey_TheRightClickNewFilterAndTheExternalApplicationsRun_AreRefused()
        {
            Call("InitContextMenuItem");    // as the form's Load does
            Tree.SelectedNode = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.FILTER);
            int nBoxes = 0;
            Answer(box => { nBoxes += box.GetType().Name == "MessageBoxForm" ? 1 : 0; Press(box, "OK"); });
            ClickItem("MenuItemNewFilter");
            Assert.Equal(1, nBoxes);
            Assert.Empty(Tree.SelectedNode.Nodes);

            CExAppInfo app = (CExAppInfo)AddItem(CJobInfo.EFuncKind.EXAPP, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.EXAPP), "app");
            app.ExecuteProgram.PathApp = "/bin/true";
            Form dlgApp = null;
            Answer(dlg => { dlgApp = dlg; dlg.BeginInvoke((Action)(() => Press(dlg, "実行"))); },
                box => { nBoxes += box.GetType().Name == "MessageBoxForm" ? 1 : 0; Press(box, "OK"); dlgApp.BeginInvoke((Action)(() => Press(dlgApp, "キャンセル"))); });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.Equal(2, nBoxes);
        }

        [Fact]
        public void TableFilter_IsEditedInItsDialog_ItsFileWritten_AndReopenShowsItsItems()
        {
            WritePublicDataFile();
            CAutoFilterInfo afi = (CAutoFilterInfo)AddItem(CJobInfo.EFuncKind.AUTOFILTER, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.AUTOFILTER), "af1");
            CNarrowCndTmpDefDlg.STargetDataFile file = new CNarrowCndTmpDefDlg.STargetDataFile();
            file.strFilePath = "data.csv";
            file.ullGroupID = 2;    // Users, whose public folder holds the file
            afi.TargetDataFile.Add(file);
            Answer(dlg =>
            {
                // the items of the data file, read through the manager's public-folder path (as 読み込み does)
                dlg.GetType().GetMethod("ReadItemAndData", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dlg, new object[] { "data.csv", 2UL, 0u, 1u, CItemAndDataReadDlg.EReadType.READTYP_ITEM });
                Press(dlg, "OK");
            });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Path.Combine(m_Mngr.System.FolderAutoFilter, afi.JobID + ".afil")));
            int nItems = 0;
            Answer(dlg => { nItems = Member<DataGridView>(dlg, "dgvItem").RowCount; Press(dlg, "キャンセル"); });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.Equal(2, nItems);
        }

        [Fact]
        public void LoadSystemFile_BuildsTheTree_WithTheFilesUsersAndEveryRoot()
        {
            TreeNode tnSecurity = Tree.Nodes["Root_UI"].Nodes["Security"];
            Assert.Equal(new[] { "admin", "user1" }, tnSecurity.Nodes["Root_User"].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
            Assert.Equal(14, Tree.Nodes["Root_UI"].Nodes["JobSetting"].Nodes.Count);
            Assert.NotNull(Tree.Nodes["Root_UI"].Nodes["Scheduling"]);
        }

        [Fact]
        public void CreateUserGroupFuncButton_Save_Reload_KeepsThem()
        {
            AddItem(CJobInfo.EFuncKind.USER, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.USER), "u2");
            CGroupInfo g = (CGroupInfo)AddItem(CJobInfo.EFuncKind.GROUP, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.GROUP), "g2");
            AddItem(CJobInfo.EFuncKind.FUNCBUTTON, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.FUNCBUTTON), "fb2");
            g.Comment = "group comment";
            m_Frm.SaveXml(m_Mngr.System.PathSystemFile);
            Assert.True(m_Frm.ReloadSystemFile());
            Assert.NotNull(Find(Tree.Nodes, "u2"));
            Assert.NotNull(Find(Tree.Nodes, "fb2"));
            Assert.Equal("group comment", SCDneSvrMngrCommon.GetItem(Find(Tree.Nodes, "g2"), m_Mngr.JobInfo).Comment);
        }

        [Fact]
        public void JobFolderAndJob_AreSaved_AndFoundByTheToolbarSearch()
        {
            TreeNode tnFolder = m_Frm.CreateFolder(m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "月次");
            AddItem(CJobInfo.EFuncKind.CSV, tnFolder, "売上CSV");
            m_Frm.SaveXml(m_Mngr.System.PathSystemFile);
            Assert.True(m_Frm.ReloadSystemFile());
            Call("toolStripTextKeyword_Enter", null, EventArgs.Empty);
            Field<ToolStripTextBox>("toolStripTextKeyword").Text = "売上";
            TreeNode hit = m_Frm.FindTreeView(true);
            Assert.Equal("売上CSV", hit.Text);
            Assert.Equal("月次", hit.Parent.Text);
        }

        [Fact]
        public void Schedule_WithItsJob_IsSavedAndReloaded()
        {
            CJobInfo job = AddItem(CJobInfo.EFuncKind.EXCEL, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.EXCEL), "帳票");
            CSchedulingInfo sch = (CSchedulingInfo)AddItem(CJobInfo.EFuncKind.SCHEDULING, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.SCHEDULING), "毎朝");
            sch.SelectedJobInfo.Add(new CSelectedJobInfo() { ID = job.JobID, FuncKind = job.FuncKind });
            m_Frm.SaveXml(m_Mngr.System.PathSystemFile);
            Assert.True(m_Frm.ReloadSystemFile());
            CSchedulingInfo loaded = (CSchedulingInfo)SCDneSvrMngrCommon.GetItem(Find(Tree.Nodes, "毎朝"), m_Mngr.JobInfo);
            Assert.Equal(job.JobID, loaded.SelectedJobInfo.Single().ID);
        }

        [Fact]
        public void TaskOptions_EndDateTicked_OnADisabledTrigger_KeepsItDisabled()
        {
            SCTaskScheduler.CTaskInfo info = new SCTaskScheduler.CTaskInfo { TriggerType = ETriggerType.Daily, StartDateTime = DateTime.Now, TriggerFlags = ETriggerFlags.Disabled };
            using (CTaskOptionDlg dlg = new CTaskOptionDlg(info))
            {
                Member<CheckBox>(dlg, "chkboxEndDate").Checked = true;
                dlg.GetTaskInfo(info);
            }
            Assert.Equal(ETriggerFlags.Disabled | ETriggerFlags.HasEndDate, info.TriggerFlags);
        }

        [Fact]
        public void WithNoLicenceKey_TheGatedMenusAreGreyed_AndSecurityStaysOpenToAdministrators()
        {
            Tree.SelectedNode = Find(Tree.Nodes, "admin");
            Call("EnabledMenuItem", true);
            Assert.False(Field<ToolStripMenuItem>("StripMenuCreateExtract").Enabled);
            Assert.False(Field<ToolStripMenuItem>("StripMenuCreateSchedule").Enabled);
            Assert.Equal(m_Mngr.System.Option_Security, Field<ToolStripMenuItem>("StripMenuCreateUser").Enabled);
            Assert.True(Field<ToolStripMenuItem>("StripMenuProperty").Enabled);
            Call("EnabledMenuItem", false);
            Assert.False(Field<ToolStripMenuItem>("StripMenuDelete").Enabled);
        }

        [Fact]
        public void Paste_CopiesAFolderWithinItsKind_RefusesAnotherKind_AndWithNoKeyItsJob()
        {
            TreeNode tnRoot = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV);
            TreeNode tnFolder = m_Frm.CreateFolder(tnRoot, "月次");
            AddItem(CJobInfo.EFuncKind.CSV, tnFolder, "売上");
            Tree.SelectedNode = tnFolder;
            Call("StripMenuCopy_Click", null, EventArgs.Empty);
            Assert.Null(m_Frm.PasteNode(m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.PDF)));
            // the folder pastes with a new ID; the job under it is a new job, refused with no key
            string strBox = null;
            Answer(box => { strBox = BoxText(box); Press(box, "OK"); });
            TreeNode tnCopy = m_Frm.PasteNode(tnRoot);
            Assert.Equal("月次 - コピー", tnCopy.Text);
            Assert.NotEqual((ulong)tnFolder.Tag, (ulong)tnCopy.Tag);
            Assert.Empty(tnCopy.Nodes);
            Assert.Contains("ライセンス", strBox);
            // into itself: one copy lands inside it; a cut into itself or a folder under it is refused, the tree stays
            Answer(box => Press(box, "OK"));
            TreeNode tnInner = m_Frm.PasteNode(tnFolder);
            Assert.Same(tnFolder, tnInner.Parent);
            Assert.Empty(tnInner.Nodes);
            TreeNode tnSub = m_Frm.CreateFolder(tnFolder, "週次");
            Tree.SelectedNode = tnFolder;
            Call("StripMenuCut_Click", null, EventArgs.Empty);
            Assert.Null(m_Frm.PasteNode(tnFolder));
            Assert.Null(m_Frm.PasteNode(tnSub));
            Assert.Same(tnRoot, tnFolder.Parent);
            Assert.Equal(3, tnFolder.Nodes.Count);
        }

        [Fact]
        public void Sort_PutsFoldersFirst_ThenNames()
        {
            TreeNode tnRoot = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.PDF);
            AddItem(CJobInfo.EFuncKind.PDF, tnRoot, "b");
            AddItem(CJobInfo.EFuncKind.PDF, tnRoot, "a");
            m_Frm.CreateFolder(tnRoot, "z");
            Call("SortTreeViewNode");
            Assert.Equal(new[] { "z", "a", "b" }, tnRoot.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Security", "JobSetting", "Scheduling" }, Tree.Nodes["Root_UI"].Nodes.Cast<TreeNode>().Select(n => n.Name));
        }

        private static T Member<T>(object o, string strName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            return default(T);
        }

        [Fact]
        public void PropertyDialogs_OfUserGroupFuncButton_OpenOnTheirItem_AndOkKeepsTheEdit()
        {
            AddItem(CJobInfo.EFuncKind.FUNCBUTTON, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.FUNCBUTTON), "fb1");
            Directory.CreateDirectory(Path.Combine(m_strRoot, "Public", "Users"));
            foreach (string strName in new[] { "admin", "Users", "fb1" })
            {
                CJobInfo ji = SCDneSvrMngrCommon.GetItem(Find(Tree.Nodes, strName), m_Mngr.JobInfo);
                using (CPropertyDlg dlg = SCDneSvrMngrCommon.CreatePropertyDlg(ji, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE, m_Mngr.Option, m_Mngr.LogClient, m_Mngr.JobInfo))
                {
                    dlg.TargetNode = dlg.RootNode = Find(Tree.Nodes, strName).Parent;
                    dlg.Show();
                    Member<TextBox>(dlg, "textboxComment").Text = "edited " + strName;
                    Member<Button>(dlg, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }
                Assert.Equal("edited " + strName, ji.Comment);
            }
        }

        [Fact]
        public void GroupDialog_ReadOnlyKeepsTheFolderShut_AndOkSavesAGroupPublishingNoFolder()
        {
            CGroupInfo group = (CGroupInfo)SCDneSvrMngrCommon.GetItem(Find(Tree.Nodes, "Users"), m_Mngr.JobInfo);
            using (CPropertyDlg dlg = SCDneSvrMngrCommon.CreatePropertyDlg(group, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_READONLY, m_Mngr.Option, m_Mngr.LogClient, m_Mngr.JobInfo))
            {
                dlg.Show();
                Assert.False(Member<TextBox>(dlg, "textFolderPublic").Enabled || Member<Button>(dlg, "btnFolderPublic").Enabled);
            }
            // its public folder is not on disk; with publishing off, OK saves the group with no warning
            string strBox = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 150 })
            using (CPropertyDlg dlg = SCDneSvrMngrCommon.CreatePropertyDlg(group, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE, m_Mngr.Option, m_Mngr.LogClient, m_Mngr.JobInfo))
            {
                timer.Tick += (s, e) => { Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"); if (box != null) { strBox = BoxText(box); box.Close(); } };
                timer.Start();
                dlg.TargetNode = dlg.RootNode = Find(Tree.Nodes, "Users").Parent;
                dlg.Show();
                Member<CheckBox>(dlg, "chkboxFolderPublicControl").Checked = false;
                Member<Button>(dlg, "btnOK").PerformClick();
                Assert.Null(strBox);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal(CGroupInfo.EPublicColderControl.NONE, group.PublicColderControl);
        }

        [Fact]
        public void JobDialog_ShowsTheJobInItsGrid_AndOkRenamesIt()
        {
            CJobInfo job = AddItem(CJobInfo.EFuncKind.CSV, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "売上");
            using (CPropertyDlg dlg = SCDneSvrMngrCommon.CreatePropertyDlg(job, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE, m_Mngr.Option, m_Mngr.LogClient, m_Mngr.JobInfo))
            {
                dlg.TargetNode = dlg.RootNode = m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV);
                dlg.Show();
                Assert.Same(job, Member<PropertyGrid>(dlg, "PropertyGrid").SelectedObject);
                TextBox textName = Member<TextBox>(dlg, "textboxJobName");
                Assert.Equal("売上", textName.Text);
                textName.Text = "売上月次";
                Member<Button>(dlg, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal("売上月次", job.Name);
        }

        [Fact]
        public void Run_StartsTheJobManagerBesideTheServer()
        {
            CJobInfo job = AddItem(CJobInfo.EFuncKind.CSV, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "実行");
            m_Frm.SaveXml(m_Mngr.System.PathSystemFile);
            Assert.True(SCDneSvrMngrCommon.ExecuteJobMngr(job, CJobInfo.EParentProcessType.SvrMngr, m_Mngr.LogClient));
            // The job manager runs on its own; the test waits for it to end before its folder goes.
            System.Diagnostics.Process.Start("sh", string.Format("-c 'sleep 1; while pgrep -f \"$0/dnepJobMngr.exe\" >/dev/null; do sleep 0.2; done' \"{0}\"", m_strRoot)).WaitForExit(20000);
        }

        [Fact]
        public void SystemInfo_ShowsTheServiceTheManagerReads_AndTheTrialWithNoKey()
        {
            using (CSystemInfoDlg dlg = new CSystemInfoDlg(null) { SystemInfo = m_Mngr.System, ServiceStatus = () => System.ServiceProcess.ServiceControllerStatus.Running })
            {
                dlg.Show();
                Assert.Equal("開始", Member<Label>(dlg, "labelServiceStatus").Text);
            }
            Assert.False(m_Mngr.System.Option_Security || m_Mngr.System.Option_OutputCSV || m_Mngr.System.Option_Scheduling);
        }

        [Fact]
        public void ExportJobs_OpensOnTheTree_WithTheSelectedItemChecked()
        {
            TreeNode tnRootUI = Tree.Nodes["Root_UI"];
            using (CExportJobDlg dlg = new CExportJobDlg(m_Mngr, tnRootUI, Find(Tree.Nodes, "user1"), null))
            {
                dlg.Show();
                TreeView tv = Member<TreeView>(dlg, "tvJobs");
                Assert.True(Find(tv.Nodes, "user1").Checked);
                Assert.False(Find(tv.Nodes, "admin").Checked);
            }
        }

        [Fact]
        public void WithNoLicenceKey_NoKindOfItemMayBeCreatedOrRun()
        {
            foreach (CJobInfo.EFuncKind eKind in new[] { CJobInfo.EFuncKind.USER, CJobInfo.EFuncKind.CSV, CJobInfo.EFuncKind.EXAPP, CJobInfo.EFuncKind.SCHEDULING })
            {
                Assert.False(SCDneSvrMngrCommon.HasLicense(m_Frm.NewJobInfo(eKind), m_Mngr.System));
            }
            CJobInfo job = AddItem(CJobInfo.EFuncKind.CSV, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.CSV), "売上");
            Tree.SelectedNode = Find(Tree.Nodes, "売上");
            Call("EnabledMenuItem", true);
            Assert.False(Field<ToolStripMenuItem>("StripMenuRun").Enabled);
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field).</summary>
        private static string BoxText(Form box)
        {
            return box.Text + Member<string>(box, "msgbox_text");
        }

        [Fact]
        public void TaskDelete_FromTheScheduleMenu_DeletesTheSchedulesTask_AndReportsAFailure()
        {
            Call("InitContextMenuItem");    // as the form's Load does
            CSchedulingInfo sch = (CSchedulingInfo)AddItem(CJobInfo.EFuncKind.SCHEDULING, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.SCHEDULING), "p020_" + Guid.NewGuid().ToString("N"));
            // no elevation helper beside the server yet: the code's own failure message
            string strBox = null;
            Answer(box => { strBox = BoxText(box); Press(box, "OK"); });
            ClickItem("SchedulingMenuTaskDelete");
            Assert.Contains("タスクの削除ができませんでした。\r\n環境が適切に設定されていません。", strBox);

            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dnepElevate.exe"), Path.Combine(m_strRoot, "Server", "dnepElevate.exe"));
            // the task as the schedule dialog registers it: named after the schedule
            sch.TaskInfo.TaskName = sch.Name;
            sch.TaskInfo.Account = Environment.UserName;
            sch.TaskInfo.ApplicationPath = m_Mngr.System.PathJobMngr;
            sch.TaskInfo.Parameters = sch.GetParameter();
            string strMessage;
            Assert.True(CSchedulingInfo.CreateTask(sch.GetTaskInfo(), "", out strMessage), strMessage);
            ClickItem("SchedulingMenuTaskDelete");
            Assert.Null(SCTaskScheduler.GetTask(sch.Name));
        }

        [Fact]
        public void TableFilter_AddsATargetFile_FromThePublicFoldersTheManagerHands()
        {
            WritePublicDataFile();
            CAutoFilterInfo afi = (CAutoFilterInfo)AddItem(CJobInfo.EFuncKind.AUTOFILTER, m_Frm.GetFuncRootNode(CJobInfo.EFuncKind.AUTOFILTER), "af1");
            string[] astrListed = null;
            int nItems = 0;
            // the added file's items are read at once, from its place in the group's public folder
            Answer(dlg => dlg.BeginInvoke((Action)(() => { Member<Button>(dlg, "btnAddDataFile").PerformClick(); nItems = Member<DataGridView>(dlg, "dgvItem").RowCount; Press(dlg, "OK"); })),
                open =>
                {
                    // 更新 has the manager write the file afresh from the system's public folders (Users only)
                    Member<Button>(open, "btnReflesh").PerformClick();
                    TreeView tv = Member<TreeView>(open, "tvFolders");
                    tv.SelectedNode = tv.Nodes[0];
                    astrListed = Member<ListView>(open, "lvFiles").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    ((COpenPublicFolder)open).FileName = "data.csv";
                    Press(open, "開く");
                });
            Call("StripMenuProperty_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "data.csv" }, astrListed);
            Assert.Equal("Users\\data.csv", Assert.Single(afi.TargetDataFile).strFilePath);
            Assert.Equal(2, nItems);
        }
    }
}
