using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 検索オプションダイアログ（ログビューアー・ジョブ詳細ログの検索ボタン▼から開く）
    /// 一致方法と大文字小文字の区別を選び、OK で Option に返す。
    /// </summary>
    public class CLogSearchOptionDlg : Form
    {
        private SCDneDataMngrCommon.stFindDlgOption m_Option;
        private RadioButton rbPartial;
        private RadioButton rbComplete;
        private CheckBox chkDistinction;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>OK で確定した検索オプション（キャンセル時は渡された値のまま）</summary>
        public SCDneDataMngrCommon.stFindDlgOption Option { get { return m_Option; } }

        /// <summary>コンストラクタ</summary>
        /// <param name="stOption">現在の検索オプション</param>
        public CLogSearchOptionDlg(SCDneDataMngrCommon.stFindDlgOption stOption)
        {
            m_Option = stOption;

            Text = "検索オプション";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 150);

            GroupBox grp = new GroupBox { Text = "一致方法", Location = new Point(12, 8), Size = new Size(276, 70) };
            rbPartial = new RadioButton { Text = "部分一致", Location = new Point(12, 20), AutoSize = true };
            rbComplete = new RadioButton { Text = "完全一致", Location = new Point(12, 44), AutoSize = true };
            grp.Controls.Add(rbPartial);
            grp.Controls.Add(rbComplete);
            chkDistinction = new CheckBox { Text = "大文字と小文字を区別する", Location = new Point(14, 86), AutoSize = true };
            btnOK = new Button { Text = "OK", Location = new Point(132, 116), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "キャンセル", Location = new Point(213, 116), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { grp, chkDistinction, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            rbComplete.Checked = (stOption.OptionOfSearch == SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE);
            rbPartial.Checked = !rbComplete.Checked;
            chkDistinction.Checked = stOption.DistinctionUpperLowerLetters;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_Option.OptionOfSearch = rbComplete.Checked ? SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE : SCDneDataMngrCommon.EOptionOfSearch.PARTIAL;
            m_Option.DistinctionUpperLowerLetters = chkDistinction.Checked;
        }
    }
}
