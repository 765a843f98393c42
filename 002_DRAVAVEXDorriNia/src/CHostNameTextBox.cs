/*
 * Filters host name input key by key: control keys pass straight through, while other characters
 * must pass the base class check and then match a fixed set of ASCII letters, digits and symbols.
 * A rejected character shows a message listing the allowed set. The constructor creates the
 * component container before setting the text box type and byte limit, and Dispose releases that
 * container.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CHostNameTextBox : CCustomTextBox
    {
        private const string MSG_ERR_HOSTNAME = "入力禁止文字です。\n\n" +
                                                "※使用可能な文字\n" +
                                                "A～Z、a～z、0～9\n" +
                                                "! # $ % ' ( ) * + - . : ; = ? @ [ \\ ] _ ` { } ~";
        
        private const int HOSTNAME_MAXBYTE = 318;

        private System.ComponentModel.IContainer components;

        public CHostNameTextBox() {
            InitializeComponent();
            InitProperty();
        }

        protected override bool CheckCharProcess(KeyPressEventArgs e)
        {

            // Control characters such as Backspace return true before any other check, so editing
            // keys are never blocked.
            if (Char.IsControl(e.KeyChar))
            {
                return true;
            }

            // When the base check fails, this returns false without showing this class's message.
            if (!base.CheckCharProcess(e))
            {
                return false;
            }

            //記号チェック
            if (!CheckKeyPress_Password(e.KeyChar))
            {
                ShowError(MSG_ERR_HOSTNAME);
                return false;
            }

            return true;
        }

        //========================================================================================
        private void InitProperty() {
            TextBoxType   = ETextBoxType.TYPE_ALPHANUMERIC;
            MaxByteLength = HOSTNAME_MAXBYTE;
        }

        //========================================================================================
        private bool CheckKeyPress_Password(Char cTarget)
        {
            // The tested string is always one character, so the anchored pattern means exactly one
            // allowed character. For example, 'a' or '@' matches, but a space or '/' does not.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[A-Za-z0-9!#$%\\'()\\*\\+\\-\\.:;=?@\\[\\\\\\]_`{}~]+$");
            if (reg.IsMatch(cTarget.ToString()))
            {
                return true;
            }
            return false;
        }

        //========================================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //========================================================================================
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
