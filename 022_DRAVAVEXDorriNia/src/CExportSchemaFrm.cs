/*
 * One schema-choosing dialog with two modes. The one-argument constructor opens a read mode with
 * every schema checked; the five-argument one opens an export mode that also asks for a target XML
 * file. Both go through the private constructor, which builds the controls, and m_fExport tells
 * btnOK_Click whether to demand a file name. The OK button closes the dialog only after its checks
 * pass; the caller then reads FileName and GetSelectSchemaNameList.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// スキーマの選択（別名設定のエクスポート先と対象スキーマ、または読み込むスキーマ）。
    /// Written from its callers CDataSourceMngrFrm (export) and CDataSourceFileMNgrFrm (read).
    /// </summary>
    public class CExportSchemaFrm : Form
    {
        private const string STR_NO_SCHEMA = "スキーマを選択して下さい。";
        private const string STR_NO_FILE = "ファイル名を指定して下さい。";

        private readonly Label lblExplanation = new Label();
        private readonly CheckedListBox clbSchema = new CheckedListBox();
        private readonly TextBox tbFileName = new TextBox();
        private readonly bool m_fExport;

        /// <summary>読み込むスキーマを選択する</summary>
        public CExportSchemaFrm(List<string> SchemaNameList)
            : this(SchemaNameList, null, null, null, true, false)
        {
        }

        /// <summary>エクスポートするスキーマと保存先を選択する</summary>
        public CExportSchemaFrm(List<string> SchemaNameList, string Directory, string DataSourceName, string SelectedSchemaName, bool fIsExistSchemaName)
            : this(SchemaNameList, Directory, DataSourceName, SelectedSchemaName, fIsExistSchemaName, true)
        {
        }

        private CExportSchemaFrm(List<string> SchemaNameList, string Directory, string DataSourceName, string SelectedSchemaName, bool fIsExistSchemaName, bool fExport)
        {
            m_fExport = fExport;
            Text = fExport ? "別名設定のエクスポート" : "スキーマの選択";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            // Export mode is 40 pixels taller, which matches the extra row that moves the buttons
            // from y = 244 to y = 284.
            ClientSize = new Size(420, fExport ? 330 : 290);

            lblExplanation.SetBounds(12, 10, 396, 20);
            lblExplanation.Text = fExport ? "エクスポートするスキーマと保存先を指定して下さい。" : "スキーマを選択して下さい。";
            clbSchema.SetBounds(12, 34, 396, 200);
            clbSchema.CheckOnClick = true;
            foreach (string schema in SchemaNameList)
            {
                // Read mode checks every schema. Export mode checks only SelectedSchemaName, or
                // every schema when fIsExistSchemaName is false. For example, exporting A and B
                // with B selected checks only B, or both if the flag is false.
                clbSchema.Items.Add(schema, !fExport || schema == SelectedSchemaName || !fIsExistSchemaName);
            }
            // With the flag false the list is disabled, so its all-checked state cannot be
            // changed.
            clbSchema.Enabled = fIsExistSchemaName;
            Controls.Add(lblExplanation);
            Controls.Add(clbSchema);

            int y = 244;
            if (fExport)
            {
                string name = string.IsNullOrEmpty(DataSourceName) ? "DataSource" : DataSourceName;
                tbFileName.SetBounds(12, y, 310, 23);
                // The default target is the data source name plus .xml in the given folder, or in
                // the user's Personal folder when no folder is given. An empty name becomes
                // DataSource.xml.
                tbFileName.Text = Path.Combine(string.IsNullOrEmpty(Directory) ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) : Directory, name + ".xml");
                Button btnRef = new Button { Text = "参照...", Location = new Point(328, y - 1), Size = new Size(80, 25) };
                btnRef.Click += (s, e) =>
                {
                    // The save dialog starts from the current text, and cancelling leaves the text
                    // unchanged.
                    using (SaveFileDialog dlg = new SaveFileDialog { Filter = "XMLファイル (*.xml)|*.xml|すべてのファイル (*.*)|*.*", FileName = tbFileName.Text })
                    {
                        if (DialogResult.OK == dlg.ShowDialog(this))
                        {
                            tbFileName.Text = dlg.FileName;
                        }
                    }
                };
                Controls.Add(tbFileName);
                Controls.Add(btnRef);
                y += 40;
            }
            // OK has no DialogResult, so neither it nor Enter closes the dialog until btnOK_Click
            // sets one.
            Button btnOK = new Button { Text = "OK", Location = new Point(240, y), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(328, y), Size = new Size(80, 26) };
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>説明文</summary>
        public string Explanation
        {
            get { return lblExplanation.Text; }
            set { lblExplanation.Text = value; }
        }

        /// <summary>エクスポート先ファイル名</summary>
        public string FileName
        {
            // In read mode the box is never added or filled, so this returns an empty string.
            get { return tbFileName.Text; }
        }

        /// <summary>チェックされたスキーマで一覧を置き換える</summary>
        public void GetSelectSchemaNameList(List<string> SchemaNameList)
        {
            // The caller's list is cleared first, then refilled with the checked items in display
            // order.
            SchemaNameList.Clear();
            foreach (object item in clbSchema.CheckedItems)
            {
                SchemaNameList.Add(item.ToString());
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // With nothing checked, which is always the case for an empty schema list, a warning
            // shows and the dialog stays open.
            if (0 == clbSchema.CheckedItems.Count)
            {
                MessageBox.Show(this, STR_NO_SCHEMA, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_fExport && string.IsNullOrWhiteSpace(tbFileName.Text))
            {
                MessageBox.Show(this, STR_NO_FILE, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
