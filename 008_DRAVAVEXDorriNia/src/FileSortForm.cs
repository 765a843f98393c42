/*
 * A modal settings dialog for sort keys in data processing. The user moves output columns from the
 * left list (lvBase) into the right priority list (lvSort), up to eight of them. For each row the
 * user picks a data type and an order through combo boxes that float over the cells, and also sets
 * the sort method, the memory size and the serial-number options. Initialize fills both lists from
 * a CDataProcessingInfo. From then on the only model is the text in the ListView cells, and the
 * public properties rebuild their results from that text each time they are read. Every handler
 * that changes a list or a selection ends by calling ChangeButtonEnable, so the Add, Remove, Up,
 * Down and OK buttons stay consistent with the lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The INT_*_COLUMN constants index lvSort sub-items, so they must follow the column order that
    /// InitializeComponent gives lvSort: priority, No, name, data type, order.
    /// </summary>
    public class FileSortForm : System.Windows.Forms.Form
    {
        /// <summary>同じ生成列の項目を並び替え設定に使用することはできませんメッセージ</summary>
        private const string ERR_SAME_CREATE_COLUMN = "同じ生成列の項目を並び替え設定に使用することはできません。";

        #region フィールド            
        /// <summary>
        /// The lvSort row hit by the last mouse-up, or null. FixListViewComboBox writes into this
        /// row at m_nListViewSubItemIndex.
        /// </summary>
        private ListViewItem m_SelectListViewItem;
        /// <summary>
        /// The combo box currently opened over a cell, or null when no edit is in progress. Every
        /// combo handler tests this field before it commits anything.
        /// </summary>
        private ComboBox m_SelectComboBox = null;
        /// <summary>
        /// The sub-item index of the clicked cell, or -1 when no sub-item matched.
        /// </summary>
        private int m_nListViewSubItemIndex;

        /// <summary>
        /// Column IDs in output order. A row's "No" text minus one is its index here. The
        /// constructor replaces this list with the caller's list object.
        /// </summary>
        List<UInt32> m_OutputID = new List<UInt32>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 列項目番号定数
        /// <summary>優先順番号</summary>
        private const int INT_PRIORITY_COLUMN = 0;
        /// <summary>No番号</summary>
        private const int INT_NO_COLUMN = 1;
        /// <summary>項目名称番号</summary>
        private const int INT_ITEM_NAME_COLUMN = 2;
        /// <summary>データ型番号</summary>
        private const int INT_DATA_TYPE_COLUMN = 3;
        /// <summary>ソート指定番号</summary>
        private const int INT_SORT_ORDER_COLUMN = 4;
        /// <summary>並び替え項目の最大数</summary>
        private const int INT_MAX_SORT_ORDER_COUNT = 8;
        #endregion

        #region ソート指定定数
        /// <summary>項目が少ないメッセージ</summary>
        private const string STR_ITEM_SORT = "項目が少ない";
        /// <summary>項目が多いメッセージ</summary>
        private const string STR_SIZE_SORT = "項目が多い";
        #endregion

        /// <summary>
        /// 並び替え設定情報
        /// </summary>
        public List<CProcessingSortInfo> ProcessingSortInfoList
        {
            // Builds a new list on each read, in lvSort row order, so list position equals
            // priority. For example, a row whose No is "3" gives OutputIndex 2 and CreateColumnID
            // m_OutputID[2]. The displayed type and order strings are turned back into enums by
            // SCFileSortDefine.
            get {
                List<CProcessingSortInfo> list = new List<CProcessingSortInfo>();
                for (int i = 0; i < lvSort.Items.Count; ++i)
                {
                    CProcessingSortInfo sortInfo = new CProcessingSortInfo();
                    sortInfo.OutputIndex = int.Parse(lvSort.Items[i].SubItems[INT_NO_COLUMN].Text) - 1;
                    sortInfo.CreateColumnID = m_OutputID[sortInfo.OutputIndex];
                    sortInfo.DataType = SCFileSortDefine.ConvertEDataType(lvSort.Items[i].SubItems[INT_DATA_TYPE_COLUMN].Text);
                    sortInfo.Order = SCFileSortDefine.ConvertEOrder(lvSort.Items[i].SubItems[INT_SORT_ORDER_COLUMN].Text);

                    list.Add(sortInfo);
                }
                return list;
            }
        }

        /// <summary>
        /// ソート方式
        /// </summary>
        public CFileSortCondition.EDividType DividType
        {
            get
            {
                // Any index other than 1, including -1 with no selection, yields ITEM.
                // Initialize maps every type other than ITEM to index 1.
                CFileSortCondition.EDividType dividType = CFileSortCondition.EDividType.ITEM;
                switch (cbSortType.SelectedIndex)
                {
                    case 0:
                        dividType = CFileSortCondition.EDividType.ITEM;
                        break;
                    case 1:
                        dividType = CFileSortCondition.EDividType.SIZE;
                        break;
                    default:
                        break;
                }
                return dividType;
            }
        }

        /// <summary>
        /// 割当メモリ量
        /// </summary>
        public int UseMemorySize
        {
            // The cast drops any fraction. The range of 10 to 1000 comes from InitializeComponent.
            get { return (int)nudUseMemorySize.Value; }
        }

        /// <summary>
        /// 連番出力
        /// </summary>
        public bool UseKeyBreak
        {
            get { return cbKeyBreak.Checked; }
        }

        /// <summary>
        /// キーリセット設定
        /// </summary>
        public bool UseResetKeyBreak
        {
            get { return cbKeyBreakReset.Checked; }
        }

        /// <summary>
        /// リセットキー位置
        /// </summary>
        public int ResetKeyBreakIndex
        {
            // The add, remove and clear handlers keep this value between 0 and the current number
            // of lvSort rows.
            get { return (int)nudKeyBreakReset.Value; }
        }

        /// <summary>
        /// リセットキー名称
        /// </summary>
        public string KeyBreakName
        {
            get { return tbKeyBreakName.Text; }
        }

        #region ライフサイクル
        /// <summary>
        /// InitializeComponent must run first, because every later line touches controls that it
        /// creates.
        /// </summary>
        public FileSortForm(CDataProcessingInfo cDataProcessingInfo)
        {
            InitializeComponent();

            // btnAdd_Click and ProcessingSortInfoList index this list, while Initialize reads the
            // same IDs from cDataProcessingInfo directly.
            m_OutputID = cDataProcessingInfo.OutputID;

            this.ShowIcon = false;
            this.ShowInTaskbar = false;

            this.btnAdd.Text = "追加 >>";
            this.btnRemove.Text = "<< 削除";

            Initialize(cDataProcessingInfo);
        }
        #endregion
        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cDataProcessingInfo"></param>
        private void Initialize(CDataProcessingInfo cDataProcessingInfo)
        {
            // Fills lvBase with every output column that ColumnMngr knows, then moves each saved
            // sort key across into lvSort in its saved order.
            List<UInt32> OutputID                   = cDataProcessingInfo.OutputID;
            Dictionary<UInt32, CColumnData> ColumnMngr = cDataProcessingInfo.ColumnMngr;
            List<CProcessingSortInfo> SortInfoList  = cDataProcessingInfo.SortInfoList;

            // リストをクリアしておく
            lvBase.Items.Clear();
            lvSort.Items.Clear();

            for (int i = 0; i < OutputID.Count; ++i)
            {
                // IDs missing from ColumnMngr get no row, but numbering still uses i + 1, so the
                // No values can have gaps. If index 1 is missing, the rows read "1" and "3".
                if (ColumnMngr.ContainsKey(OutputID[i]) == false) {
                } else {
                    ListViewItem item = new ListViewItem();
                    item.Text = ( i + 1 ).ToString();
                    item.SubItems.Add(ColumnMngr[OutputID[i]].Name);
                    lvBase.Items.Add(item);
                }
            }
            
            // A saved key whose output number matches no lvBase row is skipped without notice.
            for (int i = 0; i < SortInfoList.Count; ++i)
            {
                CProcessingSortInfo    sortInfo = SortInfoList[i];
                // OutputIndex is zero-based and the displayed No is one-based, so OutputIndex 0
                // matches the row "1".
                string strOutputIndex = (sortInfo.OutputIndex + 1).ToString();

                for (int j = 0; j < lvBase.Items.Count; ++j)
                {
                    if (lvBase.Items[j].Text == strOutputIndex)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = (lvSort.Items.Count + 1).ToString();
                        // SubItems[0] of a ListViewItem holds its Text, so this copies lvBase's No
                        // and SubItems[1] copies the name.
                        item.SubItems.Add(lvBase.Items[j].SubItems[0].Text);
                        item.SubItems.Add(lvBase.Items[j].SubItems[1].Text);
                        item.SubItems.Add(SCFileSortDefine.ConvertString(sortInfo.DataType));
                        item.SubItems.Add(SCFileSortDefine.ConvertString(sortInfo.Order));
                        lvSort.Items.Add(item);

                        // The row is removed and the loop breaks at once, so the index j is never
                        // used after removal.
                        lvBase.Items.RemoveAt(j);

                        break;
                    }
                }
            }

            //----------------------------------------------------
            // 並び替え設定
            //----------------------------------------------------
            cbSortType.SelectedIndex = (cDataProcessingInfo.DividType == CFileSortCondition.EDividType.ITEM) ? 0 : 1;
            // NumericUpDown throws when the value is outside its Minimum and Maximum, so the saved
            // size must lie between 10 and 1000.
            nudUseMemorySize.Value = cDataProcessingInfo.UseMemorySize;
            cbKeyBreak.Checked = cDataProcessingInfo.UseKeyBreak;
            cbKeyBreakReset.Checked = cDataProcessingInfo.UseResetKeyBreak;

            // リセットキーの初期化
            this.nudKeyBreakReset.Maximum = cDataProcessingInfo.SortInfoList.Count;
            // The value is zeroed before the range test, so a saved index that fails the test
            // leaves 0.
            this.nudKeyBreakReset.Value = 0;
            // Only indexes from 1 to 7 that also do not exceed the number of saved keys are kept.
            // With three saved keys, a saved 3 is restored and a saved 4 becomes 0.
            if (0 < cDataProcessingInfo.ResetKeyBreakIndex &&
                cDataProcessingInfo.ResetKeyBreakIndex < INT_MAX_SORT_ORDER_COUNT &&
                cDataProcessingInfo.ResetKeyBreakIndex < cDataProcessingInfo.SortInfoList.Count + 1)
            {
                this.nudKeyBreakReset.Value = cDataProcessingInfo.ResetKeyBreakIndex;
            }
            this.tbKeyBreakName.Text = cDataProcessingInfo.KeyBreakName;


            // Runs after the check boxes and lists are loaded, because both methods read those
            // control states.
            ChangeKeyBreakEnable();
            ChangeButtonEnable();
        }
        #endregion
        #region イベント
        #region comboBox_SelectedValueChanged
        /// <summary>
        /// Picking an item from the drop-down commits it at once. While the combo is still hidden,
        /// the Text assignment in ListView_MouseUp fails the Visible test and commits nothing.
        /// </summary>
        private void comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (((m_SelectComboBox != null) && (m_SelectComboBox.Visible)))
            {
                FixListViewComboBox();
            }
        }
        #endregion
        #region comboBox_Leave
        /// <summary>
        /// Moving focus away from the open combo also commits its text.
        /// </summary>
        private void comboBox_Leave(object sender, EventArgs e)
        {
            if (((m_SelectComboBox != null) && (m_SelectComboBox.Visible)))
            {
                FixListViewComboBox();
            }
        }
        #endregion
        #region comboBox_KeyPress
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((m_SelectComboBox != null) && (m_SelectComboBox.Visible)))
            {
                switch (e.KeyChar)
                {
                    // Esc は変更を取消
                    case (char)(Keys.Escape):
                        // Clearing the field makes the other handlers ignore this combo's later
                        // events, and the cell keeps its old text.
                        m_SelectComboBox.SendToBack();
                        m_SelectComboBox = null;
                        break;
                    // Enter は変更を適用
                    case (char)(Keys.Enter):
                        FixListViewComboBox();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region FixListViewComboBox
        /// <summary>
        /// Copies the combo's text into the stored cell, then hides the combo and clears the field.
        /// Callers first check that m_SelectComboBox is set, and ListView_MouseUp has already set
        /// the row and the sub-item index.
        /// </summary>
        private void FixListViewComboBox()
        {
            if ((m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text != m_SelectComboBox.Text))
            {
                m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text = m_SelectComboBox.Text;
            }
            m_SelectComboBox.SendToBack();
            m_SelectComboBox.Visible = false;
            m_SelectComboBox = null;
        }
        #endregion
        #region GetComboBoxPosition
        /// <summary>
        /// Works out where the clicked cell sits in lvSort's client area. The offset i is the sum
        /// of the widths of the columns left of the cell. Bounds.Left is negative when the list is
        /// scrolled sideways. The method returns false when the cell lies entirely beyond either
        /// edge and true after clipping the rectangle to the visible width. In the normal case for
        /// the data type column, Left 0 gives i = 56 + 40 + 195 = 291, so X is 291 and Width is 65.
        /// </summary>
        private bool GetComboBoxPosition(ref Rectangle ClickedItem)
        {
            ClickedItem = m_SelectListViewItem.Bounds;
            int i = 0;
            for (int columnIndex = 0; columnIndex < m_nListViewSubItemIndex; columnIndex++)
            {
                i = (i + lvSort.Columns[columnIndex].Width);
            }
            // This uses the non-short-circuit | on two booleans, so both sides are evaluated.
            if ((ClickedItem.Left + i + lvSort.Columns[m_nListViewSubItemIndex].Width < 0 | lvSort.Width < ClickedItem.Left + i))
            {
                return false;
            }
            else
            {
                // 左ボーダー外の場合
                if (ClickedItem.Left + i < 0 && ClickedItem.Left + i + lvSort.Columns[m_nListViewSubItemIndex].Width < lvSort.Width)
                {
                    // Keeps only the visible part. With Left + i = -20 and a column width of 65,
                    // the width becomes 45 at X 0.
                    ClickedItem.Width = ClickedItem.Left + i + lvSort.Columns[m_nListViewSubItemIndex].Width;
                    ClickedItem.X = 0;
                }
                // 右ボーダー外の場合
                else if (0 < ClickedItem.Left + i && lvSort.Width < ClickedItem.Left + i + lvSort.Columns[m_nListViewSubItemIndex].Width)
                {
                    // With Left + i = 400, a width of 65 and lvSort 426 wide, the width becomes 26
                    // at X 400.
                    ClickedItem.Width = lvSort.Width - (ClickedItem.Left + i);
                    ClickedItem.X = ClickedItem.Left + i;
                }
                // 両方ボーダー外の場合(本来たくさんあるため気をつけて作らないと表示できなくなる)
                else if (lvSort.Columns[m_nListViewSubItemIndex].Width > lvSort.Width)
                {
                    ClickedItem.Width = lvSort.Width;
                    ClickedItem.X = 0;
                }
                // 通常
                else
                {
                    ClickedItem.Width = lvSort.Columns[m_nListViewSubItemIndex].Width;
                    ClickedItem.X = ClickedItem.Left + i;
                }
                return true;
            }
        }
        #endregion
        #region ListView_MouseUp
        /// <summary>
        /// Opens an editor only on the data type and order cells. Clicks on any other cell or on
        /// empty space return without showing a combo.
        /// </summary>
        private void ListView_MouseUp(object sender, MouseEventArgs e)
        {
            m_SelectListViewItem = lvSort.GetItemAt(e.X, e.Y);
            // 項目をクリックした時
            if (m_SelectListViewItem != null)
            {
                ListViewItem.ListViewSubItem SelectListViewSubItem = m_SelectListViewItem.GetSubItemAt(e.X, e.Y);
                // GetSubItemAt can return a sub-item that matches none here, and then the index
                // stays -1.
                m_nListViewSubItemIndex = -1;
                // クリックされたサブ項目を検索
                for (int i = 0; i < m_SelectListViewItem.SubItems.Count; ++i)
                {
                    if (SelectListViewSubItem == m_SelectListViewItem.SubItems[i])
                    {
                        m_nListViewSubItemIndex = i;
                    }
                }
                // クリックした項目により作るコンボボックスを変更する
                switch (m_nListViewSubItemIndex)
                {
                    // データ型
                    case INT_DATA_TYPE_COLUMN:
                        m_SelectComboBox = cbDataType;
                        break;
                    // ソート指定
                    case INT_SORT_ORDER_COLUMN:
                        m_SelectComboBox = cbSortOrder;
                        break;
                    default:
                        return;
                }
                Rectangle ClickedItem = new Rectangle();
                if (GetComboBoxPosition(ref ClickedItem) == false)
                {
                    return;
                }
                // The combos are children of the form, not of lvSort, so the cell position is
                // shifted by lvSort.Location. The height comes from the row's bounds.
                m_SelectComboBox.Bounds = new Rectangle(new Point(ClickedItem.X + lvSort.Location.X, ClickedItem.Y + lvSort.Location.Y), ClickedItem.Size);
                // On a DropDownList combo, setting Text selects the matching item, so the editor
                // starts on the cell's current value.
                m_SelectComboBox.Text = m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text;
                m_SelectComboBox.Visible = true;
                m_SelectComboBox.BringToFront();
                // Focus has to move into the combo so that a later Leave event fires and commits
                // the edit.
                m_SelectComboBox.Select();
            }
        }
        #endregion
        #region lvBase_ItemSelectionChanged - 項目の選択が変更された時
        /// <summary>
        /// 項目の選択が変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvBase_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ChangeButtonEnable();
        }
        #endregion
        #region lvSort_SelectedIndexChanged - 選択されているインデックスが変更された時
        /// <summary>
        /// 選択されているインデックスが変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeButtonEnable();
        }
        #endregion
        #region ChangeButtonEnable
        /// <summary>
        /// 有効/無効変更
        /// </summary>
        private void ChangeButtonEnable()
        {
            // 追加
            this.btnAdd.Enabled = false;
            // The limit of eight keys is enforced only by disabling this button.
            if (0 < this.lvBase.SelectedItems.Count && this.lvSort.Items.Count < INT_MAX_SORT_ORDER_COUNT)
            {
                this.btnAdd.Enabled = true;
            }

            // 削除
            this.btnRemove.Enabled = false;
            if (0 < this.lvSort.SelectedItems.Count)
            {
                this.btnRemove.Enabled = true;
            }

            // 上へ
            this.btnAbove.Enabled = false;
            if (0 < this.lvSort.SelectedItems.Count)
            {
                // The first row cannot move up and the last row cannot move down.
                if (this.lvSort.SelectedItems[0].Index != 0)
                {
                    this.btnAbove.Enabled = true;
                }
            }

            // 下へ
            this.btnBelow.Enabled = false;
            if (0 < this.lvSort.SelectedItems.Count)
            {
                if (this.lvSort.Items.Count != this.lvSort.SelectedItems[0].Index + 1)
                {
                    this.btnBelow.Enabled = true;
                }
            }

            // OK
            this.btnOK.Enabled = (0 < this.lvSort.Items.Count);
        }
        #endregion
        #region btnAdd_Click - ボタン[追加 in イベント
        /// <summary>
        /// ボタン[追加 >>]クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 生成列番号を取得
            List<UInt32> idList = new List<UInt32>();
            // Gathers the column IDs already used as keys. The duplicate check compares IDs, not
            // Nos. With m_OutputID {5, 7, 5} and No 1 already in lvSort, adding No 3 shows the
            // warning because both map to ID 5.
            for (int i = 0; i < lvSort.Items.Count; ++i)
            {
                int c = int.Parse(lvSort.Items[i].SubItems[INT_NO_COLUMN].Text) - 1;
                
                idList.Add(m_OutputID[c]);
            }
            // Only reached with a selection in lvBase, because ChangeButtonEnable enables Add only
            // then.
            int nBaseNo = int.Parse(lvBase.SelectedItems[0].SubItems[0].Text) - 1;
            if (idList.Contains(m_OutputID[nBaseNo]))
            {
                CWarningMassage w = new CWarningMassage(ERR_SAME_CREATE_COLUMN);
                w.ShowMessage();
                return;
            }
                
            ListViewItem item = new ListViewItem();
            // A new key takes the next priority and starts as string type in ascending order.
            item.Text = (this.lvSort.Items.Count + 1).ToString();
            item.SubItems.Add(this.lvBase.SelectedItems[0].SubItems[0].Text);
            item.SubItems.Add(this.lvBase.SelectedItems[0].SubItems[1].Text);
            item.SubItems.Add(SCFileSortDefine.ConvertString(SCFileSortDefine.EDataType.String));
            item.SubItems.Add(SCFileSortDefine.ConvertString(SCFileSortDefine.EOrder.Ascending));
            this.lvSort.Items.Add(item);

            // Selects the row that moved up into the freed slot, or the new last row. Removing
            // index 3 from four rows leaves three rows, so n becomes 2.
            int n = this.lvBase.SelectedItems[0].Index;
            this.lvBase.Items.RemoveAt(n);
            // インデックスが超過していたら。
            if (this.lvBase.Items.Count - 1 < n)
            {
                // 一番下の項目に調整
                n = this.lvBase.Items.Count - 1;
            }
            if (0 < this.lvBase.Items.Count)
            {
                // 順番を繰り上げた位置の項目を選択状態とする
                this.lvBase.Items[n].Selected = true;
            }
            ChangeButtonEnable();

            // The maximum follows the row count, so the reset position can point at the new last
            // key.
            this.nudKeyBreakReset.Maximum = this.lvSort.Items.Count;
        }
        #endregion
        #region btnRemove_Click - ボタン[削除 in イベント
        /// <summary>
        /// ボタン[<< 削除]クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // 基本項目リストに選択されているアイテムを挿入する
            ListViewItem item = new ListViewItem();
            // Rebuilds the two-column lvBase row from the key's No and name.
            item.Text = this.lvSort.SelectedItems[0].SubItems[INT_NO_COLUMN].Text;
            item.SubItems.Add(this.lvSort.SelectedItems[0].SubItems[INT_ITEM_NAME_COLUMN].Text);

            int nNo = int.Parse(item.Text);
            bool flg = false;
            // Inserts the row before the first row with a larger No, which keeps lvBase in
            // ascending order. With 1, 4, 6 present, No 5 goes before 6 and No 7 is appended.
            for (int i = 0; i < this.lvBase.Items.Count; ++i)
            {
                if (nNo < int.Parse(this.lvBase.Items[i].Text))
                {
                    this.lvBase.Items.Insert(i, item);
                    flg = true;
                    break;
                }
            }
            if (flg == false)
            {
                this.lvBase.Items.Add(item);
            }

            int n = this.lvSort.SelectedItems[0].Index;
            this.lvSort.Items.RemoveAt(n);
            // インデックスが超過していたら。
            if (this.lvSort.Items.Count - 1 < n)
            {
                // 一番下の項目に調整
                n = this.lvSort.Items.Count - 1;
            }
            if (0 < this.lvSort.Items.Count)
            {
                // 順番を繰り上げた位置の項目を選択状態とする
                this.lvSort.Items[n].Selected = true;
            }
            // 優先順再振り
            ReSpecOfPriority();
            ChangeButtonEnable();

            // The value is lowered first, while the old, larger maximum still allows it. After
            // that the maximum can shrink without falling below the value.
            if (this.lvSort.Items.Count < this.nudKeyBreakReset.Value)
            {
                this.nudKeyBreakReset.Value = this.lvSort.Items.Count;
            }
            this.nudKeyBreakReset.Maximum = this.lvSort.Items.Count;
        }
        #endregion
        #region ボタン[全クリア]クリック - btnAllClear_Click
        /// <summary>
        /// ボタン[全クリア]クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            // Returns every key to lvBase with the same ordered insertion as btnRemove_Click, then
            // empties lvSort.
            for (int i = 0; i < this.lvSort.Items.Count; ++i)
            {
                ListViewItem item = new ListViewItem();
                item.Text = lvSort.Items[i].SubItems[INT_NO_COLUMN].Text;
                item.SubItems.Add(this.lvSort.Items[i].SubItems[INT_ITEM_NAME_COLUMN].Text);

                int nNo = int.Parse(item.Text);
                bool flg = false;
                for (int j = 0; j < this.lvBase.Items.Count; ++j)
                {
                    if (nNo < int.Parse(this.lvBase.Items[j].Text))
                    {
                        this.lvBase.Items.Insert(j, item);
                        flg = true;
                        break;
                    }
                }
                if (flg == false)
                {
                    this.lvBase.Items.Add(item);
                }
            }
            this.lvSort.Items.Clear();
            ChangeButtonEnable();

            // The value is set to 0 before the maximum drops to 0, so the value never exceeds the
            // maximum.
            this.nudKeyBreakReset.Value = 0;
            this.nudKeyBreakReset.Maximum = this.lvSort.Items.Count;
        }
        #endregion
        #region ReSpecOfPriority - 優先順再振り
        /// <summary>
        /// 優先順再振り
        /// </summary>
        private void ReSpecOfPriority()
        {
            for (int i = 0; i < this.lvSort.Items.Count; ++i)
            {
                this.lvSort.Items[i].Text = (i + 1).ToString();
            }
        }
        #endregion
        #region ボタン[↑]クリック - btnAbove_Click
        /// <summary>
        /// ボタン[↑]クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbove_Click(object sender, EventArgs e)
        {
            // The selection stays on the same row index while its contents move, so the row one
            // step up is selected afterwards and the highlight follows the moved key.
            MoveSortItem(this.lvSort.SelectedItems[0].Index, this.lvSort.SelectedItems[0].Index - 1);
            this.lvSort.Items[this.lvSort.SelectedItems[0].Index - 1].Selected = true;
        }
        #endregion
        #region ボタン[↓]クリック - btnBelow_Click
        /// <summary>
        /// ボタン[↓]クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBelow_Click(object sender, EventArgs e)
        {
            MoveSortItem(this.lvSort.SelectedItems[0].Index, this.lvSort.SelectedItems[0].Index + 1);
            this.lvSort.Items[this.lvSort.SelectedItems[0].Index + 1].Selected = true;
        }
        #endregion
        #region MoveSortItem - 移動
        /// <summary>
        /// 移動
        /// </summary>
        /// <param name="nFromIndex"></param>
        /// <param name="nToIndex"></param>
        private void MoveSortItem(int nFromIndex, int nToIndex)
        {
            // Swaps every cell except the priority text, so priorities remain 1 to n without
            // renumbering.
            string str1 = this.lvSort.Items[nFromIndex].SubItems[INT_NO_COLUMN].Text;
            string str2 = this.lvSort.Items[nFromIndex].SubItems[INT_ITEM_NAME_COLUMN].Text;
            string str3 = this.lvSort.Items[nFromIndex].SubItems[INT_DATA_TYPE_COLUMN].Text;
            string str4 = this.lvSort.Items[nFromIndex].SubItems[INT_SORT_ORDER_COLUMN].Text;
            
            this.lvSort.Items[nFromIndex].SubItems[INT_NO_COLUMN].Text = this.lvSort.Items[nToIndex].SubItems[INT_NO_COLUMN].Text;
            this.lvSort.Items[nFromIndex].SubItems[INT_ITEM_NAME_COLUMN].Text = this.lvSort.Items[nToIndex].SubItems[INT_ITEM_NAME_COLUMN].Text;
            this.lvSort.Items[nFromIndex].SubItems[INT_DATA_TYPE_COLUMN].Text = this.lvSort.Items[nToIndex].SubItems[INT_DATA_TYPE_COLUMN].Text;
            this.lvSort.Items[nFromIndex].SubItems[INT_SORT_ORDER_COLUMN].Text = this.lvSort.Items[nToIndex].SubItems[INT_SORT_ORDER_COLUMN].Text;
            
            this.lvSort.Items[nToIndex].SubItems[INT_NO_COLUMN].Text = str1;
            this.lvSort.Items[nToIndex].SubItems[INT_ITEM_NAME_COLUMN].Text = str2;
            this.lvSort.Items[nToIndex].SubItems[INT_DATA_TYPE_COLUMN].Text = str3;
            this.lvSort.Items[nToIndex].SubItems[INT_SORT_ORDER_COLUMN].Text = str4;
        }
        #endregion
        #region 連番出力チェックボックス値変更時
        /// <summary>
        /// 連番出力チェックボックス値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbKeyBreak_CheckedChanged(object sender, EventArgs e)
        {
            ChangeKeyBreakEnable();
        }
        /// <summary>
        /// キーリセット設定チェックボックス値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbKeyBreakReset_CheckedChanged(object sender, EventArgs e)
        {
            ChangeKeyBreakEnable();
        }
        /// <summary>
        /// キーブレイク設定の有効/無効を変更する
        /// </summary>
        private void ChangeKeyBreakEnable()
        {
            // The name box and the reset check box follow cbKeyBreak. The reset number is enabled
            // only when both boxes are checked and enabled, so turning cbKeyBreak off disables all
            // three whatever the reset box says.
            this.tbKeyBreakName.Enabled = this.cbKeyBreakReset.Enabled = this.cbKeyBreak.Checked;
            this.nudKeyBreakReset.Enabled = this.cbKeyBreakReset.Checked && this.cbKeyBreakReset.Enabled;
        }
        #endregion
        #endregion

        /// <summary>
        /// ヘルプボタンが押下された時の処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント情報</param>
        private void FileSortForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // ヘルプを表示する
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DataProcess_DLG_DataSort);
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The column widths set here feed GetComboBoxPosition.
        /// The two editor combos are hidden form-level controls whose item text is copied into
        /// lvSort cells and later parsed by SCFileSortDefine. nudKeyBreakReset starts with a
        /// maximum of 8, which Initialize replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSortSetting = new System.Windows.Forms.GroupBox();
            this.tbKeyBreakName = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.lblKeyBreakName = new System.Windows.Forms.Label();
            this.cbKeyBreakReset = new System.Windows.Forms.CheckBox();
            this.nudKeyBreakReset = new System.Windows.Forms.NumericUpDown();
            this.cbKeyBreak = new System.Windows.Forms.CheckBox();
            this.lblSortType = new System.Windows.Forms.Label();
            this.lblMB = new System.Windows.Forms.Label();
            this.lblUseMemorySize = new System.Windows.Forms.Label();
            this.nudUseMemorySize = new System.Windows.Forms.NumericUpDown();
            this.cbSortType = new System.Windows.Forms.ComboBox();
            this.cbSortOrder = new System.Windows.Forms.ComboBox();
            this.cbDataType = new System.Windows.Forms.ComboBox();
            this.lvBase = new System.Windows.Forms.ListView();
            this.chBaseNo = new System.Windows.Forms.ColumnHeader();
            this.chBaseItem = new System.Windows.Forms.ColumnHeader();
            this.lvSort = new System.Windows.Forms.ListView();
            this.chSortRanking = new System.Windows.Forms.ColumnHeader();
            this.chSortNo = new System.Windows.Forms.ColumnHeader();
            this.chSortItemName = new System.Windows.Forms.ColumnHeader();
            this.chDataType = new System.Windows.Forms.ColumnHeader();
            this.chSortOrder = new System.Windows.Forms.ColumnHeader();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.btnBelow = new System.Windows.Forms.Button();
            this.btnAbove = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSortSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeyBreakReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUseMemorySize)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSortSetting
            // 
            this.gbSortSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSortSetting.Controls.Add(this.tbKeyBreakName);
            this.gbSortSetting.Controls.Add(this.lblKeyBreakName);
            this.gbSortSetting.Controls.Add(this.cbKeyBreakReset);
            this.gbSortSetting.Controls.Add(this.nudKeyBreakReset);
            this.gbSortSetting.Controls.Add(this.cbKeyBreak);
            this.gbSortSetting.Controls.Add(this.lblSortType);
            this.gbSortSetting.Controls.Add(this.lblMB);
            this.gbSortSetting.Controls.Add(this.lblUseMemorySize);
            this.gbSortSetting.Controls.Add(this.nudUseMemorySize);
            this.gbSortSetting.Controls.Add(this.cbSortType);
            this.gbSortSetting.Location = new System.Drawing.Point(12, 12);
            this.gbSortSetting.Name = "gbSortSetting";
            this.gbSortSetting.Size = new System.Drawing.Size(776, 85);
            this.gbSortSetting.TabIndex = 0;
            this.gbSortSetting.TabStop = false;
            this.gbSortSetting.Text = "並び替え設定";
            // 
            // tbKeyBreakName
            // 
            this.tbKeyBreakName.BackColor = System.Drawing.SystemColors.Window;
            this.tbKeyBreakName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbKeyBreakName.IntegralByteLength = 256;
            this.tbKeyBreakName.Location = new System.Drawing.Point(525, 20);
            this.tbKeyBreakName.MaxByteLength = 256;
            this.tbKeyBreakName.MaxLength = 256;
            this.tbKeyBreakName.Name = "tbKeyBreakName";
            this.tbKeyBreakName.Size = new System.Drawing.Size(236, 23);
            this.tbKeyBreakName.TabIndex = 13;
            // 
            // lblKeyBreakName
            // 
            this.lblKeyBreakName.AutoSize = true;
            this.lblKeyBreakName.Location = new System.Drawing.Point(463, 24);
            this.lblKeyBreakName.Name = "lblKeyBreakName";
            this.lblKeyBreakName.Size = new System.Drawing.Size(67, 15);
            this.lblKeyBreakName.TabIndex = 12;
            this.lblKeyBreakName.Text = "連番名称：";
            // 
            // cbKeyBreakReset
            // 
            this.cbKeyBreakReset.AutoSize = true;
            this.cbKeyBreakReset.Location = new System.Drawing.Point(324, 55);
            this.cbKeyBreakReset.Name = "cbKeyBreakReset";
            this.cbKeyBreakReset.Size = new System.Drawing.Size(199, 19);
            this.cbKeyBreakReset.TabIndex = 10;
            this.cbKeyBreakReset.Text = "リセットする項目を指定する(優先順)";
            this.cbKeyBreakReset.UseVisualStyleBackColor = true;
            this.cbKeyBreakReset.CheckedChanged += new System.EventHandler(this.cbKeyBreakReset_CheckedChanged);
            // 
            // nudKeyBreakReset
            // 
            this.nudKeyBreakReset.Location = new System.Drawing.Point(525, 52);
            this.nudKeyBreakReset.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudKeyBreakReset.Name = "nudKeyBreakReset";
            this.nudKeyBreakReset.Size = new System.Drawing.Size(58, 23);
            this.nudKeyBreakReset.TabIndex = 9;
            this.nudKeyBreakReset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbKeyBreak
            // 
            this.cbKeyBreak.AutoSize = true;
            this.cbKeyBreak.Location = new System.Drawing.Point(324, 23);
            this.cbKeyBreak.Name = "cbKeyBreak";
            this.cbKeyBreak.Size = new System.Drawing.Size(102, 19);
            this.cbKeyBreak.TabIndex = 5;
            this.cbKeyBreak.Text = "連番を出力する";
            this.cbKeyBreak.UseVisualStyleBackColor = true;
            this.cbKeyBreak.CheckedChanged += new System.EventHandler(this.cbKeyBreak_CheckedChanged);
            // 
            // lblSortType
            // 
            this.lblSortType.AutoSize = true;
            this.lblSortType.Location = new System.Drawing.Point(10, 23);
            this.lblSortType.Name = "lblSortType";
            this.lblSortType.Size = new System.Drawing.Size(74, 15);
            this.lblSortType.TabIndex = 4;
            this.lblSortType.Text = "並べ替え方式";
            // 
            // lblMB
            // 
            this.lblMB.AutoSize = true;
            this.lblMB.Location = new System.Drawing.Point(229, 55);
            this.lblMB.Name = "lblMB";
            this.lblMB.Size = new System.Drawing.Size(25, 15);
            this.lblMB.TabIndex = 3;
            this.lblMB.Text = "MB";
            // 
            // lblUseMemorySize
            // 
            this.lblUseMemorySize.AutoSize = true;
            this.lblUseMemorySize.Location = new System.Drawing.Point(10, 55);
            this.lblUseMemorySize.Name = "lblUseMemorySize";
            this.lblUseMemorySize.Size = new System.Drawing.Size(67, 15);
            this.lblUseMemorySize.TabIndex = 2;
            this.lblUseMemorySize.Text = "割当メモリ量";
            // 
            // nudUseMemorySize
            // 
            this.nudUseMemorySize.Location = new System.Drawing.Point(105, 52);
            this.nudUseMemorySize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudUseMemorySize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudUseMemorySize.Name = "nudUseMemorySize";
            this.nudUseMemorySize.Size = new System.Drawing.Size(120, 23);
            this.nudUseMemorySize.TabIndex = 1;
            this.nudUseMemorySize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudUseMemorySize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // cbSortType
            // 
            this.cbSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortType.FormattingEnabled = true;
            this.cbSortType.Items.AddRange(new object[] {
            "方式1(少)",
            "方式2(多)"});
            this.cbSortType.Location = new System.Drawing.Point(105, 19);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(120, 23);
            this.cbSortType.TabIndex = 0;
            // 
            // cbSortOrder
            // 
            this.cbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortOrder.FormattingEnabled = true;
            this.cbSortOrder.Items.AddRange(new object[] {
            "昇順",
            "降順"});
            this.cbSortOrder.Location = new System.Drawing.Point(599, 333);
            this.cbSortOrder.Name = "cbSortOrder";
            this.cbSortOrder.Size = new System.Drawing.Size(121, 23);
            this.cbSortOrder.TabIndex = 8;
            this.cbSortOrder.Visible = false;
            this.cbSortOrder.SelectedValueChanged += new System.EventHandler(this.comboBox_SelectedValueChanged);
            this.cbSortOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            this.cbSortOrder.Leave += new System.EventHandler(this.comboBox_Leave);
            // 
            // cbDataType
            // 
            this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Items.AddRange(new object[] {
            "文字型",
            "数値型"});
            this.cbDataType.Location = new System.Drawing.Point(599, 294);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Size = new System.Drawing.Size(121, 23);
            this.cbDataType.TabIndex = 3;
            this.cbDataType.Visible = false;
            this.cbDataType.SelectedValueChanged += new System.EventHandler(this.comboBox_SelectedValueChanged);
            this.cbDataType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            this.cbDataType.Leave += new System.EventHandler(this.comboBox_Leave);
            // 
            // lvBase
            // 
            this.lvBase.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBaseNo,
            this.chBaseItem});
            this.lvBase.FullRowSelect = true;
            this.lvBase.GridLines = true;
            this.lvBase.HideSelection = false;
            this.lvBase.Location = new System.Drawing.Point(12, 103);
            this.lvBase.MultiSelect = false;
            this.lvBase.Name = "lvBase";
            this.lvBase.Size = new System.Drawing.Size(252, 300);
            this.lvBase.TabIndex = 1;
            this.lvBase.UseCompatibleStateImageBehavior = false;
            this.lvBase.View = System.Windows.Forms.View.Details;
            this.lvBase.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvBase_ItemSelectionChanged);
            // 
            // chBaseNo
            // 
            this.chBaseNo.Text = "No";
            this.chBaseNo.Width = 40;
            // 
            // chBaseItem
            // 
            this.chBaseItem.Text = "項目名称";
            this.chBaseItem.Width = 185;
            // 
            // lvSort
            // 
            this.lvSort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSortRanking,
            this.chSortNo,
            this.chSortItemName,
            this.chDataType,
            this.chSortOrder});
            this.lvSort.FullRowSelect = true;
            this.lvSort.GridLines = true;
            this.lvSort.HideSelection = false;
            this.lvSort.Location = new System.Drawing.Point(362, 103);
            this.lvSort.MultiSelect = false;
            this.lvSort.Name = "lvSort";
            this.lvSort.Size = new System.Drawing.Size(426, 300);
            this.lvSort.TabIndex = 2;
            this.lvSort.UseCompatibleStateImageBehavior = false;
            this.lvSort.View = System.Windows.Forms.View.Details;
            this.lvSort.SelectedIndexChanged += new System.EventHandler(this.lvSort_SelectedIndexChanged);
            this.lvSort.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseUp);
            // 
            // chSortRanking
            // 
            this.chSortRanking.Text = "優先順";
            this.chSortRanking.Width = 56;
            // 
            // chSortNo
            // 
            this.chSortNo.Text = "No";
            this.chSortNo.Width = 40;
            // 
            // chSortItemName
            // 
            this.chSortItemName.Text = "項目名称";
            this.chSortItemName.Width = 195;
            // 
            // chDataType
            // 
            this.chDataType.Text = "データ型";
            this.chDataType.Width = 65;
            // 
            // chSortOrder
            // 
            this.chSortOrder.Text = "ソート指定";
            this.chSortOrder.Width = 65;
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(270, 235);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(86, 23);
            this.btnRemove.TabIndex = 22;
            this.btnRemove.Text = "<< 削除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(270, 206);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "追加 >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAllClear
            // 
            this.btnAllClear.Location = new System.Drawing.Point(270, 380);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(86, 23);
            this.btnAllClear.TabIndex = 41;
            this.btnAllClear.Text = "全クリア";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // btnBelow
            // 
            this.btnBelow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBelow.Location = new System.Drawing.Point(794, 235);
            this.btnBelow.Name = "btnBelow";
            this.btnBelow.Size = new System.Drawing.Size(25, 25);
            this.btnBelow.TabIndex = 43;
            this.btnBelow.Text = "▼";
            this.btnBelow.UseVisualStyleBackColor = true;
            this.btnBelow.Click += new System.EventHandler(this.btnBelow_Click);
            // 
            // btnAbove
            // 
            this.btnAbove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbove.Location = new System.Drawing.Point(794, 204);
            this.btnAbove.Name = "btnAbove";
            this.btnAbove.Size = new System.Drawing.Size(25, 25);
            this.btnAbove.TabIndex = 42;
            this.btnAbove.Text = "▲";
            this.btnAbove.UseVisualStyleBackColor = true;
            this.btnAbove.Click += new System.EventHandler(this.btnAbove_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(632, 414);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 44;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(713, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FileSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(824, 449);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.cbSortOrder);
            this.Controls.Add(this.btnBelow);
            this.Controls.Add(this.btnAbove);
            this.Controls.Add(this.btnAllClear);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvSort);
            this.Controls.Add(this.lvBase);
            this.Controls.Add(this.gbSortSetting);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSortForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ加工設定[並び替え設定]";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FileSortForm_HelpButtonClicked);
            this.gbSortSetting.ResumeLayout(false);
            this.gbSortSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeyBreakReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUseMemorySize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbSortSetting;
        private System.Windows.Forms.ComboBox cbSortType;
        private System.Windows.Forms.Label lblUseMemorySize;
        private System.Windows.Forms.NumericUpDown nudUseMemorySize;
        private System.Windows.Forms.Label lblSortType;
        private System.Windows.Forms.Label lblMB;
        private System.Windows.Forms.CheckBox cbKeyBreak;
        private System.Windows.Forms.ListView lvBase;
        private System.Windows.Forms.ColumnHeader chBaseNo;
        private System.Windows.Forms.ColumnHeader chBaseItem;
        /// <summary>
        /// Its five columns must stay in the order that the INT_*_COLUMN constants assume.
        /// </summary>
        private System.Windows.Forms.ListView lvSort;
        private System.Windows.Forms.ColumnHeader chSortNo;
        private System.Windows.Forms.ColumnHeader chSortItemName;
        private System.Windows.Forms.ColumnHeader chSortOrder;
        private System.Windows.Forms.ColumnHeader chDataType;
        /// <summary>
        /// This combo and cbDataType are shown over lvSort cells only while a cell is being edited.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSortOrder;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Button btnBelow;
        private System.Windows.Forms.Button btnAbove;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown nudKeyBreakReset;
        private System.Windows.Forms.ColumnHeader chSortRanking;
        private System.Windows.Forms.CheckBox cbKeyBreakReset;
        private System.Windows.Forms.Label lblKeyBreakName;
        private CCustomTextBox tbKeyBreakName;
    }
}
