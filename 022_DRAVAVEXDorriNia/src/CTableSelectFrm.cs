/*
 * Lets the user choose the tables to extract: a tree of schemas on the left, a button panel of
 * table, view or synonym names in the middle, and a checkable tree of the chosen tables on the
 * right. Picking a type node reads that schema's names through the main form's schema manager and
 * fills the panel. Clicking buttons changes the panel's selection, which SetSelectStateOfTreeView
 * copies into two parallel per-schema, per-type name lists and into the right-hand tree. The
 * selection can be saved to and restored from a CSQLInformationMngr. Removals first warn about
 * tables that other settings use and then ask the main form to delete those settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    public partial class CTableSelectFrm : Form {
        #region 変数
        /// <summary>
        /// Intro text placed in lblContents by Initialize.
        /// </summary>
        private const string STR_FORM_CONTENTS = "抽出するテーブルをテーブル一覧から選択してください。\n複数のテーブルを選択した場合はStep2へ、1つの場合はStep3に進みます。";
        /// <summary>
        /// Header above the button panel; the arguments are the schema, the type label and the
        /// number of buttons shown.
        /// </summary>
        private const string STR_TABLEBUTTON_FORMAT = "選択スキーマ：{0}  データ形式：{1}  表示テーブル数：{2}";
        /// <summary>
        /// Title of the right-hand tree; filled with MAX_SELECT_TABLE_NUM, so it reads "(max30個)".
        /// </summary>
        private const string STR_SELECT_TREEVIEW_TITLE_FORMAT = "抽出対象テーブル(max{0}個)";
        /// <summary>
        /// Placeholder used for schema and type in the header before any type node is picked.
        /// </summary>
        private const string STR_NOT_TABLE_BUTTON_NAME = "(なし)";
        /// <summary>
        /// Start of the confirmation text; SelectTableWarning appends one "schema：names" line per
        /// schema.
        /// </summary>
        private const string STR_USED_OTHER_FORM = "次のテーブルは他の設定でも使用されています。\n選択解除を行なうと、関連するすべての設定がクリアされます。\n\n（Step4：データ選択条件にて削除対象のテーブルから使用している条件式定義は削除されませんのでご注意下さい。）\n\nよろしいですか？\n";
        private const string STR_USED_ALIAS_TABLE = "チェックしたテーブル{0}よりあとから、同じテーブルを別名で追加しています。";
        /// <summary>
        /// Upper limit on tables across all schemas together; it feeds the panel's SelectMaxNum,
        /// the tree title and the over-limit warning.
        /// </summary>
        private const int MAX_SELECT_TABLE_NUM = 30;

        /// <summary>
        /// Labels of the three child nodes each schema node gets. Node handlers compare against
        /// this text to tell a type node from a schema node.
        /// </summary>
        private const string STR_TABLE = "テーブル";
        private const string STR_VIEW = "ビュー";
        private const string STR_SYNONYM = "シノニム";

        /// <summary>
        /// Positions of the type nodes under a schema node, matching the order SetTableListTreeView
        /// adds them in.
        /// </summary>
        private const int TABLE_NODE_NO = 0;
        private const int VIEW_NODE_NO = 1;
        private const int SYNONYMN_NODE_NO = 2;

        /// <summary>
        /// Text of the column-list menu item and title of the window that shows the columns.
        /// </summary>
        private const string STR_SHOW_COLUMN_NAME = "カラム一覧";

        /// <summary>
        /// Schema of the names now in the button panel; set by ShowBtnPanel and restored by
        /// SetTableSelectInfo. Many handlers do nothing while it is null.
        /// </summary>
        private string m_SelectedSchemaName;
        /// <summary>
        /// Type label (table, view or synonym) of the names now in the panel; stays null until a
        /// type node is picked.
        /// </summary>
        private string m_SelectedTableType;

        /// <summary>
        /// Schema → type label → real table names of the selected buttons, in panel selection
        /// order. A table selected again under an alias shows up once per selection.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> m_SelectedTableList = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Schema → type label → sort order last chosen for that panel, so each schema and type
        /// remembers its own order.
        /// </summary>
        private Dictionary<string, Dictionary<string, CButtonPanel.EButtonOrder>> m_ButtonOrderList = new Dictionary<string, Dictionary<string, CButtonPanel.EButtonOrder>>();
        /// <summary>
        /// Runs parallel to m_SelectedTableList: same keys and same positions, but holds the names
        /// shown in the tree. An alias selection carries a numeric suffix there (for example
        /// "EMP1").
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> m_SelectedTreeViewList = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// Host form. It supplies the schema manager and the calls that look up and delete
        /// dependent settings.
        /// </summary>
        private CMainFrm m_cMainFrm;
        /// <summary>
        /// Set to true when the selected tables change. This form never sets it back to false.
        /// </summary>
        public bool UpdateExtract { get; set; }
        /// <summary>
        /// Cursor position in panel client coordinates, stored when the context menu opens. The
        /// column-list item uses it to find the button that was right-clicked.
        /// </summary>
        private Point m_ContextMenuPoint;
        /// <summary>
        /// True only while Load runs; ReadTableNameOfDB then reads without a progress dialog.
        /// </summary>
        private bool m_fLoading;
        /// <summary>
        /// Button under the last non-left mouse press on the panel; the alias menu item works on
        /// it.
        /// </summary>
        private CDBAButton cDBAButtonAliasName;
        #endregion

        //コンストラクタ
        public CTableSelectFrm(CMainFrm cMainFrm) {
            // Designer controls must exist before Initialize changes them; Load later needs
            // m_cMainFrm.
            InitializeComponent();
            this.m_cMainFrm = cMainFrm;

            // Initialize does not touch the host form, so the order of these two lines does not
            // matter for it.
            Initialize();
        }

        #region 初期化／解放処理
        /// <summary>
        /// Makes the form a borderless child (TopLevel false) that scrolls. It disables the panel
        /// action buttons until a type node fills the panel and hooks the panel's mouse events.
        /// </summary>
        public void Initialize() {
            //フォーム初期化
            AutoScaleMode = AutoScaleMode.Dpi;
            // A form with TopLevel false can be placed inside another control, as a child page of
            // the host.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;
            // The removal button is turned on only by AfterCheck or SetSelectStateOfTreeView, when
            // some node in the right-hand tree is checked.
            btnSelectedTableDelete.Enabled = false;
            btnClear.Enabled = false;
            btnAllSelect.Enabled = false;
            btnOrder.Enabled = false;
            btnSearch.Enabled = false;

            // The three header panels and their labels take the shared colour scheme, not the
            // designer's sky blue.
            plSelectedTable.BackColor = plDBTable.BackColor
                = plTableButton.BackColor = SCDBAccessCommon.SubTitleBackColor;
            lblSelectedTable.ForeColor = lblDBTable.ForeColor
                = lblTableButton.ForeColor = SCDBAccessCommon.SubTitleForeColor;
            // Overwrites the designer text; further down the same item gets "カラム一覧参照..." again,
            // and that later text is the one left.
            tsmiConfirmColumn.Text = STR_SHOW_COLUMN_NAME;

            //ラベル改善（MAX数を表示）
            lblSelectedTable.Text = string.Format(STR_SELECT_TREEVIEW_TITLE_FORMAT, MAX_SELECT_TABLE_NUM);
            //パネルクリック時のイベント追加
            cbpTableList.SetButtonMouseDownEventHandler(new MouseEventHandler(ButtonPanel_MouseDown));
            // Entering the panel gives it focus; see cbpTableList_MouseEnter.
            cbpTableList.SetPanelMouseEnterEventHandler(new EventHandler(cbpTableList_MouseEnter));
            // Starting limit. SetButtonPanelSelectState recomputes it whenever a panel is shown or
            // the selection is reloaded.
            cbpTableList.SelectMaxNum = MAX_SELECT_TABLE_NUM;
            //説明ラベル
            lblContents.Text = STR_FORM_CONTENTS;
            // Shows "(なし)" for schema and type and a count of 0 until a type node is picked.
            lblTableButton.Text = string.Format(STR_TABLEBUTTON_FORMAT, STR_NOT_TABLE_BUTTON_NAME, STR_NOT_TABLE_BUTTON_NAME, 0);
            //並び方向の初期化
            this.cbButtonOrder.SelectedIndex = 0;
            // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which sets the panel
            // to horizontal layout.
            this.tsmiOrder.Text = "並べ替え";
            this.tsmiConfirmColumn.Text = "カラム一覧参照...";
            this.tsmiAliasName.Text = "このテーブルを別名で追加する";
        }

        /// <summary>
        /// With m_fLoading set, names are read without a progress dialog. The handler then opens
        /// the schema of the connection's owner and selects its table node, so the panel starts
        /// filled.
        /// </summary>
        private void CTableSelectFrm_Load(object sender, EventArgs e) {
            // Must be set before any node is selected below, because the selection runs
            // ReadTableNameOfDB through AfterSelect.
            m_fLoading = true;
            //テーブル名一覧を所得して
            //テーブルNode作成
            SetTableListTreeView();

            //対象スキーマにあるテーブルを選択する
            TreeNode n = SCDBAccessCommon.OpenSchemaNodeOfTargetName(tvDBTable, m_cMainFrm.SchemaMngr.GetConnectInfo().OwnerName);
            // A null node means the owner's schema is not in the tree; the first schema is then
            // only expanded and nothing is selected.
            if (n != null) {
                try {
                    // Setting SelectedNode raises AfterSelect, which reads the table names and
                    // fills the panel. Any exception from that is ignored here.
                    foreach (TreeNode c in n.Nodes) {
                        if (c.Text == STR_TABLE) {
                            tvDBTable.SelectedNode = c;
                        }
                    }
                }
                catch {
                }
            }
            else if (0 < tvDBTable.Nodes.Count) {
                //↑ノードを開く処理を実現するため
                tvDBTable.Nodes[0].Expand();
            }
            // From here on, reading names for a newly picked schema shows a progress dialog.
            m_fLoading = false;
        }

        /// <summary>
        /// Empties the nested lists and dictionaries, empties the button panel and detaches its
        /// menu, and drops the host reference. It then disposes both tree views, so the form is not
        /// usable afterwards.
        /// </summary>
        public void Release() {
            //m_SelectedTableList解放処理
            foreach (string SchemaName in m_SelectedTableList.Keys) {
                foreach (string TableType in m_SelectedTableList[SchemaName].Keys) {
                    m_SelectedTableList[SchemaName][TableType].Clear();
                }
                m_SelectedTableList[SchemaName].Clear();
            }
            m_SelectedTableList.Clear();

            //m_SelectedTreeViewList解放
            foreach (string SchemaName in m_SelectedTreeViewList.Keys) {
                foreach (string TableType in m_SelectedTreeViewList[SchemaName].Keys) {
                    m_SelectedTreeViewList[SchemaName][TableType].Clear();
                }
                m_SelectedTreeViewList[SchemaName].Clear();
            }
            m_SelectedTreeViewList.Clear();

            //コントロール破棄
            if (null != cbpTableList) {
                // The panel is set to null after Dump, so it is released only once; later calls on
                // the panel would find null.
                cbpTableList.Dump();
                cbpTableList.ContextMenuStrip = null;
                cbpTableList = null;
            }
            m_cMainFrm = null;
            tvDBTable.Dispose();
            tvSelectedTable.Dispose();
        }
        #endregion /初期化／解放処理

        #region 情報処理
        /// <summary>
        /// Gives direct access to the right-hand tree: schema nodes, each with one child per
        /// selected table or alias.
        /// </summary>
        public TreeView SelectedTable { get { return tvSelectedTable; } }

        /// <summary>
        /// Counts only the table nodes, one level below the schemas. For example, schema A with 2
        /// tables and schema B with 3 give 5.
        /// </summary>
        public int SelectedTableCount {
            get {
                int node_count = 0;
                foreach (TreeNode n in tvSelectedTable.Nodes) {
                    node_count += n.Nodes.Count;
                }

                return node_count;
            }
        }
        #endregion /情報処理

        #region 変更系処理

        /// <summary>
        /// Adds the names as children of the schema's node. When the schema has no node yet, one is
        /// inserted so the schema nodes stay in string.Compare order. New children always go at the
        /// end, not sorted.
        /// </summary>
        private void AddSelectedTableTreeView(string SchemaName, List<string> AddTableNameList) {
            bool find = false;
            // Placeholder only; it is replaced by the found node or by the inserted one.
            TreeNode find_node = new TreeNode();

            foreach (TreeNode node in tvSelectedTable.Nodes) {
                if (node.Text == SchemaName) {
                    find = true;
                    find_node = node;
                    break;
                }
            }
            // Finds the first node that sorts after SchemaName. Example: with nodes "A" and "C",
            // adding "B" stops at 1, because Compare("C","B") > 0, so "B" goes between them. When
            // nothing sorts after it, the index equals the count and the node is appended.
            if (!find) {
                int insert_index = 0;
                for (; insert_index < tvSelectedTable.Nodes.Count; ++insert_index) {
                    if (0 < string.Compare(tvSelectedTable.Nodes[insert_index].Text, SchemaName)) {
                        break;
                    }
                }

                find_node = tvSelectedTable.Nodes.Insert(insert_index, SchemaName);
            }
            // Names are added as given; names already under the schema are not checked for.
            foreach (string AddTableName in AddTableNameList) {
                find_node.Nodes.Add(AddTableName);
            }
            find_node.Expand();
        }

        /// <summary>
        /// Removes the children whose text is one of the given names from the schema's node. A
        /// schema node left with no children is removed as well.
        /// </summary>
        private void DeleteSelectedTableTreeView(string SchemaName, List<string> DeleteTableNameList) {
            foreach (TreeNode node in tvSelectedTable.Nodes) {
                if (null != node && node.Text == SchemaName) {
                    foreach (string DeleteTableName in DeleteTableNameList) {
                        foreach (TreeNode nestNode in node.Nodes) {
                            if (null != nestNode && nestNode.Text == DeleteTableName) {
                                node.Nodes.Remove(nestNode);
                            }
                        }
                    }
                    // An empty schema node would count as a schema with no tables, so it is
                    // dropped.
                    if (node.Nodes.Count == 0) {
                        tvSelectedTable.Nodes.Remove(node);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the left tree from the schema manager's list: one node per schema, each with
        /// child nodes for table, view and synonym. The tables themselves are not listed in the
        /// tree.
        /// </summary>
        private void SetTableListTreeView() {
            tvDBTable.Nodes.Clear();

            // The schema list comes from the host form's schema manager, so it follows its order.
            List<string> schemaList = m_cMainFrm.SchemaMngr.GetSchemaList();

            foreach (string SchemaName in schemaList) {

                //スキーマNodeを追加
                int intSchemaIndex = tvDBTable.Nodes.Count;
                tvDBTable.Nodes.Add(SchemaName);

                //テーブル・ビュー・シノニムを作成
                tvDBTable.Nodes[intSchemaIndex].Nodes.Add(STR_TABLE);
                tvDBTable.Nodes[intSchemaIndex].Nodes.Add(STR_VIEW);
                tvDBTable.Nodes[intSchemaIndex].Nodes.Add(STR_SYNONYM);
            }
        }

        /// <summary>
        /// Reads the names of a schema's tables from the database only the first time, as the
        /// manager's read flag tells. The left tree is disabled during the read, and any error goes
        /// to the caller.
        /// </summary>
        private void ReadTableNameOfDB(string SchemaName) {
            //指定スキーマのテーブル情報読み込みフラグをチェック
            if (!m_cMainFrm.SchemaMngr.IsReadTableName(SchemaName)) {
                //----------------------
                // テーブル情報取得
                //----------------------
                try {
                    // Stops further node clicks while the read is running.
                    tvDBTable.Enabled = false;

                    // During Load the read runs without a dialog; otherwise a marquee progress
                    // dialog stays shown for the whole read, because the read runs inside the
                    // using block.
                    if (false == m_fLoading) {
                        using (CProgressDialog cProgress = new CProgressDialog()) {
                            cProgress.Style = ProgressBarStyle.Marquee;
                            cProgress.ProcessContents = string.Format("{0}のテーブル情報を取得中です。", SchemaName);
                            cProgress.CancelButtonVisible = false;
                            // Under the task-schedule action mode the dialog is kept hidden.
                            cProgress.Visible = (CDBAException.EActionMode.TASK_SCHEDULE == CDBAException.ActionMode) ? false : true;
                            cProgress.Show();
                            m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
                        }
                    }
                    else {
                        m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
                    }
                }
                catch {
                    // Any error goes to the caller unchanged; tvTableSelect_AfterSelect shows it
                    // as a message.
                    throw;
                }
                finally {
                    // Processes pending window messages before the tree is enabled again.
                    Application.DoEvents();
                    tvDBTable.Enabled = true;
                }
            }
        }

        //パネルにマウスカーソルが入った時にパネルへフォーカスを移動する
        private void cbpTableList_MouseEnter(object sender, EventArgs e) {
            // Makes the panel the active control as soon as the mouse enters it.
            this.ActiveControl = this.cbpTableList;
        }

        /// <summary>
        /// A left click on a button toggles its selection and updates the right-hand tree.
        /// Deselecting a button that is already selected first asks to confirm the removal of every
        /// alias of that table. Any other mouse button only remembers the button for the alias menu
        /// item.
        /// </summary>
        private void ButtonPanel_MouseDown(object sender, MouseEventArgs e) {
            //ボタンの左クリック時は選択、
            //ボタンの右クリック時は別名を入力可能と処理を分岐
            if (MouseButtons.Left == e.Button) {
                // The panel routes its buttons' MouseDown here, so sender is the button that was
                // clicked.
                CDBAButton btnSelectButton = sender as CDBAButton;
                if (null != btnSelectButton) {
                    //拡大縮小カーソル時はテーブル選択されたとみなさない
                    if (btnSelectButton.Cursor == System.Windows.Forms.Cursors.SizeNS
                        || btnSelectButton.Cursor == System.Windows.Forms.Cursors.SizeWE) {
                        // The resize cursors mean the user is dragging the button's edge to resize
                        // it, so the click does not select.
                        return;
                    }
                    // No panel has been filled from a type node yet, so there are no lists to
                    // update.
                    if (null == m_SelectedSchemaName || null == m_SelectedTableType) {
                        return;
                    }
                    try {
                        // The ID of the button under the cursor decides whether this click
                        // deselects.
                        int id=0;
                        Point PanelPoint = cbpTableList.PointToClient(Cursor.Position);
                        cbpTableList.GetPointButtonID(PanelPoint, ref id);

                        // Only a deselect needs the warning; a new selection goes straight to
                        // Button_MouseDown below.
                        if (cbpTableList.IsButtonSelected(id)) {
                            List<string> selectClearButtonNameList = new List<string>();
                            cbpTableList.GetCancelSelectButtonNameList(btnSelectButton, ref selectClearButtonNameList);

                            Dictionary<string, List<string>> SelectTableList;
                            // Fetches the real names and the shown names for the current schema
                            // and type. The two lists share positions.
                            m_SelectedTableList.TryGetValue(m_SelectedSchemaName, out SelectTableList);
                            List<string> TableName;
                            SelectTableList.TryGetValue(m_SelectedTableType, out TableName);
                            Dictionary<string, List<string>> SelectTreeViewList = new Dictionary<string, List<string>>();
                            List<string> AliasName = new List<string>();
                            m_SelectedTreeViewList.TryGetValue(m_SelectedSchemaName, out SelectTreeViewList);
                            SelectTreeViewList.TryGetValue(m_SelectedTableType, out AliasName);

                            // The first entry of the panel's cancel list is the name of the
                            // clicked button.
                            string ClickButtonName = selectClearButtonNameList[0];

                            // The list is reused to hold the shown name of every selection of that
                            // table. Example: real names [EMP, DEPT, EMP] and shown [EMP, DEPT,
                            // EMP1] give [EMP, EMP1] for a click on EMP.
                            selectClearButtonNameList.Clear();
                            for (int index = 0; index < TableName.Count; index++) {
                                if (ClickButtonName == TableName[index]) {
                                    selectClearButtonNameList.Add(AliasName[index]);
                                }
                            }

                            Dictionary<string, List<string>> dicSelectClear = new Dictionary<string, List<string>>();
                            dicSelectClear.Add(m_SelectedSchemaName, selectClearButtonNameList);
                            // With Cancel the handler returns before the selection changes; the
                            // panel is still redrawn by the finally block.
                            if (SelectTableWarning(dicSelectClear)
                                != DialogResult.OK) {
                                return;
                            }
                            // Removes the dependent settings before the selection itself changes.
                            m_cMainFrm.DeleteSettingTable(dicSelectClear);
                        }

                        // Lets the panel apply the click itself, taking the modifier keys into
                        // account. SetSelectStateOfTreeView then reads the new selection.
                        cbpTableList.Button_MouseDown(sender, ModifierKeys);
                        //TreeView構造確認
                        SetSelectStateOfTreeView();
                        //検索結果クリア
                        cbpTableList.ClearSearchResult();
                    }
                    catch {
                    }
                    finally {
                        // Runs on every path, including the early return after a cancelled warning
                        // and swallowed exceptions.
                        cbpTableList.DrawButton();
                    }
                }
            }
            else {
                // Remembered for tsmiAliasName_Click. It is replaced on each such press and may be
                // null if the sender is not a CDBAButton.
                this.cDBAButtonAliasName = sender as CDBAButton;
            }
        }

        /// <summary>
        /// Asks the host which of the given names per schema other settings use. It returns OK
        /// without any dialog when none are used; otherwise it shows an OK/Cancel warning that
        /// lists them and returns the user's choice.
        /// </summary>
        private DialogResult SelectTableWarning(Dictionary<string, List<string>> SelectClearButtonNameList) {
            DialogResult returnResult = DialogResult.OK;

            List<string> DeleteUsedTableNameList = new List<string>();
            StringBuilder strMsg = new StringBuilder();
            foreach (string SchemaName in SelectClearButtonNameList.Keys) {
                // The list is reused per schema and filled by the host through ref.
                DeleteUsedTableNameList.Clear();
                m_cMainFrm.GetUsedTable(SchemaName, SelectClearButtonNameList[SchemaName], ref DeleteUsedTableNameList);
                if (0 < DeleteUsedTableNameList.Count) {
                    // Builds one line per schema. Example: schema S with used tables T1 and T2
                    // gives "S：T1,T2" followed by CRLF; the Remove drops the comma after the last
                    // name.
                    strMsg.AppendFormat("{0}：", SchemaName);
                    foreach (string args in DeleteUsedTableNameList) {
                        strMsg.Append(args);
                        strMsg.Append(",");
                    }
                    strMsg.Remove(strMsg.Length - 1, 1);
                    strMsg.Append("\r\n");
                }
            }

            // An empty builder means no schema had a used table, so the default OK is returned.
            if (0 < strMsg.Length) {
                strMsg.Insert(0, STR_USED_OTHER_FORM);
                CDBAException cException = new CDBAException(strMsg.ToString(), "データ抽出設定");
                cException.IconType = MessageBoxIcon.Warning;
                cException.ButtonType = MessageBoxButtons.OKCancel;
                returnResult = cException.OutPutMessage();
            }

            return returnResult;
        }

        /// <summary>
        /// Reacts only to the type nodes. Their parent is the schema, whose names are read if
        /// needed and then shown in the panel. Schema nodes are ignored.
        /// </summary>
        private void tvTableSelect_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                //Treeのチェックはされたままでよい
                if (STR_TABLE == e.Node.Text || STR_VIEW == e.Node.Text || STR_SYNONYM == e.Node.Text) {
                    // Must finish before ShowBtnPanel, which asks the manager for the names this
                    // reads.
                    ReadTableNameOfDB(e.Node.Parent.Text);
                    //スキーマ、テーブル・ビュー・シノニムを受けとってButtonPanelの表示テーブル更新を行なう
                    ShowBtnPanel(e.Node.Parent.Text, e.Node.Text);
                }
            }
            catch (Exception ex) {
                // The error is shown as a message and not passed on, so the tree stays usable.
                CDBAException cException = new CDBAException(ex.Message, "データ抽出設定");
                cException.Exception = ex;
                cException.OutPutMessage();
            }
        }

        //抽出対象プレビュー側でのクリック処理
        private void tvSelectedTable_AfterSelect(object sender, TreeViewEventArgs e) {
            //TreeView側のクリック処理はチェックボックスのオン・オフだけでいいので
            //TreeNodeを取り消し（こうしないとマウスホイールのクリック処理を無視できない）
            if(TreeViewAction.ByMouse != e.Action)
            {
                // A selection not made by the mouse is dropped at once and changes no check box.
                tvSelectedTable.SelectedNode = null;
                return;
            }
            //（こうしないとキーボードでの操作はチェック不可能なので）
            else
            {
                // A mouse selection toggles the node's check box, which raises AfterCheck.
                // Clearing the selection afterwards lets a later click on the same node select it
                // again and raise AfterSelect once more.
                e.Node.Checked = !e.Node.Checked;
                tvSelectedTable.SelectedNode = null;
            }
                
        }

        /// <summary>
        /// Keeps check states consistent and sets whether the removal button is enabled. A schema
        /// node passes its state to its tables, and a table's state is copied to the tree nodes of
        /// its alias selections.
        /// </summary>
        private void tvSelectedTable_AfterCheck(object sender, TreeViewEventArgs e) {

            bool boolEnablSelectedTableDelete;

            //親ノードのスキーマ名のチェックが変わったら子ノードのチェック状態も変える
            if (null == e.Node.Parent) {
                // Setting each child raises this handler again for that child, with the handler
                // still attached.
                foreach (TreeNode SchemaName in e.Node.Nodes) {
                    SchemaName.Checked = e.Node.Checked;
                }
            }

            //チェックボックスがオンになっているテーブルがあれば
            //選択解除ボタンをオンにする
            boolEnablSelectedTableDelete = false;
            // The flag is not reset per schema, so once a checked node is found it stays true for
            // the rest of the loop.
            foreach (TreeNode SchemaNode in tvSelectedTable.Nodes) {
                if (SchemaNode.Checked) {
                    boolEnablSelectedTableDelete = true;
                }
                else {
                    foreach (TreeNode TableName in SchemaNode.Nodes) {
                        if (TableName.Checked) {
                            boolEnablSelectedTableDelete = true;
                        }
                    }
                }

                // The alias passes run for each schema node, starting with the first one that has
                // a check.
                if(boolEnablSelectedTableDelete) {
                    foreach(string SchemaName in m_SelectedTableList.Keys){
                        foreach(string TableType in m_SelectedTableList[SchemaName].Keys){
                            // Finds the first position of the checked node's text among the real
                            // names of each schema and type.
                            for(int iList=0;iList<m_SelectedTableList[SchemaName][TableType].Count;++iList){
                                //テーブルリストの要素数（テーブル名）をチェック
                                if(e.Node.Text == m_SelectedTableList[SchemaName][TableType][iList]){
                                    // A later entry with the same real name means the table was
                                    // also selected under an alias.
                                    for (int jList = iList + 1; jList < m_SelectedTableList[SchemaName][TableType].Count; ++jList) {
                                        //テーブルリストにtableselect側のノード名がかぶっている場合(ビュー用)
                                        if (m_SelectedTableList[SchemaName][TableType][iList] == m_SelectedTableList[SchemaName][TableType][jList]) {
                                            //もう一つ多重ループ
                                            for (int iSelectList = iList + 1; iSelectList < m_SelectedTableList[SchemaName][TableType].Count; ++iSelectList) {
                                                for (int iTreeList = iList + 1; iTreeList < SchemaNode.Nodes.Count; ++iTreeList) {
                                                    
                                                    // Looks among this schema's child nodes, by
                                                    // position, for the node whose text is the shown
                                                    // name of a later selection of the same table and
                                                    // whose state differs.
                                                    if (e.Node.Text == m_SelectedTableList[SchemaName][TableType][iSelectList]
                                                        && m_SelectedTreeViewList[SchemaName][TableType][iSelectList]
                                                        == SchemaNode.Nodes[iTreeList].Text
                                                        && SchemaNode.Nodes[iTreeList].Checked != e.Node.Checked) {
                                                        // Detached while the alias node is set, so that
                                                        // change does not run this handler again; attached
                                                        // right after.
                                                        tvSelectedTable.AfterCheck -= new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedTable_AfterCheck);
                                                        SchemaNode.Nodes[iTreeList].Checked = e.Node.Checked;
                                                        tvSelectedTable.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedTable_AfterCheck);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Only the first match in each list is handled.
                                    break;
                                }
                            }
                        }
                    }
                    //別名で選択したノードのチェックが外れた場合かぶったものも外す
                    if (!e.Node.Checked) {
                        foreach (string SchemaName in m_SelectedTreeViewList.Keys) {
                            if (SchemaName != SchemaNode.Text) {
                                continue;
                            }
                            foreach (string TableType in m_SelectedTreeViewList[SchemaName].Keys) {
                                for (int i = 0; i < m_SelectedTreeViewList[SchemaName][TableType].Count; ++i) {
                                    if (e.Node.Text == m_SelectedTreeViewList[SchemaName][TableType][i]) {
                                        for (int j = 0; j < m_SelectedTableList[SchemaName][TableType].Count; ++j) {
                                            // Compares entry j with entry i: same real name, and
                                            // the schema's child at position j has the shown name
                                            // of entry i and is checked. Node i is then set to the
                                            // opposite of the event node's new state.
                                            if (i != j && m_SelectedTableList[SchemaName][TableType][i] == m_SelectedTableList[SchemaName][TableType][j]
                                                && m_SelectedTreeViewList[SchemaName][TableType][i] == SchemaNode.Nodes[j].Text
                                                && SchemaNode.Nodes[j].Checked) {
                                                SchemaNode.Nodes[i].Checked = !(e.Node.Checked);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Set once per event from the flag above.
            btnSelectedTableDelete.Enabled = boolEnablSelectedTableDelete;
        }

        /// <summary>
        /// Index 0 ("横並び") lays the buttons out horizontally; every other index lays them out
        /// vertically.
        /// </summary>
        private void cbButtonOrder_SelectedIndexChanged(object sender, EventArgs e) {
            if (0 == this.cbButtonOrder.SelectedIndex) {
                cbpTableList.ViewStyle = CButtonPosition.EViewStyle.POLY_HOR;
            }
            else {
                cbpTableList.ViewStyle = CButtonPosition.EViewStyle.POLY_VER;
            }
        }

        /// <summary>
        /// Removes every checked table from the selection. A checked schema node removes all of its
        /// tables. The user is warned first about tables that other settings use; on OK the
        /// settings, the dictionary entries and the tree nodes go.
        /// </summary>
        private void btnSelectedTableDelete_Click(object sender, EventArgs e) {
            Dictionary<string, List<string>> SelectClearButtonNameList = new Dictionary<string, List<string>>();
            //チェックボックスのつき方を調べて解除する配列を作成
            foreach (TreeNode SchemaNode in tvSelectedTable.Nodes) {
                List<string> DeleteNameList = new List<string>();

                // A checked schema node takes all of its children, whatever their own check boxes
                // show.
                if (SchemaNode.Checked) {
                    foreach (TreeNode TableName in SchemaNode.Nodes) {
                        DeleteNameList.Add(TableName.Text);
                    }
                }
                else {
                    foreach (TreeNode TableName in SchemaNode.Nodes) {
                        if (TableName.Checked) {
                            DeleteNameList.Add(TableName.Text);
                        }
                    }
                }

                // Schemas with nothing checked are left out, so an empty result means nothing was
                // checked.
                if (0 < DeleteNameList.Count) {
                    SelectClearButtonNameList.Add(SchemaNode.Text, DeleteNameList);
                }
            }

            // With nothing checked the warning returns OK without a dialog, and DeleteSettingTable
            // gets an empty dictionary.
            if (SelectTableWarning(SelectClearButtonNameList) == DialogResult.OK) {
                if (0 < SelectClearButtonNameList.Count) {
                    // Set only when something is actually removed.
                    UpdateExtract = true;
                }

                m_cMainFrm.DeleteSettingTable(SelectClearButtonNameList);

                //count数が変更になるので後ろからループをまわす

                for (int i = tvSelectedTable.Nodes.Count, j = 0; 0 < i - j; ++j) {
                    // Walks from the last schema node to the first, so removing a node does not
                    // move the ones still to visit. Example with 3 nodes: j = 0, 1, 2 visits 2, 1,
                    // 0, then 3 - 3 = 0 ends the loop.
                    TreeNode SchemaNode = tvSelectedTable.Nodes[i - j - 1];
                    if (SchemaNode.Checked) {
                        // A checked schema drops its whole entry from both dictionaries, for every
                        // type.
                        m_SelectedTableList.Remove(SchemaNode.Text);
                        m_SelectedTreeViewList.Remove(SchemaNode.Text);
                        SchemaNode.Remove();
                    }
                    else {
                        for (int ii = SchemaNode.Nodes.Count, ij = 0; 0 < ii - ij; ++ij) {
                            // Table nodes are also walked from the end for the same reason.
                            TreeNode TableName = SchemaNode.Nodes[ii - ij - 1];
                            if (TableName.Checked) {
                                // Walks the type lists from the end and removes the last entry
                                // whose shown name matches. The same position is removed from both
                                // lists so they stay parallel; only one entry per type is removed.
                                foreach (string TableType in m_SelectedTableList[SchemaNode.Text].Keys) {
                                    for (int k = m_SelectedTreeViewList[SchemaNode.Text][TableType].Count - 1; 0 <= k; --k) {
                                        if (m_SelectedTreeViewList[SchemaNode.Text][TableType][k] == TableName.Text) {
                                            m_SelectedTableList[SchemaNode.Text][TableType].RemoveAt(k);
                                            m_SelectedTreeViewList[SchemaNode.Text][TableType].RemoveAt(k);
                                            break;
                                        }
                                    }
                                }
                                // The node goes even when no entry matched in any type list.
                                TableName.Remove();
                            }
                        }
                        // A schema node whose last table was removed is dropped too.
                        if (0 == SchemaNode.Nodes.Count) {
                            SchemaNode.Remove();
                        }
                    }
                }

                // Re-applies the stored selection to the panel now shown, so removed tables there
                // lose their selected state and the limit is recomputed.
                SetButtonPanelSelectState();

                //選択解除ボタン無効
                btnSelectedTableDelete.Enabled = false;
                // Nothing selected anymore, so the host also clears its settings.
                if (0 == tvSelectedTable.Nodes.Count) {
                    m_cMainFrm.SettingClear();
                }
            }
        }

        /// <summary>
        /// Selects every button in the current panel, up to the panel's limit, then copies that
        /// into the dictionaries and the tree.
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e) {
            //キャンセルマークを消去
            cbpTableList.ClearSearchResult();

            cbpTableList.AllButtonSelect();

           //TreeView処理
            SetSelectStateOfTreeView();

        }
        /// <summary>
        /// Deselects every button in the current panel after warning about tables that other
        /// settings use. Cancel leaves the selection as it was.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            //選択解除
            //キャンセルマークを消去
            cbpTableList.ClearSearchResult();

            List<string> SelectedButtonNameList = new List<string>();
            string ButtonName;
            // Collects the real button names. A button selected under several aliases adds its
            // name once per selection.
            foreach (int ButtonID in cbpTableList.SelectButtonID) {
                if (cbpTableList.GetButtonName(ButtonID, out ButtonName)) {
                    SelectedButtonNameList.Add(ButtonName);
                }
            }

             //データベースに登録していた場合の警告処理
            Dictionary<string, List<string>> ClearTableName = new Dictionary<string, List<string>>();
            // The warning and the deletion apply only to the current schema.
            ClearTableName.Add(m_SelectedSchemaName, SelectedButtonNameList);

            if (SelectTableWarning(ClearTableName) == DialogResult.OK) {
                m_cMainFrm.DeleteSettingTable(ClearTableName);

                // Clearing the panel and then syncing removes the current type's nodes from the
                // tree.
                cbpTableList.AllButtonSelectCancel();

                //TreeView処理
                SetSelectStateOfTreeView();
            }
        }

        /// <summary>
        /// The button text shows the next direction: "&lt;&lt;" means the selected-table pane is
        /// collapsed and this click opens it.
        /// </summary>
        private void btnSelectedTable_Click(object sender, EventArgs e) {
            if (btnSelectedTable.Text == "<<") {
                scSelectTable.Panel2Collapsed = false;
                btnSelectedTable.Text = ">>";
            }
            else {
                scSelectTable.Panel2Collapsed = true;
                btnSelectedTable.Text = "<<";
            }
        }

        /// <summary>
        /// Collapses or expands the left schema tree while keeping the right-hand pane the same
        /// width.
        /// </summary>
        private void btnDBTable_Click(object sender, EventArgs e) {
            // Layout is suspended so the container's new width and the moved splitter are applied
            // together.
            scSelectTable.SuspendLayout();
            // Width of the right pane. Example: container 724 wide, splitter at 537, gives 187.
            // The splitter is set again so the pane is still 187 wide after the container grows or
            // shrinks.
            int nDis = scSelectTable.Width - scSelectTable.SplitterDistance;
            if (btnDBTable.Text == ">>") {
                scTreeView.Panel1Collapsed = false;
                btnDBTable.Text = "<<";
            }
            else {
                scTreeView.Panel1Collapsed = true;
                btnDBTable.Text = ">>";
            }
            scSelectTable.SplitterDistance = scSelectTable.Width - nDis;
            scSelectTable.ResumeLayout();
        }

        private void plDBTable_Resize(object sender, EventArgs e) {
            // The header labels are AutoSize, so each is re-centred in its panel after a resize.
            this.lblDBTable.Location = SCDBAccessCommon.GetCenterPosition(this.plDBTable.Size, this.lblDBTable.Size);
        }

        private void plSelectedTable_Resize(object sender, EventArgs e) {
            this.lblSelectedTable.Location = SCDBAccessCommon.GetCenterPosition(this.plSelectedTable.Size, this.lblSelectedTable.Size);
        }

        private void plTableButton_Resize(object sender, EventArgs e) {
            this.lblTableButton.Location = SCDBAccessCommon.GetCenterPosition(this.plTableButton.Size, this.lblTableButton.Size);
        }

        /// <summary>
        /// Lets the user pick a sort order in a dialog. On OK it is applied to the panel and stored
        /// for the current schema and type.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e) {
            using (CButtonOrderFrm cButton = new CButtonOrderFrm(cbpTableList.ButtonOrder)) {
                if (DialogResult.OK == cButton.ShowDialog()) {
                    //ボタンの表示順を決定する
                    cbpTableList.ButtonOrder = cButton.ButtonOrder;
                    SetButtonOrderInfo(cbpTableList.ButtonOrder);
                }
            }
        }

        /// <summary>
        /// Opens the shared search dialog; each search step calls ButtonSearch.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            //検索子フォームへ
            SCDBAccessCommon.ShowSearchDialog(this, new CReplaceDlg.Search(ButtonSearch));
        }
        #endregion /変更系処理

        #region 共通処理
        /**
        * @brief       ButonPanel内容を取得して表示を行う
        * @par           機能
        *                    受け取ったスキーマ、テーブル種類を元にMainFrmからButtonPanel内容の情報取得を行う
        *                    ButtonPanel表示内容メソッドを呼び出し実際に画面にパネルの表示をおこなう。
        *                    初期化処理、Selectで選択したパネルの表示をおこなう
        * @param[in]     SchemaName DB名
        * @param[in]     TableType テーブル種類
        */
        private void ShowBtnPanel(string SchemaName, string TableType) {
            // Filled by the schema manager; its values become the button names, in the
            // dictionary's enumeration order.
            Dictionary<string, string> TableName = new Dictionary<string, string>();
            List<string> TableNameList = new List<string>();
            // Set before the type is known. A type text that matches none of the three labels
            // leaves the previous type and an empty name list.
            m_SelectedSchemaName = SchemaName;
            if (STR_TABLE == TableType) {
                m_cMainFrm.SchemaMngr.GetTableNameListOfTableType(SchemaName, TableName);
                m_SelectedTableType = STR_TABLE;
            }
            else if (STR_VIEW == TableType) {
                m_cMainFrm.SchemaMngr.GetTableNameListOfViewType(SchemaName, TableName);
                m_SelectedTableType = STR_VIEW;
            }
            else if (STR_SYNONYM == TableType) {
                m_cMainFrm.SchemaMngr.GetTableNameListOfSynonymType(SchemaName, TableName);
                m_SelectedTableType = STR_SYNONYM;
            }

            foreach (string args in TableName.Values) {
                TableNameList.Add(args);
            }
            // Replaces the panel's buttons. The stored selection is applied afterwards by
            // SetButtonPanelSelectState.
            cbpTableList.SetButtonName(TableNameList);
            // The select-all, order and search buttons only make sense when at least one button is
            // shown.
            if (0 < TableNameList.Count) {
                btnAllSelect.Enabled = true;
                btnOrder.Enabled = true;
                btnSearch.Enabled = true;
            }
            else {
                btnAllSelect.Enabled = false;
                btnOrder.Enabled = false;
                btnSearch.Enabled = false;
            }

            //検索ウィンドウの初期化
            CSearchDlg.InitializeStartPos();
            // Re-selects the tables already chosen for this schema and type, and sets the limit.
            SetButtonPanelSelectState();
            // Order last chosen for this schema and type; the unsorted order when none was stored.
            cbpTableList.ButtonOrder = GetButtonOrderInfo();
            // Example: schema HR, type テーブル, 12 names gives "選択スキーマ：HR  データ形式：テーブル  表示テーブル数：12".
            // The label is then re-centred because its width changed.
            lblTableButton.Text = string.Format(STR_TABLEBUTTON_FORMAT, SchemaName, TableType, TableNameList.Count);
            lblTableButton.Location = SCDBAccessCommon.GetCenterPosition(this.plTableButton.Size, this.lblTableButton.Size);
        }
        /**
        * @brief       ButtonPanelとtreeViewのテーブルが一致しているか確認し
        *                  ButtonPanelの表示を制御する
        * @par           機能
        *                    対象スキーマ、テーブル種類を比較し、treeViewのテーブルに含まれていたらButtonPanelの
        *                    表示を選択中にする。
        *                    ButtonPanelが選択中のものを再描画を行う。
        *                    
        */
        private void SetButtonPanelSelectState() {
            // Needs a panel filled from a type node; before that it does nothing.
            if (null == m_SelectedSchemaName || null == m_SelectedTableType) {
                return;
            }
            Dictionary<string, List<string>> SelectTable;
            List<string> iniSelectedTableList;
            // The limit is raised by the stored count before the stored names are selected again;
            // the final limit is set further down.
            if (m_SelectedTableList.TryGetValue(m_SelectedSchemaName, out SelectTable)
                && SelectTable.TryGetValue(m_SelectedTableType, out iniSelectedTableList)) {
                cbpTableList.SelectMaxNum += iniSelectedTableList.Count;
            }
            //全選択解除
            cbpTableList.AllButtonSelectCancel();
            //選択可能な個数をリセット
            int btnCount = 0;
            Dictionary<string, List<string>> SelectTableList;
            List<string> SelectedTableList = new List<string>();
            // Selects the buttons by name, and counts the stored entries of this panel, aliases
            // included.
            if (m_SelectedTableList.TryGetValue(m_SelectedSchemaName, out SelectTableList) && SelectTableList.TryGetValue(m_SelectedTableType, out SelectedTableList)) {
                cbpTableList.SetSelectButtonName(SelectedTableList);
                btnCount = SelectedTableList.Count;
            }

            //選択可能な個数を算出
            int index = 0;
            // Counts every table node in the right-hand tree, across all schemas and types.
            foreach (TreeNode schemaNodeOfTreeView in tvSelectedTable.Nodes) {
                index += schemaNodeOfTreeView.Nodes.Count;
            }

            // Limit for this panel. Example: 30 overall, 12 tables in the tree, 4 of them from
            // this panel, gives 30 - 12 + 4 = 22 buttons that may be selected here.
            cbpTableList.SelectMaxNum = MAX_SELECT_TABLE_NUM - index + btnCount;

            // The clear button is enabled only when this panel has stored selections.
            if (0 < btnCount) {
                btnClear.Enabled = true;
            }
            else {
                btnClear.Enabled = false;
            }
        }
        /**
        * @brief       ButtonPanelとtreeViewのテーブルの選択状態を合わせる
        * @par           機能
        *                    ButtonPanelで選択中のボタンを元にTreeViewのTree構造の確認を行い、
        *                    新規Nodeの追加と不要Nodeの削除を行う
        */
        private void SetSelectStateOfTreeView() {
            // Reads the panel's selection and makes the dictionaries and the right-hand tree match
            // it. An ID met again in the selection becomes an alias with a number suffix.
            if (null == m_SelectedSchemaName || null == m_SelectedTableType) {
                return;
            }
            // Real names, parallel to the shown names in the list below.
            List<string> SelectedTableNameList = new List<string>(); //ビュー用
            List<string> SelectedTreeViewNameList = new List<string>();
            // The selection list may hold a button ID more than once when the same table is
            // selected again under an alias.
            for (int i = 0; i < cbpTableList.SelectButtonID.Count; ++i) {
                int nButtonID = cbpTableList.SelectButtonID[i];
                string ButtonName;
                if (cbpTableList.GetButtonName(nButtonID, out ButtonName)) {
                    SelectedTableNameList.Add(ButtonName);
                    int nCount = 0;
                    // Counts the earlier occurrences of this ID. Example: IDs [5, 7, 5] for EMP,
                    // DEPT, EMP give the shown names EMP, DEPT, EMP1.
                    for (int iCount = i - 1; 0 <= iCount; --iCount) {
                        if (nButtonID == cbpTableList.SelectButtonID[iCount]) {
                            ++nCount;
                        }
                    }

                    if(0 < nCount){
                        // Registers the alias under its occurrence number before the suffixed name
                        // is used in the tree.
                        m_cMainFrm.SchemaMngr.SetAliasNameList(m_SelectedSchemaName, ButtonName, nCount, ButtonName + nCount.ToString());
                        ButtonName = ButtonName + nCount.ToString();
                    }
                    SelectedTreeViewNameList.Add(ButtonName);
                }
            }

            List<string> RemoveList = new List<string>();
            List<string> AddList = new List<string>();
            Dictionary<string, List<string>> SchemaTableName = new Dictionary<string, List<string>>();
            List<string> TableNameList = new List<string>();

            //追加・削除の選別
            //ボタンパネルにあって、設定ファイルにない場合
            if ( m_SelectedTreeViewList.TryGetValue(m_SelectedSchemaName, out SchemaTableName)
                && SchemaTableName.TryGetValue(m_SelectedTableType, out TableNameList)) {

                // A stored shown name missing from the new selection goes to RemoveList.
                foreach (string TableName in TableNameList) {
                    bool boolDelete = false;

                    foreach (string Name in SelectedTreeViewNameList) {
                        if (Name == TableName) {
                            boolDelete = true;
                            break;
                        }
                    }
                    if (!boolDelete) {
                        RemoveList.Add(TableName);
                    }
                }

                // A new shown name missing from the stored list goes to AddList.
                foreach (string SelectedTableName in SelectedTreeViewNameList) {
                    bool boolAdd = false;

                    foreach (string TableName in TableNameList) {
                        if (SelectedTableName == TableName) {
                            boolAdd = true;
                            break;
                        }
                    }
                    if (!boolAdd) {
                        AddList.Add(SelectedTableName);
                    }
                }
            }
            else {
                // First selection for this schema and type: all of it is new. Empty lists are
                // created in both dictionaries so the assignments below have a slot.
                AddList = SelectedTreeViewNameList;

                //無い場合は新規に作成しておく
                if (m_SelectedTableList.TryGetValue(m_SelectedSchemaName, out SchemaTableName)) {
                    m_SelectedTableList[m_SelectedSchemaName].Add(m_SelectedTableType, new List<string>());
                    m_SelectedTreeViewList[m_SelectedSchemaName].Add(m_SelectedTableType, new List<string>());
                }
                else {
                    Dictionary<string, List<string>> TableNameN = new Dictionary<string, List<string>>();
                    TableNameN.Add(m_SelectedTableType, new List<string>());
                    m_SelectedTableList.Add(m_SelectedSchemaName, TableNameN);

                    Dictionary<string, List<string>> TableNameV = new Dictionary<string, List<string>>();
                    TableNameV.Add(m_SelectedTableType, new List<string>());
                    m_SelectedTreeViewList.Add(m_SelectedSchemaName, TableNameV);
                }
            }

            //TreeViewのスキーマ内に追加を行う
            AddSelectedTableTreeView(m_SelectedSchemaName, AddList);

            //ボタンパネル同士でスキーマが違うにもかかわらず名前が同じだった場合にそのスキーマにも影響がでるので修正
            DeleteSelectedTableTreeView(m_SelectedSchemaName, RemoveList);

            //DB用
            m_SelectedTableList[m_SelectedSchemaName][m_SelectedTableType] = SelectedTableNameList;
            m_SelectedTreeViewList[m_SelectedSchemaName][m_SelectedTableType] = SelectedTreeViewNameList;

            // Any added or removed name marks the extraction settings as changed.
            if (0 < RemoveList.Count || 0 < AddList.Count) {
                UpdateExtract = true;
            }

            //選択解除ボタンの活性化／非活性化
            if (0 < SelectedTableNameList.Count) {
                btnClear.Enabled = true;
            }
            else {
                btnClear.Enabled = false;
            }

            //選択解除ボタンの活性化／非活性化
            bool boolDeleteButtonEnable = false;
            // The removal button stays enabled only while some schema or table node in the tree is
            // checked.
            foreach (TreeNode SchemaNode in tvSelectedTable.Nodes) {
                if (SchemaNode.Checked) {
                    boolDeleteButtonEnable = true;
                    break;
                }
                else {
                    foreach (TreeNode TableName in SchemaNode.Nodes) {
                        if (TableName.Checked) {
                            boolDeleteButtonEnable = true;
                            break;
                        }
                    }
                }
                if (boolDeleteButtonEnable) {
                    break;
                }
            }
            btnSelectedTableDelete.Enabled = boolDeleteButtonEnable;

            // An empty tree means no table is selected anywhere, so the host clears its settings.
            if (0 == tvSelectedTable.Nodes.Count) {
                m_cMainFrm.SettingClear();
            }

            // Warns when the panel reports that its selection limit has been reached.
            if (cbpTableList.IsSelectMax) {
                CDBAException cException
                    = new CDBAException(string.Format("選択可能なテーブル数の上限({0}個)を超えています。", MAX_SELECT_TABLE_NUM),
                                        "データ抽出設定");
                cException.IconType = MessageBoxIcon.Warning;
                cException.OutPutMessage();
            }
        }

        /// <summary>
        /// DB情報を取得
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        private void ReadColumnNameOfDB(string SchemaName, string TableName) {
            //指定スキーマのテーブル情報読み込みフラグをチェック
            if (!m_cMainFrm.SchemaMngr.IsExistColumnName(SchemaName, TableName)) {
                //----------------------
                // カラム名取得
                //----------------------
                try {
                    // Unlike ReadTableNameOfDB, this read always goes through a progress dialog,
                    // which stays hidden under the task-schedule action mode.
                    using (CProgressDialog cProgress = new CProgressDialog()) {
                        cProgress.Style = ProgressBarStyle.Marquee;
                        cProgress.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。",SchemaName,TableName);
                        cProgress.CancelButtonVisible = false;
                        cProgress.Visible = (CDBAException.EActionMode.TASK_SCHEDULE == CDBAException.ActionMode) ? false : true;
                        cProgress.Show();
                        m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
                    }
                }
                catch{
                    // Errors reach tsmiConfirmColumn_Click, which shows them.
                    throw;
                }
                finally {
                    // Pending window messages are processed after the read, whether it succeeded
                    // or not.
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// ボタンの並び順情報を返す
        /// </summary>
        /// <returns></returns>
        private CButtonPanel.EButtonOrder GetButtonOrderInfo() {
            // Returns the stored order for the current schema and type, or the unsorted
            // BUTTON_ORDER when either key is missing.
            Dictionary<string, CButtonPanel.EButtonOrder> SchemaTableType = new Dictionary<string, CButtonPanel.EButtonOrder>();
            CButtonPanel.EButtonOrder Order = CButtonPanel.EButtonOrder.BUTTON_ORDER;

            if (!m_ButtonOrderList.TryGetValue(m_SelectedSchemaName, out SchemaTableType)
                || !SchemaTableType.TryGetValue(m_SelectedTableType, out Order)) {
                // Also resets the value that TryGetValue left behind after a failed lookup.
                Order = CButtonPanel.EButtonOrder.BUTTON_ORDER;
            }
            return Order;
        }
        /// <summary>
        /// ボタンの並び順情報を登録する
        /// </summary>
        /// <param name="eButtonOrder"></param>
        private void SetButtonOrderInfo(CButtonPanel.EButtonOrder eButtonOrder) {
            // Creates the schema entry on first use, then adds or overwrites the order for the
            // current type.
            if (!m_ButtonOrderList.ContainsKey(m_SelectedSchemaName)) {
                Dictionary<string, CButtonPanel.EButtonOrder> OrderType = new Dictionary<string, CButtonPanel.EButtonOrder>();
                m_ButtonOrderList.Add(m_SelectedSchemaName, OrderType);
            }
            if (!m_ButtonOrderList[m_SelectedSchemaName].ContainsKey(m_SelectedTableType)) {
                m_ButtonOrderList[m_SelectedSchemaName].Add(m_SelectedTableType, eButtonOrder);
            }
            else {
                m_ButtonOrderList[m_SelectedSchemaName][m_SelectedTableType] = eButtonOrder;
            }
        }
        #endregion /共通処理

        #region ボタンコンテキスト用処理

        /// <summary>
        /// The three order items work as a radio group: the clicked item is checked, the other two
        /// are cleared, and the order is applied and stored for this panel.
        /// </summary>
        private void tsmiNonOrder_Click(object sender, EventArgs e) {
            this.tsmiNonOrder.Checked = true;
            this.tsmiAscending.Checked = false;
            this.tsmiDescending.Checked = false;
            cbpTableList.ButtonOrder = CButtonPanel.EButtonOrder.BUTTON_ORDER;
            SetButtonOrderInfo(CButtonPanel.EButtonOrder.BUTTON_ORDER);
        }

        private void tsmiAscending_Click(object sender, EventArgs e) {
            this.tsmiNonOrder.Checked = false;
            this.tsmiAscending.Checked = true;
            this.tsmiDescending.Checked = false;
            cbpTableList.ButtonOrder = CButtonPanel.EButtonOrder.ASCEND_ORDER;
            SetButtonOrderInfo(CButtonPanel.EButtonOrder.ASCEND_ORDER);
        }

        private void tsmiDescending_Click(object sender, EventArgs e) {
            this.tsmiNonOrder.Checked = false;
            this.tsmiAscending.Checked = false;
            this.tsmiDescending.Checked = true;
            cbpTableList.ButtonOrder = CButtonPanel.EButtonOrder.DESCEND_ORDER;
            SetButtonOrderInfo(CButtonPanel.EButtonOrder.DESCEND_ORDER);
        }

        /// <summary>
        /// Shows the column names of the table whose button was under the cursor when the menu
        /// opened, in a one-column table window.
        /// </summary>
        private void tsmiConfirmColumn_Click(object sender, EventArgs e) {
            try {
                // Uses the point stored in cmsButtonPanel_Opening, not the current cursor
                // position.
                string ButtonName = cbpTableList.GetPointButtonName(m_ContextMenuPoint);
                string DBTableName;
                // The button name is mapped to the database table name, which the column lookup
                // needs.
                m_cMainFrm.SchemaMngr.GetDBTableName(m_SelectedSchemaName, ButtonName, out DBTableName);
                // Table names are read first if they are not loaded, then the columns of that
                // table.
                ReadTableNameOfDB(m_SelectedSchemaName);
                ReadColumnNameOfDB(m_SelectedSchemaName, DBTableName);
                Dictionary<string, string> d;
                if (m_cMainFrm.SchemaMngr.GetColumnNameList(m_SelectedSchemaName, DBTableName, out d)) {
                    // One column named after the button, with one row per column name (the
                    // dictionary's keys).
                    DataTable dt =new DataTable();
                    dt.Columns.Add(ButtonName);

                    DataRow row;
                    foreach (string columnName in d.Keys) {
                        row = dt.NewRow();
                        row[ButtonName] = columnName;
                        dt.Rows.Add(row);
                    }
                    using (CShowTableDataFrm frm = new CShowTableDataFrm(dt)) {
                        frm.Text = STR_SHOW_COLUMN_NAME;
                        frm.ShowDialog();
                        // Called after the modal dialog closes and before the using block disposes
                        // the window.
                        frm.Relase();
                    }
                }
            }
            catch (Exception ex) {
                // Errors are shown as a message and not passed on.
                CDBAException cException = new CDBAException(ex.Message, "データ抽出設定");
                cException.Exception = ex;
                cException.OutPutMessage();
            }
        }

        /// <summary>
        /// Prepares the panel's context menu. It stores the click point, enables the order and
        /// column items to match the panel, checks the current order, and decides whether the alias
        /// item is shown and enabled.
        /// </summary>
        private void cmsButtonPanel_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

            m_ContextMenuPoint = this.cbpTableList.PointToClient(Cursor.Position);

            //ボタンが有効になっていないときは通知しない
            tsmiConfirmColumn.Enabled = false;
            string ButtonName;
            // With no buttons the method returns here, so the alias item keeps whatever state it
            // had the last time.
            if (0 == this.cbpTableList.ButtonNum) {
                this.tsmiOrder.Enabled = false;
                return;
            }
            else {
                this.tsmiOrder.Enabled = true;
                this.tsmiNonOrder.Checked = false;
                this.tsmiAscending.Checked = false;
                this.tsmiDescending.Checked = false;
                // Shows which of the three orders the panel currently uses.
                switch (cbpTableList.ButtonOrder) {
                    case CButtonPanel.EButtonOrder.BUTTON_ORDER:
                        this.tsmiNonOrder.Checked = true;
                        break;
                    case CButtonPanel.EButtonOrder.ASCEND_ORDER:
                        this.tsmiAscending.Checked = true;
                        break;
                    case CButtonPanel.EButtonOrder.DESCEND_ORDER:
                        this.tsmiDescending.Checked = true;
                        break;
                }
                ButtonName = cbpTableList.GetPointButtonName(m_ContextMenuPoint);
                if(null != ButtonName){
                    tsmiConfirmColumn.Enabled=true;
                }
            }
            //クリックされたボタンを取得
            int id=0;
            // The button under the cursor decides whether the alias item is offered.
            Point PanelPoint = cbpTableList.PointToClient(System.Windows.Forms.Cursor.Position);
            cbpTableList.GetPointButtonID(PanelPoint, ref id);
            this.tsmiAliasName.Visible = false;
            this.tsmiAliasName.Text = "指定なし";
            //このテーブルを別名で追加するのディスプレイ
            if (cbpTableList.IsButtonSelected(id)) {

                this.tsmiAliasName.Visible = true;
                this.tsmiAliasName.Text = "このテーブルを別名で追加する";
            }
            this.tsmiAliasName.Enabled = true;
            int i = 0;
            Dictionary<string, List<string>> SelectTypeList;
            List<string> SelectNameList;
            // Checked only while the removal button is enabled. It looks for the clicked name in
            // this panel's stored real names.
            if (this.btnSelectedTableDelete.Enabled
                && m_SelectedTableList.TryGetValue(m_SelectedSchemaName, out SelectTypeList)
                && SelectTypeList.TryGetValue(m_SelectedTableType, out SelectNameList)) {
                //TreeViewの状態確認
                for (i = 0; i < SelectNameList.Count;i++) {
                    if (ButtonName == SelectNameList[i]){

                        foreach (TreeNode n in tvSelectedTable.Nodes) {
                            // The schema's child node at the same position as the stored name is
                            // checked, meaning it is about to be removed, so the alias item is
                            // disabled.
                            if (n.Text == m_SelectedSchemaName && n.Nodes[i].Checked) {
                                this.tsmiAliasName.Enabled = false;       
                                return;
                            }
                        }
                    }
                }
            }
        }

        #endregion /ボタンコンテキスト用処理

        #region ボタンからの一致検索
        /// <summary>
        /// Runs one search step for the shared search dialog. It maps the dialog's options onto the
        /// panel's search options and returns the index the panel found, or -1 after showing an
        /// end-of-search message.
        /// </summary>
        private int ButtonSearch(SCSearchCommon.SReplaceInfo sSearchInfo) {
            //キャンセルマークを消去
            cbpTableList.ClearSearchResult();
            //検索情報を変換
            CButtonPanel.SSearchInfo sInput;
            sInput.SearchWord = sSearchInfo.SearchWord;
            sInput.nStartPos = sSearchInfo.nStartPos;
            // Each option is copied one to one; any value other than the one tested maps to the
            // other choice.
            sInput.eUpperLowerCase = (sSearchInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.DISTINCT) ? CButtonPanel.EUpperLowerCase.DISTINCT : CButtonPanel.EUpperLowerCase.IGNORE;
            sInput.eMatch = (sSearchInfo.eMatch == SCSearchCommon.EMatch.PART) ? CButtonPanel.EMatch.PART : CButtonPanel.EMatch.All;
            sInput.eDirect = (sSearchInfo.eDirect == SCSearchCommon.EDirect.DOWN) ? CButtonPanel.EDirect.DOWN : CButtonPanel.EDirect.UP;
            int nextIndex = cbpTableList.SearchButton(sInput);
            // -1 from the panel means no further match in the chosen direction.
            if (-1 == nextIndex) {
                CDBAException cException = new CDBAException("最後まで検索しました。", "データ抽出設定");
                cException.IconType = MessageBoxIcon.Information;
                cException.OutPutMessage();
            }
            return nextIndex;
        }
        #endregion /ボタンからの一致検索

        #region 子フォーム共通処理
        /// <summary>
        /// Same dialog and callback as the search button, for calls from the host form.
        /// </summary>
        public void SearchTarget() {
            SCDBAccessCommon.ShowSearchDialog(this, new CReplaceDlg.Search(ButtonSearch));
        }

        /// <summary>
        /// Search makes sense only when the panel shows at least one button.
        /// </summary>
        public bool IsExistSearchTarget() {
            bool boolExistSearchKey = false;
            if (0 < cbpTableList.ButtonNum) {
                boolExistSearchKey = true;
            }
            return boolExistSearchKey;
        }

        /// <summary>
        /// No replace function on this page: nothing happens here, and IsExistReplaceTarget always
        /// returns false.
        /// </summary>
        public void ReplaceTarget() {
            //置換可能なボタンはないので処理無し
        }

        public bool IsExistReplaceTarget() {
            return false;
        }

        /// <summary>
        /// Writes the selection into the information manager: one entry per stored selection, in
        /// dictionary order. It also stores the current schema, type and button size.
        /// </summary>
        public void GetTableSelectInfo(CSQLInformationMngr cSQLInformationMngr) {
            cSQLInformationMngr.SelectedTableList.Clear();
            // A struct, so each Add stores a copy and the same local can be filled again for the
            // next entry.
            SCDBAccessCommon.SSelectTable sSelectTable;
            foreach (string SchemaName in m_SelectedTableList.Keys) {
                sSelectTable.SchemaName = SchemaName;
                foreach (string TableType in m_SelectedTableList[SchemaName].Keys) {
                    sSelectTable.TableType = TableType;
                    for (int i = 0; i < m_SelectedTableList[SchemaName][TableType].Count; ++i) {
                        sSelectTable.TableName = m_SelectedTableList[SchemaName][TableType][i];
                        // The alias is null when the shown name equals the real name. Example:
                        // real EMP shown as EMP1 stores alias EMP1; real DEPT shown as DEPT stores
                        // null.
                        sSelectTable.TableAliasName = m_SelectedTableList[SchemaName][TableType][i]
                                                    == m_SelectedTreeViewList[SchemaName][TableType][i]
                                                    ? null : m_SelectedTreeViewList[SchemaName][TableType][i];
                        cSQLInformationMngr.SelectedTableList.Add(sSelectTable);
                    }
                }
            }
            cSQLInformationMngr.SelectedSchema = m_SelectedSchemaName;
            cSQLInformationMngr.SelectedType = m_SelectedTableType;
            // Saved so SetTableSelectInfo can restore the button size.
            cSQLInformationMngr.ButtonHeight = cbpTableList.BtnSize.Height;
            cSQLInformationMngr.ButtonWidth = cbpTableList.BtnSize.Width;
        }

        /// <summary>
        /// Rebuilds the selection from saved entries: the real-name dictionary first, then the
        /// shown names and tree nodes. It then restores schema, type and button size and selects
        /// the saved type node, which fills the panel again.
        /// </summary>
        public void SetTableSelectInfo(CSQLInformationMngr cSQLInformationMngr) {
            // Both the dictionary and the right-hand tree are emptied first, so the saved entries
            // replace the current selection.
            m_SelectedTableList.Clear();
            tvSelectedTable.Nodes.Clear();
            foreach (SCDBAccessCommon.SSelectTable args in cSQLInformationMngr.SelectedTableList) {
                if (m_SelectedTableList.ContainsKey(args.SchemaName)) {
                    if (m_SelectedTableList[args.SchemaName].ContainsKey(args.TableType)) {
                        m_SelectedTableList[args.SchemaName][args.TableType].Add(args.TableName);
                    }
                    else {
                        List<string> lstr = new List<string>();
                        lstr.Add(args.TableName);
                        m_SelectedTableList[args.SchemaName].Add(args.TableType, lstr);
                    }
                }
                else {
                    List<string> str = new List<string>();
                    str.Add(args.TableName);
                    Dictionary<string, List<string>> table = new Dictionary<string, List<string>>();
                    table.Add(args.TableType, str);
                    m_SelectedTableList.Add(args.SchemaName, table);
                }
            }
            // Runs with the schema and type that were current before the restore.
            SetButtonPanelSelectState();

            TreeNode node = null;

            // Rebuilt from scratch, in the order of the saved list, so its positions line up with
            // the real-name lists built above.
            m_SelectedTreeViewList.Clear();
            
            for (int i = 0; i < cSQLInformationMngr.SelectedTableList.Count; ++i) {
                SCDBAccessCommon.SSelectTable args = cSQLInformationMngr.SelectedTableList[i];
                string ButtonName = args.TableName;

                if (m_SelectedTreeViewList.ContainsKey(args.SchemaName)) {
                    if (m_SelectedTreeViewList[args.SchemaName].ContainsKey(args.TableType)) {
                        //selectviewに同じボタンがあった時別名を付ける
                        int nCount = 0;
                        // Counts the earlier entries in the whole saved list that have the same
                        // schema, table type and table name.
                        for (int iCount = i - 1; 0 <= iCount; --iCount) {
                            // Counts the earlier saved entries with the same schema, type and
                            // table name.
                            if (args.SchemaName == cSQLInformationMngr.SelectedTableList[iCount].SchemaName
                                && args.TableType == cSQLInformationMngr.SelectedTableList[iCount].TableType
                                && args.TableName == cSQLInformationMngr.SelectedTableList[iCount].TableName) {
                                ++nCount;
                            }
                        }

                        if (0 < nCount) {
                            // The occurrence number is offset by 10000 before the alias is
                            // registered. The saved alias name becomes the shown name.
                            nCount=nCount+10000;
                            m_cMainFrm.SchemaMngr.SetAliasNameList(args.SchemaName, ButtonName, nCount, args.TableAliasName);
                            ButtonName = args.TableAliasName;
                        }
                        m_SelectedTreeViewList[args.SchemaName][args.TableType].Add(ButtonName);
                    }
                    else {
                        // The first entry of a new schema or type always shows its real name.
                        List<string> lstr = new List<string>();
                        lstr.Add(args.TableName);
                        m_SelectedTreeViewList[args.SchemaName].Add(args.TableType, lstr);
                    }
                }
                else {
                    List<string> str = new List<string>();
                    str.Add(args.TableName);
                    Dictionary<string, List<string>> table = new Dictionary<string, List<string>>();
                    table.Add(args.TableType, str);
                    m_SelectedTreeViewList.Add(args.SchemaName, table);
                }
                node = null;
                //tvSelectedTableのスキーマの名の下にtableを格納する処理
                foreach (TreeNode nod in tvSelectedTable.Nodes) {
                    if (args.SchemaName == nod.Text) {
                        node = nod;
                        break;
                    }

                }
                if (null == node) {
                    // Schema nodes are appended in the order they first appear, unlike the sorted
                    // insert in AddSelectedTableTreeView.
                    node = tvSelectedTable.Nodes.Add(args.SchemaName);
                }
                node.Nodes.Add(ButtonName);
                if (null != node) {
                    node.Expand();
                }
                

            }
            // Runs again after the tree is filled, so the limit takes the restored tables into
            // account.
            SetButtonPanelSelectState();

            // Restored after the two refreshes above. The panel itself is refilled when the type
            // node selected below raises AfterSelect.
            m_SelectedSchemaName = cSQLInformationMngr.SelectedSchema;
            m_SelectedTableType = cSQLInformationMngr.SelectedType;
            // A size is restored only when both stored values are positive.
            if (0 < cSQLInformationMngr.ButtonWidth && 0 < cSQLInformationMngr.ButtonHeight) {
                cbpTableList.BtnSize = new Size(cSQLInformationMngr.ButtonWidth, cSQLInformationMngr.ButtonHeight);
                
            }

            // Starts from a collapsed tree, then opens the node of each saved schema.
            tvDBTable.CollapseAll();
            if (0 >= m_SelectedTreeViewList.Count) {
                return;
            }

            foreach (string SchemaName in m_SelectedTreeViewList.Keys) {
                SCDBAccessCommon.OpenSchemaNodeOfTargetName(this.tvDBTable, SchemaName);
            }
            // The first key the dictionary enumerates decides which schema's type node is
            // selected.
            KeyValuePair<string, Dictionary<string, List<string>>> DicfirstSchemaTable = m_SelectedTreeViewList.First();
            //選択位置を先頭項目へ
            TreeNode Snode = SCDBAccessCommon.OpenSchemaNodeOfTargetName(tvDBTable, DicfirstSchemaTable.Key);
            if (null != Snode) {
                try {
                    foreach (TreeNode NODE in Snode.Nodes) {
                        if (NODE.Text == m_SelectedTableType) {
                            // Setting SelectedNode raises tvTableSelect_AfterSelect, which reads
                            // the names and shows the panel for the restored schema and type.
                            // Exceptions here are ignored.
                            tvDBTable.SelectedNode = NODE;
                            break;
                        }
                    }
                }
                catch {
                }
            }
        }
        #endregion /子フォーム共通処理

        private void tsmiAliasName_Click(object sender, EventArgs e)
        {
            // Works on the button remembered by the last non-left press; nothing happens when
            // there is none.
            if (null != this.cDBAButtonAliasName) {
                // Needs a filled panel, since SetSelectStateOfTreeView writes to the current
                // schema and type.
                if (null == m_SelectedSchemaName || null == m_SelectedTableType) {
                    return;
                }
                try {
                    // Adds the button to the selection once more. SetSelectStateOfTreeView then
                    // sees the repeated ID and creates the suffixed alias name.
                    cbpTableList.ButtonSelectForAilas(this.cDBAButtonAliasName.ButtonID);

                    //TreeView構造確認
                    SetSelectStateOfTreeView();
                }
                catch {
                }
                finally {
                    // Redrawn even when an exception was swallowed.
                    cbpTableList.DrawButton();
                }
            }
        }
    }
}
