/*
 * Lets the user set, for each variable used in a SQL condition, an alias, a comment and how its
 * value is supplied: free input, a list typed into the grid, values read from one column of a file
 * chosen through CFileSelectFrm, or the value of a variable held by m_cVariableMngr. Construction
 * makes sure the SQL manager has a variable-item manager, gives every used variable a stored item,
 * fills lvVariable and selects its first row. Selecting a row sets No, loads that item into the
 * edit controls and drives cbInputType, whose handler swaps the visible panel. Register builds a
 * new item from the controls, passes it to AddVariableItem, updates the row and reselects it to
 * reload. No, ColumnNo and StartRow are form state shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class COutputConditionFrm : Form
    {
        #region 定数

        // ファイルのフィルタ
        const string STR_FILTER = "抽出条件ファイル(*.ecox)|*.ecox";

        // 変数フォーマット
        const string VARIABLE_FORMAT = "${0:D3}";

        // コメントの最大バイト数
        const int MAX_LEN_COMMENT = 500;

        // 別名の最大バイト数
        const int MAX_LEN_ARIES = 100;

        // 項目コメントの最大バイト数
        const int MAX_LEN_ITEM_COMMENT = 200;

        // 項目の最大数
        const int MAX_FILEITEM_COUNT = 1000;
        #endregion

        #region 属性

        /// <summary>
        /// Variable number of the selected row, parsed from its "$nnn" text in
        /// lvVariable_SelectedIndexChanged and read by the save methods, UpdatePanel and
        /// UpdateListView(int). It is 0 until a row has been selected.
        /// </summary>
        private int No { get { return m_nNo; } set { m_nNo = value; } }
        int m_nNo = 0;
        /// <summary>
        /// One-based column to read and first row to take in the chosen file. ShowFileListView
        /// restores them from a stored item, btnFileSelect_Click takes them from the dialog, and
        /// InitializeFileListView resets them to 1 and 2; until one of these runs they hold the int
        /// default 0.
        /// </summary>
        private int ColumnNo { get; set; }
        private int StartRow { get; set; }
        /// <summary>
        /// btnRegister_Click does nothing unless this is true, so the save methods can rely on No
        /// belonging to a selected row.
        /// </summary>
        private bool IsSelected { get { return 0 < lvVariable.SelectedItems.Count; } }
        #endregion

        #region メンバ変数
        /// <summary>
        /// btnRegister_Click writes items straight into m_cSQLInformationMngr.VariableItemMngr,
        /// while the overall comment is written only in btnOK_Click.
        /// </summary>
        private CSQLInformationMngr m_cSQLInformationMngr;
        private CVariableMngr m_cVariableMngr;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSQLInformationMngr">SQL情報管理クラス</param>
        /// <param name="cVariableMngr">変数情報管理クラス</param>
        public COutputConditionFrm(CSQLInformationMngr cSQLInformationMngr, CVariableMngr cVariableMngr)
        {
            // Controls must exist before Initialize touches them, and both managers must be
            // assigned before Initialize, because setting cbInputType.SelectedIndex there fires
            // cbInputType_SelectedIndexChanged, which reads VariableItemMngr.
            InitializeComponent();

            m_cSQLInformationMngr = cSQLInformationMngr;
            m_cVariableMngr = cVariableMngr;
            Initialize();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            AutoScaleMode = AutoScaleMode.Dpi;

            // The item manager is created on demand so every later call through VariableItemMngr
            // has an object to work on.
            if (null == m_cSQLInformationMngr.VariableItemMngr)
            {
                m_cSQLInformationMngr.VariableItemMngr = new CVariableItemMngr();
            }

            // 別名管理Mngrの更新
            m_cSQLInformationMngr.VariableItemMngr.Update(m_cVariableMngr);
            // コメント欄に最大バイトを設定
            tbComment.MaxByteLength = MAX_LEN_COMMENT;
            // Alias is limited to 100 bytes and item comment to 200. The SelectedIndex assignment
            // that follows changes the index from its initial -1, so it fires
            // cbInputType_SelectedIndexChanged once while No is still 0.
            tbAliasName.MaxByteLength = MAX_LEN_ARIES;
            // 変数利用方法にFreeを設定
            cbInputType.SelectedIndex = (int)SCDBAccessCommon.EInputType.Free;
            tbItemComment.MaxByteLength = MAX_LEN_ITEM_COMMENT;

            // 直接記入パネルを選択中パネルに設定
            plDirect.Location = plFile.Location;
            // Both panels now share one spot inside gbSelect; cbInputType_SelectedIndexChanged
            // decides which one is visible.
            plFile.Visible = false;

            // 表示条件が指定された変数のリストを取得
            List<int> listVariable = new List<int>();            
            // The returned variable numbers drive both the stored-item check below and the rows
            // built by UpdateListView.
            m_cSQLInformationMngr.GetUseVariableIndexList(out listVariable);

            // 一つも存在しない場合
            if (0 == listVariable.Count)
                return;

            // 値がない項目がある場合は作る
            foreach (var v in listVariable)
            {
                // Any used variable without a stored item gets a Free item with its number, so
                // each row has an entry to load when selected. Afterwards the first row is
                // selected, which fires lvVariable_SelectedIndexChanged and loads it into the
                // controls.
                CVariableItemMngr.CVariableItem vi = new CVariableItemMngr.CVariableItem();
                if (false == m_cSQLInformationMngr.VariableItemMngr.GetVariableItem(v, out vi))
                {
                    vi.InputType = SCDBAccessCommon.EInputType.Free;
                    vi.No = v;
                    m_cSQLInformationMngr.VariableItemMngr.AddVariableItem(vi);
                }
            }

            // リストビューを更新
            UpdateListView();
            
            // リストビューの最初を選択
            lvVariable.Items[0].Selected = true;
            // where条件を表示
            tbSQL.Text = SCDBAccessCommon.EModeType.UI_MODE == m_cSQLInformationMngr.ModeType
                            ? m_cSQLInformationMngr.WhereConditionString
                            : m_cSQLInformationMngr.SqlModeSentence.Replace("\n", "\r\n");
            // Loads the overall comment; btnOK_Click writes it back, so closing with Cancel leaves
            // the stored comment as it was.
            tbComment.Text = m_cSQLInformationMngr.VariableItemMngr.Comment;
        }

        /// <summary>
        /// リストビューの更新
        /// </summary>
        private void UpdateListView()
        {
            // Rebuilds every row from the stored items. If no variable is in use it returns before
            // Items.Clear, leaving the current rows in place.
            List<int> listVariable = new List<int>();
            m_cSQLInformationMngr.GetUseVariableIndexList(out listVariable);

            if (0 == listVariable.Count)
                return;

            CVariableItemMngr.CVariableItem vi = null;
            string strInputType = string.Empty;
            string strItemComment = string.Empty;

            lvVariable.Items.Clear();
            for (int nCnt = 0; nCnt < listVariable.Count; nCnt++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = (nCnt + 1).ToString();
                // VARIABLE_FORMAT zero-pads to three digits, so variable 7 shows as "$007";
                // lvVariable_SelectedIndexChanged reads it back with Substring(1), giving "007"
                // and then 7.
                lvItem.SubItems.Add(string.Format(VARIABLE_FORMAT, listVariable[nCnt]));
                // Without a stored item the alias and comment cells stay blank, while the
                // input-type cell still comes from GetInputType.
                if (m_cSQLInformationMngr.VariableItemMngr.GetVariableItem(listVariable[nCnt], out vi))
                {
                    // strInputType holds the alias here and fills the alias column.
                    strInputType = vi.AliasName;
                    strItemComment = vi.ItemComment;
                }
                else
                {
                    strInputType = "";
                    strItemComment = "";
                }
                lvItem.SubItems.Add(strInputType);
                lvItem.SubItems.Add(m_cSQLInformationMngr.VariableItemMngr.GetInputType(listVariable[nCnt]).ToInputTypeString());
                lvItem.SubItems.Add(strItemComment);
                lvVariable.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// リストビューの更新
        /// </summary>
        /// <param name="nIndex">変更する変数番号</param>
        private void UpdateListView(int nIndex)
        {
            // Patches a single row from the edit controls rather than rebuilding the list; the
            // input-type cell is read back from the manager for No, so it shows what was just
            // registered. An index past the last row is ignored.
            if (nIndex < lvVariable.Items.Count)
            {
                // 設定されている変数番号の別名と指定方法を取得
                lvVariable.Items[nIndex].SubItems[chAliasName.Index].Text = tbAliasName.Text;
                lvVariable.Items[nIndex].SubItems[chSelectType.Index].Text = m_cSQLInformationMngr.VariableItemMngr.GetInputType(this.No).ToInputTypeString();
                lvVariable.Items[nIndex].SubItems[chItemComment.Index].Text = tbItemComment.Text;
            }
        }

        /// <summary>
        /// パネルの更新
        /// </summary>
        /// <param name="nIndex">変数番号</param>
        /// <param name="eInputType">入力方式</param>
        private void UpdatePanel(int nIndex, SCDBAccessCommon.EInputType eInputType, CVariableItemMngr.CVariableItem cVariableItem)
        {
            // Free has no case, so no panel is filled for it; cbInputType_SelectedIndexChanged
            // hides gbSelect for that type anyway.
            switch (eInputType)
            {
                case SCDBAccessCommon.EInputType.File:
                    ShowFileListView(cVariableItem);
                    break;
                case SCDBAccessCommon.EInputType.Variable:
                    string VariableValue;
                    // Variable type stores no value itself; the current value is fetched each time
                    // the panel is shown, and the return value of the lookup is not checked.
                    m_cVariableMngr.GetCommonVariableValue(nIndex, out VariableValue);
                    ShowGridView(VariableValue);
                    break;
                case SCDBAccessCommon.EInputType.List:
                    ShowGridView(cVariableItem);
                    break;
            }
        }

        /// <summary>
        /// 選択ファイルのListViewを表示する
        /// </summary>
        /// <param name="cVariableItem">項目情報</param>
        private void ShowFileListView(CVariableItemMngr.CVariableItem cVariableItem)
        {
            // Shows the stored path and items without rereading the file, and restores ColumnNo
            // and StartRow so the file dialog reopens with them and SaveFileType stores them
            // again.
            tbFileSelect.Text = cVariableItem.FilePath;
            lvFileItem.Items.Clear();

            int nCount = 1;
            foreach (var v in cVariableItem.UseItemInformation)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = nCount.ToString();
                lvItem.SubItems.Add(v);
                lvFileItem.Items.Add(lvItem);
                nCount++;
            }

            ColumnNo = cVariableItem.ColumnNo;
            StartRow = cVariableItem.StartRow;
        }

        /// <summary>
        /// DataGridViewを表示する
        /// </summary>
        /// <param name="VariableValue">ローカル変数の値</param>
        private void ShowGridView(string VariableValue)
        {
            // Rows.Add inserts ahead of the trailing row that InitializeDataGridView keeps, so
            // Rows[0] is the added row holding the value.
            InitializeDataGridView();
            //行追加
            cdgvReplace.Rows.Add();
            cdgvReplace.Rows[0].Cells[0].Value = VariableValue;

        }

        /// <summary>
        /// DataGridViewを表示する
        /// </summary>
        /// <param name="cVariableItem">項目情報</param>
        private void ShowGridView(CVariableItemMngr.CVariableItem cVariableItem)
        {
            // One row is added per stored item before filling; with 3 items Rows.Count becomes 4,
            // the kept trailing row staying last.
            InitializeDataGridView();

            // セル数を保持されているデータの数+1を追加する
            for (int nCount = 0; nCount < cVariableItem.UseItemInformation.Count; nCount++)
            {
                cdgvReplace.Rows.Add();
            }

            // リストの格納数分のセルを表示する
            for (int nCount = 0; nCount < cVariableItem.UseItemInformation.Count; nCount++)
            {
                cdgvReplace.Rows[nCount].Cells[0].Value = cVariableItem.UseItemInformation[nCount];
            }           
        }

        #region 保存に関わる処理

        /// <summary>
        /// 自由入力形式を保存
        /// </summary>
        private bool SaveFreeType()
        {
            // The new item carries only type, number, alias and comment; no list or file data from
            // the previous entry is copied into it.
            CVariableItemMngr.CVariableItem cVariableItem = new CVariableItemMngr.CVariableItem();
            cVariableItem.InputType = SCDBAccessCommon.EInputType.Free;
            cVariableItem.No = No;
            cVariableItem.AliasName = tbAliasName.Text;
            cVariableItem.ItemComment = tbItemComment.Text;

            m_cSQLInformationMngr.VariableItemMngr.AddVariableItem(cVariableItem);

            return true;
        }

        /// <summary>
        /// 指定ファイル形式を保存
        /// </summary>
        private bool SaveFileType()
        {           
            // Returning false after the warning makes btnRegister_Click stop before it updates the
            // row or clears the panels.
            if (false == File.Exists(tbFileSelect.Text))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("指定されたファイルが見つかりません。", this.Text);
                return false;
            }
            else if (0 == lvFileItem.Items.Count)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("指定されたファイルには項目がありません。", this.Text);
                return false;
            }

            CVariableItemMngr.CVariableItem cVariableItem = new CVariableItemMngr.CVariableItem();
            cVariableItem.InputType = SCDBAccessCommon.EInputType.File;

            // ファイルパス
            cVariableItem.FilePath = tbFileSelect.Text;
            // 変数プロパティ
            cVariableItem.No = No;
            // Column and start row come from the form state last set by ShowFileListView or the
            // file dialog.
            cVariableItem.ColumnNo = ColumnNo;
            cVariableItem.StartRow = StartRow;
            cVariableItem.AliasName = tbAliasName.Text;
            cVariableItem.ItemComment = tbItemComment.Text;
            // 画面右側のリストに入っている値を保存
            cVariableItem.SetUseItemInformation();   

            m_cSQLInformationMngr.VariableItemMngr.AddVariableItem(cVariableItem);

            return true;
        }

        /// <summary>
        /// 管理ツールの変数使用形式を保存
        /// </summary>
        private bool SaveGlobalValueType()
        {
            // Only the type is recorded; the value is not copied, since UpdatePanel reads it from
            // m_cVariableMngr whenever the panel is shown.
            CVariableItemMngr.CVariableItem cVariableItem = new CVariableItemMngr.CVariableItem();
            cVariableItem.InputType = SCDBAccessCommon.EInputType.Variable;
            cVariableItem.No = No;
            cVariableItem.AliasName = tbAliasName.Text;
            cVariableItem.ItemComment = tbItemComment.Text;
            cVariableItem.SetUseItemInformation();

            m_cSQLInformationMngr.VariableItemMngr.AddVariableItem(cVariableItem);

            return true;
        }

        /// <summary>
        /// 任意にセットしたリスト形式を保存
        /// </summary>
        private bool SaveListType()
        {
            // Rows.Count includes the trailing input row, so 1 or less means nothing was entered.
            // With 1000 entries Count is 1001 and passes; 1001 entries give 1002 and are rejected.
            if (1 >= cdgvReplace.Rows.Count)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("項目が指定されていません。", this.Text);
                return false;
            }
            else if (cdgvReplace.Rows.Count > MAX_FILEITEM_COUNT)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning(
                    string.Format("項目数が{0}を超えているため登録できません。", MAX_FILEITEM_COUNT),
                    this.Text);
                return false;
            }

            CVariableItemMngr.CVariableItem cVariableItem = new CVariableItemMngr.CVariableItem();
            cVariableItem.InputType = SCDBAccessCommon.EInputType.List;
            cVariableItem.No = No;
            cVariableItem.AliasName = tbAliasName.Text;
            cVariableItem.ItemComment = tbItemComment.Text;
            for (int nCount = 0; nCount < cdgvReplace.Rows.Count - 1 && nCount < MAX_FILEITEM_COUNT; nCount++)
            {
                // Convert.ToString turns an empty cell's null value into an empty string, so blank
                // rows are kept as empty items.
                cVariableItem.ItemNameList.Add(Convert.ToString(cdgvReplace.Rows[nCount].Cells[0].Value));
            }
            cVariableItem.SetUseItemInformation();

            m_cSQLInformationMngr.VariableItemMngr.AddVariableItem(cVariableItem);

            return true;
        }
        #endregion
        

        #region イベント
        /// <summary>
        /// DataGridViewの行番号表示
        /// </summary>
        private void cdgvReplace_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //RowHeaderCellかどうかを調べる
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                //セルを描く
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                //行番号を描く範囲を決める
                Rectangle indexRect = e.CellBounds;
                // Only row-header cells reach here (column -1, real rows); the number is the
                // one-based row index drawn inside the cell shrunk by 2 pixels on each side, and
                // Handled stops the default drawing from painting over it.
                indexRect.Inflate(-2, -2);
                //行番号を描く
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font,
                    indexRect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力方式が変更された際のイベント
        /// </summary>
        private void cbInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-enabled first because only the Variable case disables the grid panel; there the
            // tool variable's value is shown but cannot be edited.
            plDirect.Enabled = true;
            // パネルの表示
            switch ((SCDBAccessCommon.EInputType)cbInputType.SelectedIndex)                
            {
                case SCDBAccessCommon.EInputType.Free:
                    gbSelect.Visible = false;
                    break;
                case SCDBAccessCommon.EInputType.Variable:
                    plDirect.Enabled = false;
                    gbSelect.Visible = true;
                    plDirect.Visible = true;
                    plFile.Visible = false;
                    break;
                case SCDBAccessCommon.EInputType.File:
                    gbSelect.Visible = true;
                    plDirect.Visible = false;
                    plFile.Visible = true;
                    break;
                case SCDBAccessCommon.EInputType.List:
                    gbSelect.Visible = true;
                    plDirect.Visible = true;
                    plFile.Visible = false;
                    break;
            }

            CVariableItemMngr.CVariableItem cVariableItem;
            // A variable with no stored item gets an empty item of the newly selected type, so
            // UpdatePanel always receives an object.
            if (false == m_cSQLInformationMngr.VariableItemMngr.GetVariableItem(No, out cVariableItem))
            {
                cVariableItem = new CVariableItemMngr.CVariableItem();
                cVariableItem.InputType = (SCDBAccessCommon.EInputType)cbInputType.SelectedIndex;
            }
            
            // 初期化しておかないとリストの使用状態から戻した時に前に表示していた使用状況が残ってしまう
            if ((int)cVariableItem.InputType != cbInputType.SelectedIndex)
                cVariableItem.UseItemInformation.Clear();

            // パネルを更新
            UpdatePanel(No, (SCDBAccessCommon.EInputType)cbInputType.SelectedIndex, cVariableItem);

        }

        /// <summary>
        /// 変数を選択した際のイベント
        /// </summary>
        private void lvVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 非選択した場合
            if (0 == lvVariable.SelectedItems.Count)
            {
                // A ListView raises this event when the old row is deselected as well as when the
                // new one is selected; the empty-selection call is skipped.
                return;
            }

            // 変数の番号を取得
            No = int.Parse(lvVariable.SelectedItems[0].SubItems[chGlobalName.Index].Text.Substring(1));

            // 現在保存されている状態で描写する
            CVariableItemMngr.CVariableItem cVariableItem;
            // Setting cbInputType.SelectedIndex below fires its handler only when the index
            // actually changes, so the UpdatePanel call at the end is what redraws the panel when
            // two rows share a type.
            if (false == m_cSQLInformationMngr.VariableItemMngr.GetVariableItem(No, out cVariableItem))
            {
                cVariableItem = new CVariableItemMngr.CVariableItem();
            }
                        
            // 指定方法を変更した時点でイベントがよばれてパネルが更新されます
            cbInputType.SelectedIndex = (int)cVariableItem.InputType;
            tbAliasName.Text = cVariableItem.AliasName;
            tbItemComment.Text = cVariableItem.ItemComment;
            // パネルを更新
            UpdatePanel(No, cVariableItem.InputType, cVariableItem);            
        }

        /// <summary>
        /// 登録ボタンを押した際のイベント
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // 何も選択されていなければ戻る
            if (false == IsSelected)
                return;

            // フラグ
            bool bIsSuccess = true;
            // Each save method returns false after showing a warning; the row update, panel reset
            // and reload below then do not run.
            switch ((SCDBAccessCommon.EInputType)cbInputType.SelectedIndex)
            {
                case SCDBAccessCommon.EInputType.Free:
                    bIsSuccess = SaveFreeType();
                    break;
                case SCDBAccessCommon.EInputType.Variable:
                    bIsSuccess = SaveGlobalValueType();
                    break;
                case SCDBAccessCommon.EInputType.List:
                    bIsSuccess = SaveListType();
                    break;
                case SCDBAccessCommon.EInputType.File:
                    bIsSuccess = SaveFileType();
                    break;
            }
            // 登録に失敗したら処理を終える
            if (false == bIsSuccess)
                return;


            // The row is updated from the edit controls that were just saved.
            if (0 < lvVariable.SelectedIndices.Count)
            {
                // 編集した項目を一覧に反映
                UpdateListView(lvVariable.SelectedIndices[0]);
            }

            // 表示内容を初期化
            InitializeDataGridView();
            // This also resets ColumnNo to 1 and StartRow to 2 before the reload below.
            InitializeFileListView();


            // 選択項目を削除しているので更新する前に選択していた行番号を再度選択する
            // 削除された場合 or 右に変数未使用の要素がある場合
            int nIndex = lvVariable.SelectedIndices[0];
            // Deselecting and reselecting the same row fires lvVariable_SelectedIndexChanged,
            // which reloads the saved item into the cleared controls; the IsSelected check at the
            // top ensures SelectedIndices[0] exists.
            lvVariable.Items[nIndex].Selected = false;
            lvVariable.Items[nIndex].Selected = true;

        }

        /// <summary>
        /// DataGridVIewの内容をすべて削除する
        /// </summary>
        private void btnReplaceAllClear_Click(object sender, EventArgs e)
        {
            // Removes every entered row, keeping only the trailing input row.
            InitializeDataGridView();
        }

        /// <summary>
        /// DataGridviewで選択している行を削除する
        /// </summary>
        private void btnReplacePartClear_Click(object sender, EventArgs e)
        {
            // Deletes the row of the current cell unless it is the trailing input row, which the
            // grid keeps for new entries.
            if (1 < cdgvReplace.Rows.Count && false == cdgvReplace.Rows[cdgvReplace.CurrentCell.RowIndex].IsNewRow)
                cdgvReplace.Rows.RemoveAt(cdgvReplace.CurrentCell.RowIndex);
        }

        /// <summary>
        /// データグリッドビューを初期化
        /// </summary>
        private void InitializeDataGridView()
        {
            // Removes from the top until one row remains, so the trailing input row survives and
            // SaveListType's Count - 1 stays the entry count.
            while (1 < cdgvReplace.Rows.Count)
            {
                cdgvReplace.Rows.RemoveAt(0);
            }
        }
        /// <summary>
        /// FileListViewを初期化
        /// </summary>
        private void InitializeFileListView()
        {
            // 選択中のパスの初期化
            tbFileSelect.Text = string.Empty;
            // 選択項目に表示されているデータを削除
            lvFileItem.Items.Clear();
            // 列に初期値として1を格納）
            ColumnNo = 1;
            // 行には初期地として2を格納
            StartRow = 2;
        }

        /// <summary>
        /// OKボタンを押した際のイベント
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has DialogResult OK, so the dialog closes after this; the overall comment is
            // stored only on this path.
            m_cSQLInformationMngr.VariableItemMngr.Comment = tbComment.Text;
        }
        #endregion

        /// <summary>
        /// ファイル選択ボタンが押下された場合
        /// </summary>
        private void btnFileSelect_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current column, start row and path; only OK copies its
            // values back and rereads the file, while cancelling changes nothing.
            using (CFileSelectFrm cFileSelectFrm = new CFileSelectFrm())
            {
                cFileSelectFrm.ColumnNo = this.ColumnNo;
                cFileSelectFrm.StartRow = this.StartRow;
                cFileSelectFrm.FilePath = this.tbFileSelect.Text;                

                if (DialogResult.OK == cFileSelectFrm.ShowDialog())
                {
                    ColumnNo = cFileSelectFrm.ColumnNo;
                    StartRow = cFileSelectFrm.StartRow;
                    tbFileSelect.Text = cFileSelectFrm.FilePath;
                    ReflectSelectFile();
                }
            }
        }

        /// <summary>
        /// ヘルプボタンが押された際のイベント
        /// </summary>
        private void COutputConditionFrm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the help topic for this dialog.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_DLG_Variable);
        }

        /// <summary>
        /// 選択したファイルの内容をリストビューに反映させる
        /// </summary>
        private void ReflectSelectFile()
        {
            // Collects the value at one-based column ColumnNo from every row numbered StartRow or
            // later, skipping rows too short for that column and values already taken, in
            // first-seen order. With StartRow 2 and ColumnNo 1, rows "name", "a", "b", "a" give
            // "a" and "b".
            List<string> listSelectItem = new List<string>();
            using (CCsvRead cDataRead = new CCsvRead(tbFileSelect.Text))
            {
                List<string> listReadData = new List<string>();
                int nRow = 1;
                // Each pass takes one GetCellData result as row nRow; nRow counts from 1 to match
                // StartRow.
                while (cDataRead.Peek)
                {
                    // ファイルから値を取得する
                    cDataRead.GetCellData(ref listReadData);
                    // 表示する行数に達した かつ 列数がデータ数を超えていない 場合
                    // かつ すでに格納されているデータではない場合
                    if (StartRow <= nRow && (ColumnNo - 1) < listReadData.Count
                        && false == listSelectItem.Contains(listReadData[ColumnNo - 1]))
                    {                        
                        // 格納数が規定数以上ならば格納しない
                        if (MAX_FILEITEM_COUNT <= listSelectItem.Count)
                        {
                            // The warning appears only when a new value turns up after 1000 have
                            // been collected, so a file with exactly 1000 distinct values loads
                            // without it.
                            SCMessageBoxWrapper.ShowMsgBoxWarning(
                                string.Format("項目数が{0}を超えたため、それ以上は登録されません。", MAX_FILEITEM_COUNT),
                                this.Text);
                            break;
                        }
                        // ファイルから読み取った値を格納する
                        listSelectItem.Add(listReadData[ColumnNo - 1]);
                    }
                    // nRow advances on every row read, whether or not its value was taken.
                    nRow++;
                }
            }
            // リストビューの列をクリアする
            lvFileItem.Items.Clear();
            // ファイルから読み取った値をリストビューの列に追加する
            for (int nCount = 0; nCount < listSelectItem.Count; nCount++)
            {
                // The file items are renumbered from 1 in the order they were read.
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text =  (nCount + 1).ToString();
                lvItem.SubItems.Add(listSelectItem[nCount]);
                lvFileItem.Items.Add(lvItem);
            }
        }
        #endregion
    }
}
