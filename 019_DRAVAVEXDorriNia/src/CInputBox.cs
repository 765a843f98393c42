/*
 * Minimal one-line input form built in code. A caller may set InputString and
 * UseSystemPasswordChar before ShowDialog, then reads InputString after OK. The fixed border,
 * hidden minimize and maximize boxes and missing taskbar entry keep it a plain modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 1行の文字列を入力するダイアログ（OK/キャンセル）
    /// </summary>
    public class CInputBox : Form
    {
        private TextBox m_txtInput;

        public CInputBox()
        {
            Text = "入力";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 70);

            m_txtInput = new TextBox { Location = new Point(10, 10), Width = 380 };
            // DialogResult on each button closes the form with that result; Enter and Esc are
            // mapped to these buttons below.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 40) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(315, 40) };
            Controls.AddRange(new Control[] { m_txtInput, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 入力された文字列
        /// </summary>
        public string InputString
        {
            get { return m_txtInput.Text; }
            set { m_txtInput.Text = value; }
        }

        /// <summary>
        /// 入力を伏せ字にする
        /// </summary>
        public bool UseSystemPasswordChar
        {
            // Switches the box between plain and masked display without changing the stored text.
            get { return m_txtInput.UseSystemPasswordChar; }
            set { m_txtInput.UseSystemPasswordChar = value; }
        }
    }
}
