/*
 * A side-panel control that lists data units in a checked list box and reports the unchecked ones
 * as the items to exclude. SetDataUnits fills the list box and m_ldataUnits in the same order, so
 * index i in one matches index i in the other, and ItemLimitation reads and writes check marks
 * through that index. The ItemCheck handler refuses to uncheck the last checked item. The context
 * menu checks or unchecks everything and then raises SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia{
    /// <summary>
    /// 変数選択ウインドウに用いられる項目制限用ユーザーコントロール
    /// </summary>
    public partial class CWSideItemLimiter : UserControl {
        /// <summary>
        /// 選択状態の変化を通知するためのデリゲートの定義
        /// </summary>
        public delegate void SelectionChangedHandler();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CWSideItemLimiter() {
            InitializeComponent();
        }
        /// <summary>
        /// フォーム読込みイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CWSideItemLimiter_Load(object sender, EventArgs e) {

            // This clears the designer's placeholder text, so any Information value set before the
            // control first loads is wiped here.
            labelInf.Text ="";
        }
        /// <summary>
        /// リソース制限を切り替える
        /// </summary>
        /// <param name="enabled">制限の有無</param>
        public void SetEnabled(bool enabled) {
            // Only the list panel is disabled; the information label stays active.
            panelMain.Enabled = enabled;
        }

        /// <summary>
        /// 情報
        /// </summary>
        public string Information{ set { labelInf.Text = value; } }

        /// <summary>
        /// チェックボックスに表示する選択対象の項目を与える
        /// </summary>
        /// <param name="dataList">チェックボックスに表示する選択対象の項目</param>
        public void SetDataUnits(List<CDataUnit> dataList) {

            // Both lists are cleared and refilled together to keep the index pairing that
            // ItemLimitation relies on. New entries start unchecked, and duplicate names are
            // allowed because matching is by index.
            this.checkedListBox.Items.Clear();
            m_ldataUnits.Clear();
           
            int count = 0;
            foreach( CDataUnit i in dataList) {
                checkedListBox.Items.Add(i.Name);
                 m_ldataUnits.Add(i);
                count++;
            }
        }

        /// <summary>
        /// 選択の制限情報の状態
        /// </summary>
        public CSpecLimitItem ItemLimitation {
            get {
                 // Unchecked entries are collected in list order. For example, with units A, B and
                 // C and only B unchecked, Limitation is [B].
                 List<CDataUnit> dataList = new List<CDataUnit>();
                 for (int i = 0; i < checkedListBox.Items.Count; i++) {
                     if (checkedListBox.GetItemChecked(i) == false) {
                         dataList.Add(m_ldataUnits[i]);
                     }
                 }

                 CSpecLimitItem spec = new CSpecLimitItem();
                 spec.Limitation = dataList;
                 return spec;
            }
            set {

                int dataNum = m_ldataUnits.Count;
                List<CDataUnit> limitItems = value.Limitation;

                //変数制限ウィンドウの選択解除状態を表示
                if (limitItems.Count == 0) {
                    //「すべて選択」なら、すべての列にチェック
                    for (int i = 0; i < dataNum; i++) {
                        // An empty Limitation means nothing is excluded, so every entry is
                        // checked.
                        checkedListBox.SetItemChecked(i, true);
                    }

                } else {

                    // The two lists are walked in step by OrderId, expecting limitItems in the
                    // same order as m_ldataUnits. For example, with OrderIds 1, 2, 3, 4 and limits
                    // [2, 4]: 1 is checked, 2 is unchecked, 3 is checked, then 4 is unchecked and
                    // j reaches 2.
                    int i = 0, j = 0;//dataNum,limitItemsの添え字として使用

                    //変数制限ウィンドウの選択解除状態を表示
                    for (i = 0; i < dataNum; i++) {
                        
                        //不要な要素（選択済み）について、チェックを入れない
                        if (m_ldataUnits[i].OrderId == limitItems[j].OrderId)
                        {
                                checkedListBox.SetItemChecked(i,false); j++;

                            //ループ終了判定
                            if (limitItems.Count == j)
                            {
                                // Break skips the for increment, so i is advanced here to let the
                                // trailing loop start after the last unchecked entry.
                                i++; break;
                            }

                        } else { //常にチェック（＝必要な変数）
                            checkedListBox.SetItemChecked(i, true);
                        }
                    }

                    // Every unit after the last matched limit is checked.
                    for (;i < dataNum; ++i) { checkedListBox.SetItemChecked(i, true);} //チェック
                    
                }
            }
        }


        //
        //変数制限の選択肢
        //
        /// <summary>
        /// 比較制限を行うコントロールの選択項目が変化した際のイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e) {
            // This fires on selection changes, not on ItemCheck. With CheckOnClick, a click
            // changes both.
            SelectionChanged();
        }
        /// <summary>
        /// 比較するデータのチェック状態が変化した時のイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e) {

            // ItemCheck fires before the change takes effect, so CheckedIndices still reflects the
            // old state. Because SetItemChecked also raises this event, the setter and menu loops
            // are bound by it too: once any entry is checked, at least one stays checked.
            if (((CheckedListBox)sender).CheckedIndices.Count
                == 1 && e.NewValue == CheckState.Unchecked) {
                e.NewValue = CheckState.Checked;
                return;
            }

        }
        /// <summary>
        /// 「全選択」メニューをクリックしたときのイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e) {

            //全ての項目に対してチェックを付ける
            for (int i = 0; i < checkedListBox.Items.Count; i++) {

                // Checking never triggers the guard in checkedListBox_ItemCheck, so every entry
                // ends up checked.
                checkedListBox.SetItemChecked(i, true);
            }

            //選択状態の変化を通知する
            SelectionChanged();

        }
        /// <summary>
        /// 「すべての選択を解除」メニューをクリックしたときのイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void toolStripMenuItemClearSelection_Click(object sender, EventArgs e) {

            // Unticks every item; checkedListBox_ItemCheck keeps the last ticked one ticked.
            for (int i = 0; i < checkedListBox.Items.Count; i++) {

                checkedListBox.SetItemChecked(i, false);
            }

            //選択状態の変化を通知する
            SelectionChanged();

        }
        /// <summary>
        /// 右クリックメニューを表示する前のイベント
        /// </summary>
        /// <param name="sender">イベントを呼んだオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void contextMenuStripSelect_Opened(object sender, EventArgs e) {

            CheckedListBox checkedListBox = (CheckedListBox)((ContextMenuStrip)sender).SourceControl;
        }

        /// <summary>
        /// 選択状態の変化を通知するイベント
        /// </summary>
        public event SelectionChangedHandler SelectionChanged;

        //
        //メンバ変数 
        //
        List<CDataUnit> m_ldataUnits = new List<CDataUnit>();
        Dictionary<int, long> m_dorderToId = new Dictionary<int, long>();
    }
}
