/*
 * Dialog that lets the user turn the data selector on or off and pick one selector item for a
 * web-report export setting. The constructor deep-copies the caller's setting, then InitControl
 * builds the checkbox state and list columns and SetData fills the list from the copy's
 * TemplateInfo.DataSelectorInfo. While the dialog is open, ItemChecked keeps at most one row
 * checked and the checkbox enables or disables the list. On OK, btnOK_Click writes the checkbox
 * state and the checked row's ids into the copy, which the caller reads back through
 * ExportWebReportDetailedInfo.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CDataSelectorSettingDlg : Form
    {
        /// <summary>
        /// Holds the DeepCopy result of the caller's object. InitControl, SetData and btnOK_Click
        /// all read or write this working copy.
        /// </summary>
        private CExportWebReportDetailedInfo m_cExportWebReportDetailedInfo;

        public CExportWebReportDetailedInfo ExportWebReportDetailedInfo
        {
            get { return m_cExportWebReportDetailedInfo; }
        }

        /// <summary>
        /// Attached to the list only on the first header click, so rows keep their fill order until
        /// then.
        /// </summary>
        private CListViewComp m_lvSorter;

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkboxUseDataSelector;
        private Panel panel1;
        private ListView lvSelectorItems;

        private CDataSelectorSettingDlg()
        {
            InitializeComponent();
            InitControl();
            SetData();
        }

        public CDataSelectorSettingDlg(CExportWebReportDetailedInfo cExportWebReportDetailedInfo)
        {
            InitializeComponent();
            m_cExportWebReportDetailedInfo = new CExportWebReportDetailedInfo();

            // Must be assigned before InitControl and SetData run, because both read from this
            // copy.
            m_cExportWebReportDetailedInfo = (CExportWebReportDetailedInfo)cExportWebReportDetailedInfo.DeepCopy();

            InitControl();
            SetData();
        }

        private void CDataSelectorSettingDlg_Load(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has DialogResult.OK, so the form closes after this handler returns unless
            // DialogResult is reset below.
            m_cExportWebReportDetailedInfo.UseDataSelector = (chkboxUseDataSelector.Checked ?
                CExportWebReportDetailedInfo.EUseDataSelector.YES : CExportWebReportDetailedInfo.EUseDataSelector.NO);

            if (CExportWebReportDetailedInfo.EUseDataSelector.YES == m_cExportWebReportDetailedInfo.UseDataSelector)
            {
                // 項目をチェックしていなければ、エラー
                if (0 >= lvSelectorItems.CheckedIndices.Count)
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("項目を選択してください", this.Text);
                    // Setting None cancels the close that btnOK's DialogResult.OK would otherwise
                    // cause, so the user stays in the dialog to pick an item.
                    DialogResult = DialogResult.None;

                    return;
                }
                else
                {
                    // Only the first checked index is read. The ItemChecked handler keeps at most
                    // one row checked, so this is the user's single choice. The ids come from the
                    // row's Tag, which stays correct after sorting.
                    m_cExportWebReportDetailedInfo.BtnClsId = ((CDataSelectorInfo)lvSelectorItems.Items[lvSelectorItems.CheckedIndices[0]].Tag).BtnClsId;
                    m_cExportWebReportDetailedInfo.BtnClsName = ((CDataSelectorInfo)lvSelectorItems.Items[lvSelectorItems.CheckedIndices[0]].Tag).BtnClsName;
                    m_cExportWebReportDetailedInfo.PartsId = ((CDataSelectorInfo)lvSelectorItems.Items[lvSelectorItems.CheckedIndices[0]].Tag).PartsId;
                }
            }
            else
            {
                // 変数初期化
                m_cExportWebReportDetailedInfo.UseDataSelector = CExportWebReportDetailedInfo.EUseDataSelector.NO;
                // With the selector off, the stored choice is cleared to 0 and an empty name. The
                // next SetData therefore pre-checks only an entry whose BtnClsId is 0.
                m_cExportWebReportDetailedInfo.BtnClsId = 0;
                m_cExportWebReportDetailedInfo.BtnClsName = String.Empty;
                m_cExportWebReportDetailedInfo.PartsId = 0;
            }
        }

        private void InitControl()
        {
            // コントロール設定
            this.Text = "データセレクター設定";

            chkboxUseDataSelector.Text = "データセレクターを使用する";
            chkboxUseDataSelector.Checked = (m_cExportWebReportDetailedInfo.UseDataSelector == CExportWebReportDetailedInfo.EUseDataSelector.YES ? true : false);
            // The list starts enabled only when the saved setting uses the selector. After that,
            // chkboxUseDataSelector_CheckedChanged keeps the two in step.
            lvSelectorItems.Enabled = chkboxUseDataSelector.Checked;

            lvSelectorItems.CheckBoxes = true;
            lvSelectorItems.HideSelection = false;
            lvSelectorItems.MultiSelect = false;
            lvSelectorItems.FullRowSelect = false;
            lvSelectorItems.View = View.Details;
            lvSelectorItems.HeaderStyle = ColumnHeaderStyle.Clickable;

            lvSelectorItems.BeginUpdate();
            // Clear removes both columns and items. The two columns are then added as "No" (50
            // wide) and the item name (200 wide).
            lvSelectorItems.Clear();
            lvSelectorItems.Columns.Add(new ColumnHeader());
            lvSelectorItems.Columns[lvSelectorItems.Columns.Count - 1].Text = "No";
            lvSelectorItems.Columns[lvSelectorItems.Columns.Count - 1].Width = 50;
            lvSelectorItems.Columns.Add(new ColumnHeader());
            lvSelectorItems.Columns[lvSelectorItems.Columns.Count - 1].Text = "項目名";
            lvSelectorItems.Columns[lvSelectorItems.Columns.Count - 1].Width = 200;
            lvSelectorItems.EndUpdate();

            m_lvSorter = new CListViewComp();
            m_lvSorter.ComparerModes = new int[] { 1, 0 };

            btnOK.Text = "OK";
            btnCancel.Text = "キャンセル";
        }

        private void SetData()
        {
            // With no selector entries, the list stays empty. Pressing OK with the checkbox on
            // then always shows the warning.
            if (null == m_cExportWebReportDetailedInfo.TemplateInfo.DataSelectorInfo ||
                0 >= m_cExportWebReportDetailedInfo.TemplateInfo.DataSelectorInfo.Count)
            {
                return;
            }

            lvSelectorItems.BeginUpdate();
            lvSelectorItems.Items.Clear();

            // 毎回処理開始時に1からNoをつける
            foreach (CDataSelectorInfo cDataSelectorInfo in m_cExportWebReportDetailedInfo.TemplateInfo.DataSelectorInfo)
            {
                ListViewItem lvi = new ListViewItem();
                // Numbers come from the running item count, so entries get 1, 2, 3 in
                // DataSelectorInfo order. The numbers stay with their rows when the list is
                // sorted.
                lvi.Text = (lvSelectorItems.Items.Count + 1).ToString();
                lvi.SubItems.Add(cDataSelectorInfo.BtnClsName);

                // The row whose id matches the saved BtnClsId starts checked, which restores the
                // previous choice.
                if (cDataSelectorInfo.BtnClsId == m_cExportWebReportDetailedInfo.BtnClsId)
                {
                    lvi.Checked = true;
                }
                else
                {
                    lvi.Checked = false;
                }
                lvi.Tag = cDataSelectorInfo;

                lvSelectorItems.Items.Add(lvi);
            }

            lvSelectorItems.EndUpdate();
        }

        private void lvSelectorItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each header click points the sorter at that column and re-sorts all rows.
            m_lvSorter.ColumnIndex = e.Column;
            lvSelectorItems.ListViewItemSorter = m_lvSorter;
            lvSelectorItems.Sort();
        }

        private void CDataSelectorSettingDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SCServerHelp.ShowHelp((int)CServerHelp.HELP_KINDID.DATA_MANAGE, (int)CServerHelp.HELP_ID_DATA_MANAGE.EXPORT_WEBREPORT_DATASELECTOR_SETTING);
        }

        private void lvSelectorItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        private void lvSelectorItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Unchecking needs no action. Only a new check clears the other rows, which makes the
            // checkboxes act like radio buttons. Each item.Checked = false re-enters this handler
            // and returns here.
            if (!e.Item.Checked)
            {
                return;
            }

            foreach (ListViewItem item in lvSelectorItems.Items)
            {
                if (item != e.Item)
                {
                    item.Checked = false;
                }
            }
        }

        private void chkboxUseDataSelector_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the list keeps its checks as they are. btnOK_Click ignores them when the
            // checkbox is off.
            lvSelectorItems.Enabled = chkboxUseDataSelector.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDataSelectorSettingDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkboxUseDataSelector = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvSelectorItems = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkboxUseDataSelector
            // 
            resources.ApplyResources(this.chkboxUseDataSelector, "chkboxUseDataSelector");
            this.chkboxUseDataSelector.Name = "chkboxUseDataSelector";
            this.chkboxUseDataSelector.UseVisualStyleBackColor = true;
            this.chkboxUseDataSelector.CheckedChanged += new System.EventHandler(this.chkboxUseDataSelector_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvSelectorItems);
            this.panel1.Controls.Add(this.chkboxUseDataSelector);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lvSelectorItems
            // 
            resources.ApplyResources(this.lvSelectorItems, "lvSelectorItems");
            this.lvSelectorItems.Name = "lvSelectorItems";
            this.lvSelectorItems.UseCompatibleStateImageBehavior = false;
            this.lvSelectorItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSelectorItems_ColumnClick);
            this.lvSelectorItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvSelectorItems_ItemCheck);
            this.lvSelectorItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvSelectorItems_ItemChecked);
            // 
            // CDataSelectorSettingDlg
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDataSelectorSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDataSelectorSettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CDataSelectorSettingDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
