/*
 * Keeps a second ListView as an ordered pick list built from rows of a base ListView: picked rows
 * can be added up to MaxOutputCount, removed and reordered. Adding copies each chosen base row's
 * first and second columns into a new row laid out as number, ID, name, and removal renumbers the
 * first column. The four move commands derive a target index from the sorted selected indices and
 * pass it to Insert, which rewrites the ID and name texts of the existing rows in the new order,
 * reselects the moved rows and scrolls to them. CanAdd and CanAllSelect report, ahead of Add and
 * AllSelect, whether the cap is already reached or would be exceeded.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    class CMoveListViewItem
    {
        /// <summary>
        /// Result of CanAdd and CanAllSelect: NONE when everything fits, COUNT_OVER when only part
        /// would be added because Add truncates at the cap, and COUNT_OVER_NG when the pick list is
        /// already full.
        /// </summary>
        public enum EErrorValue
        {
            NONE,
            COUNT_OVER,
            COUNT_OVER_NG
        }

        /// <summary>
        /// Column of a picked row that holds the base row's first-column text, which
        /// SelectedListViewIndex parses as a number.
        /// </summary>
        private const int BASE_ID_COLUMN = 1;
        private const int ITEM_NAME_COLUMN = 2;    // ダイアログのリストビュ−ヘッダ名出力列位置(0開始)
        private ListView m_BaseListView = null;
        private ListView m_SelectedListView = null;
        /// <summary>
        /// Public field, so writes to it skip the m_fCanChangeSelectedIndex check that the
        /// SelectedIndex setter applies.
        /// </summary>
        public int m_nSelectedIndex = 0;          // 選択中のListView行
        /// <summary>
        /// Cleared by Insert while it changes row selection, so SelectedIndex assignments made
        /// during that time are ignored.
        /// </summary>
        private bool m_fCanChangeSelectedIndex = true;
        public int MaxOutputCount { get; set; }
        /// <summary>
        /// Turns each picked row's ID text into a zero-based number by subtracting one, so "5"
        /// gives 4; int.Parse throws FormatException on non-numeric text.
        /// </summary>
        public List<int> SelectedListViewIndex
        {
            get
            {
                List<int> ArrayListViewIndex = new List<int>();

                foreach (ListViewItem item in m_SelectedListView.Items)
                {
                    ArrayListViewIndex.Add((int.Parse(item.SubItems[BASE_ID_COLUMN].Text) - 1));
                }

                return ArrayListViewIndex;
            }
        }
        public int SelectedListViewItemCount
        {
            get { return m_SelectedListView.Items.Count; }
        }
        public int SelectedIndex
        {
            get { return m_nSelectedIndex; }
            set
            {
                if (m_fCanChangeSelectedIndex)
                {
                    m_nSelectedIndex = value;
                }
            }
        }
        /// <summary>
        /// False only when the selection is one unbroken block starting at row 0: selecting {0,1,2}
        /// gives min 0 and max 2 = 3-1, while {0,2} stays true because row 2 can still rise.
        /// </summary>
        public bool CanMoveUp  // 上移動できるか
        {
            get
            {
                bool fCan = true;

                // Needs at least one selected row, since Min and Max throw
                // InvalidOperationException on an empty list.
                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);
                int MinIndex = sortSelectedItemIndexList.Min();
                int MaxIndex = sortSelectedItemIndexList.Max();

                // 最上位が選択されているか
                if (MinIndex == 0 && (sortSelectedItemIndexList.Count - 1) == MaxIndex)
                {
                    fCan = false;
                }

                return fCan;
            }
        }
        /// <summary>
        /// False only when the selection is one unbroken block ending at the last row: with 10
        /// rows, selecting {8,9} gives 10-2 = 8 = min and max 9.
        /// </summary>
        public bool CanMoveDown  // 下移動できるか
        {
            get
            {
                bool fCan = true;

                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);
                int MinIndex = sortSelectedItemIndexList.Min();
                int MaxIndex = sortSelectedItemIndexList.Max();

                // 最下位が選択されているか
                if ((m_SelectedListView.Items.Count - sortSelectedItemIndexList.Count) == MinIndex && (m_SelectedListView.Items.Count - 1) == MaxIndex)
                {
                    fCan = false;
                }

                return fCan;
            }
        }

        // コンストラクタ
        public CMoveListViewItem(ListView BaseListView, ListView SelectedListView)
        {
            m_BaseListView = BaseListView;
            m_SelectedListView = SelectedListView;
            MaxOutputCount = 500; //既定値    
        }
        // 表示している基のListViewを再表示を行わず番号を与える
        //添え字と一致した番号を与えはしない。行の移動などあるため。
        private void ListViewNoRefresh(ListView cListView)
        {
            for (int i = 0; i < cListView.Items.Count; i++)
            {
                cListView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        // ListViewItemの追加
        private void Add(List<ListViewItem> lviArray)
        {
            int SelectIndex = lviArray.Count;   // 選択数Max値確定用

            // 複数ファイルドロップ時はファイル数をしきい値まで制限する
            if (MaxOutputCount < (lviArray.Count + m_SelectedListView.Items.Count))
            {
                // With a cap of 500, 498 rows present and 5 offered, only the first 2 are added;
                // if the list already holds more than the cap, the value is negative and the loop
                // adds nothing.
                SelectIndex = MaxOutputCount - m_SelectedListView.Items.Count;
            }

            for (int i = 0; i < SelectIndex; i++)
            {
                // Index is the row's position in the base list, which is used to read the texts to
                // copy.
                int BaseListViewIndex = lviArray[i].Index;

                ListViewItem lviAdd = new ListViewItem();
                lviAdd.Text = (m_SelectedListView.Items.Count + 1).ToString();  // 番号

                // 選択したリストの文字列をコピー
                lviAdd.SubItems.Add(m_BaseListView.Items[BaseListViewIndex].Text);   // ID
                lviAdd.SubItems.Add(m_BaseListView.Items[BaseListViewIndex].SubItems[1].Text);    // 名称

                // 列を追加
                m_SelectedListView.Items.Add(lviAdd);
            }
        }

        // 列をInsertIndex位置に挿入
        private void Insert(ListView TargetListView, int nInsertIndex, List<int> SortedInsertIndexList)
        {
            List<string> strItemID = new List<string>();
            List<string> strItemName = new List<string>();
            foreach (ListViewItem item in TargetListView.Items)
            {
                strItemID.Add(item.SubItems[BASE_ID_COLUMN].Text);
                strItemName.Add(item.SubItems[ITEM_NAME_COLUMN].Text);
            }
        
            // ArrayListにそれぞれIndexArrayを成分としてもつように格納する
            List<string> InsertItemID = new List<string>();
            List<string> InsertItemName = new List<string>();
            for (int i = 0; i < SortedInsertIndexList.Count; i++)
            {
                InsertItemID.Add(strItemID[SortedInsertIndexList[i]]);
                InsertItemName.Add(strItemName[SortedInsertIndexList[i]]);
            }

            // 各リストの行削除 
            int nAddInsertIndex = nInsertIndex;
            for (int i = 0; i < SortedInsertIndexList.Count; i++)
            {
                // Each earlier removal shifts later rows up by one, so the i-th sorted index has
                // moved down by i.
                strItemID.RemoveAt(SortedInsertIndexList[i] - i);
                strItemName.RemoveAt(SortedInsertIndexList[i] - i);

                // 挿入位置[検索位置*]の挿入処理下部で継続されている。
                // 添え字先頭から削除しようとすると挿入位置後で追加される一時的なアイテム列が先頭から削除する形となる。添え字を生かすために合わせて補正する必要あり。
                if (SortedInsertIndexList[i] - i < nAddInsertIndex)
                {
                    // Every removed row that sat before the target moves the target up by one. For
                    // example, moving {1,2} of 5 rows down gives 4, then 3, then 2, and inserting
                    // into [0,3,4] yields 0,3,1,2,4.
                    nAddInsertIndex--;
                }
            }

            // 取得した値を挿入
            for (int i = 0; i < InsertItemID.Count; i++)
            {
                strItemID.Insert(nAddInsertIndex + i, InsertItemID[i]);
                strItemName.Insert(nAddInsertIndex + i, InsertItemName[i]);
            }

            // 操作対象のリストの変更
            for (int i = 0; i < strItemID.Count; i++)
            {
                TargetListView.Items[i].SubItems[BASE_ID_COLUMN].Text = strItemID[i];
                TargetListView.Items[i].SubItems[ITEM_NAME_COLUMN].Text = strItemName[i];
            }

            // 選択行の移動[列変更のみのためにindexChangedイベントが発生し移動中の選択行位置を変更しないようにつよい制限を掛ける]
            m_fCanChangeSelectedIndex = false;
            for (int i = 0; i < strItemID.Count; i++)
            {
                if (nAddInsertIndex <= i && i < (nAddInsertIndex + InsertItemID.Count))
                {
                    TargetListView.Items[i].Selected = true;
                }
                else
                {
                    TargetListView.Items[i].Selected = false;
                }
            }
            m_fCanChangeSelectedIndex = true;

            // 移動した最終行を上部に表示する
            int ScrollIndex = nInsertIndex + SortedInsertIndexList.Count - 1;
            if (TargetListView.Items.Count <= ScrollIndex)
            {
                ScrollIndex = TargetListView.Items.Count - 1;
            }
            else if (ScrollIndex < 0)
            {
                ScrollIndex = 0;
            }
            TargetListView.EnsureVisible(ScrollIndex);
        }

        // 選択行を追加できるか
        public EErrorValue CanAdd()
        {
            EErrorValue fCan = EErrorValue.NONE;
            if (MaxOutputCount <= m_SelectedListView.Items.Count)
            {
                fCan = EErrorValue.COUNT_OVER_NG;
            }
            else if (MaxOutputCount < (m_BaseListView.SelectedItems.Count + m_SelectedListView.Items.Count))
            {
                fCan = EErrorValue.COUNT_OVER;
            }

            return fCan;
        }

        // 選択行を追加
        public void Add()
        {
            List<ListViewItem> listViewItemArray = new List<ListViewItem>();

            foreach (ListViewItem item in m_BaseListView.SelectedItems)
            {
                listViewItemArray.Add(item);
            }

            Add(listViewItemArray);
        }

        // 選択行を削除
        public void Remove()
        {
            if (m_SelectedListView.SelectedItems.Count == 0)
            {
                //nop
            }
            else
            {
                // 削除を行うとリストの添え字の対応が取れなくなるためまとめて後で行うためにvoidでリスト化しまとめて削除する
                List<int> itemIndexList = new List<int>();
                foreach (ListViewItem item in m_SelectedListView.SelectedItems)
                {
                    itemIndexList.Add(item.Index);
                }

                // リストを削除する際に1列目から削除すると1列目以降の添え字が変化してしまう。
                // 添え字の整合性を保つため添え字の逆から降順でリストを配置。先頭は添え字を0
                itemIndexList.Sort();
                // Removes from the highest index down so lower indices stay valid.
                for (int i = itemIndexList.Count - 1; i >= 0; i--)
                {
                    m_SelectedListView.Items.RemoveAt(itemIndexList[i]);
                }

                // 削除した場合は「1、2、3、・・と並べ直す。」
                ListViewNoRefresh(m_SelectedListView);

                // 削除位置の変更
                // [出力項目]の再選択
                if (SelectedIndex < m_SelectedListView.Items.Count)
                {
                    m_SelectedListView.Items[SelectedIndex].Selected = true;
                }
                // 最終行を選択
                else if (0 < m_SelectedListView.Items.Count)
                {
                    m_SelectedListView.Items[m_SelectedListView.Items.Count - 1].Selected = true;
                    SelectedIndex = m_SelectedListView.Items.Count - 1; // 一時的に行削除で選択行が先頭になるのを回避
                }
            }
        }

        // 全行選択行を追加できるか
        public EErrorValue CanAllSelect()
        {
            EErrorValue fCan = EErrorValue.NONE;
            if (MaxOutputCount <= m_SelectedListView.Items.Count)
            {
                fCan = EErrorValue.COUNT_OVER_NG;
            }
            else if (MaxOutputCount < (m_BaseListView.Items.Count + m_SelectedListView.Items.Count))
            {
                fCan = EErrorValue.COUNT_OVER;
            }

            return fCan;
        }

        // 全行選択行を追加
        public void AllSelect()
        {
            List<ListViewItem> listViewItemArray = new List<ListViewItem>();

            foreach (ListViewItem item in m_BaseListView.Items)
            {
                listViewItemArray.Add(item);
            }

            Add(listViewItemArray);
        }

        // 全行削除
        public void AllClear()
        {
            // Leaves SelectedIndex unchanged.
            m_SelectedListView.Items.Clear();
        }
        // 選択されているか
        private bool IsSelected
        {
            get
            {
                bool fSelect = false;
                if (0 < m_SelectedListView.SelectedItems.Count) fSelect = true;

                return fSelect;
            }
        }
        // 整数化したインデックスリストを昇順化してリスト化する
        private List<int> GetSortSelectedItemIndexList(ListView cListView)
        {
            List<int> selectedItemIndexList = new List<int>();

            for (int i = 0; i < cListView.SelectedIndices.Count; i++)
            {
                selectedItemIndexList.Add(cListView.SelectedIndices[i]);
            }
            selectedItemIndexList.Sort();

            return selectedItemIndexList;
        }

        // 選択行を先頭に移動
        public void TopMove()
        {
            if (!IsSelected)
            {
                //nop
            }
            else
            {
                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);
                // Target 0 needs no adjustment, because no removed row lies before it.
                Insert(m_SelectedListView, 0, sortSelectedItemIndexList);
            }
        }

        // 選択行を上移動
        public void UpMove()
        {
            if (!IsSelected)
            {
                //nop
            }
            else
            {
                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);

                // One above the topmost selected row, or 0 when that row is already first; no
                // removed row lies before this target, so Insert uses it as given.
                int n_insertIndex = sortSelectedItemIndexList.Min() == 0 ? 0 : sortSelectedItemIndexList.Min() - 1;
                Insert(m_SelectedListView, n_insertIndex, sortSelectedItemIndexList);
            }
        }

        // 選択行を下移動
        public void DownMove()
        {
            if (!IsSelected)
            {
                //nop
            }
            else
            {
                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);

                // 選択されたIndexの最大値が下限であれば下限値コントロールリスト数-1
                // [添え字の複数重なりで，下限値に-1マイナス]
                int InsertIndex = m_SelectedListView.Items.Count - 1 == sortSelectedItemIndexList.Max() ?
                            (m_SelectedListView.Items.Count - 1) : sortSelectedItemIndexList.Max() + 2;
                Insert(m_SelectedListView, InsertIndex, sortSelectedItemIndexList);
            }
        }

        // 選択行を最下位に移動
        public void BottomMove()
        {
            if (!IsSelected)
            {
                //nop
            }
            else
            {
                List<int> sortSelectedItemIndexList = GetSortSelectedItemIndexList(m_SelectedListView);
                // Count less one for each removed row equals the length of the remaining list, so
                // the moved rows are appended at the end.
                Insert(m_SelectedListView, m_SelectedListView.Items.Count, sortSelectedItemIndexList);
            }
        }
    }
}
