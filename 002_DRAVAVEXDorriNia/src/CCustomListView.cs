/*
 * A details-view ListView that keeps m_lstSelectedIndices, a list of selected item indices in the
 * order they became selected. A mouse or key press sets m_fSelectProc, and the matching release
 * clears it. While the flag is set, SelectedIndexChanged and the SelectedIndices_Order getter skip
 * merging. On release a direction (ascending or descending) is chosen, and
 * UpdateSelectedIndices_Order drops deselected indices and appends newly selected ones in that
 * direction, then raises SelectedIndexChanged. An owner-drawn tooltip shows the text of the item
 * or subitem under the pointer, sized to fit that text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// カスタムListView
    /// 選択中のアイテム番号リストを「選択順」で降順ソートにて取得するプロパティを作成
    /// </summary>
    public class CCustomListView : ListView {

        #region 公開プロパティ

        /// <summary>
        /// 選択中のアイテム番号リストを「選択順」で降順ソート
        /// </summary>
        public System.Collections.Generic.List<int> SelectedIndices_Order {
            // Outside a press the list is first merged ascending, without raising an event. The
            // field itself is returned, not a copy, so a caller's changes alter the stored order.
            get {
                if (m_fSelectProc == false) {
                    UpdateSelectedIndices_Order(false, false);
                }
                return m_lstSelectedIndices;
            }
        }

        #endregion

        #region 変数

        /// <summary>
        /// ToolTip
        /// </summary>
        private ToolTip tsToolTip = new ToolTip();

        /// <summary>
        /// 選択中のアイテム番号リスト
        /// </summary>
        private List<int> m_lstSelectedIndices = new List<int>();

        /// <summary>
        /// マウスボタンが押された座標
        /// </summary>
        private Point m_poiMouseDown;

        /// <summary>
        /// 選択処理中フラグ
        /// </summary>
        private bool m_fSelectProc;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCustomListView() {

            // デザイナに必須の呼び出しです。
            InitializeComponent();

            // 基本的な設定
            this.View = View.Details;        // 詳細表示モードにします。
            this.HideSelection = false;      // 選択されたアイテムは常に強調表示されたままにします。

            // イベントの登録
            this.SelectedIndexChanged += new EventHandler(CCustomListView_SelectedIndexChanged);
            // The down handlers set m_fSelectProc and the up handlers clear it, so the ordering
            // direction is decided once on release instead of on each intermediate change.
            this.MouseDown += new MouseEventHandler(CCustomListView_MouseDown);
            this.MouseUp += new MouseEventHandler(CCustomListView_MouseUp);
            this.ItemDrag += new ItemDragEventHandler(CCustomListView_ItemDrag);
            this.KeyDown += new KeyEventHandler(CCustomListView_KeyDown);
            this.KeyUp += new KeyEventHandler(CCustomListView_KeyUp);

            // ToolTip初期化処理
            tsToolTip.SetToolTip(this, "Dummy");
            // OwnerDraw sends painting to tsToolTip_Draw and Popup lets the width be set per item.
            // The "Dummy" text only makes the tooltip show at all; its content is never drawn.
            tsToolTip.OwnerDraw = true;
            tsToolTip.Draw += new DrawToolTipEventHandler(tsToolTip_Draw);
            tsToolTip.Popup += new PopupEventHandler(tsToolTip_Popup);
        }

        #region イベント関連処理

        /// <summary>
        /// SelectedIndexChanged
        /// 選択中のアイテム番号リストの更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCustomListView_SelectedIndexChanged(object sender, EventArgs e) {
            // Skipped during a press, because the release handler merges with a chosen direction
            // itself.
            if (m_fSelectProc == false) {
                UpdateSelectedIndices_Order(false, false);
            }
        }

        /// <summary>
        /// MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCustomListView_MouseDown(object sender, MouseEventArgs e) {
            m_poiMouseDown = e.Location;
            m_fSelectProc = true;
        }

        /// <summary>
        /// MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCustomListView_MouseUp(object sender, MouseEventArgs e) {
            Point poiPointDwn = new Point();
            Point poiPointUp = new Point();
            bool fOrderDESC = false;

            // 座標の取得(先頭カラムのずれを防ぐため、xは固定)
            poiPointDwn.Y = m_poiMouseDown.Y;
            // Only Y decides the hit item; X is pinned at 5 pixels so the test always lands in the
            // first column.
            poiPointDwn.X = 5;
            poiPointUp.Y = e.Y;
            poiPointUp.X = 5;

            // With nothing selected the merge below simply empties the list, so the direction does
            // not matter.
            if (this.SelectedIndices.Count == 0) {
                // 未選択なら常に昇順
                fOrderDESC = false;
            } else {
                // 指定座標からアイテムを取得
                ListViewHitTestInfo info1 = this.HitTest(poiPointDwn);
                ListViewHitTestInfo info2 = this.HitTest(poiPointUp);

                // If either point is off every item (for example below the last row), the
                // direction comes from Y alone. A press at Y 200 released at Y 50 gives
                // descending.
                if (info1.Item == null || info2.Item == null) {
                    if (poiPointDwn.Y > poiPointUp.Y) {
                        fOrderDESC = true;
                    } else {
                        fOrderDESC = false;
                    }
                } else {
                    if (info1.Item.Index == info2.Item.Index) {
                        // 選択し易いように先頭カラムのずれを防ぐため、アイテム判定を優先させる
                        if (Control.ModifierKeys == Keys.Shift) {
                            // Shift単独ならSortKeyにadd()した順を優先
                            // (選択したいアイテムが指定できればOK)
                            fOrderDESC = false;
                            // Shift on a single item gives descending if any listed index is above
                            // the clicked one. For example, list [5] with a Shift-click on 2
                            // selects 2..5, and the merge appends 4, 3, 2 after 5.
                            for (int ii = 0; ii < m_lstSelectedIndices.Count; ii++) {
                                if (m_lstSelectedIndices[ii] > info2.Item.Index) {
                                    fOrderDESC = true;
                                    break;
                                }
                            }

                        } else if (Control.ModifierKeys == Keys.Control) {
                            // Ctrl単独ならSortKeyにadd()した順を優先
                            // (Ctrlで切り替えたいから)
                            fOrderDESC = false;

                        } else if (Control.ModifierKeys == (Keys.Control | Keys.Shift)) {
                            // キー操作時に Click で解除されるので、範囲選択として動かしておく
                            if (m_lstSelectedIndices.Count == 0) {
                                fOrderDESC = false;
                            } else if (m_lstSelectedIndices[m_lstSelectedIndices.Count - 1] <= info2.Item.Index) {
                                // Ctrl+Shift compares against the most recently added index. With
                                // a last added index of 3, clicking 7 gives ascending and clicking
                                // 1 gives descending.
                                fOrderDESC = false;
                            } else {
                                fOrderDESC = true;
                            }

                        } else {
                            // 何もキーが押されていなければ常に昇順
                            fOrderDESC = false;
                        }
                    } else {
                        // 押下位置と離した位置のアイテムの順で判定する
                        if (info1.Item.Index > info2.Item.Index) {
                            // Dragging from a lower row to a higher one (press index greater than
                            // release index) gives descending.
                            fOrderDESC = true;
                        } else {
                            fOrderDESC = false;
                        }
                    }
                }
            }

            // Ctrl、Shiftキー以外が押された場合
            if (Control.ModifierKeys != Keys.Control
                && Control.ModifierKeys != Keys.Shift
                && Control.ModifierKeys != (Keys.Control | Keys.Shift)) {

                // A plain click, or one with other modifiers such as Alt, starts a fresh
                // selection. The list is emptied so it is rebuilt entirely in the chosen
                // direction.
                m_lstSelectedIndices.Clear();
            }

            // This raises SelectedIndexChanged while m_fSelectProc is still true, so this class's
            // own handler does not merge a second time; the flag is cleared only after.
            UpdateSelectedIndices_Order(fOrderDESC, true);

            m_poiMouseDown = Point.Empty;
            m_fSelectProc = false;
        }

        /// <summary>
        /// ItemDrag
        /// 選択中のアイテム番号リストの更新 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCustomListView_ItemDrag(object sender, ItemDragEventArgs e) {
            // Runs even during a press, merging ascending without raising an event.
            UpdateSelectedIndices_Order(false, false);
        }

        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CCustomListView_KeyDown(object sender, KeyEventArgs e) {
            m_fSelectProc = true;
        }

        /// <summary>
        /// KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CCustomListView_KeyUp(object sender, KeyEventArgs e) {
            bool fOrderDESC = false;

            // カーソルキー押下で選択アイテムが変更された場合
            if (e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Left
                || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.End
                || e.KeyCode == Keys.Next
                || e.KeyCode == Keys.Space) {

                // Down, Left, Right, End, PageDown and Space append new indices ascending; Up,
                // Home and PageUp below append descending. For example, moving a single selection
                // from 3 to 4 turns [3] into [4].
                fOrderDESC = false;
                UpdateSelectedIndices_Order(fOrderDESC, true);

            } else if (e.KeyCode == Keys.Up
                || e.KeyCode == Keys.Home
                || e.KeyCode == Keys.Prior) {
                
                fOrderDESC = true;
                UpdateSelectedIndices_Order(fOrderDESC, true);
            }

            // Cleared for every key, including keys that trigger no merge. Such changes are picked
            // up by the next SelectedIndexChanged or property read.
            m_fSelectProc = false;
        }

        #endregion

        #region ToolTip処理
        /// <summary>
        /// ToolTipのサイズを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolTip_Popup(object sender, PopupEventArgs e) {
            Point point = new Point();
            ListViewHitTestInfo htit = null;
            string strText = "";
            
            //文字列の長さを測るために使用する変数
            Graphics Gpc = this.CreateGraphics();
            SizeF strSize = new SizeF();
            int nCnstractCnt = 0;

            // ポインタ位置を取得
            point = this.PointToClient(Cursor.Position);

            // ポインタ位置の座標からListViewItemを取得
            htit = this.HitTest(point);
            // Pointer not over any item: the popup is cancelled so no tooltip appears.
            if (htit.Item == null) {
                e.Cancel = true;
                return;
            }

            //カーソルの有るセルの内容を取得
            if (htit.SubItem == null) {
                // No subitem under the pointer means the item's own text is used; otherwise the
                // text of the column cell under the pointer is used.
                strText = htit.Item.Text;
            } else {
                strText = htit.SubItem.Text;
            }

            //表示する文字列の表示に必要なサイズを取得
            strSize = Gpc.MeasureString(strText, this.Font);
            // Width is truncated and then padded by 4 pixels; a measured 57.8 becomes 61. The
            // default height is kept.
            nCnstractCnt = (int)strSize.Width;

            //ツールチップの大きさを設定
            nCnstractCnt += 4;              //ツールチップの幅に４px幅を追加
            e.ToolTipSize = new Size(nCnstractCnt, e.ToolTipSize.Height);
        }

        /// <summary>
        /// ToolTipを描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolTip_Draw(object sender, DrawToolTipEventArgs e) {
            Point point = new Point();
            ListViewHitTestInfo htit = null;
            string strText = "";

            // ポインタ位置を取得
            point = this.PointToClient(Cursor.Position);

            // ポインタ位置の座標からListViewItemを取得
            htit = this.HitTest(point);
            // The hit test is repeated because the popup handler keeps nothing. If the pointer is
            // no longer over an item, nothing is drawn, not even the background. Text is then
            // drawn in black at (0,2) with the list's font, the same font used to measure the
            // width.
            if (htit.Item == null) {
                return;
            }

            //カーソルの有るセルの内容を取得
            if (htit.SubItem == null) {
                strText = htit.Item.Text;
            } else {
                strText = htit.SubItem.Text;
            }

            //背景色
            e.DrawBackground();

            //枠線
            e.DrawBorder();

            //テキスト
            e.Graphics.DrawString(strText, this.Font, Brushes.Black, new Point(0, 2));
        }
        #endregion

        /// <summary>
        /// 選択中のアイテム番号リストを「選択順」に更新する
        /// </summary>
        /// <param name="fOrderDESC">降順？</param>
        /// <param name="fRaiseEvent">イベント発生？</param>
        private void UpdateSelectedIndices_Order(bool fOrderDESC, bool fRaiseEvent) {

            if (this.SelectedIndices.Count == 0) {
                // No selection: the order list is emptied whatever the direction.
                m_lstSelectedIndices.Clear();
            } else if (m_lstSelectedIndices.Count == 0) {
                // An empty list is filled from SelectedIndices in collection order, or reversed
                // when descending. For example, selection 2, 5, 7 gives [2,5,7] or [7,5,2].
                m_lstSelectedIndices.Clear();
                if (fOrderDESC == true) {
                    for (int ii = this.SelectedIndices.Count - 1; ii >= 0; ii--) {
                        m_lstSelectedIndices.Add(this.SelectedIndices[ii]);
                    }
                } else {
                    for (int ii = 0; ii < this.SelectedIndices.Count; ii++) {
                        m_lstSelectedIndices.Add(this.SelectedIndices[ii]);
                    }
                }
            } else {
                // 選択解除された項目を削除
                for (int ii = m_lstSelectedIndices.Count - 1; ii >= 0; ii--) {
                    // Walks backwards so RemoveAt does not shift entries still to be checked. Each
                    // index no longer selected is dropped, and the rest keep their order.
                    if (this.SelectedIndices.IndexOf(m_lstSelectedIndices[ii]) == -1) {
                        m_lstSelectedIndices.RemoveAt(ii);
                    }
                }

                // 追加された項目を追加
                if (fOrderDESC == true) {
                    // Only indices not already listed are appended, behind the existing ones, so
                    // earlier selections stay in front. For example, list [4,1] with selection 1,
                    // 4, 6, 8 ascending gives [4,1,6,8].
                    for (int ii = this.SelectedIndices.Count - 1; ii >= 0; ii--) {
                        if (m_lstSelectedIndices.IndexOf(this.SelectedIndices[ii]) == -1) {
                            m_lstSelectedIndices.Add(this.SelectedIndices[ii]);
                        }
                    }
                } else {
                    for (int ii = 0; ii < this.SelectedIndices.Count; ii++) {
                        if (m_lstSelectedIndices.IndexOf(this.SelectedIndices[ii]) == -1) {
                            m_lstSelectedIndices.Add(this.SelectedIndices[ii]);
                        }
                    }
                }
            }

            if (fRaiseEvent == true) {
                EventArgs e = new EventArgs();
                // Raises SelectedIndexChanged to all subscribers, including this class's own
                // handler. Both callers that pass true do so while m_fSelectProc is set, so that
                // handler skips.
                base.OnSelectedIndexChanged(e);
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container ();
        }

        /// <summary>
        ///  使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose, not from finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
