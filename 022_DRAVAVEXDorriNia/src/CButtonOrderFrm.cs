/*
 * Modal dialog for the button display order. The constructor adds one radio button per ORDER_TEXT
 * entry and checks the one whose index equals the EButtonOrder it was given. After the dialog
 * closes, ButtonOrder casts the checked index back to EButtonOrder.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ボタンの表示順の選択（既定順・昇順・降順）。Written from its caller CTableSelectFrm.btnOrder_Click.
    /// </summary>
    public class CButtonOrderFrm : Form
    {
        private readonly RadioButton[] m_rbOrder;
        /// <summary>
        /// Index i stands for the EButtonOrder whose value is i, so reordering these texts changes
        /// what each choice returns.
        /// </summary>
        private static readonly string[] ORDER_TEXT = { "データベースの順", "昇順", "降順" };

        public CButtonOrderFrm(CButtonPanel.EButtonOrder eButtonOrder)
        {
            Text = "並べ替え";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 150);

            m_rbOrder = new RadioButton[ORDER_TEXT.Length];
            for (int i = 0; i < ORDER_TEXT.Length; i++)
            {
                // Buttons are 26 pixels apart from y = 16, so the third sits at y = 68.
                m_rbOrder[i] = new RadioButton
                {
                    Text = ORDER_TEXT[i],
                    Location = new Point(24, 16 + i * 26),
                    AutoSize = true,
                    Checked = (i == (int)eButtonOrder),
                };
                Controls.Add(m_rbOrder[i]);
            }
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 110), Size = new Size(80, 26) };
            Button btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(208, 110), Size = new Size(80, 26) };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>選択された表示順</summary>
        public CButtonPanel.EButtonOrder ButtonOrder
        {
            get
            {
                for (int i = 0; i < m_rbOrder.Length; i++)
                {
                    if (m_rbOrder[i].Checked)
                    {
                        return (CButtonPanel.EButtonOrder)i;
                    }
                }
                return CButtonPanel.EButtonOrder.BUTTON_ORDER;
            }
        }
    }
}
