namespace DRAVAVEX.DorriNia
{
    partial class CJobSettingDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbJobInfo = new System.Windows.Forms.GroupBox();
            this.textBoxJobType = new CCustomTextBox();
            this.textBoxJobNo = new CCustomTextBox();
            this.textBoxJobName = new CCustomTextBox();
            this.lblJobType = new System.Windows.Forms.Label();
            this.lblJobName = new System.Windows.Forms.Label();
            this.lblJobNo = new System.Windows.Forms.Label();
            this.gbJobInterval = new System.Windows.Forms.GroupBox();
            this.lblIntervalSecond = new System.Windows.Forms.Label();
            this.nudJobInterval = new System.Windows.Forms.NumericUpDown();
            this.chkBoxUseDefaultSetting = new System.Windows.Forms.CheckBox();
            this.gbErrorGeneration = new System.Windows.Forms.GroupBox();
            this.gbRunJobInfo = new System.Windows.Forms.GroupBox();
            this.dgvJobInfo = new CCustomDataGridView();
            this.gbRetrySetting = new System.Windows.Forms.GroupBox();
            this.nudErrorInterval = new System.Windows.Forms.NumericUpDown();
            this.nudRetryTimes = new System.Windows.Forms.NumericUpDown();
            this.lblRetryIntervalSecond = new System.Windows.Forms.Label();
            this.lblRetryCountSTR = new System.Windows.Forms.Label();
            this.lblRetryInterval = new System.Windows.Forms.Label();
            this.lblRetryCountTitle = new System.Windows.Forms.Label();
            this.gbSelectError = new System.Windows.Forms.GroupBox();
            this.radbtnRetry = new System.Windows.Forms.RadioButton();
            this.radbtnJobRun = new System.Windows.Forms.RadioButton();
            this.radbtnEndTask = new System.Windows.Forms.RadioButton();
            this.gbTaskFlowSetting = new System.Windows.Forms.GroupBox();
            this.chkboxAutoInputFile = new System.Windows.Forms.CheckBox();
            this.chkboxAutoOutputFile = new System.Windows.Forms.CheckBox();
            this.gbJobInfo.SuspendLayout();
            this.gbJobInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJobInterval)).BeginInit();
            this.gbErrorGeneration.SuspendLayout();
            this.gbRunJobInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobInfo)).BeginInit();
            this.gbRetrySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudErrorInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryTimes)).BeginInit();
            this.gbSelectError.SuspendLayout();
            this.gbTaskFlowSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(481, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(389, 476);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbJobInfo
            // 
            this.gbJobInfo.Controls.Add(this.textBoxJobType);
            this.gbJobInfo.Controls.Add(this.textBoxJobNo);
            this.gbJobInfo.Controls.Add(this.textBoxJobName);
            this.gbJobInfo.Controls.Add(this.lblJobType);
            this.gbJobInfo.Controls.Add(this.lblJobName);
            this.gbJobInfo.Controls.Add(this.lblJobNo);
            this.gbJobInfo.Location = new System.Drawing.Point(12, 2);
            this.gbJobInfo.Name = "gbJobInfo";
            this.gbJobInfo.Size = new System.Drawing.Size(552, 80);
            this.gbJobInfo.TabIndex = 0;
            this.gbJobInfo.TabStop = false;
            this.gbJobInfo.Text = "gbJobInfo";
            // 
            // textBoxJobType
            // 
            this.textBoxJobType.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxJobType.IntegralByteLength = 256;
            this.textBoxJobType.Location = new System.Drawing.Point(244, 19);
            this.textBoxJobType.Name = "textBoxJobType";
            this.textBoxJobType.ReadOnly = true;
            this.textBoxJobType.Size = new System.Drawing.Size(291, 23);
            this.textBoxJobType.TabIndex = 3;
            // 
            // textBoxJobNo
            // 
            this.textBoxJobNo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxJobNo.IntegralByteLength = 256;
            this.textBoxJobNo.Location = new System.Drawing.Point(75, 18);
            this.textBoxJobNo.Name = "textBoxJobNo";
            this.textBoxJobNo.ReadOnly = true;
            this.textBoxJobNo.Size = new System.Drawing.Size(100, 23);
            this.textBoxJobNo.TabIndex = 1;
            // 
            // textBoxJobName
            // 
            this.textBoxJobName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxJobName.IntegralByteLength = 256;
            this.textBoxJobName.Location = new System.Drawing.Point(75, 48);
            this.textBoxJobName.Name = "textBoxJobName";
            this.textBoxJobName.ReadOnly = true;
            this.textBoxJobName.Size = new System.Drawing.Size(460, 23);
            this.textBoxJobName.TabIndex = 5;
            // 
            // lblJobType
            // 
            this.lblJobType.Location = new System.Drawing.Point(177, 22);
            this.lblJobType.Name = "lblJobType";
            this.lblJobType.Size = new System.Drawing.Size(61, 16);
            this.lblJobType.TabIndex = 2;
            this.lblJobType.Text = "lblJobType";
            this.lblJobType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJobName
            // 
            this.lblJobName.Location = new System.Drawing.Point(4, 51);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(65, 16);
            this.lblJobName.TabIndex = 4;
            this.lblJobName.Text = "lblJobName";
            this.lblJobName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJobNo
            // 
            this.lblJobNo.Location = new System.Drawing.Point(10, 21);
            this.lblJobNo.Name = "lblJobNo";
            this.lblJobNo.Size = new System.Drawing.Size(59, 16);
            this.lblJobNo.TabIndex = 0;
            this.lblJobNo.Text = "lblName";
            this.lblJobNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbJobInterval
            // 
            this.gbJobInterval.Controls.Add(this.lblIntervalSecond);
            this.gbJobInterval.Controls.Add(this.nudJobInterval);
            this.gbJobInterval.Controls.Add(this.chkBoxUseDefaultSetting);
            this.gbJobInterval.Location = new System.Drawing.Point(12, 88);
            this.gbJobInterval.Name = "gbJobInterval";
            this.gbJobInterval.Size = new System.Drawing.Size(552, 45);
            this.gbJobInterval.TabIndex = 1;
            this.gbJobInterval.TabStop = false;
            this.gbJobInterval.Text = "gbJobInterval";
            // 
            // lblIntervalSecond
            // 
            this.lblIntervalSecond.Location = new System.Drawing.Point(425, 18);
            this.lblIntervalSecond.Name = "lblIntervalSecond";
            this.lblIntervalSecond.Size = new System.Drawing.Size(27, 16);
            this.lblIntervalSecond.TabIndex = 2;
            this.lblIntervalSecond.Text = "lblIntervalSecond";
            // 
            // nudJobInterval
            // 
            this.nudJobInterval.Location = new System.Drawing.Point(274, 15);
            this.nudJobInterval.Name = "nudJobInterval";
            this.nudJobInterval.Size = new System.Drawing.Size(149, 23);
            this.nudJobInterval.TabIndex = 1;
            this.nudJobInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkBoxUseDefaultSetting
            // 
            this.chkBoxUseDefaultSetting.AutoSize = true;
            this.chkBoxUseDefaultSetting.Location = new System.Drawing.Point(16, 17);
            this.chkBoxUseDefaultSetting.Name = "chkBoxUseDefaultSetting";
            this.chkBoxUseDefaultSetting.Size = new System.Drawing.Size(174, 19);
            this.chkBoxUseDefaultSetting.TabIndex = 0;
            this.chkBoxUseDefaultSetting.Text = "chkBoxUseDefaultSetting";
            this.chkBoxUseDefaultSetting.UseVisualStyleBackColor = true;
            this.chkBoxUseDefaultSetting.CheckedChanged += new System.EventHandler(this.chkBoxUseDefaultSetting_CheckedChanged);
            // 
            // gbErrorGeneration
            // 
            this.gbErrorGeneration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbErrorGeneration.Controls.Add(this.gbRunJobInfo);
            this.gbErrorGeneration.Controls.Add(this.gbRetrySetting);
            this.gbErrorGeneration.Controls.Add(this.gbSelectError);
            this.gbErrorGeneration.Location = new System.Drawing.Point(12, 217);
            this.gbErrorGeneration.Name = "gbErrorGeneration";
            this.gbErrorGeneration.Size = new System.Drawing.Size(552, 253);
            this.gbErrorGeneration.TabIndex = 2;
            this.gbErrorGeneration.TabStop = false;
            this.gbErrorGeneration.Text = "gbErrorGeneration";
            // 
            // gbRunJobInfo
            // 
            this.gbRunJobInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRunJobInfo.Controls.Add(this.dgvJobInfo);
            this.gbRunJobInfo.Location = new System.Drawing.Point(6, 168);
            this.gbRunJobInfo.Name = "gbRunJobInfo";
            this.gbRunJobInfo.Size = new System.Drawing.Size(540, 185);
            this.gbRunJobInfo.TabIndex = 2;
            this.gbRunJobInfo.TabStop = false;
            this.gbRunJobInfo.Text = "gbRunJobInfo";
            // 
            // dgvJobInfo
            // 
            this.dgvJobInfo.AllowUserToDeleteRows = false;
            this.dgvJobInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvJobInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvJobInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJobInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvJobInfo.Location = new System.Drawing.Point(10, 18);
            this.dgvJobInfo.Name = "dgvJobInfo";
            this.dgvJobInfo.RowTemplate.Height = 21;
            this.dgvJobInfo.ShowEditingIcon = false;
            this.dgvJobInfo.Size = new System.Drawing.Size(524, 150);
            this.dgvJobInfo.TabIndex = 0;
            // 
            // gbRetrySetting
            // 
            this.gbRetrySetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRetrySetting.Controls.Add(this.nudErrorInterval);
            this.gbRetrySetting.Controls.Add(this.nudRetryTimes);
            this.gbRetrySetting.Controls.Add(this.lblRetryIntervalSecond);
            this.gbRetrySetting.Controls.Add(this.lblRetryCountSTR);
            this.gbRetrySetting.Controls.Add(this.lblRetryInterval);
            this.gbRetrySetting.Controls.Add(this.lblRetryCountTitle);
            this.gbRetrySetting.Location = new System.Drawing.Point(6, 62);
            this.gbRetrySetting.Name = "gbRetrySetting";
            this.gbRetrySetting.Size = new System.Drawing.Size(540, 100);
            this.gbRetrySetting.TabIndex = 1;
            this.gbRetrySetting.TabStop = false;
            this.gbRetrySetting.Text = "gbRetrySetting";
            // 
            // nudErrorInterval
            // 
            this.nudErrorInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudErrorInterval.Location = new System.Drawing.Point(122, 59);
            this.nudErrorInterval.Name = "nudErrorInterval";
            this.nudErrorInterval.Size = new System.Drawing.Size(120, 23);
            this.nudErrorInterval.TabIndex = 4;
            this.nudErrorInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudRetryTimes
            // 
            this.nudRetryTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRetryTimes.Location = new System.Drawing.Point(122, 20);
            this.nudRetryTimes.Name = "nudRetryTimes";
            this.nudRetryTimes.Size = new System.Drawing.Size(120, 23);
            this.nudRetryTimes.TabIndex = 1;
            this.nudRetryTimes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRetryIntervalSecond
            // 
            this.lblRetryIntervalSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetryIntervalSecond.Location = new System.Drawing.Point(248, 62);
            this.lblRetryIntervalSecond.Name = "lblRetryIntervalSecond";
            this.lblRetryIntervalSecond.Size = new System.Drawing.Size(52, 16);
            this.lblRetryIntervalSecond.TabIndex = 5;
            this.lblRetryIntervalSecond.Text = "lblRetryIntervalSecond";
            // 
            // lblRetryCountSTR
            // 
            this.lblRetryCountSTR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetryCountSTR.Location = new System.Drawing.Point(248, 23);
            this.lblRetryCountSTR.Name = "lblRetryCountSTR";
            this.lblRetryCountSTR.Size = new System.Drawing.Size(52, 16);
            this.lblRetryCountSTR.TabIndex = 2;
            this.lblRetryCountSTR.Text = "lblRetryCountSTR";
            // 
            // lblRetryInterval
            // 
            this.lblRetryInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetryInterval.Location = new System.Drawing.Point(1, 62);
            this.lblRetryInterval.Name = "lblRetryInterval";
            this.lblRetryInterval.Size = new System.Drawing.Size(115, 16);
            this.lblRetryInterval.TabIndex = 3;
            this.lblRetryInterval.Text = "lblRetryInterval";
            this.lblRetryInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRetryCountTitle
            // 
            this.lblRetryCountTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetryCountTitle.Location = new System.Drawing.Point(1, 23);
            this.lblRetryCountTitle.Name = "lblRetryCountTitle";
            this.lblRetryCountTitle.Size = new System.Drawing.Size(115, 16);
            this.lblRetryCountTitle.TabIndex = 0;
            this.lblRetryCountTitle.Text = "lblRetryCount";
            this.lblRetryCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbSelectError
            // 
            this.gbSelectError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSelectError.Controls.Add(this.radbtnRetry);
            this.gbSelectError.Controls.Add(this.radbtnJobRun);
            this.gbSelectError.Controls.Add(this.radbtnEndTask);
            this.gbSelectError.Location = new System.Drawing.Point(6, 18);
            this.gbSelectError.Name = "gbSelectError";
            this.gbSelectError.Size = new System.Drawing.Size(540, 38);
            this.gbSelectError.TabIndex = 0;
            this.gbSelectError.TabStop = false;
            // 
            // radbtnRetry
            // 
            this.radbtnRetry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radbtnRetry.Location = new System.Drawing.Point(330, 13);
            this.radbtnRetry.Name = "radbtnRetry";
            this.radbtnRetry.Size = new System.Drawing.Size(127, 20);
            this.radbtnRetry.TabIndex = 2;
            this.radbtnRetry.Text = "radbtnRetry";
            this.radbtnRetry.UseVisualStyleBackColor = true;
            this.radbtnRetry.CheckedChanged += new System.EventHandler(this.radbtnEndTask_CheckedChanged);
            // 
            // radbtnJobRun
            // 
            this.radbtnJobRun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radbtnJobRun.Location = new System.Drawing.Point(170, 13);
            this.radbtnJobRun.Name = "radbtnJobRun";
            this.radbtnJobRun.Size = new System.Drawing.Size(120, 20);
            this.radbtnJobRun.TabIndex = 1;
            this.radbtnJobRun.Text = "radbtnJobRun";
            this.radbtnJobRun.UseVisualStyleBackColor = true;
            this.radbtnJobRun.CheckedChanged += new System.EventHandler(this.radbtnEndTask_CheckedChanged);
            // 
            // radbtnEndTask
            // 
            this.radbtnEndTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radbtnEndTask.Checked = true;
            this.radbtnEndTask.Location = new System.Drawing.Point(10, 13);
            this.radbtnEndTask.Name = "radbtnEndTask";
            this.radbtnEndTask.Size = new System.Drawing.Size(127, 20);
            this.radbtnEndTask.TabIndex = 0;
            this.radbtnEndTask.TabStop = true;
            this.radbtnEndTask.Text = "radbtnEndTask";
            this.radbtnEndTask.UseVisualStyleBackColor = true;
            this.radbtnEndTask.CheckedChanged += new System.EventHandler(this.radbtnEndTask_CheckedChanged);
            // 
            // gbTaskFlowSetting
            // 
            this.gbTaskFlowSetting.Controls.Add(this.chkboxAutoOutputFile);
            this.gbTaskFlowSetting.Controls.Add(this.chkboxAutoInputFile);
            this.gbTaskFlowSetting.Location = new System.Drawing.Point(12, 139);
            this.gbTaskFlowSetting.Name = "gbTaskFlowSetting";
            this.gbTaskFlowSetting.Size = new System.Drawing.Size(552, 72);
            this.gbTaskFlowSetting.TabIndex = 5;
            this.gbTaskFlowSetting.TabStop = false;
            this.gbTaskFlowSetting.Text = "gbTaskFlowSetting";
            // 
            // chkboxAutoInputFile
            // 
            this.chkboxAutoInputFile.AutoSize = true;
            this.chkboxAutoInputFile.Location = new System.Drawing.Point(16, 22);
            this.chkboxAutoInputFile.Name = "chkboxAutoInputFile";
            this.chkboxAutoInputFile.Size = new System.Drawing.Size(145, 19);
            this.chkboxAutoInputFile.TabIndex = 0;
            this.chkboxAutoInputFile.Text = "chkboxAutoInputFile";
            this.chkboxAutoInputFile.UseVisualStyleBackColor = true;
            // 
            // chkboxAutoOutputFile
            // 
            this.chkboxAutoOutputFile.AutoSize = true;
            this.chkboxAutoOutputFile.Location = new System.Drawing.Point(16, 47);
            this.chkboxAutoOutputFile.Name = "chkboxAutoOutputFile";
            this.chkboxAutoOutputFile.Size = new System.Drawing.Size(154, 19);
            this.chkboxAutoOutputFile.TabIndex = 1;
            this.chkboxAutoOutputFile.Text = "chkboxAutoOutputFile";
            this.chkboxAutoOutputFile.UseVisualStyleBackColor = true;
            // 
            // CJobSettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(576, 511);
            this.Controls.Add(this.gbTaskFlowSetting);
            this.Controls.Add(this.gbErrorGeneration);
            this.Controls.Add(this.gbJobInterval);
            this.Controls.Add(this.gbJobInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CJobSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CJobSettingDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CJobSettingDlg_HelpButtonClicked);
            this.gbJobInfo.ResumeLayout(false);
            this.gbJobInfo.PerformLayout();
            this.gbJobInterval.ResumeLayout(false);
            this.gbJobInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJobInterval)).EndInit();
            this.gbErrorGeneration.ResumeLayout(false);
            this.gbRunJobInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobInfo)).EndInit();
            this.gbRetrySetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudErrorInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryTimes)).EndInit();
            this.gbSelectError.ResumeLayout(false);
            this.gbTaskFlowSetting.ResumeLayout(false);
            this.gbTaskFlowSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbJobInfo;
        private System.Windows.Forms.Label lblJobType;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.Label lblJobNo;
        private System.Windows.Forms.GroupBox gbJobInterval;
        private System.Windows.Forms.NumericUpDown nudJobInterval;
        private System.Windows.Forms.CheckBox chkBoxUseDefaultSetting;
        private System.Windows.Forms.GroupBox gbErrorGeneration;
        private System.Windows.Forms.GroupBox gbSelectError;
        private System.Windows.Forms.RadioButton radbtnRetry;
        private System.Windows.Forms.RadioButton radbtnJobRun;
        private System.Windows.Forms.RadioButton radbtnEndTask;
        private System.Windows.Forms.Label lblIntervalSecond;
        private System.Windows.Forms.GroupBox gbRetrySetting;
        private System.Windows.Forms.Label lblRetryIntervalSecond;
        private System.Windows.Forms.Label lblRetryCountSTR;
        private System.Windows.Forms.Label lblRetryInterval;
        private System.Windows.Forms.Label lblRetryCountTitle;
        private System.Windows.Forms.GroupBox gbRunJobInfo;
        private System.Windows.Forms.NumericUpDown nudErrorInterval;
        private System.Windows.Forms.NumericUpDown nudRetryTimes;
        private CCustomDataGridView dgvJobInfo;
        private CCustomTextBox textBoxJobType;
        private CCustomTextBox textBoxJobNo;
        private CCustomTextBox textBoxJobName;
        private System.Windows.Forms.GroupBox gbTaskFlowSetting;
        private System.Windows.Forms.CheckBox chkboxAutoOutputFile;
        private System.Windows.Forms.CheckBox chkboxAutoInputFile;
    }
}
