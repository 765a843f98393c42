namespace DRAVAVEX.DorriNia
{
    partial class CExportPdfOptionControl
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpSecurity = new System.Windows.Forms.TabPage();
            this.pnlSecurityMain = new System.Windows.Forms.Panel();
            this.pnlSecurity2 = new System.Windows.Forms.Panel();
            this.gboxPermission = new System.Windows.Forms.GroupBox();
            this.chkbIsPrint = new System.Windows.Forms.CheckBox();
            this.chkbIsPrintLow = new System.Windows.Forms.CheckBox();
            this.chkbIsPrintHigh = new System.Windows.Forms.CheckBox();
            this.chkbIsEdit = new System.Windows.Forms.CheckBox();
            this.chkbIsClipboard = new System.Windows.Forms.CheckBox();
            this.ogEncryption = new COptionGroup();
            this.soEncryption2 = new CSelOption();
            this.soEncryption1 = new CSelOption();
            this.gboxPassword = new System.Windows.Forms.GroupBox();
            this.txtPasswordUser = new CPasswordTextBox();
            this.txtPasswordOwner = new CPasswordTextBox();
            this.lblPasswordUser = new System.Windows.Forms.Label();
            this.lblPasswordOwner = new System.Windows.Forms.Label();
            this.pnlSecurity1 = new System.Windows.Forms.Panel();
            this.chkbIsSecurity = new System.Windows.Forms.CheckBox();
            this.tpProperty = new System.Windows.Forms.TabPage();
            this.txtTitle = new CCustomTextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSubject = new CCustomTextBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.txtProducer = new CCustomTextBox();
            this.lblProducer = new System.Windows.Forms.Label();
            this.txtKeyword = new CCustomTextBox();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtCreator = new CCustomTextBox();
            this.lblCreator = new System.Windows.Forms.Label();
            this.textAuthor = new CCustomTextBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.cboxPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.cSelOption1 = new CSelOption();
            this.cSelOption2 = new CSelOption();
            this.tcMain.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.pnlSecurityMain.SuspendLayout();
            this.pnlSecurity2.SuspendLayout();
            this.gboxPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogEncryption)).BeginInit();
            this.ogEncryption.SuspendLayout();
            this.gboxPassword.SuspendLayout();
            this.pnlSecurity1.SuspendLayout();
            this.tpProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpSecurity);
            this.tcMain.Controls.Add(this.tpProperty);
            this.tcMain.Location = new System.Drawing.Point(3, 35);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(391, 338);
            this.tcMain.TabIndex = 2;
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.pnlSecurityMain);
            this.tpSecurity.Location = new System.Drawing.Point(4, 24);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.tpSecurity.Size = new System.Drawing.Size(383, 310);
            this.tpSecurity.TabIndex = 0;
            this.tpSecurity.Text = "セキュリティ";
            this.tpSecurity.UseVisualStyleBackColor = true;
            // 
            // pnlSecurityMain
            // 
            this.pnlSecurityMain.Controls.Add(this.pnlSecurity2);
            this.pnlSecurityMain.Controls.Add(this.pnlSecurity1);
            this.pnlSecurityMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSecurityMain.Location = new System.Drawing.Point(3, 3);
            this.pnlSecurityMain.Name = "pnlSecurityMain";
            this.pnlSecurityMain.Size = new System.Drawing.Size(377, 304);
            this.pnlSecurityMain.TabIndex = 3;
            // 
            // pnlSecurity2
            // 
            this.pnlSecurity2.Controls.Add(this.gboxPermission);
            this.pnlSecurity2.Controls.Add(this.ogEncryption);
            this.pnlSecurity2.Controls.Add(this.gboxPassword);
            this.pnlSecurity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSecurity2.Location = new System.Drawing.Point(0, 28);
            this.pnlSecurity2.Name = "pnlSecurity2";
            this.pnlSecurity2.Size = new System.Drawing.Size(377, 276);
            this.pnlSecurity2.TabIndex = 1;
            // 
            // gboxPermission
            // 
            this.gboxPermission.Controls.Add(this.chkbIsPrint);
            this.gboxPermission.Controls.Add(this.chkbIsPrintLow);
            this.gboxPermission.Controls.Add(this.chkbIsPrintHigh);
            this.gboxPermission.Controls.Add(this.chkbIsEdit);
            this.gboxPermission.Controls.Add(this.chkbIsClipboard);
            this.gboxPermission.Location = new System.Drawing.Point(14, 141);
            this.gboxPermission.Name = "gboxPermission";
            this.gboxPermission.Size = new System.Drawing.Size(351, 130);
            this.gboxPermission.TabIndex = 2;
            this.gboxPermission.TabStop = false;
            this.gboxPermission.Text = "文書に関連付けられた許可";
            // 
            // chkbIsPrint
            // 
            this.chkbIsPrint.AutoSize = true;
            this.chkbIsPrint.Location = new System.Drawing.Point(13, 63);
            this.chkbIsPrint.Name = "chkbIsPrint";
            this.chkbIsPrint.Size = new System.Drawing.Size(156, 19);
            this.chkbIsPrint.TabIndex = 2;
            this.chkbIsPrint.Text = "コンテンツの印刷を許可する";
            this.chkbIsPrint.UseVisualStyleBackColor = true;
            this.chkbIsPrint.CheckedChanged += new System.EventHandler(this.chkbIsPrint_CheckedChanged);
            // 
            // chkbIsPrintLow
            // 
            this.chkbIsPrintLow.AutoSize = true;
            this.chkbIsPrintLow.Location = new System.Drawing.Point(28, 107);
            this.chkbIsPrintLow.Name = "chkbIsPrintLow";
            this.chkbIsPrintLow.Size = new System.Drawing.Size(203, 19);
            this.chkbIsPrintLow.TabIndex = 4;
            this.chkbIsPrintLow.Text = "コンテンツを高解像度印刷を許可する";
            this.chkbIsPrintLow.UseVisualStyleBackColor = true;
            // 
            // chkbIsPrintHigh
            // 
            this.chkbIsPrintHigh.AutoSize = true;
            this.chkbIsPrintHigh.Location = new System.Drawing.Point(28, 85);
            this.chkbIsPrintHigh.Name = "chkbIsPrintHigh";
            this.chkbIsPrintHigh.Size = new System.Drawing.Size(203, 19);
            this.chkbIsPrintHigh.TabIndex = 3;
            this.chkbIsPrintHigh.Text = "コンテンツを低解像度印刷を許可する";
            this.chkbIsPrintHigh.UseVisualStyleBackColor = true;
            // 
            // chkbIsEdit
            // 
            this.chkbIsEdit.AutoSize = true;
            this.chkbIsEdit.Location = new System.Drawing.Point(13, 41);
            this.chkbIsEdit.Name = "chkbIsEdit";
            this.chkbIsEdit.Size = new System.Drawing.Size(156, 19);
            this.chkbIsEdit.TabIndex = 1;
            this.chkbIsEdit.Text = "コンテンツの修正を許可する";
            this.chkbIsEdit.UseVisualStyleBackColor = true;
            // 
            // chkbIsClipboard
            // 
            this.chkbIsClipboard.AutoSize = true;
            this.chkbIsClipboard.Location = new System.Drawing.Point(13, 19);
            this.chkbIsClipboard.Name = "chkbIsClipboard";
            this.chkbIsClipboard.Size = new System.Drawing.Size(217, 19);
            this.chkbIsClipboard.TabIndex = 0;
            this.chkbIsClipboard.Text = "コンテンツのクリックボードコピーを許可する";
            this.chkbIsClipboard.UseVisualStyleBackColor = true;
            // 
            // ogEncryption
            // 
            this.ogEncryption.Controls.Add(this.soEncryption2);
            this.ogEncryption.Controls.Add(this.soEncryption1);
            this.ogEncryption.Location = new System.Drawing.Point(14, 85);
            this.ogEncryption.Name = "ogEncryption";
            this.ogEncryption.Size = new System.Drawing.Size(351, 47);
            this.ogEncryption.TabIndex = 1;
            this.ogEncryption.TabStop = false;
            this.ogEncryption.Text = "暗号化";
            this.ogEncryption.Value = 0;
            // 
            // soEncryption2
            // 
            this.soEncryption2.AutoSize = true;
            this.soEncryption2.Location = new System.Drawing.Point(177, 18);
            this.soEncryption2.Name = "soEncryption2";
            this.soEncryption2.Size = new System.Drawing.Size(132, 19);
            this.soEncryption2.TabIndex = 1;
            this.soEncryption2.Text = "デフォルト暗号(40bit)";
            this.soEncryption2.Value = 2;
            // 
            // soEncryption1
            // 
            this.soEncryption1.AutoSize = true;
            this.soEncryption1.Location = new System.Drawing.Point(11, 18);
            this.soEncryption1.Name = "soEncryption1";
            this.soEncryption1.Size = new System.Drawing.Size(169, 19);
            this.soEncryption1.TabIndex = 0;
            this.soEncryption1.TabStop = true;
            this.soEncryption1.Text = "高度な暗号化規格(120bit) ";
            this.soEncryption1.Value = 1;
            // 
            // gboxPassword
            // 
            this.gboxPassword.Controls.Add(this.txtPasswordUser);
            this.gboxPassword.Controls.Add(this.txtPasswordOwner);
            this.gboxPassword.Controls.Add(this.lblPasswordUser);
            this.gboxPassword.Controls.Add(this.lblPasswordOwner);
            this.gboxPassword.Location = new System.Drawing.Point(14, 3);
            this.gboxPassword.Name = "gboxPassword";
            this.gboxPassword.Size = new System.Drawing.Size(351, 76);
            this.gboxPassword.TabIndex = 0;
            this.gboxPassword.TabStop = false;
            this.gboxPassword.Text = "パスワード";
            // 
            // txtPasswordUser
            // 
            this.txtPasswordUser.EditType = CPasswordTextBox.EEditType.DataNature;
            this.txtPasswordUser.EnableCopy = false;
            this.txtPasswordUser.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPasswordUser.IntegralByteLength = 20;
            this.txtPasswordUser.Location = new System.Drawing.Point(118, 47);
            this.txtPasswordUser.MaxByteLength = 20;
            this.txtPasswordUser.MaxLength = 20;
            this.txtPasswordUser.Name = "txtPasswordUser";
            this.txtPasswordUser.PasswordChar = '*';
            this.txtPasswordUser.Size = new System.Drawing.Size(220, 23);
            this.txtPasswordUser.TabIndex = 3;
            this.txtPasswordUser.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // txtPasswordOwner
            // 
            this.txtPasswordOwner.EditType = CPasswordTextBox.EEditType.DataNature;
            this.txtPasswordOwner.EnableCopy = false;
            this.txtPasswordOwner.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPasswordOwner.IntegralByteLength = 20;
            this.txtPasswordOwner.Location = new System.Drawing.Point(118, 17);
            this.txtPasswordOwner.MaxByteLength = 20;
            this.txtPasswordOwner.MaxLength = 20;
            this.txtPasswordOwner.Name = "txtPasswordOwner";
            this.txtPasswordOwner.PasswordChar = '*';
            this.txtPasswordOwner.Size = new System.Drawing.Size(220, 23);
            this.txtPasswordOwner.TabIndex = 1;
            this.txtPasswordOwner.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // lblPasswordUser
            // 
            this.lblPasswordUser.AutoSize = true;
            this.lblPasswordUser.Location = new System.Drawing.Point(11, 50);
            this.lblPasswordUser.Name = "lblPasswordUser";
            this.lblPasswordUser.Size = new System.Drawing.Size(93, 15);
            this.lblPasswordUser.TabIndex = 2;
            this.lblPasswordUser.Text = "ユーザーパスワード";
            // 
            // lblPasswordOwner
            // 
            this.lblPasswordOwner.AutoSize = true;
            this.lblPasswordOwner.Location = new System.Drawing.Point(11, 20);
            this.lblPasswordOwner.Name = "lblPasswordOwner";
            this.lblPasswordOwner.Size = new System.Drawing.Size(92, 15);
            this.lblPasswordOwner.TabIndex = 0;
            this.lblPasswordOwner.Text = "オーナーパスワード";
            // 
            // pnlSecurity1
            // 
            this.pnlSecurity1.Controls.Add(this.chkbIsSecurity);
            this.pnlSecurity1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSecurity1.Location = new System.Drawing.Point(0, 0);
            this.pnlSecurity1.Name = "pnlSecurity1";
            this.pnlSecurity1.Size = new System.Drawing.Size(377, 28);
            this.pnlSecurity1.TabIndex = 0;
            // 
            // chkbIsSecurity
            // 
            this.chkbIsSecurity.AutoSize = true;
            this.chkbIsSecurity.Location = new System.Drawing.Point(15, 5);
            this.chkbIsSecurity.Name = "chkbIsSecurity";
            this.chkbIsSecurity.Size = new System.Drawing.Size(153, 19);
            this.chkbIsSecurity.TabIndex = 0;
            this.chkbIsSecurity.Text = "セキュリティ設定を有効する";
            this.chkbIsSecurity.UseVisualStyleBackColor = true;
            this.chkbIsSecurity.Click += new System.EventHandler(this.chkbIsSecurity_Click);
            // 
            // tpProperty
            // 
            this.tpProperty.Controls.Add(this.txtTitle);
            this.tpProperty.Controls.Add(this.lblTitle);
            this.tpProperty.Controls.Add(this.txtSubject);
            this.tpProperty.Controls.Add(this.lblSubTitle);
            this.tpProperty.Controls.Add(this.txtProducer);
            this.tpProperty.Controls.Add(this.lblProducer);
            this.tpProperty.Controls.Add(this.txtKeyword);
            this.tpProperty.Controls.Add(this.lblKeyword);
            this.tpProperty.Controls.Add(this.txtCreator);
            this.tpProperty.Controls.Add(this.lblCreator);
            this.tpProperty.Controls.Add(this.textAuthor);
            this.tpProperty.Controls.Add(this.lblAuthor);
            this.tpProperty.Location = new System.Drawing.Point(4, 24);
            this.tpProperty.Name = "tpProperty";
            this.tpProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperty.Size = new System.Drawing.Size(383, 310);
            this.tpProperty.TabIndex = 1;
            this.tpProperty.Text = "プロパティ";
            this.tpProperty.UseVisualStyleBackColor = true;
            // 
            // txtTitle
            // 
            this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle.IntegralByteLength = 1024;
            this.txtTitle.Location = new System.Drawing.Point(79, 17);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(290, 23);
            this.txtTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(-19, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(97, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "タイトル：";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSubject
            // 
            this.txtSubject.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSubject.IntegralByteLength = 1024;
            this.txtSubject.Location = new System.Drawing.Point(79, 67);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(290, 23);
            this.txtSubject.TabIndex = 5;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Location = new System.Drawing.Point(-19, 67);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(97, 16);
            this.lblSubTitle.TabIndex = 4;
            this.lblSubTitle.Text = "サブタイトル：";
            this.lblSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProducer
            // 
            this.txtProducer.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtProducer.IntegralByteLength = 1024;
            this.txtProducer.Location = new System.Drawing.Point(109, 197);
            this.txtProducer.Name = "txtProducer";
            this.txtProducer.Size = new System.Drawing.Size(260, 23);
            this.txtProducer.TabIndex = 11;
            this.txtProducer.Visible = false;
            // 
            // lblProducer
            // 
            this.lblProducer.Location = new System.Drawing.Point(11, 197);
            this.lblProducer.Name = "lblProducer";
            this.lblProducer.Size = new System.Drawing.Size(97, 16);
            this.lblProducer.TabIndex = 10;
            this.lblProducer.Text = "プロデューサー：";
            this.lblProducer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProducer.Visible = false;
            // 
            // txtKeyword
            // 
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtKeyword.IntegralByteLength = 1024;
            this.txtKeyword.Location = new System.Drawing.Point(79, 92);
            this.txtKeyword.Multiline = true;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(290, 57);
            this.txtKeyword.TabIndex = 7;
            // 
            // lblKeyword
            // 
            this.lblKeyword.Location = new System.Drawing.Point(-19, 92);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(97, 16);
            this.lblKeyword.TabIndex = 6;
            this.lblKeyword.Text = "キーワード：";
            this.lblKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCreator
            // 
            this.txtCreator.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCreator.IntegralByteLength = 1024;
            this.txtCreator.Location = new System.Drawing.Point(79, 42);
            this.txtCreator.Name = "txtCreator";
            this.txtCreator.Size = new System.Drawing.Size(290, 23);
            this.txtCreator.TabIndex = 3;
            // 
            // lblCreator
            // 
            this.lblCreator.Location = new System.Drawing.Point(-19, 42);
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.Size = new System.Drawing.Size(97, 16);
            this.lblCreator.TabIndex = 2;
            this.lblCreator.Text = "作成者：";
            this.lblCreator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textAuthor
            // 
            this.textAuthor.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textAuthor.IntegralByteLength = 1024;
            this.textAuthor.Location = new System.Drawing.Point(109, 172);
            this.textAuthor.Name = "textAuthor";
            this.textAuthor.Size = new System.Drawing.Size(260, 23);
            this.textAuthor.TabIndex = 9;
            this.textAuthor.Visible = false;
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(11, 172);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(97, 16);
            this.lblAuthor.TabIndex = 8;
            this.lblAuthor.Text = "著作者：";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAuthor.Visible = false;
            // 
            // cboxPaperSize
            // 
            this.cboxPaperSize.FormattingEnabled = true;
            this.cboxPaperSize.Location = new System.Drawing.Point(81, 9);
            this.cboxPaperSize.Name = "cboxPaperSize";
            this.cboxPaperSize.Size = new System.Drawing.Size(200, 23);
            this.cboxPaperSize.TabIndex = 1;
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(12, 12);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(72, 15);
            this.lblPaperSize.TabIndex = 0;
            this.lblPaperSize.Text = "用紙サイズ：";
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
            // CExportPdfOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.cboxPaperSize);
            this.Controls.Add(this.lblPaperSize);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportPdfOptionControl";
            this.Size = new System.Drawing.Size(399, 376);
            this.Load += new System.EventHandler(this.CExportPdfOptionControl_Load);
            this.tcMain.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.pnlSecurityMain.ResumeLayout(false);
            this.pnlSecurity2.ResumeLayout(false);
            this.gboxPermission.ResumeLayout(false);
            this.gboxPermission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogEncryption)).EndInit();
            this.ogEncryption.ResumeLayout(false);
            this.ogEncryption.PerformLayout();
            this.gboxPassword.ResumeLayout(false);
            this.gboxPassword.PerformLayout();
            this.pnlSecurity1.ResumeLayout(false);
            this.pnlSecurity1.PerformLayout();
            this.tpProperty.ResumeLayout(false);
            this.tpProperty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpSecurity;
        private System.Windows.Forms.Panel pnlSecurity2;
        private System.Windows.Forms.GroupBox gboxPermission;
        private System.Windows.Forms.CheckBox chkbIsPrintLow;
        private System.Windows.Forms.CheckBox chkbIsPrintHigh;
        private System.Windows.Forms.CheckBox chkbIsEdit;
        private System.Windows.Forms.CheckBox chkbIsClipboard;
        private COptionGroup ogEncryption;
        private CSelOption soEncryption2;
        private CSelOption soEncryption1;
        private System.Windows.Forms.GroupBox gboxPassword;
        private CPasswordTextBox txtPasswordUser;
        private CPasswordTextBox txtPasswordOwner;
        private System.Windows.Forms.Label lblPasswordUser;
        private System.Windows.Forms.Label lblPasswordOwner;
        private System.Windows.Forms.TabPage tpProperty;
        private CCustomTextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        private CCustomTextBox txtSubject;
        private System.Windows.Forms.Label lblSubTitle;
        private CCustomTextBox txtProducer;
        private System.Windows.Forms.Label lblProducer;
        private CCustomTextBox txtKeyword;
        private System.Windows.Forms.Label lblKeyword;
        private CCustomTextBox txtCreator;
        private System.Windows.Forms.Label lblCreator;
        private CCustomTextBox textAuthor;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.ComboBox cboxPaperSize;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.Panel pnlSecurity1;
        private System.Windows.Forms.CheckBox chkbIsSecurity;
        private System.Windows.Forms.CheckBox chkbIsPrint;
        private System.Windows.Forms.Panel pnlSecurityMain;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
    }
}
