/*
 * Lets the user choose and order output columns from the generated columns. Both lists hold rows
 * built by NewItem, whose Tag is the 0-based index of a generated column. That index is the single
 * source of truth, and GetOutputOrderList returns the Tags of the right-hand list from top to
 * bottom. The add and remove buttons, the double-clicks and the up and down buttons change only
 * the right-hand list. AddItems refuses indices that are already present, so the right-hand list
 * holds each index at most once. The sample value comes from row 0 of the CCreateDataMngr that was
 * passed in, or is empty when none was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力項目の選択画面（MainForm の「出力列の選択」から開かれる）
    /// 左に生成列（見本値つき）、右に出力する列を出力順に並べ、生成列のインデックス（0～）の並びを返します。
    /// </summary>
    public class SelectOutputItemForm : Form
    {
        private readonly ListView lvCreate = new ListView();
        private readonly ListView lvOutput = new ListView();
        /// <summary>
        /// Names used by AddItems when it builds output rows, looked up by generated-column index.
        /// </summary>
        private readonly List<string> m_CreateColumnList;
        private readonly CCreateDataMngr m_cCreateDataMngr;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="CreateColumnList">生成列の項目名リスト</param>
        /// <param name="OutputColumnList">出力列の項目名リスト（出力順）</param>
        /// <param name="OutputOrderList">出力順序リスト（生成列のインデックス 0～）</param>
        /// <param name="cCreateDataMngr">生成列のプレビューデータ</param>
        public SelectOutputItemForm(List<string> CreateColumnList, List<string> OutputColumnList, List<int> OutputOrderList, CCreateDataMngr cCreateDataMngr)
        {
            m_CreateColumnList = CreateColumnList;
            m_cCreateDataMngr = cCreateDataMngr;

            Text = "出力項目の選択";
            ClientSize = new Size(620, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            foreach (ListView lv in new[] { lvCreate, lvOutput })
            {
                lv.View = View.Details;
                lv.FullRowSelect = true;
                lv.HideSelection = false;
                lv.Columns.Add("列ID", 50);
                lv.Columns.Add("項目名", 140);
                lv.Columns.Add("データ例", 70);
            }
            lvCreate.Name = "lvCreate";
            lvOutput.Name = "lvOutput";
            lvCreate.Bounds = new Rectangle(8, 24, 270, 310);
            lvOutput.Bounds = new Rectangle(342, 24, 270, 310);
            Controls.Add(new Label { Text = "生成列", Bounds = new Rectangle(8, 4, 200, 18) });
            Controls.Add(new Label { Text = "出力列（出力順）", Bounds = new Rectangle(342, 4, 200, 18) });

            // The left list always shows every generated column in index order.
            for (int i = 0; i < CreateColumnList.Count; i++)
            {
                lvCreate.Items.Add(NewItem(i, CreateColumnList[i]));
            }
            for (int i = 0; i < OutputOrderList.Count; i++)
            {
                int nIndex = OutputOrderList[i];
                // Prefers the output name at the same position and falls back to the generated
                // name. Example: order [2, 0] with output names ["B"] gives row "SD3" named "B",
                // then row "SD1" named CreateColumnList[0].
                string strName = (i < OutputColumnList.Count) ? OutputColumnList[i] : CreateColumnList[nIndex];
                lvOutput.Items.Add(NewItem(nIndex, strName));
            }

            AddButton("btnAdd", "→", 120, (s, e) => AddItems(false));
            AddButton("btnAddAll", "≫", 154, (s, e) => AddItems(true));
            AddButton("btnRemove", "←", 188, (s, e) => RemoveItems(false));
            AddButton("btnRemoveAll", "≪", 222, (s, e) => RemoveItems(true));
            AddButton("btnUp", "↑", 264, (s, e) => MoveItem(-1));
            AddButton("btnDown", "↓", 298, (s, e) => MoveItem(1));
            lvCreate.DoubleClick += (s, e) => AddItems(false);
            lvOutput.DoubleClick += (s, e) => RemoveItems(false);

            Button btnOK = new Button { Name = "btnOK", Text = "OK", Bounds = new Rectangle(436, 344, 84, 28), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Bounds = new Rectangle(528, 344, 84, 28), DialogResult = DialogResult.Cancel };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lvCreate, lvOutput, btnOK, btnCancel });
        }

        /// <summary>
        /// 出力順序リスト（生成列のインデックス 0～）を取得します
        /// </summary>
        public List<int> GetOutputOrderList()
        {
            List<int> OutputOrderList = new List<int>();
            foreach (ListViewItem cItem in lvOutput.Items)
            {
                OutputOrderList.Add((int)cItem.Tag);
            }
            return OutputOrderList;
        }

        private ListViewItem NewItem(int nCreateIndex, string strName)
        {
            // The shown ID is the 1-based index, so index 0 appears as "SD1".
            ListViewItem cItem = new ListViewItem("SD" + (nCreateIndex + 1));
            cItem.SubItems.Add(strName);
            // The sample is the value at row 0 of the generated data for this column.
            cItem.SubItems.Add((null != m_cCreateDataMngr) ? m_cCreateDataMngr.GetData(0, nCreateIndex) : string.Empty);
            // Stores the index as a boxed int; GetOutputOrderList and AddItems read it back with
            // an (int) cast, so it must stay an int.
            cItem.Tag = nCreateIndex;
            return cItem;
        }

        private void AddButton(string strName, string strText, int y, EventHandler onClick)
        {
            // Every arrow button sits in the 290 to 330 gap between the two lists; only its y
            // position differs.
            Button btn = new Button { Name = strName, Text = strText, Bounds = new Rectangle(290, y, 40, 28) };
            btn.Click += onClick;
            Controls.Add(btn);
        }

        /// <summary>
        /// 生成列を出力列の末尾に追加します（出力済みの列は追加しません）
        /// </summary>
        private void AddItems(bool fAll)
        {
            // Walks the left list in display order, so several selected columns are appended in
            // index order, not in the order they were clicked.
            foreach (ListViewItem cItem in lvCreate.Items)
            {
                if (!fAll && !cItem.Selected)
                {
                    continue;
                }
                int nIndex = (int)cItem.Tag;
                // Skips indices already in the output list; this keeps "≫" from adding duplicates
                // when some columns are already chosen.
                if (!GetOutputOrderList().Contains(nIndex))
                {
                    lvOutput.Items.Add(NewItem(nIndex, m_CreateColumnList[nIndex]));
                }
            }
        }

        private void RemoveItems(bool fAll)
        {
            // Removes from the end backwards, so RemoveAt does not shift rows that have not yet
            // been checked.
            for (int i = lvOutput.Items.Count - 1; 0 <= i; i--)
            {
                if (fAll || lvOutput.Items[i].Selected)
                {
                    lvOutput.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 選択中の出力列を1つ上下に移動します
        /// </summary>
        private void MoveItem(int nOffset)
        {
            // Moving works only with exactly one selected row; a multi-row selection or no
            // selection does nothing.
            if (1 != lvOutput.SelectedItems.Count)
            {
                return;
            }
            ListViewItem cItem = lvOutput.SelectedItems[0];
            int nNew = cItem.Index + nOffset;
            // Moves past either end are ignored. Example: with 3 rows and the last one selected, a
            // move down gives nNew = 3, which is not below the count of 3, so nothing happens.
            if (nNew < 0 || lvOutput.Items.Count <= nNew)
            {
                return;
            }
            lvOutput.Items.RemoveAt(cItem.Index);
            // The row is removed and then inserted, which leaves the count unchanged; it is
            // selected again so repeated clicks keep moving the same row.
            lvOutput.Items.Insert(nNew, cItem);
            cItem.Selected = true;
        }
    }
}
