/*
 * A list-selection dialog filled from the given names in order, with the first one preselected. OK
 * is enabled only while an item is selected, and double-clicking a selected item confirms the
 * dialog. The caller reads GetSelectSchemaIndex, which indexes the same order as the list passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// スキーマ(テーブル)選択ダイアログ: 一覧から 1 つ選んで OK
    /// </summary>
    public class CSelectSchemaInfoDlg : Form
    {
        private ListBox lbSchema;
        private Label lblTitle;
        private Button btnOK;
        private Button btnCancel;

        public CSelectSchemaInfoDlg(List<string> slSchemaList)
        {
            this.lblTitle = new Label();
            this.lbSchema = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Size = new System.Drawing.Size(300, 18);
            this.lblTitle.Text = "読み込むテーブルを選択してください。";
            this.lbSchema.Location = new System.Drawing.Point(12, 30);
            this.lbSchema.Size = new System.Drawing.Size(300, 160);
            this.lbSchema.Name = "lbSchema";
            // A double-click with no selected item does nothing; setting DialogResult closes a
            // modal dialog.
            this.lbSchema.DoubleClick += (s, e) => { if (this.lbSchema.SelectedIndex >= 0) { this.DialogResult = DialogResult.OK; } };
            // Keeps OK in step with the selection whenever the selection changes.
            this.lbSchema.SelectedIndexChanged += (s, e) => { this.btnOK.Enabled = (this.lbSchema.SelectedIndex >= 0); };
            this.btnOK.Location = new System.Drawing.Point(144, 200);
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(232, 200);
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 235);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lbSchema);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSelectSchemaInfoDlg";
            this.Text = "テーブルの選択";
            this.ResumeLayout(false);

            // A null list leaves the box empty, the same as an empty list.
            if (slSchemaList != null)
            {
                foreach (string strName in slSchemaList)
                {
                    this.lbSchema.Items.Add(strName);
                }
            }
            if (this.lbSchema.Items.Count > 0)
            {
                // Preselecting the first item raises SelectedIndexChanged, which enables OK.
                this.lbSchema.SelectedIndex = 0;
            }
            // Covers the empty case where no selection event ever fired: 0 items give
            // SelectedIndex -1, so OK stays disabled.
            this.btnOK.Enabled = (this.lbSchema.SelectedIndex >= 0);
        }

        /// <summary>選択されたスキーマの番号 (未選択は -1)</summary>
        public int GetSelectSchemaIndex
        {
            get { return this.lbSchema.SelectedIndex; }
        }
    }
}
