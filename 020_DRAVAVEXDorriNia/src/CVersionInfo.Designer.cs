namespace DRAVAVEX.DorriNia
{
    partial class CVersionInfo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLicense = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbProductInfo = new System.Windows.Forms.Label();
            this.lbProductInfoText = new System.Windows.Forms.LinkLabel();
            this.lbSupportInfoText = new System.Windows.Forms.LinkLabel();
            this.lbSupportInfo = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCorporateName = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.lblCorporateNameText = new System.Windows.Forms.Label();
            this.lblUserNameText = new System.Windows.Forms.Label();
            this.lblSerialNumberText = new System.Windows.Forms.Label();
            this.lblVersionText = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pbVersion = new System.Windows.Forms.PictureBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbVersion)).BeginInit();
            this.pbVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLicense
            // 
            this.btnLicense.Location = new System.Drawing.Point(0, 0);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(93, 23);
            this.btnLicense.TabIndex = 1;
            this.btnLicense.Text = "ライセンス登録";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Visible = false;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(396, 264);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(93, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbProductInfo
            // 
            this.lbProductInfo.AutoSize = true;
            this.lbProductInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lbProductInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbProductInfo.ForeColor = System.Drawing.Color.Black;
            this.lbProductInfo.Location = new System.Drawing.Point(59, 243);
            this.lbProductInfo.Name = "lbProductInfo";
            this.lbProductInfo.Size = new System.Drawing.Size(59, 13);
            this.lbProductInfo.TabIndex = 2;
            this.lbProductInfo.Text = "製品情報";
            // 
            // lbProductInfoText
            // 
            this.lbProductInfoText.AutoSize = true;
            this.lbProductInfoText.BackColor = System.Drawing.SystemColors.Control;
            this.lbProductInfoText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbProductInfoText.ForeColor = System.Drawing.Color.Black;
            this.lbProductInfoText.LinkColor = System.Drawing.Color.Black;
            this.lbProductInfoText.Location = new System.Drawing.Point(165, 243);
            this.lbProductInfoText.Name = "lbProductInfoText";
            this.lbProductInfoText.Size = new System.Drawing.Size(155, 13);
            this.lbProductInfoText.TabIndex = 3;
            this.lbProductInfoText.TabStop = true;
            this.lbProductInfoText.Text = "http://www.product-info.example";
            this.lbProductInfoText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbProductInfo_LinkClicked);
            // 
            // lbSupportInfoText
            // 
            this.lbSupportInfoText.AutoSize = true;
            this.lbSupportInfoText.BackColor = System.Drawing.SystemColors.Control;
            this.lbSupportInfoText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbSupportInfoText.ForeColor = System.Drawing.Color.Black;
            this.lbSupportInfoText.LinkColor = System.Drawing.Color.Black;
            this.lbSupportInfoText.Location = new System.Drawing.Point(165, 260);
            this.lbSupportInfoText.Name = "lbSupportInfoText";
            this.lbSupportInfoText.Size = new System.Drawing.Size(146, 13);
            this.lbSupportInfoText.TabIndex = 5;
            this.lbSupportInfoText.TabStop = true;
            this.lbSupportInfoText.Text = "support@product-info.example";
            this.lbSupportInfoText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbSupportInfo_LinkClicked);
            // 
            // lbSupportInfo
            // 
            this.lbSupportInfo.AutoSize = true;
            this.lbSupportInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lbSupportInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbSupportInfo.ForeColor = System.Drawing.Color.Black;
            this.lbSupportInfo.Location = new System.Drawing.Point(59, 260);
            this.lbSupportInfo.Name = "lbSupportInfo";
            this.lbSupportInfo.Size = new System.Drawing.Size(52, 13);
            this.lbSupportInfo.TabIndex = 4;
            this.lbSupportInfo.Text = "サポート";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(18, 145);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(255, 13);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "この製品は次の方にライセンスされています。";
            // 
            // lblCorporateName
            // 
            this.lblCorporateName.AutoSize = true;
            this.lblCorporateName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCorporateName.Location = new System.Drawing.Point(59, 175);
            this.lblCorporateName.Name = "lblCorporateName";
            this.lblCorporateName.Size = new System.Drawing.Size(46, 13);
            this.lblCorporateName.TabIndex = 7;
            this.lblCorporateName.Text = "法人名";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserName.Location = new System.Drawing.Point(59, 192);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(59, 13);
            this.lblUserName.TabIndex = 8;
            this.lblUserName.Text = "使用者名";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSerialNumber.Location = new System.Drawing.Point(59, 209);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(80, 13);
            this.lblSerialNumber.TabIndex = 9;
            this.lblSerialNumber.Text = "シリアル番号";
            // 
            // lblCorporateNameText
            // 
            this.lblCorporateNameText.AutoSize = true;
            this.lblCorporateNameText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCorporateNameText.Location = new System.Drawing.Point(165, 175);
            this.lblCorporateNameText.Name = "lblCorporateNameText";
            this.lblCorporateNameText.Size = new System.Drawing.Size(133, 13);
            this.lblCorporateNameText.TabIndex = 10;
            this.lblCorporateNameText.Text = "lblCorporateNameText";
            // 
            // lblUserNameText
            // 
            this.lblUserNameText.AutoSize = true;
            this.lblUserNameText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserNameText.Location = new System.Drawing.Point(165, 192);
            this.lblUserNameText.Name = "lblUserNameText";
            this.lblUserNameText.Size = new System.Drawing.Size(102, 13);
            this.lblUserNameText.TabIndex = 11;
            this.lblUserNameText.Text = "lblUserNameText";
            // 
            // lblSerialNumberText
            // 
            this.lblSerialNumberText.AutoSize = true;
            this.lblSerialNumberText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSerialNumberText.Location = new System.Drawing.Point(165, 209);
            this.lblSerialNumberText.Name = "lblSerialNumberText";
            this.lblSerialNumberText.Size = new System.Drawing.Size(120, 13);
            this.lblSerialNumberText.TabIndex = 12;
            this.lblSerialNumberText.Text = "lblSerialNumberText";
            // 
            // lblVersionText
            // 
            this.lblVersionText.AutoSize = true;
            this.lblVersionText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersionText.Location = new System.Drawing.Point(165, 226);
            this.lblVersionText.Name = "lblVersionText";
            this.lblVersionText.Size = new System.Drawing.Size(88, 13);
            this.lblVersionText.TabIndex = 14;
            this.lblVersionText.Text = "lblVersionText";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(59, 226);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(63, 13);
            this.lblVersion.TabIndex = 13;
            this.lblVersion.Text = "バージョン";
            // 
            // pbVersion
            // 
            this.pbVersion.BackColor = System.Drawing.SystemColors.Window;
            this.pbVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbVersion.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Ver_all;
            this.pbVersion.InitialImage = global::DRAVAVEX.DorriNia.Properties.Resources.Ver_all;
            this.pbVersion.Location = new System.Drawing.Point(0, 0);
            this.pbVersion.Name = "pbVersion";
            this.pbVersion.Size = new System.Drawing.Size(501, 299);
            this.pbVersion.TabIndex = 0;
            this.pbVersion.TabStop = false;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Font = new System.Drawing.Font("メイリオ", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopyright.Location = new System.Drawing.Point(240, 108);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(258, 17);
            this.lblCopyright.TabIndex = 15;
            this.lblCopyright.Text = "Copyright © 2012 Example Software Corporation";
            // 
            // CVersionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(501, 299);
            this.Controls.Add(this.lblVersionText);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblSerialNumberText);
            this.Controls.Add(this.lblUserNameText);
            this.Controls.Add(this.lblCorporateNameText);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblCorporateName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lbSupportInfoText);
            this.Controls.Add(this.lbSupportInfo);
            this.Controls.Add(this.lbProductInfoText);
            this.Controls.Add(this.lbProductInfo);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.pbVersion);
            this.pbVersion.Controls.Add(this.lblCopyright);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVersionInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CVersionInfo";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CVersionInfo_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CVersionInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbVersion)).EndInit();
            this.pbVersion.ResumeLayout(false);
            this.pbVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.PictureBox pbVersion;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Label lbProductInfo;
        private System.Windows.Forms.LinkLabel lbProductInfoText;
        private System.Windows.Forms.LinkLabel lbSupportInfoText;
        private System.Windows.Forms.Label lbSupportInfo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCorporateName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label lblCorporateNameText;
        private System.Windows.Forms.Label lblUserNameText;
        private System.Windows.Forms.Label lblSerialNumberText;
        private System.Windows.Forms.Label lblVersionText;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
    }
}
