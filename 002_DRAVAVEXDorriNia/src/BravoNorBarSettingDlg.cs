/*
 * Lets the user place function buttons on nine toolbars for each of four screens, by moving button
 * records between a per-screen list of available buttons and per-toolbar lists of placed buttons,
 * both shown in virtual-mode list views. The constructor takes a nested list of button keys
 * (screen, toolbar, position) and builds one master record per entry of the
 * BravoNorBarSettingDataClass name table. It then builds each screen's available list, narrowed to
 * server keys when present, and moves the keys already placed out of those lists into the toolbar
 * lists. The add, delete, clear, up, down and reset handlers move the same record objects between
 * these lists and reset the views' VirtualListSize, while the two combo boxes pick which screen
 * and toolbar the views read. On OK the close is refused while any screen has no placed button;
 * the result is read through GetSetFuncBtnIndexList or GetSetFuncBtnString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クライアント側のツールバーのカスタマイズダイアログクラス
    /// </summary>
    public partial class BravoNorBarSettingDlg : Form
    {
        #region 定数
        /// <summary>ダイアログのタイトル</summary>
        private const string STR_DLG_TITLE = "ツールバーのカスタマイズ";
        /// <summary>ダイアログの概要</summary>
        private const string STR_LBL_OUTLINE = "ツールバーに配置する機能ボタンの設定を行います。";
        /// <summary>ダイアログの概要（サーバー用）</summary>
        private const string STR_LBL_OUTLINE_OF_SERVER = "クライアントで利用できる機能ボタンを指定します。";
        /// <summary>機能ボタンのラベル</summary>
        private const string STR_LBL_SEL_SCREEN = "画面の選択";
        /// <summary>ツールバーのラベル</summary>
        private const string STR_LBL_SEL_TOOLBAR = "ツールバーの選択";
        /// <summary>コンボボックスのデータ定義画面</summary>
        private const string STR_CMB_DATASTRUCT = "データ定義画面";
        /// <summary>コンボボックスのボタン画面</summary>
        private const string STR_CMB_BUTTON = "ボタン画面";
        /// <summary>コンボボックスのクロス集計画面</summary>
        private const string STR_CMB_CROSS = "クロス集計画面";
        /// <summary>コンボボックスのリスト集計画面</summary>
        private const string STR_CMB_LIST = "リスト集計画面";
        /// <summary>コンボボックスのクリップ画面</summary>
        private const string STR_CMB_CLIP = "クリップ画面";
        /// <summary>初期値に戻すボタン</summary>
        private const string STR_MGS_SET_DEFAULT_BUTTON = "ツールバーのカスタマイズを全てクリアし、初期値に戻します。\r\nよろしいですか？";
        /// <summary>OKボタンが押されて何もアイコンが選択されていない状態</summary>
        private const string STR_ERR_NO_ICONSETTING = "に、アイコンがありません。\r\n機能ボタンを１つ以上追加してください。";
        #endregion

        /// <summary>
        /// 機能ボタンの情報を保存するクラス
        /// </summary>
        private class CFunctionButtonInfo
        {
            /// <summary>機能ボタンの名前</summary>
            public string strButtonName;
            /// <summary>機能ボタンの値</summary>
            public int nButtonKeys;
            /// <summary>機能ボタンのアイコンのインデックス</summary>
            public int nIconIndex;

        }//class CFunctionButtonInfo

        #region メンバ変数

        /// <summary>初期状態で選択する画面</summary>
        private BravoNorBarSettingDataClass.ESelScreen m_enSelScreen = BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DEFAULT;
        /// <summary>機能ボタン一覧の情報</summary>
        private List<List<CFunctionButtonInfo>> m_lstDefFuncBtnInfo;
        /// <summary>選択済み機能ボタン一覧の情報</summary>
        private List<List<List<CFunctionButtonInfo>>> m_lstSelFuncBtnInfo;
        /// <summary>全ての機能ボタンIndexデータ</summary>
        private List<CFunctionButtonInfo> m_lstAllFuncBtnInfo;
        /// <summary>設定する機能ボタンのインデックス</summary>
        private List<List<List<int>>> m_lstSetFuncBtnIndex;
        /// <summary>機能ボタンのアイコン</summary>
        private ImageList m_imgButtonIconList;
        /// <summary>実行モード</summary>
        private BravoNorBarSettingDataClass.EExecuteMode m_enExecuteMode = BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_DEFAULT;

        /// <summary>
        /// 選択済みの機能ボタンのインデックスをクライアント設定に格納します。
        /// </summary>
        public void GetSetFuncBtnIndexList()
        {
            int i = 0;
            int j = 0;
            int k = 0;
            // ClearFunctionButtonIndexList is run for each of the four screens before the loop
            // below, and that loop only appends.
            BravoNorBarSettingDataClass.ClearFunctionButtonIndexList(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DATA_STRUCT);
            BravoNorBarSettingDataClass.ClearFunctionButtonIndexList(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_BUTTON);
            BravoNorBarSettingDataClass.ClearFunctionButtonIndexList(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_CROSS);
            BravoNorBarSettingDataClass.ClearFunctionButtonIndexList(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_LIST);
            // Walks screen i, toolbar j and position k of the current placement and appends each
            // record's nButtonKeys to m_lstClientSettingBtnIndex[i][j], keeping the order shown in
            // the right-hand view. The static structure must hold a list at every screen and
            // toolbar index present here, which after SetListViewItem means 4 screens of 9
            // toolbars; a smaller structure makes the indexing throw.
            for (i = 0; i < m_lstSelFuncBtnInfo.Count; i++)
            {
                for (j = 0; j < m_lstSelFuncBtnInfo[i].Count; j++)
                {
                    for (k = 0; k < m_lstSelFuncBtnInfo[i][j].Count; k++)
                    {
                        // 機能ボタンインデックス
                        BravoNorBarSettingDataClass.m_lstClientSettingBtnIndex[i][j].Add(m_lstSelFuncBtnInfo[i][j][k].nButtonKeys);
                    }
                }
            }
        }//void GetSetFuncBtnIndexList()

        /// <summary>
        /// ツールバーの機能ボタンの文字列を返します。
        /// </summary>
        /// <param name="enSelScreen">画面の選択（データ定義画面...クリップ画面）</param>
        /// <returns>ツールバーの機能ボタンの文字列</returns>
        public string GetSetFuncBtnString(BravoNorBarSettingDataClass.ESelScreen enSelScreen)
        {
            // Serialises one screen as one field per toolbar: keys inside a toolbar are joined by
            // commas, toolbars are separated by single spaces, and empty toolbars stay as empty
            // fields. With keys 3 and 5 on toolbar 0, key 7 on toolbar 2 and the rest empty, the
            // result is "3,5", two spaces, "7", then six trailing spaces. The cast of enSelScreen
            // is used directly as an index, so only values 0 to 3 are valid.
            string strRet = string.Empty;
            int i = 0;
            int j = 0;
            for (i = 0; i < m_lstSelFuncBtnInfo[(int)enSelScreen].Count; i++)
            {
                for (j = 0; j < m_lstSelFuncBtnInfo[(int)enSelScreen][i].Count; j++)
                {
                    // 機能ボタンインデックスの文字列に保存
                    strRet += m_lstSelFuncBtnInfo[(int)enSelScreen][i][j].nButtonKeys.ToString() + ",";
                }
                // Drops the comma written after this toolbar's last key. IndexOf with start Length
                // - 1 looks only at the final character, so after an empty toolbar the string ends
                // in a space and nothing is removed. The IsNullOrEmpty test is needed because on
                // an empty string the start index would be -1 and IndexOf would throw.
                if (!string.IsNullOrEmpty(strRet) && strRet.IndexOf(",", strRet.Length - 1) != -1)
                {
                    // 末尾のカンマを取る
                    strRet = strRet.Remove(strRet.Length - 1);
                }
                // No separator follows the last toolbar, so nine toolbars are joined by exactly
                // eight spaces.
                if (i < m_lstSelFuncBtnInfo[(int)enSelScreen].Count - 1)
                {
                    strRet += " ";
                }
            }
            return strRet;
        }//string GetSetFuncBtnString(BravoNorBarSettingDataClass.ESelScreen enSelScreen)

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="enSelScreen">画面の選択（データ定義画面...クリップ画面）</param>
        /// <param name="lstFuncBtnIndex">機能ボタンのインデックスリスト</param>
        /// <param name="enExecuteMode">実行モード</param>
        public BravoNorBarSettingDlg(BravoNorBarSettingDataClass.ESelScreen enSelScreen, List<List<List<int>>> lstFuncBtnIndex, BravoNorBarSettingDataClass.EExecuteMode enExecuteMode)
        {
            // InitializeComponent must come first, because InitForm and InitControl set properties
            // on the designer-created controls, which are null until it runs.
            InitializeComponent();
            // The caller's nested key list is kept by reference and read by SetListViewItem inside
            // InitControl, so it has to be stored before InitControl runs. The dialog only reads
            // it.
            this.m_lstSetFuncBtnIndex = lstFuncBtnIndex;
            // m_enSelScreen becomes the starting index of the screen combo box in SetComboBoxItem.
            // m_enExecuteMode decides the outline text, which key set the reset button loads and
            // which help topic opens.
            this.m_enSelScreen = enSelScreen;
            this.m_enExecuteMode = enExecuteMode;
            InitForm();
            // Builds the button lists, fills the list views and combo boxes, and wires every
            // handler except HelpButtonClicked, which the designer code wires.
            InitControl();
            // Load is wired last. Its handler only reapplies the two virtual list sizes from the
            // current combo selection.
            Load += new EventHandler(BravoNorBarSettingDlg_Load);
        }//BravoNorBarSettingDlg(BravoNorBarSettingDataClass.ESelScreen enSelScreen, List<List<List<int>>> lstFuncBtnIndex, BravoNorBarSettingDataClass.EExecuteMode enExecuteMode)

        /// <summary>
        /// コンボボックスの変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbSelScreen_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The available list depends on the screen, and the placed list depends on both screen
            // and toolbar, so each view's VirtualListSize is reset to the count of the list it now
            // reads. SelectionChangeCommitted is raised only for user changes, so the
            // SelectedIndex assignments in SetComboBoxItem never reach this handler.
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex].Count;
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex].Count;
            // Virtual items are fetched on demand through RetrieveVirtualItem, so Invalidate makes
            // the rows already on screen be fetched again from the newly chosen list, even when
            // its count equals the old one.
            clvDefFunctionBtn.Invalidate();
            clvSelFunctionBtn.Invalidate();
            // Re-evaluates the up and down buttons against the list the right-hand view now reads.
            ListViewItemMoveBtnEnabled();
            return;
        }//void cmbSelScreen_SelectionChangeCommitted(object sender, EventArgs e)

        /// <summary>
        /// コンボボックスの変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbSelToolBar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same steps as the screen handler. The left view is resized too, although its list
            // depends only on the screen.
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex].Count;
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex].Count;
            clvDefFunctionBtn.Invalidate();
            clvSelFunctionBtn.Invalidate();
            ListViewItemMoveBtnEnabled();
            return;
        }//void cmbSelToolBar_SelectionChangeCommitted(object sender, EventArgs e)

        #region ListViewコントロール

        /// <summary>
        /// ListViewコントロールの表示項目を必要とした時に発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clvDefFunctionBtn_RetrieveVirtualItem(Object sender, RetrieveVirtualItemEventArgs e)
        {
            // Virtual-mode callback for the left view. It builds a new item for row e.ItemIndex
            // from the current screen's available list and reads cmbSelScreen.SelectedIndex at
            // call time, so that index must be 0 to 3 whenever the view has a nonzero
            // VirtualListSize.
            ListViewItem lviItem = new ListViewItem();                  // テキストとアイコンを表示させる
            lviItem.Text = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex][e.ItemIndex].strButtonName;
            lviItem.ToolTipText = lviItem.Text;
            // nIconIndex is the record's position in m_lstAllFuncBtnInfo, which is also its
            // position in the dicFuncBtnName enumeration. It is used unchanged as an index into
            // m_imgButtonIconList, so that image list must follow the same order.
            lviItem.ImageIndex = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex][e.ItemIndex].nIconIndex;
            e.Item = lviItem;
        }//void clvDefFunctionBtn_RetrieveVirtualItem(Object sender, RetrieveVirtualItemEventArgs e)

        /// <summary>
        /// ListViewコントロールの表示項目を必要とした時に発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clvSelFunctionBtn_RetrieveVirtualItem(Object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem lviItem = new ListViewItem();                  // テキストとアイコンを表示させる
            // Same as the left view, but it reads the list for the current screen and toolbar. Row
            // e.ItemIndex is the position inside that toolbar, which is also the order
            // GetSetFuncBtnIndexList writes out.
            lviItem.Text = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex][e.ItemIndex].strButtonName;
            lviItem.ToolTipText = lviItem.Text;
            lviItem.ImageIndex = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex][e.ItemIndex].nIconIndex;
            e.Item = lviItem;
        }//void clvSelFunctionBtn_RetrieveVirtualItem(Object sender, RetrieveVirtualItemEventArgs e)

        /// <summary>
        /// ListViewコントロールのアイテムの選択状態が変わったときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clvSelFunctionBtn_ItemSelectionChanged(Object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Single-row selection changes arrive here. In virtual mode, range selections are
            // reported through VirtualItemsSelectionRangeChanged instead, so both events are
            // handled.
            ListViewItemMoveBtnEnabled();
        }//void clvSelFunctionBtn_ItemSelectionChanged(Object sender, ListViewItemSelectionChangedEventArgs e)

        /// <summary>
        /// ListViewコントロールのアイテムの選択状態が変わったときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clvSelFunctionBtn_VirtualItemsSelectionRangeChanged(Object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // A range selection usually leaves more than one row selected, and then both move
            // buttons are disabled.
            ListViewItemMoveBtnEnabled();
        }//void clvSelFunctionBtn_VirtualItemsSelectionRangeChanged(Object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)

        #endregion

        #region Buttonコントロールのイベント

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a modal dialog. A result other than OK skips the check
            // in the FormClosing handler, so cancelling is never blocked, and this handler writes
            // nothing back to BravoNorBarSettingDataClass.
            DialogResult = DialogResult.Cancel;
        }// void btnCancel_Click(object sender, System.EventArgs e)

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // OK starts the close, and CActionFrm_ToolBarSetting_FormClosing cancels it when a
            // screen has no placed buttons. The lists stay as they are, ready for
            // GetSetFuncBtnIndexList or GetSetFuncBtnString.
            DialogResult = DialogResult.OK;
        }// void btnOK_Click(object sender, System.EventArgs e)

        /// <summary>
        /// 追加ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Moves the selected rows of the left view to the end of the current toolbar. When no
            // row is selected, only the move-button update at the end runs.
            ListView.SelectedIndexCollection lvicFuncBtn = clvDefFunctionBtn.SelectedIndices;
            if (0 < lvicFuncBtn.Count)
            {
                int nScreen = cmbSelScreen.SelectedIndex;
                int nToolBar = cmbSelToolBar.SelectedIndex;

                List<int> lstIndex = new List<int>();

                // 選択されているListViewのインデックスリストを作る
                for (int i = 0; i < lvicFuncBtn.Count; i++)
                {
                    lstIndex.Add(lvicFuncBtn[i]);
                }
                // Sorting keeps the appended records in the top-to-bottom order they had in the
                // left view, and it lets the removal loop below run from the highest index down.
                lstIndex.Sort();    // ListViewのインデックスリストをソートする

                // ListViewのインデックスリストから情報を選択済み機能一覧に追加する
                for (int i = 0; i < lstIndex.Count; i++)
                {
                    // The same record object is added, not a copy, so the record moves between
                    // lists while m_lstAllFuncBtnInfo still holds it as well.
                    m_lstSelFuncBtnInfo[nScreen][nToolBar].Add(m_lstDefFuncBtnInfo[nScreen][lstIndex[i]]);
                }
                // ListViewのインデックスリストから情報を機能一覧から削除する
                for (int i = 0; i < lstIndex.Count; i++)
                {
                    // Removes from the highest index down. With rows 2 and 5 selected, index 5
                    // goes first, so removing 2 afterwards cannot shift the other record. Removing
                    // upward would take out the wrong record after the first removal.
                    m_lstDefFuncBtnInfo[nScreen].RemoveAt(lstIndex[lstIndex.Count - i - 1]);
                }

                // ListViewの要素数を更新する
                clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[nScreen].Count;
                clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[nScreen][nToolBar].Count;
                // When the available list became empty, there is no row left to reselect.
                if (0 < m_lstDefFuncBtnInfo[nScreen].Count)
                {
                    int nItemIndex = 0;
                    // Reselects a row near the moved ones: the first moved index if it still
                    // exists, otherwise the new last row. From 7 rows with rows 2 and 5 moved, 5
                    // rows remain and row 2 is selected. With rows 5 and 6 moved, row 5 no longer
                    // exists, so row 4 is selected.
                    if (lstIndex[0] < m_lstDefFuncBtnInfo[nScreen].Count)
                    {
                        nItemIndex = lstIndex[0];
                    }
                    else
                    {
                        nItemIndex = m_lstDefFuncBtnInfo[nScreen].Count - 1;
                    }
                    // 追加ボタンを押したあとに、削除したときに選択されるアイテムを選択する
                    clvDefFunctionBtn.Items[nItemIndex].Selected = true;
                    // Moves keyboard focus to the left view so further adds can continue from
                    // there.
                    clvDefFunctionBtn.Select();
                }

            }
            // Runs even when nothing was selected, so the up and down buttons always match the
            // right view afterwards.
            ListViewItemMoveBtnEnabled();
        }// void btnAdd_Click(object sender, System.EventArgs e)

        /// <summary>
        /// 削除ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Mirror of btnAdd_Click: the selected rows of the current toolbar go back to the
            // screen's available list.
            ListView.SelectedIndexCollection lvicFuncBtn = clvSelFunctionBtn.SelectedIndices;
            if (0 < lvicFuncBtn.Count)
            {
                int nScreen = cmbSelScreen.SelectedIndex;
                int nToolBar = cmbSelToolBar.SelectedIndex;

                List<int> lstIndex = new List<int>();

                // 選択されているListViewのインデックスリストを作る
                for (int i = 0; i < lvicFuncBtn.Count; i++)
                {
                    lstIndex.Add(lvicFuncBtn[i]);
                }
                lstIndex.Sort();    // ListViewのインデックスリストをソート

                // ListViewのインデックスリストから情報を機能一覧に移し替える
                for (int i = 0; i < lstIndex.Count; i++)
                {
                    // Returned records are appended to the end of the available list rather than
                    // put back at their former positions. The left view's order can therefore
                    // drift from the table order of the Init...ButtonList methods until the reset
                    // button rebuilds it.
                    m_lstDefFuncBtnInfo[nScreen].Add(m_lstSelFuncBtnInfo[nScreen][nToolBar][lstIndex[i]]);
                }
                // ListViewのインデックスリストから情報を一覧を削除する
                for (int i = 0; i < lstIndex.Count; i++)
                {
                    // Highest index first, for the same reason as in btnAdd_Click.
                    m_lstSelFuncBtnInfo[nScreen][nToolBar].RemoveAt(lstIndex[lstIndex.Count - i - 1]);
                }

                // ListViewの要素数を更新
                clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[nScreen].Count;
                clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[nScreen][nToolBar].Count;
                if (0 < m_lstSelFuncBtnInfo[nScreen][nToolBar].Count)
                {
                    int nItemIndex = 0;
                    // Same reselection rule as in btnAdd_Click, applied to the toolbar list: the
                    // first removed index if it is still in range, else the last remaining row.
                    // Nothing is selected when the toolbar became empty.
                    if (lstIndex[0] < m_lstSelFuncBtnInfo[nScreen][nToolBar].Count)
                    {
                        nItemIndex = lstIndex[0];
                    }
                    else
                    {
                        nItemIndex = m_lstSelFuncBtnInfo[nScreen][nToolBar].Count - 1;
                    }
                    // 削除ボタンを押したあとに、削除したときに選択されるアイテムを選択する
                    clvSelFunctionBtn.Items[nItemIndex].Selected = true;
                    clvSelFunctionBtn.Select();
                }
            }
            // Re-evaluates the move buttons against whatever the right view now has selected.
            ListViewItemMoveBtnEnabled();
        }// void btnDelete_Click(object sender, System.EventArgs e)

        /// <summary>
        /// 初期値に戻すボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            // The reset replaces every screen and toolbar, not only the current one, so the user
            // confirms first. Any answer other than Yes leaves all lists untouched.
            if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(this, STR_MGS_SET_DEFAULT_BUTTON, STR_DLG_TITLE))
            {
                return;
            }
            List<List<List<int>>> lstDefBtn;
            List<List<int>> lstBtn;
            List<int> lstIndex;
            int nScreen = 0;
            int nTool = 0;
            // Rebuilds each screen's available list from scratch before SetListViewItem runs,
            // because SetListViewItem only picks up buttons it finds in those lists. Buttons
            // currently on toolbars are missing from them and would otherwise drop out of the new
            // layout. m_lstAllFuncBtnInfo is reused, since it is already non-null.
            InitFunctionButtonList();

            // 全機能ボタンリストを作成
            lstDefBtn = new List<List<List<int>>>();
            // Builds an empty key structure of 4 screens by 9 toolbars, the same shape
            // SetListViewItem allocates, for the data class methods to fill.
            for (nScreen = 0; nScreen < 4; nScreen++)
            {
                lstBtn = new List<List<int>>();
                for (nTool = 0; nTool < 9; nTool++)
                {
                    lstIndex = new List<int>();
                    lstBtn.Add(lstIndex);
                }
                lstDefBtn.Add(lstBtn);
            }

            // Any mode other than server takes the four Set...DefaultFunctionButton methods, and
            // server mode takes the four Set...AllFunctionButton methods. Both sets receive
            // lstDefBtn, and the keys they choose are decided in BravoNorBarSettingDataClass.
            if (m_enExecuteMode != BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_SERVER)
            {
                // クライアント用の機能ボタンを作る
                BravoNorBarSettingDataClass.SetDataStructDefaultFunctionButton(lstDefBtn);        // データ定義画面
                BravoNorBarSettingDataClass.SetButtonDefaultFunctionButton(lstDefBtn);                // ボタン画面
                BravoNorBarSettingDataClass.SetCrossDefaultFunctionButton(lstDefBtn);                  // クロス集計画面
                BravoNorBarSettingDataClass.SetListDefaultFunctionButton(lstDefBtn);                     // リスト集計画面
            }
            else
            {
                // サーバー用の機能ボタンを作る
                BravoNorBarSettingDataClass.SetDataStructAllFunctionButton(lstDefBtn);        // データ定義画面
                BravoNorBarSettingDataClass.SetButtonAllFunctionButton(lstDefBtn);                // ボタン画面
                BravoNorBarSettingDataClass.SetCrossAllFunctionButton(lstDefBtn);                  // クロス集計画面
                BravoNorBarSettingDataClass.SetListAllFunctionButton(lstDefBtn);                     // リスト集計画面
            }
            // ツールバーを初期化する処理を追加
            SetListViewItem(lstDefBtn);
            // ListViewの要素数を更新
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex].Count;
            // SetListViewItem above replaced m_lstSelFuncBtnInfo with new lists and moved the new
            // keys out of the rebuilt available lists. The counts and repaints here show the
            // current screen and toolbar from those new lists.
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex].Count;
            clvDefFunctionBtn.Invalidate();
            clvSelFunctionBtn.Invalidate();
            ListViewItemMoveBtnEnabled();
        }// void btnDefault_Click(object sender, System.EventArgs e)

        /// <summary>
        /// クリアボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // ComboBoxのインデックスを取得
            int nScreen = cmbSelScreen.SelectedIndex;
            int nToolBar = cmbSelToolBar.SelectedIndex;

            // Returns every record of the current toolbar to the end of the screen's available
            // list, then empties that toolbar. Other toolbars and screens are untouched, and
            // unlike delete it needs no selection.
            for (int i = 0; i < m_lstSelFuncBtnInfo[nScreen][nToolBar].Count; i++)
            {
                m_lstDefFuncBtnInfo[nScreen].Add(m_lstSelFuncBtnInfo[nScreen][nToolBar][i]);
            }
            // ListViewの要素を全て削除する
            m_lstSelFuncBtnInfo[nScreen][nToolBar].Clear();

            // ListViewの要素数を更新
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[nScreen].Count;
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[nScreen][nToolBar].Count;
            ListViewItemMoveBtnEnabled();
        }// void btnClear_Click(object sender, System.EventArgs e)

        /// <summary>
        /// ListView内の機能ボタンをの並び順を上下に移動する時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void btnMoveFuncBtnList_Click(object sender, System.EventArgs e)
        {
            bool fForword = false;                                        // ListViewの表示順上の機能ボタンを下に移動
            // Up and down share this handler. fForword is true only for btnUp, and MoveFuncBtnList
            // treats true as moving the selected row one place up.
            if ((Button)sender == btnUp)                            // ListViewの表示順下の機能ボタンを移動
            {
                fForword = true;
            }
            MoveFuncBtnList(fForword);                              // ListView内の機能ボタンの順序を変える
        }// void btnMoveFuncBtnList_Click(object sender, System.EventArgs e)
        #endregion

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void BravoNorBarSettingDlg_Load(object sender, System.EventArgs e)
        {
            // Repeats, at load time, the sizing that SetComboBoxItem already did from the current
            // combo indices.
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex].Count;
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex].Count;

        }// void BravoNorBarSettingDlg_Load(object sender, System.EventArgs e)

        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void CActionFrm_ToolBarSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The check applies only to OK; any other DialogResult closes without it.
            if (DialogResult == DialogResult.OK)
            {
                int nScreen = 0;
                int nToolBar = 0;
                bool fSet = false;
                // Checks screens in order and stops at the first one whose toolbars are all empty,
                // so at most one warning appears per attempt even when several screens are empty.
                // A screen passes as soon as any single toolbar holds a button.
                for (nScreen = 0; nScreen < m_lstSelFuncBtnInfo.Count; nScreen++)
                {
                    fSet = false;
                    for (nToolBar = 0; nToolBar < m_lstSelFuncBtnInfo[nScreen].Count; nToolBar++)
                    {
                        if (m_lstSelFuncBtnInfo[nScreen][nToolBar].Count != 0)
                        {
                            fSet = true;
                            break;
                        }
                    }
                    if (!fSet)
                    {
                        string strScreen = "";
                        // Maps the screen index to the same names, in the same order, that
                        // SetComboBoxItem puts in the screen combo box.
                        if (nScreen == 0)
                        {
                            strScreen = STR_CMB_DATASTRUCT;
                        }
                        else if (nScreen == 1)
                        {
                            strScreen = STR_CMB_BUTTON;
                        }
                        else if (nScreen == 2)
                        {
                            strScreen = STR_CMB_CROSS;
                        }
                        else if (nScreen == 3)
                        {
                            strScreen = STR_CMB_LIST;
                        }
                        else
                        {
                            strScreen = STR_CMB_CLIP;
                        }
                        SCMessageBoxWrapper.ShowMsgBoxWarning(strScreen + STR_ERR_NO_ICONSETTING, STR_DLG_TITLE);
                        // Cancelling the close keeps the dialog open with its lists unchanged, so
                        // the user can add a button to that screen.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ヘルプボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス</param>
        /// <param name="e">Eventオブジェクト</param>
        private void BravoNorBarSettingDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help topic depends on the execution mode: default mode opens a client help
            // context, server mode opens the server help topic, and any other mode shows nothing.
            switch (m_enExecuteMode)
            {
                case BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_DEFAULT:
                    {
                        SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 223);
                    }
                    break;
                case BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_SERVER:
                    {
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_FuncBtnSet);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void InitForm()
        {
            // FixedDialog stops resizing; the designer places every control at a fixed location,
            // so a resized window would not move them.
            AutoScaleMode = AutoScaleMode.Dpi;
            FormBorderStyle = FormBorderStyle.FixedDialog;                   // 境界線の種類を、サイズ変更不可に変更
            ShowInTaskbar = false;                                           // タスクバーに表示しない
            // WinForms shows the caption help button only when both MaximizeBox and MinimizeBox
            // are false, which the next two lines ensure.
            HelpButton = true;                                               // ヘルプボタンを表示する
            MaximizeBox = false;                                             // 最大化ボタンを非表示にする
            MinimizeBox = false;                                             // 最小化ボタンを非表示にする
            ShowIcon = false;                                                // アイコンを非表示にする
        }// void InitForm()

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitControl()
        {
            this.Text = STR_DLG_TITLE;                                      // フォームのタイトル
            // Only the default execution mode gets the client outline text; every other mode,
            // server included, gets the server text.
            this.lblOutline.Text = (m_enExecuteMode == BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_DEFAULT) ? STR_LBL_OUTLINE : STR_LBL_OUTLINE_OF_SERVER;
                                                                            // 概要ラベル
            this.btnAdd.Text = "追加 >>";                                   // 追加ボタン
            this.btnDelete.Text = "<< 削除";                                // 削除ボタン
            this.btnClear.Text = "クリア";                                  // クリアボタン
            this.btnOK.Text = "OK";                                         // OKボタン
            this.btnCancel.Text = "キャンセル";                             // キャンセルボタン
            this.btnUp.Text = "▲";                                          // ▲ボタン
            this.btnDown.Text = "▼";                                        // ▼ボタン
            // The image list must exist before any virtual item is requested, since
            // RetrieveVirtualItem indexes into it through ImageIndex.
            SetListViewImageList();                                         // ListViewコントロール用のアイコンの作成

            // Builds m_lstAllFuncBtnInfo and the four available lists. SetListViewItem below
            // depends on them, so this call must come first.
            InitFunctionButtonList();                                       // 機能ボタンの初期化

            // 機能ボタン一覧の初期化
            clvDefFunctionBtn.HideSelection = false;                        // 選択されている項目がないときの動作を、何も選択されていないように見えるように変更
            clvDefFunctionBtn.View = System.Windows.Forms.View.Details;    // ListViewの表示方法を、ヘッダー無しの、１列のみの表示に変更
            clvDefFunctionBtn.HeaderStyle = ColumnHeaderStyle.None;
            // In virtual mode the views keep no items of their own and ask RetrieveVirtualItem for
            // each visible row. Every change to a list's count must therefore be copied into that
            // view's VirtualListSize.
            clvDefFunctionBtn.VirtualMode = true;
            clvDefFunctionBtn.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(clvDefFunctionBtn_RetrieveVirtualItem);

            // 選択済み機能ボタン一覧の初期化
            clvSelFunctionBtn.HideSelection = false;                        // 選択されている項目がないときの動作を、何も選択されていないように見えるように変更
            clvSelFunctionBtn.View = System.Windows.Forms.View.Details;    // ListViewの表示方法を、ヘッダー無しの、１列のみの表示に変更
            clvSelFunctionBtn.HeaderStyle = ColumnHeaderStyle.None;
            clvSelFunctionBtn.VirtualMode = true;
            clvSelFunctionBtn.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(clvSelFunctionBtn_RetrieveVirtualItem);
            clvSelFunctionBtn.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(clvSelFunctionBtn_ItemSelectionChanged);
            clvSelFunctionBtn.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(clvSelFunctionBtn_VirtualItemsSelectionRangeChanged);


            // BeginUpdate and EndUpdate suppress repainting while the columns are replaced and the
            // lists are filled.
            clvDefFunctionBtn.BeginUpdate();
            clvSelFunctionBtn.BeginUpdate();
            // とりあえず、アイテムは空にしておく (virtual mode holds no items, so only the columns
            // go; Mono refuses Items.Clear in virtual mode)
            clvDefFunctionBtn.Columns.Clear();
            // 機能ボタン一覧でタイトルを表示させないようにするために、ダミーのカラムを追加
            ColumnHeader dummyHeader1 = new ColumnHeader();
            // In Details view rows are drawn only when a column exists. The columns were removed
            // above, so a single column is added and its header is hidden by HeaderStyle.None.
            dummyHeader1.Text = "dummy";
            // The single column is sized to the control width minus 25, using the size set by the
            // designer code at this point.
            dummyHeader1.Width = clvDefFunctionBtn.Width - 25;
            clvDefFunctionBtn.Columns.Add(dummyHeader1);

            // とりあえず、アイテムは空にしておく (virtual mode holds no items, so only the columns
            // go; Mono refuses Items.Clear in virtual mode)
            clvSelFunctionBtn.Columns.Clear();
            // 機能ボタン一覧でタイトルを表示させないようにするために、ダミーのカラムを追加
            ColumnHeader dummyHeader2 = new ColumnHeader();
            dummyHeader2.Text = "dummy";
            dummyHeader2.Width = clvSelFunctionBtn.Width - 25;
            clvSelFunctionBtn.Columns.Add(dummyHeader2);

            // Moves the caller's placed keys from the available lists into newly built toolbar
            // lists. A key that is absent from its screen's available list, for example one
            // removed by the server filter, is dropped.
            SetListViewItem(m_lstSetFuncBtnIndex);                      // 機能ボタンのListViewを追加する
            clvDefFunctionBtn.EndUpdate();
            clvSelFunctionBtn.EndUpdate();

            // Must follow SetListViewItem, because it sets the virtual list sizes from
            // m_lstSelFuncBtnInfo, which is null until SetListViewItem allocates it.
            SetComboBoxItem();                                          // コンボボックスの初期化

            // イベントハンドルを追加
            FormClosing += new FormClosingEventHandler(CActionFrm_ToolBarSetting_FormClosing);
            // The designer code attaches no Click handlers, so these are the only ones. Attaching
            // the same handlers again anywhere else would run each action twice.
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnDefault.Click += new EventHandler(btnDefault_Click);
            btnClear.Click += new EventHandler(btnClear_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnUp.Click += new EventHandler(btnMoveFuncBtnList_Click);
            btnDown.Click += new EventHandler(btnMoveFuncBtnList_Click);
            // 並び順が上移動と下移動するボタンの状態を更新する
            ListViewItemMoveBtnEnabled();
        }//void InitControl()

        #region 機能ボタンリスト初期化周辺

        /// <summary>
        /// リストビュー用のアイコンの初期化
        /// </summary>
        private void SetListViewImageList()
        {
            // The position of each image is its icon index: the n-th image serves the n-th
            // dicFuncBtnName entry as enumerated in InitFunctionButtonList. Images must be added
            // in exactly that order, and inserting one shifts the icon of every later button.
            m_imgButtonIconList = new ImageList();
            m_imgButtonIconList.Images.Add(Properties.Resources.C01_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C02_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C03_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C05_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C04_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C123_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C08_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C22_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C09_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C10_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C11_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C07_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C06_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C12_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C13_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C14_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C15_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C16_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C17_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C18_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C19_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C20_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C21_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C23_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C24_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C25_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C26_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C27_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C28_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C200_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C29_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C30_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C31_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C32_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C33_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C34_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C35_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C36_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C37_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C38_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C39_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C40a_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C43_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C43_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C44_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C45_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C46_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C47_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C48_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C49_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C50_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C51_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C52_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C53_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C54_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C55_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C56_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C57_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C58_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C59_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C60_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C61_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C62_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C63_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C64_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C65_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C66_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C67_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.Empty_16px);            // 空白表示
            m_imgButtonIconList.Images.Add(Properties.Resources.C25_16px_G);
            m_imgButtonIconList.Images.Add(Properties.Resources.C68_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C69_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C70_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C71_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C79_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C80_16px);
            m_imgButtonIconList.Images.Add(Properties.Resources.C81_16px);

            // 機能ボタン一覧
            clvDefFunctionBtn.SmallImageList = m_imgButtonIconList;
            // 選択済み機能ボタン一覧
            clvSelFunctionBtn.SmallImageList = m_imgButtonIconList;
        }//void SetListViewImageList()

        /// <summary>
        /// 機能ボタンの初期化
        /// </summary>
        private void InitFunctionButtonList()
        {
            int i = 0;
            List<CFunctionButtonInfo> lstFuncBtnInfo;
            // 機能ボタンの情報リストに登録する
            if (m_lstAllFuncBtnInfo == null)
            {
                // Built only on the first call and reused by the reset button. Every other list
                // refers to these record objects, not to copies.
                m_lstAllFuncBtnInfo = new List<CFunctionButtonInfo>();
                CFunctionButtonInfo cFuncBtnInfo;
                foreach (KeyValuePair<int, string> func in BravoNorBarSettingDataClass.dicFuncBtnName)
                {
                    cFuncBtnInfo = new CFunctionButtonInfo();
                    cFuncBtnInfo.nButtonKeys = func.Key;
                    // i counts entries in enumeration order, so nIconIndex is both the record's
                    // position in m_lstAllFuncBtnInfo and its image index.
                    // SetServerSettingBtnIndex relies on the first meaning to look records up.
                    cFuncBtnInfo.nIconIndex = i;
                    i++;
                    // 同じ名前で集約しているものは名前で比較して名前を取ってくる
                    if (cFuncBtnInfo.nButtonKeys == (int)BravoNorBarSettingDataClass.EFunctionButtons.FUNCBTN_CONDITION_BUNDLE || cFuncBtnInfo.nButtonKeys == (int)BravoNorBarSettingDataClass.EFunctionButtons.FUNCBTN_CONDITION_BUNDLE2)
                    {
                        // Two key pairs are shown under a shared display name instead of their
                        // dictionary names. The Init...ButtonList methods still match on
                        // dictionary names, so this renaming only changes what the views display.
                        cFuncBtnInfo.strButtonName = "条件集約";
                    }
                    else if (cFuncBtnInfo.nButtonKeys == (int)BravoNorBarSettingDataClass.EFunctionButtons.FUNCBTN_SET_ORDER || cFuncBtnInfo.nButtonKeys == (int)BravoNorBarSettingDataClass.EFunctionButtons.FUNCBTN_ORDERLIST)
                    {
                        cFuncBtnInfo.strButtonName = "並び順";
                    }
                    else
                    {
                        cFuncBtnInfo.strButtonName = BravoNorBarSettingDataClass.dicFuncBtnName[cFuncBtnInfo.nButtonKeys];
                    }
                    m_lstAllFuncBtnInfo.Add(cFuncBtnInfo);
                }
            }
            // Rebuilt on every call: created the first time, and on a reset the outer list is
            // cleared and refilled with new inner lists. Placed records are not touched here.
            if (m_lstDefFuncBtnInfo == null)
            {
                m_lstDefFuncBtnInfo = new List<List<CFunctionButtonInfo>>();
            }
            else
            {
                m_lstDefFuncBtnInfo.Clear();
            }
            // Four screens in combo box order; each screen's list follows the order of its name
            // table.
            for (i = 0; i < 4; i++)
            {
                lstFuncBtnInfo = new List<CFunctionButtonInfo>();
                switch (i)
                {
                    case 0:
                        InitDataStructButtonList(ref lstFuncBtnInfo);                        // データ定義画面の機能ボタンを初期化
                        break;
                    case 1:
                        InitButtonButtonList(ref lstFuncBtnInfo);                                // ボタン画面の機能ボタンを初期化
                        break;
                    case 2:
                        InitCrossButtonList(ref lstFuncBtnInfo);                                  // クロス集計画面の機能ボタンを初期化
                        break;
                    case 3:
                        InitListButtonList(ref lstFuncBtnInfo);                                     // リスト集計画面の機能ボタンを初期化
                        break;
                    default:
                        break;
                }
                // サーバーデータがあれば、設定ボタンの数を絞る
                if (0 < BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[i].Count)
                {
                    // A non-empty server list for the screen narrows and reorders the available
                    // buttons, and an empty one leaves the full list. m_lstServerSettingBtnIndex
                    // must hold an entry for each of the four screen indexes.
                    SetServerSettingBtnIndex(i, lstFuncBtnInfo);
                }

                m_lstDefFuncBtnInfo.Add(lstFuncBtnInfo);
            }

        }//void InitFunctionButtonList()

        /// <summary>
        /// 機能ボタンの初期化処理
        /// </summary>
        /// <param name="cFunctionButtonInfo">機能ボタン</param>
        private void SetServerSettingBtnIndex(int nScreen, List<CFunctionButtonInfo> cFunctionButtonInfo)
        {
            int i = 0;
            int j = 0;
            List<int> lstDefItem = new List<int>();
            // Walks the server keys in their order and records, for each key, the first record of
            // the screen with that key; keys the screen does not offer are skipped. With screen
            // keys [10, 20, 30] and server keys [30, 10, 99], the result is [30, 10]: 20 is
            // removed and 99 ignored. A key repeated in the server list is added again each time.
            for (i = 0; i < BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[nScreen].Count; i++)
            {
                for (j = 0; j < cFunctionButtonInfo.Count; j++)
                {
                    // 機能ボタンと一致するものを収集
                    if (cFunctionButtonInfo[j].nButtonKeys == BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[nScreen][i])
                    {
                        lstDefItem.Add(cFunctionButtonInfo[j].nIconIndex);
                        break;
                    }
                }
            }

            // The list is cleared and refilled in place, so the caller's reference sees the
            // result. Records are fetched again from m_lstAllFuncBtnInfo by nIconIndex, which
            // equals their position there.
            cFunctionButtonInfo.Clear();
            for (i = 0; i < lstDefItem.Count; i++)
            {
                cFunctionButtonInfo.Add(m_lstAllFuncBtnInfo[lstDefItem[i]]);
            }
        }

        /// <summary>
        /// サーバーのボタンで有効なボタンであった場合、メニューに表示させるボタンの一覧を作る
        /// </summary>
        private void DeleteFuncBtnIndex()
        {
            int nScreen = 0;
            int nToolBar = 0;
            int i = 0;
            int j = 0;
            bool fSelectBtn = false;
            // For each server key of each of the four screens, removes the first matching record
            // from the available list. Only when none is found there does it search all nine
            // toolbars, removing the first match from each. One server key removes at most one
            // record per list.
            if (BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex != null)
            {
                for (nScreen = 0; nScreen < 4; nScreen++)
                {
                    for (i = 0; i < BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[nScreen].Count; i++)
                    {
                        fSelectBtn = false;
                        // 機能ボタン一覧からボタンを消す
                        for (j = 0; j < m_lstDefFuncBtnInfo[nScreen].Count; j++)
                        {
                            if (m_lstDefFuncBtnInfo[nScreen][j].nButtonKeys == BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[nScreen][i])
                            {
                                // The break right after RemoveAt keeps j from being used on the
                                // shifted list.
                                m_lstDefFuncBtnInfo[nScreen].RemoveAt(j);
                                fSelectBtn = true;
                                break;
                            }
                        }
                        if (!fSelectBtn)
                        {
                            // 選択済み機能一覧からボタンを消す
                            for (nToolBar = 0; nToolBar < 9; nToolBar++)
                            {
                                for (j = 0; j < m_lstSelFuncBtnInfo[nScreen][nToolBar].Count; j++)
                                {
                                    if (m_lstSelFuncBtnInfo[nScreen][nToolBar][j].nButtonKeys == BravoNorBarSettingDataClass.m_lstServerSettingBtnIndex[nScreen][i])
                                    {
                                        m_lstSelFuncBtnInfo[nScreen][nToolBar].RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }//void DeleteFuncBtnIndex()

        /// <summary>
        /// データ定義画面の機能ボタンを初期化
        /// </summary>
        /// <param name="cFunctionButtonInfo">機能ボタン</param>
        private void InitDataStructButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)
        {
            // Name table for this screen. Records are matched by exact dictionary name, and the
            // order of the names here becomes the order of the screen's available list.
            string[] strItem = new string[]{
                                    "新規作成", "開く", "上書き保存", "保存", "終了",
                                    "項目の追加", "項目のコピー", "項目順の変更", "項目の削除",
                                    "開始行の変更", "固定長の変更", "テンプレートプレビュー", "ソースデータプレビュー",
                                    "定義完了", "ファイルのプロパティ", "オプション", "ヘルプ", "サポート情報", "バージョン情報"};
            int i = 0;
            int j = 0;
            string strButtonName = "";
            // For each name, scans all records and adds the first whose dicFuncBtnName entry
            // equals it. A name with no match is skipped without notice, so a misspelt name here
            // just drops that button.
            for (i = 0; i < strItem.Count(); i++)
            {
                for (j = 0; j < m_lstAllFuncBtnInfo.Count; j++)
                {
                    // TryGetValue sets strButtonName to null for a missing key, and null never
                    // equals a name from the table.
                    BravoNorBarSettingDataClass.dicFuncBtnName.TryGetValue(m_lstAllFuncBtnInfo[j].nButtonKeys, out strButtonName);
                    if (strItem[i] == strButtonName)
                    {
                        cFunctionButtonInfo.Add(m_lstAllFuncBtnInfo[j]);
                        break;
                    }
                }
            }
        }//void InitDataStructButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)

        /// <summary>
        /// ボタン画面の機能ボタンを初期化
        /// </summary>
        /// <param name="cFunctionButtonInfo">機能ボタン</param>
        private void InitButtonButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)
        {
            // Same name matching as InitDataStructButtonList, using this screen's table.
            string[] strItem = new string[]{
                                    "新規作成", "追加読み込み", "上書き保存", "保存", "終了",
                                    "元に戻す", "増殖ボタン列", "グループ", "日付グループの編集", "選択クリア",
                                    "関連フィルター", "列の固定表示", "コメント", "画面の拡大・縮小", "クロス集計の実行",
                                    "データリストの表示", "データ定義", "書式設定", "ボタンの並び順", "詳細設定",
                                    "登録", "編集", "グループ設定", "一覧表示", "ボタンの条件集約",
                                    "数値比例", "アラート", "選択データの出力", "階層化", "検索オプション",
                                    "ファイルのプロパティ", "オプション", "ヘルプ", "サポート情報", "バージョン情報"};
            int i = 0;
            int j = 0;
            string strButtonName = "";
            for (i = 0; i < strItem.Count(); i++)
            {
                for (j = 0; j < m_lstAllFuncBtnInfo.Count; j++)
                {
                    BravoNorBarSettingDataClass.dicFuncBtnName.TryGetValue(m_lstAllFuncBtnInfo[j].nButtonKeys, out strButtonName);
                    if (strItem[i] == strButtonName)
                    {
                        cFunctionButtonInfo.Add(m_lstAllFuncBtnInfo[j]);
                        break;
                    }
                }
            }
        }//void InitButtonButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)

        /// <summary>
        /// クロス集計画面の機能ボタンを初期化
        /// </summary>
        /// <param name="cFunctionButtonInfo">機能ボタン</param>
        private void InitCrossButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)
        {
            // Same matching again; only the table differs, and its order is the order of the
            // available list.
            string[] strItem = new string[]{
                                    "新規作成", "追加読み込み", "上書き保存", "保存", "登録プログラム",
                                    "PDF出力", "クリップボード", "テキスト出力", "Excel出力", "HTML出力",
                                    "印刷", "終了", "表組み", "集計数値の設定", "データの並び順",
                                    "スポット集計", "行列切替", "配置切替", "日付オプション", "デザイン設定",
                                    "コメント", "画面の拡大・縮小", "データリストの表示", "データ定義", "表題の設定",
                                    "書式設定", "条件付き書式", "登録", "編集", "グループ設定",
                                    "一覧表示", "集計方法の設定", "計算式の追加", "対比計算", "ランキング",
                                    "階層項目の定義", "参照項目の設定", "データの条件集約", "期間日付の設定", "予測",
                                    "ソースビューの表示", "検索オプション", "ファイルのプロパティ", "オプション", "グラフ作成",
                                    "ヘルプ", "サポート情報", "バージョン情報"};
            int i = 0;
            int j = 0;
            string strButtonName = "";
            for (i = 0; i < strItem.Count(); i++)
            {
                for (j = 0; j < m_lstAllFuncBtnInfo.Count; j++)
                {
                    BravoNorBarSettingDataClass.dicFuncBtnName.TryGetValue(m_lstAllFuncBtnInfo[j].nButtonKeys, out strButtonName);
                    if (strItem[i] == strButtonName)
                    {
                        cFunctionButtonInfo.Add(m_lstAllFuncBtnInfo[j]);
                        break;
                    }
                }
            }
        }//void InitCrossButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)

        /// <summary>
        /// リスト集計画面の機能ボタンを初期化
        /// </summary>
        /// <param name="cFunctionButtonInfo">機能ボタン</param>
        private void InitListButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)
        {
            // Same matching with this screen's table.
            string[] strItem = new string[]{
                                    "新規作成", "追加読み込み", "上書き保存", "保存", "登録プログラム",
                                    "PDF出力", "クリップボード", "テキスト出力", "Excel出力", "HTML出力",
                                    "印刷", "終了", "表組み", "集計数値の設定", "列の並べ替え",
                                    "データの並び順", "集計内訳表示", "項目表示", "データリスト表示", "日付オプション",
                                    "デザイン設定", "コメント", "画面の拡大・縮小", "データ定義", "表題の設定",
                                    "書式設定", "条件付き書式", "登録", "編集", "グループ設定",
                                    "一覧表示", "集計方法の設定", "計算式の追加", "対比計算", "ランキング",
                                    "階層項目の定義", "参照項目の設定", "データの条件集約", "検索オプション", "ファイルのプロパティ",
                                    "オプション", "グラフ作成", "ヘルプ", "サポート情報", "バージョン情報"};
            int i = 0;
            int j = 0;
            string strButtonName = "";
            for (i = 0; i < strItem.Count(); i++)
            {
                for (j = 0; j < m_lstAllFuncBtnInfo.Count; j++)
                {
                    BravoNorBarSettingDataClass.dicFuncBtnName.TryGetValue(m_lstAllFuncBtnInfo[j].nButtonKeys, out strButtonName);
                    if (strItem[i] == strButtonName)
                    {
                        cFunctionButtonInfo.Add(m_lstAllFuncBtnInfo[j]);
                        break;
                    }
                }
            }
        }//void InitListButtonList(ref List<CFunctionButtonInfo> cFunctionButtonInfo)

        #endregion

        #region 初期化の時に使う処理
        /// <summary>
        /// 機能ボタンの初期化
        /// </summary>
        /// <param name="lstFuncBtnIndex">機能ボタンのインデックスリスト</param>
        private void SetListViewItem(List<List<List<int>>> lstFuncBtnIndex)
        {
            List<List<List<CFunctionButtonInfo>>> lstAllFuncBtnInfo;
            List<List<CFunctionButtonInfo>> lstScreenFuncBtnInfo;
            List<CFunctionButtonInfo> lstToolFuncBtnInfo;
            List<int> lstIndex = new List<int>();
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int m = 0;

            // Discards any previous placement and allocates 4 screens by 9 toolbars of empty
            // lists. The input may have fewer levels but not more, because [i][j] below indexes
            // this fixed shape.
            m_lstSelFuncBtnInfo = new List<List<List<CFunctionButtonInfo>>>();
            for (i = 0; i < 4; i++)
            {
                lstScreenFuncBtnInfo = new List<List<CFunctionButtonInfo>>();
                for (j = 0; j < 9; j++)
                {
                    lstToolFuncBtnInfo = new List<CFunctionButtonInfo>();
                    lstScreenFuncBtnInfo.Add(lstToolFuncBtnInfo);
                }
                m_lstSelFuncBtnInfo.Add(lstScreenFuncBtnInfo);
            }

            for (i = 0; i < lstFuncBtnIndex.Count; i++)
            {
                for (j = 0; j < lstFuncBtnIndex[i].Count; j++)
                {
                    for (k = 0; k < lstFuncBtnIndex[i][j].Count; k++)
                    {
                        // Scans the whole available list of screen i without breaking, so every
                        // record with the key is added, in the order the keys appear in the input
                        // toolbar. Each match's position is noted for removal.
                        for (l = 0; l < m_lstDefFuncBtnInfo[i].Count; l++)
                        {
                            if (m_lstDefFuncBtnInfo[i][l].nButtonKeys == lstFuncBtnIndex[i][j][k])
                            {
                                m_lstSelFuncBtnInfo[i][j].Add(m_lstDefFuncBtnInfo[i][l]);
                                lstIndex.Add(l);
                            }
                        }
                    }
                }
                // Removal waits until all toolbars of the screen are done, so positions collected
                // against the unchanged list stay valid, and it runs from the highest position
                // down. With available keys [1, 2, 3, 4] and toolbar 0 given [3, 1], toolbar 0
                // becomes [3, 1]; positions [2, 0] sort to [0, 2], and removing 2 then 0 leaves
                // [2, 4].
                lstIndex.Sort();
                for (m = lstIndex.Count - 1; 0 <= m; m--)
                {
                    m_lstDefFuncBtnInfo[i].RemoveAt(lstIndex[m]);
                }
                // Cleared for each screen, because the positions refer to one screen's list only.
                lstIndex.Clear();
            }
        }// void SetListViewItem(List<List<List<int>>> lstFuncBtnIndex)

        /// <summary>
        /// コンボボックスの初期化
        /// </summary>
        private void SetComboBoxItem()
        {
            cmbSelScreen.BeginUpdate();
            cmbSelScreen.Items.Add(STR_CMB_DATASTRUCT);
            cmbSelScreen.Items.Add(STR_CMB_BUTTON);
            cmbSelScreen.Items.Add(STR_CMB_CROSS);
            cmbSelScreen.Items.Add(STR_CMB_LIST);
            cmbSelScreen.EndUpdate();
            // DropDownList prevents typed text, so the selection can only be one of the listed
            // items.
            cmbSelScreen.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSelScreen.SelectionChangeCommitted += new EventHandler(cmbSelScreen_SelectionChangeCommitted);  // コンボボックスのインデックスが変化した時
            // Screen items are added in index order 0 to 3, matching the first level of the lists.
            // The cast of m_enSelScreen must fall in that range, or the assignment throws.
            cmbSelScreen.SelectedIndex = (int)m_enSelScreen;
            // The size is set only after SelectedIndex, because RetrieveVirtualItem uses
            // SelectedIndex to pick the list.
            clvDefFunctionBtn.VirtualListSize = m_lstDefFuncBtnInfo[cmbSelScreen.SelectedIndex].Count;

            cmbSelToolBar.BeginUpdate();
            // The nine toolbar names, in order, match the nine toolbar slots of each screen.
            cmbSelToolBar.Items.Add("ファイル");
            cmbSelToolBar.Items.Add("編集");
            cmbSelToolBar.Items.Add("表示");
            cmbSelToolBar.Items.Add("画面");
            cmbSelToolBar.Items.Add("書式");
            cmbSelToolBar.Items.Add("テンプレート");
            cmbSelToolBar.Items.Add("ツール");
            cmbSelToolBar.Items.Add("グラフ");
            cmbSelToolBar.Items.Add("ヘルプ");
            cmbSelToolBar.EndUpdate();
            cmbSelToolBar.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSelToolBar.MaxDropDownItems = 9;
            cmbSelToolBar.SelectionChangeCommitted += new EventHandler(cmbSelToolBar_SelectionChangeCommitted); // コンボボックスのインデックスが変化した時
            // Starts on the first toolbar, and the right view is sized for that toolbar of the
            // starting screen.
            cmbSelToolBar.SelectedIndex = 0;
            clvSelFunctionBtn.VirtualListSize = m_lstSelFuncBtnInfo[cmbSelScreen.SelectedIndex][cmbSelToolBar.SelectedIndex].Count;
        }//void SetComboBoxItem()

        #endregion

        /// <summary>
        /// 上ボタン・下ボタンの処理
        /// </summary>
        /// <param name="fForword">ListViewの表示順上の機能ボタンを下に移動する場合はTrue、下の機能ボタンを移動させる場合はFalse</param>
        private void MoveFuncBtnList(bool fForword)
        {
            // Acts only when exactly one row is selected; with none or several, nothing changes.
            ListView.SelectedIndexCollection lvicFuncBtn = clvSelFunctionBtn.SelectedIndices;
            if (0 < lvicFuncBtn.Count)
            {
                List<int> lstIndex = new List<int>();
                int nScreen = cmbSelScreen.SelectedIndex;
                int nToolBar = cmbSelToolBar.SelectedIndex;
                int nSelectedItemIndex = 0;
                CFunctionButtonInfo cTempFuncInfo;
                for (int i = 0; i < lvicFuncBtn.Count; i++)
                {
                    lstIndex.Add(lvicFuncBtn[i]);
                }
                lstIndex.Sort();
                if (lstIndex.Count == 1)
                {
                    // リストビューの機能ボタンを移動させる
                    if (fForword)
                    {
                        // Up swaps the selected record with the one above it by taking the upper
                        // neighbour out and reinserting it at the selected row's old index. With
                        // [A, B, C] and B at 1, A is removed giving [B, C], reinserted at 1 giving
                        // [B, A, C], and the selection moves to 0. Row 0 has no upper neighbour,
                        // which is why ListViewItemMoveBtnEnabled disables btnUp there.
                        cTempFuncInfo = m_lstSelFuncBtnInfo[nScreen][nToolBar][lstIndex[0] - 1];
                        m_lstSelFuncBtnInfo[nScreen][nToolBar].RemoveAt(lstIndex[0] - 1);
                        m_lstSelFuncBtnInfo[nScreen][nToolBar].Insert(lstIndex[0], cTempFuncInfo);
                        nSelectedItemIndex = lstIndex[0] - 1;
                    }
                    else
                    {
                        // Down does the same with the lower neighbour: [A, B, C] with B at 1
                        // becomes [A, C, B], and the selection moves to 2. btnDown is disabled on
                        // the last row, because index + 1 would be out of range.
                        cTempFuncInfo = m_lstSelFuncBtnInfo[nScreen][nToolBar][lstIndex[0] + 1];
                        m_lstSelFuncBtnInfo[nScreen][nToolBar].RemoveAt(lstIndex[0] + 1);
                        m_lstSelFuncBtnInfo[nScreen][nToolBar].Insert(lstIndex[0], cTempFuncInfo);
                        nSelectedItemIndex = lstIndex[0] + 1;
                    }
                    // ListViewの位置を元に戻す
                    RemoveItemSelectState(nSelectedItemIndex, lstIndex[0]);
                    // The new position may now be the first or last row, so the move buttons are
                    // evaluated again.
                    ListViewItemMoveBtnEnabled();
                }
            }
        }//void MoveFuncBtnList(bool fForword)

        /// <summary>
        /// ListViewのアイテムの選択状態を解除して、指定したアイテムを表示位置にスクロールさせる
        /// </summary>
        /// <param name="nMoveAfterIndex">移動後のアイテムのインデックス</param>
        /// <param name="nSelectItemIndex">移動前のアイテムのインデックス</param>
        private void RemoveItemSelectState(int nMoveAfterIndex, int nSelectItemIndex)
        {
            // 移動後のListViewアイテムを選択状態にする
            clvSelFunctionBtn.Items[nMoveAfterIndex].Focused = true;                    // フォーカスさせることで選択する
            // The new row is focused and selected before the old one is deselected. The list data
            // has already changed, so both indexes now address swapped records.
            clvSelFunctionBtn.Items[nMoveAfterIndex].Selected = true;
            // 移動前のListViewアイテムを解除
            clvSelFunctionBtn.Items[nSelectItemIndex].Selected = false;
            // ListViewの位置を元に戻す
            clvSelFunctionBtn.Select();                                                 // フォーカスさせることでListViewのアイテムをハイライトさせる
            // EnsureVisible scrolls the moved row into view, and Invalidate repaints because in
            // virtual mode the rows on screen still show data fetched before the swap.
            clvSelFunctionBtn.EnsureVisible(nMoveAfterIndex);                           // ListViewのスクロール位置を変える
            clvSelFunctionBtn.Invalidate();                                             // 再描画を行う
        }//void RemoveItemSelectState(int nMoveAfterIndex, int nSelectItemIndex)

        /// <summary>
        /// ListViewアイテムを上下に移動するボタンの有効状態を更新する
        /// </summary>
        private void ListViewItemMoveBtnEnabled()
        {
            // Enables moving only for a single selected row, then blocks whichever direction would
            // leave the list.
            ListView.SelectedIndexCollection lvicFuncBtn = clvSelFunctionBtn.SelectedIndices;
            if (1 == lvicFuncBtn.Count)
            {
                int nScreen = cmbSelScreen.SelectedIndex;
                int nToolBar = cmbSelToolBar.SelectedIndex;
                btnDown.Enabled = true;
                btnUp.Enabled = true;
                // On row 0 up is blocked, and down is blocked too when that row is the only one.
                if (lvicFuncBtn[0] == 0 )
                {
                    btnUp.Enabled = false;
                    if (m_lstSelFuncBtnInfo[nScreen][nToolBar].Count() == 1)
                    {
                        btnDown.Enabled = false;
                    }
                }
                else if( lvicFuncBtn[0] == m_lstSelFuncBtnInfo[nScreen][nToolBar].Count - 1)
                {
                    // On the last row of a list with two or more rows, only down is blocked; a
                    // middle row keeps both enabled. With 3 rows, row 0 allows down only, row 1
                    // both, and row 2 up only.
                    btnDown.Enabled = false;
                }
            }
            else
            {
                btnDown.Enabled = false;
                btnUp.Enabled = false;
            }
        }//void ListViewItemMoveBtnEnabled()
    }// class BravoNorBarSettingDlg : Form

}// namespace DRAVAVEX.DorriNia
