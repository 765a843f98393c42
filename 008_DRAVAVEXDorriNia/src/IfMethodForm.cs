/*
 * Builds an IF expression string from three text boxes and an item list. The list shows copies of
 * the caller's rows, made with SelectItemForm.CopyItem. Double-clicking a row or pressing an
 * operator button calls Insert, which writes at the caret of whichever box m_cActiveTextBox names.
 * That field follows the Enter events of the three boxes and starts on the condition box. OK sets
 * IfMethod and closes the dialog only when all three trimmed inputs are non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// IF関数の作成画面（SubMainForm の数値計算「IF」ボタンから開かれる）
    /// 条件式・真の場合・偽の場合を入力し、CCalculation が解析する "IF(条件,真,偽)" を組み立てます。
    /// 項目リスト（Text=列ID）のダブルクリックで、最後にフォーカスのあった入力欄へ列IDを挿入します。
    /// </summary>
    public class IfMethodForm : Form
    {
        private readonly ListView lvItem = new ListView();
        private readonly TextBox tbLogic = new TextBox();
        private readonly TextBox tbTrue = new TextBox();
        private readonly TextBox tbFalse = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Target of Insert; the Enter handlers update it, and the constructor sets it to tbLogic
        /// so inserts made before any box has had focus go to the condition.
        /// </summary>
        private TextBox m_cActiveTextBox;

        /// <summary>作成されたIF関数</summary>
        public string IfMethod { get; private set; } = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cListView">項目リスト</param>
        public IfMethodForm(ListView cListView)
        {
            Text = "IF関数";
            ClientSize = new Size(560, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            lvItem.Name = "lvItem";
            tbLogic.Name = "tbLogic";
            tbTrue.Name = "tbTrue";
            tbFalse.Name = "tbFalse";
            btnOK.Name = "btnOK";
            btnCancel.Name = "btnCancel";
            lvItem.View = View.Details;
            lvItem.FullRowSelect = true;
            lvItem.MultiSelect = false;
            lvItem.Bounds = new Rectangle(8, 8, 250, 280);
            lvItem.Columns.Add("列ID", 60);
            lvItem.Columns.Add("項目名", 170);
            foreach (ListViewItem cItem in cListView.Items)
            {
                // Each row is copied because a ListViewItem can belong to only one ListView at a
                // time, so adding the caller's own items here would fail.
                lvItem.Items.Add(SelectItemForm.CopyItem(cItem));
            }
            lvItem.DoubleClick += (s, e) =>
            {
                // A double-click with nothing selected, such as on empty space, inserts nothing.
                if (1 == lvItem.SelectedItems.Count)
                {
                    Insert(lvItem.SelectedItems[0].Text);
                }
            };

            int y = 8;
            // Places the three label and box pairs 34 pixels apart, starting at y = 8; when the
            // loop ends, y = 8 + 3 × 34 = 110, which is the row where the operator buttons go.
            foreach (var p in new[] { Tuple.Create("条件式", tbLogic), Tuple.Create("真の場合", tbTrue), Tuple.Create("偽の場合", tbFalse) })
            {
                Controls.Add(new Label { Text = p.Item1, Bounds = new Rectangle(268, y + 3, 70, 20) });
                p.Item2.Bounds = new Rectangle(340, y, 210, 23);
                p.Item2.Enter += (s, e) => m_cActiveTextBox = (TextBox)s;
                Controls.Add(p.Item2);
                y += 34;
            }
            int x = 340;
            foreach (string strOperator in new[] { "=", "<>", "<", "<=", ">", ">=" })
            {
                Button btnOperator = new Button { Text = strOperator, Tag = strOperator, Bounds = new Rectangle(x, y, 34, 26) };
                // The button first points m_cActiveTextBox back at the condition box, so an
                // operator always lands in the condition even when the true or false box had focus
                // last.
                btnOperator.Click += (s, e) => { m_cActiveTextBox = tbLogic; Insert((string)((Button)s).Tag); };
                Controls.Add(btnOperator);
                // Each button is 34 pixels wide with a 35-pixel step, so the six buttons run from
                // x = 340 to 549, inside the 560-pixel client width.
                x += 35;
            }
            m_cActiveTextBox = tbLogic;

            btnOK.Text = "OK";
            btnOK.Bounds = new Rectangle(374, 296, 84, 28);
            // The OK button has no DialogResult of its own; btnOK_Click sets it only after the
            // check passes, so a failed check leaves the dialog open.
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "キャンセル";
            btnCancel.Bounds = new Rectangle(466, 296, 84, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lvItem, btnOK, btnCancel });
        }

        /// <summary>
        /// 最後にフォーカスのあった入力欄のカーソル位置へ文字列を挿入します
        /// </summary>
        private void Insert(string strText)
        {
            // Inserts at the selection start and keeps any selected text, then moves the caret
            // past the new text. Example: with Text "X" and the caret at 1, inserting ">=" gives
            // "X>=" with the caret at 3.
            int nStart = m_cActiveTextBox.SelectionStart;
            m_cActiveTextBox.Text = m_cActiveTextBox.Text.Insert(nStart, strText);
            m_cActiveTextBox.SelectionStart = nStart + strText.Length;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 3つの引数はすべて必要（CCalculation の IF 解析は空の引数をエラーにする）
            if (0 == tbLogic.Text.Trim().Length || 0 == tbTrue.Text.Trim().Length || 0 == tbFalse.Text.Trim().Length)
            {
                new CWarningMassage("条件式、真の場合、偽の場合をすべて入力してください。").ShowMessage();
                return;
            }
            // The trimmed parts are joined with commas and no spaces. Example: "X>=10", "A" and
            // "B" give "IF(X>=10,A,B)".
            IfMethod = "IF(" + tbLogic.Text.Trim() + "," + tbTrue.Text.Trim() + "," + tbFalse.Text.Trim() + ")";
            DialogResult = DialogResult.OK;
        }
    }
}
