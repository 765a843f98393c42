/*
 * Shows a dialog where the user reorders rows with the ▲/▼ buttons or by drag and drop, then hands
 * the reordered rows back. The constructor copies each caller row into a new row with its columns
 * rearranged, so the sort order number comes first and the caller's first column goes last. Every
 * move renumbers the first column through ListViewNoRefresh. During a drag, DragOver draws a red
 * insertion line and starts a timer whose ticks scroll neighbouring rows into view.
 * m_nDropListIndex and m_nReDrawItemIndex carry state between DragOver calls. After the dialog
 * closes, the caller reads the result with GetSortOrderList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CSortOrderDlg : Form
    {
        const string STR_TITLE = "ソート順位の変更";
        const string STR_CONTENT = "変更したいソート順位となるようにリストを並べ替えてください。";

        /// <summary>
        /// These are subitem indexes in the caller's rows. Each caller row needs at least eight
        /// subitems (0 to 7), or Initialize throws.
        /// </summary>
        const int SCHEMA_NO = 1;
        const int TABLE_NO = 2;
        const int COLUMN_NO = 3;
        const int ATTRIBUTE_NO = 4;
        const int TOTALMETHOD_NO = 5;
        const int SORTBY_NO = 6;
        const int SORTBYNO_NO = 7;

        /// <summary>
        /// The timer interval in milliseconds, so the list auto-scrolls every 100 ms while an item
        /// is dragged over it.
        /// </summary>
        const int DRAG_SCROLL_TIME = 100;
        /// <summary>
        /// This is the row DragOver last marked. It is reset to -1 after a drag ends, so the next
        /// drag always draws its first line.
        /// </summary>
        int     m_nDropListIndex;
        /// <summary>
        /// This is the row repainted to erase the previous insertion line. It starts at 0.
        /// </summary>
        int     m_nReDrawItemIndex;

        public CSortOrderDlg(List<System.Windows.Forms.ListViewItem> ListViewItemList)
        {
            InitializeComponent();

            Initialize(ListViewItemList);
        }

        private void Initialize(List<System.Windows.Forms.ListViewItem> ListViewItemList)
        {
            this.Text = STR_TITLE;
            this.lblContents.Text = STR_CONTENT;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            // The result starts as Cancel. Only btnOK_Click sets it to OK.
            DialogResult = DialogResult.Cancel;
            ShowInTaskbar = false;

            timer.Interval = DRAG_SCROLL_TIME;

            foreach( System.Windows.Forms.ListViewItem item in ListViewItemList )
            {
                System.Windows.Forms.ListViewItem cItem = new System.Windows.Forms.ListViewItem();

                // Example: a caller row [a, s, t, c, attr, total, sortby, no] becomes [no, s, t,
                // c, attr, total, sortby, a], which matches the header order. The dialog holds
                // these new items, not the caller's.
                cItem.Text = item.SubItems[SORTBYNO_NO].Text;                           
                cItem.SubItems.Add(item.SubItems[SCHEMA_NO].Text);
                cItem.SubItems.Add(item.SubItems[TABLE_NO].Text);
                cItem.SubItems.Add(item.SubItems[COLUMN_NO].Text);
                cItem.SubItems.Add(item.SubItems[ATTRIBUTE_NO].Text);
                cItem.SubItems.Add(item.SubItems[TOTALMETHOD_NO].Text);           
                cItem.SubItems.Add(item.SubItems[SORTBY_NO].Text);           
                cItem.SubItems.Add(item.SubItems[0].Text);           

                this.lvSortOrder.Items.Add(cItem);
            }

            btnCancel.Text = "キャンセル";
            btnOK.Text     = "OK";
            btnAbove.Text  = "▲";
            btnBelow.Text = "▼";

            // Both buttons stay off until a row is selected.
            btnAbove.Enabled = false;
            btnBelow.Enabled = false;
        }

        //リストのボタンの利用可能状態を調整.
        private void AdjustButtonEnable()
        {
            btnAbove.Enabled = false;
            btnBelow.Enabled = false;

            // This needs a selection and at least two rows, so a single-row list keeps both
            // buttons disabled. Example: with 5 rows and row 4 selected, only ▲ is enabled.
            if ( 0 < this.lvSortOrder.SelectedItems.Count && 1 < this.lvSortOrder.Items.Count )
            {
                //先頭
                if ( 0 == lvSortOrder.SelectedItems[0].Index )
                {
                    btnBelow.Enabled = true;
                }
                //終端
                else if ( this.lvSortOrder.Items.Count - 1 == this.lvSortOrder.SelectedItems[0].Index )
                {
                    btnAbove.Enabled = true;
                }
                //それ以外
                else
                {
                    btnAbove.Enabled = true;
                    btnBelow.Enabled = true;
                }
            }
        }

        private void btnAbove_Click(object sender, EventArgs e)
        {
            if (0 < this.lvSortOrder.SelectedItems.Count)
            {
                // ▲ is disabled at index 0, so the button never passes -1 here. Renumbering keeps
                // the first column equal to each row's new position.
                SCDBAccessCommon.SwapListViewItem(lvSortOrder, this.lvSortOrder.SelectedItems[0].Index, this.lvSortOrder.SelectedItems[0].Index - 1);
                ListViewNoRefresh();
                AdjustButtonEnable();
            }
        }

        private void btnBelow_Click(object sender, EventArgs e)
        {
            if (0 < this.lvSortOrder.SelectedItems.Count)
            {
                // ▼ is disabled on the last row, so index + 1 stays inside the list.
                SCDBAccessCommon.SwapListViewItem(lvSortOrder, this.lvSortOrder.SelectedItems[0].Index, this.lvSortOrder.SelectedItems[0].Index + 1);
                ListViewNoRefresh();
                AdjustButtonEnable();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lvSortOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            AdjustButtonEnable();
        }

        private void CSortOrderDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step3_DLG_SortChg);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // 現在の座標をクライアント座標に変換する.
            System.Drawing.Point cp = System.Windows.Forms.Cursor.Position;
            // Tick carries no mouse position, so the cursor is read and converted to list
            // coordinates.
            Point cientPoint = lvSortOrder.PointToClient(cp);
            // 現在の座標に表示されているアイテムを取得します.
            ListViewItem item = lvSortOrder.GetItemAt(cientPoint.X, cientPoint.Y);
            int index = lvSortOrder.Items.IndexOf(item);
            if (-1 != index)
            {
                // 現在のアイテムの一つ前のアイテムが表示されていなければ...
                if (0 < index)
                {
                    // Making the rows above and below the hovered row visible scrolls the list
                    // when the cursor rests on an edge row. Example: hovering on the last visible
                    // row, index 9, makes row 10 visible.
                    lvSortOrder.EnsureVisible(index - 1);
                }
                // 現在アイテムの一つ後のアイテムが表示されていなければ...
                if (index + 1 < lvSortOrder.Items.Count)
                {
                    lvSortOrder.EnsureVisible(index + 1);
                }
            }
        }

        //ドラッグ
        private void lvSortOrder_ItemDrag(System.Object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // DoDragDrop blocks until the drop completes or is cancelled, so the reset and timer
            // stop below run once the drag is over.
            if (lvSortOrder.SelectedItems.Count > 0)
            {
                //ドラッグ操作を開始します.
                lvSortOrder.DoDragDrop(
                    (ListViewItem)e.Item,
                    DragDropEffects.Move);

                m_nDropListIndex = -1;
                timer.Stop();
            }
        }
        
        //ドラッグ中にマウスがコントロールの外に出た際のイベント処理.
        private void lvSortOrder_DragLeave(System.Object sender, System.EventArgs e)
        {
            lvSortOrder.Refresh();
            timer.Stop();
        }

        //ドラッグ、ドロップの操作中にマウスが指定したコントロールの上部に移動した場合に発生するイベント処理.
        private void lvSortOrder_DragOver(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only a dragged ListViewItem is handled. Any other data draws nothing.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                int dragItemIndex = lvSortOrder.Items.IndexOf(dragItem);

                // 現在の座標をクライアント座標に変換する.
                System.Drawing.Point cp = System.Windows.Forms.Cursor.Position;
                Point cientPoint = lvSortOrder.PointToClient(cp);
                // 現在の座標に表示されているアイテムを取得します.
                ListViewItem item = lvSortOrder.GetItemAt(cientPoint.X, cientPoint.Y);
                int droppedItemIndex = lvSortOrder.Items.IndexOf(item);
                //空白行にドロップした場合は一番下にドロップとします.
                if (-1 == droppedItemIndex)
                {
                    // Hovering over empty space targets the last row. An empty list returns
                    // without drawing.
                    droppedItemIndex = lvSortOrder.Items.Count - 1;
                    if (droppedItemIndex < 0)
                    {
                        return;
                    }
                    item = lvSortOrder.Items[droppedItemIndex];
                }

                //現在指示されている行と同じ場合は処理しない.
                if (m_nDropListIndex == droppedItemIndex)
                {
                    return;
                }
               
                //再描画.
                lvSortOrder.RedrawItems(m_nReDrawItemIndex, m_nReDrawItemIndex, true);
                if (m_nReDrawItemIndex + 1 == lvSortOrder.Items.Count)
                {
                    lvSortOrder.Refresh();
                }

                m_nDropListIndex = droppedItemIndex;

                Point p1, p2;
                p1 = new Point();
                p2 = new Point();
                //リストの線を描画する.
                //ドラッグアイテムの位置がドロップアイテムより上にある場合.
                if (dragItemIndex < droppedItemIndex)
                {
                    p1.X = item.Bounds.Left;
                    p1.Y = item.Bounds.Bottom;
                    p2.X = item.Bounds.Right;
                    p2.Y = item.Bounds.Bottom;
                    m_nReDrawItemIndex = m_nDropListIndex + 1;
                    if (lvSortOrder.Items.Count <= m_nReDrawItemIndex)
                    {
                        m_nReDrawItemIndex--;
                    }
                }
                //ドラッグアイテムの位置がドロップアイテムより下にある場合.
                else
                {
                    p1.X = item.Bounds.Left;
                    p1.Y = item.Bounds.Top;
                    p2.X = item.Bounds.Right;
                    p2.Y = item.Bounds.Top;
                    // For an upward drag, or when hovering over the dragged row itself, the line
                    // goes on top of the target row.
                    m_nReDrawItemIndex = m_nDropListIndex;
                }

                // Drawing through CreateGraphics is not kept by the control, so the next repaint
                // wipes it. That is why the row redraw above erases the line.
                using (Graphics graphics = lvSortOrder.CreateGraphics())
                {
                    //線の描画.	
                    graphics.DrawLine(Pens.Red, p1, p2);
                }

                // The timer keeps running until DragLeave, DragDrop or the end of DoDragDrop stops
                // it.
                timer.Start();
            }
        }

        //ドラッグ、ドロップの操作中に、マウスポインタがコントロールの上部に移動した場合
        private void lvSortOrder_DragEnter(object sender, DragEventArgs e)
        {
            //アイテムがドラッグされている場合.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                //カーソル形状をドラッグ用カーソルに変更します.
                e.Effect = DragDropEffects.Move;
            }
        }

        //ドラッグしているアイテムが重なった状態でマウスボタンが離された時のイベント処理.
        private void lvSortOrder_DragDrop(object sender, DragEventArgs e)
        {
            //アイテムがドラッグされている場合.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

                // 現在の座標の項目を割り出す前にマウスのクライアント位置を取得
                Point cp = lvSortOrder.PointToClient(new Point(e.X, e.Y));
                // 現在の座標のアイテムを取得
                ListViewItem item = lvSortOrder.GetItemAt(cp.X, cp.Y);
                // ドロップされたアイテム行のインデックスを取得.
                int droppedItemIndex = lvSortOrder.Items.IndexOf(item); 
                //空白行にドロップした場合は一番下にドロップとします.
                if (-1 == droppedItemIndex)
                {
                    // A drop on empty space uses the last index, so the item moves to the end.
                    droppedItemIndex = lvSortOrder.Items.Count - 1; 
                }

                // ドラッグ中のアイテムを削除し新たにドロップ地点に追加し選択状態にする
                lvSortOrder.Items.Remove(dragItem);
                // The item is removed first, so the insert index lands it just as the line showed.
                // Example with A B C D E: dropping B on D gives A C D B E, after D. Dropping D on
                // B gives A D B C E, before B.
                lvSortOrder.Items.Insert(droppedItemIndex, dragItem).Selected = true;

                ListViewNoRefresh();

                timer.Stop();
            }
        }

        private void ListViewNoRefresh()
        {
            for (int nCnt = 0; nCnt < this.lvSortOrder.Items.Count; nCnt++)
            {
                // The first column is rewritten as 1 to n by position. After A C D B E this gives
                // A=1, C=2, D=3, B=4, E=5.
                this.lvSortOrder.Items[nCnt].SubItems[0].Text = (nCnt + 1).ToString();
            }
        }


        /// <summary>
        /// 結果リストを設定する.
        /// </summary>
        public void GetSortOrderList(List<ListViewItem> SortOrderList)
        {
            // The caller's list is replaced with the dialog's own rows, in their current order and
            // column layout, and not with the items passed to the constructor.
            SortOrderList.Clear();

            foreach (ListViewItem lvi in this.lvSortOrder.Items)
            {
                SortOrderList.Add(lvi);
            }
        }            

    }
}
