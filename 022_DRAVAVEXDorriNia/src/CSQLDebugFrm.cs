/*
 * A read-only viewer window that shows the SQL text passed to its constructor in a dark rich text
 * box that fills the form. The user can switch word wrap on or off, or save the shown text to a
 * file through a save dialog. The close button only closes the form, and any failure while saving
 * is reported in a message box instead of being thrown.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 発行SQLビューワー
    /// </summary>
    public class CSQLDebugFrm : Form
    {
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so the components branch in
        /// Dispose is skipped.
        /// </summary>
        private IContainer components = null;
        private RichTextBox richtxbSQL;
        private SaveFileDialog saveFileDialog1;
        private Button btnExport;
        private Button btnClose;
        private CheckBox chkWordrap;

        public CSQLDebugFrm(string strSQLSentence)
        {
            InitializeComponent();

            // This must come after InitializeComponent, because the box is only created there; it
            // also replaces the empty Text set by the designer code.
            this.richtxbSQL.Text = strSQLSentence;
        }

        /// <summary>
        /// 「閉じる」ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドルのデータ</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 「ファイルへ保存...」ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドルのデータ</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The .txt entry comes first, so it is the filter the dialog selects by default.
            this.saveFileDialog1.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            this.saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Clearing the name makes every save start with an empty file name rather than the
            // path chosen last time.
            this.saveFileDialog1.FileName = "";

            try
            {
                // If the user cancels, nothing is written and no message is shown.
                DialogResult dlgResult_l = this.saveFileDialog1.ShowDialog();

                if (dlgResult_l == DialogResult.OK)
                {
                    // Passing false overwrites an existing file instead of appending, and the text
                    // is encoded as Shift_JIS; the using block closes the file even when the write
                    // throws.
                    using (StreamWriter sw_l = new StreamWriter(this.saveFileDialog1.FileName, false, Encoding.GetEncoding("shift_jis")))
                    {
                        // WriteLine adds a line break after the text, so the file ends with a
                        // newline.
                        sw_l.WriteLine(this.richtxbSQL.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from both the dialog and the write land here, shown with this form as
                // owner and its caption as title.
                MessageBox.Show(this, "ファイルへの保存に失敗しました。" + Environment.NewLine + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// 「ワードラップを有効にする」チェックボックスイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドルのデータ</param>
        private void chkWordrap_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the box checked, which matches the RichTextBox default of
            // WordWrap being true, so the first toggle turns wrapping off.
            if (this.chkWordrap.CheckState == CheckState.Checked)
            {
                this.richtxbSQL.WordWrap = true;
            }
            else
            {
                this.richtxbSQL.WordWrap = false;
            }

            this.Refresh();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
            this.richtxbSQL = new RichTextBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.chkWordrap = new CheckBox();
            this.SuspendLayout();
            // 
            // richtxbSQL
            // 
            this.richtxbSQL.AcceptsTab = true;
            this.richtxbSQL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richtxbSQL.BackColor = Color.Black;
            this.richtxbSQL.BorderStyle = BorderStyle.FixedSingle;
            this.richtxbSQL.DetectUrls = false;
            this.richtxbSQL.ForeColor = Color.White;
            this.richtxbSQL.Location = new Point(0, 0);
            this.richtxbSQL.Name = "richtxbSQL";
            this.richtxbSQL.ReadOnly = true;
            this.richtxbSQL.Size = new Size(602, 398);
            this.richtxbSQL.TabIndex = 0;
            this.richtxbSQL.Text = "";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExport.Location = new Point(7, 404);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(107, 33);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "ファイルへ保存...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(491, 404);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(107, 33);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // chkWordrap
            // 
            this.chkWordrap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkWordrap.AutoSize = true;
            this.chkWordrap.Checked = true;
            this.chkWordrap.CheckState = CheckState.Checked;
            this.chkWordrap.Location = new Point(131, 411);
            this.chkWordrap.Name = "chkWordrap";
            this.chkWordrap.Size = new Size(138, 19);
            this.chkWordrap.TabIndex = 3;
            this.chkWordrap.Text = "ワードラップを有効にする";
            this.chkWordrap.UseVisualStyleBackColor = true;
            this.chkWordrap.CheckedChanged += new EventHandler(this.chkWordrap_CheckedChanged);
            // 
            // CSQLDebugFrm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(604, 442);
            this.Controls.Add(this.chkWordrap);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.richtxbSQL);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CSQLDebugFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "発行SQLビューワー";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
