/*
 * Lets the user pick and order fields, using a left list of source items and a right list of
 * chosen items, where each chosen row holds its source column number. SetData fills both lists and
 * then creates the CMoveListViewItem that every button handler hands adding, removing and
 * reordering to, so SetData must run before any button is clicked or either property is read.
 * Adding and select-all first ask that helper for a column-limit check. Add, remove, select-all
 * and clear-all then call the registered callback. Selecting in one list clears the selection in
 * the other, and m_fDoingSelectedAdjust stops the two change handlers from setting each other off
 * again and again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    // ----------------------------------------------
    // 概要
    // Dataミスクリアツールでテキストファイル出力のプレビュー画面及び
    // アプリケーション連携で入出力用パラメータ設定画面「プレビュー画面」で
    // フィールドを並び替える画面 
    // ----------------------------------------------
    public partial class MoveListView : UserControl
    {
        #region 内部クラス

        /// <summary>
        /// 構築データクラス
        /// </summary>
        public class CConstractData
        {
            /// <summary>
            /// 基一覧のキャプション
            /// </summary>
            public string BaseCaption = null;

            /// <summary>
            /// 選択項目の一覧のキャプション
            /// </summary>
            public string SelectedCaption = null;

            /// <summary>
            /// 基項目の名称リスト
            /// </summary>
            public List<string> BaseItemName = new List<string>();

            /// <summary>
            /// 基項目のNoリスト
            /// </summary>
            public List<int> BaseNoList = new List<int>();

            /// <summary>
            /// 選択項目の名称リスト
            /// </summary>
            public List<string> SelectedItemName = new List<string>();

            /// <summary>
            /// 選択項目のNoリスト
            /// </summary>
            public List<int> SelectedNoList = new List<int>();
        }

        #endregion


        #region メンバ変数一覧
        // --------------------------------------------
        /// <summary>項目一覧クラス</summary>
        private CMoveListViewItem m_cMoveListViewItem = null;

        /// <summary>選択項目をコーディネートするメソッドのデリゲート</summary>
        public delegate void CallEvent();

        /// <summary>選択情報を変更するデリゲート</summary>
        private CallEvent m_SelectedItemEvent = null;

        /// <summary>選択調整中(調整完了したらfalseに戻す)</summary>
        private bool m_fDoingSelectedAdjust = false;

        // --------------------------------------------
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MoveListView()
        {
            // This creates the designer controls, where add, remove and the four move buttons
            // start disabled; only the selection handlers below enable them.
            InitializeComponent();

            // コンポーネントの初期化設定
            btnAdd.Text    = "追加 >>";
            // Captions set here replace whatever the designer assigned, so these strings are the
            // labels shown on the add and remove buttons.
            btnRemove.Text = "<< 削除";
        }

        /// <summary>
        /// 項目の設定呼び出し
        /// </summary>
        /// <param name="cConstractData">構築データクラス</param>
        public void SetData(CConstractData cConstractData)
        {
            // 基一覧のキャプション
            gbBaseItem.Text = cConstractData.BaseCaption;
            // 選択項目の一覧のキャプション
            gbSelectedItem.Text = cConstractData.SelectedCaption;

            // 基項目の一覧を設定
            for(int idx = 0; idx < cConstractData.BaseItemName.Count; idx++)
            {
                // リストビューに基項目の行を生成
                ListViewItem lvi = new ListViewItem();
                // ナンバー 
                lvi.Text = cConstractData.BaseNoList[idx].ToString();
                // 項目名称
                lvi.SubItems.Add(cConstractData.BaseItemName[idx]);
                // リストビューに追加
                lvBaseItem.Items.Add(lvi);
            }

            // 選択が確定している項目の一覧を設定
            for (int idx = 0; idx < cConstractData.SelectedItemName.Count; idx++)
            {
                // リストビューに確定済み項目の行を生成
                ListViewItem lvi = new ListViewItem();

                // 並び順No
                lvi.Text = (idx + 1).ToString();

                // 基の列No
                lvi.SubItems.Add(cConstractData.SelectedNoList[idx].ToString());
                // 項目名称
                lvi.SubItems.Add(cConstractData.SelectedItemName[idx]);
                // リストビューに追加
                lvSelectedItem.Items.Add(lvi);
            }

            // 処理を移譲する項目移動クラスを生成
            m_cMoveListViewItem = new CMoveListViewItem(lvBaseItem, lvSelectedItem);
        }

        /// <summary>
        /// SelectedItemタイトルのキャプションを再設定する
        /// </summary>
        public void SetSelectedItemCaption()
        {
            // This overwrites the caption that SetData took from SelectedCaption with a count of
            // the rows now in the right list; with 3 rows it reads 出力する項目(3項目). None of the
            // handlers here call it, so the caption changes only when the owner calls this method.
            gbSelectedItem.Text = string.Format("出力する項目({0}項目)", lvSelectedItem.Items.Count);
        }

        /// <summary>
        /// 項目一覧で選択された項目が確定した際に呼び出されるメソッドの登録
        /// </summary>
        /// <param name="SelectedItemEvent">登録する項目一覧で選択された項目が確定した際に
        /// 呼び出されるメソッド</param>
        public void SetEventDelegate(CallEvent SelectedItemEvent)
        {
            // Only one callback is kept: a later call replaces the earlier one, and passing null
            // turns notifications off, since every handler checks for null before calling it.
            m_SelectedItemEvent = SelectedItemEvent;
        }

        /// <summary>
        /// 選択したエクセルのインデックスリスト
        /// </summary>
        /// <returns>エクセルのインデックスリスト</returns>
        public List<int> SelectedListViewIndex
        {
            get
            {
                // The value is read straight from the helper, which SetData creates, so reading it
                // before SetData throws a NullReferenceException.
                return m_cMoveListViewItem.SelectedListViewIndex;
            }
        }

        /// <summary>
        /// 選択したリストベースの数
        /// </summary>
        /// <returns>選択したリストベースの数</returns>
        public int SelectedListViewItemCount
        {
            get
            {
                // This is forwarded to the helper in the same way, with the same SetData
                // precondition.
                return m_cMoveListViewItem.SelectedListViewItemCount;
            }
        }

        /// <summary>
        /// 追加ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // チェック
            CMoveListViewItem.EErrorValue enCaErrcd = m_cMoveListViewItem.CanAdd();
            // COUNT_OVER_NG is the hard stop: the warning is shown with its default buttons, and
            // then nothing is added and no callback runs.
            if (CMoveListViewItem.EErrorValue.COUNT_OVER_NG == enCaErrcd)
            {
                //「生成列の上限(500列)を超えるため、設定を行えません。」
                CWarningMassage cWarMsg = new CWarningMassage("生成列の上限(500列)を超えるため、設定を行えません。");
                // 警告メッセージ出力
                cWarMsg.ShowMessage();

                return;
            }

            // COUNT_OVER is the soft case, where the user may still go past the limit.
            if (CMoveListViewItem.EErrorValue.COUNT_OVER == enCaErrcd)
            {
                //「生成列の上限(500列)を超えています。\r\n処理を続けますか？」
                CWarningMassage cWarMsg = new CWarningMassage("生成列の上限(500列)を超えています。\r\n処理を続けますか？");
                // OKCancel is set so the answer can be read. Cancel aborts just like the hard
                // stop, while OK falls through to Add.
                cWarMsg.ButtonType = MessageBoxButtons.OKCancel;
                // 警告メッセージ出力
                if (cWarMsg.ShowMessage() == DialogResult.Cancel)
                {
                    return;
                }
            }

            // This is reached when the check returned any other value, or when the user chose OK
            // above.
            m_cMoveListViewItem.Add();

            // デリゲートが存在する場合には呼出しを行う
            if (null != m_SelectedItemEvent)
            {
                // The callback runs only after the lists have changed, so it sees the new
                // contents.
                m_SelectedItemEvent();
            }
        }

        /// <summary>
        /// 削除ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing has no limit check. The button is enabled only while the right list has a
            // selection (see SelectedItemSelectedIndexChanged).
            m_cMoveListViewItem.Remove();

            // デリゲートが存在する場合には呼出しを行う
            if (null != m_SelectedItemEvent)
            {
                m_SelectedItemEvent();
            }
        }

        /// <summary>
        /// 全選択ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // チェック
            CMoveListViewItem.EErrorValue enCaErrcd = m_cMoveListViewItem.CanAllSelect();
            // This is the same two-level check as for adding, but the result comes from
            // CanAllSelect.
            if (CMoveListViewItem.EErrorValue.COUNT_OVER_NG == enCaErrcd)
            {
                //「生成列の上限(500列)を超えるため、設定を行えません。」
                CWarningMassage cWarMsg = new CWarningMassage("生成列の上限(500列)を超えるため、設定を行えません。");
                // 警告メッセージ出力
                cWarMsg.ShowMessage();

                return;
            }

            if (CMoveListViewItem.EErrorValue.COUNT_OVER == enCaErrcd)
            {
                //「生成列の上限(500列)を超えています。\r\n処理を続けますか？」
                CWarningMassage cWarMsg = new CWarningMassage("生成列の上限(500列)を超えています。\r\n処理を続けますか？");
                cWarMsg.ButtonType = MessageBoxButtons.OKCancel;
                // 警告メッセージ出力
                if (cWarMsg.ShowMessage() == DialogResult.Cancel)
                {
                    return;
                }
            }

            // This runs when the check passed or when the user accepted going over the limit.
            m_cMoveListViewItem.AllSelect();

            // デリゲートが存在する場合には呼出しを行う
            if (null != m_SelectedItemEvent)
            {
                m_SelectedItemEvent();
            }
        }

        /// <summary>
        /// 全クリアボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            m_cMoveListViewItem.AllClear();
            // After clearing, the right list has no selected row, so the remove and move buttons
            // are disabled here directly instead of waiting for a selection-change event.
            btnRemove.Enabled = btnTopMove.Enabled = btnUpMove.Enabled = btnBottomMove.Enabled = btnDownMove.Enabled = false;

            // デリゲートが存在する場合には呼出しを行う
            if (null != m_SelectedItemEvent)
            {
                m_SelectedItemEvent();
            }
        }

        /// <summary>
        /// 一番上に移動ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnTopMove_Click(object sender, EventArgs e)
        {
            // The reorder handlers only forward to the helper and never call the registered
            // callback, so an owner that relies on the callback is not told about order changes.
            m_cMoveListViewItem.TopMove();
        }

        /// <summary>
        /// 上に移動ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnUpMove_Click(object sender, EventArgs e)
        {
            m_cMoveListViewItem.UpMove();
        }

        /// <summary>
        /// 下に移動ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnDownMove_Click(object sender, EventArgs e)
        {
            m_cMoveListViewItem.DownMove();
        }

        /// <summary>
        /// 一番下に移動ボタン押下時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void btnBottomMove_Click(object sender, EventArgs e)
        {
            m_cMoveListViewItem.BottomMove();
        }

        /// <summary>
        /// 選択情報が変更時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void lvBaseItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both list handlers forward to private methods that hold the cross-clearing logic.
            BaseItemSelectedIndexChanged();
        }

        /// <summary>
        /// 選択情報が変更時処理
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void lvSelectedItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedItemSelectedIndexChanged();
        }

        /// <summary>
        /// 項目一覧選択が変更された
        /// </summary>
        private void BaseItemSelectedIndexChanged()
        {
            // どこかが選択されているかどうか
            btnAdd.Enabled = (0 < lvBaseItem.SelectedItems.Count) ? true : false;

            //------------------------------
            // 項目の選択調整中
            //------------------------------
            if (m_fDoingSelectedAdjust)
            {
                // This path is taken when SelectedItemSelectedIndexChanged cleared the left list
                // and so raised this event. The add button state above has already been refreshed,
                // and clearing the right list again is skipped so the two handlers don't keep
                // calling each other.
                return;
            }
            // 項目の選択を調整中となる
            m_fDoingSelectedAdjust = true;

            // 確定項目の選択を解除する
            lvSelectedItem.SelectedItems.Clear();

            // 項目の選択調整中を解除
            m_fDoingSelectedAdjust = false;
        }

        /// <summary>
        /// 確定項目が変更された
        /// </summary>
        private void SelectedItemSelectedIndexChanged()
        {
            bool fEnabled = false;
            //------------------------------
            // どこかが選択されているかどうか
            //------------------------------
            if (0 < lvSelectedItem.SelectedItems.Count)
            {
                // Only the first selected row is passed on, so when several rows are selected the
                // move checks below are made for that row.
                m_cMoveListViewItem.SelectedIndex = lvSelectedItem.SelectedItems[0].Index;
                // ボタンを使用可能に使用不可チェックを行い反映
                btnRemove.Enabled = true;
                // 移動ボタンの使用可能チェック
                btnTopMove.Enabled = btnUpMove.Enabled = fEnabled = m_cMoveListViewItem.CanMoveUp;
                // Top and up follow CanMoveUp, and bottom and down follow CanMoveDown, both read
                // after SelectedIndex was set just above. That order matters, because the checks
                // are asked for the index given to the helper.
                btnBottomMove.Enabled = btnDownMove.Enabled = fEnabled = m_cMoveListViewItem.CanMoveDown;
            }
            else
            {
                // ボタンを使用不可に設定
                btnRemove.Enabled = btnTopMove.Enabled = btnUpMove.Enabled = btnBottomMove.Enabled = btnDownMove.Enabled = false;
            }

            //------------------------------
            // 確定項目の選択調整中
            //------------------------------
            if (m_fDoingSelectedAdjust)
            {
                // This is the same guard as in BaseItemSelectedIndexChanged: when the left list's
                // handler caused this event, the left selection is not cleared back.
                return;
            }
            // 確定項目の選択を調整中となる
            m_fDoingSelectedAdjust = true;

            // 項目一覧の選択を解除する
            lvBaseItem.SelectedItems.Clear();

            // 確定項目の選択調整中を解除
            m_fDoingSelectedAdjust = false;
        }
    }
}
