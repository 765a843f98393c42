using System.Windows.Forms;
using System.ComponentModel;

using DRAVAVEX.DorriNia.Properties;
using static DRAVAVEX.DorriNia.SCMessageBoxWrapper;

namespace DRAVAVEX.DorriNia
{
    partial class CJobLogDetailedViewerDlg : Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CJobLogDetailedViewerDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelListView = new System.Windows.Forms.Panel();
            this.lvJobLogDetailed = new System.Windows.Forms.ListView();
            this.panelJobLogInfo = new System.Windows.Forms.Panel();
            this.panelJobJobName = new System.Windows.Forms.Panel();
            this.textJobJobName = new System.Windows.Forms.TextBox();
            this.labelJobJobName = new System.Windows.Forms.Label();
            this.panelJobFunction = new System.Windows.Forms.Panel();
            this.textJobFunction = new System.Windows.Forms.TextBox();
            this.labelJobFunction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLevel = new System.Windows.Forms.Panel();
            this.textLevel = new System.Windows.Forms.TextBox();
            this.labelLevel = new System.Windows.Forms.Label();
            this.panelModule = new System.Windows.Forms.Panel();
            this.textModule = new System.Windows.Forms.TextBox();
            this.labelModule = new System.Windows.Forms.Label();
            this.labelSystemDetailMessage = new System.Windows.Forms.Label();
            this.textSytemDateilMessage = new System.Windows.Forms.TextBox();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.textStatus = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panelDateTime = new System.Windows.Forms.Panel();
            this.textDateTime = new System.Windows.Forms.TextBox();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.tsContainer = new System.Windows.Forms.ToolStripContainer();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHelp = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsTool = new System.Windows.Forms.ToolStrip();
            this.tsbtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDown = new System.Windows.Forms.ToolStripButton();
            this.tsFind = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelFind = new System.Windows.Forms.ToolStripLabel();
            this.tstKeyword = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripBtnFindBefore = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnFindNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnFindOption = new System.Windows.Forms.ToolStripSplitButton();
            this.sfdLog = new System.Windows.Forms.SaveFileDialog();
            this.ofdLog = new System.Windows.Forms.OpenFileDialog();
            this.cmsJobDetailedLogLevel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSimpleJobDetailedLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStandardJobDetailedLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetailsJobDetailedLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDebugJobDetailedLog = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslInfo1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslInfo2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.panelJobLogInfo.SuspendLayout();
            this.panelJobJobName.SuspendLayout();
            this.panelJobFunction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelModule.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelDateTime.SuspendLayout();
            this.tsContainer.ContentPanel.SuspendLayout();
            this.tsContainer.TopToolStripPanel.SuspendLayout();
            this.tsContainer.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsHelp.SuspendLayout();
            this.tsTool.SuspendLayout();
            this.tsFind.SuspendLayout();
            this.cmsJobDetailedLogLevel.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(497, 563);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(589, 563);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainer);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(685, 484);
            this.panelMain.TabIndex = 5;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelListView);
            this.splitContainer.Panel1.Controls.Add(this.panelJobLogInfo);
            this.splitContainer.Panel1MinSize = 200;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panel1);
            this.splitContainer.Panel2MinSize = 120;
            this.splitContainer.Size = new System.Drawing.Size(685, 484);
            this.splitContainer.SplitterDistance = 296;
            this.splitContainer.TabIndex = 6;
            // 
            // panelListView
            // 
            this.panelListView.Controls.Add(this.lvJobLogDetailed);
            this.panelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListView.Location = new System.Drawing.Point(0, 30);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new System.Drawing.Size(685, 266);
            this.panelListView.TabIndex = 8;
            // 
            // lvJobLogDetailed
            // 
            this.lvJobLogDetailed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJobLogDetailed.FullRowSelect = true;
            this.lvJobLogDetailed.HideSelection = false;
            this.lvJobLogDetailed.Location = new System.Drawing.Point(0, 0);
            this.lvJobLogDetailed.MultiSelect = false;
            this.lvJobLogDetailed.Name = "lvJobLogDetailed";
            this.lvJobLogDetailed.Size = new System.Drawing.Size(685, 266);
            this.lvJobLogDetailed.TabIndex = 7;
            this.lvJobLogDetailed.UseCompatibleStateImageBehavior = false;
            this.lvJobLogDetailed.View = System.Windows.Forms.View.Details;
            this.lvJobLogDetailed.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvJobLogDetailed_ColumnClick);
            this.lvJobLogDetailed.SelectedIndexChanged += new System.EventHandler(this.lvJobLogDetailed_SelectedIndexChanged);
            // 
            // panelJobLogInfo
            // 
            this.panelJobLogInfo.Controls.Add(this.panelJobJobName);
            this.panelJobLogInfo.Controls.Add(this.panelJobFunction);
            this.panelJobLogInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelJobLogInfo.Location = new System.Drawing.Point(0, 0);
            this.panelJobLogInfo.Name = "panelJobLogInfo";
            this.panelJobLogInfo.Size = new System.Drawing.Size(685, 30);
            this.panelJobLogInfo.TabIndex = 7;
            // 
            // panelJobJobName
            // 
            this.panelJobJobName.Controls.Add(this.textJobJobName);
            this.panelJobJobName.Controls.Add(this.labelJobJobName);
            this.panelJobJobName.Location = new System.Drawing.Point(218, 7);
            this.panelJobJobName.Name = "panelJobJobName";
            this.panelJobJobName.Size = new System.Drawing.Size(464, 21);
            this.panelJobJobName.TabIndex = 7;
            // 
            // textJobJobName
            // 
            this.textJobJobName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textJobJobName.BackColor = System.Drawing.SystemColors.Control;
            this.textJobJobName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobJobName.Location = new System.Drawing.Point(58, 4);
            this.textJobJobName.Name = "textJobJobName";
            this.textJobJobName.ReadOnly = true;
            this.textJobJobName.Size = new System.Drawing.Size(403, 16);
            this.textJobJobName.TabIndex = 3;
            this.textJobJobName.TabStop = false;
            // 
            // labelJobJobName
            // 
            this.labelJobJobName.Location = new System.Drawing.Point(2, 2);
            this.labelJobJobName.Name = "labelJobJobName";
            this.labelJobJobName.Size = new System.Drawing.Size(60, 16);
            this.labelJobJobName.TabIndex = 2;
            this.labelJobJobName.Text = "ジョブ名：";
            this.labelJobJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobFunction
            // 
            this.panelJobFunction.Controls.Add(this.textJobFunction);
            this.panelJobFunction.Controls.Add(this.labelJobFunction);
            this.panelJobFunction.Location = new System.Drawing.Point(12, 7);
            this.panelJobFunction.Name = "panelJobFunction";
            this.panelJobFunction.Size = new System.Drawing.Size(200, 21);
            this.panelJobFunction.TabIndex = 5;
            // 
            // textJobFunction
            // 
            this.textJobFunction.BackColor = System.Drawing.SystemColors.Control;
            this.textJobFunction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobFunction.Location = new System.Drawing.Point(45, 4);
            this.textJobFunction.Name = "textJobFunction";
            this.textJobFunction.ReadOnly = true;
            this.textJobFunction.Size = new System.Drawing.Size(150, 16);
            this.textJobFunction.TabIndex = 3;
            this.textJobFunction.TabStop = false;
            // 
            // labelJobFunction
            // 
            this.labelJobFunction.Location = new System.Drawing.Point(2, 2);
            this.labelJobFunction.Name = "labelJobFunction";
            this.labelJobFunction.Size = new System.Drawing.Size(45, 16);
            this.labelJobFunction.TabIndex = 2;
            this.labelJobFunction.Text = "機能：";
            this.labelJobFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelLevel);
            this.panel1.Controls.Add(this.panelModule);
            this.panel1.Controls.Add(this.labelSystemDetailMessage);
            this.panel1.Controls.Add(this.textSytemDateilMessage);
            this.panel1.Controls.Add(this.panelStatus);
            this.panel1.Controls.Add(this.panelDateTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 184);
            this.panel1.TabIndex = 11;
            // 
            // panelLevel
            // 
            this.panelLevel.Controls.Add(this.textLevel);
            this.panelLevel.Controls.Add(this.labelLevel);
            this.panelLevel.Location = new System.Drawing.Point(320, 6);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(122, 21);
            this.panelLevel.TabIndex = 16;
            // 
            // textLevel
            // 
            this.textLevel.BackColor = System.Drawing.SystemColors.Control;
            this.textLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textLevel.Location = new System.Drawing.Point(49, 4);
            this.textLevel.Name = "textLevel";
            this.textLevel.ReadOnly = true;
            this.textLevel.Size = new System.Drawing.Size(75, 16);
            this.textLevel.TabIndex = 3;
            this.textLevel.TabStop = false;
            // 
            // labelLevel
            // 
            this.labelLevel.Location = new System.Drawing.Point(2, 2);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(50, 16);
            this.labelLevel.TabIndex = 2;
            this.labelLevel.Text = "レベル：";
            this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.textModule);
            this.panelModule.Controls.Add(this.labelModule);
            this.panelModule.Location = new System.Drawing.Point(446, 6);
            this.panelModule.Name = "panelModule";
            this.panelModule.Size = new System.Drawing.Size(226, 21);
            this.panelModule.TabIndex = 15;
            // 
            // textModule
            // 
            this.textModule.BackColor = System.Drawing.SystemColors.Control;
            this.textModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textModule.Location = new System.Drawing.Point(83, 4);
            this.textModule.Name = "textModule";
            this.textModule.ReadOnly = true;
            this.textModule.Size = new System.Drawing.Size(188, 16);
            this.textModule.TabIndex = 1;
            this.textModule.TabStop = false;
            // 
            // labelModule
            // 
            this.labelModule.Location = new System.Drawing.Point(2, 2);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(79, 16);
            this.labelModule.TabIndex = 0;
            this.labelModule.Text = "モジュール名：";
            this.labelModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSystemDetailMessage
            // 
            this.labelSystemDetailMessage.Location = new System.Drawing.Point(14, 31);
            this.labelSystemDetailMessage.Name = "labelSystemDetailMessage";
            this.labelSystemDetailMessage.Size = new System.Drawing.Size(120, 16);
            this.labelSystemDetailMessage.TabIndex = 14;
            this.labelSystemDetailMessage.Text = "詳細：";
            this.labelSystemDetailMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSytemDateilMessage
            // 
            this.textSytemDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSytemDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textSytemDateilMessage.Location = new System.Drawing.Point(12, 50);
            this.textSytemDateilMessage.Multiline = true;
            this.textSytemDateilMessage.Name = "textSytemDateilMessage";
            this.textSytemDateilMessage.ReadOnly = true;
            this.textSytemDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textSytemDateilMessage.Size = new System.Drawing.Size(663, 131);
            this.textSytemDateilMessage.TabIndex = 13;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.textStatus);
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new System.Drawing.Point(222, 6);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(92, 21);
            this.panelStatus.TabIndex = 12;
            // 
            // textStatus
            // 
            this.textStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textStatus.Location = new System.Drawing.Point(43, 4);
            this.textStatus.Name = "textStatus";
            this.textStatus.ReadOnly = true;
            this.textStatus.Size = new System.Drawing.Size(46, 16);
            this.textStatus.TabIndex = 3;
            this.textStatus.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(2, 2);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(46, 16);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "結果：";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDateTime
            // 
            this.panelDateTime.Controls.Add(this.textDateTime);
            this.panelDateTime.Controls.Add(this.labelDateTime);
            this.panelDateTime.Location = new System.Drawing.Point(12, 7);
            this.panelDateTime.Name = "panelDateTime";
            this.panelDateTime.Size = new System.Drawing.Size(200, 21);
            this.panelDateTime.TabIndex = 11;
            // 
            // textDateTime
            // 
            this.textDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDateTime.Location = new System.Drawing.Point(45, 4);
            this.textDateTime.Name = "textDateTime";
            this.textDateTime.ReadOnly = true;
            this.textDateTime.Size = new System.Drawing.Size(150, 16);
            this.textDateTime.TabIndex = 3;
            this.textDateTime.TabStop = false;
            this.textDateTime.Text = "2011/05/25 14:21:01.109";
            // 
            // labelDateTime
            // 
            this.labelDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelDateTime.TabIndex = 2;
            this.labelDateTime.Text = "時刻：";
            this.labelDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsContainer
            // 
            this.tsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tsContainer.BottomToolStripPanel
            // 
            this.tsContainer.BottomToolStripPanelVisible = false;
            // 
            // tsContainer.ContentPanel
            // 
            this.tsContainer.ContentPanel.Controls.Add(this.panelMain);
            this.tsContainer.ContentPanel.Size = new System.Drawing.Size(685, 484);
            this.tsContainer.LeftToolStripPanelVisible = false;
            this.tsContainer.Location = new System.Drawing.Point(0, 0);
            this.tsContainer.Name = "tsContainer";
            this.tsContainer.RightToolStripPanelVisible = false;
            this.tsContainer.Size = new System.Drawing.Size(685, 560);
            this.tsContainer.TabIndex = 1;
            this.tsContainer.Text = "toolStripContainer1";
            // 
            // tsContainer.TopToolStripPanel
            // 
            this.tsContainer.TopToolStripPanel.Controls.Add(this.msMain);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsHelp);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsTool);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsFind);
            // 
            // msMain
            // 
            this.msMain.Dock = System.Windows.Forms.DockStyle.None;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.tsmiDisplay,
            this.tsmiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 50);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(685, 26);
            this.msMain.TabIndex = 3;
            this.msMain.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSaveAs,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(172, 22);
            this.tsmiOpen.Text = "開く";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Size = new System.Drawing.Size(172, 22);
            this.tsmiSaveAs.Text = "名前を付けて保存";
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(172, 22);
            this.tsmiExit.Text = "終了";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiDisplay
            // 
            this.tsmiDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUp,
            this.tsmiDown});
            this.tsmiDisplay.Name = "tsmiDisplay";
            this.tsmiDisplay.Size = new System.Drawing.Size(44, 22);
            this.tsmiDisplay.Text = "表示";
            // 
            // tsmiUp
            // 
            this.tsmiUp.Name = "tsmiUp";
            this.tsmiUp.Size = new System.Drawing.Size(124, 22);
            this.tsmiUp.Text = "上に移動";
            this.tsmiUp.Click += new System.EventHandler(this.tsBtnUp_Click);
            // 
            // tsmiDown
            // 
            this.tsmiDown.Name = "tsmiDown";
            this.tsmiDown.Size = new System.Drawing.Size(124, 22);
            this.tsmiDown.Text = "下に移動";
            this.tsmiDown.Click += new System.EventHandler(this.tsbtnDown_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContents});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(56, 22);
            this.tsmiHelp.Text = "ヘルプ";
            // 
            // tsmiContents
            // 
            this.tsmiContents.Name = "tsmiContents";
            this.tsmiContents.Size = new System.Drawing.Size(100, 22);
            this.tsmiContents.Text = "目次";
            this.tsmiContents.Click += new System.EventHandler(this.tsmiContents_Click);
            // 
            // tsHelp
            // 
            this.tsHelp.Dock = System.Windows.Forms.DockStyle.None;
            this.tsHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp});
            this.tsHelp.Location = new System.Drawing.Point(124, 0);
            this.tsHelp.Name = "tsHelp";
            this.tsHelp.Size = new System.Drawing.Size(26, 25);
            this.tsHelp.TabIndex = 2;
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C79_16px;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbHelp.Text = "ヘルプ";
            this.tsbHelp.Click += new System.EventHandler(this.tsmiContents_Click);
            // 
            // tsTool
            // 
            this.tsTool.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnUp,
            this.tsbtnDown});
            this.tsTool.Location = new System.Drawing.Point(3, 25);
            this.tsTool.Name = "tsTool";
            this.tsTool.Size = new System.Drawing.Size(49, 25);
            this.tsTool.TabIndex = 0;
            // 
            // tsbtnUp
            // 
            this.tsbtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k102_16px;
            this.tsbtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUp.Name = "tsbtnUp";
            this.tsbtnUp.Size = new System.Drawing.Size(23, 22);
            this.tsbtnUp.Click += new System.EventHandler(this.tsBtnUp_Click);
            // 
            // tsbtnDown
            // 
            this.tsbtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDown.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k103_16px;
            this.tsbtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDown.Name = "tsbtnDown";
            this.tsbtnDown.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDown.Click += new System.EventHandler(this.tsbtnDown_Click);
            // 
            // tsFind
            // 
            this.tsFind.Dock = System.Windows.Forms.DockStyle.None;
            this.tsFind.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelFind,
            this.tstKeyword,
            this.toolStripBtnFindBefore,
            this.toolStripBtnFindNext,
            this.toolStripBtnFindOption});
            this.tsFind.Location = new System.Drawing.Point(52, 25);
            this.tsFind.Name = "tsFind";
            this.tsFind.Size = new System.Drawing.Size(277, 25);
            this.tsFind.TabIndex = 1;
            // 
            // toolStripLabelFind
            // 
            this.toolStripLabelFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelFind.Name = "toolStripLabelFind";
            this.toolStripLabelFind.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabelFind.Text = "検索：";
            // 
            // tstKeyword
            // 
            this.tstKeyword.Name = "tstKeyword";
            this.tstKeyword.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripBtnFindBefore
            // 
            this.toolStripBtnFindBefore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnFindBefore.Image = global::DRAVAVEX.DorriNia.Properties.Resources.img_arrow1;
            this.toolStripBtnFindBefore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnFindBefore.Name = "toolStripBtnFindBefore";
            this.toolStripBtnFindBefore.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnFindBefore.Text = "前を検索";
            this.toolStripBtnFindBefore.ToolTipText = "前を検索";
            this.toolStripBtnFindBefore.Click += new System.EventHandler(this.toolStripBtnFindBefore_Click);
            // 
            // toolStripBtnFindNext
            // 
            this.toolStripBtnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnFindNext.Image = global::DRAVAVEX.DorriNia.Properties.Resources.img_arrow2;
            this.toolStripBtnFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnFindNext.Name = "toolStripBtnFindNext";
            this.toolStripBtnFindNext.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnFindNext.Text = "次を検索";
            this.toolStripBtnFindNext.ToolTipText = "次を検索";
            this.toolStripBtnFindNext.Click += new System.EventHandler(this.toolStripBtnFindNext_Click);
            // 
            // toolStripBtnFindOption
            // 
            this.toolStripBtnFindOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnFindOption.Image = global::DRAVAVEX.DorriNia.Properties.Resources.img_search;
            this.toolStripBtnFindOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnFindOption.Name = "toolStripBtnFindOption";
            this.toolStripBtnFindOption.Size = new System.Drawing.Size(32, 22);
            this.toolStripBtnFindOption.Text = "toolStripSplitButton1";
            this.toolStripBtnFindOption.Click += new System.EventHandler(this.toolStripBtnFindOption_Click);
            // 
            // cmsJobDetailedLogLevel
            // 
            this.cmsJobDetailedLogLevel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSimpleJobDetailedLog,
            this.tsmiStandardJobDetailedLog,
            this.tsmiDetailsJobDetailedLog,
            this.tsmiDebugJobDetailedLog});
            this.cmsJobDetailedLogLevel.Name = "cmsSystemLogLevel";
            this.cmsJobDetailedLogLevel.Size = new System.Drawing.Size(125, 92);
            // 
            // tsmiSimpleJobDetailedLog
            // 
            this.tsmiSimpleJobDetailedLog.Name = "tsmiSimpleJobDetailedLog";
            this.tsmiSimpleJobDetailedLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiSimpleJobDetailedLog.Text = "簡易";
            // 
            // tsmiStandardJobDetailedLog
            // 
            this.tsmiStandardJobDetailedLog.Name = "tsmiStandardJobDetailedLog";
            this.tsmiStandardJobDetailedLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiStandardJobDetailedLog.Text = "標準";
            // 
            // tsmiDetailsJobDetailedLog
            // 
            this.tsmiDetailsJobDetailedLog.Name = "tsmiDetailsJobDetailedLog";
            this.tsmiDetailsJobDetailedLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiDetailsJobDetailedLog.Text = "詳細";
            // 
            // tsmiDebugJobDetailedLog
            // 
            this.tsmiDebugJobDetailedLog.Name = "tsmiDebugJobDetailedLog";
            this.tsmiDebugJobDetailedLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiDebugJobDetailedLog.Text = "デバッグ";
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo1,
            this.tsslInfo2});
            this.ssMain.Location = new System.Drawing.Point(0, 590);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(684, 22);
            this.ssMain.TabIndex = 5;
            this.ssMain.Text = "statusStrip1";
            // 
            // tsslInfo1
            // 
            this.tsslInfo1.DoubleClickEnabled = true;
            this.tsslInfo1.Name = "tsslInfo1";
            this.tsslInfo1.Size = new System.Drawing.Size(0, 17);
            this.tsslInfo1.DoubleClick += new System.EventHandler(this.tsslInfo1_DoubleClick);
            // 
            // tsslInfo2
            // 
            this.tsslInfo2.Name = "tsslInfo2";
            this.tsslInfo2.Size = new System.Drawing.Size(0, 17);
            // 
            // CJobLogDetailedViewerDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(684, 612);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsContainer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CJobLogDetailedViewerDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ジョブ詳細ログ";
            this.Load += new System.EventHandler(this.CJobLogDetailedViewerDlg_Load);
            this.panelMain.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelListView.ResumeLayout(false);
            this.panelJobLogInfo.ResumeLayout(false);
            this.panelJobJobName.ResumeLayout(false);
            this.panelJobJobName.PerformLayout();
            this.panelJobFunction.ResumeLayout(false);
            this.panelJobFunction.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelLevel.PerformLayout();
            this.panelModule.ResumeLayout(false);
            this.panelModule.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelDateTime.ResumeLayout(false);
            this.panelDateTime.PerformLayout();
            this.tsContainer.ContentPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.PerformLayout();
            this.tsContainer.ResumeLayout(false);
            this.tsContainer.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsHelp.ResumeLayout(false);
            this.tsHelp.PerformLayout();
            this.tsTool.ResumeLayout(false);
            this.tsTool.PerformLayout();
            this.tsFind.ResumeLayout(false);
            this.tsFind.PerformLayout();
            this.cmsJobDetailedLogLevel.ResumeLayout(false);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList m_imglistResultIcons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.SplitContainer splitContainer;
        private ToolStripContainer tsContainer;
        private ToolStrip tsTool;
        private ToolStripButton tsbtnUp;
        private ToolStripButton tsbtnDown;
        private ToolStrip tsFind;
        private ToolStripLabel toolStripLabelFind;
        private ToolStripTextBox tstKeyword;
        private ToolStripButton toolStripBtnFindBefore;
        private ToolStripButton toolStripBtnFindNext;
        private ToolStripSplitButton toolStripBtnFindOption;
        private ListView lvJobLogDetailed;
        private Panel panel1;
        private Label labelSystemDetailMessage;
        private TextBox textSytemDateilMessage;
        private Panel panelStatus;
        private TextBox textStatus;
        private Label labelStatus;
        private Panel panelDateTime;
        private TextBox textDateTime;
        private Label labelDateTime;
        private ToolStrip tsHelp;
        private ToolStripButton tsbHelp;
        private MenuStrip msMain;
        private ToolStripMenuItem ファイルToolStripMenuItem;
        private ToolStripMenuItem tsmiOpen;
        private ToolStripMenuItem tsmiSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiContents;
        private SaveFileDialog sfdLog;
        private OpenFileDialog ofdLog;
        private ToolStripMenuItem tsmiDisplay;
        private ToolStripMenuItem tsmiUp;
        private ToolStripMenuItem tsmiDown;
        private Panel panelModule;
        private TextBox textModule;
        private Label labelModule;
        private ContextMenuStrip cmsJobDetailedLogLevel;
        private ToolStripMenuItem tsmiSimpleJobDetailedLog;
        private ToolStripMenuItem tsmiStandardJobDetailedLog;
        private ToolStripMenuItem tsmiDetailsJobDetailedLog;
        private ToolStripMenuItem tsmiDebugJobDetailedLog;
        private StatusStrip ssMain;
        private ToolStripStatusLabel tsslInfo1;
        private ToolStripStatusLabel tsslInfo2;
        private Panel panelLevel;
        private TextBox textLevel;
        private Label labelLevel;
        private Panel panelListView;
        private Panel panelJobLogInfo;
        private Panel panelJobJobName;
        private TextBox textJobJobName;
        private Label labelJobJobName;
        private Panel panelJobFunction;
        private TextBox textJobFunction;
        private Label labelJobFunction;
    }
}
