namespace DRAVAVEX.DorriNia
{
  partial class CDataSourceMngrFrm
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose( bool disposing ){
      if ( disposing && ( components != null ) ){
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ノード0");
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDataSourceMngrFrm));
      this.StatusBar = new System.Windows.Forms.StatusStrip();
      this.slblDataBaseInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.msMain = new System.Windows.Forms.MenuStrip();
      this.msMainFileMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainFileMenuDataSource = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainFileAllClear = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.msMainFileMenuSave = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainFileMenuExport = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainFileMenuImport = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.msMainFileMenuFinish = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainEditMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainEditMenuDataSource = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiButtonAllClear = new System.Windows.Forms.ToolStripMenuItem();
      this.msMainHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.msHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.tmSub = new System.Windows.Forms.ToolStrip();
      this.tsbSourceDataConnect = new System.Windows.Forms.ToolStripButton();
      this.tsbSave = new System.Windows.Forms.ToolStripButton();
      this.tsbHelp = new System.Windows.Forms.ToolStripButton();
      this.scDataSource = new System.Windows.Forms.SplitContainer();
      this.plDataSource = new System.Windows.Forms.Panel();
      this.lblDataSource = new System.Windows.Forms.Label();
      this.tvDataSource = new System.Windows.Forms.TreeView();
      this.dgvDataSourceList = new DRAVAVEX.DorriNia.CCustomDataGridView();
      this.plDataSourceType = new System.Windows.Forms.Panel();
      this.lblDataSourceType = new System.Windows.Forms.Label();
      this.btnSearch = new System.Windows.Forms.Button();
      this.btnButtonAllClear = new System.Windows.Forms.Button();
      this.ImportOpenDialog = new System.Windows.Forms.OpenFileDialog();
      this.cmsDataGridCell = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiAllSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusBar.SuspendLayout();
      this.msMain.SuspendLayout();
      this.tmSub.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scDataSource)).BeginInit();
      this.scDataSource.Panel1.SuspendLayout();
      this.scDataSource.Panel2.SuspendLayout();
      this.scDataSource.SuspendLayout();
      this.plDataSource.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDataSourceList)).BeginInit();
      this.plDataSourceType.SuspendLayout();
      this.cmsDataGridCell.SuspendLayout();
      this.SuspendLayout();
      // 
      // StatusBar
      // 
      this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slblDataBaseInfo});
      this.StatusBar.Location = new System.Drawing.Point(0, 544);
      this.StatusBar.Name = "StatusBar";
      this.StatusBar.Size = new System.Drawing.Size(826, 22);
      this.StatusBar.TabIndex = 0;
      this.StatusBar.Text = "statusStrip1";
      // 
      // slblDataBaseInfo
      // 
      this.slblDataBaseInfo.Name = "slblDataBaseInfo";
      this.slblDataBaseInfo.Size = new System.Drawing.Size(88, 17);
      this.slblDataBaseInfo.Text = "データベース情報";
      // 
      // msMain
      // 
      this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msMainFileMenu,
            this.msMainEditMenu,
            this.msMainHelpMenu});
      this.msMain.Location = new System.Drawing.Point(0, 0);
      this.msMain.Name = "msMain";
      this.msMain.Size = new System.Drawing.Size(826, 24);
      this.msMain.TabIndex = 1;
      this.msMain.Text = "menuStrip1";
      // 
      // msMainFileMenu
      // 
      this.msMainFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msMainFileMenuDataSource,
            this.msMainFileAllClear,
            this.toolStripSeparator2,
            this.msMainFileMenuSave,
            this.msMainFileMenuExport,
            this.msMainFileMenuImport,
            this.toolStripSeparator1,
            this.msMainFileMenuFinish});
      this.msMainFileMenu.Name = "msMainFileMenu";
      this.msMainFileMenu.Size = new System.Drawing.Size(70, 20);
      this.msMainFileMenu.Text = "ファイル(&F)";
      this.msMainFileMenu.DropDownOpening += new System.EventHandler(this.msMainFileMenu_DropDownOpening);
      // 
      // msMainFileMenuDataSource
      // 
      this.msMainFileMenuDataSource.Name = "msMainFileMenuDataSource";
      this.msMainFileMenuDataSource.Size = new System.Drawing.Size(187, 22);
      this.msMainFileMenuDataSource.Text = "データソースを開く(&C)...";
      this.msMainFileMenuDataSource.Click += new System.EventHandler(this.msMainFileMenuDataSource_Click);
      // 
      // msMainFileAllClear
      // 
      this.msMainFileAllClear.Name = "msMainFileAllClear";
      this.msMainFileAllClear.Size = new System.Drawing.Size(187, 22);
      this.msMainFileAllClear.Text = "全て破棄(&D)";
      this.msMainFileAllClear.Click += new System.EventHandler(this.msMainFileAllClear_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
      // 
      // msMainFileMenuSave
      // 
      this.msMainFileMenuSave.Name = "msMainFileMenuSave";
      this.msMainFileMenuSave.Size = new System.Drawing.Size(187, 22);
      this.msMainFileMenuSave.Text = "仕様保存(&S)";
      this.msMainFileMenuSave.Click += new System.EventHandler(this.msMainFileMenuSave_Click);
      // 
      // msMainFileMenuExport
      // 
      this.msMainFileMenuExport.Name = "msMainFileMenuExport";
      this.msMainFileMenuExport.Size = new System.Drawing.Size(187, 22);
      this.msMainFileMenuExport.Text = "エクスポート(&E)...";
      this.msMainFileMenuExport.Click += new System.EventHandler(this.msMainFileMenuExport_Click);
      // 
      // msMainFileMenuImport
      // 
      this.msMainFileMenuImport.Name = "msMainFileMenuImport";
      this.msMainFileMenuImport.Size = new System.Drawing.Size(187, 22);
      this.msMainFileMenuImport.Text = "インポート(&I)...";
      this.msMainFileMenuImport.Click += new System.EventHandler(this.msMainFileMenuImport_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
      // 
      // msMainFileMenuFinish
      // 
      this.msMainFileMenuFinish.Name = "msMainFileMenuFinish";
      this.msMainFileMenuFinish.Size = new System.Drawing.Size(187, 22);
      this.msMainFileMenuFinish.Text = "管理ツールに戻る(&X)";
      this.msMainFileMenuFinish.Click += new System.EventHandler(this.msMainFileMenuFinish_Click);
      // 
      // msMainEditMenu
      // 
      this.msMainEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msMainEditMenuDataSource,
            this.toolStripSeparator3,
            this.tsmiSearch,
            this.toolStripSeparator4,
            this.tsmiButtonAllClear});
      this.msMainEditMenu.Name = "msMainEditMenu";
      this.msMainEditMenu.Size = new System.Drawing.Size(60, 20);
      this.msMainEditMenu.Text = "編集(&E)";
      this.msMainEditMenu.DropDownOpening += new System.EventHandler(this.msMainEditMenu_DropDownOpening);
      // 
      // msMainEditMenuDataSource
      // 
      this.msMainEditMenuDataSource.Name = "msMainEditMenuDataSource";
      this.msMainEditMenuDataSource.Size = new System.Drawing.Size(190, 22);
      this.msMainEditMenuDataSource.Text = "仕様設定不一致(&M)...";
      this.msMainEditMenuDataSource.Click += new System.EventHandler(this.msMainEditMenuDataSource_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
      // 
      // tsmiSearch
      // 
      this.tsmiSearch.Name = "tsmiSearch";
      this.tsmiSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.tsmiSearch.Size = new System.Drawing.Size(190, 22);
      this.tsmiSearch.Text = "検索(&R)";
      this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
      // 
      // tsmiButtonAllClear
      // 
      this.tsmiButtonAllClear.Name = "tsmiButtonAllClear";
      this.tsmiButtonAllClear.Size = new System.Drawing.Size(190, 22);
      this.tsmiButtonAllClear.Text = "名称初期化(&I)";
      this.tsmiButtonAllClear.Click += new System.EventHandler(this.tsmiButtonAllClear_Click);
      // 
      // msMainHelpMenu
      // 
      this.msMainHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msHelp});
      this.msMainHelpMenu.Name = "msMainHelpMenu";
      this.msMainHelpMenu.Size = new System.Drawing.Size(67, 20);
      this.msMainHelpMenu.Text = "ヘルプ(&H)";
      this.msMainHelpMenu.DropDownOpening += new System.EventHandler(this.msMainHelpMenu_DropDownOpening);
      // 
      // msHelp
      // 
      this.msHelp.Name = "msHelp";
      this.msHelp.Size = new System.Drawing.Size(116, 22);
      this.msHelp.Text = "目次(&C)";
      this.msHelp.Click += new System.EventHandler(this.msHelp_Click);
      // 
      // tmSub
      // 
      this.tmSub.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSourceDataConnect,
            this.tsbSave,
            this.tsbHelp});
      this.tmSub.Location = new System.Drawing.Point(0, 24);
      this.tmSub.Name = "tmSub";
      this.tmSub.Size = new System.Drawing.Size(826, 25);
      this.tmSub.TabIndex = 2;
      this.tmSub.Text = "toolStrip1";
      // 
      // tsbSourceDataConnect
      // 
      this.tsbSourceDataConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbSourceDataConnect.Name = "tsbSourceDataConnect";
      this.tsbSourceDataConnect.Size = new System.Drawing.Size(94, 22);
      this.tsbSourceDataConnect.Text = "データソースを開く";
      this.tsbSourceDataConnect.Click += new System.EventHandler(this.tsbSourceDataConnect_Click);
      // 
      // tsbSave
      // 
      this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbSave.Name = "tsbSave";
      this.tsbSave.Size = new System.Drawing.Size(59, 22);
      this.tsbSave.Text = "仕様保存";
      this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
      // 
      // tsbHelp
      // 
      this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbHelp.Name = "tsbHelp";
      this.tsbHelp.Size = new System.Drawing.Size(40, 22);
      this.tsbHelp.Text = "ヘルプ";
      this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
      // 
      // scDataSource
      // 
      this.scDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scDataSource.Location = new System.Drawing.Point(0, 49);
      this.scDataSource.Name = "scDataSource";
      // 
      // scDataSource.Panel1
      // 
      this.scDataSource.Panel1.Controls.Add(this.plDataSource);
      this.scDataSource.Panel1.Controls.Add(this.tvDataSource);
      // 
      // scDataSource.Panel2
      // 
      this.scDataSource.Panel2.Controls.Add(this.dgvDataSourceList);
      this.scDataSource.Panel2.Controls.Add(this.plDataSourceType);
      this.scDataSource.Panel2.Controls.Add(this.btnSearch);
      this.scDataSource.Panel2.Controls.Add(this.btnButtonAllClear);
      this.scDataSource.Size = new System.Drawing.Size(826, 495);
      this.scDataSource.SplitterDistance = 195;
      this.scDataSource.TabIndex = 3;
      // 
      // plDataSource
      // 
      this.plDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.plDataSource.BackColor = System.Drawing.Color.SkyBlue;
      this.plDataSource.Controls.Add(this.lblDataSource);
      this.plDataSource.Location = new System.Drawing.Point(0, 0);
      this.plDataSource.Name = "plDataSource";
      this.plDataSource.Size = new System.Drawing.Size(194, 27);
      this.plDataSource.TabIndex = 10;
      this.plDataSource.Paint += new System.Windows.Forms.PaintEventHandler(this.plDataSource_Paint);
      // 
      // lblDataSource
      // 
      this.lblDataSource.AutoSize = true;
      this.lblDataSource.Location = new System.Drawing.Point(67, 7);
      this.lblDataSource.Name = "lblDataSource";
      this.lblDataSource.Size = new System.Drawing.Size(63, 15);
      this.lblDataSource.TabIndex = 1;
      this.lblDataSource.Text = "データソース";
      // 
      // tvDataSource
      // 
      this.tvDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tvDataSource.HideSelection = false;
      this.tvDataSource.Location = new System.Drawing.Point(0, 27);
      this.tvDataSource.Name = "tvDataSource";
      treeNode1.Name = "ノード0";
      treeNode1.Text = "ノード0";
      this.tvDataSource.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
      this.tvDataSource.Size = new System.Drawing.Size(194, 467);
      this.tvDataSource.TabIndex = 0;
      this.tvDataSource.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDataSource_BeforeExpand);
      this.tvDataSource.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDataSource_BeforeSelect);
      this.tvDataSource.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDataSource_AfterSelect);
      // 
      // dgvDataSourceList
      // 
      this.dgvDataSourceList.AllowUserToAddRows = false;
      this.dgvDataSourceList.AllowUserToDeleteRows = false;
      this.dgvDataSourceList.AllowUserToOrderColumns = true;
      this.dgvDataSourceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDataSourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvDataSourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDataSourceList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dgvDataSourceList.Location = new System.Drawing.Point(1, 27);
      this.dgvDataSourceList.Name = "dgvDataSourceList";
      this.dgvDataSourceList.RowHeadersVisible = false;
      this.dgvDataSourceList.RowHeadersWidth = 10;
      this.dgvDataSourceList.RowTemplate.Height = 21;
      this.dgvDataSourceList.ShowEditingIcon = false;
      this.dgvDataSourceList.Size = new System.Drawing.Size(626, 436);
      this.dgvDataSourceList.TabIndex = 0;
      this.dgvDataSourceList.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvDataSourceList_CellParsing);
      this.dgvDataSourceList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataSourceList_CellValidated);
      this.dgvDataSourceList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDataSourceList_EditingControlShowing);
      this.dgvDataSourceList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataSourceList_RowEnter);
      // 
      // plDataSourceType
      // 
      this.plDataSourceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.plDataSourceType.BackColor = System.Drawing.Color.SkyBlue;
      this.plDataSourceType.Controls.Add(this.lblDataSourceType);
      this.plDataSourceType.Location = new System.Drawing.Point(0, 0);
      this.plDataSourceType.Name = "plDataSourceType";
      this.plDataSourceType.Size = new System.Drawing.Size(627, 27);
      this.plDataSourceType.TabIndex = 9;
      this.plDataSourceType.Resize += new System.EventHandler(this.plDataSourceType_Resize);
      // 
      // lblDataSourceType
      // 
      this.lblDataSourceType.AutoSize = true;
      this.lblDataSourceType.Location = new System.Drawing.Point(265, 7);
      this.lblDataSourceType.Name = "lblDataSourceType";
      this.lblDataSourceType.Size = new System.Drawing.Size(99, 15);
      this.lblDataSourceType.TabIndex = 0;
      this.lblDataSourceType.Text = "データソースのタイプ";
      // 
      // btnSearch
      // 
      this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSearch.Location = new System.Drawing.Point(443, 469);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(75, 23);
      this.btnSearch.TabIndex = 6;
      this.btnSearch.Text = "検索...";
      this.btnSearch.UseVisualStyleBackColor = true;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // btnButtonAllClear
      // 
      this.btnButtonAllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnButtonAllClear.Location = new System.Drawing.Point(524, 469);
      this.btnButtonAllClear.Name = "btnButtonAllClear";
      this.btnButtonAllClear.Size = new System.Drawing.Size(91, 23);
      this.btnButtonAllClear.TabIndex = 7;
      this.btnButtonAllClear.Text = "名称初期化";
      this.btnButtonAllClear.UseVisualStyleBackColor = true;
      this.btnButtonAllClear.Click += new System.EventHandler(this.btnButtonAllClear_Click);
      // 
      // cmsDataGridCell
      // 
      this.cmsDataGridCell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.toolStripSeparator5,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiDelete,
            this.toolStripSeparator6,
            this.tsmiAllSelect});
      this.cmsDataGridCell.Name = "cmsDataGridCell";
      this.cmsDataGridCell.Size = new System.Drawing.Size(146, 148);
      this.cmsDataGridCell.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDataGridCell_Opening);
      // 
      // tsmiUndo
      // 
      this.tsmiUndo.Name = "tsmiUndo";
      this.tsmiUndo.Size = new System.Drawing.Size(145, 22);
      this.tsmiUndo.Text = "元に戻す(&U)";
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(142, 6);
      // 
      // tsmiCut
      // 
      this.tsmiCut.Name = "tsmiCut";
      this.tsmiCut.Size = new System.Drawing.Size(145, 22);
      this.tsmiCut.Text = "切り取り(&T)";
      // 
      // tsmiCopy
      // 
      this.tsmiCopy.Name = "tsmiCopy";
      this.tsmiCopy.Size = new System.Drawing.Size(145, 22);
      this.tsmiCopy.Text = "コピー(&C)";
      // 
      // tsmiPaste
      // 
      this.tsmiPaste.Name = "tsmiPaste";
      this.tsmiPaste.Size = new System.Drawing.Size(145, 22);
      this.tsmiPaste.Text = "貼り付け(&P)";
      // 
      // tsmiDelete
      // 
      this.tsmiDelete.Name = "tsmiDelete";
      this.tsmiDelete.Size = new System.Drawing.Size(145, 22);
      this.tsmiDelete.Text = "削除(&D)";
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(142, 6);
      // 
      // tsmiAllSelect
      // 
      this.tsmiAllSelect.Name = "tsmiAllSelect";
      this.tsmiAllSelect.Size = new System.Drawing.Size(145, 22);
      this.tsmiAllSelect.Text = "すべて選択(&A)";
      // 
      // CDataSourceMngrFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(826, 566);
      this.Controls.Add(this.scDataSource);
      this.Controls.Add(this.tmSub);
      this.Controls.Add(this.StatusBar);
      this.Controls.Add(this.msMain);
      this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.msMain;
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "CDataSourceMngrFrm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "CDataSourceMngrFrm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDataSourceMngrFrm_FormClosing);
      this.Load += new System.EventHandler(this.CDataSourceMngrFrm_Load);
      this.StatusBar.ResumeLayout(false);
      this.StatusBar.PerformLayout();
      this.msMain.ResumeLayout(false);
      this.msMain.PerformLayout();
      this.tmSub.ResumeLayout(false);
      this.tmSub.PerformLayout();
      this.scDataSource.Panel1.ResumeLayout(false);
      this.scDataSource.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scDataSource)).EndInit();
      this.scDataSource.ResumeLayout(false);
      this.plDataSource.ResumeLayout(false);
      this.plDataSource.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDataSourceList)).EndInit();
      this.plDataSourceType.ResumeLayout(false);
      this.plDataSourceType.PerformLayout();
      this.cmsDataGridCell.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.StatusStrip StatusBar;
    private System.Windows.Forms.MenuStrip msMain;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenu;
    private System.Windows.Forms.ToolStripMenuItem msMainEditMenu;
    private System.Windows.Forms.ToolStripMenuItem msMainHelpMenu;
    private System.Windows.Forms.ToolStrip tmSub;
    private System.Windows.Forms.SplitContainer scDataSource;
    private System.Windows.Forms.Label lblDataSource;
    private System.Windows.Forms.TreeView tvDataSource;
    private System.Windows.Forms.Button btnButtonAllClear;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenuSave;
    private System.Windows.Forms.OpenFileDialog ImportOpenDialog;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenuExport;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenuImport;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenuDataSource;
    private System.Windows.Forms.ToolStripMenuItem msMainFileMenuFinish;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.ToolStripStatusLabel slblDataBaseInfo;
    private System.Windows.Forms.Panel plDataSource;
    private System.Windows.Forms.Panel plDataSourceType;
    private System.Windows.Forms.Label lblDataSourceType;
    private System.Windows.Forms.ToolStripMenuItem msMainEditMenuDataSource;
    private CCustomDataGridView dgvDataSourceList;
    private System.Windows.Forms.ToolStripMenuItem msHelp;
    private System.Windows.Forms.ToolStripMenuItem msMainFileAllClear;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
    private System.Windows.Forms.ToolStripMenuItem tsmiButtonAllClear;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton tsbSourceDataConnect;
    private System.Windows.Forms.ToolStripButton tsbHelp;
    private System.Windows.Forms.ToolStripButton tsbSave;
    private System.Windows.Forms.ContextMenuStrip cmsDataGridCell;
    private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem tsmiCut;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
    private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
    private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem tsmiAllSelect;

  }
}
