

namespace DRAVAVEX.DorriNia
{
    partial class CMailSettingDlg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkBoxUseMailAlertDefault = new System.Windows.Forms.CheckBox();
            this.chkBoxExportSystemLog = new System.Windows.Forms.CheckBox();
            this.lblMailAlert = new System.Windows.Forms.Label();
            this.cmbMailAlert = new System.Windows.Forms.ComboBox();
            this.gBoxMailAlert = new System.Windows.Forms.GroupBox();
            this.gBoxMailDataAlert = new System.Windows.Forms.GroupBox();
            this.btnMDA_Detail = new System.Windows.Forms.Button();
            this.btnMDA_DelAddress = new System.Windows.Forms.Button();
            this.btnMDA_AddAddress = new System.Windows.Forms.Button();
            this.dgvMDA_Address = new CCustomDataGridView();
            this.lblMDA_Address = new System.Windows.Forms.Label();
            this.btnMDA_ClearLastSendDatetime = new System.Windows.Forms.Button();
            this.txtMDA_LastSendDatetime = new System.Windows.Forms.TextBox();
            this.cmbMDA_SendInterval = new System.Windows.Forms.ComboBox();
            this.lblMDA_SendInterval = new System.Windows.Forms.Label();
            this.chkBoxMDA_ChangePath = new System.Windows.Forms.CheckBox();
            this.cmbMDA_PathNotify = new System.Windows.Forms.ComboBox();
            this.lblMDA_PathNotify = new System.Windows.Forms.Label();
            this.txtMDA_Comment = new CCustomTextBox();
            this.lblMDA_Comment = new System.Windows.Forms.Label();
            this.chkBoxMDA_Detail = new System.Windows.Forms.CheckBox();
            this.cmbMDA_Send = new System.Windows.Forms.ComboBox();
            this.chkBoxMDA_UseDefault = new System.Windows.Forms.CheckBox();
            this.lblMDA_Send = new System.Windows.Forms.Label();
            this.gBoxMailAlert.SuspendLayout();
            this.gBoxMailDataAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMDA_Address)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(491, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(399, 514);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkBoxUseMailAlertDefault
            // 
            this.chkBoxUseMailAlertDefault.AutoSize = true;
            this.chkBoxUseMailAlertDefault.Location = new System.Drawing.Point(15, 21);
            this.chkBoxUseMailAlertDefault.Name = "chkBoxUseMailAlertDefault";
            this.chkBoxUseMailAlertDefault.Size = new System.Drawing.Size(183, 19);
            this.chkBoxUseMailAlertDefault.TabIndex = 0;
            this.chkBoxUseMailAlertDefault.Text = "chkBoxUseMailAlertDefault";
            this.chkBoxUseMailAlertDefault.UseVisualStyleBackColor = true;
            this.chkBoxUseMailAlertDefault.CheckedChanged += new System.EventHandler(this.chkBoxUseMailAlertDefault_CheckedChanged);
            // 
            // chkBoxExportSystemLog
            // 
            this.chkBoxExportSystemLog.AutoSize = true;
            this.chkBoxExportSystemLog.Location = new System.Drawing.Point(15, 70);
            this.chkBoxExportSystemLog.Name = "chkBoxExportSystemLog";
            this.chkBoxExportSystemLog.Size = new System.Drawing.Size(172, 19);
            this.chkBoxExportSystemLog.TabIndex = 3;
            this.chkBoxExportSystemLog.Text = "chkBoxExportSystemLog";
            this.chkBoxExportSystemLog.UseVisualStyleBackColor = true;
            // 
            // lblMailAlert
            // 
            this.lblMailAlert.AutoSize = true;
            this.lblMailAlert.Location = new System.Drawing.Point(32, 47);
            this.lblMailAlert.Name = "lblMailAlert";
            this.lblMailAlert.Size = new System.Drawing.Size(71, 15);
            this.lblMailAlert.TabIndex = 1;
            this.lblMailAlert.Text = "lblMailAlert";
            this.lblMailAlert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMailAlert
            // 
            this.cmbMailAlert.FormattingEnabled = true;
            this.cmbMailAlert.Location = new System.Drawing.Point(122, 43);
            this.cmbMailAlert.Name = "cmbMailAlert";
            this.cmbMailAlert.Size = new System.Drawing.Size(180, 23);
            this.cmbMailAlert.TabIndex = 2;
            // 
            // gBoxMailAlert
            // 
            this.gBoxMailAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxMailAlert.Controls.Add(this.chkBoxExportSystemLog);
            this.gBoxMailAlert.Controls.Add(this.cmbMailAlert);
            this.gBoxMailAlert.Controls.Add(this.chkBoxUseMailAlertDefault);
            this.gBoxMailAlert.Controls.Add(this.lblMailAlert);
            this.gBoxMailAlert.Location = new System.Drawing.Point(12, 12);
            this.gBoxMailAlert.Name = "gBoxMailAlert";
            this.gBoxMailAlert.Size = new System.Drawing.Size(567, 96);
            this.gBoxMailAlert.TabIndex = 6;
            this.gBoxMailAlert.TabStop = false;
            this.gBoxMailAlert.Text = "gBoxMailAlert";
            // 
            // gBoxMailDataAlert
            // 
            this.gBoxMailDataAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxMailDataAlert.Controls.Add(this.btnMDA_Detail);
            this.gBoxMailDataAlert.Controls.Add(this.btnMDA_DelAddress);
            this.gBoxMailDataAlert.Controls.Add(this.btnMDA_AddAddress);
            this.gBoxMailDataAlert.Controls.Add(this.dgvMDA_Address);
            this.gBoxMailDataAlert.Controls.Add(this.lblMDA_Address);
            this.gBoxMailDataAlert.Controls.Add(this.btnMDA_ClearLastSendDatetime);
            this.gBoxMailDataAlert.Controls.Add(this.txtMDA_LastSendDatetime);
            this.gBoxMailDataAlert.Controls.Add(this.cmbMDA_SendInterval);
            this.gBoxMailDataAlert.Controls.Add(this.lblMDA_SendInterval);
            this.gBoxMailDataAlert.Controls.Add(this.chkBoxMDA_ChangePath);
            this.gBoxMailDataAlert.Controls.Add(this.cmbMDA_PathNotify);
            this.gBoxMailDataAlert.Controls.Add(this.lblMDA_PathNotify);
            this.gBoxMailDataAlert.Controls.Add(this.txtMDA_Comment);
            this.gBoxMailDataAlert.Controls.Add(this.lblMDA_Comment);
            this.gBoxMailDataAlert.Controls.Add(this.chkBoxMDA_Detail);
            this.gBoxMailDataAlert.Controls.Add(this.cmbMDA_Send);
            this.gBoxMailDataAlert.Controls.Add(this.chkBoxMDA_UseDefault);
            this.gBoxMailDataAlert.Controls.Add(this.lblMDA_Send);
            this.gBoxMailDataAlert.Location = new System.Drawing.Point(12, 114);
            this.gBoxMailDataAlert.Name = "gBoxMailDataAlert";
            this.gBoxMailDataAlert.Size = new System.Drawing.Size(565, 394);
            this.gBoxMailDataAlert.TabIndex = 7;
            this.gBoxMailDataAlert.TabStop = false;
            this.gBoxMailDataAlert.Text = "gBoxMailDataAlert";
            // 
            // btnMDA_Detail
            // 
            this.btnMDA_Detail.Location = new System.Drawing.Point(193, 205);
            this.btnMDA_Detail.Name = "btnMDA_Detail";
            this.btnMDA_Detail.Size = new System.Drawing.Size(79, 23);
            this.btnMDA_Detail.TabIndex = 37;
            this.btnMDA_Detail.Text = "btnMDA_Detail";
            this.btnMDA_Detail.UseVisualStyleBackColor = true;
            this.btnMDA_Detail.Click += new System.EventHandler(this.btnMDA_Detail_Click);
            // 
            // btnMDA_DelAddress
            // 
            this.btnMDA_DelAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMDA_DelAddress.Location = new System.Drawing.Point(184, 363);
            this.btnMDA_DelAddress.Name = "btnMDA_DelAddress";
            this.btnMDA_DelAddress.Size = new System.Drawing.Size(86, 23);
            this.btnMDA_DelAddress.TabIndex = 36;
            this.btnMDA_DelAddress.Text = "btnMDA_DelAddress";
            this.btnMDA_DelAddress.UseVisualStyleBackColor = true;
            this.btnMDA_DelAddress.Click += new System.EventHandler(this.btnMDA_DelAddress_Click);
            // 
            // btnMDA_AddAddress
            // 
            this.btnMDA_AddAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMDA_AddAddress.Location = new System.Drawing.Point(92, 363);
            this.btnMDA_AddAddress.Name = "btnMDA_AddAddress";
            this.btnMDA_AddAddress.Size = new System.Drawing.Size(86, 23);
            this.btnMDA_AddAddress.TabIndex = 35;
            this.btnMDA_AddAddress.Text = "btnMDA_AddAddress";
            this.btnMDA_AddAddress.UseVisualStyleBackColor = true;
            this.btnMDA_AddAddress.Click += new System.EventHandler(this.btnMDA_AddAddress_Click);
            // 
            // dgvMDA_Address
            // 
            this.dgvMDA_Address.AllowUserToDeleteRows = false;
            this.dgvMDA_Address.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMDA_Address.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMDA_Address.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMDA_Address.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvMDA_Address.Location = new System.Drawing.Point(92, 236);
            this.dgvMDA_Address.Name = "dgvMDA_Address";
            this.dgvMDA_Address.RowTemplate.Height = 21;
            this.dgvMDA_Address.ShowEditingIcon = false;
            this.dgvMDA_Address.Size = new System.Drawing.Size(458, 121);
            this.dgvMDA_Address.TabIndex = 34;
            // 
            // lblMDA_Address
            // 
            this.lblMDA_Address.Location = new System.Drawing.Point(6, 235);
            this.lblMDA_Address.Name = "lblMDA_Address";
            this.lblMDA_Address.Size = new System.Drawing.Size(80, 16);
            this.lblMDA_Address.TabIndex = 33;
            this.lblMDA_Address.Text = "lblMDA_Address";
            this.lblMDA_Address.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMDA_ClearLastSendDatetime
            // 
            this.btnMDA_ClearLastSendDatetime.Location = new System.Drawing.Point(491, 205);
            this.btnMDA_ClearLastSendDatetime.Name = "btnMDA_ClearLastSendDatetime";
            this.btnMDA_ClearLastSendDatetime.Size = new System.Drawing.Size(59, 23);
            this.btnMDA_ClearLastSendDatetime.TabIndex = 32;
            this.btnMDA_ClearLastSendDatetime.Text = "btnMDA_ClearLastSendDatetime";
            this.btnMDA_ClearLastSendDatetime.UseVisualStyleBackColor = true;
            this.btnMDA_ClearLastSendDatetime.Click += new System.EventHandler(this.btnMDA_ClearLastSendDatetime_Click);
            // 
            // txtMDA_LastSendDatetime
            // 
            this.txtMDA_LastSendDatetime.Location = new System.Drawing.Point(278, 206);
            this.txtMDA_LastSendDatetime.Multiline = true;
            this.txtMDA_LastSendDatetime.Name = "txtMDA_LastSendDatetime";
            this.txtMDA_LastSendDatetime.ReadOnly = true;
            this.txtMDA_LastSendDatetime.Size = new System.Drawing.Size(207, 20);
            this.txtMDA_LastSendDatetime.TabIndex = 31;
            this.txtMDA_LastSendDatetime.TabStop = false;
            // 
            // cmbMDA_SendInterval
            // 
            this.cmbMDA_SendInterval.FormattingEnabled = true;
            this.cmbMDA_SendInterval.Location = new System.Drawing.Point(92, 206);
            this.cmbMDA_SendInterval.Name = "cmbMDA_SendInterval";
            this.cmbMDA_SendInterval.Size = new System.Drawing.Size(95, 23);
            this.cmbMDA_SendInterval.TabIndex = 15;
            this.cmbMDA_SendInterval.SelectedIndexChanged += new System.EventHandler(this.cmbMDA_SendInterval_SelectedIndexChanged);
            // 
            // lblMDA_SendInterval
            // 
            this.lblMDA_SendInterval.Location = new System.Drawing.Point(4, 207);
            this.lblMDA_SendInterval.Name = "lblMDA_SendInterval";
            this.lblMDA_SendInterval.Size = new System.Drawing.Size(82, 17);
            this.lblMDA_SendInterval.TabIndex = 14;
            this.lblMDA_SendInterval.Text = "lblMDA_SendInterval";
            this.lblMDA_SendInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBoxMDA_ChangePath
            // 
            this.chkBoxMDA_ChangePath.AutoSize = true;
            this.chkBoxMDA_ChangePath.Location = new System.Drawing.Point(278, 179);
            this.chkBoxMDA_ChangePath.Name = "chkBoxMDA_ChangePath";
            this.chkBoxMDA_ChangePath.Size = new System.Drawing.Size(171, 19);
            this.chkBoxMDA_ChangePath.TabIndex = 13;
            this.chkBoxMDA_ChangePath.Text = "chkBoxMDA_ChangePath";
            this.chkBoxMDA_ChangePath.UseVisualStyleBackColor = true;
            // 
            // cmbMDA_PathNotify
            // 
            this.cmbMDA_PathNotify.FormattingEnabled = true;
            this.cmbMDA_PathNotify.Location = new System.Drawing.Point(92, 177);
            this.cmbMDA_PathNotify.Name = "cmbMDA_PathNotify";
            this.cmbMDA_PathNotify.Size = new System.Drawing.Size(180, 23);
            this.cmbMDA_PathNotify.TabIndex = 12;
            this.cmbMDA_PathNotify.SelectedIndexChanged += new System.EventHandler(this.cmbMDA_PathNotify_SelectedIndexChanged);
            // 
            // lblMDA_PathNotify
            // 
            this.lblMDA_PathNotify.Location = new System.Drawing.Point(6, 178);
            this.lblMDA_PathNotify.Name = "lblMDA_PathNotify";
            this.lblMDA_PathNotify.Size = new System.Drawing.Size(80, 16);
            this.lblMDA_PathNotify.TabIndex = 11;
            this.lblMDA_PathNotify.Text = "lblMDA_PathNotify";
            this.lblMDA_PathNotify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMDA_Comment
            // 
            this.txtMDA_Comment.AcceptsReturn = true;
            this.txtMDA_Comment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMDA_Comment.IntegralByteLength = 256;
            this.txtMDA_Comment.Location = new System.Drawing.Point(92, 100);
            this.txtMDA_Comment.Multiline = true;
            this.txtMDA_Comment.Name = "txtMDA_Comment";
            this.txtMDA_Comment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMDA_Comment.Size = new System.Drawing.Size(458, 70);
            this.txtMDA_Comment.TabIndex = 10;
            // 
            // lblMDA_Comment
            // 
            this.lblMDA_Comment.Location = new System.Drawing.Point(6, 101);
            this.lblMDA_Comment.Name = "lblMDA_Comment";
            this.lblMDA_Comment.Size = new System.Drawing.Size(80, 15);
            this.lblMDA_Comment.TabIndex = 8;
            this.lblMDA_Comment.Text = "lblMDA_Comment";
            this.lblMDA_Comment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBoxMDA_Detail
            // 
            this.chkBoxMDA_Detail.AutoSize = true;
            this.chkBoxMDA_Detail.Location = new System.Drawing.Point(15, 75);
            this.chkBoxMDA_Detail.Name = "chkBoxMDA_Detail";
            this.chkBoxMDA_Detail.Size = new System.Drawing.Size(136, 19);
            this.chkBoxMDA_Detail.TabIndex = 7;
            this.chkBoxMDA_Detail.Text = "chkBoxMDA_Detail";
            this.chkBoxMDA_Detail.UseVisualStyleBackColor = true;
            // 
            // cmbMDA_Send
            // 
            this.cmbMDA_Send.FormattingEnabled = true;
            this.cmbMDA_Send.Location = new System.Drawing.Point(122, 46);
            this.cmbMDA_Send.Name = "cmbMDA_Send";
            this.cmbMDA_Send.Size = new System.Drawing.Size(180, 23);
            this.cmbMDA_Send.TabIndex = 6;
            // 
            // chkBoxMDA_UseDefault
            // 
            this.chkBoxMDA_UseDefault.AutoSize = true;
            this.chkBoxMDA_UseDefault.Location = new System.Drawing.Point(15, 24);
            this.chkBoxMDA_UseDefault.Name = "chkBoxMDA_UseDefault";
            this.chkBoxMDA_UseDefault.Size = new System.Drawing.Size(166, 19);
            this.chkBoxMDA_UseDefault.TabIndex = 4;
            this.chkBoxMDA_UseDefault.Text = "chkBoxMDA_UseDefault";
            this.chkBoxMDA_UseDefault.UseVisualStyleBackColor = true;
            this.chkBoxMDA_UseDefault.CheckedChanged += new System.EventHandler(this.chkBoxMDA_UseDefault_CheckedChanged);
            // 
            // lblMDA_Send
            // 
            this.lblMDA_Send.AutoSize = true;
            this.lblMDA_Send.Location = new System.Drawing.Point(32, 50);
            this.lblMDA_Send.Name = "lblMDA_Send";
            this.lblMDA_Send.Size = new System.Drawing.Size(83, 15);
            this.lblMDA_Send.TabIndex = 5;
            this.lblMDA_Send.Text = "lblMDA_Send";
            this.lblMDA_Send.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CMailSettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(589, 545);
            this.Controls.Add(this.gBoxMailDataAlert);
            this.Controls.Add(this.gBoxMailAlert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CMailSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CMailSettingDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CMailSettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CMailSettingDlg_Load);
            this.gBoxMailAlert.ResumeLayout(false);
            this.gBoxMailAlert.PerformLayout();
            this.gBoxMailDataAlert.ResumeLayout(false);
            this.gBoxMailDataAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMDA_Address)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkBoxUseMailAlertDefault;
        private System.Windows.Forms.CheckBox chkBoxExportSystemLog;
        private System.Windows.Forms.Label lblMailAlert;
        private System.Windows.Forms.ComboBox cmbMailAlert;
        private System.Windows.Forms.GroupBox gBoxMailAlert;
        private System.Windows.Forms.GroupBox gBoxMailDataAlert;
        private System.Windows.Forms.ComboBox cmbMDA_Send;
        private System.Windows.Forms.CheckBox chkBoxMDA_UseDefault;
        private System.Windows.Forms.Label lblMDA_Send;
        private System.Windows.Forms.Label lblMDA_Comment;
        private System.Windows.Forms.CheckBox chkBoxMDA_Detail;
        protected CCustomTextBox txtMDA_Comment;
        private System.Windows.Forms.Label lblMDA_PathNotify;
        private System.Windows.Forms.CheckBox chkBoxMDA_ChangePath;
        private System.Windows.Forms.ComboBox cmbMDA_PathNotify;
        private System.Windows.Forms.ComboBox cmbMDA_SendInterval;
        private System.Windows.Forms.Label lblMDA_SendInterval;
        private System.Windows.Forms.TextBox txtMDA_LastSendDatetime;
        private System.Windows.Forms.Button btnMDA_ClearLastSendDatetime;
        private System.Windows.Forms.Label lblMDA_Address;
        private CCustomDataGridView dgvMDA_Address;
        private System.Windows.Forms.Button btnMDA_DelAddress;
        private System.Windows.Forms.Button btnMDA_AddAddress;
        private System.Windows.Forms.Button btnMDA_Detail;
    }
}
