using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace Example010
{
    /// <summary>
    /// Opens 010's dialogs on the sample data: the filter template editor (saved to and reopened
    /// from the work folder), the condition input for the saved template (hit count on OK), the
    /// master file dialog and the auto-filter editor.
    /// Usage: Example010.exe [sample folder] [work folder]
    /// </summary>
    internal class MainForm : Form
    {
        private readonly string m_strSampleDir;
        private readonly string m_strWorkDir;
        private readonly Label m_lblStatus = new Label();

        private string TemplatePath { get { return Path.Combine(m_strWorkDir, "filter_template.xml"); } }
        private string SupplementPath { get { return Path.Combine(m_strWorkDir, "filter_supplement.xml"); } }
        private string AutoFilterPath { get { return Path.Combine(m_strWorkDir, "autofilter.xml"); } }
        private string DataPath { get { return Path.Combine(m_strSampleDir, "sales.csv"); } }

        public MainForm(string strSampleDir, string strWorkDir)
        {
            m_strSampleDir = strSampleDir;
            m_strWorkDir = strWorkDir;
            // The work folder must exist before the template, supplement, auto-filter and
            // folder-information files are written there. The call does nothing if the folder is
            // already there.
            Directory.CreateDirectory(strWorkDir);
            Text = "Example010 - dneFilter";
            ClientSize = new Size(420, 230);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(430, 380);
            AddButton("btnTemplate", "フィルターの定義...", 10, OpenTemplateEditor);
            AddButton("btnData", "フィルター条件の指定...", 50, OpenDataSetDlg);
            AddButton("btnMaster", "選択条件ファイル...", 90, OpenMasterFileDlg);
            AddButton("btnAutoFilter", "テーブルフィルターの定義...", 130, OpenAutoFilterEditor);
            m_lblStatus.SetBounds(10, 175, 400, 45);
            Controls.Add(m_lblStatus);
            ShowStatus();
        }

        private void AddButton(string strName, string strText, int nTop, EventHandler handler)
        {
            Button btn = new Button();
            btn.Name = strName;
            btn.Text = strText;
            btn.SetBounds(10, nTop, 250, 30);
            btn.Click += handler;
            Controls.Add(btn);
        }

        private void ShowStatus()
        {
            m_lblStatus.Text = "データ: " + DataPath + "\nひな形: " + TemplatePath + (File.Exists(TemplatePath) ? " (保存済み)" : " (未作成)");
        }

        /// <summary>The public path of the sample data file and its physical place.</summary>
        private bool ConvertVirPathIntoPhyPath(string strVirPath, ulong ullGroupID, ref string strPhyPath)
        {
            // Backslashes become slashes before GetFileName because a backslash is not a separator
            // on Mono under Linux. Only the file name is kept and the group ID is ignored, so
            // "sample\\sales.csv" resolves to <sample folder>/sales.csv, and the result is always
            // true.
            strPhyPath = Path.Combine(m_strSampleDir, Path.GetFileName(strVirPath.Replace('\\', '/')));
            return true;
        }

        /// <summary>The public-folder information file (one group "sample": the sample folder), as the server writes it.</summary>
        private string GetPublicDirInfoFile(bool fRenewal)
        {
            // The file is rewritten on every call, whatever fRenewal is.
            string strPath = Path.Combine(m_strWorkDir, "PublicFolderInfo.xml");
            CPublicFolderXml.SFolderInfo group = new CPublicFolderXml.SFolderInfo { JobID = 0, GroupName = "sample", PublicFolder = m_strSampleDir, CanUpload = true };
            new CPublicFolderXml().CreateXml(strPath, new List<CPublicFolderXml.SFolderInfo> { group });
            return strPath;
        }

        private List<CNarrowCndTmpDefDlg.STargetDataFile> TargetDataFiles()
        {
            CNarrowCndTmpDefDlg.STargetDataFile file = new CNarrowCndTmpDefDlg.STargetDataFile();
            file.strFilePath = "sample\\sales.csv";
            // Group 0 is resolved to the sample folder by ConvertVirPathIntoPhyPath, which ignores
            // the group.
            file.ullGroupID = 0;
            return new List<CNarrowCndTmpDefDlg.STargetDataFile> { file };
        }

        private void OpenTemplateEditor(object sender, EventArgs e)
        {
            using (CNarrowCndTmpDefDlg dlg = new CNarrowCndTmpDefDlg(null, m_strWorkDir, TemplatePath, null, GetPublicDirInfoFile, ConvertVirPathIntoPhyPath))
            {
                // A new template gets the current time as its creation time and an empty update
                // time. An existing one gets its file's creation and last-write times.
                dlg.CreateDateTime = File.Exists(TemplatePath) ? File.GetCreationTime(TemplatePath).ToString() : DateTime.Now.ToString();
                dlg.UpdateDateTime = File.Exists(TemplatePath) ? File.GetLastWriteTime(TemplatePath).ToString() : string.Empty;
                dlg.TargetDataFileList = TargetDataFiles();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    uint ret = dlg.WriteNarrowCndTmpFile(TemplatePath);
                    m_lblStatus.Text = (ret == 0) ? "ひな形を保存しました。" : "ひな形を保存できませんでした: " + ret;
                    // Returning here keeps the save result in the label. Only a cancelled dialog
                    // falls through to ShowStatus.
                    return;
                }
            }
            ShowStatus();
        }

        private void OpenDataSetDlg(object sender, EventArgs e)
        {
            uint dwRet = 0;
            CImportHelper.EMthRetOfReadXML enRet = CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
            string strErrFile = null;
            // The supplement file is built from the data and the saved template before the dialog
            // opens. If that fails (for example, no template saved yet), the error file and both
            // codes are shown and the dialog is not opened.
            if (!CManagedFilterMngr.WriteNarrowCndSppFile(DataPath, null, 0, TemplatePath, SupplementPath, ref dwRet, ref enRet, ref strErrFile))
            {
                MessageBox.Show(this, "先にフィルターを定義してください。\n" + strErrFile + " : " + enRet + " / " + dwRet, Text);
                return;
            }
            using (CNarrowCndDataSetDlg dlg = new CNarrowCndDataSetDlg(DataPath, m_strWorkDir))
            {
                uint unSppRet = 0;
                // The dialog is shown only if its controls could be built from the template and
                // supplement.
                if (dlg.BuildNarrowCndDataSetCtrls(TemplatePath, SupplementPath, ref enRet, ref unSppRet) && dlg.ShowDialog(this) == DialogResult.OK)
                {
                    using (CManagedFilterMngr mngr = new CManagedFilterMngr())
                    {
                        uint hits = 0;
                        // The template is built first, then the condition values the dialog wrote
                        // to its history file, and only then the filter is run on the data. hits
                        // receives the match count, and 0 from ExecFilter is reported as success.
                        mngr.BuildFilterTmp(TemplatePath);
                        mngr.BuildFilterData(dlg.HistoryFilePath);
                        uint ret = mngr.ExecFilter(DataPath, null, ref hits);
                        m_lblStatus.Text = (ret == 0) ? string.Format("該当件数: {0} 件 (条件値: {1})", hits, dlg.HistoryFilePath) : "フィルターを実行できませんでした: " + ret;
                    }
                }
            }
        }

        private void OpenMasterFileDlg(object sender, EventArgs e)
        {
            using (CMasterFileDlg dlg = new CMasterFileDlg())
            {
                dlg.FilePath = DataPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_lblStatus.Text = string.Format("選択条件ファイル: {0} 列{1} 開始行{2}", dlg.FilePath, dlg.FldNum, dlg.DataStartRecNum);
                }
            }
        }

        private void OpenAutoFilterEditor(object sender, EventArgs e)
        {
            // These are fixed sample groups with IDs 1 and 2.
            Dictionary<ulong, string> groups = new Dictionary<ulong, string> { { 1, "営業部" }, { 2, "経理部" } };
            using (CAutoFilterDefDlg dlg = new CAutoFilterDefDlg(null, m_strWorkDir, AutoFilterPath, new TreeNode("ジョブ"), new ImageList(),
                                                                 null, GetPublicDirInfoFile, ConvertVirPathIntoPhyPath, new Dictionary<ulong, string>(), groups, null))
            {
                dlg.FilterNameList = new Dictionary<string, string>();
                dlg.JobInfoList = new Dictionary<ulong, CAutoFilterDefDlg.SJobInfo>();
                dlg.TargetDataFileList = TargetDataFiles();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    uint ret = dlg.WriteAutoFilterFile(AutoFilterPath);
                    m_lblStatus.Text = (ret == 0) ? "テーブルフィルターを保存しました: " + AutoFilterPath : "保存できませんでした: " + ret;
                }
            }
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            string strSample = (args.Length > 0) ? args[0] : Path.Combine(strBase, "..", "..", "examples", "Example010", "sample");
            // With no second argument the work folder is Example010 under the system temp folder,
            // and it is reused between runs, so a saved template is reopened.
            string strWork = (args.Length > 1) ? args[1] : Path.Combine(Path.GetTempPath(), "Example010");
            Application.EnableVisualStyles();
            // Both folders are made absolute once, against the current directory at start-up, so
            // every later Path.Combine gives an absolute path.
            Application.Run(new MainForm(Path.GetFullPath(strSample), Path.GetFullPath(strWork)));
        }
    }
}
