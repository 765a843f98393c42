/*
 * Shows a modal dialog that collects an account name and a password typed twice, and adapts its
 * title, labels, text box edit types, check box and help topic to the mode given at construction.
 * The constructor stores the mode. The Load event then calls InitControl, which applies the
 * per-mode settings on top of the layout that InitializeComponent builds. Clicking OK checks the
 * three fields in order; in proxy mode with the check box ticked, it then calls WriteAccountInfo,
 * which AES-encrypts both values into the current user's registry. The static ReadAccountInfo
 * decrypts them again, and both static methods can be called without showing the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

///--------------------------------------------
///--------------------------------------------
///--------------------------------------------
namespace DRAVAVEX.DorriNia{
	/// <summary>
	/// アカウント設定ダイアログ
	/// </summary>
	public class CAccountSettingDlg : System.Windows.Forms.Form{
        //---------------------------------------------------------------------------
        public enum EAccountSettingDlgMode
        {
            /// <summary>
            /// Selects the title, help topic, edit types and check box behaviour that InitControl
            /// applies.
            /// </summary>
            DEFAULT = 0,
            DOMAIN_ADMIN = 1,
            TASK = 2,
            IMPORT = 3,
            SSL_ACCOUNT = 4,
            PROXY_ACCOUNT = 5,
        };

        /// <summary>
        /// Help context passed to ShowHelp; InitControl sets it in every mode except PROXY_ACCOUNT,
        /// where it stays 0 and the help button is hidden.
        /// </summary>
        private int m_nHelpID = 0;
        /// <summary>
        /// Set once in the constructor and read by InitControl, btnOK_Click and ApplayAllItems.
        /// </summary>
        private EAccountSettingDlgMode m_eMode;

        /// <summary>
        /// Texts for the default mode; the label texts also replace the designer's label texts in
        /// every other mode.
        /// </summary>
        private const string STR_DLG_TITLE = "アカウント設定";
        private const string STR_LBL_ACCOUNT = "アカウント：";
        private const string STR_LBL_PASSWORD = "パスワード：";
        private const string STR_LBL_PASSWORD2 = "確認用パスワード：";
        private const string MSG_COMMON_0001 = "アカウント名を設定してください。";
        private const string MSG_COMMON_0002 = "パスワードを設定してください。";
        private const string MSG_COMMON_0003 = "確認用パスワードを設定してください。";
        private const string MSG_COMMON_0004 = "パスワードと確認用パスワードが一致しません。";

        /// <summary>
        /// Both WriteAccountInfo and ReadAccountInfo use this key, so stored values can only be
        /// decrypted while the two use the same value.
        /// </summary>
        private const string STR_AES_KEY = "<AES_KEY_PLACEHOLDER>";

        private System.ComponentModel.IContainer components;
        protected CPasswordTextBox cptbPassword;
        protected System.Windows.Forms.Label lblPassTitle;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnOK;
        protected CPasswordTextBox cptbPassword2;
        protected System.Windows.Forms.Label lblPassTitle2;
        private CUserNameTextBox textAccount;
        protected System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.CheckBox chkboxApplyAllItems;

		//---------------------------------------------------------------------------
        /// <summary>
        /// アカウント
        /// </summary>
        public string Account
        {
            get
            {
                return textAccount.Text;
            }
            set
            {
                textAccount.Text = value;
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return cptbPassword.Text;
            }
            set
            {
                cptbPassword.Text = value;
            }
        }

        /// <summary>
        /// 確認用パスワード
        /// </summary>
        public string PasswordConfirm
        {
            get
            {
                return cptbPassword2.Text;
            }
            set
            {
                cptbPassword2.Text = value;
            }
        }

        /// <summary>
        /// チェックボックス
        /// </summary>
        public bool ApplayAllItems
        {
            get
            {
                // True only in IMPORT mode with the box ticked; in PROXY_ACCOUNT mode the same box
                // means "save account info", this property returns false, and btnOK_Click reads
                // the box directly.
                return (CAccountSettingDlg.EAccountSettingDlgMode.IMPORT == m_eMode)
                    && chkboxApplyAllItems.Checked;
            }
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public CAccountSettingDlg(EAccountSettingDlgMode eMode) {
			InitializeComponent();
            // The mode is stored before the form is shown, so it is already set when Load runs
            // InitControl.
            m_eMode = eMode;
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// ダイアログ表示
        /// </summary>
        private void CAccountSettingDlg_Load(object sender, System.EventArgs e) {
            // Mode-dependent settings are applied here rather than in the constructor and override
            // the designer values.
            InitControl();
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        protected void InitControl() {
            // DPI対応
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            // Fixed border, centred on the parent, help button but no maximize, minimize or icon;
            // PROXY_ACCOUNT later turns the help button off again.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;

            //----------------
            switch (m_eMode)
            {
                case CAccountSettingDlg.EAccountSettingDlgMode.DOMAIN_ADMIN:
                    Text = "ドメイン管理者アカウントの設定";
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    // Replaces the edit type set in InitializeComponent on all three text boxes;
                    // the DEFAULT branch keeps the designer's edit type.
                    textAccount.EditType = CUserNameTextBox.EEditType.Windows;
                    cptbPassword.EditType = CPasswordTextBox.EEditType.Windows;
                    cptbPassword2.EditType = CPasswordTextBox.EEditType.Windows;

                    // The check box is hidden in every mode except IMPORT and PROXY_ACCOUNT.
                    chkboxApplyAllItems.Visible = false;
                    m_nHelpID = SCServerHelp.XDNS_DLG_OptionSet_DomainAccountSet;
                    
                    break;
                case CAccountSettingDlg.EAccountSettingDlgMode.TASK:
                    Text = "タスクの登録と実行に使用するアカウントの設定";
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    textAccount.EditType = CUserNameTextBox.EEditType.Windows;
                    cptbPassword.EditType = CPasswordTextBox.EEditType.Windows;
                    cptbPassword2.EditType = CPasswordTextBox.EEditType.Windows;

                    chkboxApplyAllItems.Visible = false;
                    m_nHelpID = SCServerHelp.XDNS_DLG_OptionSet_TaskAccountSet;

                    break;
                case CAccountSettingDlg.EAccountSettingDlgMode.IMPORT:
                   // Same title and help topic as TASK, but it adds the visible apply-to-all check
                   // box and keeps the dialog on top.
                   Text = "タスクの登録と実行に使用するアカウントの設定";
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    textAccount.EditType = CUserNameTextBox.EEditType.Windows;
                    cptbPassword.EditType = CPasswordTextBox.EEditType.Windows;
                    cptbPassword2.EditType = CPasswordTextBox.EEditType.Windows;

                    chkboxApplyAllItems.Text = "すべての項目に適用";
                    chkboxApplyAllItems.Visible = true;
                    // IMPORT, SSL_ACCOUNT and PROXY_ACCOUNT set TopMost.
                    TopMost = true;
                    m_nHelpID = SCServerHelp.XDNS_DLG_OptionSet_TaskAccountSet;

                    break;

                case CAccountSettingDlg.EAccountSettingDlgMode.SSL_ACCOUNT:
                    Text = "SSL認証に使用するアカウントの設定";
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    textAccount.EditType = CUserNameTextBox.EEditType.Windows;
                    cptbPassword.EditType = CPasswordTextBox.EEditType.Windows;
                    cptbPassword2.EditType = CPasswordTextBox.EEditType.Windows;
                    chkboxApplyAllItems.Visible = false;
                    TopMost = true;
                    m_nHelpID = SCServerHelp.XDNS_DLG_OptionSet_MailSet_SSL;
                    break;

                case CAccountSettingDlg.EAccountSettingDlgMode.PROXY_ACCOUNT:
                    StartPosition = FormStartPosition.CenterParent;
                    Text = "プロキシ認証に使用するアカウントの設定";
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    textAccount.EditType = CUserNameTextBox.EEditType.Windows;
                    cptbPassword.EditType = CPasswordTextBox.EEditType.Windows;
                    cptbPassword2.EditType = CPasswordTextBox.EEditType.Windows;
                    // Here the check box decides whether btnOK_Click saves the entered values
                    // through WriteAccountInfo.
                    chkboxApplyAllItems.Visible = true;
                    chkboxApplyAllItems.Text = "アカウント情報を保存する";
                    TopMost = true;
                    // No help topic is assigned in this mode, so m_nHelpID stays at its initial 0.
                    HelpButton = false;
                    break;

                case CAccountSettingDlg.EAccountSettingDlgMode.DEFAULT:
                // Any value outside the enum is handled like DEFAULT.
                default:
                    Text = STR_DLG_TITLE;
                    lblAccount.Text = STR_LBL_ACCOUNT;
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;

                    chkboxApplyAllItems.Visible = false;
                    m_nHelpID = SCServerHelp.XDNS_DLG_OptionSet_DomainAccountSet;

                    break;
            }
            //----------------
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // btnOK has no DialogResult of its own, so the form stays open after each failed check
            // and closes only when the last line sets OK.
            DialogResult = DialogResult.None;

            //----------------
            // 入力値チェック
            if (string.IsNullOrEmpty(textAccount.Text)) {
                // The fields are checked from top to bottom; the first empty one gets an error and
                // the focus, and the later checks are skipped.
                SCMessageBoxWrapper.ShowMsgBoxError(MSG_COMMON_0001, Text);
                textAccount.Focus(); return;
            }
            if (string.IsNullOrEmpty(cptbPassword.Text)) {
                SCMessageBoxWrapper.ShowMsgBoxError(MSG_COMMON_0002, Text);
                cptbPassword.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cptbPassword2.Text)) {
                SCMessageBoxWrapper.ShowMsgBoxError(MSG_COMMON_0003, Text);
                cptbPassword2.Focus();
                return;
            }
            // On a mismatch, both password fields are cleared so the user types them again from
            // the first one.
            if (cptbPassword.Text != cptbPassword2.Text) {
                SCMessageBoxWrapper.ShowMsgBoxError(MSG_COMMON_0004, Text);

                cptbPassword.Text = "";
                cptbPassword2.Text = "";
                cptbPassword.Focus();
                return;
            }

            // プロキシの場合はレジストリに保存
            if (EAccountSettingDlgMode.PROXY_ACCOUNT == m_eMode && chkboxApplyAllItems.Checked)
            {
                // The return value is not checked, so the dialog still closes with OK if
                // encryption fails.
                WriteAccountInfo(m_eMode, textAccount.Text, cptbPassword.Text);
            }
            DialogResult = DialogResult.OK;
            //----------------
        }

		//---------------------------------------------------------------------------
        // ヘルプボタンクリック
        //---------------------------------------------------------------------------
        private void CAccountSettingDlg_HelpButtonClicked(object sender, CancelEventArgs e) {
            // Uses the help topic that InitControl chose for the current mode.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, m_nHelpID);
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// 情報を読み込む
        /// </summary>
        public static bool ReadAccountInfo(EAccountSettingDlgMode eMode, out string strAccount, out string strPassword)
        {
            // The out values start empty, so every false return leaves them empty or partly filled
            // rather than unassigned.
            strAccount = "";
            strPassword = "";

            string strAcct = "";
            string strPass = "";

            //----------------
            if (eMode == CAccountSettingDlg.EAccountSettingDlgMode.PROXY_ACCOUNT) {
                // Only PROXY_ACCOUNT reads the registry; in any other mode both strings stay
                // empty, nothing is decrypted and the method returns false.
                CRegistry.GetCurrentUserValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ProxyAccount", out strAcct);
                CRegistry.GetCurrentUserValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ProxyPassword", out strPass);
            }

            // A missing or empty stored value skips decryption and leaves that output empty.
            if (strAcct != null && strAcct.Length > 0)
            {
                // 文字列の復号化
                if (!CCommon.DecryptStringOfAES(strAcct, STR_AES_KEY, ref strAccount))
                    return false;
            }

            if (strPass != null && strPass.Length > 0)
            {
                // 文字列の復号化
                if (!CCommon.DecryptStringOfAES(strPass, STR_AES_KEY, ref strPassword))
                    return false;
            }

            // ブランクの場合はエラー
            if (strAccount.Length == 0 && strPassword.Length == 0)
                return false;

            // True when at least one value decrypted to a non-empty string; for example, a stored
            // account with an empty stored password returns true with strPassword "".
            return true;
        }

		//---------------------------------------------------------------------------
        /// <summary>
        /// 情報を書き込む
        /// </summary>
        public static bool WriteAccountInfo(EAccountSettingDlgMode eMode, string strAccount, string strPassword)
        {
            // bRet is never changed, so the method returns true whenever both encryptions succeed,
            // including modes where nothing is written.
            bool bRet = true;
            string strAcct = "";
            string strPass = "";

            //----------------
            // 文字列の暗号化
            if (!CCommon.EncryptStringOfAES(strAccount, STR_AES_KEY, ref strAcct))
                return false;

            // 文字列の暗号化
            if (!CCommon.EncryptStringOfAES(strPassword, STR_AES_KEY, ref strPass))
                return false;

            // Encryption runs before this mode check, so in modes other than PROXY_ACCOUNT both
            // values are encrypted but not stored.
            if (eMode == CAccountSettingDlg.EAccountSettingDlgMode.PROXY_ACCOUNT)
            {
                // Writes to the same key and value names that ReadAccountInfo reads.
                CRegistry.SetCurrentUserValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ProxyAccount", strAcct);
                CRegistry.SetCurrentUserValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ProxyPassword", strPass);
            }
            //----------------

            return bRet;
        }

        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing) {
			// components is disposed only on an explicit Dispose; the base class then releases the
			// form's own resources.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            lblPassTitle = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            lblPassTitle2 = new System.Windows.Forms.Label();
            lblAccount = new System.Windows.Forms.Label();
            chkboxApplyAllItems = new System.Windows.Forms.CheckBox();
            textAccount = new DRAVAVEX.DorriNia.CUserNameTextBox();
            cptbPassword2 = new DRAVAVEX.DorriNia.CPasswordTextBox();
            cptbPassword = new DRAVAVEX.DorriNia.CPasswordTextBox();
            this.SuspendLayout();
            // 
            // lblPassTitle
            // 
            lblPassTitle.AutoSize = true;
            lblPassTitle.Location = new System.Drawing.Point(68, 44);
            lblPassTitle.Name = "lblPassTitle";
            lblPassTitle.Size = new System.Drawing.Size(65, 15);
            lblPassTitle.TabIndex = 2;
            lblPassTitle.Text = "パスワード：";
            lblPassTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(255, 102);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(86, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.Location = new System.Drawing.Point(164, 102);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(86, 23);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // lblPassTitle2
            // 
            lblPassTitle2.Location = new System.Drawing.Point(9, 70);
            lblPassTitle2.Name = "lblPassTitle2";
            lblPassTitle2.Size = new System.Drawing.Size(124, 20);
            lblPassTitle2.TabIndex = 4;
            lblPassTitle2.Text = "パスワードの確認入力：";
            lblPassTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccount
            // 
            lblAccount.AutoSize = true;
            lblAccount.Location = new System.Drawing.Point(70, 15);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(63, 15);
            lblAccount.TabIndex = 0;
            lblAccount.Text = "アカウント：";
            lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkboxApplyAllItems
            // 
            chkboxApplyAllItems.AutoSize = true;
            chkboxApplyAllItems.Location = new System.Drawing.Point(12, 104);
            chkboxApplyAllItems.Name = "chkboxApplyAllItems";
            chkboxApplyAllItems.Size = new System.Drawing.Size(122, 19);
            chkboxApplyAllItems.TabIndex = 6;
            chkboxApplyAllItems.Text = "すべての項目に適用";
            chkboxApplyAllItems.UseVisualStyleBackColor = true;
            // 
            // textAccount
            // 
            textAccount.EditType             = DRAVAVEX.DorriNia.CUserNameTextBox.EEditType.DataNature;
            textAccount.EnableCopy           = false;
            textAccount.ImeMode              = System.Windows.Forms.ImeMode.Off;
            textAccount.IntegralByteLength   = 20;
            textAccount.Location             = new System.Drawing.Point(136, 12);
            textAccount.MaxByteLength        = 20;
            textAccount.MaxLength            = 20;
            textAccount.Name                 = "textAccount";
            textAccount.Size                 = new System.Drawing.Size(204, 23);
            textAccount.TabIndex             = 1;
            textAccount.TextBoxType          = DRAVAVEX.DorriNia.CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // cptbPassword2
            // 
            cptbPassword2.EditType            = DRAVAVEX.DorriNia.CPasswordTextBox.EEditType.DataNature;
            cptbPassword2.EnableCopy          = false;
            cptbPassword2.ImeMode             = System.Windows.Forms.ImeMode.Off;
            cptbPassword2.IntegralByteLength  = 20;
            cptbPassword2.Location            = new System.Drawing.Point(136, 70);
            cptbPassword2.MaxByteLength       = 20;
            cptbPassword2.MaxLength           = 20;
            cptbPassword2.Name                = "cptbPassword2";
            cptbPassword2.PasswordChar        = '*';
            cptbPassword2.Size                = new System.Drawing.Size(204, 23);
            cptbPassword2.TabIndex            = 5;
            cptbPassword2.TextBoxType         = DRAVAVEX.DorriNia.CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // cptbPassword
            // 
            cptbPassword.EditType             = DRAVAVEX.DorriNia.CPasswordTextBox.EEditType.DataNature;
            cptbPassword.EnableCopy           = false;
            cptbPassword.ImeMode              = System.Windows.Forms.ImeMode.Off;
            cptbPassword.IntegralByteLength   = 20;
            cptbPassword.Location             = new System.Drawing.Point(136, 41);
            cptbPassword.MaxByteLength        = 20;
            cptbPassword.MaxLength            = 20;
            cptbPassword.Name                 = "cptbPassword";
            cptbPassword.PasswordChar         = '*';
            cptbPassword.Size                 = new System.Drawing.Size(204, 23);
            cptbPassword.TabIndex             = 3;
            cptbPassword.TextBoxType          = DRAVAVEX.DorriNia.CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // CAccountSettingDlg
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 135);
            this.Controls.Add(chkboxApplyAllItems);
            this.Controls.Add(lblAccount);
            this.Controls.Add(textAccount);
            this.Controls.Add(cptbPassword2);
            this.Controls.Add(lblPassTitle2);
            this.Controls.Add(cptbPassword);
            this.Controls.Add(lblPassTitle);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CAccountSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CAccountSettingDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CAccountSettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CAccountSettingDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
	}
}
