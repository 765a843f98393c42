/*
 * Lets the user build and edit a short list of relations, each pairing a source-file column with a
 * column of one master file, plus a join kind and an optional filter. The constructor keeps the
 * result of DeepCopy on the passed info and starts an empty working relation. Load fills the combo
 * boxes and the three list views. The selection handlers write into the working relation, and the
 * Apply, Modify, Delete, Up and Down handlers commit it to the held info object. After each
 * commit, lvRelationList is rebuilt so that its row indexes stay equal to the indexes in
 * DataMatchingRelations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 関連付け設定ダイアログクラスです。
    /// </summary>
    public partial class CDataMatchingRelationColumnDlg : System.Windows.Forms.Form
    {
        #region <<< Member variables Declaration >>>
        /// <summary>
        /// Holds the object returned by DeepCopy on the constructor argument. Every add, update,
        /// delete and swap goes to this object, and the DataMatchingRelations property exposes its
        /// list.
        /// </summary>
        private CDataMatchingInfo m_DataMatchingInfo;                       //!< DataMatching Information
        /// <summary>
        /// Working relation that the controls edit. ApplyRelationInfoToControls replaces it with a
        /// new object built from the chosen list entry, so edits reach the list only through Apply
        /// or Modify.
        /// </summary>
        private CDataMatchingRelation m_DataMatchingRelation;               //!< DataMatching Relation information

        /// <summary>
        /// 新規登録のリストを指します
        /// </summary>
        private const int APPEND_NEW_INFO = -1;

        /// <summary>
        /// 関連付け設定処理一覧のタイトル文字列を表します。
        /// </summary>
        private const string STR_APPEND_RELATION_COLUMN_TITLE = "関連付け設定";

        /// <summary>
        /// 項目を表す文字列
        /// </summary>
        private const string STR_ITEM = "項目";

        /// <summary>
        /// ナンバを表す文字列
        /// </summary>
        private const string STR_TITLE_ItemNo = "No";                   // ナンバ

        /// <summary>
        /// 基ファイル項目名を表す文字列
        /// </summary>
        private const string STR_TITLE_ItemName_Source = "基ファイル項目名";       // 基ファイル項目名

        /// <summary>
        /// 処理方法を表す文字列
        /// </summary>
        private const string STR_TITLE_MatchingKind = "処理方法";               // 処理方法

        /// <summary>
        /// マスターファイル項目名を表す文字列
        /// </summary>
        private const string STR_TITLE_ItemName_Master = "マスターファイル項目名";      // マスターファイル項目名

        /// <summary>
        /// フィルター条件を表す文字列
        /// </summary>
        private const string STR_TITLE_FilterString = "フィルター条件";           // フィルター条件

        /// <summary>
        /// 項目名を示す文字列
        /// </summary>
        public const string STR_ITEM_NAME = "項目名";
        /// <summary>
        /// 項目番号を示す文字列
        /// </summary>
        public const string STR_ITEM_NUMBER = "項目番号";

        /// <summary>
        /// 列幅（項目番号）の値
        /// </summary>
        public const int LISTVIEW_COL_WIDTH_ITEM_NUMBER = 60;
        /// <summary>
        /// 列幅（項目名）の値
        /// </summary>
        public const int LISTVIEW_COL_WIDTH_ITEM_NAME = 200;

        #endregion

        #region <<< Properties Declaration >>>

        /// <summary>
        /// JOIN情報リスト
        /// </summary>
        public List<CDataMatchingRelation> DataMatchingRelations
        {
            get
            {
                // Returns the held object's list, so the caller sees every addition, update,
                // deletion and reorder made in this dialog, typically read after the dialog
                // returns OK.
                return m_DataMatchingInfo.DataMatchingRelations;
            }
        }

        #endregion

        #region <<< Private Method Declaration >>>

        /// <summary>
        /// コントロールを初期化する
        /// （コンストラクタの次に処理されます。）
        /// </summary>
        private void InitControl()
        {
            this.Text = STR_APPEND_RELATION_COLUMN_TITLE;

            // Replaces the designer's two items. The item order must follow EDataMatchingKind,
            // because SelectedIndex is cast to JoinType on commit and JoinType is cast back to
            // SelectedIndex in ApplyRelationInfoToControls.
            this.cboxDataMatchingKind.Items.Clear();
            this.cboxDataMatchingKind.Items.Add("左結合");   // LEFT_JOIN
            this.cboxDataMatchingKind.Items.Add("等結合");   // INNER_JOIN
            this.cboxDataMatchingKind.Items.Add("不一致");   // NOTIN_JOIN
            // A programmatic SelectedIndex does not raise SelectionChangeCommitted, so the working
            // relation's JoinType is not written here.
            this.cboxDataMatchingKind.SelectedIndex = 0;

            this.cboxMasterFiles.Items.Clear();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            // Lists only master kinds present in MasterFiles that have a non-empty Path. For
            // example, if only MASTER1 and MASTER3 have paths, the combo shows two entries.
            for (int nIndex = (int)CDataMatchingInfo.EMasterFileKind.MASTER1; nIndex <= (int)CDataMatchingInfo.EMasterFileKind.MASTER5; nIndex++)
            {
                if (m_DataMatchingInfo.MasterFiles.ContainsKey(nIndex))
                {
                    CFileForMatching CurInfo = m_DataMatchingInfo.MasterFiles[nIndex];
                    if (!string.IsNullOrEmpty(CurInfo.Path))
                    {
                        CDataMatchingInfo.EMasterFileKind eFileType = (CDataMatchingInfo.EMasterFileKind)nIndex;
                        string strName = CCommon.GetEnumMessage(eFileType, typeof(CDataMatchingInfo.EMasterFileKind));
                        
                        arrayList.Add(new CMasterType(eFileType,strName));
                    }
                }
            }
            // DisplayMember and ValueMember must name CMasterType properties, and SelectedValue in
            // ApplyRelationInfoToControls depends on ValueMember being FileType. Binding can raise
            // SelectedIndexChanged, which calls ChangeMasterFile.
            this.cboxMasterFiles.DataSource = arrayList;
            this.cboxMasterFiles.DisplayMember = "FileTypeName";
            this.cboxMasterFiles.ValueMember = "FileType";

            // Selects the first master file when there is one, and leaves no selection when the
            // list is empty.
            int nCount = this.cboxMasterFiles.Items.Count;
            if (nCount > 0)
            {
                this.cboxMasterFiles.SelectedIndex = 0;
            }
            else
            {
                this.cboxMasterFiles.SelectedIndex = -1;
            }

            this.imageList.Images.Clear();
            // Single image at index 0, which ListView_ItemSelectionChanged puts on the selected
            // row of lvSource or lvMaster.
            this.imageList.Images.Add(DRAVAVEX.DorriNia.Properties.Resources.k98_16px);

            this.lvSource.SmallImageList = this.imageList;
            this.lvSource.Columns.Clear();
            this.lvSource.Columns.Add(STR_ITEM_NUMBER, LISTVIEW_COL_WIDTH_ITEM_NUMBER);
            this.lvSource.Columns.Add(STR_ITEM_NAME, LISTVIEW_COL_WIDTH_ITEM_NAME);
            this.lvMaster.SmallImageList = this.imageList;
            this.lvMaster.Columns.Clear();
            this.lvMaster.Columns.Add(STR_ITEM_NUMBER, LISTVIEW_COL_WIDTH_ITEM_NUMBER);
            this.lvMaster.Columns.Add(STR_ITEM_NAME, LISTVIEW_COL_WIDTH_ITEM_NAME);

            this.lvRelationList.Columns.Clear();
            // Column order must match the strItem array built in UpdateRelationListView: No,
            // source item, kind, master item, filter.
            this.lvRelationList.Columns.Add(STR_TITLE_ItemNo, 35);
            this.lvRelationList.Columns.Add(STR_TITLE_ItemName_Source, 150);
            this.lvRelationList.Columns.Add(STR_TITLE_MatchingKind, 65);
            this.lvRelationList.Columns.Add(STR_TITLE_ItemName_Master, 150);
            this.lvRelationList.Columns.Add(STR_TITLE_FilterString, LISTVIEW_COL_WIDTH_ITEM_NAME);
            this.lvRelationList.HideSelection = false;

            // Five relations is the cap for new entries. The same check runs again after each
            // append, and Delete re-enables the button.
            if (m_DataMatchingInfo.RelationSettingsCount >= 5)
            {
                this.btnApply.Enabled = false;
            }
            else
            {
                this.btnApply.Enabled = true;
            }

            // These buttons act on a selected relation row. They stay disabled until
            // lvRelationList_SelectedIndexChanged sees a selection.
            this.btnUp.Enabled = false;
            this.btnDown.Enabled = false;
            this.btnModify.Enabled = false;
            this.btnDelete.Enabled = false;

            // Overrides the texts set in the designer, including the Modify button's label.
            this.btnApply.Text = "新規登録";
            this.btnModify.Text = "更新適用";
        }

        /// <summary>
        /// 渡された関連付け情報をリストビューに反映します。
        /// </summary>
        /// <param name="Relation">関連付け情報</param>
        /// <param name="ndxInfo">リスト位置の一致するか（新規登録の場合、-1）</param>
        private void UpdateRelationListView(CDataMatchingRelation Relation, int ndxInfo)
        {
            // An append passes -1, which always passes this guard. A replacement index must
            // already exist as a row, otherwise nothing is drawn.
            if (ndxInfo < this.lvRelationList.Items.Count)
            {
                string strSourceItemName = "";
                string strMasterItemName = "";
                string strFilterItemName = "";
                CFileForMatching objMaster = null;

                // The shown number is one-based. With 2 rows, an append shows "3", and replacing
                // index 1 shows "2".
                int nItemNo = ((ndxInfo < 0) ? this.lvRelationList.Items.Count + 1 : ndxInfo + 1);        // ListViewはZERO BASE, Grid登録はONE BASE

                // Left blank when SourceKeyItem is -1 (no source column chosen) or past the source
                // column count.
                if (Relation.SourceKeyItem >= 0 && Relation.SourceKeyItem < m_DataMatchingInfo.SourceFile.ColumnCount)
                {
                    strSourceItemName = m_DataMatchingInfo.SourceFile.ColumnNames[Relation.SourceKeyItem];
                }
                // The master name is shown as "prefix.column". The prefix is the EMasterFilePrefix
                // message found by casting MasterFileID, and it is built only when that master
                // file has a path.
                objMaster = m_DataMatchingInfo.GetMasterFileInfo(Relation.MasterFileID);
                if (objMaster != null && !string.IsNullOrEmpty(objMaster.Path))
                {
                    if (Relation.MasterKeyItem >= 0 && Relation.MasterKeyItem < objMaster.ColumnCount)
                    {
                        strMasterItemName = string.Format("{0}.{1}",
                            CCommon.GetEnumMessage((CDataMatchingInfo.EMasterFilePrefix)Relation.MasterFileID, typeof(CDataMatchingInfo.EMasterFilePrefix)),
                            objMaster.ColumnNames[Relation.MasterKeyItem]);
                    }
                    // The filter text appears only when FilterByItem is a valid master column
                    // index. The condition string is shown in quotes.
                    if (Relation.FilterByItem >= 0 && Relation.FilterByItem < objMaster.ColumnCount)
                    {
                        strFilterItemName = string.Format("{0}=\"{1}\"のレコードを使用", 
                            objMaster.ColumnNames[Relation.FilterByItem], Relation.FilterCondition);
                    }
                }

                string[] strItem = new string[] { nItemNo.ToString(), 
                                                                    strSourceItemName, 
                                                                    CCommon.GetEnumMessage(Relation.JoinType, typeof(CDataMatchingRelation.EDataMatchingKind)),
                                                                    strMasterItemName,
                                                                    strFilterItemName};
                ListViewItem lvItem = new ListViewItem(strItem);

                // An append adds to the end. A replacement is a remove plus an insert at the same
                // index, so row order is kept.
                if (ndxInfo < 0)
                {
                    this.lvRelationList.Items.Add(lvItem);
                }
                else
                {
                    this.lvRelationList.Items.RemoveAt(ndxInfo);
                    this.lvRelationList.Items.Insert(ndxInfo, lvItem);
                }
            }
        }

        /// <summary>
        /// 関連付け一覧のデータを表示します
        /// </summary>
        private void SynchronizeRelationList()
        {
            // Rebuilds every row from DataMatchingRelations in list order. The handlers that use
            // SelectedItems[0].Index as a list index depend on this one-to-one order.
            try
            {
                this.lvRelationList.BeginUpdate();
                this.lvRelationList.Items.Clear();
                foreach (CDataMatchingRelation Info in m_DataMatchingInfo.DataMatchingRelations)
                {
                    UpdateRelationListView(Info, APPEND_NEW_INFO);
                }
                this.lvRelationList.EndUpdate();
            }
            catch (Exception ex)
            {
                // Any exception during the rebuild is reported in an error box instead of
                // propagating.
                SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionFullMessage(ex));
            }
        }

        /// <summary>
        /// 渡された関連付け情報を各コントロールに反映します
        /// </summary>
        /// <param name="Relation">関連付け情報</param>
        private void ApplyRelationInfoToControls(CDataMatchingRelation Relation)
        {
            try
            {
                // Edits after this point change only the new working object, not the entry stored
                // in DataMatchingRelations.
                m_DataMatchingRelation = new CDataMatchingRelation(Relation);

                // JoinType does not need to be written back here, because the new working relation
                // already carries it.
                this.cboxDataMatchingKind.SelectedIndex = (int)Relation.JoinType;
                // Selects the combo item whose FileType equals MasterFileID. When the index
                // changes, SelectedIndexChanged runs ChangeMasterFile and updates the path box.
                this.cboxMasterFiles.SelectedValue = Relation.MasterFileID;
                // Refills lvMaster with the chosen master's columns, which drops any earlier
                // master selection.
                SetItemViewColumn(m_DataMatchingInfo.GetMasterFileInfo(Relation.MasterFileID), lvMaster);
                // The row index equals the column index, because SetItemViewColumn adds one row
                // per column in order. Selecting a row raises lvSource_SelectedIndexChanged, which
                // writes the same index back into the working relation. An out-of-range index
                // lands in the catch block.
                if (this.lvSource.Items.Count > 0 && Relation.SourceKeyItem >= 0)
                {
                    this.lvSource.Items[Relation.SourceKeyItem].Selected = true;
                }
                else
                {
                    this.lvSource.SelectedIndices.Clear();
                }
                // Same pattern as the source list. The selection handler writes MasterKeyItem
                // back.
                if (this.lvMaster.Items.Count > 0 && Relation.MasterKeyItem >= 0)
                {
                    this.lvMaster.Items[Relation.MasterKeyItem].Selected = true;
                }
                else
                {
                    this.lvMaster.SelectedIndices.Clear();
                }
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionFullMessage(ex));
            }
        }
        #endregion

        #region <<< Constructor / Destructor >>>
        /// <summary>
        /// CDataMatchingRelationColumnDlgのコンストラクタです。
        /// </summary>
        public CDataMatchingRelationColumnDlg(CDataMatchingInfo DataMatchingInfo)
        {
            // Filling the controls waits for Load, so InitControl can read m_DataMatchingInfo,
            // which is assigned after this call.
            InitializeComponent();
            // All later edits go to this object rather than to the passed reference.
            m_DataMatchingInfo = (CDataMatchingInfo)DataMatchingInfo.DeepCopy();
            // Empty working relation that the controls fill in before the first Apply.
            m_DataMatchingRelation = new CDataMatchingRelation();
        }

        #endregion

        #region <<< Event handler Declaration >>>
        /// <summary>
        /// 関連付設定ダイアログのロード時ハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDataMatchingRelationColumnDlg_Load(object sender, EventArgs e)
        {
            // Order matters here. InitControl binds the master combo and sets the buttons, then
            // the relation list, source columns and master columns are filled.
            InitControl();
            SynchronizeRelationList();
            SetItemViewColumn(m_DataMatchingInfo.SourceFile, this.lvSource);
            // Walks MASTER1 to MASTER5 in the same order as the combo and shows the columns of the
            // first file with a path. Column names are loaded on demand before display.
            for (CDataMatchingInfo.EMasterFileKind nIndex = CDataMatchingInfo.EMasterFileKind.MASTER1; nIndex <= CDataMatchingInfo.EMasterFileKind.MASTER5; nIndex++)
            {
                CFileForMatching objFile = m_DataMatchingInfo.GetMasterFileInfo(nIndex);
                if (objFile != null && !string.IsNullOrEmpty(objFile.Path))
                {
                    if (!objFile.ItemNameLoaded)
                    {
                        objFile.GetNameRecord();
                    }
                    SetItemViewColumn(objFile, this.lvMaster);
                    break;
                }
            }
            // SelectedItem is null when no master file has a path, and in that case MasterFileID
            // keeps its initial value.
            if (cboxMasterFiles.SelectedItem != null)
            {
                // The SelectedIndex set in InitControl raises no SelectionChangeCommitted, so the
                // working relation's master ID is set here directly.
                this.m_DataMatchingRelation.MasterFileID = ((CMasterType)cboxMasterFiles.SelectedItem).FileType;

                this.ChangeMasterFile((int)((CMasterType)cboxMasterFiles.SelectedItem).FileType);
            }
        }
        /// <summary>
        /// リビューのアイテム選択イベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Shared by lvSource and lvMaster. The selected row gets image 0 from imageList, and a
            // deselected row loses its image.
            if (e.IsSelected)
            {
                e.Item.ImageIndex = 0;
            }
            else
            {
                e.Item.ImageIndex = -1;
            }
        }
        /// <summary>
        /// [OK]ボタンハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sets OK so the caller knows to read DataMatchingRelations.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// [キャンセル]ボタンハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes with the Cancel result, which the designer assigns to this button.
            Close();
        }

        /// <summary>
        /// [ヘルプ]ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CDataMatchingRelationColumnDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_DataMatching_Prop_RelationSet);     // ヘルピングID指定
        }

        /// <summary>
        /// 基ファイルプレビューボタンイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnDataFilePreview_Click(object sender, EventArgs e)
        {
            // Shows a preview only when the absolute source path exists; otherwise the click does
            // nothing.
            if (CCommonFile.IsExistsPath(m_DataMatchingInfo.PathSource_Absolute))
            {
                CSourceFileViewForm.ShowPreview(m_DataMatchingInfo.PathSource_Absolute, "基ファイルプレビュー");
            }
        }

        /// <summary>
        /// マスターファイルプレビューボタンイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnMasterFilePreview_Click(object sender, EventArgs e)
        {
            // Uses the path that ChangeMasterFile put in the read-only text box for the master
            // currently chosen in the combo. An empty or missing path does nothing.
            if (CCommonFile.IsExistsPath(this.tboxTargetFile.Text))
            {
                CSourceFileViewForm.ShowPreview(this.tboxTargetFile.Text, "マスターファイルプレビュー");
            }
        }

        /// <summary>
        /// 基ファイル検索ボタンイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnSearchSource_Click(object sender, EventArgs e)
        {
            // The source and master searches share the one keyword box.
            SearchListView(lvSource, tboxSearch.Text);
        }
        /// <summary>
        /// マスターファイル検索ボタンのイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnSearchMaster_Click(object sender, EventArgs e)
        {
            SearchListView(lvMaster, tboxSearch.Text);
        }

        /// <summary>
        /// [フィルター条件]ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnFilterSetting_Click(object sender, EventArgs e)
        {
            // The filter dialog gets the info and the working relation. On OK, only the working
            // relation receives FilterIndex and FilterString, which reach the list through Apply
            // or Modify.
            using (CFilterSettingDlg FilterCondition = new CFilterSettingDlg(m_DataMatchingInfo, m_DataMatchingRelation))
            {
                if (System.Windows.Forms.DialogResult.OK == FilterCondition.ShowDialog())
                {
                    m_DataMatchingRelation.FilterByItem = FilterCondition.FilterIndex;
                    m_DataMatchingRelation.FilterCondition = FilterCondition.FilterString;
                }
            }
        }
        /// <summary>
        /// [新規登録]ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // A non-negative result is the index of an equal entry. The message shows it plus one
            // to match the No column, so index 0 is reported as "No1".
            int nIndex = m_DataMatchingInfo.IsRegisteredRelationInfo(m_DataMatchingRelation);
            if (nIndex >= 0)
            {
                SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("指定された関連付けの組み合わせは、関連付け一覧の No{0} で使用されています。",
                                    (nIndex + 1)), this.Text);
                return;
            }

            // A false return means the working relation was not accepted, and the user is asked to
            // specify the relation.
            if (m_DataMatchingInfo.AppendRelationInfo(m_DataMatchingRelation))
            {
                // Clearing these selections raises the selection handlers, which set SourceKeyItem
                // and MasterKeyItem to -1.
                this.lvSource.SelectedIndices.Clear();
                this.lvMaster.SelectedIndices.Clear();
                // Reaching five relations blocks further appends until a delete.
                if (m_DataMatchingInfo.RelationSettingsCount >= 5)
                {
                    this.btnApply.Enabled = false;
                }
                // Resets the working relation so the next entry starts fresh, then redraws the
                // list.
                this.m_DataMatchingRelation.Clear();
                SynchronizeRelationList();
                this.cboxMasterFiles.Focus();
            }
            else
            {
                SCMessageBoxWrapper.ShowMsgBoxInformation("関連付け設定を指定してください。", this.Text);
            }
        }
        /// <summary>
        /// [更新適用]ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // The selected row's index is used directly as the relation index, which holds because
            // the list is rebuilt in list order.
            if (this.lvRelationList.SelectedItems!=null && this.lvRelationList.SelectedItems.Count > 0)
            {
                int nCurrentPosition = this.lvRelationList.SelectedItems[0].Index;
                int nIndex = m_DataMatchingInfo.IsRegisteredRelationInfo(m_DataMatchingRelation);
                // A match at the row being edited is allowed. For example, editing index 1 passes
                // when the only match is index 1, but a match at index 0 reports "No1".
                if (nIndex != nCurrentPosition && nIndex >= 0)
                {
                    SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("指定された関連付けの組み合わせは、関連付け一覧の No{0} で使用されています。",
                                        (nIndex + 1)), this.Text);
                    return;
                }

                // On success the buttons are disabled, then reselecting the row raises
                // lvRelationList_SelectedIndexChanged, which re-enables them and reloads the
                // controls from the updated entry.
                if (m_DataMatchingInfo.UpdateRelationInfo(nCurrentPosition, m_DataMatchingRelation))
                {
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                    this.btnModify.Enabled = false;
                    this.btnDelete.Enabled = false;
                    SynchronizeRelationList();
                    this.lvRelationList.Focus();
                    this.lvRelationList.Items[nCurrentPosition].Selected = true;
                }
                else
                {
                    SCMessageBoxWrapper.ShowMsgBoxInformation("関連付け設定を指定してください。", this.Text);
                }
            }
        }
        /// <summary>
        /// [削除]ボタンクリック時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lvRelationList.SelectedItems != null && this.lvRelationList.SelectedItems.Count > 0)
            {
                int nCurrentPosition = this.lvRelationList.SelectedItems[0].Index;
                // After a successful delete the count is below the cap, so Apply is enabled
                // unconditionally. The rebuild drops the selection, so the row buttons are
                // disabled.
                if (m_DataMatchingInfo.DeleteRelationInfo(nCurrentPosition))
                {
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                    this.btnModify.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnApply.Enabled = true;

                    SynchronizeRelationList();
                    // These clears raise the selection handlers, which reset the working key items
                    // to -1.
                    this.lvSource.SelectedIndices.Clear();
                    this.lvMaster.SelectedIndices.Clear();
                }
            }
        }
        /// <summary>
        /// 処理方法の項目の変化時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void cboxDataMatchingKind_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs only on user choice. The index is cast straight to the enum, relying on the
            // item order set in InitControl.
            this.m_DataMatchingRelation.JoinType = (CDataMatchingRelation.EDataMatchingKind)this.cboxDataMatchingKind.SelectedIndex;
        }

        /// <summary>
        /// 基準ファイルの変更コンボボックスの変化時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void cboxMasterFiles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing another master clears the source selection, which sets SourceKeyItem to -1,
            // and refills lvMaster, so the source/master pair must be chosen again.
            this.m_DataMatchingRelation.MasterFileID = ((CMasterType)cboxMasterFiles.SelectedItem).FileType;
            this.lvSource.SelectedIndices.Clear();
            CFileForMatching objFile = m_DataMatchingInfo.GetMasterFileInfo(m_DataMatchingRelation.MasterFileID);
            if (objFile != null && !string.IsNullOrEmpty(objFile.Path))
            {
                // Column names are read from the file only once per file object.
                if (!objFile.ItemNameLoaded)
                {
                    objFile.GetNameRecord();
                }

                SetItemViewColumn(objFile, this.lvMaster);
            }
        }

        /// <summary>
        /// 基ファイルリストビューの選択変更時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void lvSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSource.SelectedItems != null && this.lvSource.SelectedItems.Count > 0)
            {
                // Stores the zero-based column index, although the row shows a one-based number.
                // For example, row "3" gives 2.
                m_DataMatchingRelation.SourceKeyItem = this.lvSource.SelectedItems[0].Index;
            }
            else
            {
                // -1 marks "no column chosen"; UpdateRelationListView shows a blank name for it.
                m_DataMatchingRelation.SourceKeyItem = -1;
            }
        }

        /// <summary>
        /// マスターファイルリストビューの選択変更時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void lvMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvMaster.SelectedItems != null && this.lvMaster.SelectedItems.Count > 0)
            {
                // Same zero-based index rule as for the source list.
                m_DataMatchingRelation.MasterKeyItem = this.lvMaster.SelectedItems[0].Index;
            }
            else
            {
                m_DataMatchingRelation.MasterKeyItem = -1;
            }
        }

        /// <summary>
        /// 基準ファイルまたはマスターファイルの変更時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void cboxMasterFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on both programmatic and user changes, including binding and SelectedValue. It
            // updates only the master path box, while SelectionChangeCommitted updates the working
            // relation.
            this.ChangeMasterFile((int)((CMasterType)cboxMasterFiles.SelectedItem).FileType);
        }

        /// <summary>
        /// 関連付けリストの選択行変化時
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void lvRelationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the selected entry into the controls through ApplyRelationInfoToControls,
            // and enables the row buttons only while a row is selected.
            if (this.lvRelationList.SelectedItems.Count > 0)
            {
                this.btnUp.Enabled = true;
                this.btnDown.Enabled = true;
                this.btnModify.Enabled = true;
                this.btnDelete.Enabled = true;
                ApplyRelationInfoToControls(m_DataMatchingInfo.DataMatchingRelations[this.lvRelationList.SelectedItems[0].Index]);
            }
            else
            {
                this.btnUp.Enabled = false;
                this.btnDown.Enabled = false;
                this.btnModify.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// [上へ]クリック
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (this.lvRelationList.SelectedItems != null && this.lvRelationList.SelectedItems.Count > 0)
            {
                int nCurrentPosition = this.lvRelationList.SelectedItems[0].Index;
                // On success the list is rebuilt and the moved entry is reselected one row up, so
                // index 2 becomes index 1. Selecting it reloads the controls through the selection
                // handler. On failure only the focus returns to the list.
                if (this.m_DataMatchingInfo.SwapRelationInfo(nCurrentPosition, CDataMatchingInfo.EMoveDirection.MOVDIR_UP))
                {
                    SynchronizeRelationList();
                    this.lvRelationList.Focus();
                    this.lvRelationList.Items[nCurrentPosition - 1].Focused = true;
                    this.lvRelationList.Items[nCurrentPosition - 1].Selected = true;
                }
                else
                {
                    this.lvRelationList.Focus();
                }
            }
        }

        /// <summary>
        /// [下へ]クリック
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.lvRelationList.SelectedItems != null && this.lvRelationList.SelectedItems.Count > 0)
            {
                int nCurrentPosition = this.lvRelationList.SelectedItems[0].Index;
                // Mirrors the Up handler: a successful move reselects the entry at index plus one.
                if (this.m_DataMatchingInfo.SwapRelationInfo(nCurrentPosition, CDataMatchingInfo.EMoveDirection.MOVDIR_DOWN))
                {
                    SynchronizeRelationList();
                    this.lvRelationList.Focus();
                    this.lvRelationList.Items[nCurrentPosition + 1].Focused = true;
                    this.lvRelationList.Items[nCurrentPosition + 1].Selected = true;
                }
                else
                {
                    this.lvRelationList.Focus();
                }
            }
        }

        #endregion

        #region <<< Other Method Declaration >>>
        /// <summary>
        /// ファイルから項目行を読み込む
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <param name="eColumnRecordExists">１行目が項目レコードかどうか</param>
        /// <param name="lstName">読み込んだ行リスト</param>
        /// <returns></returns>
        private bool GetFieldLine(string strFilePath, CJobInfo.EColumnRecordExists eColumnRecordExists, List<string> lstName)
        {
            // Forwards to the static CDataMatchingInfo.GetFieldLine with a fixed last argument and
            // returns its result. The lines read are added to lstName.
            return CDataMatchingInfo.GetFieldLine(strFilePath, eColumnRecordExists, lstName, 1u);
        }

        /// <summary>
        /// 基準ファイルの変更
        /// </summary>
        /// <param name="nIndex">基準ファイル番号</param>
        private void ChangeMasterFile(int nIndex)
        {
            // Shows the absolute path of the chosen master, or an empty string when its stored
            // path is empty. Values outside MASTER1 to MASTER5 leave the text unchanged.
            switch ((CDataMatchingInfo.EMasterFileKind)nIndex)
            {
                case CDataMatchingInfo.EMasterFileKind.MASTER1:     // マスターファイル１
                    this.tboxTargetFile.Text = (!string.IsNullOrEmpty(m_DataMatchingInfo.PathMaster1) ? m_DataMatchingInfo.PathMaster1_Absolute : "");
                    break;
                case CDataMatchingInfo.EMasterFileKind.MASTER2:     // マスターファイル２
                    this.tboxTargetFile.Text = (!string.IsNullOrEmpty(m_DataMatchingInfo.PathMaster2) ? m_DataMatchingInfo.PathMaster2_Absolute : "");
                    break;
                case CDataMatchingInfo.EMasterFileKind.MASTER3:     // マスターファイル３
                    this.tboxTargetFile.Text = (!string.IsNullOrEmpty(m_DataMatchingInfo.PathMaster3) ? m_DataMatchingInfo.PathMaster3_Absolute : "");
                    break;
                case CDataMatchingInfo.EMasterFileKind.MASTER4:     // マスターファイル４
                    this.tboxTargetFile.Text = (!string.IsNullOrEmpty(m_DataMatchingInfo.PathMaster4) ? m_DataMatchingInfo.PathMaster4_Absolute : "");
                    break;
                case CDataMatchingInfo.EMasterFileKind.MASTER5:     // マスターファイル５
                    this.tboxTargetFile.Text = (!string.IsNullOrEmpty(m_DataMatchingInfo.PathMaster5) ? m_DataMatchingInfo.PathMaster5_Absolute : "");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// リストビューに項目情報を表示する
        /// </summary>
        /// <param name="objFile">ファイルオブジェクト</param>
        /// <param name="lvTarget">対象リストビュー</param>
        private void SetItemViewColumn(CFileForMatching objFile, ListView lvTarget)
        {
            // Rebuilds the rows inside BeginUpdate/EndUpdate. A null file leaves the list empty.
            lvTarget.BeginUpdate();
            lvTarget.Items.Clear();
            if (objFile != null)
            {
                int nItemNumber = 1; // 行位置のナンバーを項目番号に合わせるため、１から始める

                foreach (string ColumnName in objFile.ColumnNames)
                {
                    // The row index is the zero-based column index, and the shown number is that
                    // index plus one. The name is in sub-item 1, which SearchListView matches
                    // against.
                    string[] strItem = new string[] { nItemNumber.ToString(), ColumnName };

                    ListViewItem lvItem = new ListViewItem(strItem);

                    lvTarget.Items.Add(lvItem);
                    nItemNumber++;
                }
            }
            lvTarget.EndUpdate();
        }

        /// <summary>
        /// リストビュー検索
        /// </summary>
        /// <param name="lvTarget">対象リストビュー</param>
        /// <param name="strKeyword">検索キーワードのパラメータ</param>
        private void SearchListView(ListView lvTarget, string strKeyword)
        {
            // An empty keyword does nothing. The search runs forward from the row after the
            // current selection, or from row 0 when nothing is selected, and uses case-sensitive
            // IndexOf on the name column.
            if (!string.IsNullOrEmpty(strKeyword))
            {
                int nCurrentPosition = 0;
                if (lvTarget.SelectedItems != null && lvTarget.SelectedItems.Count > 0)
                {
                    nCurrentPosition = lvTarget.SelectedItems[0].Index+1;
                }
                for (int nIndex = nCurrentPosition; nIndex < lvTarget.Items.Count; nIndex++)
                {
                    // A match selects the row, which raises the selection handler and makes that
                    // column the working relation's key item.
                    if (lvTarget.Items[nIndex].SubItems[1].Text.IndexOf(strKeyword) >= 0)
                    {
                        lvTarget.Items[nIndex].Selected = true;
                        lvTarget.Items[nIndex].EnsureVisible();
                        break;
                    }
                    // The match test runs before this end check, so a match on the last row is
                    // still selected. For example, with 10 rows and index 4 selected, rows 5 to 9
                    // are tried and the message appears at 9.
                    if (lvTarget.Items.Count - 1 <= nIndex)
                    {
                        SCMessageBoxWrapper.ShowMsgBoxInformation("最後まで検索しました。", "検索");
                        // Selecting and then deselecting row 0 leaves no selection, so the next
                        // search starts from row 0. Through the selection handler, this also sets
                        // the working key item to -1.
                        lvTarget.Items[0].Selected = true;
                        lvTarget.Items[0].Selected = false;
                        break;
                    }
                }
            }
        }
        #endregion
    }

}
