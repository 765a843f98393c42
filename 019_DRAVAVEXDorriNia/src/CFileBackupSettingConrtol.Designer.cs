namespace DRAVAVEX.DorriNia
{
    partial class CFileBackupSettingConrtol
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelIsFileBackupExecute = new System.Windows.Forms.Label();
            this.cboxIsCompression = new System.Windows.Forms.ComboBox();
            this.labelIsCompression = new System.Windows.Forms.Label();
            this.cboxStringDelimiter = new System.Windows.Forms.ComboBox();
            this.labelStringDelimiter = new System.Windows.Forms.Label();
            this.cboxStringKind = new System.Windows.Forms.ComboBox();
            this.labelStringKind = new System.Windows.Forms.Label();
            this.cboxIsFileBackupExecute = new System.Windows.Forms.ComboBox();
            this.cboxStringPosition = new System.Windows.Forms.ComboBox();
            this.labelStringPosition = new System.Windows.Forms.Label();
            this.cboxFileBackupTarget = new System.Windows.Forms.ComboBox();
            this.gboxBackupSetting = new System.Windows.Forms.GroupBox();
            this.cboxWhenSameNameFileExists = new System.Windows.Forms.ComboBox();
            this.labelWhenSameNameFileExists = new System.Windows.Forms.Label();
            this.labelFileBackupTarget = new System.Windows.Forms.Label();
            this.cboxFileBackupLocation = new System.Windows.Forms.ComboBox();
            this.labelFileBackupLocation = new System.Windows.Forms.Label();
            this.panelBackupFolder = new System.Windows.Forms.Panel();
            this.btnBackup = new System.Windows.Forms.Button();
            this.textBackup = new System.Windows.Forms.TextBox();
            this.labelBackup = new System.Windows.Forms.Label();
            this.gboxBackupSetting.SuspendLayout();
            this.panelBackupFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelIsFileBackupExecute
            // 
            this.labelIsFileBackupExecute.AutoSize = true;
            this.labelIsFileBackupExecute.Location = new System.Drawing.Point(5, 12);
            this.labelIsFileBackupExecute.Name = "labelIsFileBackupExecute";
            this.labelIsFileBackupExecute.Size = new System.Drawing.Size(155, 15);
            this.labelIsFileBackupExecute.TabIndex = 14;
            this.labelIsFileBackupExecute.Text = "出力ファイルをバックアップする：";
            this.labelIsFileBackupExecute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboxIsCompression
            // 
            this.cboxIsCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxIsCompression.FormattingEnabled = true;
            this.cboxIsCompression.Location = new System.Drawing.Point(204, 190);
            this.cboxIsCompression.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxIsCompression.Name = "cboxIsCompression";
            this.cboxIsCompression.Size = new System.Drawing.Size(270, 23);
            this.cboxIsCompression.TabIndex = 18;
            this.cboxIsCompression.SelectionChangeCommitted += new System.EventHandler(this.cboxIsCompression_SelectionChangeCommitted);
            // 
            // labelIsCompression
            // 
            this.labelIsCompression.Location = new System.Drawing.Point(4, 190);
            this.labelIsCompression.Name = "labelIsCompression";
            this.labelIsCompression.Size = new System.Drawing.Size(200, 15);
            this.labelIsCompression.TabIndex = 17;
            this.labelIsCompression.Text = "圧縮して保存する：";
            this.labelIsCompression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxStringDelimiter
            // 
            this.cboxStringDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxStringDelimiter.FormattingEnabled = true;
            this.cboxStringDelimiter.Location = new System.Drawing.Point(204, 159);
            this.cboxStringDelimiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxStringDelimiter.Name = "cboxStringDelimiter";
            this.cboxStringDelimiter.Size = new System.Drawing.Size(270, 23);
            this.cboxStringDelimiter.TabIndex = 16;
            this.cboxStringDelimiter.SelectionChangeCommitted += new System.EventHandler(this.cboxStringDelimiter_SelectionChangeCommitted);
            // 
            // labelStringDelimiter
            // 
            this.labelStringDelimiter.Location = new System.Drawing.Point(2, 159);
            this.labelStringDelimiter.Name = "labelStringDelimiter";
            this.labelStringDelimiter.Size = new System.Drawing.Size(200, 15);
            this.labelStringDelimiter.TabIndex = 15;
            this.labelStringDelimiter.Text = "付加する文字列の区切り文字：";
            this.labelStringDelimiter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxStringKind
            // 
            this.cboxStringKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxStringKind.FormattingEnabled = true;
            this.cboxStringKind.Location = new System.Drawing.Point(204, 128);
            this.cboxStringKind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxStringKind.Name = "cboxStringKind";
            this.cboxStringKind.Size = new System.Drawing.Size(270, 23);
            this.cboxStringKind.TabIndex = 14;
            this.cboxStringKind.SelectionChangeCommitted += new System.EventHandler(this.cboxStringKind_SelectionChangeCommitted);
            // 
            // labelStringKind
            // 
            this.labelStringKind.Location = new System.Drawing.Point(4, 128);
            this.labelStringKind.Name = "labelStringKind";
            this.labelStringKind.Size = new System.Drawing.Size(200, 15);
            this.labelStringKind.TabIndex = 13;
            this.labelStringKind.Text = "付加する文字列の種類：";
            this.labelStringKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxIsFileBackupExecute
            // 
            this.cboxIsFileBackupExecute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxIsFileBackupExecute.FormattingEnabled = true;
            this.cboxIsFileBackupExecute.Location = new System.Drawing.Point(166, 9);
            this.cboxIsFileBackupExecute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxIsFileBackupExecute.Name = "cboxIsFileBackupExecute";
            this.cboxIsFileBackupExecute.Size = new System.Drawing.Size(248, 23);
            this.cboxIsFileBackupExecute.TabIndex = 15;
            this.cboxIsFileBackupExecute.SelectedIndexChanged += new System.EventHandler(this.cboxIsFileBackupExecute_SelectedIndexChanged);
            this.cboxIsFileBackupExecute.SelectionChangeCommitted += new System.EventHandler(this.cboxIsFileBackupExecute_SelectionChangeCommitted);
            // 
            // cboxStringPosition
            // 
            this.cboxStringPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxStringPosition.FormattingEnabled = true;
            this.cboxStringPosition.Location = new System.Drawing.Point(204, 97);
            this.cboxStringPosition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxStringPosition.Name = "cboxStringPosition";
            this.cboxStringPosition.Size = new System.Drawing.Size(270, 23);
            this.cboxStringPosition.TabIndex = 12;
            this.cboxStringPosition.SelectionChangeCommitted += new System.EventHandler(this.cboxStringPosition_SelectionChangeCommitted);
            // 
            // labelStringPosition
            // 
            this.labelStringPosition.Location = new System.Drawing.Point(4, 97);
            this.labelStringPosition.Name = "labelStringPosition";
            this.labelStringPosition.Size = new System.Drawing.Size(200, 15);
            this.labelStringPosition.TabIndex = 11;
            this.labelStringPosition.Text = "付加する文字列の位置：";
            this.labelStringPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxFileBackupTarget
            // 
            this.cboxFileBackupTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFileBackupTarget.FormattingEnabled = true;
            this.cboxFileBackupTarget.Location = new System.Drawing.Point(204, 230);
            this.cboxFileBackupTarget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxFileBackupTarget.Name = "cboxFileBackupTarget";
            this.cboxFileBackupTarget.Size = new System.Drawing.Size(270, 23);
            this.cboxFileBackupTarget.TabIndex = 10;
            this.cboxFileBackupTarget.Visible = false;
            this.cboxFileBackupTarget.SelectionChangeCommitted += new System.EventHandler(this.cboxFileBackupTarget_SelectionChangeCommitted);
            // 
            // gboxBackupSetting
            // 
            this.gboxBackupSetting.Controls.Add(this.cboxWhenSameNameFileExists);
            this.gboxBackupSetting.Controls.Add(this.labelWhenSameNameFileExists);
            this.gboxBackupSetting.Controls.Add(this.cboxIsCompression);
            this.gboxBackupSetting.Controls.Add(this.labelIsCompression);
            this.gboxBackupSetting.Controls.Add(this.cboxStringDelimiter);
            this.gboxBackupSetting.Controls.Add(this.labelStringDelimiter);
            this.gboxBackupSetting.Controls.Add(this.cboxStringKind);
            this.gboxBackupSetting.Controls.Add(this.labelStringKind);
            this.gboxBackupSetting.Controls.Add(this.cboxStringPosition);
            this.gboxBackupSetting.Controls.Add(this.labelStringPosition);
            this.gboxBackupSetting.Controls.Add(this.cboxFileBackupTarget);
            this.gboxBackupSetting.Controls.Add(this.labelFileBackupTarget);
            this.gboxBackupSetting.Controls.Add(this.cboxFileBackupLocation);
            this.gboxBackupSetting.Controls.Add(this.labelFileBackupLocation);
            this.gboxBackupSetting.Controls.Add(this.panelBackupFolder);
            this.gboxBackupSetting.Location = new System.Drawing.Point(5, 35);
            this.gboxBackupSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gboxBackupSetting.Name = "gboxBackupSetting";
            this.gboxBackupSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gboxBackupSetting.Size = new System.Drawing.Size(488, 258);
            this.gboxBackupSetting.TabIndex = 13;
            this.gboxBackupSetting.TabStop = false;
            // 
            // cboxWhenSameNameFileExists
            // 
            this.cboxWhenSameNameFileExists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxWhenSameNameFileExists.FormattingEnabled = true;
            this.cboxWhenSameNameFileExists.Location = new System.Drawing.Point(204, 221);
            this.cboxWhenSameNameFileExists.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxWhenSameNameFileExists.Name = "cboxWhenSameNameFileExists";
            this.cboxWhenSameNameFileExists.Size = new System.Drawing.Size(270, 23);
            this.cboxWhenSameNameFileExists.TabIndex = 20;
            this.cboxWhenSameNameFileExists.SelectionChangeCommitted += new System.EventHandler(this.cboxWhenSameNameFileExists_SelectionChangeCommitted);
            // 
            // labelWhenSameNameFileExists
            // 
            this.labelWhenSameNameFileExists.Location = new System.Drawing.Point(4, 224);
            this.labelWhenSameNameFileExists.Name = "labelWhenSameNameFileExists";
            this.labelWhenSameNameFileExists.Size = new System.Drawing.Size(200, 15);
            this.labelWhenSameNameFileExists.TabIndex = 19;
            this.labelWhenSameNameFileExists.Text = "同一ファイル名が存在するときの処理：";
            this.labelWhenSameNameFileExists.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFileBackupTarget
            // 
            this.labelFileBackupTarget.Location = new System.Drawing.Point(4, 230);
            this.labelFileBackupTarget.Name = "labelFileBackupTarget";
            this.labelFileBackupTarget.Size = new System.Drawing.Size(200, 15);
            this.labelFileBackupTarget.TabIndex = 9;
            this.labelFileBackupTarget.Text = "バックアップの対象：";
            this.labelFileBackupTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFileBackupTarget.Visible = false;
            // 
            // cboxFileBackupLocation
            // 
            this.cboxFileBackupLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFileBackupLocation.FormattingEnabled = true;
            this.cboxFileBackupLocation.Location = new System.Drawing.Point(204, 22);
            this.cboxFileBackupLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboxFileBackupLocation.Name = "cboxFileBackupLocation";
            this.cboxFileBackupLocation.Size = new System.Drawing.Size(270, 23);
            this.cboxFileBackupLocation.TabIndex = 8;
            this.cboxFileBackupLocation.SelectedIndexChanged += new System.EventHandler(this.cboxFileBackupLocation_SelectedIndexChanged);
            this.cboxFileBackupLocation.SelectionChangeCommitted += new System.EventHandler(this.cboxFileBackupLocation_SelectionChangeCommitted);
            // 
            // labelFileBackupLocation
            // 
            this.labelFileBackupLocation.Location = new System.Drawing.Point(4, 25);
            this.labelFileBackupLocation.Name = "labelFileBackupLocation";
            this.labelFileBackupLocation.Size = new System.Drawing.Size(200, 15);
            this.labelFileBackupLocation.TabIndex = 7;
            this.labelFileBackupLocation.Text = "バックアップ先：";
            this.labelFileBackupLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelBackupFolder
            // 
            this.panelBackupFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBackupFolder.Controls.Add(this.btnBackup);
            this.panelBackupFolder.Controls.Add(this.textBackup);
            this.panelBackupFolder.Controls.Add(this.labelBackup);
            this.panelBackupFolder.Location = new System.Drawing.Point(3, 59);
            this.panelBackupFolder.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panelBackupFolder.Name = "panelBackupFolder";
            this.panelBackupFolder.Size = new System.Drawing.Size(479, 30);
            this.panelBackupFolder.TabIndex = 2;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBackup.Location = new System.Drawing.Point(444, 1);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(27, 27);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "...";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // textBackup
            // 
            this.textBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBackup.Location = new System.Drawing.Point(201, 4);
            this.textBackup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBackup.Name = "textBackup";
            this.textBackup.Size = new System.Drawing.Size(238, 23);
            this.textBackup.TabIndex = 1;
            this.textBackup.Leave += new System.EventHandler(this.textBackup_Leave);
            // 
            // labelBackup
            // 
            this.labelBackup.Location = new System.Drawing.Point(0, 5);
            this.labelBackup.Name = "labelBackup";
            this.labelBackup.Size = new System.Drawing.Size(201, 20);
            this.labelBackup.TabIndex = 0;
            this.labelBackup.Text = "バックアップフォルダー：";
            this.labelBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CFileBackupSettingConrtol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelIsFileBackupExecute);
            this.Controls.Add(this.cboxIsFileBackupExecute);
            this.Controls.Add(this.gboxBackupSetting);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CFileBackupSettingConrtol";
            this.Size = new System.Drawing.Size(499, 299);
            this.Load += new System.EventHandler(this.CFileBackupSettingConrtol_Load);
            this.gboxBackupSetting.ResumeLayout(false);
            this.panelBackupFolder.ResumeLayout(false);
            this.panelBackupFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelIsFileBackupExecute;
        private System.Windows.Forms.ComboBox cboxIsCompression;
        private System.Windows.Forms.Label labelIsCompression;
        private System.Windows.Forms.ComboBox cboxStringDelimiter;
        private System.Windows.Forms.Label labelStringDelimiter;
        private System.Windows.Forms.ComboBox cboxStringKind;
        private System.Windows.Forms.Label labelStringKind;
        private System.Windows.Forms.ComboBox cboxIsFileBackupExecute;
        private System.Windows.Forms.ComboBox cboxStringPosition;
        private System.Windows.Forms.Label labelStringPosition;
        private System.Windows.Forms.ComboBox cboxFileBackupTarget;
        private System.Windows.Forms.GroupBox gboxBackupSetting;
        private System.Windows.Forms.Label labelFileBackupTarget;
        private System.Windows.Forms.ComboBox cboxFileBackupLocation;
        private System.Windows.Forms.Label labelFileBackupLocation;
        private System.Windows.Forms.Panel panelBackupFolder;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.TextBox textBackup;
        private System.Windows.Forms.Label labelBackup;
        private System.Windows.Forms.ComboBox cboxWhenSameNameFileExists;
        private System.Windows.Forms.Label labelWhenSameNameFileExists;
    }
}
