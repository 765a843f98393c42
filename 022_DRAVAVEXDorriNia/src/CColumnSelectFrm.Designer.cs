namespace DRAVAVEX.DorriNia {
	partial class CColumnSelectFrm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.scSelectedTable = new System.Windows.Forms.SplitContainer();
			this.plSelectedTable = new System.Windows.Forms.Panel();
			this.lblSelectedTable = new System.Windows.Forms.Label();
			this.tvSelectedTable = new DRAVAVEX.DorriNia.CCustomTreeView(this.components);
			this.scSelectColumn = new System.Windows.Forms.SplitContainer();
			this.plBase = new System.Windows.Forms.Panel();
			this.plButtonPanel = new System.Windows.Forms.Panel();
			this.plSelectedButtonPanel = new System.Windows.Forms.Panel();
			this.lblSelectedButtonPanel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbMethod = new System.Windows.Forms.ComboBox();
			this.btnBelow = new System.Windows.Forms.Button();
			this.btnAbove = new System.Windows.Forms.Button();
			this.tbSynonymn = new DRAVAVEX.DorriNia.CStringCustomTextBox();
			this.cbStringMethod = new System.Windows.Forms.ComboBox();
			this.cbNumericMethod = new System.Windows.Forms.ComboBox();
			this.cbOrderby = new System.Windows.Forms.ComboBox();
			this.cblvSelectedColumn = new DRAVAVEX.DorriNia.ComboBoxListView();
			this.chNo = new System.Windows.Forms.ColumnHeader();
			this.chSchema = new System.Windows.Forms.ColumnHeader();
			this.chTable = new System.Windows.Forms.ColumnHeader();
			this.chColumn = new System.Windows.Forms.ColumnHeader();
			this.chAttribute = new System.Windows.Forms.ColumnHeader();
			this.chTotalMethod = new System.Windows.Forms.ColumnHeader();
			this.chOrderby = new System.Windows.Forms.ColumnHeader();
			this.chOrderbyNo = new System.Windows.Forms.ColumnHeader();
			this.chSynonymn = new System.Windows.Forms.ColumnHeader();
			this.btnAllDelete = new System.Windows.Forms.Button();
			this.plSelectedColumn = new System.Windows.Forms.Panel();
			this.lblSelectedColumn = new System.Windows.Forms.Label();
			this.btnSortOrder = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.cbShowTable = new System.Windows.Forms.CheckBox();
			this.cbShowSchema = new System.Windows.Forms.CheckBox();
			this.cbDeleteRepeat = new System.Windows.Forms.CheckBox();
			this.btnSelectedTable = new System.Windows.Forms.Button();
			this.btnJoinList = new System.Windows.Forms.Button();
			this.cmsButtonPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNonOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAscending = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDescending = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShowData = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShowIndexInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAllSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAllClear = new System.Windows.Forms.ToolStripMenuItem();
			this.lblContents = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.scSelectedTable)).BeginInit();
			this.scSelectedTable.Panel1.SuspendLayout();
			this.scSelectedTable.Panel2.SuspendLayout();
			this.scSelectedTable.SuspendLayout();
			this.plSelectedTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scSelectColumn)).BeginInit();
			this.scSelectColumn.Panel1.SuspendLayout();
			this.scSelectColumn.Panel2.SuspendLayout();
			this.scSelectColumn.SuspendLayout();
			this.plBase.SuspendLayout();
			this.plSelectedButtonPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.plSelectedColumn.SuspendLayout();
			this.cmsButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// scSelectedTable
			// 
			this.scSelectedTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scSelectedTable.Location = new System.Drawing.Point(-1, 60);
			this.scSelectedTable.Name = "scSelectedTable";
			// 
			// scSelectedTable.Panel1
			// 
			this.scSelectedTable.Panel1.Controls.Add(this.plSelectedTable);
			this.scSelectedTable.Panel1.Controls.Add(this.tvSelectedTable);
			// 
			// scSelectedTable.Panel2
			// 
			this.scSelectedTable.Panel2.Controls.Add(this.scSelectColumn);
			this.scSelectedTable.Size = new System.Drawing.Size(1000, 466);
			this.scSelectedTable.SplitterDistance = 188;
			this.scSelectedTable.TabIndex = 0;
			// 
			// plSelectedTable
			// 
			this.plSelectedTable.BackColor = System.Drawing.Color.SkyBlue;
			this.plSelectedTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plSelectedTable.Controls.Add(this.lblSelectedTable);
			this.plSelectedTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.plSelectedTable.Location = new System.Drawing.Point(0, 0);
			this.plSelectedTable.Name = "plSelectedTable";
			this.plSelectedTable.Size = new System.Drawing.Size(188, 25);
			this.plSelectedTable.TabIndex = 3;
			this.plSelectedTable.Resize += new System.EventHandler(this.plSelectedTable_Resize);
			// 
			// lblSelectedTable
			// 
			this.lblSelectedTable.AutoSize = true;
			this.lblSelectedTable.Location = new System.Drawing.Point(43, 5);
			this.lblSelectedTable.Name = "lblSelectedTable";
			this.lblSelectedTable.Size = new System.Drawing.Size(93, 15);
			this.lblSelectedTable.TabIndex = 1;
			this.lblSelectedTable.Text = "抽出対象テーブル";
			this.lblSelectedTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tvSelectedTable
			// 
			this.tvSelectedTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvSelectedTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvSelectedTable.CheckBoxes = true;
			this.tvSelectedTable.Location = new System.Drawing.Point(0, 24);
			this.tvSelectedTable.Name = "tvSelectedTable";
			this.tvSelectedTable.ShowNodeToolTips = true;
			this.tvSelectedTable.Size = new System.Drawing.Size(188, 442);
			this.tvSelectedTable.TabIndex = 0;
			this.tvSelectedTable.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvSelectedTable_BeforeCheck);
			this.tvSelectedTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedTable_AfterSelect);
			// 
			// scSelectColumn
			// 
			this.scSelectColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scSelectColumn.Location = new System.Drawing.Point(0, 0);
			this.scSelectColumn.Name = "scSelectColumn";
			// 
			// scSelectColumn.Panel1
			// 
			this.scSelectColumn.Panel1.AutoScroll = true;
			this.scSelectColumn.Panel1.BackColor = System.Drawing.Color.Gray;
			this.scSelectColumn.Panel1.Controls.Add(this.plBase);
			this.scSelectColumn.Panel1.Controls.Add(this.plSelectedButtonPanel);
			// 
			// scSelectColumn.Panel2
			// 
			this.scSelectColumn.Panel2.AutoScroll = true;
			this.scSelectColumn.Panel2.Controls.Add(this.panel1);
			this.scSelectColumn.Panel2.Controls.Add(this.btnAllDelete);
			this.scSelectColumn.Panel2.Controls.Add(this.plSelectedColumn);
			this.scSelectColumn.Panel2.Controls.Add(this.btnSortOrder);
			this.scSelectColumn.Panel2.Controls.Add(this.btnDelete);
			this.scSelectColumn.Panel2.Controls.Add(this.cbShowTable);
			this.scSelectColumn.Panel2.Controls.Add(this.cbShowSchema);
			this.scSelectColumn.Panel2.Controls.Add(this.cbDeleteRepeat);
			this.scSelectColumn.Size = new System.Drawing.Size(808, 466);
			this.scSelectColumn.SplitterDistance = 305;
			this.scSelectColumn.TabIndex = 0;
			// 
			// plBase
			// 
			this.plBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.plBase.AutoScroll = true;
			this.plBase.Controls.Add(this.plButtonPanel);
			this.plBase.Location = new System.Drawing.Point(0, 25);
			this.plBase.Name = "plBase";
			this.plBase.Size = new System.Drawing.Size(305, 442);
			this.plBase.TabIndex = 5;
			// 
			// plButtonPanel
			// 
			this.plButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.plButtonPanel.BackColor = System.Drawing.Color.Gray;
			this.plButtonPanel.Location = new System.Drawing.Point(0, 0);
			this.plButtonPanel.Name = "plButtonPanel";
			this.plButtonPanel.Size = new System.Drawing.Size(126, 442);
			this.plButtonPanel.TabIndex = 0;
			// 
			// plSelectedButtonPanel
			// 
			this.plSelectedButtonPanel.BackColor = System.Drawing.Color.SkyBlue;
			this.plSelectedButtonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plSelectedButtonPanel.Controls.Add(this.lblSelectedButtonPanel);
			this.plSelectedButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.plSelectedButtonPanel.Location = new System.Drawing.Point(0, 0);
			this.plSelectedButtonPanel.Name = "plSelectedButtonPanel";
			this.plSelectedButtonPanel.Size = new System.Drawing.Size(305, 25);
			this.plSelectedButtonPanel.TabIndex = 4;
			this.plSelectedButtonPanel.Resize += new System.EventHandler(this.plSelectedButtonPanel_Resize);
			// 
			// lblSelectedButtonPanel
			// 
			this.lblSelectedButtonPanel.AutoSize = true;
			this.lblSelectedButtonPanel.Location = new System.Drawing.Point(106, 5);
			this.lblSelectedButtonPanel.Name = "lblSelectedButtonPanel";
			this.lblSelectedButtonPanel.Size = new System.Drawing.Size(92, 15);
			this.lblSelectedButtonPanel.TabIndex = 1;
			this.lblSelectedButtonPanel.Text = "抽出カラムの選択";
			this.lblSelectedButtonPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.cbMethod);
			this.panel1.Controls.Add(this.btnBelow);
			this.panel1.Controls.Add(this.btnAbove);
			this.panel1.Controls.Add(this.tbSynonymn);
			this.panel1.Controls.Add(this.cbStringMethod);
			this.panel1.Controls.Add(this.cbNumericMethod);
			this.panel1.Controls.Add(this.cbOrderby);
			this.panel1.Controls.Add(this.cblvSelectedColumn);
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(499, 358);
			this.panel1.TabIndex = 14;
			// 
			// cbMethod
			// 
			this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMethod.FormattingEnabled = true;
			this.cbMethod.Location = new System.Drawing.Point(22, 150);
			this.cbMethod.Name = "cbMethod";
			this.cbMethod.Size = new System.Drawing.Size(70, 23);
			this.cbMethod.TabIndex = 16;
			this.cbMethod.SelectedValueChanged += new System.EventHandler(this.cbMethod_SelectedValueChanged);
			this.cbMethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMethod_KeyPress);
			this.cbMethod.Leave += new System.EventHandler(this.cbMethod_Leave);
			// 
			// btnBelow
			// 
			this.btnBelow.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnBelow.Location = new System.Drawing.Point(471, 181);
			this.btnBelow.Name = "btnBelow";
			this.btnBelow.Size = new System.Drawing.Size(25, 25);
			this.btnBelow.TabIndex = 13;
			this.btnBelow.Text = "▼";
			this.btnBelow.UseVisualStyleBackColor = true;
			this.btnBelow.Click += new System.EventHandler(this.btnBelow_Click);
			// 
			// btnAbove
			// 
			this.btnAbove.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnAbove.Location = new System.Drawing.Point(471, 150);
			this.btnAbove.Name = "btnAbove";
			this.btnAbove.Size = new System.Drawing.Size(25, 25);
			this.btnAbove.TabIndex = 12;
			this.btnAbove.Text = "▲";
			this.btnAbove.UseVisualStyleBackColor = true;
			this.btnAbove.Click += new System.EventHandler(this.btnAbove_Click);
			// 
			// tbSynonymn
			// 
			this.tbSynonymn.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbSynonymn.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tbSynonymn.Location = new System.Drawing.Point(22, 121);
			this.tbSynonymn.MaxByteLength = 32000;
			this.tbSynonymn.MaxLength = 32000;
			this.tbSynonymn.Multiline = true;
			this.tbSynonymn.Name = "tbSynonymn";
			this.tbSynonymn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbSynonymn.Size = new System.Drawing.Size(70, 19);
			this.tbSynonymn.TabIndex = 15;
			this.tbSynonymn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMethod_KeyPress);
			this.tbSynonymn.Leave += new System.EventHandler(this.tbMethod_Leave);
			// 
			// cbStringMethod
			// 
			this.cbStringMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStringMethod.FormattingEnabled = true;
			this.cbStringMethod.Items.AddRange(new object[] {
            "-",
            "件数"});
			this.cbStringMethod.Location = new System.Drawing.Point(22, 69);
			this.cbStringMethod.Name = "cbStringMethod";
			this.cbStringMethod.Size = new System.Drawing.Size(70, 23);
			this.cbStringMethod.TabIndex = 5;
			this.cbStringMethod.SelectedValueChanged += new System.EventHandler(this.cbMethod_SelectedValueChanged);
			this.cbStringMethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMethod_KeyPress);
			this.cbStringMethod.Leave += new System.EventHandler(this.cbMethod_Leave);
			// 
			// cbNumericMethod
			// 
			this.cbNumericMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumericMethod.FormattingEnabled = true;
			this.cbNumericMethod.Items.AddRange(new object[] {
            "-",
            "件数",
            "平均",
            "最小",
            "最大",
            "合計"});
			this.cbNumericMethod.Location = new System.Drawing.Point(22, 43);
			this.cbNumericMethod.Name = "cbNumericMethod";
			this.cbNumericMethod.Size = new System.Drawing.Size(70, 23);
			this.cbNumericMethod.TabIndex = 1;
			this.cbNumericMethod.SelectedValueChanged += new System.EventHandler(this.cbMethod_SelectedValueChanged);
			this.cbNumericMethod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMethod_KeyPress);
			this.cbNumericMethod.Leave += new System.EventHandler(this.cbMethod_Leave);
			// 
			// cbOrderby
			// 
			this.cbOrderby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOrderby.FormattingEnabled = true;
			this.cbOrderby.Items.AddRange(new object[] {
            "-",
            "昇順",
            "降順"});
			this.cbOrderby.Location = new System.Drawing.Point(22, 95);
			this.cbOrderby.Name = "cbOrderby";
			this.cbOrderby.Size = new System.Drawing.Size(70, 23);
			this.cbOrderby.TabIndex = 7;
			this.cbOrderby.SelectedValueChanged += new System.EventHandler(this.cbMethod_SelectedValueChanged);
			this.cbOrderby.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMethod_KeyPress);
			this.cbOrderby.Leave += new System.EventHandler(this.cbMethod_Leave);
			// 
			// cblvSelectedColumn
			// 
			this.cblvSelectedColumn.AllowDrop = true;
			this.cblvSelectedColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cblvSelectedColumn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chSchema,
            this.chTable,
            this.chColumn,
            this.chAttribute,
            this.chTotalMethod,
            this.chOrderby,
            this.chOrderbyNo,
            this.chSynonymn});
			this.cblvSelectedColumn.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cblvSelectedColumn.FullRowSelect = true;
			this.cblvSelectedColumn.GridLines = true;
			this.cblvSelectedColumn.HideSelection = false;
			this.cblvSelectedColumn.Location = new System.Drawing.Point(-1, -1);
			this.cblvSelectedColumn.MultiSelect = false;
			this.cblvSelectedColumn.Name = "cblvSelectedColumn";
			this.cblvSelectedColumn.ShowItemToolTips = true;
			this.cblvSelectedColumn.Size = new System.Drawing.Size(468, 357);
			this.cblvSelectedColumn.TabIndex = 0;
			this.cblvSelectedColumn.UseCompatibleStateImageBehavior = false;
			this.cblvSelectedColumn.View = System.Windows.Forms.View.Details;
			this.cblvSelectedColumn.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.cblvSelectedColumn_ItemDrag);
			this.cblvSelectedColumn.SelectedIndexChanged += new System.EventHandler(this.cblvSelectedColumn_SelectedIndexChanged);
			this.cblvSelectedColumn.DragDrop += new System.Windows.Forms.DragEventHandler(this.cblvSelectedColumn_DragDrop);
			this.cblvSelectedColumn.DragEnter += new System.Windows.Forms.DragEventHandler(this.cblvSelectedColumn_DragEnter);
			this.cblvSelectedColumn.DragOver += new System.Windows.Forms.DragEventHandler(this.cblvSelectedColumn_DragOver);
			this.cblvSelectedColumn.DragLeave += new System.EventHandler(this.cblvSelectedColumn_DragLeave);
			this.cblvSelectedColumn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cblvSelectedColumn_MouseUp);
			this.cblvSelectedColumn.Resize += new System.EventHandler(this.cblvSelectedColumn_Resize);
			// 
			// chNo
			// 
			this.chNo.Text = "No";
			this.chNo.Width = 35;
			// 
			// chSchema
			// 
			this.chSchema.Text = "スキーマ";
			// 
			// chTable
			// 
			this.chTable.Text = "テーブル";
			// 
			// chColumn
			// 
			this.chColumn.Text = "カラム";
			this.chColumn.Width = 95;
			// 
			// chAttribute
			// 
			this.chAttribute.Text = "属性";
			// 
			// chTotalMethod
			// 
			this.chTotalMethod.Text = "集計方法";
			this.chTotalMethod.Width = 67;
			// 
			// chOrderby
			// 
			this.chOrderby.Text = "ソート指定";
			this.chOrderby.Width = 67;
			// 
			// chOrderbyNo
			// 
			this.chOrderbyNo.Text = "ソート順位";
			this.chOrderbyNo.Width = 65;
			// 
			// chSynonymn
			// 
			this.chSynonymn.Text = "別名";
			// 
			// btnAllDelete
			// 
			this.btnAllDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAllDelete.Location = new System.Drawing.Point(237, 440);
			this.btnAllDelete.Name = "btnAllDelete";
			this.btnAllDelete.Size = new System.Drawing.Size(75, 23);
			this.btnAllDelete.TabIndex = 11;
			this.btnAllDelete.Text = "全削除";
			this.btnAllDelete.UseVisualStyleBackColor = true;
			this.btnAllDelete.Click += new System.EventHandler(this.btnAllDelete_Click);
			// 
			// plSelectedColumn
			// 
			this.plSelectedColumn.BackColor = System.Drawing.Color.SkyBlue;
			this.plSelectedColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plSelectedColumn.Controls.Add(this.lblSelectedColumn);
			this.plSelectedColumn.Dock = System.Windows.Forms.DockStyle.Top;
			this.plSelectedColumn.Location = new System.Drawing.Point(0, 0);
			this.plSelectedColumn.Name = "plSelectedColumn";
			this.plSelectedColumn.Size = new System.Drawing.Size(499, 25);
			this.plSelectedColumn.TabIndex = 10;
			this.plSelectedColumn.Resize += new System.EventHandler(this.plSelectedColumn_Resize);
			// 
			// lblSelectedColumn
			// 
			this.lblSelectedColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectedColumn.AutoSize = true;
			this.lblSelectedColumn.Location = new System.Drawing.Point(176, 5);
			this.lblSelectedColumn.Name = "lblSelectedColumn";
			this.lblSelectedColumn.Size = new System.Drawing.Size(172, 15);
			this.lblSelectedColumn.TabIndex = 1;
			this.lblSelectedColumn.Text = "抽出カラム一覧（max.◯◯個）";
			this.lblSelectedColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSortOrder
			// 
			this.btnSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSortOrder.Enabled = false;
			this.btnSortOrder.Location = new System.Drawing.Point(399, 440);
			this.btnSortOrder.Name = "btnSortOrder";
			this.btnSortOrder.Size = new System.Drawing.Size(96, 23);
			this.btnSortOrder.TabIndex = 5;
			this.btnSortOrder.Text = "ソート順位変更";
			this.btnSortOrder.UseVisualStyleBackColor = true;
			this.btnSortOrder.Click += new System.EventHandler(this.btnSortOrder_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(318, 440);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "削除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// cbShowTable
			// 
			this.cbShowTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbShowTable.AutoSize = true;
			this.cbShowTable.Checked = true;
			this.cbShowTable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowTable.Location = new System.Drawing.Point(1, 417);
			this.cbShowTable.Name = "cbShowTable";
			this.cbShowTable.Size = new System.Drawing.Size(128, 19);
			this.cbShowTable.TabIndex = 3;
			this.cbShowTable.Text = "テーブル名を表示する";
			this.cbShowTable.UseVisualStyleBackColor = true;
			this.cbShowTable.CheckedChanged += new System.EventHandler(this.cbShowTable_CheckedChanged);
			// 
			// cbShowSchema
			// 
			this.cbShowSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbShowSchema.AutoSize = true;
			this.cbShowSchema.Checked = true;
			this.cbShowSchema.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowSchema.Location = new System.Drawing.Point(1, 401);
			this.cbShowSchema.Name = "cbShowSchema";
			this.cbShowSchema.Size = new System.Drawing.Size(128, 19);
			this.cbShowSchema.TabIndex = 2;
			this.cbShowSchema.Text = "スキーマ名を表示する";
			this.cbShowSchema.UseVisualStyleBackColor = true;
			this.cbShowSchema.CheckedChanged += new System.EventHandler(this.cbShowSchema_CheckedChanged);
			// 
			// cbDeleteRepeat
			// 
			this.cbDeleteRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbDeleteRepeat.AutoSize = true;
			this.cbDeleteRepeat.Location = new System.Drawing.Point(1, 385);
			this.cbDeleteRepeat.Name = "cbDeleteRepeat";
			this.cbDeleteRepeat.Size = new System.Drawing.Size(236, 19);
			this.cbDeleteRepeat.TabIndex = 1;
			this.cbDeleteRepeat.Text = "データ取得時に重複する内容を1つにまとめる";
			this.cbDeleteRepeat.UseVisualStyleBackColor = true;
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
			this.btnJoinList.Location = new System.Drawing.Point(971, 38);
			this.btnJoinList.Name = "btnJoinList";
			this.btnJoinList.Size = new System.Drawing.Size(25, 20);
			this.btnJoinList.TabIndex = 1;
			this.btnJoinList.Text = ">>";
			this.btnJoinList.UseVisualStyleBackColor = true;
			this.btnJoinList.Click += new System.EventHandler(this.btnCombineList_Click);
			// 
			// cmsButtonPanel
			// 
			this.cmsButtonPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOrder,
            this.tsmiShowData,
            this.tsmiShowIndexInfo,
            this.tsmiSearch,
            this.tsmiAllSelect,
            this.tsmiAllClear});
			this.cmsButtonPanel.Name = "cmsButtonPanel";
			this.cmsButtonPanel.Size = new System.Drawing.Size(209, 136);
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
			this.tsmiOrder.Text = "並び替え";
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
			this.tsmiShowData.Text = "内容表示...";
			this.tsmiShowData.Click += new System.EventHandler(this.tsmiShowData_Click);
			// 
			// tsmiShowIndexInfo
			// 
			this.tsmiShowIndexInfo.Name = "tsmiShowIndexInfo";
			this.tsmiShowIndexInfo.Size = new System.Drawing.Size(208, 22);
			this.tsmiShowIndexInfo.Text = "インデックス情報表示...";
			this.tsmiShowIndexInfo.Click += new System.EventHandler(this.tsmiShowIndexInfo_Click);
			// 
			// tsmiSearch
			// 
			this.tsmiSearch.Name = "tsmiSearch";
			this.tsmiSearch.Size = new System.Drawing.Size(208, 22);
			this.tsmiSearch.Text = "検索...";
			this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
			// 
			// tsmiAllSelect
			// 
			this.tsmiAllSelect.Name = "tsmiAllSelect";
			this.tsmiAllSelect.Size = new System.Drawing.Size(208, 22);
			this.tsmiAllSelect.Text = "全選択";
			this.tsmiAllSelect.Click += new System.EventHandler(this.tsmiAllSelect_Click);
			// 
			// tsmiAllClear
			// 
			this.tsmiAllClear.Name = "tsmiAllClear";
			this.tsmiAllClear.Size = new System.Drawing.Size(208, 22);
			this.tsmiAllClear.Text = "全クリア";
			this.tsmiAllClear.Click += new System.EventHandler(this.tsmiAllClear_Click);
			// 
			// lblContents
			// 
			this.lblContents.AutoSize = true;
			this.lblContents.Location = new System.Drawing.Point(3, 0);
			this.lblContents.Name = "lblContents";
			this.lblContents.Size = new System.Drawing.Size(224, 15);
			this.lblContents.TabIndex = 5;
			this.lblContents.Text = "テーブルから抽出したいカラムを選んでください。";
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// CColumnSelectFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(999, 527);
			this.Controls.Add(this.lblContents);
			this.Controls.Add(this.btnJoinList);
			this.Controls.Add(this.btnSelectedTable);
			this.Controls.Add(this.scSelectedTable);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CColumnSelectFrm";
			this.Text = "CColumnSelectFrm";
			this.scSelectedTable.Panel1.ResumeLayout(false);
			this.scSelectedTable.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scSelectedTable)).EndInit();
			this.scSelectedTable.ResumeLayout(false);
			this.plSelectedTable.ResumeLayout(false);
			this.plSelectedTable.PerformLayout();
			this.scSelectColumn.Panel1.ResumeLayout(false);
			this.scSelectColumn.Panel2.ResumeLayout(false);
			this.scSelectColumn.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scSelectColumn)).EndInit();
			this.scSelectColumn.ResumeLayout(false);
			this.plBase.ResumeLayout(false);
			this.plSelectedButtonPanel.ResumeLayout(false);
			this.plSelectedButtonPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.plSelectedColumn.ResumeLayout(false);
			this.plSelectedColumn.PerformLayout();
			this.cmsButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.SplitContainer scSelectedTable;			//抽出対象リスト
		private CCustomTreeView tvSelectedTable;
		private System.Windows.Forms.SplitContainer scSelectColumn;
		private System.Windows.Forms.Button btnSelectedTable;
		private System.Windows.Forms.Button btnJoinList;
		private ComboBoxListView cblvSelectedColumn;							/// <summary>抽出カラムリスト</summary>
		private System.Windows.Forms.ComboBox cbNumericMethod;
		private System.Windows.Forms.CheckBox cbDeleteRepeat;
		private System.Windows.Forms.CheckBox cbShowSchema;						/// <summary>スキーマを表示するチェックボックス</summary>
		private System.Windows.Forms.CheckBox cbShowTable;						/// <summary>テーブルを表示するチェックボックス</summary>
		private System.Windows.Forms.ColumnHeader chNo;							/// <summary>「No」列ヘッダ</summary>
		private System.Windows.Forms.ColumnHeader chSchema;						/// <summary>「スキーマ」列ヘッダ</summary>
		private System.Windows.Forms.ColumnHeader chTable;						/// <summary>「テーブル」列ヘッダ</summary>
		private System.Windows.Forms.ColumnHeader chColumn;						/// <summary>「カラム」列ヘッダ</summary>
		private System.Windows.Forms.ColumnHeader chTotalMethod;				/// <summary>「集計方法」列ヘッダ</summary>
		private System.Windows.Forms.ComboBox cbStringMethod;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ContextMenuStrip cmsButtonPanel;			/// <summary>ボタンパネルの右クリックで表示するコンテキストメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiOrder;				/// <summary>並べ替えメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiShowData;			/// <summary>内容表示メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiShowIndexInfo;		/// <summary>インデックス情報メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiNonOrder;			/// <summary>並べ替え「指定なし」メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiAscending;			/// <summary>並べ替え「昇順」メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiDescending;			/// <summary>並べ替え「降順」メニュー</summary>
		private System.Windows.Forms.ComboBox cbOrderby;
		private System.Windows.Forms.ColumnHeader chOrderby;					/// <summary>「ソート指定」列ヘッダ</summary>
		private System.Windows.Forms.ColumnHeader chOrderbyNo;					/// <summary>「ソート順位」列ヘッダ</summary>
		private System.Windows.Forms.Button btnSortOrder;						/// <summary>抽出カラムのみ並び順の設定ボタン</summary>
		private System.Windows.Forms.Panel plSelectedTable;						/// <summary>「抽出対象テーブル」見出しのパネル</summary>
		private System.Windows.Forms.Label lblSelectedTable;					/// <summary>「抽出対象テーブル」見出しのラベル</summary>
		private System.Windows.Forms.Panel plSelectedColumn;					/// <summary>「抽出カラム」見出しのパネル</summary>
		private System.Windows.Forms.Label lblSelectedColumn;					/// <summary>「抽出カラム」見出しのラベル</summary>
		private System.Windows.Forms.Panel plButtonPanel;						/// <summary>ボタンパネル全体を表示するパネル</summary>
		private System.Windows.Forms.Button btnAllDelete;						/// <summary>全削除ボタン</summary>
		private System.Windows.Forms.Button btnBelow;
		private System.Windows.Forms.Button btnAbove;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ColumnHeader chSynonymn;					// <summary>「別名」列ヘッダ</summary>
		private CStringCustomTextBox tbSynonymn;								// <summary>「別名」テキストボックス</summary>
		private System.Windows.Forms.Label lblContents;							// <summary>フォーム説明ラベル</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiAllSelect;			/// <summary>全選択メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem tsmiAllClear;			/// <summary>全クリアメニュー</summary>
		private System.Windows.Forms.Panel plSelectedButtonPanel;               /// <summary>「抽出カラムの選択」見出しのパネル</summary>
		private System.Windows.Forms.Label lblSelectedButtonPanel;              /// <summary>「抽出カラムの選択」見出しのラベル</summary>
		private System.Windows.Forms.Panel plBase;
		private System.Windows.Forms.ToolStripMenuItem tsmiSearch;				//検索
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ComboBox cbMethod;
		private System.Windows.Forms.ColumnHeader chAttribute;
	}
}
