namespace DRAVAVEX.DorriNia {
    partial class CTableJoinFrm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.plSelectedTable = new System.Windows.Forms.Panel();
            this.lblSelectedTable = new System.Windows.Forms.Label();
            this.scJoin = new System.Windows.Forms.SplitContainer();
            this.scButtonPanel = new System.Windows.Forms.SplitContainer();
            this.cmsButtonPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNonOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowIndexInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.scFirstTable = new System.Windows.Forms.SplitContainer();
            this.tvFirstTable = new CCustomTreeView(this.components);
            this.scSecondTable = new System.Windows.Forms.SplitContainer();
            this.tvSecondTable = new CCustomTreeView(this.components);
            this.rbAutoSearch_None = new System.Windows.Forms.RadioButton();
            this.rbAutoSearch_InsideName = new System.Windows.Forms.RadioButton();
            this.rbAutoSearch_DispName = new System.Windows.Forms.RadioButton();
            this.btnAllDelete = new System.Windows.Forms.Button();
            this.plJoinList = new System.Windows.Forms.Panel();
            this.cbJoinCondition = new System.Windows.Forms.ComboBox();
            this.cblvJoinList = new ComboBoxListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chFirstSchema = new System.Windows.Forms.ColumnHeader();
            this.chFirstTable = new System.Windows.Forms.ColumnHeader();
            this.chFirstColumn = new System.Windows.Forms.ColumnHeader();
            this.chJoinCondition = new System.Windows.Forms.ColumnHeader();
            this.chSecondSchema = new System.Windows.Forms.ColumnHeader();
            this.chSecondTable = new System.Windows.Forms.ColumnHeader();
            this.chSecondColumn = new System.Windows.Forms.ColumnHeader();
            this.btnBelow = new System.Windows.Forms.Button();
            this.btnAbove = new System.Windows.Forms.Button();
            this.plJoinCondition = new System.Windows.Forms.Panel();
            this.lblJoinCondition = new System.Windows.Forms.Label();
            this.lblJoinState = new System.Windows.Forms.Label();
            this.cbShowTable = new System.Windows.Forms.CheckBox();
            this.cbShowSchema = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelectedTable = new System.Windows.Forms.Button();
            this.btnJoinList = new System.Windows.Forms.Button();
            this.lblContents = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.plSelectedTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scJoin)).BeginInit();
            this.scJoin.Panel1.SuspendLayout();
            this.scJoin.Panel2.SuspendLayout();
            this.scJoin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scButtonPanel)).BeginInit();
            this.scButtonPanel.Panel1.SuspendLayout();
            this.scButtonPanel.Panel2.SuspendLayout();
            this.scButtonPanel.SuspendLayout();
            this.cmsButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scFirstTable)).BeginInit();
            this.scFirstTable.Panel1.SuspendLayout();
            this.scFirstTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSecondTable)).BeginInit();
            this.scSecondTable.Panel1.SuspendLayout();
            this.scSecondTable.SuspendLayout();
            this.plJoinList.SuspendLayout();
            this.plJoinCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // plSelectedTable
            // 
            this.plSelectedTable.BackColor = System.Drawing.Color.SkyBlue;
            this.plSelectedTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plSelectedTable.Controls.Add(this.lblSelectedTable);
            this.plSelectedTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.plSelectedTable.Location = new System.Drawing.Point(0, 0);
            this.plSelectedTable.Name = "plSelectedTable";
            this.plSelectedTable.Size = new System.Drawing.Size(508, 25);
            this.plSelectedTable.TabIndex = 2;
            this.plSelectedTable.Resize += new System.EventHandler(this.plSelectedTable_Resize);
            // 
            // lblSelectedTable
            // 
            this.lblSelectedTable.AutoSize = true;
            this.lblSelectedTable.Location = new System.Drawing.Point(214, 5);
            this.lblSelectedTable.Name = "lblSelectedTable";
            this.lblSelectedTable.Size = new System.Drawing.Size(93, 15);
            this.lblSelectedTable.TabIndex = 1;
            this.lblSelectedTable.Text = "抽出対象テーブル";
            this.lblSelectedTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // scJoin
            // 
            this.scJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scJoin.Location = new System.Drawing.Point(0, 60);
            this.scJoin.Name = "scJoin";
            this.scJoin.Panel1.Controls.Add(this.plSelectedTable);
            this.scJoin.Panel1.Controls.Add(this.scButtonPanel);
            this.scJoin.Panel2.AutoScroll = true;
            this.scJoin.Panel2.Controls.Add(this.rbAutoSearch_None);
            this.scJoin.Panel2.Controls.Add(this.rbAutoSearch_InsideName);
            this.scJoin.Panel2.Controls.Add(this.rbAutoSearch_DispName);
            this.scJoin.Panel2.Controls.Add(this.btnAllDelete);
            this.scJoin.Panel2.Controls.Add(this.plJoinList);
            this.scJoin.Panel2.Controls.Add(this.plJoinCondition);
            this.scJoin.Panel2.Controls.Add(this.lblJoinState);
            this.scJoin.Panel2.Controls.Add(this.cbShowTable);
            this.scJoin.Panel2.Controls.Add(this.cbShowSchema);
            this.scJoin.Panel2.Controls.Add(this.btnDelete);
            this.scJoin.Size = new System.Drawing.Size(905, 517);
            this.scJoin.SplitterDistance = 508;
            this.scJoin.TabIndex = 0;
            // 
            // scButtonPanel
            // 
            this.scButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scButtonPanel.Location = new System.Drawing.Point(0, 24);
            this.scButtonPanel.Name = "scButtonPanel";
            this.scButtonPanel.Panel1.BackColor = System.Drawing.Color.Silver;
            this.scButtonPanel.Panel1.ContextMenuStrip = this.cmsButtonPanel;
            this.scButtonPanel.Panel1.Controls.Add(this.scFirstTable);
            this.scButtonPanel.Panel2.BackColor = System.Drawing.Color.Silver;
            this.scButtonPanel.Panel2.ContextMenuStrip = this.cmsButtonPanel;
            this.scButtonPanel.Panel2.Controls.Add(this.scSecondTable);
            this.scButtonPanel.Size = new System.Drawing.Size(508, 493);
            this.scButtonPanel.SplitterDistance = 253;
            this.scButtonPanel.TabIndex = 2;
            // 
            // cmsButtonPanel
            // 
            this.cmsButtonPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOrder,
            this.tsmiShowData,
            this.tsmiShowIndexInfo,
            this.tsmiSearch});
            this.cmsButtonPanel.Name = "cmsButtonPanel";
            this.cmsButtonPanel.Size = new System.Drawing.Size(209, 92);
            this.cmsButtonPanel.Opening += new System.ComponentModel.CancelEventHandler(this.cmsButtonPanel_Opening);
            // 
            // tsmiOrder
            // 
            this.tsmiOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNonOrder,
            this.tsmiAscending,
            this.tsmiDescending});
            this.tsmiOrder.Name = "tsmiOrder";
            this.tsmiOrder.Size = new System.Drawing.Size(208, 22);
            this.tsmiOrder.Text = "並べ替え";
            // 
            // tsmiNonOrder
            // 
            this.tsmiNonOrder.Checked = true;
            this.tsmiNonOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiNonOrder.Name = "tsmiNonOrder";
            this.tsmiNonOrder.Size = new System.Drawing.Size(124, 22);
            this.tsmiNonOrder.Text = "指定なし";
            this.tsmiNonOrder.Click += new System.EventHandler(this.tsmiNonOrder_Click);
            // 
            // tsmiAscending
            // 
            this.tsmiAscending.Name = "tsmiAscending";
            this.tsmiAscending.Size = new System.Drawing.Size(124, 22);
            this.tsmiAscending.Text = "昇順";
            this.tsmiAscending.Click += new System.EventHandler(this.tsmiAscending_Click);
            // 
            // tsmiDescending
            // 
            this.tsmiDescending.Name = "tsmiDescending";
            this.tsmiDescending.Size = new System.Drawing.Size(124, 22);
            this.tsmiDescending.Text = "降順";
            this.tsmiDescending.Click += new System.EventHandler(this.tsmiDescending_Click);
            // 
            // tsmiShowData
            // 
            this.tsmiShowData.Name = "tsmiShowData";
            this.tsmiShowData.Size = new System.Drawing.Size(208, 22);
            this.tsmiShowData.Text = "データ参照...";
            this.tsmiShowData.Click += new System.EventHandler(this.tsmiShowData_Click);
            // 
            // tsmiShowIndexInfo
            // 
            this.tsmiShowIndexInfo.Name = "tsmiShowIndexInfo";
            this.tsmiShowIndexInfo.Size = new System.Drawing.Size(208, 22);
            this.tsmiShowIndexInfo.Text = "インデックス情報参照...";
            this.tsmiShowIndexInfo.Click += new System.EventHandler(this.tsmiShowIndexInfo_Click);
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.Size = new System.Drawing.Size(208, 22);
            this.tsmiSearch.Text = "検索...";
            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
            // 
            // scFirstTable
            // 
            this.scFirstTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFirstTable.Location = new System.Drawing.Point(0, 0);
            this.scFirstTable.Name = "scFirstTable";
            this.scFirstTable.Panel1.Controls.Add(this.tvFirstTable);
            this.scFirstTable.Panel2.ContextMenuStrip = this.cmsButtonPanel;
            this.scFirstTable.Size = new System.Drawing.Size(253, 493);
            this.scFirstTable.SplitterDistance = 148;
            this.scFirstTable.TabIndex = 0;
            // 
            // tvFirstTable
            // 
            this.tvFirstTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvFirstTable.CheckBoxes = true;
            this.tvFirstTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFirstTable.Location = new System.Drawing.Point(0, 0);
            this.tvFirstTable.Name = "tvFirstTable";
            this.tvFirstTable.ShowNodeToolTips = true;
            this.tvFirstTable.Size = new System.Drawing.Size(148, 493);
            this.tvFirstTable.TabIndex = 0;
            this.tvFirstTable.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFirstTable_BeforeCheck);
            this.tvFirstTable.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvFirstTable_AfterCheck);
            this.tvFirstTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFirstTable_AfterSelect);
            // 
            // scSecondTable
            // 
            this.scSecondTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSecondTable.Location = new System.Drawing.Point(0, 0);
            this.scSecondTable.Name = "scSecondTable";
            this.scSecondTable.Panel1.Controls.Add(this.tvSecondTable);
            this.scSecondTable.Panel2.ContextMenuStrip = this.cmsButtonPanel;
            this.scSecondTable.Size = new System.Drawing.Size(251, 493);
            this.scSecondTable.SplitterDistance = 151;
            this.scSecondTable.TabIndex = 0;
            // 
            // tvSecondTable
            // 
            this.tvSecondTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvSecondTable.CheckBoxes = true;
            this.tvSecondTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSecondTable.Location = new System.Drawing.Point(0, 0);
            this.tvSecondTable.Name = "tvSecondTable";
            this.tvSecondTable.ShowNodeToolTips = true;
            this.tvSecondTable.Size = new System.Drawing.Size(151, 493);
            this.tvSecondTable.TabIndex = 3;
            this.tvSecondTable.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvSecondTable_BeforeCheck);
            this.tvSecondTable.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvSecondTable_AfterCheck);
            this.tvSecondTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSecondTable_AfterSelect);
            // 
            // rbAutoSearch_None
            // 
            this.rbAutoSearch_None.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAutoSearch_None.AutoSize = true;
            this.rbAutoSearch_None.Location = new System.Drawing.Point(5, 457);
            this.rbAutoSearch_None.Name = "rbAutoSearch_None";
            this.rbAutoSearch_None.Size = new System.Drawing.Size(158, 19);
            this.rbAutoSearch_None.TabIndex = 14;
            this.rbAutoSearch_None.Text = "結合対象の検索を行わない";
            this.rbAutoSearch_None.UseVisualStyleBackColor = true;
            // 
            // rbAutoSearch_InsideName
            // 
            this.rbAutoSearch_InsideName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAutoSearch_InsideName.AutoSize = true;
            this.rbAutoSearch_InsideName.Location = new System.Drawing.Point(5, 440);
            this.rbAutoSearch_InsideName.Name = "rbAutoSearch_InsideName";
            this.rbAutoSearch_InsideName.Size = new System.Drawing.Size(185, 19);
            this.rbAutoSearch_InsideName.TabIndex = 13;
            this.rbAutoSearch_InsideName.Text = "カラム名で結合対象の検索を行う";
            this.rbAutoSearch_InsideName.UseVisualStyleBackColor = true;
            // 
            // rbAutoSearch_DispName
            // 
            this.rbAutoSearch_DispName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbAutoSearch_DispName.AutoSize = true;
            this.rbAutoSearch_DispName.Checked = true;
            this.rbAutoSearch_DispName.Location = new System.Drawing.Point(5, 422);
            this.rbAutoSearch_DispName.Name = "rbAutoSearch_DispName";
            this.rbAutoSearch_DispName.Size = new System.Drawing.Size(209, 19);
            this.rbAutoSearch_DispName.TabIndex = 12;
            this.rbAutoSearch_DispName.TabStop = true;
            this.rbAutoSearch_DispName.Text = "表示カラム名で結合対象の検索を行う";
            this.rbAutoSearch_DispName.UseVisualStyleBackColor = true;
            // 
            // btnAllDelete
            // 
            this.btnAllDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllDelete.Location = new System.Drawing.Point(234, 491);
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.Size = new System.Drawing.Size(75, 23);
            this.btnAllDelete.TabIndex = 11;
            this.btnAllDelete.Text = "全削除";
            this.btnAllDelete.UseVisualStyleBackColor = true;
            this.btnAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
            // 
            // plJoinList
            // 
            this.plJoinList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plJoinList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plJoinList.Controls.Add(this.cbJoinCondition);
            this.plJoinList.Controls.Add(this.cblvJoinList);
            this.plJoinList.Controls.Add(this.btnBelow);
            this.plJoinList.Controls.Add(this.btnAbove);
            this.plJoinList.Location = new System.Drawing.Point(0, 24);
            this.plJoinList.Name = "plJoinList";
            this.plJoinList.Size = new System.Drawing.Size(393, 362);
            this.plJoinList.TabIndex = 10;
            // 
            // cbJoinCondition
            // 
            this.cbJoinCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJoinCondition.FormattingEnabled = true;
            this.cbJoinCondition.Location = new System.Drawing.Point(26, 41);
            this.cbJoinCondition.Name = "cbJoinCondition";
            this.cbJoinCondition.Size = new System.Drawing.Size(84, 23);
            this.cbJoinCondition.TabIndex = 4;
            this.cbJoinCondition.SelectedValueChanged += new System.EventHandler(this.cbJoinCondition_SelectedValueChanged);
            this.cbJoinCondition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbJoinCondition_KeyPress);
            this.cbJoinCondition.Leave += new System.EventHandler(this.cbJoinCondition_Leave);
            // 
            // cblvJoinList
            // 
            this.cblvJoinList.AllowDrop = true;
            this.cblvJoinList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cblvJoinList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chFirstSchema,
            this.chFirstTable,
            this.chFirstColumn,
            this.chJoinCondition,
            this.chSecondSchema,
            this.chSecondTable,
            this.chSecondColumn});
            this.cblvJoinList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cblvJoinList.FullRowSelect = true;
            this.cblvJoinList.GridLines = true;
            this.cblvJoinList.HideSelection = false;
            this.cblvJoinList.Location = new System.Drawing.Point(-1, -1);
            this.cblvJoinList.MultiSelect = false;
            this.cblvJoinList.Name = "cblvJoinList";
            this.cblvJoinList.ShowItemToolTips = true;
            this.cblvJoinList.Size = new System.Drawing.Size(363, 362);
            this.cblvJoinList.TabIndex = 3;
            this.cblvJoinList.UseCompatibleStateImageBehavior = false;
            this.cblvJoinList.View = System.Windows.Forms.View.Details;
            this.cblvJoinList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.cblvJoinList_ItemDrag);
            this.cblvJoinList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.cblvJoinList_ItemSelectionChanged);
            this.cblvJoinList.DragDrop += new System.Windows.Forms.DragEventHandler(this.cblvJoinList_DragDrop);
            this.cblvJoinList.DragEnter += new System.Windows.Forms.DragEventHandler(this.cblvJoinList_DragEnter);
            this.cblvJoinList.DragOver += new System.Windows.Forms.DragEventHandler(this.cblvJoinList_DragOver);
            this.cblvJoinList.DragLeave += new System.EventHandler(this.cblvJoinList_DragLeave);
            this.cblvJoinList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cblvJoinList_MouseUp);
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 35;
            // 
            // chFirstSchema
            // 
            this.chFirstSchema.Text = "スキーマ";
            // 
            // chFirstTable
            // 
            this.chFirstTable.Text = "テーブル";
            // 
            // chFirstColumn
            // 
            this.chFirstColumn.Text = "カラム";
            // 
            // chJoinCondition
            // 
            this.chJoinCondition.Text = "結合条件";
            this.chJoinCondition.Width = 80;
            // 
            // chSecondSchema
            // 
            this.chSecondSchema.Text = "スキーマ";
            // 
            // chSecondTable
            // 
            this.chSecondTable.Text = "テーブル";
            // 
            // chSecondColumn
            // 
            this.chSecondColumn.Text = "カラム";
            // 
            // btnBelow
            // 
            this.btnBelow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBelow.Location = new System.Drawing.Point(364, 185);
            this.btnBelow.Name = "btnBelow";
            this.btnBelow.Size = new System.Drawing.Size(25, 25);
            this.btnBelow.TabIndex = 2;
            this.btnBelow.Text = "▼";
            this.btnBelow.UseVisualStyleBackColor = true;
            this.btnBelow.Click += new System.EventHandler(this.btnBelow_Click);
            // 
            // btnAbove
            // 
            this.btnAbove.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAbove.Location = new System.Drawing.Point(364, 154);
            this.btnAbove.Name = "btnAbove";
            this.btnAbove.Size = new System.Drawing.Size(25, 25);
            this.btnAbove.TabIndex = 1;
            this.btnAbove.Text = "▲";
            this.btnAbove.UseVisualStyleBackColor = true;
            this.btnAbove.Click += new System.EventHandler(this.btnAbove_Click);
            // 
            // plJoinCondition
            // 
            this.plJoinCondition.BackColor = System.Drawing.Color.SkyBlue;
            this.plJoinCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plJoinCondition.Controls.Add(this.lblJoinCondition);
            this.plJoinCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.plJoinCondition.Location = new System.Drawing.Point(0, 0);
            this.plJoinCondition.Name = "plJoinCondition";
            this.plJoinCondition.Size = new System.Drawing.Size(393, 25);
            this.plJoinCondition.TabIndex = 9;
            // 
            // lblJoinCondition
            // 
            this.lblJoinCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJoinCondition.AutoSize = true;
            this.lblJoinCondition.Location = new System.Drawing.Point(151, 6);
            this.lblJoinCondition.Name = "lblJoinCondition";
            this.lblJoinCondition.Size = new System.Drawing.Size(79, 15);
            this.lblJoinCondition.TabIndex = 1;
            this.lblJoinCondition.Text = "結合条件一覧";
            this.lblJoinCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblJoinState
            // 
            this.lblJoinState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJoinState.AutoSize = true;
            this.lblJoinState.Location = new System.Drawing.Point(2, 389);
            this.lblJoinState.Name = "lblJoinState";
            this.lblJoinState.Size = new System.Drawing.Size(246, 15);
            this.lblJoinState.TabIndex = 6;
            this.lblJoinState.Text = "ここに結合条件の整合性が正しいかどうか表示する";
            // 
            // cbShowTable
            // 
            this.cbShowTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbShowTable.AutoSize = true;
            this.cbShowTable.Checked = true;
            this.cbShowTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowTable.Location = new System.Drawing.Point(5, 495);
            this.cbShowTable.Name = "cbShowTable";
            this.cbShowTable.Size = new System.Drawing.Size(140, 19);
            this.cbShowTable.TabIndex = 3;
            this.cbShowTable.Text = "テーブル名称を表示する";
            this.cbShowTable.UseVisualStyleBackColor = true;
            this.cbShowTable.CheckedChanged += new System.EventHandler(this.cbShowTable_CheckedChanged);
            // 
            // cbShowSchema
            // 
            this.cbShowSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbShowSchema.AutoSize = true;
            this.cbShowSchema.Checked = true;
            this.cbShowSchema.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowSchema.Location = new System.Drawing.Point(5, 479);
            this.cbShowSchema.Name = "cbShowSchema";
            this.cbShowSchema.Size = new System.Drawing.Size(140, 19);
            this.cbShowSchema.TabIndex = 2;
            this.cbShowSchema.Text = "スキーマ名称を表示する";
            this.cbShowSchema.UseVisualStyleBackColor = true;
            this.cbShowSchema.CheckedChanged += new System.EventHandler(this.cbShowSchema_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(315, 491);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectedTable
            // 
            this.btnSelectedTable.Location = new System.Drawing.Point(2, 38);
            this.btnSelectedTable.Name = "btnSelectedTable";
            this.btnSelectedTable.Size = new System.Drawing.Size(25, 20);
            this.btnSelectedTable.TabIndex = 0;
            this.btnSelectedTable.Text = "<<";
            this.btnSelectedTable.UseVisualStyleBackColor = true;
            this.btnSelectedTable.Click += new System.EventHandler(this.btnSelectedTable_Click);
            // 
            // btnJoinList
            // 
            this.btnJoinList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJoinList.Location = new System.Drawing.Point(877, 38);
            this.btnJoinList.Name = "btnJoinList";
            this.btnJoinList.Size = new System.Drawing.Size(25, 20);
            this.btnJoinList.TabIndex = 1;
            this.btnJoinList.Text = ">>";
            this.btnJoinList.UseVisualStyleBackColor = true;
            this.btnJoinList.Click += new System.EventHandler(this.btnCombineList_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new System.Drawing.Point(3, 0);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(103, 15);
            this.lblContents.TabIndex = 4;
            this.lblContents.Text = "選択テーブル一覧の";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CTableJoinFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(905, 577);
            this.Controls.Add(this.scJoin);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.btnJoinList);
            this.Controls.Add(this.btnSelectedTable);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CTableJoinFrm";
            this.ShowIcon = false;
            this.Text = "CTableCombineFrm";
            this.Load += new System.EventHandler(this.CTableCombineFrm_Load);
            this.plSelectedTable.ResumeLayout(false);
            this.plSelectedTable.PerformLayout();
            this.scJoin.Panel1.ResumeLayout(false);
            this.scJoin.Panel2.ResumeLayout(false);
            this.scJoin.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scJoin)).EndInit();
            this.scJoin.ResumeLayout(false);
            this.scButtonPanel.Panel1.ResumeLayout(false);
            this.scButtonPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scButtonPanel)).EndInit();
            this.scButtonPanel.ResumeLayout(false);
            this.cmsButtonPanel.ResumeLayout(false);
            this.scFirstTable.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scFirstTable)).EndInit();
            this.scFirstTable.ResumeLayout(false);
            this.scSecondTable.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSecondTable)).EndInit();
            this.scSecondTable.ResumeLayout(false);
            this.plJoinList.ResumeLayout(false);
            this.plJoinCondition.ResumeLayout(false);
            this.plJoinCondition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer scJoin;
        private CCustomTreeView tvFirstTable;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.SplitContainer scButtonPanel;
        private System.Windows.Forms.Button btnSelectedTable;
        private System.Windows.Forms.Button btnJoinList;
        private System.Windows.Forms.CheckBox cbShowTable;
        private System.Windows.Forms.CheckBox cbShowSchema;
        private System.Windows.Forms.Label lblJoinState;
        private System.Windows.Forms.ContextMenuStrip cmsButtonPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiAscending;
        private System.Windows.Forms.ToolStripMenuItem tsmiDescending;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowData;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowIndexInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiNonOrder;
        private System.Windows.Forms.Panel plSelectedTable;
        private System.Windows.Forms.Label lblSelectedTable;
        private System.Windows.Forms.Panel plJoinCondition;
        private System.Windows.Forms.Label lblJoinCondition;
        private System.Windows.Forms.Panel plJoinList;
        private System.Windows.Forms.Button btnAbove;
        private System.Windows.Forms.Button btnBelow;
        private System.Windows.Forms.Button btnAllDelete;
        private System.Windows.Forms.Label lblContents;
        private ComboBoxListView cblvJoinList;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chFirstSchema;
        private System.Windows.Forms.ColumnHeader chFirstTable;
        private System.Windows.Forms.ColumnHeader chFirstColumn;
        private System.Windows.Forms.ColumnHeader chJoinCondition;
        private System.Windows.Forms.ColumnHeader chSecondSchema;
        private System.Windows.Forms.ColumnHeader chSecondTable;
        private System.Windows.Forms.ColumnHeader chSecondColumn;
        private System.Windows.Forms.ComboBox cbJoinCondition;
        private System.Windows.Forms.SplitContainer scFirstTable;
        private System.Windows.Forms.SplitContainer scSecondTable;
        private CCustomTreeView tvSecondTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.RadioButton rbAutoSearch_None;
        private System.Windows.Forms.RadioButton rbAutoSearch_InsideName;
        private System.Windows.Forms.RadioButton rbAutoSearch_DispName;
    }
}
