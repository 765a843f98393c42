/*
 * Modal dialog for choosing how two tables are joined. The constructor shows both table names and
 * one radio button per JOIN_TYPES entry, labelled by GetBindConditionString, with the first one
 * checked. After the dialog closes, GetBindConditionType maps the checked button's index back into
 * JOIN_TYPES.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 結合条件の選択（等結合・左結合・右結合・完全結合）。Written from its caller CTableJoinFrm.BindSetting.
    /// </summary>
    public class CBindConditionDlg : Form
    {
        private readonly RadioButton[] m_rbJoin;
        /// <summary>
        /// The array order sets both the order of the buttons on screen and the index-to-type
        /// mapping in GetBindConditionType.
        /// </summary>
        private static readonly SCDBAccessCommon.EJoinType[] JOIN_TYPES =
        {
            SCDBAccessCommon.EJoinType.EQUAL, SCDBAccessCommon.EJoinType.LEFT,
            SCDBAccessCommon.EJoinType.RIGHT, SCDBAccessCommon.EJoinType.COMP,
        };

        public CBindConditionDlg(string FirstTable, string SecondTable)
        {
            Text = "結合条件の設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 200);

            // The label shows both names joined by an arrow, such as "A  ⇔  B".
            Label lbl = new Label { Text = FirstTable + "  ⇔  " + SecondTable, Location = new Point(12, 12), AutoSize = true };
            Controls.Add(lbl);
            m_rbJoin = new RadioButton[JOIN_TYPES.Length];
            for (int i = 0; i < JOIN_TYPES.Length; i++)
            {
                // Buttons sit 26 pixels apart from y = 40, so the fourth (COMP) is at y = 118.
                // Checking index 0 keeps one button selected from the start.
                m_rbJoin[i] = new RadioButton
                {
                    Text = SCDBAccessCommon.GetBindConditionString(JOIN_TYPES[i]),
                    Location = new Point(24, 40 + i * 26),
                    AutoSize = true,
                    Checked = (i == 0),
                };
                Controls.Add(m_rbJoin[i]);
            }
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(200, 160), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(288, 160), Size = new Size(80, 26) };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>選択された結合条件</summary>
        public SCDBAccessCommon.EJoinType GetBindConditionType()
        {
            for (int i = 0; i < m_rbJoin.Length; i++)
            {
                if (m_rbJoin[i].Checked)
                {
                    return JOIN_TYPES[i];
                }
            }
            // Falls back to EQUAL when no button is checked.
            return SCDBAccessCommon.EJoinType.EQUAL;
        }
    }
}
