/*
 * Shows a fixed dialog listing copies of the caller's item rows and lets the user pick exactly
 * one. Each row the caller had selected is selected in the copy as well. OK is enabled only while
 * exactly one row is selected; a double-click on such a selection also closes the dialog with OK.
 * After the dialog closes, the caller reads the choice through GetTargetColumn, which takes it
 * from the selected row's Tag. CopyItem is also used by IfMethodForm to fill its own list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 対象項目の選択画面（SubMainForm の対象列選択から開かれる）
    /// 渡されたリスト（Text=列ID、SubItems=項目名・種類、Tag=SCDefine.CColumnInfo）から1項目を選びます。
    /// 渡された時点で選択されている項目が初期選択になります。
    /// </summary>
    public class SelectItemForm : Form
    {
        private readonly ListView lvItem = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cListView">選択候補の項目リスト</param>
        public SelectItemForm(ListView cListView)
        {
            Text = "対象項目の選択";
            ClientSize = new Size(420, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            lvItem.Name = "lvItem";
            btnOK.Name = "btnOK";
            btnCancel.Name = "btnCancel";
            lvItem.View = View.Details;
            lvItem.FullRowSelect = true;
            lvItem.MultiSelect = false;
            // Keeps the preselected row highlighted even while the list does not have focus.
            lvItem.HideSelection = false;
            lvItem.Bounds = new Rectangle(8, 8, 404, 308);
            lvItem.Columns.Add("列ID", 60);
            lvItem.Columns.Add("項目名", 240);
            lvItem.Columns.Add("種類", 80);
            foreach (ListViewItem cItem in cListView.Items)
            {
                ListViewItem cCopy = CopyItem(cItem);
                lvItem.Items.Add(cCopy);
                // Selection is set after the copy has been added to this list, so the caller's
                // selected row starts out selected here.
                cCopy.Selected = cItem.Selected;
            }
            lvItem.DoubleClick += (s, e) => { if (1 == lvItem.SelectedItems.Count) { DialogResult = DialogResult.OK; } };
            // This handler is attached after the copy loop, so selections made while copying do
            // not reach it; that is why the enabled state is also computed once, further down.
            lvItem.SelectedIndexChanged += (s, e) => btnOK.Enabled = (1 == lvItem.SelectedItems.Count);

            btnOK.Text = "OK";
            btnOK.Bounds = new Rectangle(236, 324, 84, 28);
            btnOK.DialogResult = DialogResult.OK;
            // Sets the starting enabled state from the rows that the copy loop selected.
            btnOK.Enabled = (1 == lvItem.SelectedItems.Count);
            btnCancel.Text = "キャンセル";
            btnCancel.Bounds = new Rectangle(328, 324, 84, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lvItem, btnOK, btnCancel });
        }

        /// <summary>
        /// 項目リストの1行を写します（列ID・項目名・種類と Tag の列情報）
        /// </summary>
        internal static ListViewItem CopyItem(ListViewItem cItem)
        {
            ListViewItem cCopy = new ListViewItem(cItem.Text);
            // SubItems[0] is the item's own Text, which the constructor already set, so copying
            // starts at index 1 and brings across the name, type and any further columns.
            for (int i = 1; i < cItem.SubItems.Count; i++)
            {
                cCopy.SubItems.Add(cItem.SubItems[i].Text);
            }
            // The copy refers to the same Tag object as the source row, so GetTargetColumn hands
            // back the caller's own column-info object.
            cCopy.Tag = cItem.Tag;
            return cCopy;
        }

        /// <summary>
        /// 選択された対象項目を取得します
        /// </summary>
        /// <param name="cColumnInfo">選択された列情報</param>
        /// <returns>選択されている場合、true</returns>
        public bool GetTargetColumn(out SCDefine.CColumnInfo cColumnInfo)
        {
            cColumnInfo = null;
            if (1 == lvItem.SelectedItems.Count)
            {
                // A Tag that is not a CColumnInfo becomes null through the as-cast, so the method
                // then returns false just as it does with no selection.
                cColumnInfo = lvItem.SelectedItems[0].Tag as SCDefine.CColumnInfo;
            }
            return (null != cColumnInfo);
        }
    }
}
