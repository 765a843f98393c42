namespace DRAVAVEX.DorriNia
{
    partial class CPreviewInformationFrm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbpPreview = new System.Windows.Forms.TabPage();
            this.dgvDataPreview = new CCustomDataGridView();
            this.btnConfirmPreview = new System.Windows.Forms.Button();
            this.gbGetCountCondition = new System.Windows.Forms.GroupBox();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.rbNumSpecify = new System.Windows.Forms.RadioButton();
            this.rbAllNum = new System.Windows.Forms.RadioButton();
            this.tabMainConfirm = new System.Windows.Forms.TabControl();
            this.tbpSqlSentence = new System.Windows.Forms.TabPage();
            this.gbCountCheck = new System.Windows.Forms.GroupBox();
            this.lblCountCheck = new System.Windows.Forms.Label();
            this.tbCountCheck = new System.Windows.Forms.TextBox();
            this.btnCountCheck = new System.Windows.Forms.Button();
            this.lblContents = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbUseAsPhrase = new System.Windows.Forms.CheckBox();
            this.btnCsvSave = new System.Windows.Forms.Button();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbOutputCondition = new System.Windows.Forms.GroupBox();
            this.rbAllNumOutput = new System.Windows.Forms.RadioButton();
            this.numUpDownOutput = new System.Windows.Forms.NumericUpDown();
            this.rbNumSpecifyOutput = new System.Windows.Forms.RadioButton();
            this.ctbExpandSqlSentence = new CStringCustomTextBox();
            this.tbpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataPreview)).BeginInit();
            this.gbGetCountCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.tabMainConfirm.SuspendLayout();
            this.tbpSqlSentence.SuspendLayout();
            this.gbCountCheck.SuspendLayout();
            this.gbOutputCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpPreview
            // 
            this.tbpPreview.Controls.Add(this.dgvDataPreview);
            this.tbpPreview.Location = new System.Drawing.Point(4, 29);
            this.tbpPreview.Name = "tbpPreview";
            this.tbpPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPreview.Size = new System.Drawing.Size(828, 294);
            this.tbpPreview.TabIndex = 0;
            this.tbpPreview.Text = "プレビュー";
            this.tbpPreview.UseVisualStyleBackColor = true;
            // 
            // dgvDataPreview
            // 
            this.dgvDataPreview.AllowUserToAddRows = false;
            this.dgvDataPreview.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDataPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDataPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataPreview.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataPreview.FocusOnReadOnlyColumn = true;
            this.dgvDataPreview.Location = new System.Drawing.Point(3, 3);
            this.dgvDataPreview.Name = "dgvDataPreview";
            this.dgvDataPreview.ReadOnly = true;
            this.dgvDataPreview.RowTemplate.Height = 21;
            this.dgvDataPreview.ShowEditingIcon = false;
            this.dgvDataPreview.Size = new System.Drawing.Size(822, 288);
            this.dgvDataPreview.TabIndex = 1;
            this.dgvDataPreview.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDataPreview_ColumnAdded);
            this.dgvDataPreview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDataPreview_RowPostPaint);
            // 
            // btnConfirmPreview
            // 
            this.btnConfirmPreview.Location = new System.Drawing.Point(417, 37);
            this.btnConfirmPreview.Name = "btnConfirmPreview";
            this.btnConfirmPreview.Size = new System.Drawing.Size(75, 50);
            this.btnConfirmPreview.TabIndex = 3;
            this.btnConfirmPreview.Text = "プレビュー";
            this.btnConfirmPreview.UseVisualStyleBackColor = true;
            this.btnConfirmPreview.Click += new System.EventHandler(this.btnConfirmPreview_Click);
            // 
            // gbGetCountCondition
            // 
            this.gbGetCountCondition.Controls.Add(this.numUpDown);
            this.gbGetCountCondition.Controls.Add(this.rbNumSpecify);
            this.gbGetCountCondition.Controls.Add(this.rbAllNum);
            this.gbGetCountCondition.Location = new System.Drawing.Point(240, 28);
            this.gbGetCountCondition.Name = "gbGetCountCondition";
            this.gbGetCountCondition.Size = new System.Drawing.Size(170, 62);
            this.gbGetCountCondition.TabIndex = 2;
            this.gbGetCountCondition.TabStop = false;
            this.gbGetCountCondition.Text = "プレビュー件数";
            // 
            // numUpDown
            // 
            this.numUpDown.Location = new System.Drawing.Point(85, 14);
            this.numUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(82, 23);
            this.numUpDown.TabIndex = 1;
            this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUpDown.Leave += new System.EventHandler(this.numUpDown_Leave);
            // 
            // rbNumSpecify
            // 
            this.rbNumSpecify.AutoSize = true;
            this.rbNumSpecify.Checked = true;
            this.rbNumSpecify.Location = new System.Drawing.Point(6, 18);
            this.rbNumSpecify.Name = "rbNumSpecify";
            this.rbNumSpecify.Size = new System.Drawing.Size(73, 19);
            this.rbNumSpecify.TabIndex = 0;
            this.rbNumSpecify.TabStop = true;
            this.rbNumSpecify.Text = "件数指定";
            this.rbNumSpecify.UseVisualStyleBackColor = true;
            this.rbNumSpecify.CheckedChanged += new System.EventHandler(this.rbNumSpecify_CheckedChanged);
            // 
            // rbAllNum
            // 
            this.rbAllNum.AutoSize = true;
            this.rbAllNum.Location = new System.Drawing.Point(6, 39);
            this.rbAllNum.Name = "rbAllNum";
            this.rbAllNum.Size = new System.Drawing.Size(155, 19);
            this.rbAllNum.TabIndex = 2;
            this.rbAllNum.Text = "指定無し(最大10,000件)";
            this.rbAllNum.UseVisualStyleBackColor = true;
            this.rbAllNum.CheckedChanged += new System.EventHandler(this.rbAllNum_CheckedChanged);
            // 
            // tabMainConfirm
            // 
            this.tabMainConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMainConfirm.Controls.Add(this.tbpSqlSentence);
            this.tabMainConfirm.Controls.Add(this.tbpPreview);
            this.tabMainConfirm.ItemSize = new System.Drawing.Size(100, 25);
            this.tabMainConfirm.Location = new System.Drawing.Point(0, 95);
            this.tabMainConfirm.Name = "tabMainConfirm";
            this.tabMainConfirm.SelectedIndex = 0;
            this.tabMainConfirm.Size = new System.Drawing.Size(836, 327);
            this.tabMainConfirm.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMainConfirm.TabIndex = 7;
            // 
            // tbpSqlSentence
            // 
            this.tbpSqlSentence.Controls.Add(this.ctbExpandSqlSentence);
            this.tbpSqlSentence.Location = new System.Drawing.Point(4, 29);
            this.tbpSqlSentence.Name = "tbpSqlSentence";
            this.tbpSqlSentence.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSqlSentence.Size = new System.Drawing.Size(828, 294);
            this.tbpSqlSentence.TabIndex = 1;
            this.tbpSqlSentence.Text = "SQL文";
            this.tbpSqlSentence.UseVisualStyleBackColor = true;
            // 
            // gbCountCheck
            // 
            this.gbCountCheck.Controls.Add(this.lblCountCheck);
            this.gbCountCheck.Controls.Add(this.tbCountCheck);
            this.gbCountCheck.Controls.Add(this.btnCountCheck);
            this.gbCountCheck.Location = new System.Drawing.Point(4, 28);
            this.gbCountCheck.Name = "gbCountCheck";
            this.gbCountCheck.Size = new System.Drawing.Size(230, 62);
            this.gbCountCheck.TabIndex = 1;
            this.gbCountCheck.TabStop = false;
            this.gbCountCheck.Text = "件数確認";
            // 
            // lblCountCheck
            // 
            this.lblCountCheck.AutoSize = true;
            this.lblCountCheck.Location = new System.Drawing.Point(205, 25);
            this.lblCountCheck.Name = "lblCountCheck";
            this.lblCountCheck.Size = new System.Drawing.Size(19, 15);
            this.lblCountCheck.TabIndex = 2;
            this.lblCountCheck.Text = "件";
            // 
            // tbCountCheck
            // 
            this.tbCountCheck.Location = new System.Drawing.Point(89, 22);
            this.tbCountCheck.Name = "tbCountCheck";
            this.tbCountCheck.ReadOnly = true;
            this.tbCountCheck.Size = new System.Drawing.Size(112, 23);
            this.tbCountCheck.TabIndex = 1;
            this.tbCountCheck.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCountCheck
            // 
            this.btnCountCheck.Location = new System.Drawing.Point(8, 22);
            this.btnCountCheck.Name = "btnCountCheck";
            this.btnCountCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCountCheck.TabIndex = 0;
            this.btnCountCheck.Text = "件数確認";
            this.btnCountCheck.UseVisualStyleBackColor = true;
            this.btnCountCheck.Click += new System.EventHandler(this.btnCountCheck_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new System.Drawing.Point(3, 0);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(173, 15);
            this.lblContents.TabIndex = 0;
            this.lblContents.Text = "抽出データの取得確認ができます。";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(498, 37);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 50);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "抽出条件ファイル保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbUseAsPhrase
            // 
            this.cbUseAsPhrase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUseAsPhrase.AutoSize = true;
            this.cbUseAsPhrase.Location = new System.Drawing.Point(10, 424);
            this.cbUseAsPhrase.Name = "cbUseAsPhrase";
            this.cbUseAsPhrase.Size = new System.Drawing.Size(172, 19);
            this.cbUseAsPhrase.TabIndex = 8;
            this.cbUseAsPhrase.Text = "SQL発行時にas句を省略する";
            this.cbUseAsPhrase.UseVisualStyleBackColor = true;
            this.cbUseAsPhrase.CheckedChanged += new System.EventHandler(this.cbUseAsPhrase_CheckedChanged);
            // 
            // btnCsvSave
            // 
            this.btnCsvSave.Location = new System.Drawing.Point(761, 37);
            this.btnCsvSave.Name = "btnCsvSave";
            this.btnCsvSave.Size = new System.Drawing.Size(75, 50);
            this.btnCsvSave.TabIndex = 6;
            this.btnCsvSave.Text = "CSVファイル保存";
            this.btnCsvSave.UseVisualStyleBackColor = true;
            this.btnCsvSave.Click += new System.EventHandler(this.btnCsvSave_Click);
            // 
            // gbOutputCondition
            // 
            this.gbOutputCondition.Controls.Add(this.rbAllNumOutput);
            this.gbOutputCondition.Controls.Add(this.numUpDownOutput);
            this.gbOutputCondition.Controls.Add(this.rbNumSpecifyOutput);
            this.gbOutputCondition.Location = new System.Drawing.Point(579, 28);
            this.gbOutputCondition.Name = "gbOutputCondition";
            this.gbOutputCondition.Size = new System.Drawing.Size(180, 62);
            this.gbOutputCondition.TabIndex = 5;
            this.gbOutputCondition.TabStop = false;
            this.gbOutputCondition.Text = "CSVファイル保存件数";
            // 
            // rbAllNumOutput
            // 
            this.rbAllNumOutput.AutoSize = true;
            this.rbAllNumOutput.Location = new System.Drawing.Point(6, 39);
            this.rbAllNumOutput.Name = "rbAllNumOutput";
            this.rbAllNumOutput.Size = new System.Drawing.Size(49, 19);
            this.rbAllNumOutput.TabIndex = 2;
            this.rbAllNumOutput.Text = "全件";
            this.rbAllNumOutput.UseVisualStyleBackColor = true;
            this.rbAllNumOutput.CheckedChanged += new System.EventHandler(this.rbAllNumOutput_CheckedChanged);
            // 
            // numUpDownOutput
            // 
            this.numUpDownOutput.Location = new System.Drawing.Point(81, 18);
            this.numUpDownOutput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDownOutput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownOutput.Name = "numUpDownOutput";
            this.numUpDownOutput.Size = new System.Drawing.Size(92, 23);
            this.numUpDownOutput.TabIndex = 1;
            this.numUpDownOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownOutput.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // rbNumSpecifyOutput
            // 
            this.rbNumSpecifyOutput.AutoSize = true;
            this.rbNumSpecifyOutput.Checked = true;
            this.rbNumSpecifyOutput.Location = new System.Drawing.Point(6, 18);
            this.rbNumSpecifyOutput.Name = "rbNumSpecifyOutput";
            this.rbNumSpecifyOutput.Size = new System.Drawing.Size(73, 19);
            this.rbNumSpecifyOutput.TabIndex = 0;
            this.rbNumSpecifyOutput.TabStop = true;
            this.rbNumSpecifyOutput.Text = "件数指定";
            this.rbNumSpecifyOutput.UseVisualStyleBackColor = true;
            this.rbNumSpecifyOutput.CheckedChanged += new System.EventHandler(this.rbNumSpecifyOutput_CheckedChanged);
            // 
            // ctbExpandSqlSentence
            // 
            this.ctbExpandSqlSentence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctbExpandSqlSentence.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ctbExpandSqlSentence.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ctbExpandSqlSentence.Location = new System.Drawing.Point(3, 3);
            this.ctbExpandSqlSentence.MaxByteLength = 32000;
            this.ctbExpandSqlSentence.MaxLength = 32000;
            this.ctbExpandSqlSentence.Multiline = true;
            this.ctbExpandSqlSentence.Name = "ctbExpandSqlSentence";
            this.ctbExpandSqlSentence.ReadOnly = true;
            this.ctbExpandSqlSentence.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctbExpandSqlSentence.Size = new System.Drawing.Size(822, 288);
            this.ctbExpandSqlSentence.TabIndex = 1;
            // 
            // CPreviewInformationFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(836, 446);
            this.Controls.Add(this.gbOutputCondition);
            this.Controls.Add(this.btnCsvSave);
            this.Controls.Add(this.cbUseAsPhrase);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.gbCountCheck);
            this.Controls.Add(this.btnConfirmPreview);
            this.Controls.Add(this.gbGetCountCondition);
            this.Controls.Add(this.tabMainConfirm);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CPreviewInformationFrm";
            this.ShowIcon = false;
            this.Text = "CContentsConfirm";
            this.tbpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataPreview)).EndInit();
            this.gbGetCountCondition.ResumeLayout(false);
            this.gbGetCountCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.tabMainConfirm.ResumeLayout(false);
            this.tbpSqlSentence.ResumeLayout(false);
            this.tbpSqlSentence.PerformLayout();
            this.gbCountCheck.ResumeLayout(false);
            this.gbCountCheck.PerformLayout();
            this.gbOutputCondition.ResumeLayout(false);
            this.gbOutputCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownOutput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tbpPreview;
        private System.Windows.Forms.Button btnConfirmPreview;
        private System.Windows.Forms.GroupBox gbGetCountCondition;
        private System.Windows.Forms.RadioButton rbAllNum;
        private System.Windows.Forms.NumericUpDown numUpDown;
        private System.Windows.Forms.RadioButton rbNumSpecify;
        private System.Windows.Forms.TabControl tabMainConfirm;
        private System.Windows.Forms.TabPage tbpSqlSentence;
        private System.Windows.Forms.GroupBox gbCountCheck;
        private System.Windows.Forms.Label lblCountCheck;
        private System.Windows.Forms.TextBox tbCountCheck;
        private System.Windows.Forms.Button btnCountCheck;
        private System.Windows.Forms.Label lblContents;
        private CStringCustomTextBox ctbExpandSqlSentence;
        private System.Windows.Forms.Button btnSave;
        private CCustomDataGridView dgvDataPreview;
        private System.Windows.Forms.CheckBox cbUseAsPhrase;
        private System.Windows.Forms.Button btnCsvSave;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.GroupBox gbOutputCondition;
        private System.Windows.Forms.RadioButton rbAllNumOutput;
        private System.Windows.Forms.NumericUpDown numUpDownOutput;
        private System.Windows.Forms.RadioButton rbNumSpecifyOutput;
    }
}
