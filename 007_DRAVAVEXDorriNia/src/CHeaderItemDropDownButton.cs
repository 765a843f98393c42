/*
 * A drop-down button lists a fixed set of header field labels. Clicking a row stores that label
 * wrapped in angle brackets in SelectedItem and closes the list. InitItem must run before the list
 * exists: it styles the button, builds the ListBox once, wires its hover and click handlers, and
 * passes it to the base class through SetDropDownControl. Callers read SelectedItem once the
 * drop-down has closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    public class CHeaderItemDropDownButton : CDropDownButton {
        /// <summary>
        /// The list rows are built from this array in order, and the clicked row index is looked up
        /// here again, so the rows and the array must keep the same order.
        /// </summary>
        private string[] m_strConvert = { "テンプレート名称", "集計表のコメント", 
        "集計表の表題", "対象データ", "単位", "数値項目一覧", "改ページ対象項目", "階層名称", "ページ番号", "総ページ数", "ページ番号 / 総ページ数",
        "印刷日付", "印刷時刻", "印刷日付 印刷時刻", "ファイル更新日", "ファイル更新時刻", "ファイル更新日 ファイル更新時刻",
        "データファイルパス",
        "データファイル" };

        private ListBox m_lbDropDown;
        /// <summary>
        /// Stays empty until a row is clicked, then holds the last choice; closing the list does
        /// not clear it.
        /// </summary>
        private string m_strSelectedItem;
        private IContainer components;
        public string SelectedItem {
            get { return m_strSelectedItem; }
        }

        public CHeaderItemDropDownButton()
            : base() {
            InitializeComponent();
            m_strSelectedItem = "";
        }

        public void InitItem () {

            this.Text = "定型文の挿入";
            this.DropDownOpenStyle = CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Font = new Font( "Meiryo UI", 9 );


            // Because of this guard, a later call only reapplies the button's text and font, and
            // does not rebuild the list or subscribe the handlers twice.
            if (m_lbDropDown == null) {
                m_lbDropDown = new ListBox();
                m_lbDropDown.Font = new Font("Meiryo UI", 9);
                m_lbDropDown.MouseMove += new MouseEventHandler(lbDropDown_MouseMove);
                m_lbDropDown.Click += new EventHandler(lbDropDown_Click);
                m_lbDropDown.BorderStyle = BorderStyle.None;

                m_lbDropDown.Items.Clear();
                m_lbDropDown.Items.AddRange( m_strConvert.ToArray() );

                // Sizes the list to show every row without scrolling: with the 19 labels and an
                // ItemHeight of 15 the list is 285 pixels tall.
                m_lbDropDown.Height = m_lbDropDown.ItemHeight * m_lbDropDown.Items.Count;
                // Copies the button's width at the time of the call, so later resizing of the
                // button does not change the list.
                m_lbDropDown.Width = this.Width;

                this.SetDropDownControl(m_lbDropDown);
            }
        }

        public enum EStringControl { 
            NONE,
            RETURN,
            REDUCES,
        }

        /// <summary>
        /// Uses the SelectedIndex set by the hover handler, so index 0 yields the first label
        /// surrounded by &lt; and &gt;. Resetting the index to -1 after closing makes the next
        /// opening start with no row highlighted.
        /// </summary>
        private void lbDropDown_Click(object sender, System.EventArgs e) {
            int index = 0;
            index = this.m_lbDropDown.SelectedIndex;
            this.m_strSelectedItem = "<" + m_strConvert[index] + ">";

            this.CloseDropDown();
            this.m_lbDropDown.SelectedIndex = -1;
        }

        private void lbDropDown_MouseMove(object sender, MouseEventArgs e) {
            ListBox lbDropDown = (ListBox)sender;
            int index = 0;

            // IndexFromPoint returns -1 when the pointer is below the last row, and that case
            // leaves the current highlight unchanged.
            index = lbDropDown.IndexFromPoint(e.X, e.Y);
            if (index != -1) {
                lbDropDown.SelectedItem = lbDropDown.Items[index];
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
