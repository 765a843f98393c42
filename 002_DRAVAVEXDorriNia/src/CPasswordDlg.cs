/*
 * Builds a password entry dialog in code: a label, a masked text box and OK/Cancel buttons whose
 * DialogResult closes the dialog when it is shown modally. Subclasses call InitForm for the fixed
 * frame and InitControl to clear and focus the box, then read GetPasswordText after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// パスワード入力ダイアログ (CPasswordConfirmDlg の基底)
    /// </summary>
    public class CPasswordDlg : Form
    {
        // ラベルの文言
        private const string STR_LBL_PASSWORD = "パスワード：";

        protected Button btnOK;
        protected Button btnCancel;
        protected Label lblPassTitle;
        protected CPasswordTextBox cptbPassword;

        public CPasswordDlg()
        {
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblPassTitle = new Label();
            this.cptbPassword = new CPasswordTextBox();
            // Layout stays suspended while positions and sizes are set, then runs once at the end.
            this.SuspendLayout();
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(169, 46);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // With DialogResult set, a click closes a modal dialog with OK without any click
            // handler.
            this.btnOK.DialogResult = DialogResult.OK;
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(261, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            // lblPassTitle
            this.lblPassTitle.Location = new System.Drawing.Point(64, 18);
            this.lblPassTitle.Name = "lblPassTitle";
            this.lblPassTitle.Size = new System.Drawing.Size(62, 16);
            this.lblPassTitle.TabIndex = 4;
            this.lblPassTitle.Text = STR_LBL_PASSWORD;
            this.lblPassTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cptbPassword
            this.cptbPassword.ImeMode = ImeMode.Off;
            this.cptbPassword.Location = new System.Drawing.Point(129, 15);
            // Input stops at 20 characters.
            this.cptbPassword.MaxLength = 20;
            this.cptbPassword.Name = "cptbPassword";
            this.cptbPassword.PasswordChar = '*';
            this.cptbPassword.Size = new System.Drawing.Size(219, 19);
            // TabIndex 0 puts the password box first in tab order, ahead of OK (2) and Cancel (3).
            this.cptbPassword.TabIndex = 0;
            // CPasswordDlg
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 78);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPassTitle);
            this.Controls.Add(this.cptbPassword);
            this.Name = "CPasswordDlg";
            this.Text = "パスワード";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>入力されたパスワード</summary>
        public string GetPasswordText
        {
            // Returns the box text as typed; this is an empty string when nothing was entered.
            get { return this.cptbPassword.Text; }
        }

        /// <summary>
        /// フォームの初期化 (固定の枠、ヘルプボタン、タスクバーに出さない)
        /// </summary>
        protected void InitForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // WinForms shows the help button only when both MaximizeBox and MinimizeBox are false,
            // which the lines above ensure.
            this.HelpButton = true;
            this.ShowInTaskbar = false;
            // CenterParent centres the dialog on its owner when it is shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// コントロールの初期化 (入力欄を空にしてフォーカスを置く)
        /// </summary>
        protected void InitControl()
        {
            // Clearing lets a reused dialog open without the previous entry, and ActiveControl
            // puts the caret in the box.
            this.cptbPassword.Text = string.Empty;
            this.ActiveControl = this.cptbPassword;
        }
    }
}
