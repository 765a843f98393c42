/*
 * Shows a password dialog with two fields, and it closes with OK only when both entries compare
 * equal. It builds on CPasswordDlg's first label, text box and OK/Cancel buttons, and adds a
 * second box and label below them. The constructor records a mode. The Load handler uses that mode
 * to pick the window title, the label texts and the help context number that the help button later
 * passes to SCServerHelp.ShowHelp. In the DataNature account mode it also sets the first box's
 * edit type and clipboard rights.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    public class CPasswordConfirmDlg : CPasswordDlg
    {	
        // ダイアログのタイトル
	    private const string STR_DLG_TITLE              ="パスワード";
        // ラベルの文言
        private const string STR_LBL_PASSWORD           = "パスワード：";
        private const string STR_LBL_PASSWORD2          = "確認用パスワード：";

        // パスワード確認ダイアログモード
        public enum EPasswordConfirmDlgMode
        {
            DEFAULT = 0,
            DATANATURE_ACCOUNT = 1,
            DATANATURE_FILE = 2,
            EXCEL_DEFAULT = 3,
            EXCEL_TEMPLATE = 4,
            OUTPUT_HTML = 5,
            PDF_OWNER = 6,
            PDF_USER = 7,
            WEBREPORT = 8
        };
        /// <summary>
        /// Set in the constructor and read only by the Load handler. Load runs when the form is
        /// first shown, so the mode is already stored even though it is assigned after InitForm.
        /// </summary>
        private EPasswordConfirmDlgMode m_eMode;

        // ヘルプコンテキスト番号
        private int m_nHelpID;

        // 確認用のパスワード入力テキストボックス
        protected CPasswordTextBox cptbPassword2;	
        protected System.Windows.Forms.Label lblPassTitle2;

        // 必要な設計者変数
        private System.ComponentModel.IContainer components = null;


	    // コンストラクタ
        public CPasswordConfirmDlg(EPasswordConfirmDlgMode eMode)
        {
            // InitializeComponent has to run first because it creates the second box and label and
            // attaches the OK, Cancel, Load and help handlers to the controls that the base class
            // supplies.
            InitializeComponent();
            InitForm();
            m_eMode = eMode;
        }


		// ロード時の処理
        private void CPasswordDlg_Load(object sender, EventArgs e)
        {
            // コントロールの初期化
	        InitControl();			

            lblPassTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Each case replaces the designer's title and second-label text. A value with no case
            // of its own falls to the default branch, which clears the title and uses the account
            // help context.
            switch (m_eMode)
            {
                case EPasswordConfirmDlgMode.DATANATURE_ACCOUNT:
                    this.Text = "パスワードの設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    // Only this mode changes the first box here. The DataNature edit type limits
                    // it to 20 bytes, copy is blocked and paste is allowed. The confirmation box
                    // keeps its designer limit of 20.
                    cptbPassword.EditType = CPasswordTextBox.EEditType.DataNature;
                    cptbPassword.EnableCopy = false;
                    cptbPassword.EnablePaste = true;
                    m_nHelpID = SCServerHelp.XDNS_DLG_Security_UserPSWSet;
                    break;
                case EPasswordConfirmDlgMode.DATANATURE_FILE:
                    this.Text = "パスワード(DataNature Smart)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_PivateOut_Prop_PSWSet;
                    break;
                case EPasswordConfirmDlgMode.EXCEL_DEFAULT:
                    this.Text = "パスワード(Excel)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_ExcelOut_Prop_DPSWSet;
                    break;
                case EPasswordConfirmDlgMode.EXCEL_TEMPLATE:
                    this.Text = "テンプレート毎のパスワード(Excel)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    // Uses the same help topic as the Excel default mode, so only the title tells
                    // the two modes apart.
                    m_nHelpID = SCServerHelp.XDNS_DLG_ExcelOut_Prop_DPSWSet;
                    break;
                case EPasswordConfirmDlgMode.OUTPUT_HTML:
                    this.Text = "パスワードの設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_RegistrationInfoOut_PSWSet;
                    break;
                case EPasswordConfirmDlgMode.PDF_OWNER:
                    this.Text = "パスワード(PDFオーナー)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_PDFOut_Prop_MUPSWSet;
                    break;
                case EPasswordConfirmDlgMode.PDF_USER:
                    this.Text = "パスワード(PDFユーザー)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_PDFOut_Prop_UPSWSet;
                    break;
                case EPasswordConfirmDlgMode.WEBREPORT:
                    this.Text = "パスワード(WEB)の設定";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_WebRepo_Prop_PSWSet;
                    break;
                case EPasswordConfirmDlgMode.DEFAULT:
                default:
                    // The empty title also becomes the caption of the mismatch warning that
                    // btnOK_Click shows.
                    this.Text = "";
                    lblPassTitle.Text = STR_LBL_PASSWORD;
                    lblPassTitle2.Text = STR_LBL_PASSWORD2;
                    m_nHelpID = SCServerHelp.XDNS_DLG_Security_UserPSWSet;
                    break;
            }
        }


        // OKボタンのイベント処理
        private void btnOK_Click(object sender, System.EventArgs e)
        {
	        // パスワードの比較
	        if (cptbPassword.Text.CompareTo(cptbPassword2.Text) != 0)
            {
		        // String.CompareTo is culture-sensitive, and any nonzero result counts as a
		        // mismatch. For example, "abc" against "abd" gives a nonzero result, so the
		        // warning appears with the current title as its caption.
		        SCMessageBoxWrapper.ShowMsgBoxWarning("パスワードが正しくありません。", this.Text);
                // Resetting DialogResult to None keeps the modal dialog open so the user can
                // retype. Both texts stay as they were entered.
                DialogResult = DialogResult.None;
		        return;
	        }

            // Reached only when the texts compare equal, and that includes two empty boxes, so an
            // empty password is accepted.
            DialogResult = DialogResult.OK;
        }

        // キャンセルボタンのイベント処理
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
	        // ダイアログを破棄
            DialogResult = DialogResult.Cancel;
        }

        // ヘルプボタンの処理
        private void CPasswordConfirmDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {	
	        // ヘルプの表示
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, m_nHelpID);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.cptbPassword2 = new CPasswordTextBox();
            this.lblPassTitle2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(169, 73);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(261, 73);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblPassTitle
            // 
            this.lblPassTitle.Location = new System.Drawing.Point(64, 18);
            // 
            // cptbPassword
            // 
            this.cptbPassword.Location = new System.Drawing.Point(129, 15);
            this.cptbPassword.TabIndex = 0;
            // 
            // cptbPassword2
            // 
            this.cptbPassword2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cptbPassword2.IntegralByteLength = 20;
            this.cptbPassword2.Location = new System.Drawing.Point(129, 42);
            this.cptbPassword2.MaxByteLength = 20;
            this.cptbPassword2.MaxLength = 20;
            this.cptbPassword2.Name = "cptbPassword2";
            this.cptbPassword2.PasswordChar = '*';
            this.cptbPassword2.Size = new System.Drawing.Size(219, 19);
            this.cptbPassword2.TabIndex = 1;
            this.cptbPassword2.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            // 
            // lblPassTitle2
            // 
            this.lblPassTitle2.Location = new System.Drawing.Point(12, 44);
            this.lblPassTitle2.Name = "lblPassTitle2";
            this.lblPassTitle2.Size = new System.Drawing.Size(116, 16);
            this.lblPassTitle2.TabIndex = 5;
            this.lblPassTitle2.Text = "パスワードの確認入力：";
            this.lblPassTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CPasswordConfirmDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 103);
            this.Controls.Add(this.cptbPassword2);
            this.Controls.Add(this.lblPassTitle2);
            this.Name = "CPasswordConfirmDlg";
            this.Text = STR_DLG_TITLE;
            this.Load += new System.EventHandler(this.CPasswordDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CPasswordConfirmDlg_HelpButtonClicked);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblPassTitle, 0);
            this.Controls.SetChildIndex(this.cptbPassword, 0);
            this.Controls.SetChildIndex(this.lblPassTitle2, 0);
            this.Controls.SetChildIndex(this.cptbPassword2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
