/*
 * Lets the user build a list of column-to-column join conditions between two tables at a time, as
 * a borderless child form hosted inside another container. Checking a table node in tvFirstTable
 * or tvSecondTable fetches or creates its CButtonPanel of column buttons and shows it beside that
 * tree. m_FirstSchemaTableName and m_SecondSchemaTableName record which table each side shows, and
 * most handlers read them. Selecting one button on each side adds a row to cblvJoinList through
 * BindSetting and AddListViewItem. Rows that touch the same column share a colour kept in
 * m_ListViewItemColorMngr and borrowed from CColorMngr, and after each edit CheckJoinCondition
 * rebuilds the warning under the list. GetTableJoinInfo and SetTableJoinInfo copy the rows to and
 * from a CSQLInformationMngr.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DRAVAVEX.DorriNia {
    public partial class CTableJoinFrm : Form {
        /// <summary>
        /// Instruction text placed in lblContents by Initialize.
        /// </summary>
        private const string STR_FORM_CONTENTS = "抽出対象テーブルから1つずつテーブルを選択し、テーブルの結合関係を指定してください。\n"
            + "設定が完了したら、Step3に進みます。";
        /// <summary>
        /// Title of the join list panel; Initialize fills {0} with MAX_COMBINE_NUM, so the title
        /// shows a limit of 30.
        /// </summary>
        private const string STR_JOIN_PANEL_TITLE = "結合条件一覧(max{0}個)";

        /// <summary>
        /// Subitem indexes of a cblvJoinList row, in the same order as the designer columns: 0 is
        /// the row number, 1 to 3 are the first side's schema, table and column, 4 is the join type
        /// and 5 to 7 are the second side. m_JoinColWidth is indexed by the same numbers.
        /// </summary>
        private const int FIRST_SCHEMA_NO = 1;
        private const int FIRST_TABLE_NO = 2;
        private const int FIRST_COLUMN_NO = 3;
        /// <summary>
        /// The only column cblvJoinList_MouseUp opens the cbJoinCondition editor for; its text is
        /// parsed back into a join type by SCDBAccessCommon.GetBindConditionType.
        /// </summary>
        private const int COMBINE_NO = 4;
        private const int SECOND_SCHEMA_NO = 5;
        private const int SECOND_TABLE_NO = 6;
        /// <summary>
        /// 結合設定のカラム表示カラム
        /// </summary>
        private const int SECOND_COLUMN_NO = 7;

        /// <summary>
        /// Interval in milliseconds of the timer that scrolls the list while a row is dragged.
        /// </summary>
        private const int DRAG_SCROLL_TIME = 100;

        /// <summary>
        /// 結合条件の上限数
        /// </summary>
        private const int MAX_COMBINE_NUM = 30;
        /// <summary>
        /// Confirmation asked by btnAllDelete_Click; only OK clears the list.
        /// </summary>
        private const string STR_ALL_CLEAR = "結合条件をすべて削除してもよろしいですか？";
        /// <summary>
        /// Shown by BindSetting when IsSameTableOfPluralCombine finds that one of the chosen
        /// columns is already joined to the same other table.
        /// </summary>
        private const string STR_LIMIT_COMBINE_SAME_TABLE = "同じテーブルの組み合わせでは、「1対多」のカラム結合を設定することができません。";
        /// <summary>
        /// Yes/No question BindSetting asks when an identical join (in either direction) already
        /// exists; Yes replaces that row.
        /// </summary>
        private const string STR_SAME_ITEM_SELECT = "既に同じカラムで結合設定されています。\n上書きしますか？";
        private const string STR_OVERWRITE = "結合設定No{0}が選択されています。\n処理を選択して下さい。\n\n「OK」         :結合設定No{0}に上書きする。\n「キャンセル」 :処理を中止します。";
        private const string STR_ADDWRITE = "結合設定No{0}が選択されています。\n処理を選択して下さい。\n\n「はい」      :結合設定No{0}に上書きする。\n「いいえ」    :結合設定を追加する。\n「キャンセル」:処理を中止します。";
        /// <summary>
        /// Shown by btnDelete_Click when no row is selected.
        /// </summary>
        private const string STR_SELECT_DELETE_TARGET = "削除する対象を選択してください。";
        /// <summary>
        /// Prefix that EditCombineWarningLabelText puts in front of every warning text.
        /// </summary>
        private const string STR_WORNING = "警告：";
        /// <summary>
        /// Result of CheckJoinCondition. NONE covers both an empty list and a list with no problem
        /// found; the other values name the first check that failed.
        /// </summary>
        public enum EJoinState
        {
            NONE,
            CONTRADICTORY,  //矛盾
            DUPLICATE,      //重複
            DIVISION,       //分断
            RING,           //環
            NO_MATCH_ATTR,  //属性が一致していない
        }
        /// <summary>
        /// Warning texts shown for CONTRADICTORY, DUPLICATE, DIVISION, RING and NO_MATCH_ATTR, in
        /// that order of declaration.
        /// </summary>
        private const string STR_CONTRADICTORY_JOIN = "複数の結合条件(包含関係)が矛盾しているため、処理がエラーとなるか\nまたは、想定しない取得件数となる場合があります。";
        private const string STR_DUPLICATE_JOIN = "複数の結合条件(包含関係)が重複しているため、処理がエラーとなるか\nまたは、想定しない取得件数となる場合があります。";
        public const string STR_DIVISION_JOIN = "結合関係が一つなぎになっていません。\n想定しない取得件数となる場合があります。";
        public const string STR_RING_JOIN = "結合関係がループになっています。\n想定しない取得件数となる場合があります。";
        public const string STR_NO_MATCH_ATTR = "結合したカラムの属性が一致していないものがあります。\nDBMSによっては自動型変換出来ずにエラーとなる場合があります。";
        /// <summary>
        /// Label text used when the list is empty or CheckJoinCondition reports NONE.
        /// </summary>
        private const string STR_JOIN_CHECK_NO_PROBLEM = "";
        /// <summary>
        /// Owner form; gives access to SchemaMngr, ColumnButtonPanelList and DBAExtractInfo.
        /// Release sets it to null, so nothing that reaches the schema may run afterwards.
        /// </summary>
        private CMainFrm m_cMainFrm;
        /// <summary>
        /// テーブル更新有無
        /// </summary>
        public bool UpdateExtract { get; set; }
        /// <summary>
        /// Remembered width of each list column. Initialize fills it with the design widths; the
        /// show-schema and show-table handlers save a width before zeroing a column and restore it
        /// when the column is shown again.
        /// </summary>
        private List<int> m_JoinColWidth = new List<int>();
        /// <summary>
        /// 結合色管理クラス
        /// </summary>
        private CColorMngr m_cColorMngr = new CColorMngr();
        /// <summary>
        /// ListViewのItem管理
        /// </summary>
        private Dictionary<Color, List<ListViewItem>> m_ListViewItemColorMngr = new Dictionary<Color, List<ListViewItem>>();

        /// <summary>
        /// 移動コントローラ
        /// </summary>
        private CMovableController m_cMovableController = new CMovableController(CMovableController.EMoveDirection.NONE, CMovableController.ECursorChange.NONE);

        /// <summary>
        /// TreeViewに表示された1つ目のスキーマ名
        /// </summary>
        private SCDBAccessCommon.STableName m_FirstSchemaTableName;

        /// <summary>
        /// TreeViewに表示された2つ目のスキーマ名
        /// </summary>
        private SCDBAccessCommon.STableName m_SecondSchemaTableName;
        /// <summary>
        /// InitializeComponent has to run first because Initialize changes the controls it creates.
        /// </summary>
        public CTableJoinFrm(CMainFrm cMainFrm) {
            InitializeComponent();

            // Kept before Initialize so later handlers can reach the schema manager.
            this.m_cMainFrm = cMainFrm;

            Initialize();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Sets the context menu captions again at run time.
            tsmiOrder.Text = "並べ替え";
            tsmiShowData.Text = "データ参照...";
            tsmiShowIndexInfo.Text = "インデックス情報参照...";
            tsmiSearch.Text = "検索...";

            // TopLevel false lets the form be added as a control inside another container; without
            // it adding it to a parent control would fail.
            this.AutoScaleMode = AutoScaleMode.Dpi;
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;

            // The timer is started by cblvJoinList_DragOver and stopped when the drag ends, leaves
            // or drops.
            timer.Interval = DRAG_SCROLL_TIME;

            // Both title bars take the shared sub-title colours instead of the designer's sky
            // blue.
            plSelectedTable.BackColor = plJoinCondition.BackColor = SCDBAccessCommon.SubTitleBackColor;
            lblSelectedTable.ForeColor = plJoinCondition.ForeColor = SCDBAccessCommon.SubTitleForeColor;

            // Captures design widths before the check boxes are unchecked below; the
            // CheckedChanged handlers index m_JoinColWidth, so the list must already hold one
            // entry per column.
            for (int i = 0; i < cblvJoinList.Columns.Count; i++)
            {
                m_JoinColWidth.Add(cblvJoinList.Columns[i].Width);
            }

            // Both boxes are checked in the designer, so these assignments fire the CheckedChanged
            // handlers, which save the widths and set the schema and table columns to 0. The list
            // starts with only No, column and join type visible.
            cbShowSchema.Checked = false;
            cbShowTable.Checked = false;

            // The list is empty here, so this leaves the up, down, delete and delete-all buttons
            // disabled.
            AdjustButtonEnable();

            lblContents.Text = STR_FORM_CONTENTS;
            // With no rows this just clears the designer's placeholder text in lblJoinState.
            EditCombineWarningLabelText();
            // Example: with MAX_COMBINE_NUM at 30 the {0} in the title becomes 30.
            lblJoinCondition.Text = string.Format(STR_JOIN_PANEL_TITLE, MAX_COMBINE_NUM);

            // Overrides the designer's single selection; btnDelete_Click deletes every selected
            // row while the up and down buttons and the selection handler look only at the first
            // selected row.
            cblvJoinList.MultiSelect = true;

            // These four texts are what FixListViewComboBox writes into the join type column,
            // which CheckJoinCondition and GetTableJoinInfo turn back into a join type through
            // GetBindConditionType.
            cbJoinCondition.Items.Clear();
            cbJoinCondition.Items.Add("等結合");
            cbJoinCondition.Items.Add("左結合");
            cbJoinCondition.Items.Add("右結合");
            cbJoinCondition.Items.Add("完全結合");
            // The editor stays hidden behind the list until the user clicks a join type cell.
            cbJoinCondition.Visible = false;
            cbJoinCondition.SendToBack();

            //左右2等分で設定
            scButtonPanel.SplitterDistance = scButtonPanel.Width / 2;
            // Gives three fifths of each side to the tree view and the rest to the column buttons;
            // with a width of 253 the splitter goes to 151.
            scFirstTable.SplitterDistance = scFirstTable.Width * 3 / 5;
            scSecondTable.SplitterDistance = scSecondTable.Width * 3 / 5;

        }
        /// <summary>
        /// Repeats the half split once the form has its real size, since the width used in
        /// Initialize is the design width.
        /// </summary>
        private void CTableCombineFrm_Load(object sender, EventArgs e)
        {
            //左右2等分で設定
            scButtonPanel.SplitterDistance = scButtonPanel.Width / 2;
        }
        /// <summary>
        /// 解放処理
        /// </summary>
        public void Release()
        {
            // Unchecking the checked tables fires the BeforeCheck handlers, which call
            // DeleteTableName and take the button panels off the form. That needs m_cMainFrm, so
            // it must happen before the reference is cleared below.
            TreeViewCheckClear(tvFirstTable);
            TreeViewCheckClear(tvSecondTable);

            // Empties each colour group but keeps the colour keys in the dictionary.
            foreach (Color eChengeBackColor in m_ListViewItemColorMngr.Keys)
            {
                m_ListViewItemColorMngr[eChengeBackColor].Clear();
            }

            m_cMainFrm = null;

            m_JoinColWidth.Clear();

            m_cColorMngr = null;

            m_SelectComboBox = null;

            // The trees are disposed here, so the form cannot be used again after Release.
            tvFirstTable.Dispose();
            tvSecondTable.Dispose();

        }
        /// <summary>
        /// Builds a new button panel for a table. The column display names come from the values of
        /// GetColumnNameList, attributes and internal names from the values and keys of
        /// GetColumnAttrList; the three lists are paired by position. If a lookup fails the panel
        /// is returned with no buttons, and GetButtonPanel rebuilds a panel whose ButtonNum is 0 on
        /// a later call.
        /// </summary>
        private CButtonPanel CreateButtonPanel(string SchemaName, string TableName)
        {
            string sTableNameByDB = null;
            // The schema manager is queried by the database's table name, while TableName is only
            // used as the panel's caption.
            m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out sTableNameByDB);

            CButtonPanel cButtonPanel = new CButtonPanel();
            cButtonPanel.Width = SCDBAccessCommon.DEFAULT_BUTTON_PANEL_WIDTH;

            Dictionary<string, string> dicDBInisideColumnNameList;
            // Everything below depends on the column list; when it cannot be read neither buttons
            // nor disabled states are set.
            if (m_cMainFrm.SchemaMngr.GetColumnNameList(SchemaName, sTableNameByDB, out dicDBInisideColumnNameList))
            {
                List<string> ButtonNameList = new List<string>();
                // Order of the button names follows the dictionary's enumeration, which is the
                // order the attributes below are matched against.
                foreach (string InsideName in dicDBInisideColumnNameList.Values)
                {
                    ButtonNameList.Add(InsideName);
                }

                Dictionary<string, string> dicColumnInsideNameToAttrList;
                // Attributes become the tooltips and data types of the buttons; the key list gives
                // each button's internal column name.
                if (m_cMainFrm.SchemaMngr.GetColumnAttrList(SchemaName, sTableNameByDB, out dicColumnInsideNameToAttrList))
                {
                    List<string> ButtonAttributeList = new List<string>();
                    foreach (string Attribute in dicColumnInsideNameToAttrList.Values)
                    {
                        ButtonAttributeList.Add(Attribute);
                    }

                    List<string> InsideColumnName = new List<string>();
                    foreach (string sDBInsideColumnName in dicColumnInsideNameToAttrList.Keys)
                    {
                        InsideColumnName.Add(sDBInsideColumnName);
                    }

                    // Buttons are only created when there is at least one name and exactly one
                    // attribute per name, so mismatched lookups leave the panel empty.
                    if (ButtonNameList.Count > 0 && ButtonNameList.Count == ButtonAttributeList.Count)
                    {
                        cButtonPanel.SetButtonName(ButtonNameList, ButtonAttributeList, InsideColumnName);
                        cButtonPanel.CreatePanelName(TableName);
                    }
                }

                List<string> NonUsedColumnName;
                // Columns reported as not used are shown disabled, which also disables the data
                // view menu entry for them in ButtonPanelContextMenuOpening.
                if (m_cMainFrm.SchemaMngr.GetNonUsedColumnNameList(SchemaName, sTableNameByDB, out NonUsedColumnName))
                {
                    cButtonPanel.SetButtonEnable(NonUsedColumnName, false);
                }

            }

            return cButtonPanel;

        }
        /// <summary>
        /// スキーマ内のテーブル一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        private void ReadTableNameOfDB(string SchemaName)
        {
            // Loads the schema's table list only once; later calls see IsReadTableName true and
            // return at once. Both trees are disabled during the load so no check events run while
            // the database is queried.
            if (m_cMainFrm.SchemaMngr.IsReadTableName(SchemaName) == false)
            {
                try
                {
                    tvFirstTable.Enabled = false;
                    tvSecondTable.Enabled = false;

                    // The marquee progress dialog is disposed when the load ends, whether or not
                    // it throws.
                    using (CProgressDialog cProgressDialog = new CProgressDialog())
                    {
                        cProgressDialog.Style = ProgressBarStyle.Marquee;
                        cProgressDialog.ProcessContents = string.Format("{0}のテーブル情報を取得中です。", SchemaName);
                        cProgressDialog.CancelButtonVisible = false;
                        // In task-schedule mode the dialog is created but kept hidden.
                        cProgressDialog.Visible = (CDBAException.ActionMode != CDBAException.EActionMode.TASK_SCHEDULE);
                        cProgressDialog.Show();

                        m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
                    }
                }
                catch
                {
                    // The exception goes on to the caller after the finally block has re-enabled
                    // the trees; the tree BeforeCheck handlers catch it, cancel the check and show
                    // the message.
                    throw;
                }
                finally
                {
                    tvFirstTable.Enabled = true;
                    tvSecondTable.Enabled = true;
                    // Lets pending paint and input messages run so the trees redraw after the
                    // blocking load.
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// テーブル内のカラム一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名s</param>
        private void ReadColumnNameOfDB(string SchemaName, string TableName)
        {
            // Same pattern as ReadTableNameOfDB, but for one table's columns, skipped once
            // IsExistColumnName reports them loaded. The caller passes the database's table name.
            if (m_cMainFrm.SchemaMngr.IsExistColumnName(SchemaName, TableName) == false)
            {
                try
                {
                    tvFirstTable.Enabled = false;
                    tvSecondTable.Enabled = false;

                    using (CProgressDialog cProgressDialog = new CProgressDialog())
                    {
                        cProgressDialog.Style = ProgressBarStyle.Marquee;
                        cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", SchemaName, TableName);
                        cProgressDialog.CancelButtonVisible = false;
                        cProgressDialog.Visible = (CDBAException.ActionMode != CDBAException.EActionMode.TASK_SCHEDULE);
                        cProgressDialog.Show();

                        // Fills the schema manager's column cache that CreateButtonPanel then
                        // reads.
                        m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    tvFirstTable.Enabled = true;
                    tvSecondTable.Enabled = true;
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Returns the one panel instance used for a table across this form and any other form
        /// sharing m_cMainFrm.ColumnButtonPanelList. The table list and column list are loaded on
        /// demand first. The cache has two levels keyed by the hash codes of the schema name and
        /// the displayed table name; a missing entry or a panel with no buttons is rebuilt. The
        /// display settings and event handlers are applied on every call.
        /// </summary>
        private CButtonPanel GetButtonPanel(string SchemaName, string TableName)
        {
            string sTableNameByDB = null;
            m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out sTableNameByDB);

            // These loads can show a progress dialog and throw; every caller goes through here
            // before using a panel.
            this.ReadTableNameOfDB(SchemaName);
            this.ReadColumnNameOfDB(SchemaName, sTableNameByDB);

            Dictionary<int, CButtonPanel> SchemaButtonPanels;
            CButtonPanel cButtonPanel;

            // Known schema: reuse, create or rebuild the table's panel inside it.
            if (m_cMainFrm.ColumnButtonPanelList.TryGetValue(SchemaName.GetHashCode(), out SchemaButtonPanels) == true)
            {
                if (SchemaButtonPanels.TryGetValue(TableName.GetHashCode(), out cButtonPanel) == false)
                {
                    cButtonPanel = CreateButtonPanel(SchemaName, TableName);
                    SchemaButtonPanels.Add(TableName.GetHashCode(), cButtonPanel);
                }
                else if (cButtonPanel.ButtonNum == 0)
                {
                    // A panel with no buttons is replaced in place so a table whose columns could
                    // not be read earlier is tried again.
                    cButtonPanel = CreateButtonPanel(SchemaName, TableName);
                    SchemaButtonPanels[TableName.GetHashCode()] = cButtonPanel;
                }
            }
            else
            {
                // Unknown schema: creates the panel and the schema's dictionary together.
                cButtonPanel = CreateButtonPanel(SchemaName, TableName);

                SchemaButtonPanels = new Dictionary<int, CButtonPanel>();
                SchemaButtonPanels.Add(TableName.GetHashCode(), cButtonPanel);

                m_cMainFrm.ColumnButtonPanelList.Add(SchemaName.GetHashCode(), SchemaButtonPanels);
            }

            // Settings are applied on each call because the cached panel may also be used, with
            // other settings, by other forms.
            cButtonPanel.Dock = DockStyle.Fill;
            cButtonPanel.SelectMode = CButtonPanel.ESelectMode.MONO;
            cButtonPanel.BackColor = Color.Silver;
            cButtonPanel.ButtonTransForm = CButtonPanel.EButtonTransForm.WIDTH;
            cButtonPanel.HandChangeControlSize = CButtonPanel.EHandChangeButtonSize.HEIGHT;
            cButtonPanel.ViewStyle = CButtonPosition.EViewStyle.MONO_VER;
            cButtonPanel.ToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
            cButtonPanel.ContextMenuStrip = null;
            // Routes button presses to ButtonPanel_MouseDown, where join rows are created, and
            // pointer entry to ButtonPanel_MouseEnter.
            cButtonPanel.SetButtonMouseDownEventHandler(this.ButtonPanel_MouseDown);
            cButtonPanel.SetPanelMouseEnterEventHandler(this.ButtonPanel_MouseEnter);
            cButtonPanel.ChangeDefaultColor(false);

            return cButtonPanel;
        }
        /// <summary>
        /// Which side of the form a table or context menu refers to.
        /// </summary>
        private enum EButtonPanelPos
        {
            FIRST,
            SECOND,
        }

        /// <summary>
        /// Returns a copy of the recorded table of the chosen side; any value other than FIRST
        /// gives the second side. An empty side has empty names, which callers test with
        /// IsNullOrEmpty.
        /// </summary>
        private SCDBAccessCommon.STableName GetSchemaTableName(EButtonPanelPos eButtonPanelPos)
        {
            SCDBAccessCommon.STableName sTableName = new SCDBAccessCommon.STableName();

            if (eButtonPanelPos == EButtonPanelPos.FIRST) {
                sTableName = this.m_FirstSchemaTableName;
            }
            else {
                sTableName = this.m_SecondSchemaTableName;
            }

            return sTableName;
        }
        /// <summary>
        /// Unchecks every checked table node (the second level of the tree). Each uncheck raises
        /// the tree's BeforeCheck handler, which calls DeleteTableName for that side, so this also
        /// removes the shown panel.
        /// </summary>
        private void TreeViewCheckClear(TreeView ClearSelectTable)
        {
            foreach (TreeNode cTreeNode in ClearSelectTable.Nodes)
            {
                foreach (TreeNode cChildTreeNode in cTreeNode.Nodes)
                {
                    if (cChildTreeNode.Checked)
                    {
                        cChildTreeNode.Checked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds CreateTreeView as a two-level copy of SelectedTreeView while keeping its
        /// checked table. Checked tables are recorded and unchecked first, which removes their
        /// panels through BeforeCheck; after the copy each recorded table still present is checked
        /// again, which adds its panel back through AddTableName. A table that is gone stays
        /// removed.
        /// </summary>
        private void SetSelectedTreeView(TreeView SelectedTreeView, TreeView CreateTreeView)
        {
            try
            {
                // Holds the schema and table names of the nodes that were checked before the
                // rebuild.
                List<SCDBAccessCommon.STableName> sCBeforeSelectedTableList = new List<SCDBAccessCommon.STableName>();
                foreach (TreeNode cTreeNode in CreateTreeView.Nodes)
                {
                    foreach (TreeNode cChildTreeNode in cTreeNode.Nodes)
                    {
                        if (cChildTreeNode.Checked)
                        {
                            // Unchecking here, not just clearing the nodes, is what lets the
                            // handler remove the panel and reset the side's recorded name.
                            cChildTreeNode.Checked = false;
                            SCDBAccessCommon.STableName sTableName;
                            sTableName.SchemaName = cTreeNode.Text;
                            sTableName.TableName = cChildTreeNode.Text;
                            sTableName.TableAliasName = "";

                            sCBeforeSelectedTableList.Add(sTableName);
                        }
                    }
                }
                // Safe to clear now, since no node is checked any more.
                CreateTreeView.Nodes.Clear();

                foreach (TreeNode cSelectTreeNode in SelectedTreeView.Nodes)
                {
                    CreateTreeView.Nodes.Add(cSelectTreeNode.Text);
                    TreeNode cTreeNode = CreateTreeView.Nodes[CreateTreeView.Nodes.Count - 1];

                    foreach (TreeNode cChildSelectTreeNode in cSelectTreeNode.Nodes)
                    {
                        cTreeNode.Nodes.Add(cChildSelectTreeNode.Text);
                    }
                }
                // Re-checks at most one node per remembered table; the flag breaks out of both
                // loops after the first match.
                foreach (SCDBAccessCommon.STableName sTableName in sCBeforeSelectedTableList)
                {
                    bool fIsSelectCheck = false;
                    foreach (TreeNode cTreeNode in CreateTreeView.Nodes)
                    {
                        foreach (TreeNode cChildTreeNode in cTreeNode.Nodes)
                        {
                            if ((sTableName.SchemaName == cTreeNode.Text) && (sTableName.TableName == cChildTreeNode.Text)) {
                                cChildTreeNode.Checked = true;
                                fIsSelectCheck = true;
                            }

                            if (fIsSelectCheck) {
                                break;
                            }

                        }
                        if (fIsSelectCheck) {
                            break;
                        }
                    }
                }

                // Every schema node of both trees is expanded after the rebuild.
                this.OpenTreeViewNode();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Starts with all four list buttons disabled and enables only what the current rows allow.
        /// Example with 3 rows: first selected row at index 0 enables only down, index 2 only up,
        /// index 1 both; with one row neither is enabled.
        /// </summary>
        private void AdjustButtonEnable()
        {
            btnAbove.Enabled = false;
            btnBelow.Enabled = false;
            btnAllDelete.Enabled = false;
            btnDelete.Enabled = false;

            // Delete-all needs at least one row.
            if (cblvJoinList.Items.Count > 0) {
                btnAllDelete.Enabled = true;
            }

            if (cblvJoinList.SelectedItems.Count > 0)
            {
                btnDelete.Enabled = true;

                // Only the first selected row decides the up and down buttons, even when several
                // rows are selected.
                if (cblvJoinList.Items.Count > 1)
                {
                    if (cblvJoinList.SelectedItems[0].Index == 0)
                    {
                        btnBelow.Enabled = true;
                    }
                    else if (cblvJoinList.Items.Count - 1 == cblvJoinList.SelectedItems[0].Index)
                    {
                        btnAbove.Enabled = true;
                    }
                    else
                    {
                        btnAbove.Enabled = true;
                        btnBelow.Enabled = true;
                    }
                }
            }

        }
        /// <summary>
        /// Turns the selected button of each shown panel into a join row. The caller must make sure
        /// both panels have at least one selected button, since [0] is read directly. Display names
        /// of the columns are used, which are also what the list and CheckJoinCondition later work
        /// with.
        /// </summary>
        private void BindSetting(CButtonPanel cFirstButtonPanel, CButtonPanel cSecondButtonPanel)
        {
            string FirstSchemaName = m_FirstSchemaTableName.SchemaName;
            string FirstTable = m_FirstSchemaTableName.TableName;
            string SecondSchemaName = m_SecondSchemaTableName.SchemaName;
            string SecondTable = m_SecondSchemaTableName.TableName;

            string FirstColumn;
            cFirstButtonPanel.GetButtonName(cFirstButtonPanel.SelectButtonID[0], out FirstColumn);
            string SecondColumn;
            cSecondButtonPanel.GetButtonName(cSecondButtonPanel.SelectButtonID[0], out SecondColumn);

            // Checked before the dialog opens, so a refused join never asks for a join type.
            if (IsSameTableOfPluralCombine(FirstSchemaName, FirstTable, FirstColumn, SecondSchemaName, SecondTable, SecondColumn))
            {
                CDBAException cDBAException = new CDBAException(STR_LIMIT_COMBINE_SAME_TABLE, "データ抽出設定");
                cDBAException.IconType = MessageBoxIcon.Warning;
                cDBAException.OutPutMessage();
            }
            else
            {
                ListViewItem cAddListViewItem;
                int nInsertIndex;
                // Only OK in the join type dialog adds or replaces a row; Cancel leaves the list
                // unchanged.
                using (CBindConditionDlg cBindCondition = new CBindConditionDlg(FirstTable, SecondTable))
                {
                    if (DialogResult.OK == cBindCondition.ShowDialog())
                    {
                        cAddListViewItem = new ListViewItem();
                        // Provisional number; ListViewNoRefresh renumbers every row after an
                        // insert or replace.
                        cAddListViewItem.Text = (cblvJoinList.Items.Count + 1).ToString();
                        cAddListViewItem.SubItems.Add(FirstSchemaName);
                        cAddListViewItem.SubItems.Add(FirstTable);
                        cAddListViewItem.SubItems.Add(FirstColumn);
                        // Subitems must be added in the order of the column index constants, since
                        // every reader uses those indexes.
                        cAddListViewItem.SubItems.Add(SCDBAccessCommon.GetBindConditionString(cBindCondition.GetBindConditionType()));
                        cAddListViewItem.SubItems.Add(SecondSchemaName);
                        cAddListViewItem.SubItems.Add(SecondTable);
                        cAddListViewItem.SubItems.Add(SecondColumn);

                        // An identical join in either direction is replaced in place; No drops the
                        // new row.
                        if (IsExistSameJoinSetting(FirstSchemaName, FirstTable, FirstColumn, SecondSchemaName, SecondTable, SecondColumn, out nInsertIndex))
                        {
                            CDBAException cDBAException = new CDBAException(STR_SAME_ITEM_SELECT, "データ抽出設定");
                            cDBAException.IconType = MessageBoxIcon.Information;
                            cDBAException.ButtonType = MessageBoxButtons.YesNo;
                            if (DialogResult.Yes == cDBAException.OutPutMessage())
                            {
                                // With item style off only subitem 0 carries colour, and
                                // ListViewItem.BackColor reads that subitem, so copying it keeps
                                // the replacement in the old row's colour group.
                                cAddListViewItem.UseItemStyleForSubItems = false;
                                cAddListViewItem.SubItems[0].BackColor = cblvJoinList.Items[nInsertIndex].BackColor;
                                cAddListViewItem.SubItems[0].ForeColor = cblvJoinList.Items[nInsertIndex].ForeColor;
                                ListViewItem cOldItem = cblvJoinList.Items[nInsertIndex];
                                List<ListViewItem> cColorList;
                                // The colour group holds row references, so the old row is swapped
                                // for the new one there too; otherwise the group would point at a
                                // row no longer in the list.
                                if (m_ListViewItemColorMngr.TryGetValue(cOldItem.BackColor, out cColorList) && cColorList.Contains(cOldItem))
                                {
                                    cColorList[cColorList.IndexOf(cOldItem)] = cAddListViewItem;
                                }
                                // Replacing by index keeps the row's position.
                                cblvJoinList.Items[nInsertIndex] = cAddListViewItem;
                                ListViewNoRefresh();

                                EditCombineWarningLabelText();
                                UpdateExtract = true;
                            }
                        }
                        else
                        {
                            // New rows go to the end unless the same table pair (in either
                            // direction) already has rows; then the row goes right after the last
                            // of them. Example: rows A-B, A-C, B-A and a new A-B give index 2, so
                            // the row is inserted at 3.
                            int nListIndex = cblvJoinList.Items.Count;
                            if (IsExistSameJoinSetting(FirstSchemaName, FirstTable, SecondSchemaName, SecondTable, out nInsertIndex))
                            {
                                nListIndex = nInsertIndex + 1;
                            }
                            AddListViewItem(cAddListViewItem, nListIndex);
                        }
                    }
                }

            }

            // Resets the panels' highlight colours whatever the outcome.
            cFirstButtonPanel.ChangeDefaultColor(false);
            cSecondButtonPanel.ChangeDefaultColor(false);

        }
        /// <summary>
        /// How two joins relate by table: BOTH share both tables, OTHER share one, NONE share none.
        /// </summary>
        private enum ECombineType
        {
            BOTH,
            OTHER,
            NONE
        }
        /// <summary>
        /// Reports whether a column of the new join is already joined to the same other table,
        /// whichever column there. Example: with A.x=B.y listed, A.x–B.z matches the first branch
        /// and returns true, while A.x–C.z skips that row through continue. Each row is tested
        /// against the four ways the new endpoints can line up with its sides.
        /// </summary>
        private bool IsSameTableOfPluralCombine(string FirstSchema, string FirstTable, string FirstColumn, string SecondSchema, string SecondTable, string SecondColumn)
        {
            bool fResult = false;
            foreach (ListViewItem cItem in cblvJoinList.Items)
            {
                // New first column already on the row's first side.
                if (cItem.SubItems[FIRST_SCHEMA_NO].Text == FirstSchema
                    && cItem.SubItems[FIRST_TABLE_NO].Text == FirstTable
                    && cItem.SubItems[FIRST_COLUMN_NO].Text == FirstColumn)
                {
                    if ((cItem.SubItems[SECOND_SCHEMA_NO].Text != SecondSchema)
                        || (cItem.SubItems[SECOND_TABLE_NO].Text != SecondTable))
                    {
                        // A column match with a different other table skips the remaining patterns
                        // for this row.
                        continue;
                    }
                    fResult = true;
                    break;
                }
                else if (cItem.SubItems[SECOND_SCHEMA_NO].Text == FirstSchema
                        && cItem.SubItems[SECOND_TABLE_NO].Text == FirstTable
                        && cItem.SubItems[SECOND_COLUMN_NO].Text == FirstColumn)
                {
                    if ((cItem.SubItems[FIRST_SCHEMA_NO].Text != SecondSchema)
                        || (cItem.SubItems[FIRST_TABLE_NO].Text != SecondTable))
                    {
                        continue;
                    }
                    fResult = true;
                    break;
                }
                else if (cItem.SubItems[FIRST_SCHEMA_NO].Text == SecondSchema
                        && cItem.SubItems[FIRST_TABLE_NO].Text == SecondTable
                        && cItem.SubItems[FIRST_COLUMN_NO].Text == SecondColumn)
                {
                    if ((cItem.SubItems[SECOND_SCHEMA_NO].Text != FirstSchema)
                        || (cItem.SubItems[SECOND_TABLE_NO].Text != FirstTable))
                    {
                        continue;
                    }
                    fResult = true;
                    break;
                }
                else if (cItem.SubItems[SECOND_SCHEMA_NO].Text == SecondSchema
                        && cItem.SubItems[SECOND_TABLE_NO].Text == SecondTable
                        && cItem.SubItems[SECOND_COLUMN_NO].Text == SecondColumn
                        && cItem.SubItems[FIRST_SCHEMA_NO].Text == FirstSchema
                        && cItem.SubItems[FIRST_TABLE_NO].Text == FirstTable)
                {
                    // Here both the second column and first table match, so the new join links the
                    // same pair through that column.
                    fResult = true;
                    break;
                }
            }

            return fResult;
        }
        /// <summary>
        /// Finds a row holding exactly this join in the same or reversed direction and returns its
        /// index. When nothing matches nListViewIndex is 0, so callers must check the result before
        /// using it.
        /// </summary>
        private bool IsExistSameJoinSetting(string FirstSchema, string FirstTable, string FirstColumn, string SecondSchema, string SecondTable, string SecondColumn, out int nListViewIndex)
        {
            bool fResult = false;
            // The out value is set before the loop so it is always assigned.
            nListViewIndex = 0;
            foreach (ListViewItem cItem in cblvJoinList.Items)
            {
                if (cItem.SubItems[FIRST_SCHEMA_NO].Text == FirstSchema
                    && cItem.SubItems[FIRST_TABLE_NO].Text == FirstTable
                    && cItem.SubItems[FIRST_COLUMN_NO].Text == FirstColumn)
                {
                    if (cItem.SubItems[SECOND_SCHEMA_NO].Text != SecondSchema
                        || cItem.SubItems[SECOND_TABLE_NO].Text != SecondTable
                        || cItem.SubItems[SECOND_COLUMN_NO].Text != SecondColumn)
                    {
                        continue;
                    }
                    fResult = true;
                    nListViewIndex = cItem.Index;
                    break;
                }
                else if    (cItem.SubItems[SECOND_SCHEMA_NO].Text == FirstSchema
                                && cItem.SubItems[SECOND_TABLE_NO].Text == FirstTable
                                && cItem.SubItems[SECOND_COLUMN_NO].Text == FirstColumn
                            && cItem.SubItems[FIRST_SCHEMA_NO].Text == SecondSchema
                                && cItem.SubItems[FIRST_TABLE_NO].Text == SecondTable
                                && cItem.SubItems[FIRST_COLUMN_NO].Text == SecondColumn)
                {

                    fResult = true;
                    nListViewIndex = cItem.Index;
                    break;
                }
            }

            return fResult;
        }
        /// <summary>
        /// Finds rows joining the same two tables in either direction, regardless of columns. There
        /// is no break, so the index returned is that of the last matching row.
        /// </summary>
        private bool IsExistSameJoinSetting(string FirstSchema, string FirstTable, string SecondSchema, string SecondTable, out int nListViewIndex)
        {
            bool fResult = false;
            nListViewIndex = 0;
            foreach (ListViewItem cItem in cblvJoinList.Items)
            {
                if (cItem.SubItems[FIRST_SCHEMA_NO].Text == FirstSchema
                    && cItem.SubItems[FIRST_TABLE_NO].Text == FirstTable)
                {
                    if (cItem.SubItems[SECOND_SCHEMA_NO].Text == SecondSchema
                        && cItem.SubItems[SECOND_TABLE_NO].Text == SecondTable)
                    {
                        fResult = true;
                        // Later matches overwrite this, leaving the last match.
                        nListViewIndex = cItem.Index;
                    }
                }
                else if (cItem.SubItems[SECOND_SCHEMA_NO].Text == FirstSchema
                            && cItem.SubItems[SECOND_TABLE_NO].Text == FirstTable
                        && cItem.SubItems[FIRST_SCHEMA_NO].Text == SecondSchema
                            && cItem.SubItems[FIRST_TABLE_NO].Text == SecondTable)
                {
                    fResult = true;
                    nListViewIndex = cItem.Index;
                }
            }

            return fResult;
        }
        /// <summary>
        /// Writes the 1-based position of every row into its No column; needed after any insert,
        /// remove, replace or move, since the number was fixed when the row was built.
        /// </summary>
        private void ListViewNoRefresh()
        {
            for (int i = 0; i < cblvJoinList.Items.Count; i++)
            {
                cblvJoinList.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// ボタンパネルにテーブルを追加する
        /// </summary>
        /// <param name="CheckedTreeNode">追加するテーブルの選択ツリービューノード</param>
        /// <param name="eButtonPanelPos">ボタンパネルの位置</param>
        private void AddTableName(TreeNode CheckedTreeNode, EButtonPanelPos eButtonPanelPos)
        {
            // Called from a BeforeCheck handler while the new node is still unchecked.
            string sSchemaName = CheckedTreeNode.Parent.Text;
            string sTableName = CheckedTreeNode.Text;

            // May load the table's columns and throw; the calling handler then cancels the check.
            CButtonPanel cButtonPanel = this.GetButtonPanel(sSchemaName, sTableName);
            // Paired with the Detach in DeleteTableName.
            m_cMovableController.Attach(cButtonPanel);
            cButtonPanel.AllButtonSelectCancel();

            // TreeViewCheckClear unchecks the side's previous table, whose BeforeCheck handler
            // removes its panel and empties the recorded name; the new panel and name are set only
            // after that, so each side shows one table.
            if (eButtonPanelPos == EButtonPanelPos.FIRST)
            {
                TreeViewCheckClear(tvFirstTable);
                scFirstTable.Panel2.Controls.Add(cButtonPanel);
                m_FirstSchemaTableName.SchemaName = CheckedTreeNode.Parent.Text;
                m_FirstSchemaTableName.TableName = CheckedTreeNode.Text;
            }
            else if (eButtonPanelPos == EButtonPanelPos.SECOND)
            {
                TreeViewCheckClear(tvSecondTable);
                scSecondTable.Panel2.Controls.Add(cButtonPanel);
                m_SecondSchemaTableName.SchemaName = CheckedTreeNode.Parent.Text;
                m_SecondSchemaTableName.TableName = CheckedTreeNode.Text;
            }

            // Unless auto search is off, the new panel scrolls to a column named like the one
            // selected on the other side and marks it red.
            if (!rbAutoSearch_None.Checked)
            {
                #region 結合条件を自動表示
                CButtonPanel cTargetButtonPanel = null;

                string sFirstSchemaName = m_FirstSchemaTableName.SchemaName;
                string sFirstTableName = m_FirstSchemaTableName.TableName;
                string sSecondSchemaName = m_SecondSchemaTableName.SchemaName;
                string sSecondTableName = m_SecondSchemaTableName.TableName;

                // The other side is used only when its schema and table are both set.
                if (eButtonPanelPos == EButtonPanelPos.FIRST)
                {
                    if (!string.IsNullOrEmpty(sSecondSchemaName) && !string.IsNullOrEmpty(sSecondTableName))
                    {
                        cTargetButtonPanel = GetButtonPanel(sSecondSchemaName, sSecondTableName);
                    }
                }
                else if (eButtonPanelPos == EButtonPanelPos.SECOND)
                {
                    if (!string.IsNullOrEmpty(sFirstSchemaName) && !string.IsNullOrEmpty(sFirstTableName))
                    {
                        cTargetButtonPanel = GetButtonPanel(sFirstSchemaName, sFirstTableName);
                    }
                }

                // Only a counterpart with a selected button gives a name to look for.
                if (cTargetButtonPanel != null && cTargetButtonPanel.SelectButtonID.Count > 0)
                {
                    string sColumnName;
                    // The display-name option compares button captions; the internal-name option
                    // compares database column names. The same flag is passed on so the panel
                    // matches the same kind of name.
                    if ((rbAutoSearch_DispName.Checked)
                        ? cTargetButtonPanel.GetButtonName(cTargetButtonPanel.SelectButtonID[0], out sColumnName)
                        : cTargetButtonPanel.GetInsideColumnName(cTargetButtonPanel.SelectButtonID[0], out sColumnName))
                    {
                        cButtonPanel.MoveScrollVarToSpecificButton(sColumnName, System.Drawing.Color.Red, rbAutoSearch_DispName.Checked);
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// ボタンパネルからテーブルを削除する
        /// </summary>
        /// <param name="CheckedTreeNode">削除するテーブルの選択ツリービューノード</param>
        /// <param name="eButtonPanelPos">ボタンパネルの位置</param>
        private void DeleteTableName(TreeNode CheckedTreeNode, EButtonPanelPos eButtonPanelPos)
        {
            // Uses the cached panel for the node, so the one on screen is the one removed.
            string sSchemaName = CheckedTreeNode.Parent.Text;
            string sTableName = CheckedTreeNode.Text;

            CButtonPanel cButtonPanel = this.GetButtonPanel(sSchemaName, sTableName);
            // Undock before removal so the panel does not keep the fill docking while off the
            // form.
            m_cMovableController.Detach(cButtonPanel);

            cButtonPanel.Dock = System.Windows.Forms.DockStyle.None;
            if (eButtonPanelPos == EButtonPanelPos.FIRST)
            {
                scFirstTable.Panel2.Controls.Remove(cButtonPanel);
                // Empty names mark the side as having no table; ButtonPanel_MouseDown,
                // AddTableName and the context menu all test them with IsNullOrEmpty.
                m_FirstSchemaTableName.SchemaName = "";
                m_FirstSchemaTableName.TableName = "";
            }
            else
            {
                scSecondTable.Panel2.Controls.Remove(cButtonPanel);
                m_SecondSchemaTableName.SchemaName = "";
                m_SecondSchemaTableName.TableName = "";
            }
        }
        /// <summary>
        /// Expands every schema node of both trees, from the last to the first.
        /// </summary>
        private void OpenTreeViewNode()
        {
            int nCount = tvFirstTable.Nodes.Count;
            for (int i = 0; i < nCount; i++)
            {
                tvFirstTable.Nodes[nCount - i - 1].Expand();
            }

            nCount = tvSecondTable.Nodes.Count;
            for (int i = 0; i < nCount; i++)
            {
                tvSecondTable.Nodes[nCount - i - 1].Expand();
            }
        }
        /// <summary>
        /// Compares two joins only by schema and table; the first branch whose table pair matches
        /// decides. Example: A-B against B-A matches the second branch (A equals A) and then B
        /// equals B, giving BOTH; A-B against B-C matches the third branch only, giving OTHER.
        /// </summary>
        private ECombineType GetCombineType(SCDBAccessCommon.SJoinCondition sFirstJoin, SCDBAccessCommon.SJoinCondition sSecondJoin)
        {
            ECombineType eResult = ECombineType.NONE;
            if (sFirstJoin.FirstSchemaName == sSecondJoin.FirstSchemaName
                && sFirstJoin.FirstTableName == sSecondJoin.FirstTableName)
            {
                eResult = ECombineType.OTHER;
                if (sFirstJoin.SecondSchemaName == sSecondJoin.SecondSchemaName
                    && sFirstJoin.SecondTableName == sSecondJoin.SecondTableName)
                {
                    eResult = ECombineType.BOTH;
                }
            }
            else if (sFirstJoin.FirstSchemaName == sSecondJoin.SecondSchemaName
                && sFirstJoin.FirstTableName == sSecondJoin.SecondTableName)
            {
                eResult = ECombineType.OTHER;
                if (sFirstJoin.SecondSchemaName == sSecondJoin.FirstSchemaName
                    && sFirstJoin.SecondTableName == sSecondJoin.FirstTableName)
                {
                    eResult = ECombineType.BOTH;
                }
            }
            else if (sFirstJoin.SecondSchemaName == sSecondJoin.FirstSchemaName
                && sFirstJoin.SecondTableName == sSecondJoin.FirstTableName)
            {
                eResult = ECombineType.OTHER;
                if (sFirstJoin.FirstSchemaName == sSecondJoin.SecondSchemaName
                    && sFirstJoin.FirstTableName == sSecondJoin.SecondTableName)
                {
                    eResult = ECombineType.BOTH;
                }
            }
            else if (sFirstJoin.SecondSchemaName == sSecondJoin.SecondSchemaName
                    && sFirstJoin.SecondTableName == sSecondJoin.SecondTableName)
            {
                eResult = ECombineType.OTHER;
                if (sFirstJoin.FirstSchemaName == sSecondJoin.FirstSchemaName
                    && sFirstJoin.FirstTableName == sSecondJoin.FirstTableName)
                {
                    eResult = ECombineType.BOTH;
                }
            }

            return eResult;
        }
        /// <summary>
        /// Refreshes the warning under the list; runs after every change to the rows.
        /// </summary>
        private void EditCombineWarningLabelText()
        {
            // With no rows the check is skipped and the label cleared.
            if (cblvJoinList.Items.Count == 0)
            {
                lblJoinState.Text = STR_JOIN_CHECK_NO_PROBLEM;
                return;
            }

            // May read column information from the database while checking attributes.
            EJoinState eEditState = CheckJoinCondition();
            switch (eEditState)
            {
                case EJoinState.CONTRADICTORY:
                    lblJoinState.Text = STR_WORNING + STR_CONTRADICTORY_JOIN;
                    break;
                case EJoinState.DUPLICATE:
                    lblJoinState.Text = STR_WORNING + STR_DUPLICATE_JOIN;
                    break;
                case EJoinState.DIVISION:
                    lblJoinState.Text = STR_WORNING + STR_DIVISION_JOIN;
                    break;
                case EJoinState.RING:
                    lblJoinState.Text = STR_WORNING + STR_RING_JOIN;
                    break;
                case EJoinState.NO_MATCH_ATTR:
                    lblJoinState.Text = STR_WORNING + STR_NO_MATCH_ATTR;
                    break;
                default:
                    lblJoinState.Text = STR_JOIN_CHECK_NO_PROBLEM;
                    break;
            }
            // Red is set even when the text is empty, which only matters once a warning appears.
            lblJoinState.ForeColor = Color.Red;
        }
        /// <summary>
        /// 結合条件のチェックを行う
        /// </summary>
        public EJoinState CheckJoinCondition()
        {
            // Rebuilds join conditions from the row texts; the list is the only store of joins in
            // this form. Any join type other than EQUAL sends the list to the outer join check,
            // otherwise to the connectivity and loop checks. Attributes are checked last in both
            // cases, and the first failure is returned.
            List<SCDBAccessCommon.SJoinCondition> sJoinList = new List<SCDBAccessCommon.SJoinCondition>();
            // One outer join in any row is enough to switch to the outer join rules.
            bool fIsOuterJoin = false;
            foreach (ListViewItem cItemRow in cblvJoinList.Items)
            {
                SCDBAccessCommon.SJoinCondition sJoinCondition;
                sJoinCondition.FirstSchemaName = cItemRow.SubItems[FIRST_SCHEMA_NO].Text;
                sJoinCondition.FirstTableName = cItemRow.SubItems[FIRST_TABLE_NO].Text;
                sJoinCondition.FirstColumnName = cItemRow.SubItems[FIRST_COLUMN_NO].Text;

                sJoinCondition.SecondSchemaName = cItemRow.SubItems[SECOND_SCHEMA_NO].Text;
                sJoinCondition.SecondTableName = cItemRow.SubItems[SECOND_TABLE_NO].Text;
                sJoinCondition.SecondColumnName = cItemRow.SubItems[SECOND_COLUMN_NO].Text;

                // The join type comes from the displayed text, so it has to be one of the combo
                // box texts.
                sJoinCondition.eJoinType = SCDBAccessCommon.GetBindConditionType(cItemRow.SubItems[COMBINE_NO].Text);

                sJoinCondition.FirstAliasTableName = null;
                sJoinCondition.SecondAliasTableName = null;

                sJoinList.Add(sJoinCondition);

                if (sJoinCondition.eJoinType != SCDBAccessCommon.EJoinType.EQUAL)
                {
                    fIsOuterJoin = true;
                }
            }

            // Reached only when there are no rows.
            if (sJoinList.Count == 0)
            {
                return EJoinState.NONE;
            }

            if (fIsOuterJoin == true)
            {

                #region 外部結合テーブル重複チェック
                // Walks the rows in list order and keeps the tables seen so far. From the second
                // row on, a row whose two tables are both already seen is DUPLICATE, and one
                // sharing no table with the earlier rows is CONTRADICTORY. Example: A-B then C-D
                // gives CONTRADICTORY; A-B then B-A gives DUPLICATE; A-B then B-C passes. Because
                // order matters here, moving rows can change the result.
                List<SCDBAccessCommon.STableName> sOuterJoinTableList = new List<SCDBAccessCommon.STableName>();
                for (int i = 0; i < sJoinList.Count; i++)
                {
                    #region テーブルの追加
                    bool fIsExistFirstTable = false;
                    bool fIsExistSecondTable = false;

                    SCDBAccessCommon.STableName sOuterJoinTable;

                    sOuterJoinTable.SchemaName = sJoinList[i].FirstSchemaName;
                    sOuterJoinTable.TableName = sJoinList[i].FirstTableName;
                    sOuterJoinTable.TableAliasName = "";
                    // STableName is a struct, so Contains compares field values; the alias is
                    // always set to an empty string so it does not break the match.
                    if (sOuterJoinTableList.Contains(sOuterJoinTable))
                    {
                        fIsExistFirstTable = true;
                    }
                    else
                    {
                        sOuterJoinTableList.Add(sOuterJoinTable);
                    }

                    sOuterJoinTable.SchemaName = sJoinList[i].SecondSchemaName;
                    sOuterJoinTable.TableName = sJoinList[i].SecondTableName;
                    sOuterJoinTable.TableAliasName = "";
                    if (sOuterJoinTableList.Contains(sOuterJoinTable))
                    {
                        fIsExistSecondTable = true;
                    }
                    else
                    {
                        sOuterJoinTableList.Add(sOuterJoinTable);
                    }
                    #endregion

                    #region 重複チェック
                    // The first row has nothing earlier to be compared with.
                    if (0 < i)
                    {
                        if (fIsExistFirstTable)
                        {
                            if (fIsExistSecondTable)
                            {
                                return EJoinState.DUPLICATE;
                            }
                        }
                        if (!(fIsExistFirstTable || fIsExistSecondTable))
                        {
                            return EJoinState.CONTRADICTORY;
                        }
                    }
                    #endregion
                }
                #endregion

            }
            else
            {

                #region 等値結合グループ化
                // Splits the joins into groups connected by shared tables. Each join joins the
                // first group that has a join sharing a table with it; any later group also
                // sharing a table is then merged in and emptied. Example: A-B gives group 0, C-D
                // group 1, B-C joins group 0 through B, and group 1 is merged into it through C,
                // leaving one group.
                List<List<SCDBAccessCommon.SJoinCondition>> sGradingOrderingJoinList = new List<List<SCDBAccessCommon.SJoinCondition>>();
                foreach (SCDBAccessCommon.SJoinCondition sJoinItem in sJoinList)
                {
                    bool fIsNew = false;
                    for (int i = 0; i < sGradingOrderingJoinList.Count; i++)
                    {
                        for (int j = 0; j < sGradingOrderingJoinList[i].Count; j++)
                        {
                            // OTHER or BOTH both mean a shared table.
                            ECombineType eCombine = GetCombineType(sGradingOrderingJoinList[i][j], sJoinItem);
                            if (eCombine == ECombineType.BOTH || eCombine == ECombineType.OTHER)
                            {
                                sGradingOrderingJoinList[i].Add(sJoinItem);
                                fIsNew = true;
                                // Only groups after i are merged, since earlier groups were
                                // already tested for this join.
                                for (int k = i + 1; k < sGradingOrderingJoinList.Count; k++)
                                {
                                    for (int l = 0; l < sGradingOrderingJoinList[k].Count; l++)
                                    {
                                        eCombine = GetCombineType(sGradingOrderingJoinList[k][l], sJoinItem);
                                        if (eCombine == ECombineType.BOTH || eCombine == ECombineType.OTHER)
                                        {
                                            foreach (SCDBAccessCommon.SJoinCondition sJoinGrading in sGradingOrderingJoinList[k])
                                            {
                                                sGradingOrderingJoinList[i].Add(sJoinGrading);
                                            }
                                            // Merged groups are emptied rather than removed, so
                                            // the count below skips empty lists.
                                            sGradingOrderingJoinList[k].Clear();
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // A join sharing no table with any group starts a new one.
                    if (!fIsNew)
                    {
                        List<SCDBAccessCommon.SJoinCondition> NewJoinCondition = new List<SCDBAccessCommon.SJoinCondition>();
                        NewJoinCondition.Add(sJoinItem);
                        sGradingOrderingJoinList.Add(NewJoinCondition);
                    }
                }

                // More than one non-empty group means the tables do not form one connected set.
                int nGradingCount = 0;
                for (int i = 0; i < sGradingOrderingJoinList.Count; i++)
                {
                    if (sGradingOrderingJoinList[i].Count > 0)
                    {
                        nGradingCount++;
                    }
                }
                // DIVISION is returned before the loop check.
                if (1 < nGradingCount)
                {
                    return EJoinState.DIVISION;
                }
                #endregion

                #region 環状構造チェック
                // Keeps one join per table pair, so several column joins between the same two
                // tables do not count as a loop.
                List<SCDBAccessCommon.SJoinCondition> sRingJoinList = new List<SCDBAccessCommon.SJoinCondition>();
                foreach (SCDBAccessCommon.SJoinCondition sJoinCondition in sJoinList)
                {
                    bool fIsNewRing = false;
                    foreach (SCDBAccessCommon.SJoinCondition sRingCondition in sRingJoinList)
                    {
                        // BOTH means this pair is already kept.
                        if (GetCombineType(sJoinCondition, sRingCondition) == ECombineType.BOTH)
                        {
                            fIsNewRing = true;
                            break;
                        }
                    }
                    if (!fIsNewRing)
                    {
                        sRingJoinList.Add(sJoinCondition);
                    }
                }
                // Repeatedly strips leaf tables: a table named in only one remaining join is a
                // leaf, and one join is removed for each leaf. If joins remain but no table is a
                // leaf, the joins contain a loop. Example: A-B, B-C, C-A gives counts of 2 for
                // every table and returns RING; A-B, B-C gives A and C a count of 1, both joins
                // are removed and the loop ends.
                while (0 < sRingJoinList.Count)
                {
                    // Counts are rebuilt on every pass from the joins still left.
                    var sCountTableName = new Dictionary<SCDBAccessCommon.STableName, int>();
                    foreach (SCDBAccessCommon.SJoinCondition sRingJoin in sRingJoinList)
                    {
                        SCDBAccessCommon.STableName sFirstRingTable;
                        sFirstRingTable.SchemaName = sRingJoin.FirstSchemaName;
                        sFirstRingTable.TableName = sRingJoin.FirstTableName;
                        sFirstRingTable.TableAliasName = "";
                        if (sCountTableName.ContainsKey(sFirstRingTable))
                        {
                            sCountTableName[sFirstRingTable]++;
                        }
                        else
                        {
                            sCountTableName.Add(sFirstRingTable, 1);
                        }

                        SCDBAccessCommon.STableName sSecondRingTable;
                        sSecondRingTable.SchemaName = sRingJoin.SecondSchemaName;
                        sSecondRingTable.TableName = sRingJoin.SecondTableName;
                        sSecondRingTable.TableAliasName = "";
                        if (sCountTableName.ContainsKey(sSecondRingTable))
                        {
                            sCountTableName[sSecondRingTable]++;
                        }
                        else
                        {
                            sCountTableName.Add(sSecondRingTable, 1);
                        }
                    }

                    // A lazy query over the count dictionary, which is not changed while it is
                    // enumerated.
                    IEnumerable<SCDBAccessCommon.STableName> cOnceTable =
                        from p in sCountTableName
                        where p.Value == 1
                        select p.Key;

                    // No leaf while joins remain means every table is on a loop.
                    if (cOnceTable.Count() < 1)
                    {
                        return EJoinState.RING;
                    }

                    // Removing one join per leaf always shrinks the list, so the loop ends.
                    foreach (SCDBAccessCommon.STableName cTable in cOnceTable)
                    {
                        foreach (SCDBAccessCommon.SJoinCondition sRingJoin in sRingJoinList)
                        {
                            if ((sRingJoin.FirstSchemaName == cTable.SchemaName && sRingJoin.FirstTableName == cTable.TableName)
                                || sRingJoin.SecondSchemaName == cTable.SchemaName && sRingJoin.SecondTableName == cTable.TableName)
                            {
                                // The break right after Remove keeps the enumeration from
                                // continuing over the changed list.
                                sRingJoinList.Remove(sRingJoin);
                                break;
                            }
                        }
                    }
                }
                #endregion

            }


            #region 属性整合性チェック
            // Compares the data types of the two joined columns of every row. Display names are
            // mapped to database names, column information is loaded without a progress dialog if
            // missing, and types are compared case-insensitively after GetRemoveIdentity. The
            // first mismatch returns NO_MATCH_ATTR.
            string sFirstColumnAttr = "";
            string sFirstTableByDB;
            string sFirstColumnByDB;
            string sSecondColumnAttr = "";
            string sSecondTableByDB;
            string sSecondColumnByDB;

            foreach (SCDBAccessCommon.SJoinCondition sJoinItem in sJoinList)
            {
                // Rows store display names, so they are mapped to database table and column names
                // first.
                m_cMainFrm.SchemaMngr.GetDBColumnName(sJoinItem.FirstSchemaName, sJoinItem.FirstTableName, sJoinItem.FirstColumnName, out sFirstTableByDB, out sFirstColumnByDB);

                // Rows restored by SetTableJoinInfo can name tables whose columns were never read.
                if (!m_cMainFrm.SchemaMngr.IsExistColumnName(sJoinItem.FirstSchemaName, sFirstTableByDB))
                {
                    m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(sJoinItem.FirstSchemaName, sFirstTableByDB);
                }

                m_cMainFrm.SchemaMngr.GetColumnAttrName(sJoinItem.FirstSchemaName, sFirstTableByDB, sFirstColumnByDB, ref sFirstColumnAttr);

                m_cMainFrm.SchemaMngr.GetDBColumnName(sJoinItem.SecondSchemaName, sJoinItem.SecondTableName, sJoinItem.SecondColumnName, out sSecondTableByDB, out sSecondColumnByDB);

                if (!m_cMainFrm.SchemaMngr.IsExistColumnName(sJoinItem.SecondSchemaName, sSecondTableByDB))
                {
                    m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(sJoinItem.SecondSchemaName, sSecondTableByDB);
                }

                m_cMainFrm.SchemaMngr.GetColumnAttrName(sJoinItem.SecondSchemaName, sSecondTableByDB, sSecondColumnByDB, ref sSecondColumnAttr);

                // Example: two types that differ only in letter case count as equal after ToUpper.
                if (SCDBAccessCommon.GetRemoveIdentity(sFirstColumnAttr).ToUpper() != SCDBAccessCommon.GetRemoveIdentity(sSecondColumnAttr).ToUpper())
                {
                    return EJoinState.NO_MATCH_ATTR;
                }
            }
            #endregion

            // Reached only when every check above passed.
            return EJoinState.NONE;
        }
        /// <summary>
        /// ドラック中に対象ListViewItemをスクロールする
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // While a drag is in progress, makes the rows above and below the one under the
            // pointer visible, which scrolls the list when the pointer is at its top or bottom
            // edge.
            Point pos = Cursor.Position;
            Point p = cblvJoinList.PointToClient(pos);

            // GetItemAt returns null off the rows, and IndexOf then gives -1, which skips the
            // scroll.
            ListViewItem lvi = cblvJoinList.GetItemAt(p.X, p.Y);
            int idx = cblvJoinList.Items.IndexOf(lvi);

            // The bounds checks keep EnsureVisible within the existing rows.
            if (idx != -1) {
                if (0 < idx) {
                    cblvJoinList.EnsureVisible(idx - 1);
                }

                if (idx + 1 < cblvJoinList.Items.Count) {
                    cblvJoinList.EnsureVisible(idx + 1);
                }
            }
        }
        /// <summary>
        /// ドラック時のイベント
        /// </summary>
        private void cblvJoinList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only the row that started the drag is moved, even when several are selected.
            if (cblvJoinList.SelectedItems.Count > 0)
            {
                // DoDragDrop blocks until the drop or cancel finishes, so the two resets below run
                // after the drag.
                cblvJoinList.DoDragDrop((ListViewItem)e.Item, DragDropEffects.Move);
                // -1 makes the next drag draw its marker even over the same row.
                m_nDropListIndex = -1;
                timer.Stop();
            }
        }
        /// <summary>
        /// ドラック始まり
        /// </summary>
        private void cblvJoinList_DragEnter(object sender, DragEventArgs e)
        {
            // Only ListViewItem data gets the Move effect; anything else keeps the default no-drop
            // effect.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// ドラックが離れた時のイベント
        /// </summary>
        private void cblvJoinList_DragLeave(object sender, EventArgs e)
        {
            // The red marker is drawn directly on the control, so a full repaint erases it.
            cblvJoinList.Refresh();
            timer.Stop();
        }
        /// <summary>
        /// ドラック中のイベント
        /// </summary>
        private void cblvJoinList_DragOver(object sender, DragEventArgs e)
        {
            // Draws a red insertion line for the row under the pointer and keeps the scroll timer
            // running. Moving down draws the line under the target row and moving up draws it
            // over, matching where DragDrop will insert the row.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem lvi_src = (ListViewItem)(e.Data.GetData(typeof(ListViewItem)));
                // Source index decides whether the line goes above or below the target.
                int selectedIndex = cblvJoinList.Items.IndexOf(lvi_src);

                Point pos = Cursor.Position;
                Point p = cblvJoinList.PointToClient(pos);

                ListViewItem lvi_dest = cblvJoinList.GetItemAt(p.X, p.Y);

                // Off the rows the last row is the target; an empty list has no target and nothing
                // is drawn.
                int idx = cblvJoinList.Items.IndexOf(lvi_dest);
                if (idx == -1) {
                    idx = cblvJoinList.Items.Count - 1;
                    if (idx < 0) {
                        return;
                    }
                    lvi_dest = cblvJoinList.Items[idx];
                }

                // Same target as the last call: the line is already drawn, so nothing is
                // repainted.
                if (m_nDropListIndex == idx) {
                    return;
                }

                // Repaints the row remembered last time, which erases the old line; the last row
                // gets a full refresh as well.
                if (m_nReDrawItemIndex < cblvJoinList.Items.Count) {
                    cblvJoinList.RedrawItems(m_nReDrawItemIndex, m_nReDrawItemIndex, true);
                }
                if (m_nReDrawItemIndex + 1 == cblvJoinList.Items.Count) {
                    cblvJoinList.Refresh();
                }

                // Remembers the target for the next call and for the erase above.
                m_nDropListIndex = idx;

                Point point1;
                point1 = new Point();
                Point point2;
                point2 = new Point();

                // Example: dragging row 1 onto row 3 of 4 draws under row 3; the row to repaint is
                // 4, which is out of range, so it becomes 3.
                if (selectedIndex < idx) {
                    point1.X = lvi_dest.Bounds.Left;
                    point1.Y = lvi_dest.Bounds.Bottom;
                    point2.X = lvi_dest.Bounds.Right;
                    point2.Y = lvi_dest.Bounds.Bottom;
                    m_nReDrawItemIndex = m_nDropListIndex + 1;
                    if (cblvJoinList.Items.Count <= m_nReDrawItemIndex) {
                        m_nReDrawItemIndex -= 1;
                    }
                }
                else {
                    point1.X = lvi_dest.Bounds.Left;
                    point1.Y = lvi_dest.Bounds.Top;
                    point2.X = lvi_dest.Bounds.Right;
                    point2.Y = lvi_dest.Bounds.Top;
                    m_nReDrawItemIndex = m_nDropListIndex;
                }

                // The graphics object is disposed at once; the line stays until the area is
                // repainted.
                using (Graphics g = cblvJoinList.CreateGraphics())
                {
                    g.DrawLine(System.Drawing.Pens.Red, point1, point2);
                }

                // Start on an already running timer leaves it running.
                timer.Start();
            }
        }
        /// <summary>
        /// ドラック終わり
        /// </summary>
        private void cblvJoinList_DragDrop(object sender, DragEventArgs e)
        {
            // Moves the dragged row to the target index and renumbers the list. Example with rows
            // a, b, c, d: dropping a on c removes a and inserts it at 2, giving b, c, a, d;
            // dropping d on b gives a, d, b, c. Both match the marker drawn by DragOver.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem lvi_src = (ListViewItem)(e.Data.GetData(typeof(ListViewItem)));

                int selectedIndex = cblvJoinList.Items.IndexOf(lvi_src);

                // e.X and e.Y are screen coordinates, so they are converted to list coordinates.
                Point p = cblvJoinList.PointToClient(new Point(e.X, e.Y));
                ListViewItem lvi_dest = cblvJoinList.GetItemAt(p.X, p.Y);
                int idx = cblvJoinList.Items.IndexOf(lvi_dest);
                // A drop below the rows moves the row to the end.
                if (idx == -1) {
                    idx = cblvJoinList.Items.Count - 1;
                }

                // Stops the scroll and erases the marker before any move.
                timer.Stop();
                cblvJoinList.RedrawItems(m_nReDrawItemIndex, m_nReDrawItemIndex, true);

                // Dropping a row on itself changes nothing and sets no update flag.
                if (selectedIndex == idx) {
                    return;
                }

                // The index is used after removal, which puts the row after the target when moving
                // down and before it when moving up.
                cblvJoinList.Items.Remove(lvi_src);
                cblvJoinList.Items.Insert(idx, lvi_src).Selected = true;
                // Renumbers, rechecks and flags the change because join order affects the outer
                // join check.
                ListViewNoRefresh();

                EditCombineWarningLabelText();
                UpdateExtract = true;
            }
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void ButtonPanel_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// The sender is a panel inside a CButtonPanel; moving focus to the CButtonPanel makes it
        /// the form's active control while the pointer is over it.
        /// </summary>
        private void ButtonPanel_MouseEnter(object sender, EventArgs e)
        {
            CButtonPanel cButtonPanel = (CButtonPanel)((Panel)sender).Parent;
            this.ActiveControl = cButtonPanel;
        }
        /// <summary>
        /// Handles a left click on a column button. The panel's own Button_MouseDown updates its
        /// selection first; then, if both sides show tables, a selection on both sides becomes a
        /// join row and both selections are cleared, while a selection on one side only scrolls the
        /// other panel to a matching column. Errors are shown as a message instead of leaving the
        /// handler.
        /// </summary>
        private void ButtonPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                try
                {
                    CDBAButton cDBAButton = (CDBAButton)sender;
                    // A resize cursor means the press starts a resize rather than a selection.
                    if ((cDBAButton.Cursor == Cursors.SizeNS) || (cDBAButton.Cursor == Cursors.SizeWE))
                    {
                        return;
                    }

                    // Button, inner panel and CButtonPanel are nested two levels deep.
                    CButtonPanel cButtonPanel = (CButtonPanel)((Panel)cDBAButton.Parent).Parent;

                    // Clears earlier search highlights before the selection changes.
                    cButtonPanel.ClearSearchResult();
                    cButtonPanel.Button_MouseDown(sender, e);

                    string sFirstSchemaName = m_FirstSchemaTableName.SchemaName;
                    string sFirstTableName = m_FirstSchemaTableName.TableName;
                    string sSecondSchemaName = m_SecondSchemaTableName.SchemaName;
                    string sSecondTableName = m_SecondSchemaTableName.TableName;

                    // Without tables on both sides no join can be formed; the panel's selection
                    // change above still applies.
                    if (string.IsNullOrEmpty(sFirstSchemaName) || string.IsNullOrEmpty(sFirstTableName)
                     || string.IsNullOrEmpty(sSecondSchemaName) || string.IsNullOrEmpty(sSecondTableName))
                    {
                        return;
                    }

                    // These are the cached panel instances, so one of them is the panel just
                    // clicked.
                    CButtonPanel cFirstButtonPanel = GetButtonPanel(sFirstSchemaName, sFirstTableName);
                    CButtonPanel cSecondButtonPanel = GetButtonPanel(sSecondSchemaName, sSecondTableName);

                    // Resets the highlight colours set by an earlier auto search.
                    cFirstButtonPanel.ChangeDefaultColor(false);
                    cSecondButtonPanel.ChangeDefaultColor(false);

                    #region カラム選択が1つのテーブルを選択されていたら結合処理
                    if (0 < cFirstButtonPanel.SelectButtonID.Count
                        && 0 < cSecondButtonPanel.SelectButtonID.Count)
                    {
                        // Example: with 30 rows the limit is reached and a warning is shown
                        // instead of the dialog; this path never adds a 31st row.
                        if (cblvJoinList.Items.Count < MAX_COMBINE_NUM)
                        {
                            BindSetting(cFirstButtonPanel, cSecondButtonPanel);
                        }
                        else
                        {
                            CDBAException cDBAExceotion = new CDBAException(string.Format("結合設定の上限({0}個)を超えています。", MAX_COMBINE_NUM), "データ抽出設定");
                            cDBAExceotion.IconType = MessageBoxIcon.Warning;
                            cDBAExceotion.OutPutMessage();
                        }
                        // Both selections are cleared whether the join was added, refused or
                        // cancelled.
                        cFirstButtonPanel.AllButtonSelectCancel();
                        cSecondButtonPanel.AllButtonSelectCancel();
                    }
                    else
                    {
                        #region 相方のボタンパネルを自動表示
                        // Auto search looks at the first side first, so when only one side has a
                        // selection that side's name is searched on the other side.
                        if (!rbAutoSearch_None.Checked)
                        {
                            string sColumnName;
                            // The same name kind (display or internal) is read here and matched on
                            // the other panel.
                            if (0 < cFirstButtonPanel.SelectButtonID.Count)
                            {
                                if ((rbAutoSearch_DispName.Checked)
                                    ? cFirstButtonPanel.GetButtonName(cFirstButtonPanel.SelectButtonID[0], out sColumnName)
                                    : cFirstButtonPanel.GetInsideColumnName(cFirstButtonPanel.SelectButtonID[0], out sColumnName))
                                {
                                    cSecondButtonPanel.MoveScrollVarToSpecificButton(sColumnName, System.Drawing.Color.Red, rbAutoSearch_DispName.Checked);
                                }
                            }
                            else if (0 < cSecondButtonPanel.SelectButtonID.Count)
                            {
                                if ((rbAutoSearch_DispName.Checked)
                                    ? cSecondButtonPanel.GetButtonName(cSecondButtonPanel.SelectButtonID[0], out sColumnName)
                                    : cSecondButtonPanel.GetInsideColumnName(cSecondButtonPanel.SelectButtonID[0], out sColumnName))
                                {
                                    cFirstButtonPanel.MoveScrollVarToSpecificButton(sColumnName, System.Drawing.Color.Red, rbAutoSearch_DispName.Checked);
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Repaints the list so row colours reflect any change made above.
                    cblvJoinList.Refresh();
                }
                catch (Exception ex)
                {
                    // The original exception is attached to the message object.
                    CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                    cDBAException.Exception = ex;
                    cDBAException.OutPutMessage();
                }
            }
        }
        /// <summary>
        /// A mouse click on a node's text toggles its check box, so clicking the text works like
        /// clicking the box. Clearing the selection means a second click on the same node selects
        /// it again and toggles it back.
        /// </summary>
        private void tvSecondTable_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                e.Node.Checked = !e.Node.Checked;
                tvSecondTable.SelectedNode = null; //強制的に選択を解除し ItemDrawイベントを無効にする Selectイベントは無効にならない
            }
            else
            {
                tvSecondTable.SelectedNode = null; //強制的に選択を解除し ItemDrawイベントを無効にする Selectイベントは無効にならない
            }
        }
        /// <summary>
        /// A schema node that ends up checked is unchecked again, so only table nodes stay checked.
        /// </summary>
        private void tvSecondTable_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                e.Node.Checked = false;
            }
        }
        /// <summary>
        /// Keeps the second panel in step with the tree: checking a table adds its panel,
        /// unchecking removes it. Schema nodes cannot be checked, and a table already shown on the
        /// first side is refused, so one table never appears on both sides.
        /// </summary>
        private void tvSecondTable_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Schema nodes have no parent.
                if (e.Node.Parent == null)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Checked is still the old state in BeforeCheck, so false means the node is
                    // being checked.
                    if (e.Node.Checked == false)
                    {
                        // The same table on both sides is refused by cancelling the check.
                        if (m_FirstSchemaTableName.SchemaName == e.Node.Parent.Text && m_FirstSchemaTableName.TableName == e.Node.Text) {
                            e.Cancel = true;
                        }
                        else {
                            this.AddTableName(e.Node, EButtonPanelPos.SECOND);
                        }

                    }
                    else
                    {
                        // Unchecking removes the panel before the check box changes.
                        DeleteTableName(e.Node, EButtonPanelPos.SECOND);
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancelling keeps the check box unchecked when loading the table or its panel
                // failed.
                e.Cancel = true;
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        /// <summary>
        /// Same toggle as tvSecondTable_AfterSelect, for the first tree.
        /// </summary>
        private void tvFirstTable_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                e.Node.Checked = !e.Node.Checked;
                tvFirstTable.SelectedNode = null; //強制的に選択を解除し ItemDrawイベントを無効にする Selectイベントは無効にならない
            }
            else
            {
                tvFirstTable.SelectedNode = null; //強制的に選択を解除し ItemDrawイベントを無効にする Selectイベントは無効にならない
            }
        }
        /// <summary>
        /// Same guard as tvSecondTable_AfterCheck: schema nodes never stay checked.
        /// </summary>
        private void tvFirstTable_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                e.Node.Checked = false;
            }
        }
        /// <summary>
        /// Mirror of tvSecondTable_BeforeCheck for the first side; here a table already shown on
        /// the second side is refused.
        /// </summary>
        private void tvFirstTable_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e.Node.Parent == null)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (e.Node.Checked == false)
                    {
                        // Refuses the table currently on the second side.
                        if (m_SecondSchemaTableName.SchemaName == e.Node.Parent.Text && m_SecondSchemaTableName.TableName == e.Node.Text) {
                            e.Cancel = true;
                        }
                        else {
                            this.AddTableName(e.Node, EButtonPanelPos.FIRST);
                        }
                    }
                    else
                    {
                        DeleteTableName(e.Node, EButtonPanelPos.FIRST);
                    }
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        /// <summary>
        /// Runs for both selection and deselection; the button states are updated either way.
        /// </summary>
        private void cblvJoinList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The body below only runs while at least one row remains selected.
            AdjustButtonEnable();

            // Shows the first selected row's tables in the two trees and scrolls each panel to the
            // row's column in the row's colour.
            if (0 < cblvJoinList.SelectedItems.Count)
            {
                try
                {
                    // Only the first selected row is shown.
                    ListViewItem lvItem = cblvJoinList.Items[cblvJoinList.SelectedItems[0].Index];
                    string sFirstSchemaName = lvItem.SubItems[FIRST_SCHEMA_NO].Text;
                    string sFirstTableName = lvItem.SubItems[FIRST_TABLE_NO].Text;
                    string sSecondSchemaName = lvItem.SubItems[SECOND_SCHEMA_NO].Text;
                    string sSecondTableName = lvItem.SubItems[SECOND_TABLE_NO].Text;

                    // If the second side shows the row's first table, it is cleared first, because
                    // the first tree's BeforeCheck refuses a table already shown on the second
                    // side.
                    if (m_SecondSchemaTableName.SchemaName == sFirstSchemaName && m_SecondSchemaTableName.TableName == sFirstTableName) {
                        TreeViewCheckClear(tvSecondTable);
                    }

                    // Skips the first tree when it already shows the right table.
                    if (!(m_FirstSchemaTableName.SchemaName == sFirstSchemaName && m_FirstSchemaTableName.TableName == sFirstTableName))
                    {
                        foreach (TreeNode treeSchemaNode in tvFirstTable.Nodes)
                        {
                            if (treeSchemaNode.Text == sFirstSchemaName)
                            {
                                foreach (TreeNode treeTableNode in treeSchemaNode.Nodes)
                                {
                                    if (treeTableNode.Text == sFirstTableName)
                                    {
                                        // Unchecking an already checked node first makes the
                                        // following check pass through BeforeCheck as an add.
                                        if (treeTableNode.Checked)
                                        {
                                            treeTableNode.Checked = false;
                                        }
                                        treeTableNode.Checked = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // Same for the second tree with the row's second table.
                    if (!(m_SecondSchemaTableName.SchemaName == sSecondSchemaName && m_SecondSchemaTableName.TableName == sSecondTableName))
                    {
                        foreach (TreeNode treeSchemaNode in tvSecondTable.Nodes)
                        {
                            if (treeSchemaNode.Text == sSecondSchemaName)
                            {
                                foreach (TreeNode treeTableNode in treeSchemaNode.Nodes)
                                {
                                    if (treeTableNode.Text == sSecondTableName)
                                    {
                                        if (treeTableNode.Checked)
                                        {
                                            treeTableNode.Checked = false;
                                        }
                                        treeTableNode.Checked = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // Cached panels, so these are the ones just put on the form.
                    CButtonPanel firstButtonPanel = GetButtonPanel(sFirstSchemaName, sFirstTableName);
                    CButtonPanel secondButtonPanel = GetButtonPanel(sSecondSchemaName, sSecondTableName);

                    string FirstSearchTargetColumn = lvItem.SubItems[FIRST_COLUMN_NO].Text;
                    string SecondSearchTargetColumn = lvItem.SubItems[SECOND_COLUMN_NO].Text;

                    // Rows hold display names, which is what the panel is searched for here.
                    firstButtonPanel.MoveScrollVarToSpecificButton(FirstSearchTargetColumn, lvItem.BackColor);
                    secondButtonPanel.MoveScrollVarToSpecificButton(SecondSearchTargetColumn, lvItem.BackColor);
                }
                catch (Exception ex)
                {
                    CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                    cDBAException.Exception = ex;
                    cDBAException.OutPutMessage();
                }
                finally 
                {
                    // Repaints the list whether or not the update above failed.
                    cblvJoinList.Refresh();
                }
            }
        }


        /// <summary>
        /// Collapses or shows the tree views in both column areas. The distance of scJoin's
        /// splitter from the right edge is saved and restored so the join list keeps its width.
        /// Example: width 905 and splitter 508 save 397, and the splitter is put back at 905 - 397
        /// = 508.
        /// </summary>
        private void btnSelectedTable_Click(object sender, EventArgs e)
        {
            // Layout is suspended so the collapse and the splitter change are applied together.
            scJoin.SuspendLayout();

            int nSplitterDistanceOld = scJoin.Width - scJoin.SplitterDistance;


            // The button caption doubles as the state: "<<" means the trees are shown.
            if (btnSelectedTable.Text == "<<")
            {
                scFirstTable.Panel1Collapsed = true;
                scSecondTable.Panel1Collapsed = true;
                btnSelectedTable.Text = ">>";
            }
            else
            {
                scFirstTable.Panel1Collapsed = false;
                scSecondTable.Panel1Collapsed = false;
                btnSelectedTable.Text = "<<";
            }

            scJoin.SplitterDistance = scJoin.Width - nSplitterDistanceOld;

            scJoin.ResumeLayout();

        }
        /// <summary>
        /// Collapses or restores the whole join list side; the caption holds the state.
        /// </summary>
        private void btnCombineList_Click(object sender, EventArgs e)
        {
            if (btnJoinList.Text == ">>")
            {
                scJoin.Panel2Collapsed = true;
                btnJoinList.Text = "<<";
            }
            else {
                scJoin.Panel2Collapsed = false;
                btnJoinList.Text = ">>";
            }
        }
        /// <summary>
        /// Shows or hides both schema columns by width. Hiding first saves the current widths so a
        /// later show restores what the user last had.
        /// </summary>
        private void cbShowSchema_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowSchema.Checked)
            {
                // Restores the widths saved when the columns were hidden.
                cblvJoinList.Columns[FIRST_SCHEMA_NO].Width = m_JoinColWidth[FIRST_SCHEMA_NO];
                cblvJoinList.Columns[SECOND_SCHEMA_NO].Width = m_JoinColWidth[SECOND_SCHEMA_NO];
            }
            else
            {
                //リサイズ後の値をセットするとサイズが固定されてしまうため
                m_JoinColWidth[FIRST_SCHEMA_NO] = cblvJoinList.Columns[FIRST_SCHEMA_NO].Width;
                m_JoinColWidth[SECOND_SCHEMA_NO] = cblvJoinList.Columns[SECOND_SCHEMA_NO].Width;

                // Zero width hides the column without removing it, so subitem indexes stay the
                // same.
                cblvJoinList.Columns[FIRST_SCHEMA_NO].Width = 0;
                cblvJoinList.Columns[SECOND_SCHEMA_NO].Width = 0;
            }

        }
        /// <summary>
        /// Same as cbShowSchema_CheckedChanged, for the two table columns.
        /// </summary>
        private void cbShowTable_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowTable.Checked)
            {
                cblvJoinList.Columns[FIRST_TABLE_NO].Width = m_JoinColWidth[FIRST_TABLE_NO];
                cblvJoinList.Columns[SECOND_TABLE_NO].Width = m_JoinColWidth[SECOND_TABLE_NO];
            }
            else
            {
                //リサイズ後の値をセットするとサイズが固定されてしまうため
                m_JoinColWidth[FIRST_TABLE_NO] = cblvJoinList.Columns[FIRST_TABLE_NO].Width;
                m_JoinColWidth[SECOND_TABLE_NO] = cblvJoinList.Columns[SECOND_TABLE_NO].Width;

                cblvJoinList.Columns[FIRST_TABLE_NO].Width = 0;
                cblvJoinList.Columns[SECOND_TABLE_NO].Width = 0;
            }
        }
        /// <summary>
        /// Deletes every selected row, then selects the rows that moved into the freed positions.
        /// Example: five rows with 1 and 3 selected leave three rows; index 1 is selected again
        /// (the former row 2) and index 3 is skipped as out of range.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 < cblvJoinList.SelectedItems.Count)
                {
                    // Positions recorded before deletion, used for the selection afterwards.
                    List<int> SelectedIndex = new List<int>();
                    for (int i = 0; i < cblvJoinList.SelectedItems.Count; i++)
                    {
                        SelectedIndex.Add(cblvJoinList.SelectedItems[i].Index);
                    }

                    // Each call removes the last selected row from the list, so SelectedItems
                    // shrinks and the loop ends.
                    while (0 < cblvJoinList.SelectedItems.Count)
                    {
                        DeleteListViewItem(cblvJoinList.Items[cblvJoinList.SelectedItems[cblvJoinList.SelectedItems.Count - 1].Index]);
                    }

                    // Only positions that still exist are selected again.
                    for (int i = 0; i < SelectedIndex.Count; i++)
                    {
                        if (SelectedIndex[i] < cblvJoinList.Items.Count)
                        {
                            cblvJoinList.Items[SelectedIndex[i]].Selected = true;
                        }
                    }
                    // DeleteListViewItem already rechecks after each row; this runs once more
                    // after all of them.
                    EditCombineWarningLabelText();
                    UpdateExtract = true;
                }
                else
                {
                    CDBAException cDBAException = new CDBAException(STR_SELECT_DELETE_TARGET, "データ抽出設定");
                    cDBAException.IconType = MessageBoxIcon.Warning;
                    cDBAException.OutPutMessage();
                }
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        /// <summary>
        /// After confirmation, returns every colour, empties the colour groups, resets the button
        /// colour of both columns of every row, and clears the list.
        /// </summary>
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            try
            {
                CDBAException cDBAException = new CDBAException(STR_ALL_CLEAR, "データ抽出設定");
                cDBAException.IconType = MessageBoxIcon.Warning;
                cDBAException.ButtonType = MessageBoxButtons.OKCancel;
                // Cancel leaves rows, colours and the update flag unchanged.
                if (DialogResult.OK == cDBAException.OutPutMessage())
                {
                    // All colours go back together, so the per-row returns of DeleteListViewItem
                    // are not needed here.
                    m_cColorMngr.ReturnAllColor();
                    m_ListViewItemColorMngr.Clear();
                    foreach (ListViewItem cItem in cblvJoinList.Items)
                    {
                        // These hold the column names of the two sides, which is what
                        // ChangeDefaultColor is given below.
                        string sFirstColumnAttr = cItem.SubItems[FIRST_COLUMN_NO].Text;
                        string sSecondColumnAttr = cItem.SubItems[SECOND_COLUMN_NO].Text;

                        CButtonPanel cButtonPanel;
                        cButtonPanel = GetButtonPanel(cItem.SubItems[FIRST_SCHEMA_NO].Text, cItem.SubItems[FIRST_TABLE_NO].Text);
                        // Each button is reset and redrawn on its own panel.
                        cButtonPanel.ChangeDefaultColor(sFirstColumnAttr);
                        cButtonPanel.DrawButton();

                        cButtonPanel = GetButtonPanel(cItem.SubItems[SECOND_SCHEMA_NO].Text, cItem.SubItems[SECOND_TABLE_NO].Text);
                        cButtonPanel.ChangeDefaultColor(sSecondColumnAttr);
                        cButtonPanel.DrawButton();
                    }

                    // Clearing the rows makes the renumbering below a no-op and disables every
                    // list button.
                    cblvJoinList.Items.Clear();
                    ListViewNoRefresh();

                    AdjustButtonEnable();
                    EditCombineWarningLabelText();
                    UpdateExtract = true;
                }
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }

        }
        /// <summary>
        /// True when two rows share a column endpoint (schema, table and column) on any combination
        /// of sides. This is the rule for colour groups: rows that touch the same column get the
        /// same colour. Example: A.x=B.y and B.y=C.z share B.y, so they match.
        /// </summary>
        private bool CompareListViewItem(ListViewItem lvi1, ListViewItem lvi2)
        {
            bool fResult = false;
            // Four cases: first-first, first-second, second-first and second-second.
            if ((lvi1.SubItems[FIRST_SCHEMA_NO].Text == lvi2.SubItems[FIRST_SCHEMA_NO].Text
                && lvi1.SubItems[FIRST_TABLE_NO].Text == lvi2.SubItems[FIRST_TABLE_NO].Text
                && lvi1.SubItems[FIRST_COLUMN_NO].Text == lvi2.SubItems[FIRST_COLUMN_NO].Text)
                || (lvi1.SubItems[FIRST_SCHEMA_NO].Text == lvi2.SubItems[SECOND_SCHEMA_NO].Text
                && lvi1.SubItems[FIRST_TABLE_NO].Text == lvi2.SubItems[SECOND_TABLE_NO].Text
                && lvi1.SubItems[FIRST_COLUMN_NO].Text == lvi2.SubItems[SECOND_COLUMN_NO].Text)
                || (lvi1.SubItems[SECOND_SCHEMA_NO].Text == lvi2.SubItems[FIRST_SCHEMA_NO].Text
                && lvi1.SubItems[SECOND_TABLE_NO].Text == lvi2.SubItems[FIRST_TABLE_NO].Text
                && lvi1.SubItems[SECOND_COLUMN_NO].Text == lvi2.SubItems[FIRST_COLUMN_NO].Text)
                || (lvi1.SubItems[SECOND_SCHEMA_NO].Text == lvi2.SubItems[SECOND_SCHEMA_NO].Text
                && lvi1.SubItems[SECOND_TABLE_NO].Text == lvi2.SubItems[SECOND_TABLE_NO].Text
                && lvi1.SubItems[SECOND_COLUMN_NO].Text == lvi2.SubItems[SECOND_COLUMN_NO].Text))
            {
                fResult = true;
            }
            return fResult;
        }
        /// <summary>
        /// Inserts a row at nListIndex and gives it a colour. A row sharing no column with existing
        /// rows borrows a new colour; otherwise it takes the colour of the first sharing row, and
        /// every row of any other colour among the sharing rows is recoloured to it, with those
        /// colours returned. Example: A.x-B.y red and C.z-D.w blue, then B.y-C.z shares with both:
        /// it becomes red, the blue row turns red and blue is returned.
        /// </summary>
        private void AddListViewItem(ListViewItem AddListViewItem, int nListIndex)
        {
            Color cBackColor = Color.White;

            string sFirstSchemaNameList = AddListViewItem.SubItems[FIRST_SCHEMA_NO].Text;
            string sFirstTableNameList = AddListViewItem.SubItems[FIRST_TABLE_NO].Text;
            string sFirstColumnList = AddListViewItem.SubItems[FIRST_COLUMN_NO].Text;

            string sSecondSchemaNameList = AddListViewItem.SubItems[SECOND_SCHEMA_NO].Text;
            string sSecondTableNameList = AddListViewItem.SubItems[SECOND_TABLE_NO].Text;
            string sSecondColumnList = AddListViewItem.SubItems[SECOND_COLUMN_NO].Text;


            #region 追加するViewItemの中で同じ色になるやつらをリストに突っ込む
            // Collected before inserting, so the new row does not compare with itself.
            List<ListViewItem> cSameColorList = new List<ListViewItem>();
            foreach (ListViewItem cItem in cblvJoinList.Items)
            {
                if (CompareListViewItem(cItem, AddListViewItem))
                {
                    cSameColorList.Add(cItem);
                }
            }
            #endregion

            // No shared column means a new colour group.
            if (cSameColorList.Count == 0)
            {
                // The colour source is CColorMngr; the colour comes back through ReturnColor.
                m_cColorMngr.BorrowColor(out cBackColor);
            }
            else
            {
                // The group's colour is the first sharing row's colour; rows in other groups are
                // merged into it below.
                cBackColor = cSameColorList[0].BackColor;
                List<Color> sDeleteColorMngr = new List<Color>();

                // Each other colour is listed once.
                for (int i = 1; i < cSameColorList.Count; i++)
                {
                    if (cBackColor != cSameColorList[i].BackColor)
                    {
                        if (!sDeleteColorMngr.Contains(cSameColorList[i].BackColor))
                        {
                            sDeleteColorMngr.Add(cSameColorList[i].BackColor);
                        }
                    }
                }

                // Every row in the list with a merged colour is recoloured, not only the sharing
                // rows, so whole groups move over.
                foreach (Color eDeleteColor in sDeleteColorMngr)
                {
                    #region 重複してるものがあるので削る
                    // The row's reference leaves the old group before it is recoloured.
                    foreach (ListViewItem cItem in cblvJoinList.Items)
                    {
                        if (cItem.BackColor == eDeleteColor)
                        {
                            //削除前にItem管理クラスから参照を削除しておかないとClearで消えてしまう
                            if (m_ListViewItemColorMngr.ContainsKey(eDeleteColor))
                            {
                                m_ListViewItemColorMngr[eDeleteColor].Remove(cItem);
                                if (m_ListViewItemColorMngr[eDeleteColor].Count == 0)
                                {
                                    m_ListViewItemColorMngr.Remove(eDeleteColor);
                                }
                            }

                            // The fore colour is derived from the back colour by
                            // CCommon.ColorFromBackColor.
                            cItem.BackColor = cBackColor;
                            cItem.ForeColor = CCommon.ColorFromBackColor(cBackColor, true);

                            // The buttons of both of the row's columns take the new colour too.
                            GetButtonPanel(cItem.SubItems[FIRST_SCHEMA_NO].Text, cItem.SubItems[FIRST_TABLE_NO].Text).SetFixedButtonColor(cItem.SubItems[FIRST_COLUMN_NO].Text, cBackColor);
                            GetButtonPanel(cItem.SubItems[SECOND_SCHEMA_NO].Text, cItem.SubItems[SECOND_TABLE_NO].Text).SetFixedButtonColor(cItem.SubItems[SECOND_COLUMN_NO].Text, cBackColor);

                            // Rows are added to the target group only when that group already
                            // exists.
                            if (m_ListViewItemColorMngr.ContainsKey(cBackColor))
                            {
                                m_ListViewItemColorMngr[cBackColor].Add(cItem);
                            }
                        }
                    }
                    #endregion

                    // The merged colour is no longer used by any row and goes back to the manager.
                    m_cColorMngr.ReturnColor(eDeleteColor);
                }

            }

            // Only the No cell is coloured; ListViewItem.BackColor reads this cell, which is how
            // the colour groups compare rows.
            AddListViewItem.UseItemStyleForSubItems = false;
            AddListViewItem.SubItems[0].BackColor = cBackColor;
            AddListViewItem.SubItems[0].ForeColor = CCommon.ColorFromBackColor(cBackColor, true);

            //リストに色を付けた後でアイテムを追加
            cblvJoinList.Items.Insert(nListIndex, AddListViewItem);
            


            //登録前にキー無かったら登録している
            if (!m_ListViewItemColorMngr.ContainsKey(cBackColor))
            {
                // A new colour has no group yet; the empty list object becomes its group.
                cSameColorList.Clear();
                m_ListViewItemColorMngr.Add(cBackColor, cSameColorList);
            }

            // The new row joins its colour group.
            m_ListViewItemColorMngr[cBackColor].Add(AddListViewItem);

            #region 追加する色を再度ボタンパネルに登録する
            // Marks the two chosen columns on their panels with the row colour.
            GetButtonPanel(sFirstSchemaNameList, sFirstTableNameList).SetFixedButtonColor(sFirstColumnList, cBackColor);
            GetButtonPanel(sSecondSchemaNameList, sSecondTableNameList).SetFixedButtonColor(sSecondColumnList, cBackColor);
            #endregion

            #region リストのNo更新、結合警告更新、自動ボタン更新のアップデートフラグを立てる
            // Renumber, recheck and flag after the insert, then refresh the list buttons.
            ListViewNoRefresh();
            EditCombineWarningLabelText();
            UpdateExtract = true;

            AdjustButtonEnable();
            #endregion

        }
        /// <summary>
        /// Removes a row and repairs the colours. The row leaves its colour group; if two or more
        /// rows remain they are split into groups connected by shared columns, each split-off part
        /// borrowing a new colour, and a group left empty returns its colour. Buttons of the
        /// removed row are reset, then every remaining row's buttons are coloured again.
        /// </summary>
        private void DeleteListViewItem(ListViewItem DeleteListViewItem)
        {
            #region 経歴的に使わなくなるスキーマ・テーブル・カラム
            // Read before removal and used to reset these buttons afterwards.
            string sFirstColumn = DeleteListViewItem.SubItems[FIRST_COLUMN_NO].Text;
            string sSecondColumn = DeleteListViewItem.SubItems[SECOND_COLUMN_NO].Text;
            #endregion

            // The No cell's colour is the row's group colour.
            Color cBackColor = DeleteListViewItem.SubItems[0].BackColor;
            #region このアイテムの色が被っていた場合、色を分ける
            if (m_ListViewItemColorMngr.ContainsKey(cBackColor))
            {
                List<ListViewItem> DivideItemList = m_ListViewItemColorMngr[cBackColor];

                // Removing the row may disconnect the rest of its group.
                DivideItemList.Remove(DeleteListViewItem);
                
                // One remaining row is still connected to itself and keeps the colour.
                if (DivideItemList.Count > 1)
                {
                    List<ListViewItem> DividedItemList = new List<ListViewItem>();
                    // cBackColor is reassigned inside the loop, so each pass splits the group just
                    // created. Example: rows a, b, c where a and b share a column and c does not:
                    // the first pass keeps a and b and moves c to a new colour, and the second
                    // pass finds nothing more to split.
                    while (DevideListViewItemList(m_ListViewItemColorMngr[cBackColor], DividedItemList))
                    {
                        //詰め直し
                        m_cColorMngr.BorrowColor(out cBackColor);

                        // The split-off rows become a new group under the borrowed colour.
                        m_ListViewItemColorMngr.Add(cBackColor, DividedItemList);
                        for (int i = 0; i < DividedItemList.Count; i++)
                        {
                            DividedItemList[i].BackColor = cBackColor;
                            DividedItemList[i].ForeColor = CCommon.ColorFromBackColor(cBackColor, true);
                        }

                        DividedItemList = new List<ListViewItem>();
                    }
                }
                else {
                    // An empty group returns its colour to the manager.
                    if (DivideItemList.Count == 0) {
                        //0個になったら返す
                        m_cColorMngr.ReturnColor(DeleteListViewItem.BackColor);
                    }
                }

            }
            #endregion

            #region リストを削除
            // The row object keeps its subitems after removal, so they are still read below.
            DeleteListViewItem.Remove();
            #endregion

            #region 要素削除ボタンパネル更新
            // Resets the buttons of both columns of the removed row.
            CButtonPanel cButtonPanel;
            cButtonPanel = GetButtonPanel(DeleteListViewItem.SubItems[FIRST_SCHEMA_NO].Text, DeleteListViewItem.SubItems[FIRST_TABLE_NO].Text);
            cButtonPanel.ChangeDefaultColor(sFirstColumn);
            cButtonPanel.DrawButton();

            cButtonPanel = GetButtonPanel(DeleteListViewItem.SubItems[SECOND_SCHEMA_NO].Text, DeleteListViewItem.SubItems[SECOND_TABLE_NO].Text);
            cButtonPanel.ChangeDefaultColor(sSecondColumn);
            cButtonPanel.DrawButton();


            #region リロード
            // Colours every remaining row's buttons again, since a column reset above may still be
            // used by another row and split groups now have new colours.
            foreach (ListViewItem lviItem in cblvJoinList.Items)
            {


                cButtonPanel = GetButtonPanel(lviItem.SubItems[FIRST_SCHEMA_NO].Text, lviItem.SubItems[FIRST_TABLE_NO].Text);
                cButtonPanel.SetFixedButtonColor(lviItem.SubItems[FIRST_COLUMN_NO].Text, lviItem.BackColor);
                cButtonPanel.DrawButton();

                cButtonPanel = GetButtonPanel(lviItem.SubItems[SECOND_SCHEMA_NO].Text, lviItem.SubItems[SECOND_TABLE_NO].Text);
                cButtonPanel.SetFixedButtonColor(lviItem.SubItems[SECOND_COLUMN_NO].Text, lviItem.BackColor);
                cButtonPanel.DrawButton();

            }
            #endregion

            #endregion

            #region カラム一覧No更新、結合警告更新、自動ボタン更新のアップデートフラグを立てる
            ListViewNoRefresh();
            EditCombineWarningLabelText();
            UpdateExtract = true;

            AdjustButtonEnable();
            #endregion
        }
        /// <summary>
        /// Splits BaseListViewItemList into the part connected to its first row and the rest, which
        /// is left in DivideListViewList. Returns true when anything is left, that is, when the
        /// list was not all connected.
        /// </summary>
        private bool DevideListViewItemList(List<ListViewItem> BaseListViewItemList, List<ListViewItem> DivideListViewList)
        {
            // The caller's list object is reused, so it is emptied first.
            DivideListViewList.Clear();

            //としたに移動
            while (1 < BaseListViewItemList.Count)
            {
                // All but the first row are moved out; the first row seeds the connected part.
                DivideListViewList.Add(BaseListViewItemList[1]);

                BaseListViewItemList.RemoveAt(1);
            }
            
            // The base list grows while it is scanned, so rows added to it are also used to pull
            // in further rows.
            for (int BaseI = 0; BaseI < BaseListViewItemList.Count; BaseI++)
            {
                // pI counts removals, so AddI - pI stays on the element that moved into the
                // removed one's place.
                for (int AddI = 0, pI = 0; AddI - pI < DivideListViewList.Count; AddI++)
                {
                    if (CompareListViewItem(BaseListViewItemList[BaseI], DivideListViewList[AddI - pI]))
                    {
                        #region BaseからしたのリストにDeleteItemを移動
                        // A row sharing a column with a connected row becomes connected too.
                        BaseListViewItemList.Add(DivideListViewList[AddI - pI]);
                        DivideListViewList.RemoveAt(AddI - pI);
                        pI++;
                        #endregion
                    }
                }
            }

            // Rows still in the divide list share no column with the connected part.
            bool fResult = false;
            if (0 < DivideListViewList.Count)
            {
                fResult = true;
            }

            return fResult;
        }

        /// <summary>
        /// パネルのサイズ変更イベント
        /// </summary>
        private void plSelectedTable_Resize(object sender, EventArgs e)
        {
            // Keeps the title label centred whenever the panel resizes.
            lblSelectedTable.Location = SCDBAccessCommon.GetCenterPosition(plSelectedTable.Size, lblSelectedTable.Size);
        }

        /// <summary>
        /// パネルのサイズ変更イベント
        /// </summary>
        private void plJoinCondition_Resize(object sender, EventArgs e)
        {
            // Centres the join list title in its panel.
            lblJoinCondition.Location = SCDBAccessCommon.GetCenterPosition(plJoinCondition.Size, lblJoinCondition.Size);
        }
        /// <summary>
        /// 選択した結合条件を一つ上に
        /// </summary>
        private void btnAbove_Click(object sender, EventArgs e) {
            // Swaps the first selected row with the one above. Index 0 would give -1; only
            // AdjustButtonEnable, which disables this button for the first row, keeps that from
            // happening.
            if (0 < cblvJoinList.SelectedItems.Count) {
                // Swapping changes row order, which the outer join check depends on, so it is
                // rechecked below.
                SCDBAccessCommon.SwapListViewItem(cblvJoinList, cblvJoinList.SelectedItems[0].Index - 1, cblvJoinList.SelectedItems[0].Index);

                ListViewNoRefresh();

                EditCombineWarningLabelText();
                UpdateExtract = true;
                
                AdjustButtonEnable();
            }
        }
        private void btnBelow_Click(object sender, EventArgs e) {
            // Swaps the first selected row with the one below; AdjustButtonEnable disables this
            // button for the last row.
            if (0 < cblvJoinList.SelectedItems.Count) {
                // The swapped row keeps the selection, so AdjustButtonEnable can update the
                // buttons for its new position.
                SCDBAccessCommon.SwapListViewItem(cblvJoinList, cblvJoinList.SelectedItems[0].Index, cblvJoinList.SelectedItems[0].Index + 1);

                ListViewNoRefresh();

                EditCombineWarningLabelText();
                UpdateExtract = true;

                AdjustButtonEnable();
            }
        }
        /// <summary>
        /// 順番指定なし選択
        /// </summary>
        private void tsmiNonOrder_Click(object sender, EventArgs e)
        {

            // Sets the button order of the panel the context menu was opened on, as recorded by
            // cmsButtonPanel_Opening in m_eButtonPanelPos.
            try
            {
                CButtonPanel cButtonPanel = GetButtonPanel(GetSchemaTableName(m_eButtonPanelPos).SchemaName, GetSchemaTableName(m_eButtonPanelPos).TableName);

                tsmiNonOrder.Checked = true;
                tsmiAscending.Checked = false;
                tsmiDescending.Checked = false;

                // The panel orders its buttons by this value.
                cButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.BUTTON_ORDER;
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        /// <summary>
        /// 昇順選択
        /// </summary>
        private void tsmiAscending_Click(object sender, EventArgs e)
        {

            // Same as tsmiNonOrder_Click, with ascending order.
            try
            {
                CButtonPanel cButtonPanel = GetButtonPanel(GetSchemaTableName(m_eButtonPanelPos).SchemaName, GetSchemaTableName(m_eButtonPanelPos).TableName);

                tsmiNonOrder.Checked = false;
                tsmiAscending.Checked = true;
                tsmiDescending.Checked = false;

                cButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.ASCEND_ORDER;
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        /// <summary>
        /// 降順選択
        /// </summary>
        private void tsmiDescending_Click(object sender, EventArgs e)
        {

            // Same as tsmiNonOrder_Click, with descending order.
            try
            {
                CButtonPanel cButtonPanel = GetButtonPanel(GetSchemaTableName(m_eButtonPanelPos).SchemaName, GetSchemaTableName(m_eButtonPanelPos).TableName);

                tsmiNonOrder.Checked = false;
                tsmiAscending.Checked = false;
                tsmiDescending.Checked = true;

                cButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.DESCEND_ORDER;
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        private void cmsButtonPanel_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // The side is chosen by the pointer's X position inside the first side's button
                // area, then the second side's.
                Point point = scFirstTable.Panel2.PointToClient(Cursor.Position);

                //ボタンパネルに表示されているかの判定
                if ((0 < point.X) && (point.X < scFirstTable.Panel2.Width))
                {
                    m_eButtonPanelPos = EButtonPanelPos.FIRST;
                }
                else
                {
                    point = scSecondTable.Panel2.PointToClient(Cursor.Position);

                    if ((0 < point.X) && (point.X < scSecondTable.Panel2.Width))
                    {
                        m_eButtonPanelPos = EButtonPanelPos.SECOND;
                    }
                    else
                    {
                        // A pointer over neither button area cancels the menu.
                        e.Cancel = true;
                    }

                }

                SCDBAccessCommon.STableName sTableName = GetSchemaTableName(m_eButtonPanelPos);

                // A side with no table also cancels the menu.
                if (!string.IsNullOrEmpty(sTableName.SchemaName) && !string.IsNullOrEmpty(sTableName.TableName)) {
                    CButtonPanel cButtonPanel = GetButtonPanel(sTableName.SchemaName, sTableName.TableName);

                    ButtonPanelContextMenuOpening(cButtonPanel, tsmiOrder, tsmiShowData, tsmiShowIndexInfo, tsmiSearch);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }
        }
        private void ButtonPanelContextMenuOpening(CButtonPanel cButtonPanel, ToolStripMenuItem Order, ToolStripMenuItem ShowData, ToolStripMenuItem ShowIndexInfo, ToolStripMenuItem Search)
        {
            // A panel with no buttons cannot be sorted, searched or have its indexes shown.
            if (cButtonPanel.ButtonNum == 0)
            {
                Order.Enabled = false;
                ShowIndexInfo.Enabled = false;
                Search.Enabled = false;
            }
            else
            {
                Order.Enabled = true;
                // Disabled while an index info display started from this form is running.
                ShowIndexInfo.Enabled = !m_fIndexInfo;
                Search.Enabled = true;
            }

            // Saved so tsmiShowData_Click can find the button that was under the pointer.
            m_ContextMenuPoint = cButtonPanel.PointToClient(Cursor.Position);
            string sButtonName = cButtonPanel.GetPointButtonName(m_ContextMenuPoint);

            // Data view needs an enabled button under the pointer and no data display already
            // running from this form.
            if ((sButtonName == null) || m_fShowData)
            {
                ShowData.Enabled = false;
            }
            else
            {
                if (cButtonPanel.GetButtonEnable(sButtonName))
                {
                    ShowData.Enabled = true;
                }
                else
                {
                    ShowData.Enabled = false;
                }
            }


            // The check marks reflect the order of the panel under the pointer, since each panel
            // keeps its own.
            tsmiNonOrder.Checked = false;
            tsmiAscending.Checked = false;
            tsmiDescending.Checked = false;

            switch (cButtonPanel.ButtonOrder)
            {
                case CButtonPanel.EButtonOrder.BUTTON_ORDER:
                    tsmiNonOrder.Checked = true;
                    break;
                case CButtonPanel.EButtonOrder.ASCEND_ORDER:
                    tsmiAscending.Checked = true;
                    break;
                case CButtonPanel.EButtonOrder.DESCEND_ORDER:
                    tsmiDescending.Checked = true;
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Shows the data of the column under the point where the menu opened. The display name is
        /// mapped to database names, and the column type is classified by the DBMS as numeric,
        /// date, string or other, tested in that order.
        /// </summary>
        private void tsmiShowData_Click(object sender, EventArgs e)
        {
            try
            {
                string SchemaName = GetSchemaTableName(m_eButtonPanelPos).SchemaName;
                string TableName = GetSchemaTableName(m_eButtonPanelPos).TableName;
                CButtonPanel cButtonPanel = GetButtonPanel(SchemaName, TableName);

                // Uses the point stored when the menu opened, not the current pointer position.
                string sButtonName = cButtonPanel.GetPointButtonName(m_ContextMenuPoint);

                string sTableNameByDB;
                string sColumnNameByDB;
                // Database names are used for the column contents display.
                m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, sButtonName, out sTableNameByDB, out sColumnNameByDB);

                string sColumnAttrName = "";
                m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, sTableNameByDB, sColumnNameByDB, ref sColumnAttrName);

                CShowColumnContentsFrm.EColumnType eColumnType = CShowColumnContentsFrm.EColumnType.ETC;
                // The first matching type test wins; a type none of them accept stays ETC.
                if (m_cMainFrm.SchemaMngr.DBMS.IsNumericType(sColumnAttrName))
                {
                    eColumnType = CShowColumnContentsFrm.EColumnType.NUMERIC;
                }
                else if (m_cMainFrm.SchemaMngr.DBMS.IsDatePeriodType(sColumnAttrName))
                {
                    eColumnType = CShowColumnContentsFrm.EColumnType.DATE;
                }
                else if (m_cMainFrm.SchemaMngr.DBMS.IsStringType(sColumnAttrName))
                {
                    eColumnType = CShowColumnContentsFrm.EColumnType.STRING;
                }

                CShowColumnContentsFrm.SColumnContentsInfo sColumnContentsInfo = new CShowColumnContentsFrm.SColumnContentsInfo();
                sColumnContentsInfo.SchemaName = SchemaName;
                sColumnContentsInfo.TableName = sTableNameByDB;
                sColumnContentsInfo.ColumnName = sColumnNameByDB;
                sColumnContentsInfo.ColumnAttrName = sColumnAttrName;
                sColumnContentsInfo.fIsExistSchemaName = m_cMainFrm.SchemaMngr.IsExistSchemaName;
                sColumnContentsInfo.eColumnType = eColumnType;
                sColumnContentsInfo.eColumnContentsMode = CShowColumnContentsFrm.EColumnContentsMode.SHOWONLY;
                sColumnContentsInfo.IcDBMS = m_cMainFrm.SchemaMngr.DBMS;
                sColumnContentsInfo.sODBCConnectInfo = m_cMainFrm.SchemaMngr.GetConnectInfo();
                sColumnContentsInfo.OutputFileDefaultDirectory = m_cMainFrm.DBAExtractInfo.OutputFileDefaultDirectory;

                // The flag disables the data view menu entry while ShowColumnData is running.
                m_fShowData = true;

                SCDBAccessCommon.ShowColumnData(sColumnContentsInfo);

                m_fShowData = false;

            }
            catch (Exception ex)
            {
                CDBAException cDBAException = new CDBAException(ex.Message ,"データ抽出設定");
                cDBAException.Exception = ex;
                cDBAException.OutPutMessage();
            }

        }
        /// <summary>
        /// Shows index information for the table of the side the menu was opened on, with
        /// m_fIndexInfo disabling the menu entry while the call runs.
        /// </summary>
        private void tsmiShowIndexInfo_Click(object sender, EventArgs e)
        {
            string SchemaName = GetSchemaTableName(m_eButtonPanelPos).SchemaName;
            string TableName = GetSchemaTableName(m_eButtonPanelPos).TableName;

            m_fIndexInfo = true;
            SCDBAccessCommon.ShowIndexInfo(SchemaName, TableName, m_cMainFrm.SchemaMngr.IsExistSchemaName, m_cMainFrm.SchemaMngr.GetConnectInfo());
            m_fIndexInfo = false;
        }

        /// <summary>
        /// Table and panel searched by ButtonSearch, set by tsmiSearch_Click or SearchTarget.
        /// </summary>
        private SCDBAccessCommon.STableName m_SearchTargetTableName;

        private CButtonPanel m_SearchTargetButtonPanel;

        /// <summary>
        /// Search from the context menu targets the side the menu was opened on; the dialog calls
        /// ButtonSearch for each search.
        /// </summary>
        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            this.m_SearchTargetTableName.SchemaName = GetSchemaTableName(m_eButtonPanelPos).SchemaName;
            this.m_SearchTargetTableName.TableName = GetSchemaTableName(m_eButtonPanelPos).TableName;
            this.m_SearchTargetButtonPanel = GetButtonPanel(this.m_SearchTargetTableName.SchemaName, this.m_SearchTargetTableName.TableName);
            SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);

        }
        /// <summary>
        /// Search callback for the dialog. Returns -1 when no target is set or the target table is
        /// no longer shown on either side. Otherwise clears earlier results on both shown panels,
        /// maps the dialog's options to the panel's, and returns the panel's search result.
        /// </summary>
        private int ButtonSearch(SCSearchCommon.SReplaceInfo sReplaceInfo) {
            //検索対象が指定されてない場合はエラー
            if ((m_SearchTargetButtonPanel == null) || 
                ((m_SearchTargetTableName.Compare(m_FirstSchemaTableName) == false)
                 && (m_SearchTargetTableName.Compare(m_SecondSchemaTableName) == false)))
            {
                return -1;
            }

            //他の検索結果をクリアする
            if (!string.IsNullOrEmpty(m_FirstSchemaTableName.SchemaName) && !string.IsNullOrEmpty(m_FirstSchemaTableName.TableName))
            {
                GetButtonPanel(m_FirstSchemaTableName.SchemaName, m_FirstSchemaTableName.TableName).ClearSearchResult();
            }
            if (!string.IsNullOrEmpty(m_SecondSchemaTableName.SchemaName) && !string.IsNullOrEmpty(m_SecondSchemaTableName.TableName))
            {
                GetButtonPanel(m_SecondSchemaTableName.SchemaName, m_SecondSchemaTableName.TableName).ClearSearchResult();
            }

            // Each dialog option is mapped to the panel's own enum; any value but the ones named
            // gives the other choice.
            CButtonPanel.SSearchInfo sSearchInfo;
            sSearchInfo.SearchWord = sReplaceInfo.SearchWord;
            sSearchInfo.nStartPos = sReplaceInfo.nStartPos;
            sSearchInfo.eUpperLowerCase = (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.DISTINCT) ? CButtonPanel.EUpperLowerCase.DISTINCT : CButtonPanel.EUpperLowerCase.IGNORE;
            sSearchInfo.eMatch = (sReplaceInfo.eMatch == SCSearchCommon.EMatch.PART) ? CButtonPanel.EMatch.PART : CButtonPanel.EMatch.All;
            sSearchInfo.eDirect = (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN) ? CButtonPanel.EDirect.DOWN : CButtonPanel.EDirect.UP;

            // -1 from the panel ends the search and shows the end-of-search message.
            int nResult = m_SearchTargetButtonPanel.SearchButton(sSearchInfo);
            if (nResult == -1)
            {
                CDBAException cDBAException = new CDBAException("最後まで検索しました。", "データ抽出設定");
                cDBAException.IconType = MessageBoxIcon.Information;
                cDBAException.OutPutMessage();
            }

            return nResult;
        }
        /// <summary>
        /// Search entry point for callers outside this form. With both sides shown the user picks
        /// one of the two tables (index 0 for the first, 1 for the second); with one side shown
        /// that side is used. Cancelling the choice leaves the target empty, and no search dialog
        /// opens.
        /// </summary>
        public void SearchTarget()
        {
            // Resetting first means a cancelled choice leaves no target from an earlier search.
            this.m_SearchTargetTableName.SchemaName = null;
            this.m_SearchTargetTableName.TableName = null;
            this.m_SearchTargetButtonPanel = null;

            if (!string.IsNullOrEmpty(m_FirstSchemaTableName.SchemaName)
             && !string.IsNullOrEmpty(m_FirstSchemaTableName.TableName)
             && !string.IsNullOrEmpty(m_SecondSchemaTableName.SchemaName)
             && !string.IsNullOrEmpty(m_SecondSchemaTableName.TableName))
            {
                Dictionary<string, List<string>> sSelectTargetList = new Dictionary<string, List<string>>();

                List<string> sTableList = new List<string>();
                // The list order fixes the index meaning checked below.
                sTableList.Add(string.Format("{0}スキーマの{1}テーブル", m_FirstSchemaTableName.SchemaName, m_FirstSchemaTableName.TableName));
                sTableList.Add(string.Format("{0}スキーマの{1}テーブル", m_SecondSchemaTableName.SchemaName, m_SecondSchemaTableName.TableName));

                sSelectTargetList.Add("ボタン", sTableList);
                using (CSelectSearchTargetFrm cSelectSearchTargetFrm = new CSelectSearchTargetFrm(sSelectTargetList))
                {
                    if (DialogResult.OK == cSelectSearchTargetFrm.ShowDialog())
                    {
                        int nSelectTargetNo = cSelectSearchTargetFrm.GetSearchTagetIndex();

                        if (nSelectTargetNo == 0)
                        {
                            this.m_SearchTargetTableName = this.m_FirstSchemaTableName;
                        }
                        else if (nSelectTargetNo == 1)
                        {
                            this.m_SearchTargetTableName = this.m_SecondSchemaTableName;
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(m_FirstSchemaTableName.SchemaName)
                    && !string.IsNullOrEmpty(m_FirstSchemaTableName.TableName))
            {
                this.m_SearchTargetTableName = this.m_FirstSchemaTableName;
            }
            else if (!string.IsNullOrEmpty(m_SecondSchemaTableName.SchemaName)
                    && !string.IsNullOrEmpty(m_SecondSchemaTableName.TableName))
            {
                this.m_SearchTargetTableName = this.m_SecondSchemaTableName;
            }

            // The dialog opens only when a table was chosen.
            if (!string.IsNullOrEmpty(this.m_SearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(this.m_SearchTargetTableName.TableName)) {
                this.m_SearchTargetButtonPanel = GetButtonPanel(this.m_SearchTargetTableName.SchemaName, this.m_SearchTargetTableName.TableName);
                SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);
            }
        }
        /// <summary>
        /// True when any of the four recorded names is non-empty.
        /// </summary>
        public bool IsExistSearchTarget()
        {
            bool fResult = false;
            if (!string.IsNullOrEmpty(m_FirstSchemaTableName.SchemaName)
                || !string.IsNullOrEmpty(m_FirstSchemaTableName.TableName)
                || !string.IsNullOrEmpty(m_SecondSchemaTableName.SchemaName)
                || !string.IsNullOrEmpty(m_SecondSchemaTableName.TableName))
            {
                fResult = true;
            }
            return fResult;
        }
        /// <summary>
        /// Replace does nothing in this form.
        /// </summary>
        public void ReplaceTarget()
        {

        }
        /// <summary>
        /// Always false, so this form never reports a replace target.
        /// </summary>
        public bool IsExistReplaceTarget()
        {
            bool fResult = false;

            return fResult;
        }
        /// <summary>
        /// Rebuilds both trees from the given tree of selected tables, keeping each side's checked
        /// table when it is still present.
        /// </summary>
        public void SetSelectedTreeView(TreeView SelectedTreeView)
        {
            SetSelectedTreeView(SelectedTreeView, tvFirstTable);
            SetSelectedTreeView(SelectedTreeView, tvSecondTable);
        }
        /// <summary>
        /// Returns each schema with the distinct tables used on either side of any row; an empty
        /// list gives an empty dictionary.
        /// </summary>
        public void GetJoinTableName(out Dictionary<string, List<string>> JoinSchemaTableName)
        {
            JoinSchemaTableName = new Dictionary<string, List<string>>();
            foreach (ListViewItem item in cblvJoinList.Items)
            {
                if (!JoinSchemaTableName.ContainsKey(item.SubItems[FIRST_SCHEMA_NO].Text))
                {
                    List<string> tableNameList = new List<string>();
                    tableNameList.Add(item.SubItems[FIRST_TABLE_NO].Text);

                    JoinSchemaTableName.Add(item.SubItems[FIRST_SCHEMA_NO].Text, tableNameList);
                }
                else if (!JoinSchemaTableName[item.SubItems[FIRST_SCHEMA_NO].Text].Contains(item.SubItems[FIRST_TABLE_NO].Text))
                {
                    JoinSchemaTableName[item.SubItems[FIRST_SCHEMA_NO].Text].Add(item.SubItems[FIRST_TABLE_NO].Text);
                }

                if (!JoinSchemaTableName.ContainsKey(item.SubItems[SECOND_SCHEMA_NO].Text))
                {
                    List<string> tableNameList = new List<string>();
                    tableNameList.Add(item.SubItems[SECOND_TABLE_NO].Text);

                    JoinSchemaTableName.Add(item.SubItems[SECOND_SCHEMA_NO].Text, tableNameList);
                }
                else if (!JoinSchemaTableName[item.SubItems[SECOND_SCHEMA_NO].Text].Contains(item.SubItems[SECOND_TABLE_NO].Text))
                {
                    JoinSchemaTableName[item.SubItems[SECOND_SCHEMA_NO].Text].Add(item.SubItems[SECOND_TABLE_NO].Text);
                }
            }
        }
        /// <summary>
        /// 結合しようの取得
        /// </summary>
        public void GetTableJoinInfo(CSQLInformationMngr cSQLInformationMngr)
        {

            // Replaces the manager's join list with one condition per row, in list order; aliases
            // are left null and table names are the display names shown in the rows.
            cSQLInformationMngr.JoinConditionList.Clear();
            foreach (ListViewItem cItem in cblvJoinList.Items)
            {
                SCDBAccessCommon.SJoinCondition sJoincondition;
                sJoincondition.FirstSchemaName = cItem.SubItems[FIRST_SCHEMA_NO].Text;
                sJoincondition.FirstTableName = cItem.SubItems[FIRST_TABLE_NO].Text;
                sJoincondition.FirstColumnName = cItem.SubItems[FIRST_COLUMN_NO].Text;

                sJoincondition.eJoinType = SCDBAccessCommon.GetBindConditionType(cItem.SubItems[COMBINE_NO].Text);

                sJoincondition.SecondSchemaName = cItem.SubItems[SECOND_SCHEMA_NO].Text;
                sJoincondition.SecondTableName = cItem.SubItems[SECOND_TABLE_NO].Text;
                sJoincondition.SecondColumnName = cItem.SubItems[SECOND_COLUMN_NO].Text;

                sJoincondition.FirstAliasTableName = null;
                sJoincondition.SecondAliasTableName = null;

                cSQLInformationMngr.JoinConditionList.Add(sJoincondition);
            }

            // The auto search choice is saved with the joins; SetTableJoinInfo restores it.
            if (rbAutoSearch_DispName.Checked)
            {
                cSQLInformationMngr.AutoSearch = CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_DISPNAME;
            }
            else if (rbAutoSearch_InsideName.Checked)
            {
                cSQLInformationMngr.AutoSearch = CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_INSIDENAME;
            }
            else if (rbAutoSearch_None.Checked)
            {
                cSQLInformationMngr.AutoSearch = CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_NONE;
            }
        }
        public void SetTableJoinInfo(CSQLInformationMngr cSQLInformationMngr)
        {
            #region ListViewのItem削除
            // Each row is deleted with DeleteListViewItem so colours are returned and buttons
            // reset; deleting row 0 each time empties the list.
            while (0 < cblvJoinList.Items.Count)
            {
                DeleteListViewItem(cblvJoinList.Items[0]);
            }
            #endregion

            // Every condition is added at the end with AddListViewItem, which rebuilds the colour
            // groups. The limit of MAX_COMBINE_NUM is not applied on this path.
            foreach (SCDBAccessCommon.SJoinCondition cJoinCondition in cSQLInformationMngr.JoinConditionList)
            {
                ListViewItem cAddListView = new ListViewItem();
                cAddListView.Text = "";
                cAddListView.SubItems.Add(cJoinCondition.FirstSchemaName);
                // An alias, when present, is shown in place of the table name.
                cAddListView.SubItems.Add((cJoinCondition.FirstAliasTableName != null) ? cJoinCondition.FirstAliasTableName : cJoinCondition.FirstTableName);
                cAddListView.SubItems.Add(cJoinCondition.FirstColumnName);
                cAddListView.SubItems.Add(SCDBAccessCommon.GetBindConditionString(cJoinCondition.eJoinType));
                cAddListView.SubItems.Add(cJoinCondition.SecondSchemaName);
                cAddListView.SubItems.Add((cJoinCondition.SecondAliasTableName != null) ? cJoinCondition.SecondAliasTableName : cJoinCondition.SecondTableName);
                cAddListView.SubItems.Add(cJoinCondition.SecondColumnName);

                this.AddListViewItem(cAddListView, cblvJoinList.Items.Count);
            }

            // AddListViewItem already numbers rows; this pass just renumbers once after the last
            // add.
            ListViewNoRefresh();

            EditCombineWarningLabelText();

            // An unknown value leaves the radio buttons as they are.
            switch (cSQLInformationMngr.AutoSearch)
            {
                case CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_DISPNAME:
                    rbAutoSearch_DispName.Checked = true;
                    break;
                case CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_INSIDENAME:
                    rbAutoSearch_InsideName.Checked = true;
                    break;
                case CSQLInformationMngr.EAutoSearchType.AUTOSRCHTYP_NONE:
                    rbAutoSearch_None.Checked = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Adds to UsedTableNameList each name from TableNameList that a row uses in the given
        /// schema on either side, skipping names already in the list; the caller's list is appended
        /// to, not replaced.
        /// </summary>
        public void IsExistUsedTable(string SchemaName, List<string> TableNameList, ref List<string> UsedTableNameList)
        {
            foreach (ListViewItem item in cblvJoinList.Items)
            {
                foreach (string sTableName in TableNameList)
                {
                    if (item.SubItems[FIRST_SCHEMA_NO].Text == SchemaName && item.SubItems[FIRST_TABLE_NO].Text == sTableName && !UsedTableNameList.Contains(sTableName))
                    {
                        UsedTableNameList.Add(sTableName);
                    }

                    if (item.SubItems[SECOND_SCHEMA_NO].Text == SchemaName && item.SubItems[SECOND_TABLE_NO].Text == sTableName && !UsedTableNameList.Contains(sTableName))
                    {
                        UsedTableNameList.Add(sTableName);
                    }
                }
            }
        }

        #region 結合テーブル消去
        /// <summary>
        /// 結合設定の削除
        /// </summary>
        public void DeleteSettingTable(Dictionary<string, List<string>> TableNameList)
        {
            // Deletes every row that uses any of the given tables on either side, then unchecks
            // the first matching checked table in each tree, whose BeforeCheck handler removes
            // that panel.
            bool fIsDelete;

            foreach (ListViewItem item in cblvJoinList.Items)
            {
                fIsDelete = false;
                foreach (string schema in TableNameList.Keys)
                {
                    foreach (string table in TableNameList[schema])
                    {
                        if (item.SubItems[FIRST_SCHEMA_NO].Text == schema && item.SubItems[FIRST_TABLE_NO].Text == table)
                        {
                            DeleteListViewItem(item);
                            fIsDelete = true;
                        }
                        else if (item.SubItems[SECOND_SCHEMA_NO].Text == schema && item.SubItems[SECOND_TABLE_NO].Text == table)
                        {
                            DeleteListViewItem(item);
                            fIsDelete = true;
                        }

                        if (fIsDelete)
                        {
                            break;
                        }

                    } ;
                    if (fIsDelete)
                    {
                        break;
                    }
                }
            }

            fIsDelete = false;
            foreach (TreeNode cTreeNode in tvFirstTable.Nodes)
            {
                if (TableNameList.ContainsKey(cTreeNode.Text))
                {
                    foreach (TreeNode cChildTreeNode in cTreeNode.Nodes)
                    {
                        if (cChildTreeNode.Checked && TableNameList[cTreeNode.Text].Contains(cChildTreeNode.Text))
                        {
                            cChildTreeNode.Checked = false;
                            fIsDelete = true;
                            break;
                        }
                    }
                    if (fIsDelete) {
                        break;
                    }
                }
            }

            fIsDelete = false;
            foreach (TreeNode cTreeNode in tvSecondTable.Nodes)
            {
                if (TableNameList.ContainsKey(cTreeNode.Text))
                {
                    foreach (TreeNode cChildTreeNode in cTreeNode.Nodes)
                    {
                        if (cChildTreeNode.Checked && TableNameList[cTreeNode.Text].Contains(cChildTreeNode.Text))
                        {
                            cChildTreeNode.Checked = false;
                            fIsDelete = true;
                            break;
                        }
                    }
                    if (fIsDelete) {
                        break;
                    }
                }
            }
        }
        #endregion

        #region 結合しよう操作
        /// <summary>
        /// Commits the chosen join type as soon as a value is picked; m_SelectComboBox being set
        /// and visible means an edit is open.
        /// </summary>
        private void cbJoinCondition_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((m_SelectComboBox != null) && (m_SelectComboBox.Visible))
            {
                FixListViewComboBox();
            }
        }
        /// <summary>
        /// Leaving the editor also commits.
        /// </summary>
        private void cbJoinCondition_Leave(object sender, EventArgs e)
        {
            if ((m_SelectComboBox != null) && (m_SelectComboBox.Visible))
            {
                FixListViewComboBox();
            }
        }
        /// <summary>
        /// Enter commits the edit; Escape (character 27) closes it and leaves the row text
        /// unchanged.
        /// </summary>
        private void cbJoinCondition_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((m_SelectComboBox != null) && (m_SelectComboBox.Visible))
            {
                char cInputKey = e.KeyChar;

                if (cInputKey == '\r')
                {
                    FixListViewComboBox();
                }
                else if (cInputKey == 27)
                {
                    m_SelectComboBox.SendToBack();
                    m_SelectComboBox = null;
                }
            }
        }
        /// <summary>
        /// Writes the editor text into the cell being edited, which is always the join type column.
        /// The editor is hidden before the reference is cleared; the Visible test in the handlers
        /// then stops a focus change caused by hiding it from committing twice.
        /// </summary>
        private void FixListViewComboBox()
        {
            m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text = m_SelectComboBox.Text;
            m_SelectComboBox.SendToBack();
            m_SelectComboBox.Visible = false;
            m_SelectComboBox = null;

            // A changed join type can switch the check between outer and equal join rules.
            EditCombineWarningLabelText();
            UpdateExtract = true;

        }
        /// <summary>
        /// Opens the join type editor over the clicked cell. The clicked subitem is found by
        /// reference, and only the join type column continues. The cell's left edge is the row's
        /// left (negative when scrolled) plus the widths of the columns before it, and the editor
        /// is clipped to the visible width. Example: row left -50 and earlier widths 35, 0, 60, 60
        /// give 105, so a cell of width 80 in a 363-wide list is placed at X 105 with width 80.
        /// </summary>
        private void cblvJoinList_MouseUp(object sender, MouseEventArgs e)
        {
            m_SelectListViewItem = cblvJoinList.GetItemAt(e.X, e.Y);

            if (m_SelectListViewItem != null)
            {
                ListViewItem.ListViewSubItem cSelectListViewSubItem = m_SelectListViewItem.GetSubItemAt(e.X, e.Y);

                // -1 remains when the click hit no subitem.
                m_nListViewSubItemIndex = -1;

                for (int i = 0; i < m_SelectListViewItem.SubItems.Count; i++)
                {
                    if (cSelectListViewSubItem == m_SelectListViewItem.SubItems[i])
                    {
                        m_nListViewSubItemIndex = i;
                    }
                }

                if (m_nListViewSubItemIndex == COMBINE_NO)
                {
                    Rectangle sRectangle = m_SelectListViewItem.Bounds;

                    int nSubItemLeft = 0;

                    // Hidden columns have width 0 and add nothing.
                    for (int i = 0; i < m_nListViewSubItemIndex; i++)
                    {
                        nSubItemLeft += cblvJoinList.Columns[i].Width;
                    }

                    // A cell entirely left or right of the visible area opens no editor.
                    if (sRectangle.Left + nSubItemLeft + cblvJoinList.Columns[m_nListViewSubItemIndex].Width < 0 || cblvJoinList.Width < (sRectangle.Left + nSubItemLeft))
                    {
                        return;
                    }
                    else if ((sRectangle.Left + nSubItemLeft < 0) && ((sRectangle.Left + nSubItemLeft + cblvJoinList.Columns[m_nListViewSubItemIndex].Width) < cblvJoinList.Width))
                    {
                        // Cut off on the left: the editor starts at 0 and covers the visible part.
                        sRectangle.Width = sRectangle.Left + nSubItemLeft + cblvJoinList.Columns[m_nListViewSubItemIndex].Width;
                        sRectangle.X = 0;
                    }
                    else if ((0 < sRectangle.Left + nSubItemLeft) && (cblvJoinList.Width < (sRectangle.Left + nSubItemLeft + cblvJoinList.Columns[m_nListViewSubItemIndex].Width)))
                    {
                        // Cut off on the right: the editor reaches to the list's right edge.
                        sRectangle.Width = cblvJoinList.Width - (sRectangle.Left + nSubItemLeft);
                        sRectangle.X = sRectangle.Left + nSubItemLeft;
                    }
                    else if (cblvJoinList.Columns[m_nListViewSubItemIndex].Width > cblvJoinList.Width)
                    {
                        // A column wider than the list gets an editor the list's width.
                        sRectangle.Width = cblvJoinList.Width;
                        sRectangle.X = 0;
                    }
                    else
                    {
                        sRectangle.Width = cblvJoinList.Columns[m_nListViewSubItemIndex].Width;
                        sRectangle.X = sRectangle.Left + nSubItemLeft;
                    }

                    m_SelectComboBox = cbJoinCondition;
                    m_SelectComboBox.Bounds = sRectangle;
                    // The editor is still hidden when its text is set, so SelectedValueChanged
                    // does not commit here.
                    m_SelectComboBox.Text = m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text;
                    m_SelectComboBox.Visible = true;
                    m_SelectComboBox.BringToFront();
                    m_SelectComboBox.Select();
                }
            }
        }

        /// <summary>
        /// Subitem index of the cell being edited; -1 after a click that hit no subitem.
        /// </summary>
        private int m_nListViewSubItemIndex;

        private ListViewItem m_SelectListViewItem;

        /// <summary>
        /// Set only while the join type editor is open; the combo box handlers test it before
        /// committing.
        /// </summary>
        private ComboBox m_SelectComboBox;
        #endregion

        /// <summary>
        /// Point in panel coordinates where the context menu opened, used to find the button for
        /// the data view.
        /// </summary>
        private Point m_ContextMenuPoint;

        /// <summary>
        /// Side the context menu was opened on, set in cmsButtonPanel_Opening; it starts as FIRST.
        /// </summary>
        private EButtonPanelPos m_eButtonPanelPos;

        /// <summary>
        /// Target row of the last marker drawn during a drag; -1 after a drag ends.
        /// </summary>
        private int m_nDropListIndex;

        /// <summary>
        /// Row repainted to erase the previous drag marker.
        /// </summary>
        private int m_nReDrawItemIndex;

        /// <summary>
        /// True while a column data display started from this form runs; disables the data view
        /// menu entry.
        /// </summary>
        private bool m_fShowData;

        /// <summary>
        /// True while an index info display started from this form runs; disables the index info
        /// menu entry.
        /// </summary>
        private bool m_fIndexInfo;


    }
}
