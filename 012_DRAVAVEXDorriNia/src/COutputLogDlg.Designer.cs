
namespace DRAVAVEX.DorriNia
{
    partial class COutputLogDlg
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPathOutput = new System.Windows.Forms.Label();
            this.textPathOutput = new System.Windows.Forms.TextBox();
            this.btnDirOutput = new System.Windows.Forms.Button();
            this.sfdLog = new System.Windows.Forms.SaveFileDialog();
            this.gboxPeriod = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.ogSelectLogType = new COptionGroup();
            this.cSelOption1 = new CSelOption();
            this.cSelOption2 = new CSelOption();
            this.cSelOption3 = new CSelOption();
            this.cSelOption4 = new CSelOption();
            this.cSelOption5 = new CSelOption();
            this.cSelOption6 = new CSelOption();
            this.soWebAccessLog = new CSelOption();
            this.soFileAccessLog = new CSelOption();
            this.soOperationLog = new CSelOption();
            this.soJobLog = new CSelOption();
            this.soSystemLog = new CSelOption();
            this.soUserAccessLog = new CSelOption();
            this.gboxPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogSelectLogType)).BeginInit();
            this.ogSelectLogType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(309, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "実行";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(401, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblPathOutput
            // 
            this.lblPathOutput.AutoSize = true;
            this.lblPathOutput.Location = new System.Drawing.Point(16, 17);
            this.lblPathOutput.Name = "lblPathOutput";
            this.lblPathOutput.Size = new System.Drawing.Size(65, 15);
            this.lblPathOutput.TabIndex = 0;
            this.lblPathOutput.Text = "出力ファイル";
            // 
            // textPathOutput
            // 
            this.textPathOutput.Location = new System.Drawing.Point(85, 14);
            this.textPathOutput.Name = "textPathOutput";
            this.textPathOutput.Size = new System.Drawing.Size(361, 23);
            this.textPathOutput.TabIndex = 1;
            // 
            // btnDirOutput
            // 
            this.btnDirOutput.Location = new System.Drawing.Point(452, 14);
            this.btnDirOutput.Name = "btnDirOutput";
            this.btnDirOutput.Size = new System.Drawing.Size(35, 23);
            this.btnDirOutput.TabIndex = 2;
            this.btnDirOutput.Text = "...";
            this.btnDirOutput.UseVisualStyleBackColor = true;
            this.btnDirOutput.Click += new System.EventHandler(this.btnDirOutput_Click);
            // 
            // gboxPeriod
            // 
            this.gboxPeriod.Controls.Add(this.btnClear);
            this.gboxPeriod.Controls.Add(this.lblEnd);
            this.gboxPeriod.Controls.Add(this.dtpEnd);
            this.gboxPeriod.Controls.Add(this.lblStart);
            this.gboxPeriod.Controls.Add(this.dtpStart);
            this.gboxPeriod.Location = new System.Drawing.Point(10, 119);
            this.gboxPeriod.Name = "gboxPeriod";
            this.gboxPeriod.Size = new System.Drawing.Size(477, 56);
            this.gboxPeriod.TabIndex = 4;
            this.gboxPeriod.TabStop = false;
            this.gboxPeriod.Text = "期間を指定してください";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(381, 22);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(86, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(198, 26);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(43, 15);
            this.lblEnd.TabIndex = 2;
            this.lblEnd.Text = "終了日";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(246, 22);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(129, 23);
            this.dtpEnd.TabIndex = 3;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 26);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(43, 15);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "開始日";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(60, 22);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(129, 23);
            this.dtpStart.TabIndex = 1;
            // 
            // ogSelectLogType
            // 
            this.ogSelectLogType.Controls.Add(this.soWebAccessLog);
            this.ogSelectLogType.Controls.Add(this.soFileAccessLog);
            this.ogSelectLogType.Controls.Add(this.soOperationLog);
            this.ogSelectLogType.Controls.Add(this.soJobLog);
            this.ogSelectLogType.Controls.Add(this.soSystemLog);
            this.ogSelectLogType.Controls.Add(this.soUserAccessLog);
            this.ogSelectLogType.Location = new System.Drawing.Point(10, 48);
            this.ogSelectLogType.Name = "ogSelectLogType";
            this.ogSelectLogType.Size = new System.Drawing.Size(477, 65);
            this.ogSelectLogType.TabIndex = 3;
            this.ogSelectLogType.TabStop = false;
            this.ogSelectLogType.Text = "出力するログを選択してください。";
            this.ogSelectLogType.Value = 0;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(3, 12);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(62, 16);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "Option1";
            this.cSelOption1.Value = 1;
            // 
            // cSelOption2
            // 
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(3, 31);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(62, 16);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "Option2";
            this.cSelOption2.Value = 2;
            // 
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(3, 50);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(62, 16);
            this.cSelOption3.TabIndex = 2;
            this.cSelOption3.Text = "Option3";
            this.cSelOption3.Value = 3;
            // 
            // cSelOption4
            // 
            this.cSelOption4.AutoSize = true;
            this.cSelOption4.Location = new System.Drawing.Point(3, 69);
            this.cSelOption4.Name = "cSelOption4";
            this.cSelOption4.Size = new System.Drawing.Size(62, 16);
            this.cSelOption4.TabIndex = 3;
            this.cSelOption4.Text = "Option4";
            this.cSelOption4.Value = 4;
            // 
            // cSelOption5
            // 
            this.cSelOption5.AutoSize = true;
            this.cSelOption5.Location = new System.Drawing.Point(3, 88);
            this.cSelOption5.Name = "cSelOption5";
            this.cSelOption5.Size = new System.Drawing.Size(62, 16);
            this.cSelOption5.TabIndex = 4;
            this.cSelOption5.Text = "Option5";
            this.cSelOption5.Value = 5;
            // 
            // cSelOption6
            // 
            this.cSelOption6.AutoSize = true;
            this.cSelOption6.Location = new System.Drawing.Point(9, 18);
            this.cSelOption6.Name = "cSelOption6";
            this.cSelOption6.Size = new System.Drawing.Size(62, 16);
            this.cSelOption6.TabIndex = 5;
            this.cSelOption6.Text = "Option6";
            this.cSelOption6.Value = 6;
            // 
            // soWebAccessLog
            // 
            this.soWebAccessLog.AutoSize = true;
            this.soWebAccessLog.Location = new System.Drawing.Point(296, 41);
            this.soWebAccessLog.Name = "soWebAccessLog";
            this.soWebAccessLog.Size = new System.Drawing.Size(86, 19);
            this.soWebAccessLog.TabIndex = 5;
            this.soWebAccessLog.Text = "Webアクセス";
            this.soWebAccessLog.Value = 6;
            // 
            // soFileAccessLog
            // 
            this.soFileAccessLog.AutoSize = true;
            this.soFileAccessLog.Location = new System.Drawing.Point(166, 41);
            this.soFileAccessLog.Name = "soFileAccessLog";
            this.soFileAccessLog.Size = new System.Drawing.Size(95, 19);
            this.soFileAccessLog.TabIndex = 4;
            this.soFileAccessLog.Text = "ファイルアクセス";
            this.soFileAccessLog.Value = 5;
            // 
            // soOperationLog
            // 
            this.soOperationLog.AutoSize = true;
            this.soOperationLog.Location = new System.Drawing.Point(14, 41);
            this.soOperationLog.Name = "soOperationLog";
            this.soOperationLog.Size = new System.Drawing.Size(88, 19);
            this.soOperationLog.TabIndex = 3;
            this.soOperationLog.Text = "オペレーション";
            this.soOperationLog.Value = 4;
            // 
            // soJobLog
            // 
            this.soJobLog.AutoSize = true;
            this.soJobLog.Location = new System.Drawing.Point(296, 18);
            this.soJobLog.Name = "soJobLog";
            this.soJobLog.Size = new System.Drawing.Size(50, 19);
            this.soJobLog.TabIndex = 2;
            this.soJobLog.Text = "ジョブ";
            this.soJobLog.Value = 3;
            // 
            // soSystemLog
            // 
            this.soSystemLog.AutoSize = true;
            this.soSystemLog.Location = new System.Drawing.Point(166, 18);
            this.soSystemLog.Name = "soSystemLog";
            this.soSystemLog.Size = new System.Drawing.Size(63, 19);
            this.soSystemLog.TabIndex = 1;
            this.soSystemLog.Text = "システム";
            this.soSystemLog.Value = 2;
            // 
            // soUserAccessLog
            // 
            this.soUserAccessLog.AutoSize = true;
            this.soUserAccessLog.Location = new System.Drawing.Point(14, 18);
            this.soUserAccessLog.Name = "soUserAccessLog";
            this.soUserAccessLog.Size = new System.Drawing.Size(101, 19);
            this.soUserAccessLog.TabIndex = 0;
            this.soUserAccessLog.TabStop = true;
            this.soUserAccessLog.Text = "ユーザーアクセス";
            this.soUserAccessLog.Value = 1;
            // 
            // COutputLogDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(501, 222);
            this.Controls.Add(this.gboxPeriod);
            this.Controls.Add(this.ogSelectLogType);
            this.Controls.Add(this.btnDirOutput);
            this.Controls.Add(this.textPathOutput);
            this.Controls.Add(this.lblPathOutput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COutputLogDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ダイアログテンプレート";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDeleteLogDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CDeleteLogDlg_Load);
            this.gboxPeriod.ResumeLayout(false);
            this.gboxPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogSelectLogType)).EndInit();
            this.ogSelectLogType.ResumeLayout(false);
            this.ogSelectLogType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPathOutput;
        private System.Windows.Forms.TextBox textPathOutput;
        private System.Windows.Forms.Button btnDirOutput;
        private COptionGroup ogSelectLogType;
        private CSelOption soOperationLog;
        private CSelOption soJobLog;
        private CSelOption soSystemLog;
        private CSelOption soUserAccessLog;
        private CSelOption soWebAccessLog;
        private CSelOption soFileAccessLog;
        private System.Windows.Forms.SaveFileDialog sfdLog;
        private System.Windows.Forms.GroupBox gboxPeriod;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
        private CSelOption cSelOption3;
        private CSelOption cSelOption4;
        private CSelOption cSelOption5;
        private CSelOption cSelOption6;
    }
}
