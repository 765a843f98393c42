/*
 * Lets the caller preselect a user entry by JobID and a program path, then read back the user's
 * choice after the dialog closes. BuildListViewData(string[]) fills the candidate program list
 * from the App Paths registry entries of .exe names. Selecting a row or browsing for a file fills
 * the read-only path box. The two radio buttons switch that box, the browse button and the list on
 * or off together. An OK close runs FormClosing validation, which keeps the dialog open until the
 * path exists and ends in .exe or .bat.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    public partial class CAutoFilterExecDlg : Form
    {
        /// <summary>
        /// Registry subkey under HKEY_LOCAL_MACHINE that GetFilePath appends a program name to; the
        /// default value of the resulting key is read as the program's path.
        /// </summary>
        static string STR_REG_KEY_APPPATHS = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
        static string STR_EXTENTION_EXE = @".exe";
        static string STR_EXTENTION_BAT = @".bat";
        static string STR_OPEN_DIALOG_FILTER = "プログラム(*.exe)|*.exe|バッチファイル(*.bat)|*.bat|すべてのファイル(*.*)|*.*";
        /// <summary>
        /// Joins the four FileVersionInfo parts; for example 10, 0, 19041, 1 becomes
        /// "10.0.19041.1".
        /// </summary>
        static string STR_FORMAT_FILEVERSIOM = "{0}.{1}.{2}.{3}";
        static string MSG_SVRDATAMNGR_0003 = "問題が検出されたため、プログラム一覧が取得できませんでした。";

        /// <summary>
        /// The setter clears the selection, then selects the first item whose JobID matches; with
        /// no match the combo stays empty. The getter returns 0 when nothing is selected. Every
        /// item must be a CComboBoxItemForJobInfo or the casts throw.
        /// </summary>
        public ulong ExecUserID
        {
            set
            {
                cmbUser.SelectedIndex = -1;
                for (int index = 0; index < cmbUser.Items.Count; index++)
                {
                    if (((CComboBoxItemForJobInfo)(cmbUser.Items[index])).JobID == value)
                    {
                        cmbUser.SelectedIndex = index;
                        break;
                    }
                }
            }
            get
            {
                ulong id = 0;
                CComboBoxItemForJobInfo item = (CComboBoxItemForJobInfo)(cmbUser.SelectedItem);
                if (item != null)
                {
                    id = item.JobID;
                }
                return id;
            }
        }

        /// <summary>
        /// Setting a path also checks rdoAnyApp, which through rdoDefaultApp_CheckedChanged enables
        /// the text box, browse button and list. Getting returns null whenever the
        /// associated-application option is chosen, even if text remains in the box.
        /// </summary>
        public string ExecProgramPath
        {
            set
            {
                rdoAnyApp.Checked = true;
                txtExecProgram.Text = value;
            }
            get
            {
                string path = null;
                if (rdoAnyApp.Checked)
                {
                    path = txtExecProgram.Text;
                }
                return path;
            }
        }

        public bool UseAnyApplication
        {
            get
            {
                return rdoAnyApp.Checked;
            }
        }

        // ファイルオープン操作を実施したかどうかのフラグ
        public bool OpenDlgFlg
        {
            get
            {
                return m_fOpenDlgFlg;
            }
            set
            {
                m_fOpenDlgFlg = value;
            }
        }

        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Returns the default value of the program's App Paths key. A missing key makes OpenSubKey
        /// return null, so GetValue throws NullReferenceException and the result becomes the empty
        /// string. A key without a default value gives null.
        /// </summary>
        protected string GetFilePath(string program_name)
        {
            string filePath;
            Microsoft.Win32.RegistryKey regKey = null;

            filePath = null;
            string keyName = System.IO.Path.Combine(STR_REG_KEY_APPPATHS, program_name);
            // レジストリの読取り
            try
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);
                filePath = (string)(regKey.GetValue(string.Empty));
                regKey.Close();
            }
            catch (NullReferenceException)
            {
                filePath = string.Empty;
            }
            // "で囲われているパスを修正
            if (!string.IsNullOrEmpty(filePath))
            {
                // Only a quote at the very start and one at the very end are stripped, so a quoted
                // "C:\Tools\a.exe" comes back as C:\Tools\a.exe; quotes inside the path are kept.
                if (0 == filePath.IndexOf('"'))
                {
                    filePath = filePath.Remove(0, 1);
                }
                if ((filePath.Length - 1) == filePath.LastIndexOf('"'))
                {
                    filePath = filePath.Remove(filePath.Length - 1, 1);
                }
            }
            return filePath;
        }

        protected bool BuildListViewData(string file_path, ListView view, ImageList image_list)
        {
            bool fRet = false;
            string [] file_info = new string [5];

            // 起動するファイルが存在する場合
            if (CCommon.CheckFilePath(file_path))
            {
                string fullPath = System.IO.Path.GetFullPath(file_path);

                Icon icon = CCommonFile.SHGetFileInfo(fullPath, 1u);
                image_list.Images.Add(icon);

                System.Diagnostics.FileVersionInfo fileInfo;
                fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fullPath);

                object[] pfileData = new object[4];
                pfileData[0] = (fileInfo.FileMajorPart);
                pfileData[1] = (fileInfo.FileMinorPart);
                pfileData[2] = (fileInfo.FileBuildPart);
                pfileData[3] = (fileInfo.FilePrivatePart);
                String wk_str = String.Format(STR_FORMAT_FILEVERSIOM, pfileData);
                file_info[0] = fileInfo.ProductName;
                file_info[1] = fileInfo.FileDescription;
                file_info[2] = wk_str;
                file_info[3] = fileInfo.LegalCopyright;
                file_info[4] = fullPath;

                view.Items.Add(new ListViewItem(file_info, image_list.Images.Count - 1));
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// Keeps only names whose extension is .exe in any letter case and resolves each through
        /// GetFilePath; a resolved path that fails CCommon.CheckFilePath adds no row. A fresh
        /// ImageList replaces the old one on each call, so icon indexes start at 0. Always returns
        /// true.
        /// </summary>
        protected bool BuildListViewData(string[] file_list)
        {
            lvProgramList.SmallImageList = new ImageList();

            lvProgramList.SuspendLayout();

            try
            {
                string wk_fileExtention;
                string wk_str;
                for (int wk_fileCount = 0; wk_fileCount < file_list.Length; ++wk_fileCount)
                {
                    wk_fileExtention = System.IO.Path.GetExtension(file_list[wk_fileCount]);

                    if (!String.IsNullOrEmpty(wk_fileExtention) && (wk_fileExtention.ToLower() == STR_EXTENTION_EXE))
                    {
                        wk_str = GetFilePath(file_list[wk_fileCount]);
                        BuildListViewData(wk_str, lvProgramList, lvProgramList.SmallImageList);
                    }
                }
            }
            finally
            {
                // ResumeLayout sits in finally so the list's layout does not stay suspended if
                // reading an icon or version throws.
                lvProgramList.ResumeLayout();
            }
            return true;
        }

        //=========================================================================
        // イベント処理
        private unsafe void CAutoFilterExecDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close with rdoAnyApp checked is validated: the path must exist and end in
            // .exe or .bat in any letter case. Otherwise a warning is shown and e.Cancel keeps the
            // dialog open. A Cancel close, or an OK close with the associated-application option,
            // is never blocked.
            if (DialogResult == DialogResult.OK)
            {
                if (rdoAnyApp.Checked)
                {
                    string execFileType = System.IO.Path.GetExtension(txtExecProgram.Text);
                    if (!File.Exists(txtExecProgram.Text) || ((execFileType.ToLower() != STR_EXTENTION_EXE) && (execFileType.ToLower() != STR_EXTENTION_BAT)))
                    {
                        // Caption and message are read as ANSI strings from native pointers before
                        // the warning is shown.
                        IntPtr errCap = new IntPtr(m_pszErrorTitle);
                        String strErrCap = Marshal.PtrToStringAnsi(errCap);
                        IntPtr errMes = new IntPtr(m_pszFileRefSelectFileProgramErr);
                        String strErrMes = Marshal.PtrToStringAnsi(errMes);

                        MessageBox.Show(strErrMes, strErrCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }
            }
        }

        private void CAutoFilterExecDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_TableFilter_Run);
        }

        /// <summary>
        /// Wired to both radio buttons; because it reads rdoAnyApp.Checked, the result is the same
        /// whichever button raised the event.
        /// </summary>
        private void rdoDefaultApp_CheckedChanged(object sender, EventArgs e)
        {
            bool chek = rdoAnyApp.Checked;
            txtExecProgram.Enabled = chek;
            btnSelProgram.Enabled = chek;
            lvProgramList.Enabled = chek;
        }

        /// <summary>
        /// Browsing starts in Program Files unless the current text passes CCommon.CheckFilePath.
        /// On OK the chosen file goes into the text box and the list selection is cleared. Clearing
        /// raises ItemSelectionChanged, but with no item selected that handler leaves the text
        /// alone, so the browsed path survives.
        /// </summary>
        private void btnSelProgram_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = null;
            bool fEnd = false;

            try
            {
                dlg = new OpenFileDialog();
                dlg.Filter = STR_OPEN_DIALOG_FILTER;
                if (!CCommon.CheckFilePath(txtExecProgram.Text))
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
                else
                {
                    dlg.InitialDirectory = txtExecProgram.Text;
                }

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    fEnd = true;
                }
                else
                {
                    txtExecProgram.Text = dlg.FileName;
                    lvProgramList.SelectedItems.Clear();
                    fEnd = true;
                }
            }
            finally
            {
                // Disposes here only when the code above threw; the normal path reaches the
                // Dispose call after the block.
                if (!fEnd)
                {
                    dlg.Dispose();
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Copies the full path from the Location column, which holds file_info[4] from
        /// BuildListViewData. Deselection events change nothing because the count is then 0.
        /// </summary>
        private void lvProgramList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lvProgramList.SelectedItems.Count > 0)
            {
                txtExecProgram.Text = lvProgramList.SelectedItems[0].SubItems[clmnLocation.Index].Text;
            }
        }

        /// <summary>
        /// One sorter object is reused for every click; it gets the clicked column before being
        /// assigned, and Sort re-orders the rows by that column.
        /// </summary>
        private void lvProgramList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_plistViewSorter.ColumnIndex = e.Column;
            lvProgramList.ListViewItemSorter = m_plistViewSorter;
            lvProgramList.Sort();
        }

        /// <summary>
        /// base.Dispose runs in finally so the form is released even if disposing the component
        /// container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    ReleaseComponents();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private bool m_fOpenDlgFlg;
        private CListViewComp m_plistViewSorter;
        /// <summary>
        /// rdoDefaultApp starts checked, so txtExecProgram, btnSelProgram and lvProgramList start
        /// disabled to match. Both radios share one CheckedChanged handler. The OK and Cancel
        /// buttons set DialogResult, which FormClosing checks to see which one closed the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDataFile = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtDataFile = new System.Windows.Forms.TextBox();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.rdoDefaultApp = new System.Windows.Forms.RadioButton();
            this.rdoAnyApp = new System.Windows.Forms.RadioButton();
            this.lvProgramList = new System.Windows.Forms.ListView();
            this.clmnProductName = new System.Windows.Forms.ColumnHeader();
            this.clmnDescription = new System.Windows.Forms.ColumnHeader();
            this.clmnVersion = new System.Windows.Forms.ColumnHeader();
            this.clmnCopyright = new System.Windows.Forms.ColumnHeader();
            this.clmnLocation = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtExecProgram = new System.Windows.Forms.TextBox();
            this.btnSelProgram = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDataFile
            // 
            this.lblDataFile.AutoSize = true;
            this.lblDataFile.Location = new System.Drawing.Point(12, 15);
            this.lblDataFile.Name = "lblDataFile";
            this.lblDataFile.Size = new System.Drawing.Size(81, 15);
            this.lblDataFile.TabIndex = 0;
            this.lblDataFile.Text = "データファイル：";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(34, 44);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(59, 15);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "ユーザー：";
            // 
            // txtDataFile
            // 
            this.txtDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataFile.Location = new System.Drawing.Point(99, 12);
            this.txtDataFile.Name = "txtDataFile";
            this.txtDataFile.ReadOnly = true;
            this.txtDataFile.Size = new System.Drawing.Size(423, 23);
            this.txtDataFile.TabIndex = 2;
            // 
            // cmbUser
            // 
            this.cmbUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Location = new System.Drawing.Point(99, 41);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(423, 23);
            this.cmbUser.TabIndex = 3;
            // 
            // rdoDefaultApp
            // 
            this.rdoDefaultApp.AutoSize = true;
            this.rdoDefaultApp.Checked = true;
            this.rdoDefaultApp.Location = new System.Drawing.Point(15, 76);
            this.rdoDefaultApp.Name = "rdoDefaultApp";
            this.rdoDefaultApp.Size = new System.Drawing.Size(246, 19);
            this.rdoDefaultApp.TabIndex = 4;
            this.rdoDefaultApp.TabStop = true;
            this.rdoDefaultApp.Text = "拡張子に関連付けられたアプリケーションを起動";
            this.rdoDefaultApp.UseVisualStyleBackColor = true;
            this.rdoDefaultApp.CheckedChanged += new System.EventHandler(this.rdoDefaultApp_CheckedChanged);
            // 
            // rdoAnyApp
            // 
            this.rdoAnyApp.AutoSize = true;
            this.rdoAnyApp.Location = new System.Drawing.Point(15, 101);
            this.rdoAnyApp.Name = "rdoAnyApp";
            this.rdoAnyApp.Size = new System.Drawing.Size(161, 19);
            this.rdoAnyApp.TabIndex = 5;
            this.rdoAnyApp.Text = "任意のアプリケーションを起動";
            this.rdoAnyApp.UseVisualStyleBackColor = true;
            this.rdoAnyApp.CheckedChanged += new System.EventHandler(this.rdoDefaultApp_CheckedChanged);
            // 
            // lvProgramList
            // 
            this.lvProgramList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProgramList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmnProductName,
            this.clmnDescription,
            this.clmnVersion,
            this.clmnCopyright,
            this.clmnLocation});
            this.lvProgramList.Enabled = false;
            this.lvProgramList.FullRowSelect = true;
            this.lvProgramList.Location = new System.Drawing.Point(15, 155);
            this.lvProgramList.MultiSelect = false;
            this.lvProgramList.Name = "lvProgramList";
            this.lvProgramList.Size = new System.Drawing.Size(507, 206);
            this.lvProgramList.TabIndex = 8;
            this.lvProgramList.UseCompatibleStateImageBehavior = false;
            this.lvProgramList.View = System.Windows.Forms.View.Details;
            this.lvProgramList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvProgramList_ItemSelectionChanged);
            this.lvProgramList.ColumnClick += new ColumnClickEventHandler(lvProgramList_ColumnClick);
            // 
            // clmnProductName
            // 
            this.clmnProductName.Text = "製品名";
            this.clmnProductName.Width = 200;
            // 
            // clmnDescription
            // 
            this.clmnDescription.Text = "説明";
            this.clmnDescription.Width = 200;
            // 
            // clmnVersion
            // 
            this.clmnVersion.Text = "バージョン";
            this.clmnVersion.Width = 120;
            // 
            // clmnCopyright
            // 
            this.clmnCopyright.Text = "著作権";
            this.clmnCopyright.Width = 120;
            // 
            // clmnLocation
            // 
            this.clmnLocation.Text = "場所";
            this.clmnLocation.Width = 350;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(366, 367);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtExecProgram
            // 
            this.txtExecProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExecProgram.Enabled = false;
            this.txtExecProgram.Location = new System.Drawing.Point(15, 127);
            this.txtExecProgram.Name = "txtExecProgram";
            this.txtExecProgram.ReadOnly = true;
            this.txtExecProgram.Size = new System.Drawing.Size(466, 23);
            this.txtExecProgram.TabIndex = 6;
            // 
            // btnSelProgram
            // 
            this.btnSelProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelProgram.Enabled = false;
            this.btnSelProgram.Location = new System.Drawing.Point(487, 126);
            this.btnSelProgram.Name = "btnSelProgram";
            this.btnSelProgram.Size = new System.Drawing.Size(35, 23);
            this.btnSelProgram.TabIndex = 7;
            this.btnSelProgram.Text = "...";
            this.btnSelProgram.UseVisualStyleBackColor = true;
            this.btnSelProgram.Click += new System.EventHandler(this.btnSelProgram_Click);
            // 
            // CAutoFilterExecDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 402);
            this.Controls.Add(this.btnSelProgram);
            this.Controls.Add(this.txtExecProgram);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvProgramList);
            this.Controls.Add(this.rdoAnyApp);
            this.Controls.Add(this.rdoDefaultApp);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.txtDataFile);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblDataFile);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAutoFilterExecDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テーブルフィルターの実行";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CAutoFilterExecDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CAutoFilterExecDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDataFile;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtDataFile;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.RadioButton rdoDefaultApp;
        private System.Windows.Forms.RadioButton rdoAnyApp;
        private System.Windows.Forms.ListView lvProgramList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtExecProgram;
        private System.Windows.Forms.Button btnSelProgram;
        private System.Windows.Forms.ColumnHeader clmnProductName;
        private System.Windows.Forms.ColumnHeader clmnDescription;
        private System.Windows.Forms.ColumnHeader clmnVersion;
        private System.Windows.Forms.ColumnHeader clmnCopyright;
        private System.Windows.Forms.ColumnHeader clmnLocation;
        private System.ComponentModel.Container components;

    }
}
