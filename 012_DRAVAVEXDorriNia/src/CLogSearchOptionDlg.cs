/*
 * Shows one radio button for each of the four match methods plus a case-sensitivity box, starting
 * from the option passed in. Clicking OK writes the choices back into m_Option before the dialog
 * closes, so Option returns them. After Cancel it still holds the values it was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 検索オプションダイアログ（ログビューアー・ジョブ詳細ログの検索ボタン▼から開く）
    /// 一致方法（部分・完全・前方・後方）と大文字小文字の区別を選び、OK で Option に返す。
    /// </summary>
    public class CLogSearchOptionDlg : Form
    {
        private SCDneDataMngrCommon.stFindDlgOption m_Option;
        /// <summary>一致方法ごとのラジオボタン（EOptionOfSearch の順）</summary>
        private readonly RadioButton[] m_rbOption = new RadioButton[4];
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
            ClientSize = new Size(300, 174);

            GroupBox grp = new GroupBox { Text = "一致方法", Location = new Point(12, 8), Size = new Size(276, 94) };
            string[] texts = { "部分一致", "完全一致", "前方一致", "後方一致" };
            for (int i = 0; i < m_rbOption.Length; i++)
            {
                // Lays the buttons out as two columns of two: i / 2 picks the column (x 12 or 142)
                // and i % 2 picks the row (y 20 or 44). For example, i = 2 (前方一致) lands at (142,
                // 20).
                m_rbOption[i] = new RadioButton { Text = texts[i], Location = new Point(12 + 130 * (i / 2), 20 + 24 * (i % 2)), AutoSize = true };
                grp.Controls.Add(m_rbOption[i]);
            }
            chkDistinction = new CheckBox { Text = "大文字と小文字を区別する", Location = new Point(14, 110), AutoSize = true };
            btnOK = new Button { Text = "OK", Location = new Point(132, 140), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "キャンセル", Location = new Point(213, 140), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { grp, chkDistinction, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // The enum value is used directly as the array index, so it must be 0 to 3, in the
            // order of texts. Because the buttons share one GroupBox, checking one unchecks the
            // others.
            m_rbOption[(int)stOption.OptionOfSearch].Checked = true;
            chkDistinction.Checked = stOption.DistinctionUpperLowerLetters;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // One button is always checked, since the constructor checked one and the user cannot
            // clear a radio button. So FindIndex returns 0 to 3, which is cast back to the enum.
            m_Option.OptionOfSearch = (SCDneDataMngrCommon.EOptionOfSearch)Array.FindIndex(m_rbOption, rb => rb.Checked);
            m_Option.DistinctionUpperLowerLetters = chkDistinction.Checked;
        }
    }
}
