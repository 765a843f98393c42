/*
 * Builds in code a small form for an external program path and its parameters, with a browse
 * button for the path. PathApp and Parameter read and write the text boxes directly. A caller
 * therefore sets them before ShowDialog and reads them after it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 外部アプリケーションの実行プログラムとパラメーターの設定ダイアログ
    /// </summary>
    public class CExAppExecuteProgramSettingDlg : Form
    {
        private TextBox m_txtPathApp;
        private TextBox m_txtParameter;

        public string PathApp
        {
            get { return m_txtPathApp.Text; }
            set { m_txtPathApp.Text = value; }
        }

        public string Parameter
        {
            get { return m_txtParameter.Text; }
            set { m_txtParameter.Text = value; }
        }

        public CExAppExecuteProgramSettingDlg()
        {
            Text = "実行プログラムの設定";
            ClientSize = new Size(460, 110);
            StartPosition = FormStartPosition.CenterParent;
            Label lblApp = new Label { Text = "プログラム", Location = new Point(10, 13), AutoSize = true };
            m_txtPathApp = new TextBox { Location = new Point(100, 10), Width = 270 };
            Button btnBrowse = new Button { Text = "参照...", Location = new Point(375, 9) };
            btnBrowse.Click += (s, e) =>
            {
                // The browse dialog starts from the path already typed and overwrites the box only
                // on OK, so cancelling keeps the current text. The filter lists exe, bat and cmd
                // files first.
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "プログラム(*.exe;*.bat;*.cmd)|*.exe;*.bat;*.cmd|すべてのファイル(*.*)|*.*", FileName = m_txtPathApp.Text })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK) m_txtPathApp.Text = dlg.FileName;
                }
            };
            Label lblParam = new Label { Text = "パラメーター", Location = new Point(10, 43), AutoSize = true };
            m_txtParameter = new TextBox { Location = new Point(100, 40), Width = 350 };
            // Each button carries a DialogResult, so clicking it closes the modal form with that
            // result without needing a click handler.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(290, 75) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(375, 75) };
            Controls.AddRange(new Control[] { lblApp, m_txtPathApp, btnBrowse, lblParam, m_txtParameter, btnOK, btnCancel });
            // Enter acts as OK and Esc as Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
