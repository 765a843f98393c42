namespace DRAVAVEX.DorriNia {
    partial class CItemAndDataReadDlg {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try	{
                    // 後片付け
                    if (null != components) {
                        components.Dispose();
                        components = null;
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rdoItemRead = new System.Windows.Forms.RadioButton();
            this.dgvDataFile = new CCustomDataGridView();
            this.clmnClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTargetDataFile = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rdoDataRead = new System.Windows.Forms.RadioButton();
            this.rdoItemAndDataRead = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataFile)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoItemRead
            // 
            this.rdoItemRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoItemRead.AutoSize = true;
            this.rdoItemRead.Checked = true;
            this.rdoItemRead.Location = new System.Drawing.Point(15, 199);
            this.rdoItemRead.Name = "rdoItemRead";
            this.rdoItemRead.Size = new System.Drawing.Size(103, 19);
            this.rdoItemRead.TabIndex = 10;
            this.rdoItemRead.TabStop = true;
            this.rdoItemRead.Tag = "";
            this.rdoItemRead.Text = "項目を読み込む";
            this.rdoItemRead.UseVisualStyleBackColor = true;
            // 
            // dgvDataFile
            // 
            this.dgvDataFile.AllowUserToAddRows = false;
            this.dgvDataFile.AllowUserToDeleteRows = false;
            this.dgvDataFile.AllowUserToResizeRows = false;
            this.dgvDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDataFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDataFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDataFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnClass,
            this.clmnFilePath});
            this.dgvDataFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataFile.FocusOnReadOnlyColumn = true;
            this.dgvDataFile.Location = new System.Drawing.Point(12, 30);
            this.dgvDataFile.MultiSelect = false;
            this.dgvDataFile.Name = "dgvDataFile";
            this.dgvDataFile.RowHeadersVisible = false;
            this.dgvDataFile.RowHeadersWidth = 40;
            this.dgvDataFile.RowTemplate.Height = 21;
            this.dgvDataFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataFile.ShowEditingIcon = false;
            this.dgvDataFile.Size = new System.Drawing.Size(520, 163);
            this.dgvDataFile.TabIndex = 2;
            this.dgvDataFile.SelectionChanged += new System.EventHandler(this.dgvDataFile_SelectionChanged);
            // 
            // clmnClass
            // 
            this.clmnClass.HeaderText = "区分";
            this.clmnClass.Name = "clmnClass";
            this.clmnClass.ReadOnly = true;
            this.clmnClass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnClass.Width = 90;
            // 
            // clmnFilePath
            // 
            this.clmnFilePath.HeaderText = "ファイルパス";
            this.clmnFilePath.Name = "clmnFilePath";
            this.clmnFilePath.ReadOnly = true;
            this.clmnFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnFilePath.Width = 400;
            // 
            // lblTargetDataFile
            // 
            this.lblTargetDataFile.AutoSize = true;
            this.lblTargetDataFile.Location = new System.Drawing.Point(12, 12);
            this.lblTargetDataFile.Name = "lblTargetDataFile";
            this.lblTargetDataFile.Size = new System.Drawing.Size(77, 15);
            this.lblTargetDataFile.TabIndex = 1;
            this.lblTargetDataFile.Text = "対象ファイル：";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(376, 287);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Tag = "";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(457, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // rdoDataRead
            // 
            this.rdoDataRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoDataRead.AutoSize = true;
            this.rdoDataRead.Location = new System.Drawing.Point(15, 224);
            this.rdoDataRead.Name = "rdoDataRead";
            this.rdoDataRead.Size = new System.Drawing.Size(107, 19);
            this.rdoDataRead.TabIndex = 11;
            this.rdoDataRead.Tag = "";
            this.rdoDataRead.Text = "データを読み込む";
            this.rdoDataRead.UseVisualStyleBackColor = true;
            // 
            // rdoItemAndDataRead
            // 
            this.rdoItemAndDataRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoItemAndDataRead.AutoSize = true;
            this.rdoItemAndDataRead.Location = new System.Drawing.Point(15, 249);
            this.rdoItemAndDataRead.Name = "rdoItemAndDataRead";
            this.rdoItemAndDataRead.Size = new System.Drawing.Size(139, 19);
            this.rdoItemAndDataRead.TabIndex = 12;
            this.rdoItemAndDataRead.Tag = "";
            this.rdoItemAndDataRead.Text = "項目とデータを読み込む";
            this.rdoItemAndDataRead.UseVisualStyleBackColor = true;
            // 
            // CItemAndDataReadDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(544, 322);
            this.Controls.Add(this.rdoItemAndDataRead);
            this.Controls.Add(this.rdoDataRead);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTargetDataFile);
            this.Controls.Add(this.dgvDataFile);
            this.Controls.Add(this.rdoItemRead);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CItemAndDataReadDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "項目とデータの読み込み";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CItemAndDataReadDlg_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdoItemRead;
        private CCustomDataGridView dgvDataFile;
        private System.Windows.Forms.Label lblTargetDataFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdoDataRead;
        private System.Windows.Forms.RadioButton rdoItemAndDataRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmnClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmnFilePath;
    }
}
