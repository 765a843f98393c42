/*
 * Exercises the filter chain on a four-row CSV file. Tests write a condition template and a values
 * file through CManagedNarrowCndTmp and CManagedNarrowCndData. They then either count hits with
 * CManagedFilterMngr or run the dnepFilter program's Main by reflection and check its exit code
 * and output file. Other tests drive the template, auto-filter and condition-value dialogs by
 * setting grid cells and controls directly, then read back the files those dialogs save.
 * WriteFilter always overwrites tmp.xml and val.xml in the per-test folder, so each Count reads
 * the most recent pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>010 (dneFilter) and 016 (dnepFilter): filter files, the filter run and its condition rules.</summary>
    public class Part010Tests : IDisposable
    {
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p010_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field numbers in the tests count from 0 (id), so 1 is name, 2 is price and 3 is date.
        /// Apple appears twice, with prices 120 and 9, and several counts depend on that.
        /// </summary>
        private const string STR_DATA = "id,name,price,date\n1,apple,120,2024/01/05\n2,banana,80,2024/02/10\n3,cherry,300,2023/12/31\n4,apple,9,2024/03/01\n";

        public Part010Tests()
        {
            Directory.CreateDirectory(m_strDir);
            File.WriteAllText(P("data.csv"), STR_DATA);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        private string P(string name) { return Path.Combine(m_strDir, name); }

        /// <summary>
        /// Builds one condition from a target field, a data type, an application method, the
        /// operator joining it to the next condition (null on the last one in every test here), and
        /// open and close parenthesis counts.
        /// </summary>
        private static CManagedNarrowCndTmp.SNarrowCndPart Part(uint fld, string type, string method, string op, uint open = 0, uint close = 0)
        {
            CManagedNarrowCndTmp.SNarrowCndPart p = new CManagedNarrowCndTmp.SNarrowCndPart();
            p.fnTargetFldNum = fld; p.pstrDataType = type; p.pstrCndAppMethod = method; p.pstrBoolOperator = op;
            p.ulOpenParenthesisCnt = open; p.ulCloseParenthesisCnt = close;
            return p;
        }

        /// <summary>
        /// Holds the values for one condition in order; a range takes two, lower then upper, and an
        /// empty string leaves that side open.
        /// </summary>
        private static CManagedNarrowCndData.SNarrowCndData Data(params string[] values)
        {
            CManagedNarrowCndData.SNarrowCndData d = new CManagedNarrowCndData.SNarrowCndData();
            d.plstData.AddRange(values);
            return d;
        }

        /// <summary>Writes the template and values files through the wrappers.</summary>
        private void WriteFilter(List<CManagedNarrowCndTmp.SNarrowCndPart> parts, List<CManagedNarrowCndData.SNarrowCndData> datas, bool fForbid = false)
        {
            CManagedNarrowCndTmp tmp = new CManagedNarrowCndTmp();
            // Only the first condition is marked, so a filter with empty values is rejected
            // instead of matching everything.
            if (fForbid) parts[0].fForbidAllData = true;
            tmp.Name = "t"; tmp.Comment = "c"; tmp.NarrowCndPartList = parts;
            Assert.Equal(0u, tmp.WriteSpecByXML(P("tmp.xml")));
            // Each values entry takes the data type and method of the condition at the same index
            // so that the two files agree; datas must not outnumber parts.
            for (int i = 0; i < datas.Count; i++) { datas[i].pstrDataType = parts[i].pstrDataType; datas[i].pstrCndAppMethod = parts[i].pstrCndAppMethod; }
            CManagedNarrowCndData data = new CManagedNarrowCndData();
            data.NarrowCndDataList = datas;
            Assert.Equal(0u, data.WriteSpecByXML(P("val.xml")));
        }

        /// <summary>Counts the hits of the written filter on the data file (the engine's count-only run).</summary>
        private uint Count()
        {
            // As in every run here, the template is built before the values. ExecFilter with a
            // null output path only counts: it stores the number of matching rows in hits and
            // returns 0.
            using (CManagedFilterMngr mngr = new CManagedFilterMngr())
            {
                Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE, mngr.BuildFilterTmp(P("tmp.xml")));
                Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE, mngr.BuildFilterData(P("val.xml")));
                uint hits = 0;
                Assert.Equal(0u, mngr.ExecFilter(P("data.csv"), null, ref hits));
                return hits;
            }
        }

        // ---- 016 dnepFilter.exe jobs (Program.Main as the exe runs it) ----

        private static int RunFilterExe(params string[] args)
        {
            // Type.GetType with true throws if the dnepFilter assembly or its Program type cannot
            // be loaded. Main is non-public and static, its string array is wrapped as the single
            // argument, and its int result is the exit code.
            Type program = Type.GetType("DRAVAVEX.DorriNia.Program, dnepFilter", true);
            return (int)program.GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Rows 1 and 4 are apple, and only row 1's price of 120 reaches 100, so every run of this
        /// filter finds one hit.
        /// </summary>
        private void WriteTwoConditionFilter()
        {
            // name is apple AND price >= 100
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> {
                Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-選択", CManagedNarrowCndTmp.STR_AND),
                Part(2, CManagedNarrowCndTmp.STR_DATATYP_NUM, "範囲-入力", null) },
                new List<CManagedNarrowCndData.SNarrowCndData> { Data("apple"), Data("100", "") });
        }

        [Fact]
        public void Mode0WritesHitFileAndReturnsHitCount()
        {
            WriteTwoConditionFilter();
            int code = RunFilterExe(P("data.csv"), "-FLTTMPFILE", P("tmp.xml"), "-FLTDATAFILE", P("val.xml"), "-MODE", "0", "-OUTPUT", P("out.xdnf"), "-TMPDIR", m_strDir);
            // In mode 0, the exit code is the hit count, and the output file holds the CSV header
            // followed by each hit row exactly as read.
            Assert.Equal(1, code);
            Assert.Equal(new[] { "id,name,price,date", "1,apple,120,2024/01/05" }, File.ReadAllLines(P("out.xdnf")));
        }

        [Fact]
        public void Mode1CountsOnly()
        {
            WriteTwoConditionFilter();
            // Mode 1 returns the same count of 1 and writes no file; no -OUTPUT is passed.
            Assert.Equal(1, RunFilterExe(P("data.csv"), "-FLTTMPFILE", P("tmp.xml"), "-FLTDATAFILE", P("val.xml"), "-MODE", "1"));
            Assert.False(File.Exists(P("out.xdnf")));
        }

        [Fact]
        public void AutoFilterFileForGroupList()
        {
            // Field 1 is filtered by group: group 1 permits apple, group 2 permits cherry, and
            // group 3 permits values that are not listed for it.
            CManagedAutoFilter af = new CManagedAutoFilter();
            CManagedAutoFilter.SAutoFilterPart part = new CManagedAutoFilter.SAutoFilterPart();
            part.fnTargetFldNum = 1;
            part.fExecAutoFilter = true;
            CManagedAutoFilter.SAutoFilterData apple = new CManagedAutoFilter.SAutoFilterData();
            apple.pstrData = "apple"; apple.fPermission = true;
            CManagedAutoFilter.SAutoFilterData cherry = new CManagedAutoFilter.SAutoFilterData();
            cherry.pstrData = "cherry"; cherry.fPermission = true;
            part.pdicAutoFilterData[1] = new List<CManagedAutoFilter.SAutoFilterData> { apple };
            part.pdicAutoFilterData[2] = new List<CManagedAutoFilter.SAutoFilterData> { cherry };
            part.pdicUnknownDataPermission[3] = true;
            af.AutoFilterPartList = new List<CManagedAutoFilter.SAutoFilterPart> { part };
            Assert.Equal(0u, af.WriteSpecByXML(P("auto.xml")));

            // groups 1 and 2 see apple (2) and cherry (1); group 3 would see everything
            Assert.Equal(3, RunFilterExe(P("data.csv"), "-AUTOFLTFILE", P("auto.xml"), "-GRPIDLIST", "1,2", "-MODE", "0", "-OUTPUT", P("out.xdnf")));
            // The output has the header plus the three hit rows, hence four lines.
            Assert.Equal(4, File.ReadAllLines(P("out.xdnf")).Length);
        }

        [Fact]
        public void MissingDataFileOrWrongOptionGivesErrorCode()
        {
            WriteTwoConditionFilter();
            // A data path with no file gives 0x80000000; because that value is above int.MaxValue,
            // it is compared as an int through unchecked.
            Assert.Equal(unchecked((int)0x80000000), RunFilterExe(P("none.csv"), "-FLTTMPFILE", P("tmp.xml"), "-FLTDATAFILE", P("val.xml"), "-MODE", "1"));
            // the template without its values file is an incomplete option pair
            Assert.Equal(unchecked((int)0x80000000), RunFilterExe(P("data.csv"), "-FLTTMPFILE", P("tmp.xml"), "-MODE", "1"));
            // a template that is not there
            Assert.Equal(-100, RunFilterExe(P("data.csv"), "-FLTTMPFILE", P("no.xml"), "-FLTDATAFILE", P("val.xml"), "-MODE", "1"));
        }

        // ---- 010 template editor (the example's job) ----

        [Fact]
        public void TemplateEditorDefinesSavesAndReopens()
        {
            // The converter ignores the virtual path and group and always points at data.csv, so
            // the editor reads its item names from that file's header.
            CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath conv = (string v, ulong g, ref string phy) => { phy = P("data.csv"); return true; };
            CNarrowCndTmpDefDlg.STargetDataFile file = new CNarrowCndTmpDefDlg.STargetDataFile();
            file.strFilePath = "g\\data.csv";
            using (CNarrowCndTmpDefDlg dlg = new CNarrowCndTmpDefDlg(null, m_strDir, P("t.xml"), null, null, conv))
            {
                dlg.TargetDataFileList = new List<CNarrowCndTmpDefDlg.STargetDataFile> { file };
                dlg.FilterName = "apples";
                System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)dlg.Controls["dgvNarrowCndTmp"];
                // choosing an item on the empty last row unlocks it and adds the next empty row
                grid.Rows[0].Cells["clmnTargetItem"].Value = 1;
                // Cells take the integer values of the SCFilterCom enums, not their text.
                grid.Rows[0].Cells["clmnDataType"].Value = (int)SCFilterCom.ECndDataType.CDT_STR;
                grid.Rows[0].Cells["clmnCndAppMethod"].Value = (int)SCFilterCom.ECndAppMethod.ECAM_ITEM_SELECT;
                grid.Rows[0].Cells["clmnBoolOperator"].Value = (int)SCFilterCom.EBoolOperator.EBOPE_AND;
                // Row 1 was added by the choice on row 0. It gets field 2 and a numeric range
                // condition, and that choice adds row 2, hence three rows.
                grid.Rows[1].Cells["clmnTargetItem"].Value = 2;
                grid.Rows[1].Cells["clmnDataType"].Value = (int)SCFilterCom.ECndDataType.CDT_NUM;
                grid.Rows[1].Cells["clmnCndAppMethod"].Value = (int)SCFilterCom.ECndAppMethod.ECAM_RANGE_INPUT;
                Assert.Equal(3, grid.RowCount);
                // the item names come from the target data file's header row
                System.Data.DataTable items = (System.Data.DataTable)((System.Windows.Forms.DataGridViewComboBoxColumn)grid.Columns["clmnTargetItem"]).DataSource;
                // The combo box's DataSource rows follow the header order, so row 2 is price.
                Assert.Equal("price", items.Rows[2]["Display"]);
                Assert.Equal(0u, dlg.WriteNarrowCndTmpFile(P("t.xml")));
            }
            // Reopening the same path restores the filter name, both conditions and the trailing
            // empty row, which shows that saving and loading agree.
            using (CNarrowCndTmpDefDlg dlg = new CNarrowCndTmpDefDlg(null, m_strDir, P("t.xml"), null, null, conv))
            {
                System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)dlg.Controls["dgvNarrowCndTmp"];
                Assert.Equal("apples", dlg.FilterName);
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(2, grid.Rows[1].Cells["clmnTargetItem"].Value);
                Assert.Equal((int)SCFilterCom.ECndAppMethod.ECAM_RANGE_INPUT, grid.Rows[1].Cells["clmnCndAppMethod"].Value);
            }
            CManagedNarrowCndTmp tmp = new CManagedNarrowCndTmp();
            // Read back through the wrapper, the enum choices appear as their text forms: the AND
            // operator as STR_AND and the range-input method as 範囲-入力.
            Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE, tmp.ReadSpecByXML(P("t.xml")));
            Assert.Equal(CManagedNarrowCndTmp.STR_AND, tmp.NarrowCndPartList[0].pstrBoolOperator);
            Assert.Equal("範囲-入力", tmp.NarrowCndPartList[1].pstrCndAppMethod);
        }

        [Fact]
        public void TemplateEditorAddsADataFileFromThePublicFolder()
        {
            CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath conv = (string v, ulong g, ref string phy) => { phy = P("data.csv"); return true; };
            // the public-folder information file as the server writes it: one group "g" holding the work folder
            COpenPublicFolder.DGetPublicDirInfoFile info = fRenewal =>
            {
                // The information delegate ignores fRenewal, writes a file with one group g whose
                // public folder is the work folder, and returns that file's path.
                new CPublicFolderXml().CreateXml(P("pub.xml"), new List<CPublicFolderXml.SFolderInfo> { new CPublicFolderXml.SFolderInfo { JobID = 2, GroupName = "g", PublicFolder = m_strDir } });
                return P("pub.xml");
            };
            using (CNarrowCndTmpDefDlg dlg = new CNarrowCndTmpDefDlg(null, m_strDir, P("t.xml"), null, info, conv))
            {
                // The dialog is shown so that its controls are live when Add is pressed.
                dlg.Show();
                // the public-folder dialog: the group's folder, its data file, 開く
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Each tick looks for an open public-folder form. The first tick that finds
                    // one stops the timer so that it acts only once, then selects the first folder
                    // node, names the file and presses Open.
                    COpenPublicFolder open = System.Windows.Forms.Application.OpenForms.OfType<COpenPublicFolder>().FirstOrDefault();
                    if (open == null) return;
                    timer.Stop();
                    System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)open.Controls.Find("tvFolders", true)[0];
                    tree.SelectedNode = tree.Nodes[0];
                    open.FileName = "data.csv";
                    ((System.Windows.Forms.Button)open.Controls.Find("btnOpen", true)[0]).PerformClick();
                };
                // Add is pressed synchronously, so the timer must already be running to drive the
                // folder form while the click is in progress; it is stopped afterwards in case no
                // form appeared.
                timer.Start();
                ((System.Windows.Forms.Button)dlg.Controls.Find("btnAdd", true)[0]).PerformClick();
                timer.Stop();
                // The chosen file is stored as the group name, a backslash and the file name, and
                // the file grid shows the group on its own.
                Assert.Equal("g\\data.csv", Assert.Single(dlg.TargetDataFileList).strFilePath);
                System.Windows.Forms.DataGridView files = (System.Windows.Forms.DataGridView)dlg.Controls.Find("dgvTargetDataFile", true)[0];
                Assert.Equal("g", files.Rows[0].Cells["clmnGroup"].Value);
            }
        }

        [Fact]
        public void AutoFilterEditorSwitchesItsDataOn_AndClosesWithoutError()
        {
            CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath conv = (string v, ulong g, ref string phy) => { phy = P("data.csv"); return true; };
            CNarrowCndTmpDefDlg.STargetDataFile file = new CNarrowCndTmpDefDlg.STargetDataFile();
            file.strFilePath = "g\\data.csv";
            // This dialog is not in a using block; it is shown, then closed and disposed
            // explicitly at the end.
            CAutoFilterDefDlg dlg = new CAutoFilterDefDlg(null, m_strDir, P("af.xml"), new System.Windows.Forms.TreeNode("ジョブ"), new System.Windows.Forms.ImageList(),
                                                          null, null, conv, null, new Dictionary<ulong, string> { { 1, "営業部" } }, null);
            dlg.FilterNameList = new Dictionary<string, string>();
            dlg.JobInfoList = new Dictionary<ulong, CAutoFilterDefDlg.SJobInfo>();
            dlg.TargetDataFileList = new List<CNarrowCndTmpDefDlg.STargetDataFile> { file };
            dlg.Show();
            System.Windows.Forms.DataGridView data = (System.Windows.Forms.DataGridView)dlg.Controls.Find("dgvAutoFilterData", true)[0];
            // The data grid stays disabled until the auto-filter box is ticked, and ticking it
            // enables the grid at once.
            Assert.False(data.Enabled);
            ((System.Windows.Forms.CheckBox)dlg.Controls.Find("chkAutoFilter", true)[0]).Checked = true;
            Assert.True(data.Enabled);
            Assert.Equal(0u, dlg.WriteAutoFilterFile(P("af.xml")));
            // The saved file records the ticked box as the attribute exec="true".
            Assert.Contains("exec=\"true\"", File.ReadAllText(P("af.xml")));
            dlg.Close();
            dlg.Dispose();   // the item grid clears its selection in its own Dispose (Mono)
        }

        [Fact]
        public void ConditionDialogBuildsInputsFromTemplateAndWritesValues()
        {
            WriteTwoConditionFilter();
            uint dwRet = 0;
            CImportHelper.EMthRetOfReadXML enRet = CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
            string strErrFile = null;
            // WriteNarrowCndSppFile reads the data with the template and writes spp.xml, reporting
            // its codes and any error file through the ref arguments.
            Assert.True(CManagedFilterMngr.WriteNarrowCndSppFile(P("data.csv"), null, 0, P("tmp.xml"), P("spp.xml"), ref dwRet, ref enRet, ref strErrFile));
            using (CNarrowCndDataSetDlg dlg = new CNarrowCndDataSetDlg(P("data.csv"), m_strDir))
            {
                uint unSppRet = 0;
                // The dialog builds its inputs from tmp.xml and spp.xml; with nothing entered,
                // WriteNarrowCndDataFile still returns 0.
                Assert.True(dlg.BuildNarrowCndDataSetCtrls(P("tmp.xml"), P("spp.xml"), ref enRet, ref unSppRet));
                Assert.Equal(0u, dlg.WriteNarrowCndDataFile(P("out.xml")));
            }
            // empty inputs: one value entry per condition, of the template's type and method
            CManagedNarrowCndData data = new CManagedNarrowCndData();
            Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE, data.ReadSpecByXML(P("out.xml")));
            Assert.Equal(2, data.NarrowCndDataList.Count);
            // The range condition holds two values, lower and upper, and both are left empty.
            Assert.Equal(new[] { "", "" }, data.NarrowCndDataList[1].plstData);
            Assert.Equal("範囲-入力", data.NarrowCndDataList[1].pstrCndAppMethod);
        }

        // ---- condition rules ----

        [Fact]
        public void NumberRangeComparesNumerically()
        {
            // 9 would pass as text ("9" > "10"); as numbers 10..200 hits 120 and 80 only.
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> { Part(2, CManagedNarrowCndTmp.STR_DATATYP_NUM, "範囲-入力", null) },
                        new List<CManagedNarrowCndData.SNarrowCndData> { Data("10", "200") });
            // The prices 120 and 80 lie within 10..200, while 300 is above the range and 9 below
            // it.
            Assert.Equal(2u, Count());
        }

        [Fact]
        public void OpenRangeBoundAndDateDelimiters()
        {
            // Dates given with hyphens and no upper bound still compare as dates against slashes.
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> { Part(3, CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_SLASH, "範囲-選択", null) },
                        new List<CManagedNarrowCndData.SNarrowCndData> { Data("2024-01-06", "") });
            // From 2024-01-06 upward, 2024/02/10 and 2024/03/01 hit, while 2024/01/05 and
            // 2023/12/31 fall before the bound.
            Assert.Equal(2u, Count());
        }

        [Fact]
        public void ItemSelectMatchesAnyListedItem()
        {
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> { Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-選択", null) },
                        new List<CManagedNarrowCndData.SNarrowCndData> { Data("apple, cherry") });
            // The single value lists two items separated by a comma and a space: apple matches
            // rows 1 and 4, and cherry matches row 3, so there are three hits.
            Assert.Equal(3u, Count());
        }

        [Fact]
        public void AndBindsTighterThanOrAndParenthesesRegroup()
        {
            // name=apple OR name=banana AND price>=100  -> apple(2) + none = 2
            List<CManagedNarrowCndData.SNarrowCndData> datas = new List<CManagedNarrowCndData.SNarrowCndData> { Data("apple"), Data("banana"), Data("100", "") };
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> {
                Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", CManagedNarrowCndTmp.STR_OR),
                Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", CManagedNarrowCndTmp.STR_AND),
                Part(2, CManagedNarrowCndTmp.STR_DATATYP_NUM, "範囲-入力", null) }, datas);
            // Left-to-right evaluation would give 1 here, so a count of 2 shows that AND is
            // applied before OR.
            Assert.Equal(2u, Count());
            // (name=apple OR name=banana) AND price>=100 -> apple 120 only
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> {
                Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", CManagedNarrowCndTmp.STR_OR, 1, 0),
                Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", CManagedNarrowCndTmp.STR_AND, 0, 1),
                Part(2, CManagedNarrowCndTmp.STR_DATATYP_NUM, "範囲-入力", null) },
                new List<CManagedNarrowCndData.SNarrowCndData> { Data("apple"), Data("banana"), Data("100", "") });
            // One parenthesis opens on the first condition and closes on the second, grouping the
            // two name tests. Rows 1 and 4 are apple and row 2 is banana, but only row 1 reaches
            // 100.
            Assert.Equal(1u, Count());
        }

        [Fact]
        public void ConditionWithoutValuesDoesNotNarrowUnlessForbidden()
        {
            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> { Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", null) },
                        new List<CManagedNarrowCndData.SNarrowCndData> { Data("") });
            // An empty value leaves the condition without effect, so all four rows count.
            Assert.Equal(4u, Count());

            WriteFilter(new List<CManagedNarrowCndTmp.SNarrowCndPart> { Part(1, CManagedNarrowCndTmp.STR_DATATYP_STR, "直接-入力", null) },
                        new List<CManagedNarrowCndData.SNarrowCndData> { Data("") }, true);
            using (CManagedFilterMngr mngr = new CManagedFilterMngr())
            {
                mngr.BuildFilterTmp(P("tmp.xml"));
                mngr.BuildFilterData(P("val.xml"));
                uint hits = 0;
                // With the first condition forbidding all data and still having no value,
                // ExecFilter rejects the filter with ERR_INVALID_FILTER_DATA instead of counting;
                // the build results are not checked here.
                Assert.Equal((uint)CManagedFilterMngr.ERR_INVALID_FILTER_DATA, mngr.ExecFilter(P("data.csv"), null, ref hits));
            }
        }

        [Fact]
        public void MissingOrMalformedFilterFileIsReported()
        {
            // The content stops inside an element, so it is not well-formed XML.
            File.WriteAllText(P("bad.xml"), "<NarrowCndTmp><Part");
            using (CManagedFilterMngr mngr = new CManagedFilterMngr())
            {
                // A path with no file reports an open error, while an existing but truncated file
                // reports not-well-formed XML.
                Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_OPENFILE, mngr.BuildFilterTmp(P("none.xml")));
                Assert.Equal(CImportHelper.EMthRetOfReadXML.MRRX_ERR_NOT_WELLFORMEDXML, mngr.BuildFilterTmp(P("bad.xml")));
            }
        }
    }
}
