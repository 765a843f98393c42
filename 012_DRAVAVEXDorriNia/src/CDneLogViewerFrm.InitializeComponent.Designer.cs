namespace DRAVAVEX.DorriNia
{
    partial class CDneLogViewerFrm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("アクセスログ");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("システムログ");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("ジョブログ");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("操作履歴ログ");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("ファイルアクセスログ");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("ログビューアー", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDneLogViewerFrm));
            this.tsContainer = new System.Windows.Forms.ToolStripContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tvLog = new System.Windows.Forms.TreeView();
            this.panelLog = new System.Windows.Forms.Panel();
            this.splitContainerLog = new System.Windows.Forms.SplitContainer();
            this.panelWebAccessLog = new System.Windows.Forms.Panel();
            this.lvWebAccessLog = new System.Windows.Forms.ListView();
            this.panelDataNatureEventLog = new System.Windows.Forms.Panel();
            this.lvDataNatureEventLog = new System.Windows.Forms.ListView();
            this.panelFileAccessLog = new System.Windows.Forms.Panel();
            this.lvFileAccessLog = new System.Windows.Forms.ListView();
            this.panelOperationLog = new System.Windows.Forms.Panel();
            this.lvOperationLog = new System.Windows.Forms.ListView();
            this.panelJobLog = new System.Windows.Forms.Panel();
            this.lvJobLog = new System.Windows.Forms.ListView();
            this.panelUserAccessLog = new System.Windows.Forms.Panel();
            this.lvUserAccessLog = new System.Windows.Forms.ListView();
            this.panelSystemLog = new System.Windows.Forms.Panel();
            this.lvSystemLog = new System.Windows.Forms.ListView();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.panelFileAccessLogDetail = new System.Windows.Forms.Panel();
            this.panelFileAccessFunc = new System.Windows.Forms.Panel();
            this.textFileAccessFunc = new System.Windows.Forms.TextBox();
            this.labelFileAccessFunc = new System.Windows.Forms.Label();
            this.panelFileAccessIPAddress = new System.Windows.Forms.Panel();
            this.textFileAccessIPAddress = new System.Windows.Forms.TextBox();
            this.labelFileAccessIPAddress = new System.Windows.Forms.Label();
            this.panelFileAccessAccountDataNature = new System.Windows.Forms.Panel();
            this.textFileAccessAccountDataNature = new System.Windows.Forms.TextBox();
            this.labelFileAccessAccountDataNature = new System.Windows.Forms.Label();
            this.panelFileAccessAccountWindows = new System.Windows.Forms.Panel();
            this.textFileAccessAccountWindows = new System.Windows.Forms.TextBox();
            this.labelFileAccessAccountWindows = new System.Windows.Forms.Label();
            this.textFileAccessDateilMessage = new System.Windows.Forms.TextBox();
            this.panelFileAccessEvent = new System.Windows.Forms.Panel();
            this.textFileAccessEvent = new System.Windows.Forms.TextBox();
            this.labelFileAccessEvent = new System.Windows.Forms.Label();
            this.panelFileAccessSummary = new System.Windows.Forms.Panel();
            this.textFileAccessSummary = new System.Windows.Forms.TextBox();
            this.labelFileAccessSummary = new System.Windows.Forms.Label();
            this.panelFileAccessHost = new System.Windows.Forms.Panel();
            this.textFileAccessHost = new System.Windows.Forms.TextBox();
            this.labelFileAccessHost = new System.Windows.Forms.Label();
            this.panelFileAccessStatus = new System.Windows.Forms.Panel();
            this.textFileAccessStatus = new System.Windows.Forms.TextBox();
            this.labelFileAccessStatus = new System.Windows.Forms.Label();
            this.panelFileAccessDateTime = new System.Windows.Forms.Panel();
            this.textFileAccessDateTime = new System.Windows.Forms.TextBox();
            this.labelFileAccessDateTime = new System.Windows.Forms.Label();
            this.panelSystemLogDetail = new System.Windows.Forms.Panel();
            this.panelSystemLevel = new System.Windows.Forms.Panel();
            this.textSystemLevel = new System.Windows.Forms.TextBox();
            this.labelSystemLevel = new System.Windows.Forms.Label();
            this.labelSystemDetailMessage = new System.Windows.Forms.Label();
            this.textSytemDateilMessage = new System.Windows.Forms.TextBox();
            this.panelSystemStatus = new System.Windows.Forms.Panel();
            this.textSystemStatus = new System.Windows.Forms.TextBox();
            this.labelSystemStatus = new System.Windows.Forms.Label();
            this.panelSystemSummary = new System.Windows.Forms.Panel();
            this.textSystemSummary = new System.Windows.Forms.TextBox();
            this.labelSystemSummary = new System.Windows.Forms.Label();
            this.panelSystemFunction = new System.Windows.Forms.Panel();
            this.textSystemFunction = new System.Windows.Forms.TextBox();
            this.labelSystemFunction = new System.Windows.Forms.Label();
            this.panelSystemModule = new System.Windows.Forms.Panel();
            this.textSystemModule = new System.Windows.Forms.TextBox();
            this.labelSystemModule = new System.Windows.Forms.Label();
            this.panelSystemDateTime = new System.Windows.Forms.Panel();
            this.textSystemDateTime = new System.Windows.Forms.TextBox();
            this.labelSystemDateTime = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogDetail = new System.Windows.Forms.Panel();
            this.panelDataNatureEventLogComputer = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogComputer = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogComputer = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogUser = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogUser = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogUser = new System.Windows.Forms.Label();
            this.labelDataNatureEventLogDetailMessage = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogCategory = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogCategory = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogCategory = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogKeyword = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogKeyword = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogKeyword = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogLevel = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogLevel = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogLevel = new System.Windows.Forms.Label();
            this.textDataNatureEventLogDetailMessage = new System.Windows.Forms.TextBox();
            this.panelDataNatureEventLogEventID = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogEventID = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogEventID = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogSource = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogSource = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogSource = new System.Windows.Forms.Label();
            this.panelDataNatureEventLogDateTime = new System.Windows.Forms.Panel();
            this.textDataNatureEventLogDateTime = new System.Windows.Forms.TextBox();
            this.labelDataNatureEventLogDateTime = new System.Windows.Forms.Label();
            this.panelJobLogDetail = new System.Windows.Forms.Panel();
            this.panelJobDateTimeRunning = new System.Windows.Forms.Panel();
            this.textJobDateTimeRunning = new System.Windows.Forms.TextBox();
            this.labelJobDateTimeRunning = new System.Windows.Forms.Label();
            this.labelJobDetailMessage = new System.Windows.Forms.Label();
            this.linklabelJobDetailMessage = new System.Windows.Forms.LinkLabel();
            this.panelJobStatus = new System.Windows.Forms.Panel();
            this.textJobStatus = new System.Windows.Forms.TextBox();
            this.labelJobStatus = new System.Windows.Forms.Label();
            this.panelJobAccountDataNature = new System.Windows.Forms.Panel();
            this.textJobAccountDataNature = new System.Windows.Forms.TextBox();
            this.labelJobAccountDataNature = new System.Windows.Forms.Label();
            this.panelJobAccountWindows = new System.Windows.Forms.Panel();
            this.textJobAccountWindows = new System.Windows.Forms.TextBox();
            this.labelJobAccountWindows = new System.Windows.Forms.Label();
            this.textJobDateilMessage = new System.Windows.Forms.TextBox();
            this.panelJobJobName = new System.Windows.Forms.Panel();
            this.textJobJobName = new System.Windows.Forms.TextBox();
            this.labelJobJobName = new System.Windows.Forms.Label();
            this.panelJobSummary = new System.Windows.Forms.Panel();
            this.textJobSummary = new System.Windows.Forms.TextBox();
            this.labelJobSummary = new System.Windows.Forms.Label();
            this.panelJobFunction = new System.Windows.Forms.Panel();
            this.textJobFunction = new System.Windows.Forms.TextBox();
            this.labelJobFunction = new System.Windows.Forms.Label();
            this.panelJobDateTimeEnd = new System.Windows.Forms.Panel();
            this.textJobDateTimeEnd = new System.Windows.Forms.TextBox();
            this.labelJobDateTimeEnd = new System.Windows.Forms.Label();
            this.panelJobDateTime = new System.Windows.Forms.Panel();
            this.textJobDateTime = new System.Windows.Forms.TextBox();
            this.labelJobDateTime = new System.Windows.Forms.Label();
            this.panelOperationLogDetail = new System.Windows.Forms.Panel();
            this.linkLabelOperationLog = new System.Windows.Forms.LinkLabel();
            this.labelOperationLogDetailMessage = new System.Windows.Forms.Label();
            this.panelOperationLogStatus = new System.Windows.Forms.Panel();
            this.textOperationLogStatus = new System.Windows.Forms.TextBox();
            this.labelOperationLogStatus = new System.Windows.Forms.Label();
            this.panelOperationLogAccountDataNature = new System.Windows.Forms.Panel();
            this.textOperationLogAccountDataNature = new System.Windows.Forms.TextBox();
            this.labelOperationLogAccountDataNature = new System.Windows.Forms.Label();
            this.panelOperationLogAccountWindows = new System.Windows.Forms.Panel();
            this.textOperationLogAccountWindows = new System.Windows.Forms.TextBox();
            this.labelOperationLogAccountWindows = new System.Windows.Forms.Label();
            this.textOperationLogDateilMessage = new System.Windows.Forms.TextBox();
            this.panelOperationLogOperation = new System.Windows.Forms.Panel();
            this.textOperationLogOperation = new System.Windows.Forms.TextBox();
            this.labelOperationLogOperation = new System.Windows.Forms.Label();
            this.panelOperationLogSummary = new System.Windows.Forms.Panel();
            this.textOperationLogSummary = new System.Windows.Forms.TextBox();
            this.labelOperationLogSummary = new System.Windows.Forms.Label();
            this.panelOperationLogCategory = new System.Windows.Forms.Panel();
            this.textOperationLogCategory = new System.Windows.Forms.TextBox();
            this.labelOperationLogCategory = new System.Windows.Forms.Label();
            this.panelOperationLogDateTime = new System.Windows.Forms.Panel();
            this.textOperationLogDateTime = new System.Windows.Forms.TextBox();
            this.labelOperationLogDateTime = new System.Windows.Forms.Label();
            this.panelUserAccessLogDetail = new System.Windows.Forms.Panel();
            this.panelUserAccessStatus = new System.Windows.Forms.Panel();
            this.textUserAccessStatus = new System.Windows.Forms.TextBox();
            this.labelUserAccessStatus = new System.Windows.Forms.Label();
            this.panelUserAccessIPAddress = new System.Windows.Forms.Panel();
            this.textUserAccessIPAddress = new System.Windows.Forms.TextBox();
            this.labelUserAccessIPAddress = new System.Windows.Forms.Label();
            this.panelUserAccessAccountDataNature = new System.Windows.Forms.Panel();
            this.textUserAccessAccountDataNature = new System.Windows.Forms.TextBox();
            this.labelUserAccessAccountDataNature = new System.Windows.Forms.Label();
            this.panelUserAccessAccountWindows = new System.Windows.Forms.Panel();
            this.textUserAccessAccountWindows = new System.Windows.Forms.TextBox();
            this.labelUserAccessAccountWindows = new System.Windows.Forms.Label();
            this.textUserAccessDateilMessage = new System.Windows.Forms.TextBox();
            this.panelUserAccessEvent = new System.Windows.Forms.Panel();
            this.textUserAccessEvent = new System.Windows.Forms.TextBox();
            this.labelUserAccessEvent = new System.Windows.Forms.Label();
            this.panelUserAccessSummary = new System.Windows.Forms.Panel();
            this.textUserAccessSummary = new System.Windows.Forms.TextBox();
            this.labelUserAccessSummary = new System.Windows.Forms.Label();
            this.panelUserAccessHost = new System.Windows.Forms.Panel();
            this.textUserAccessHost = new System.Windows.Forms.TextBox();
            this.labelUserAccessHost = new System.Windows.Forms.Label();
            this.panelUserAccessDateTimeEnd = new System.Windows.Forms.Panel();
            this.textUserAccessDateTimeEnd = new System.Windows.Forms.TextBox();
            this.labelUserAccessDateTimeEnd = new System.Windows.Forms.Label();
            this.panelUserAccessDateTime = new System.Windows.Forms.Panel();
            this.textUserAccessDateTime = new System.Windows.Forms.TextBox();
            this.labelUserAccessDateTime = new System.Windows.Forms.Label();
            this.panelWebAccessLogDetail = new System.Windows.Forms.Panel();
            this.panelWebAccessFullName = new System.Windows.Forms.Panel();
            this.textWebAccessFullName = new System.Windows.Forms.TextBox();
            this.labelWebAccessFullName = new System.Windows.Forms.Label();
            this.panelWebAccessIPAddress = new System.Windows.Forms.Panel();
            this.textWebAccessIPAddress = new System.Windows.Forms.TextBox();
            this.labelWebAccessIPAddress = new System.Windows.Forms.Label();
            this.panelWebAccessAccountDataNature = new System.Windows.Forms.Panel();
            this.textWebAccessAccountDataNature = new System.Windows.Forms.TextBox();
            this.labelWebAccessAccountDataNature = new System.Windows.Forms.Label();
            this.panelWebAccessAccountWindows = new System.Windows.Forms.Panel();
            this.textWebAccessAccountWindows = new System.Windows.Forms.TextBox();
            this.labelWebAccessAccountWindows = new System.Windows.Forms.Label();
            this.textWebAccessComment = new System.Windows.Forms.TextBox();
            this.panelWebAccessFullPath = new System.Windows.Forms.Panel();
            this.textWebAccessFullPath = new System.Windows.Forms.TextBox();
            this.labelWebAccessFullPath = new System.Windows.Forms.Label();
            this.panelWebAccessComment = new System.Windows.Forms.Panel();
            this.labelWebAccessComment = new System.Windows.Forms.Label();
            this.panelWebAccessHost = new System.Windows.Forms.Panel();
            this.textWebAccessHost = new System.Windows.Forms.TextBox();
            this.labelWebAccessHost = new System.Windows.Forms.Label();
            this.panelWebAccessDateTime = new System.Windows.Forms.Panel();
            this.textWebAccessDateTime = new System.Windows.Forms.TextBox();
            this.labelWebAccessDateTime = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOutputTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDispRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFind = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelFind = new System.Windows.Forms.ToolStripLabel();
            this.tstKeyword = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripBtnFindBefore = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnFindNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnFindOption = new System.Windows.Forms.ToolStripSplitButton();
            this.tsTool = new System.Windows.Forms.ToolStrip();
            this.tsbtnUp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnReflesh = new System.Windows.Forms.ToolStripButton();
            this.tsHelp = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.imglistResultIcons = new System.Windows.Forms.ImageList(this.components);
            this.ofdLog = new System.Windows.Forms.OpenFileDialog();
            this.sfdLog = new System.Windows.Forms.SaveFileDialog();
            this.cmsSystemLogLevel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSimpleSystemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStandardSystemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetailsSystemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDebugSystemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslInfo1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslInfo2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsEventLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEventLogDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsContainer.ContentPanel.SuspendLayout();
            this.tsContainer.TopToolStripPanel.SuspendLayout();
            this.tsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLog)).BeginInit();
            this.splitContainerLog.Panel1.SuspendLayout();
            this.splitContainerLog.Panel2.SuspendLayout();
            this.splitContainerLog.SuspendLayout();
            this.panelWebAccessLog.SuspendLayout();
            this.panelDataNatureEventLog.SuspendLayout();
            this.panelFileAccessLog.SuspendLayout();
            this.panelOperationLog.SuspendLayout();
            this.panelJobLog.SuspendLayout();
            this.panelUserAccessLog.SuspendLayout();
            this.panelSystemLog.SuspendLayout();
            this.panelDetail.SuspendLayout();
            this.panelFileAccessLogDetail.SuspendLayout();
            this.panelFileAccessFunc.SuspendLayout();
            this.panelFileAccessIPAddress.SuspendLayout();
            this.panelFileAccessAccountDataNature.SuspendLayout();
            this.panelFileAccessAccountWindows.SuspendLayout();
            this.panelFileAccessEvent.SuspendLayout();
            this.panelFileAccessSummary.SuspendLayout();
            this.panelFileAccessHost.SuspendLayout();
            this.panelFileAccessStatus.SuspendLayout();
            this.panelFileAccessDateTime.SuspendLayout();
            this.panelSystemLogDetail.SuspendLayout();
            this.panelSystemLevel.SuspendLayout();
            this.panelSystemStatus.SuspendLayout();
            this.panelSystemSummary.SuspendLayout();
            this.panelSystemFunction.SuspendLayout();
            this.panelSystemModule.SuspendLayout();
            this.panelSystemDateTime.SuspendLayout();
            this.panelDataNatureEventLogDetail.SuspendLayout();
            this.panelDataNatureEventLogComputer.SuspendLayout();
            this.panelDataNatureEventLogUser.SuspendLayout();
            this.panelDataNatureEventLogCategory.SuspendLayout();
            this.panelDataNatureEventLogKeyword.SuspendLayout();
            this.panelDataNatureEventLogLevel.SuspendLayout();
            this.panelDataNatureEventLogEventID.SuspendLayout();
            this.panelDataNatureEventLogSource.SuspendLayout();
            this.panelDataNatureEventLogDateTime.SuspendLayout();
            this.panelJobLogDetail.SuspendLayout();
            this.panelJobDateTimeRunning.SuspendLayout();
            this.panelJobStatus.SuspendLayout();
            this.panelJobAccountDataNature.SuspendLayout();
            this.panelJobAccountWindows.SuspendLayout();
            this.panelJobJobName.SuspendLayout();
            this.panelJobSummary.SuspendLayout();
            this.panelJobFunction.SuspendLayout();
            this.panelJobDateTimeEnd.SuspendLayout();
            this.panelJobDateTime.SuspendLayout();
            this.panelOperationLogDetail.SuspendLayout();
            this.panelOperationLogStatus.SuspendLayout();
            this.panelOperationLogAccountDataNature.SuspendLayout();
            this.panelOperationLogAccountWindows.SuspendLayout();
            this.panelOperationLogOperation.SuspendLayout();
            this.panelOperationLogSummary.SuspendLayout();
            this.panelOperationLogCategory.SuspendLayout();
            this.panelOperationLogDateTime.SuspendLayout();
            this.panelUserAccessLogDetail.SuspendLayout();
            this.panelUserAccessStatus.SuspendLayout();
            this.panelUserAccessIPAddress.SuspendLayout();
            this.panelUserAccessAccountDataNature.SuspendLayout();
            this.panelUserAccessAccountWindows.SuspendLayout();
            this.panelUserAccessEvent.SuspendLayout();
            this.panelUserAccessSummary.SuspendLayout();
            this.panelUserAccessHost.SuspendLayout();
            this.panelUserAccessDateTimeEnd.SuspendLayout();
            this.panelUserAccessDateTime.SuspendLayout();
            this.panelWebAccessLogDetail.SuspendLayout();
            this.panelWebAccessFullName.SuspendLayout();
            this.panelWebAccessIPAddress.SuspendLayout();
            this.panelWebAccessAccountDataNature.SuspendLayout();
            this.panelWebAccessAccountWindows.SuspendLayout();
            this.panelWebAccessFullPath.SuspendLayout();
            this.panelWebAccessComment.SuspendLayout();
            this.panelWebAccessHost.SuspendLayout();
            this.panelWebAccessDateTime.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsFind.SuspendLayout();
            this.tsTool.SuspendLayout();
            this.tsHelp.SuspendLayout();
            this.cmsSystemLogLevel.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.cmsEventLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsContainer
            // 
            // 
            // tsContainer.BottomToolStripPanel
            // 
            this.tsContainer.BottomToolStripPanelVisible = false;
            // 
            // tsContainer.ContentPanel
            // 
            this.tsContainer.ContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsContainer.ContentPanel.Controls.Add(this.splitContainerMain);
            this.tsContainer.ContentPanel.Size = new System.Drawing.Size(1275, 601);
            this.tsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tsContainer.LeftToolStripPanel
            // 
            this.tsContainer.LeftToolStripPanelVisible = false;
            this.tsContainer.Location = new System.Drawing.Point(0, 0);
            this.tsContainer.Name = "tsContainer";
            // 
            // tsContainer.RightToolStripPanel
            // 
            this.tsContainer.RightToolStripPanelVisible = false;
            this.tsContainer.Size = new System.Drawing.Size(1275, 677);
            this.tsContainer.TabIndex = 0;
            this.tsContainer.Text = "toolStripContainer1";
            // 
            // tsContainer.TopToolStripPanel
            // 
            this.tsContainer.TopToolStripPanel.Controls.Add(this.msMain);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsFind);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsTool);
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsHelp);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tvLog);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.panelLog);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerLog);
            this.splitContainerMain.Size = new System.Drawing.Size(1273, 599);
            this.splitContainerMain.SplitterDistance = 150;
            this.splitContainerMain.TabIndex = 0;
            // 
            // tvLog
            // 
            this.tvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLog.HideSelection = false;
            this.tvLog.Location = new System.Drawing.Point(0, 0);
            this.tvLog.Name = "tvLog";
            treeNode1.Name = "nodeAccessLog";
            treeNode1.Text = "アクセスログ";
            treeNode2.Name = "nodeSystemLog";
            treeNode2.Text = "システムログ";
            treeNode3.Name = "nodeJobLog";
            treeNode3.Text = "ジョブログ";
            treeNode4.Name = "nodeOperationLog";
            treeNode4.Text = "操作履歴ログ";
            treeNode5.Name = "nodeFileAccess";
            treeNode5.Text = "ファイルアクセスログ";
            treeNode6.Name = "nodeRoot";
            treeNode6.Text = "ログビューアー";
            this.tvLog.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.tvLog.ShowRootLines = false;
            this.tvLog.Size = new System.Drawing.Size(150, 599);
            this.tvLog.TabIndex = 0;
            this.tvLog.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLog_AfterSelect);
            // 
            // panelLog
            // 
            this.panelLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLog.Location = new System.Drawing.Point(0, 0);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(1119, 48);
            this.panelLog.TabIndex = 1;
            // 
            // splitContainerLog
            // 
            this.splitContainerLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerLog.Location = new System.Drawing.Point(32, 64);
            this.splitContainerLog.Name = "splitContainerLog";
            this.splitContainerLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLog.Panel1
            // 
            this.splitContainerLog.Panel1.Controls.Add(this.panelWebAccessLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelDataNatureEventLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelFileAccessLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelOperationLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelJobLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelUserAccessLog);
            this.splitContainerLog.Panel1.Controls.Add(this.panelSystemLog);
            // 
            // splitContainerLog.Panel2
            // 
            this.splitContainerLog.Panel2.Controls.Add(this.panelDetail);
            this.splitContainerLog.Size = new System.Drawing.Size(1050, 494);
            this.splitContainerLog.SplitterDistance = 217;
            this.splitContainerLog.TabIndex = 0;
            // 
            // panelWebAccessLog
            // 
            this.panelWebAccessLog.Controls.Add(this.lvWebAccessLog);
            this.panelWebAccessLog.Location = new System.Drawing.Point(437, 46);
            this.panelWebAccessLog.Name = "panelWebAccessLog";
            this.panelWebAccessLog.Size = new System.Drawing.Size(174, 122);
            this.panelWebAccessLog.TabIndex = 6;
            // 
            // lvWebAccessLog
            // 
            this.lvWebAccessLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWebAccessLog.FullRowSelect = true;
            this.lvWebAccessLog.HideSelection = false;
            this.lvWebAccessLog.Location = new System.Drawing.Point(0, 0);
            this.lvWebAccessLog.MultiSelect = false;
            this.lvWebAccessLog.Name = "lvWebAccessLog";
            this.lvWebAccessLog.Size = new System.Drawing.Size(174, 122);
            this.lvWebAccessLog.TabIndex = 0;
            this.lvWebAccessLog.UseCompatibleStateImageBehavior = false;
            this.lvWebAccessLog.View = System.Windows.Forms.View.Details;
            // 
            // panelDataNatureEventLog
            // 
            this.panelDataNatureEventLog.Controls.Add(this.lvDataNatureEventLog);
            this.panelDataNatureEventLog.Location = new System.Drawing.Point(917, 12);
            this.panelDataNatureEventLog.Name = "panelDataNatureEventLog";
            this.panelDataNatureEventLog.Size = new System.Drawing.Size(174, 122);
            this.panelDataNatureEventLog.TabIndex = 5;
            // 
            // lvDataNatureEventLog
            // 
            this.lvDataNatureEventLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDataNatureEventLog.FullRowSelect = true;
            this.lvDataNatureEventLog.HideSelection = false;
            this.lvDataNatureEventLog.Location = new System.Drawing.Point(0, 0);
            this.lvDataNatureEventLog.MultiSelect = false;
            this.lvDataNatureEventLog.Name = "lvDataNatureEventLog";
            this.lvDataNatureEventLog.Size = new System.Drawing.Size(174, 122);
            this.lvDataNatureEventLog.TabIndex = 0;
            this.lvDataNatureEventLog.UseCompatibleStateImageBehavior = false;
            this.lvDataNatureEventLog.View = System.Windows.Forms.View.Details;
            // 
            // panelFileAccessLog
            // 
            this.panelFileAccessLog.Controls.Add(this.lvFileAccessLog);
            this.panelFileAccessLog.Location = new System.Drawing.Point(737, 12);
            this.panelFileAccessLog.Name = "panelFileAccessLog";
            this.panelFileAccessLog.Size = new System.Drawing.Size(174, 122);
            this.panelFileAccessLog.TabIndex = 4;
            // 
            // lvFileAccessLog
            // 
            this.lvFileAccessLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileAccessLog.FullRowSelect = true;
            this.lvFileAccessLog.HideSelection = false;
            this.lvFileAccessLog.Location = new System.Drawing.Point(0, 0);
            this.lvFileAccessLog.MultiSelect = false;
            this.lvFileAccessLog.Name = "lvFileAccessLog";
            this.lvFileAccessLog.Size = new System.Drawing.Size(174, 122);
            this.lvFileAccessLog.TabIndex = 0;
            this.lvFileAccessLog.UseCompatibleStateImageBehavior = false;
            this.lvFileAccessLog.View = System.Windows.Forms.View.Details;
            // 
            // panelOperationLog
            // 
            this.panelOperationLog.Controls.Add(this.lvOperationLog);
            this.panelOperationLog.Location = new System.Drawing.Point(193, 12);
            this.panelOperationLog.Name = "panelOperationLog";
            this.panelOperationLog.Size = new System.Drawing.Size(174, 122);
            this.panelOperationLog.TabIndex = 3;
            // 
            // lvOperationLog
            // 
            this.lvOperationLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOperationLog.FullRowSelect = true;
            this.lvOperationLog.HideSelection = false;
            this.lvOperationLog.Location = new System.Drawing.Point(0, 0);
            this.lvOperationLog.MultiSelect = false;
            this.lvOperationLog.Name = "lvOperationLog";
            this.lvOperationLog.Size = new System.Drawing.Size(174, 122);
            this.lvOperationLog.TabIndex = 0;
            this.lvOperationLog.UseCompatibleStateImageBehavior = false;
            this.lvOperationLog.View = System.Windows.Forms.View.Details;
            // 
            // panelJobLog
            // 
            this.panelJobLog.Controls.Add(this.lvJobLog);
            this.panelJobLog.Location = new System.Drawing.Point(557, 12);
            this.panelJobLog.Name = "panelJobLog";
            this.panelJobLog.Size = new System.Drawing.Size(174, 122);
            this.panelJobLog.TabIndex = 2;
            // 
            // lvJobLog
            // 
            this.lvJobLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJobLog.FullRowSelect = true;
            this.lvJobLog.HideSelection = false;
            this.lvJobLog.Location = new System.Drawing.Point(0, 0);
            this.lvJobLog.MultiSelect = false;
            this.lvJobLog.Name = "lvJobLog";
            this.lvJobLog.Size = new System.Drawing.Size(174, 122);
            this.lvJobLog.TabIndex = 0;
            this.lvJobLog.UseCompatibleStateImageBehavior = false;
            this.lvJobLog.View = System.Windows.Forms.View.Details;
            // 
            // panelUserAccessLog
            // 
            this.panelUserAccessLog.Controls.Add(this.lvUserAccessLog);
            this.panelUserAccessLog.Location = new System.Drawing.Point(377, 12);
            this.panelUserAccessLog.Name = "panelUserAccessLog";
            this.panelUserAccessLog.Size = new System.Drawing.Size(174, 122);
            this.panelUserAccessLog.TabIndex = 1;
            // 
            // lvUserAccessLog
            // 
            this.lvUserAccessLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUserAccessLog.FullRowSelect = true;
            this.lvUserAccessLog.HideSelection = false;
            this.lvUserAccessLog.Location = new System.Drawing.Point(0, 0);
            this.lvUserAccessLog.MultiSelect = false;
            this.lvUserAccessLog.Name = "lvUserAccessLog";
            this.lvUserAccessLog.Size = new System.Drawing.Size(174, 122);
            this.lvUserAccessLog.TabIndex = 0;
            this.lvUserAccessLog.UseCompatibleStateImageBehavior = false;
            this.lvUserAccessLog.View = System.Windows.Forms.View.Details;
            // 
            // panelSystemLog
            // 
            this.panelSystemLog.Controls.Add(this.lvSystemLog);
            this.panelSystemLog.Location = new System.Drawing.Point(13, 12);
            this.panelSystemLog.Name = "panelSystemLog";
            this.panelSystemLog.Size = new System.Drawing.Size(174, 122);
            this.panelSystemLog.TabIndex = 0;
            // 
            // lvSystemLog
            // 
            this.lvSystemLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSystemLog.FullRowSelect = true;
            this.lvSystemLog.HideSelection = false;
            this.lvSystemLog.Location = new System.Drawing.Point(0, 0);
            this.lvSystemLog.MultiSelect = false;
            this.lvSystemLog.Name = "lvSystemLog";
            this.lvSystemLog.Size = new System.Drawing.Size(174, 122);
            this.lvSystemLog.TabIndex = 0;
            this.lvSystemLog.UseCompatibleStateImageBehavior = false;
            this.lvSystemLog.View = System.Windows.Forms.View.Details;
            this.lvSystemLog.SelectedIndexChanged += new System.EventHandler(this.lvSystemLog_SelectedIndexChanged);
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.panelFileAccessLogDetail);
            this.panelDetail.Controls.Add(this.panelSystemLogDetail);
            this.panelDetail.Controls.Add(this.panelDataNatureEventLogDetail);
            this.panelDetail.Controls.Add(this.panelJobLogDetail);
            this.panelDetail.Controls.Add(this.panelOperationLogDetail);
            this.panelDetail.Controls.Add(this.panelUserAccessLogDetail);
            this.panelDetail.Controls.Add(this.panelWebAccessLogDetail);
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetail.Location = new System.Drawing.Point(0, 0);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(1048, 271);
            this.panelDetail.TabIndex = 0;
            // 
            // panelFileAccessLogDetail
            // 
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessFunc);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessIPAddress);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessAccountDataNature);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessAccountWindows);
            this.panelFileAccessLogDetail.Controls.Add(this.textFileAccessDateilMessage);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessEvent);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessSummary);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessHost);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessStatus);
            this.panelFileAccessLogDetail.Controls.Add(this.panelFileAccessDateTime);
            this.panelFileAccessLogDetail.Location = new System.Drawing.Point(246, 26);
            this.panelFileAccessLogDetail.Name = "panelFileAccessLogDetail";
            this.panelFileAccessLogDetail.Size = new System.Drawing.Size(600, 218);
            this.panelFileAccessLogDetail.TabIndex = 6;
            // 
            // panelFileAccessFunc
            // 
            this.panelFileAccessFunc.Controls.Add(this.textFileAccessFunc);
            this.panelFileAccessFunc.Controls.Add(this.labelFileAccessFunc);
            this.panelFileAccessFunc.Location = new System.Drawing.Point(302, 10);
            this.panelFileAccessFunc.Name = "panelFileAccessFunc";
            this.panelFileAccessFunc.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessFunc.TabIndex = 1;
            // 
            // textFileAccessFunc
            // 
            this.textFileAccessFunc.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessFunc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessFunc.Location = new System.Drawing.Point(132, 4);
            this.textFileAccessFunc.Name = "textFileAccessFunc";
            this.textFileAccessFunc.ReadOnly = true;
            this.textFileAccessFunc.Size = new System.Drawing.Size(150, 16);
            this.textFileAccessFunc.TabIndex = 1;
            this.textFileAccessFunc.TabStop = false;
            // 
            // labelFileAccessFunc
            // 
            this.labelFileAccessFunc.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessFunc.Name = "labelFileAccessFunc";
            this.labelFileAccessFunc.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessFunc.TabIndex = 0;
            this.labelFileAccessFunc.Text = "画面：";
            this.labelFileAccessFunc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessIPAddress
            // 
            this.panelFileAccessIPAddress.Controls.Add(this.textFileAccessIPAddress);
            this.panelFileAccessIPAddress.Controls.Add(this.labelFileAccessIPAddress);
            this.panelFileAccessIPAddress.Location = new System.Drawing.Point(302, 59);
            this.panelFileAccessIPAddress.Name = "panelFileAccessIPAddress";
            this.panelFileAccessIPAddress.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessIPAddress.TabIndex = 5;
            // 
            // textFileAccessIPAddress
            // 
            this.textFileAccessIPAddress.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessIPAddress.Location = new System.Drawing.Point(132, 4);
            this.textFileAccessIPAddress.Name = "textFileAccessIPAddress";
            this.textFileAccessIPAddress.ReadOnly = true;
            this.textFileAccessIPAddress.Size = new System.Drawing.Size(150, 16);
            this.textFileAccessIPAddress.TabIndex = 1;
            this.textFileAccessIPAddress.TabStop = false;
            // 
            // labelFileAccessIPAddress
            // 
            this.labelFileAccessIPAddress.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessIPAddress.Name = "labelFileAccessIPAddress";
            this.labelFileAccessIPAddress.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessIPAddress.TabIndex = 0;
            this.labelFileAccessIPAddress.Text = "IPアドレス：";
            this.labelFileAccessIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessAccountDataNature
            // 
            this.panelFileAccessAccountDataNature.Controls.Add(this.textFileAccessAccountDataNature);
            this.panelFileAccessAccountDataNature.Controls.Add(this.labelFileAccessAccountDataNature);
            this.panelFileAccessAccountDataNature.Location = new System.Drawing.Point(302, 85);
            this.panelFileAccessAccountDataNature.Name = "panelFileAccessAccountDataNature";
            this.panelFileAccessAccountDataNature.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessAccountDataNature.TabIndex = 7;
            // 
            // textFileAccessAccountDataNature
            // 
            this.textFileAccessAccountDataNature.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessAccountDataNature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessAccountDataNature.Location = new System.Drawing.Point(132, 4);
            this.textFileAccessAccountDataNature.Name = "textFileAccessAccountDataNature";
            this.textFileAccessAccountDataNature.ReadOnly = true;
            this.textFileAccessAccountDataNature.Size = new System.Drawing.Size(150, 16);
            this.textFileAccessAccountDataNature.TabIndex = 1;
            this.textFileAccessAccountDataNature.TabStop = false;
            // 
            // labelFileAccessAccountDataNature
            // 
            this.labelFileAccessAccountDataNature.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessAccountDataNature.Name = "labelFileAccessAccountDataNature";
            this.labelFileAccessAccountDataNature.Size = new System.Drawing.Size(LV_COLUMN_DN_ACCOUNT_WIDTH, 16);
            this.labelFileAccessAccountDataNature.TabIndex = 0;
            this.labelFileAccessAccountDataNature.Text = "DataNatureアカウント：";
            this.labelFileAccessAccountDataNature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessAccountWindows
            // 
            this.panelFileAccessAccountWindows.Controls.Add(this.textFileAccessAccountWindows);
            this.panelFileAccessAccountWindows.Controls.Add(this.labelFileAccessAccountWindows);
            this.panelFileAccessAccountWindows.Location = new System.Drawing.Point(10, 85);
            this.panelFileAccessAccountWindows.Name = "panelFileAccessAccountWindows";
            this.panelFileAccessAccountWindows.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessAccountWindows.TabIndex = 6;
            // 
            // textFileAccessAccountWindows
            // 
            this.textFileAccessAccountWindows.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessAccountWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessAccountWindows.Location = new System.Drawing.Point(120, 4);
            this.textFileAccessAccountWindows.Name = "textFileAccessAccountWindows";
            this.textFileAccessAccountWindows.ReadOnly = true;
            this.textFileAccessAccountWindows.Size = new System.Drawing.Size(160, 16);
            this.textFileAccessAccountWindows.TabIndex = 0;
            this.textFileAccessAccountWindows.TabStop = false;
            // 
            // labelFileAccessAccountWindows
            // 
            this.labelFileAccessAccountWindows.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessAccountWindows.Name = "labelFileAccessAccountWindows";
            this.labelFileAccessAccountWindows.Size = new System.Drawing.Size(120, 16);
            this.labelFileAccessAccountWindows.TabIndex = 0;
            this.labelFileAccessAccountWindows.Text = "Windowsアカウント：";
            this.labelFileAccessAccountWindows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textFileAccessDateilMessage
            // 
            this.textFileAccessDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textFileAccessDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessDateilMessage.Location = new System.Drawing.Point(10, 141);
            this.textFileAccessDateilMessage.Multiline = true;
            this.textFileAccessDateilMessage.Name = "textFileAccessDateilMessage";
            this.textFileAccessDateilMessage.ReadOnly = true;
            this.textFileAccessDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textFileAccessDateilMessage.Size = new System.Drawing.Size(582, 59);
            this.textFileAccessDateilMessage.TabIndex = 9;
            // 
            // panelFileAccessEvent
            // 
            this.panelFileAccessEvent.Controls.Add(this.textFileAccessEvent);
            this.panelFileAccessEvent.Controls.Add(this.labelFileAccessEvent);
            this.panelFileAccessEvent.Location = new System.Drawing.Point(10, 34);
            this.panelFileAccessEvent.Name = "panelFileAccessEvent";
            this.panelFileAccessEvent.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessEvent.TabIndex = 2;
            // 
            // textFileAccessEvent
            // 
            this.textFileAccessEvent.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessEvent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessEvent.Location = new System.Drawing.Point(120, 4);
            this.textFileAccessEvent.Name = "textFileAccessEvent";
            this.textFileAccessEvent.ReadOnly = true;
            this.textFileAccessEvent.Size = new System.Drawing.Size(160, 16);
            this.textFileAccessEvent.TabIndex = 1;
            this.textFileAccessEvent.TabStop = false;
            // 
            // labelFileAccessEvent
            // 
            this.labelFileAccessEvent.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessEvent.Name = "labelFileAccessEvent";
            this.labelFileAccessEvent.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessEvent.TabIndex = 0;
            this.labelFileAccessEvent.Text = "イベント：";
            this.labelFileAccessEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessSummary
            // 
            this.panelFileAccessSummary.Controls.Add(this.textFileAccessSummary);
            this.panelFileAccessSummary.Controls.Add(this.labelFileAccessSummary);
            this.panelFileAccessSummary.Location = new System.Drawing.Point(9, 112);
            this.panelFileAccessSummary.Name = "panelFileAccessSummary";
            this.panelFileAccessSummary.Size = new System.Drawing.Size(578, 21);
            this.panelFileAccessSummary.TabIndex = 8;
            // 
            // textFileAccessSummary
            // 
            this.textFileAccessSummary.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessSummary.Location = new System.Drawing.Point(120, 4);
            this.textFileAccessSummary.Name = "textFileAccessSummary";
            this.textFileAccessSummary.ReadOnly = true;
            this.textFileAccessSummary.Size = new System.Drawing.Size(454, 16);
            this.textFileAccessSummary.TabIndex = 1;
            this.textFileAccessSummary.TabStop = false;
            // 
            // labelFileAccessSummary
            // 
            this.labelFileAccessSummary.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessSummary.Name = "labelFileAccessSummary";
            this.labelFileAccessSummary.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessSummary.TabIndex = 0;
            this.labelFileAccessSummary.Text = "概要：";
            this.labelFileAccessSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessHost
            // 
            this.panelFileAccessHost.Controls.Add(this.textFileAccessHost);
            this.panelFileAccessHost.Controls.Add(this.labelFileAccessHost);
            this.panelFileAccessHost.Location = new System.Drawing.Point(10, 59);
            this.panelFileAccessHost.Name = "panelFileAccessHost";
            this.panelFileAccessHost.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessHost.TabIndex = 4;
            // 
            // textFileAccessHost
            // 
            this.textFileAccessHost.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessHost.Location = new System.Drawing.Point(120, 4);
            this.textFileAccessHost.Name = "textFileAccessHost";
            this.textFileAccessHost.ReadOnly = true;
            this.textFileAccessHost.Size = new System.Drawing.Size(160, 16);
            this.textFileAccessHost.TabIndex = 1;
            this.textFileAccessHost.TabStop = false;
            // 
            // labelFileAccessHost
            // 
            this.labelFileAccessHost.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessHost.Name = "labelFileAccessHost";
            this.labelFileAccessHost.Size = new System.Drawing.Size(100, 16);
            this.labelFileAccessHost.TabIndex = 0;
            this.labelFileAccessHost.Text = "コンピューター名：";
            this.labelFileAccessHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessStatus
            // 
            this.panelFileAccessStatus.Controls.Add(this.textFileAccessStatus);
            this.panelFileAccessStatus.Controls.Add(this.labelFileAccessStatus);
            this.panelFileAccessStatus.Location = new System.Drawing.Point(302, 34);
            this.panelFileAccessStatus.Name = "panelFileAccessStatus";
            this.panelFileAccessStatus.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessStatus.TabIndex = 3;
            // 
            // textFileAccessStatus
            // 
            this.textFileAccessStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessStatus.Location = new System.Drawing.Point(132, 4);
            this.textFileAccessStatus.Name = "textFileAccessStatus";
            this.textFileAccessStatus.ReadOnly = true;
            this.textFileAccessStatus.Size = new System.Drawing.Size(150, 16);
            this.textFileAccessStatus.TabIndex = 1;
            this.textFileAccessStatus.TabStop = false;
            // 
            // labelFileAccessStatus
            // 
            this.labelFileAccessStatus.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessStatus.Name = "labelFileAccessStatus";
            this.labelFileAccessStatus.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessStatus.TabIndex = 0;
            this.labelFileAccessStatus.Text = "結果：";
            this.labelFileAccessStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFileAccessDateTime
            // 
            this.panelFileAccessDateTime.Controls.Add(this.textFileAccessDateTime);
            this.panelFileAccessDateTime.Controls.Add(this.labelFileAccessDateTime);
            this.panelFileAccessDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelFileAccessDateTime.Name = "panelFileAccessDateTime";
            this.panelFileAccessDateTime.Size = new System.Drawing.Size(286, 21);
            this.panelFileAccessDateTime.TabIndex = 0;
            // 
            // textFileAccessDateTime
            // 
            this.textFileAccessDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textFileAccessDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textFileAccessDateTime.Location = new System.Drawing.Point(120, 4);
            this.textFileAccessDateTime.Name = "textFileAccessDateTime";
            this.textFileAccessDateTime.ReadOnly = true;
            this.textFileAccessDateTime.Size = new System.Drawing.Size(160, 16);
            this.textFileAccessDateTime.TabIndex = 1;
            this.textFileAccessDateTime.TabStop = false;
            // 
            // labelFileAccessDateTime
            // 
            this.labelFileAccessDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelFileAccessDateTime.Name = "labelFileAccessDateTime";
            this.labelFileAccessDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelFileAccessDateTime.TabIndex = 0;
            this.labelFileAccessDateTime.Text = "開始時刻：";
            this.labelFileAccessDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemLogDetail
            // 
            this.panelSystemLogDetail.Controls.Add(this.panelSystemLevel);
            this.panelSystemLogDetail.Controls.Add(this.labelSystemDetailMessage);
            this.panelSystemLogDetail.Controls.Add(this.textSytemDateilMessage);
            this.panelSystemLogDetail.Controls.Add(this.panelSystemStatus);
            this.panelSystemLogDetail.Controls.Add(this.panelSystemSummary);
            this.panelSystemLogDetail.Controls.Add(this.panelSystemFunction);
            this.panelSystemLogDetail.Controls.Add(this.panelSystemModule);
            this.panelSystemLogDetail.Controls.Add(this.panelSystemDateTime);
            this.panelSystemLogDetail.Location = new System.Drawing.Point(140, 3);
            this.panelSystemLogDetail.Name = "panelSystemLogDetail";
            this.panelSystemLogDetail.Size = new System.Drawing.Size(556, 218);
            this.panelSystemLogDetail.TabIndex = 1;
            // 
            // panelSystemLevel
            // 
            this.panelSystemLevel.Controls.Add(this.textSystemLevel);
            this.panelSystemLevel.Controls.Add(this.labelSystemLevel);
            this.panelSystemLevel.Location = new System.Drawing.Point(282, 79);
            this.panelSystemLevel.Name = "panelSystemLevel";
            this.panelSystemLevel.Size = new System.Drawing.Size(266, 21);
            this.panelSystemLevel.TabIndex = 9;
            // 
            // textSystemLevel
            // 
            this.textSystemLevel.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemLevel.Location = new System.Drawing.Point(100, 4);
            this.textSystemLevel.Name = "textSystemLevel";
            this.textSystemLevel.ReadOnly = true;
            this.textSystemLevel.Size = new System.Drawing.Size(150, 16);
            this.textSystemLevel.TabIndex = 3;
            this.textSystemLevel.TabStop = false;
            // 
            // labelSystemLevel
            // 
            this.labelSystemLevel.Location = new System.Drawing.Point(2, 2);
            this.labelSystemLevel.Name = "labelSystemLevel";
            this.labelSystemLevel.Size = new System.Drawing.Size(79, 16);
            this.labelSystemLevel.TabIndex = 2;
            this.labelSystemLevel.Text = "レベル：";
            this.labelSystemLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSystemDetailMessage
            // 
            this.labelSystemDetailMessage.Location = new System.Drawing.Point(12, 81);
            this.labelSystemDetailMessage.Name = "labelSystemDetailMessage";
            this.labelSystemDetailMessage.Size = new System.Drawing.Size(120, 16);
            this.labelSystemDetailMessage.TabIndex = 8;
            this.labelSystemDetailMessage.Text = "詳細メッセージ：";
            this.labelSystemDetailMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSytemDateilMessage
            // 
            this.textSytemDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSytemDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textSytemDateilMessage.Location = new System.Drawing.Point(10, 100);
            this.textSytemDateilMessage.Multiline = true;
            this.textSytemDateilMessage.Name = "textSytemDateilMessage";
            this.textSytemDateilMessage.ReadOnly = true;
            this.textSytemDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textSytemDateilMessage.Size = new System.Drawing.Size(538, 100);
            this.textSytemDateilMessage.TabIndex = 7;
            // 
            // panelSystemStatus
            // 
            this.panelSystemStatus.Controls.Add(this.textSystemStatus);
            this.panelSystemStatus.Controls.Add(this.labelSystemStatus);
            this.panelSystemStatus.Location = new System.Drawing.Point(282, 32);
            this.panelSystemStatus.Name = "panelSystemStatus";
            this.panelSystemStatus.Size = new System.Drawing.Size(266, 21);
            this.panelSystemStatus.TabIndex = 6;
            // 
            // textSystemStatus
            // 
            this.textSystemStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemStatus.Location = new System.Drawing.Point(100, 4);
            this.textSystemStatus.Name = "textSystemStatus";
            this.textSystemStatus.ReadOnly = true;
            this.textSystemStatus.Size = new System.Drawing.Size(150, 16);
            this.textSystemStatus.TabIndex = 3;
            this.textSystemStatus.TabStop = false;
            // 
            // labelSystemStatus
            // 
            this.labelSystemStatus.Location = new System.Drawing.Point(2, 2);
            this.labelSystemStatus.Name = "labelSystemStatus";
            this.labelSystemStatus.Size = new System.Drawing.Size(79, 16);
            this.labelSystemStatus.TabIndex = 2;
            this.labelSystemStatus.Text = "状態：";
            this.labelSystemStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemSummary
            // 
            this.panelSystemSummary.Controls.Add(this.textSystemSummary);
            this.panelSystemSummary.Controls.Add(this.labelSystemSummary);
            this.panelSystemSummary.Location = new System.Drawing.Point(10, 55);
            this.panelSystemSummary.Name = "panelSystemSummary";
            this.panelSystemSummary.Size = new System.Drawing.Size(538, 21);
            this.panelSystemSummary.TabIndex = 5;
            // 
            // textSystemSummary
            // 
            this.textSystemSummary.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemSummary.Location = new System.Drawing.Point(100, 4);
            this.textSystemSummary.Name = "textSystemSummary";
            this.textSystemSummary.ReadOnly = true;
            this.textSystemSummary.Size = new System.Drawing.Size(434, 16);
            this.textSystemSummary.TabIndex = 3;
            this.textSystemSummary.TabStop = false;
            // 
            // labelSystemSummary
            // 
            this.labelSystemSummary.Location = new System.Drawing.Point(2, 2);
            this.labelSystemSummary.Name = "labelSystemSummary";
            this.labelSystemSummary.Size = new System.Drawing.Size(79, 16);
            this.labelSystemSummary.TabIndex = 2;
            this.labelSystemSummary.Text = "概要：";
            this.labelSystemSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemFunction
            // 
            this.panelSystemFunction.Controls.Add(this.textSystemFunction);
            this.panelSystemFunction.Controls.Add(this.labelSystemFunction);
            this.panelSystemFunction.Location = new System.Drawing.Point(10, 32);
            this.panelSystemFunction.Name = "panelSystemFunction";
            this.panelSystemFunction.Size = new System.Drawing.Size(266, 21);
            this.panelSystemFunction.TabIndex = 4;
            // 
            // textSystemFunction
            // 
            this.textSystemFunction.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemFunction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemFunction.Location = new System.Drawing.Point(100, 4);
            this.textSystemFunction.Name = "textSystemFunction";
            this.textSystemFunction.ReadOnly = true;
            this.textSystemFunction.Size = new System.Drawing.Size(150, 16);
            this.textSystemFunction.TabIndex = 3;
            this.textSystemFunction.TabStop = false;
            // 
            // labelSystemFunction
            // 
            this.labelSystemFunction.Location = new System.Drawing.Point(2, 2);
            this.labelSystemFunction.Name = "labelSystemFunction";
            this.labelSystemFunction.Size = new System.Drawing.Size(79, 16);
            this.labelSystemFunction.TabIndex = 2;
            this.labelSystemFunction.Text = "機能：";
            this.labelSystemFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemModule
            // 
            this.panelSystemModule.Controls.Add(this.textSystemModule);
            this.panelSystemModule.Controls.Add(this.labelSystemModule);
            this.panelSystemModule.Location = new System.Drawing.Point(282, 10);
            this.panelSystemModule.Name = "panelSystemModule";
            this.panelSystemModule.Size = new System.Drawing.Size(266, 21);
            this.panelSystemModule.TabIndex = 3;
            // 
            // textSystemModule
            // 
            this.textSystemModule.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemModule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemModule.Location = new System.Drawing.Point(100, 4);
            this.textSystemModule.Name = "textSystemModule";
            this.textSystemModule.ReadOnly = true;
            this.textSystemModule.Size = new System.Drawing.Size(150, 16);
            this.textSystemModule.TabIndex = 3;
            this.textSystemModule.TabStop = false;
            // 
            // labelSystemModule
            // 
            this.labelSystemModule.Location = new System.Drawing.Point(2, 2);
            this.labelSystemModule.Name = "labelSystemModule";
            this.labelSystemModule.Size = new System.Drawing.Size(79, 16);
            this.labelSystemModule.TabIndex = 2;
            this.labelSystemModule.Text = "モジュール：";
            this.labelSystemModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSystemDateTime
            // 
            this.panelSystemDateTime.Controls.Add(this.textSystemDateTime);
            this.panelSystemDateTime.Controls.Add(this.labelSystemDateTime);
            this.panelSystemDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelSystemDateTime.Name = "panelSystemDateTime";
            this.panelSystemDateTime.Size = new System.Drawing.Size(266, 21);
            this.panelSystemDateTime.TabIndex = 2;
            // 
            // textSystemDateTime
            // 
            this.textSystemDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textSystemDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textSystemDateTime.Location = new System.Drawing.Point(100, 4);
            this.textSystemDateTime.Name = "textSystemDateTime";
            this.textSystemDateTime.ReadOnly = true;
            this.textSystemDateTime.Size = new System.Drawing.Size(150, 16);
            this.textSystemDateTime.TabIndex = 3;
            this.textSystemDateTime.TabStop = false;
            // 
            // labelSystemDateTime
            // 
            this.labelSystemDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelSystemDateTime.Name = "labelSystemDateTime";
            this.labelSystemDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelSystemDateTime.TabIndex = 2;
            this.labelSystemDateTime.Text = "日付と時刻：";
            this.labelSystemDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogDetail
            // 
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogComputer);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogUser);
            this.panelDataNatureEventLogDetail.Controls.Add(this.labelDataNatureEventLogDetailMessage);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogCategory);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogKeyword);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogLevel);
            this.panelDataNatureEventLogDetail.Controls.Add(this.textDataNatureEventLogDetailMessage);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogEventID);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogSource);
            this.panelDataNatureEventLogDetail.Controls.Add(this.panelDataNatureEventLogDateTime);
            this.panelDataNatureEventLogDetail.Location = new System.Drawing.Point(13, 40);
            this.panelDataNatureEventLogDetail.Name = "panelDataNatureEventLogDetail";
            this.panelDataNatureEventLogDetail.Size = new System.Drawing.Size(556, 218);
            this.panelDataNatureEventLogDetail.TabIndex = 4;
            // 
            // panelDataNatureEventLogComputer
            // 
            this.panelDataNatureEventLogComputer.Controls.Add(this.textDataNatureEventLogComputer);
            this.panelDataNatureEventLogComputer.Controls.Add(this.labelDataNatureEventLogComputer);
            this.panelDataNatureEventLogComputer.Location = new System.Drawing.Point(281, 81);
            this.panelDataNatureEventLogComputer.Name = "panelDataNatureEventLogComputer";
            this.panelDataNatureEventLogComputer.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogComputer.TabIndex = 15;
            // 
            // textDataNatureEventLogComputer
            // 
            this.textDataNatureEventLogComputer.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogComputer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogComputer.Location = new System.Drawing.Point(100, 4);
            this.textDataNatureEventLogComputer.Name = "textDataNatureEventLogComputer";
            this.textDataNatureEventLogComputer.ReadOnly = true;
            this.textDataNatureEventLogComputer.Size = new System.Drawing.Size(150, 16);
            this.textDataNatureEventLogComputer.TabIndex = 3;
            this.textDataNatureEventLogComputer.TabStop = false;
            // 
            // labelDataNatureEventLogComputer
            // 
            this.labelDataNatureEventLogComputer.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogComputer.Name = "labelDataNatureEventLogComputer";
            this.labelDataNatureEventLogComputer.Size = new System.Drawing.Size(115, 16);
            this.labelDataNatureEventLogComputer.TabIndex = 2;
            this.labelDataNatureEventLogComputer.Text = "コンピューター：";
            this.labelDataNatureEventLogComputer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogUser
            // 
            this.panelDataNatureEventLogUser.Controls.Add(this.textDataNatureEventLogUser);
            this.panelDataNatureEventLogUser.Controls.Add(this.labelDataNatureEventLogUser);
            this.panelDataNatureEventLogUser.Location = new System.Drawing.Point(9, 81);
            this.panelDataNatureEventLogUser.Name = "panelDataNatureEventLogUser";
            this.panelDataNatureEventLogUser.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogUser.TabIndex = 14;
            // 
            // textDataNatureEventLogUser
            // 
            this.textDataNatureEventLogUser.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogUser.Location = new System.Drawing.Point(80, 4);
            this.textDataNatureEventLogUser.Name = "textDataNatureEventLogUser";
            this.textDataNatureEventLogUser.ReadOnly = true;
            this.textDataNatureEventLogUser.Size = new System.Drawing.Size(160, 16);
            this.textDataNatureEventLogUser.TabIndex = 3;
            this.textDataNatureEventLogUser.TabStop = false;
            // 
            // labelDataNatureEventLogUser
            // 
            this.labelDataNatureEventLogUser.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogUser.Name = "labelDataNatureEventLogUser";
            this.labelDataNatureEventLogUser.Size = new System.Drawing.Size(110, 16);
            this.labelDataNatureEventLogUser.TabIndex = 2;
            this.labelDataNatureEventLogUser.Text = "ユーザー：";
            this.labelDataNatureEventLogUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDataNatureEventLogDetailMessage
            // 
            this.labelDataNatureEventLogDetailMessage.Location = new System.Drawing.Point(11, 103);
            this.labelDataNatureEventLogDetailMessage.Name = "labelDataNatureEventLogDetailMessage";
            this.labelDataNatureEventLogDetailMessage.Size = new System.Drawing.Size(120, 16);
            this.labelDataNatureEventLogDetailMessage.TabIndex = 12;
            this.labelDataNatureEventLogDetailMessage.Text = "詳細メッセージ：";
            this.labelDataNatureEventLogDetailMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogCategory
            // 
            this.panelDataNatureEventLogCategory.Controls.Add(this.textDataNatureEventLogCategory);
            this.panelDataNatureEventLogCategory.Controls.Add(this.labelDataNatureEventLogCategory);
            this.panelDataNatureEventLogCategory.Location = new System.Drawing.Point(282, 33);
            this.panelDataNatureEventLogCategory.Name = "panelDataNatureEventLogCategory";
            this.panelDataNatureEventLogCategory.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogCategory.TabIndex = 11;
            // 
            // textDataNatureEventLogCategory
            // 
            this.textDataNatureEventLogCategory.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogCategory.Location = new System.Drawing.Point(100, 4);
            this.textDataNatureEventLogCategory.Name = "textDataNatureEventLogCategory";
            this.textDataNatureEventLogCategory.ReadOnly = true;
            this.textDataNatureEventLogCategory.Size = new System.Drawing.Size(148, 16);
            this.textDataNatureEventLogCategory.TabIndex = 3;
            this.textDataNatureEventLogCategory.TabStop = false;
            // 
            // labelDataNatureEventLogCategory
            // 
            this.labelDataNatureEventLogCategory.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogCategory.Name = "labelDataNatureEventLogCategory";
            this.labelDataNatureEventLogCategory.Size = new System.Drawing.Size(103, 16);
            this.labelDataNatureEventLogCategory.TabIndex = 2;
            this.labelDataNatureEventLogCategory.Text = "タスクのカテゴリ：";
            this.labelDataNatureEventLogCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogKeyword
            // 
            this.panelDataNatureEventLogKeyword.Controls.Add(this.textDataNatureEventLogKeyword);
            this.panelDataNatureEventLogKeyword.Controls.Add(this.labelDataNatureEventLogKeyword);
            this.panelDataNatureEventLogKeyword.Location = new System.Drawing.Point(282, 57);
            this.panelDataNatureEventLogKeyword.Name = "panelDataNatureEventLogKeyword";
            this.panelDataNatureEventLogKeyword.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogKeyword.TabIndex = 10;
            // 
            // textDataNatureEventLogKeyword
            // 
            this.textDataNatureEventLogKeyword.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogKeyword.Location = new System.Drawing.Point(100, 4);
            this.textDataNatureEventLogKeyword.Name = "textDataNatureEventLogKeyword";
            this.textDataNatureEventLogKeyword.ReadOnly = true;
            this.textDataNatureEventLogKeyword.Size = new System.Drawing.Size(150, 16);
            this.textDataNatureEventLogKeyword.TabIndex = 3;
            this.textDataNatureEventLogKeyword.TabStop = false;
            // 
            // labelDataNatureEventLogKeyword
            // 
            this.labelDataNatureEventLogKeyword.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogKeyword.Name = "labelDataNatureEventLogKeyword";
            this.labelDataNatureEventLogKeyword.Size = new System.Drawing.Size(115, 16);
            this.labelDataNatureEventLogKeyword.TabIndex = 2;
            this.labelDataNatureEventLogKeyword.Text = "キーワード：";
            this.labelDataNatureEventLogKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogLevel
            // 
            this.panelDataNatureEventLogLevel.Controls.Add(this.textDataNatureEventLogLevel);
            this.panelDataNatureEventLogLevel.Controls.Add(this.labelDataNatureEventLogLevel);
            this.panelDataNatureEventLogLevel.Location = new System.Drawing.Point(10, 57);
            this.panelDataNatureEventLogLevel.Name = "panelDataNatureEventLogLevel";
            this.panelDataNatureEventLogLevel.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogLevel.TabIndex = 9;
            // 
            // textDataNatureEventLogLevel
            // 
            this.textDataNatureEventLogLevel.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogLevel.Location = new System.Drawing.Point(80, 4);
            this.textDataNatureEventLogLevel.Name = "textDataNatureEventLogLevel";
            this.textDataNatureEventLogLevel.ReadOnly = true;
            this.textDataNatureEventLogLevel.Size = new System.Drawing.Size(160, 16);
            this.textDataNatureEventLogLevel.TabIndex = 3;
            this.textDataNatureEventLogLevel.TabStop = false;
            // 
            // labelDataNatureEventLogLevel
            // 
            this.labelDataNatureEventLogLevel.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogLevel.Name = "labelDataNatureEventLogLevel";
            this.labelDataNatureEventLogLevel.Size = new System.Drawing.Size(110, 16);
            this.labelDataNatureEventLogLevel.TabIndex = 2;
            this.labelDataNatureEventLogLevel.Text = "レベル：";
            this.labelDataNatureEventLogLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textDataNatureEventLogDetailMessage
            // 
            this.textDataNatureEventLogDetailMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDataNatureEventLogDetailMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogDetailMessage.Location = new System.Drawing.Point(10, 122);
            this.textDataNatureEventLogDetailMessage.Multiline = true;
            this.textDataNatureEventLogDetailMessage.Name = "textDataNatureEventLogDetailMessage";
            this.textDataNatureEventLogDetailMessage.ReadOnly = true;
            this.textDataNatureEventLogDetailMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDataNatureEventLogDetailMessage.Size = new System.Drawing.Size(538, 86);
            this.textDataNatureEventLogDetailMessage.TabIndex = 7;
            // 
            // panelDataNatureEventLogEventID
            // 
            this.panelDataNatureEventLogEventID.Controls.Add(this.textDataNatureEventLogEventID);
            this.panelDataNatureEventLogEventID.Controls.Add(this.labelDataNatureEventLogEventID);
            this.panelDataNatureEventLogEventID.Location = new System.Drawing.Point(10, 33);
            this.panelDataNatureEventLogEventID.Name = "panelDataNatureEventLogEventID";
            this.panelDataNatureEventLogEventID.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogEventID.TabIndex = 6;
            // 
            // textDataNatureEventLogEventID
            // 
            this.textDataNatureEventLogEventID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDataNatureEventLogEventID.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogEventID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogEventID.Location = new System.Drawing.Point(80, 4);
            this.textDataNatureEventLogEventID.Name = "textDataNatureEventLogEventID";
            this.textDataNatureEventLogEventID.ReadOnly = true;
            this.textDataNatureEventLogEventID.Size = new System.Drawing.Size(159, 16);
            this.textDataNatureEventLogEventID.TabIndex = 3;
            this.textDataNatureEventLogEventID.TabStop = false;
            // 
            // labelDataNatureEventLogEventID
            // 
            this.labelDataNatureEventLogEventID.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogEventID.Name = "labelDataNatureEventLogEventID";
            this.labelDataNatureEventLogEventID.Size = new System.Drawing.Size(79, 16);
            this.labelDataNatureEventLogEventID.TabIndex = 2;
            this.labelDataNatureEventLogEventID.Text = "イベントID：";
            this.labelDataNatureEventLogEventID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogSource
            // 
            this.panelDataNatureEventLogSource.Controls.Add(this.textDataNatureEventLogSource);
            this.panelDataNatureEventLogSource.Controls.Add(this.labelDataNatureEventLogSource);
            this.panelDataNatureEventLogSource.Location = new System.Drawing.Point(10, 10);
            this.panelDataNatureEventLogSource.Name = "panelDataNatureEventLogSource";
            this.panelDataNatureEventLogSource.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogSource.TabIndex = 4;
            // 
            // textDataNatureEventLogSource
            // 
            this.textDataNatureEventLogSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDataNatureEventLogSource.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogSource.Location = new System.Drawing.Point(80, 4);
            this.textDataNatureEventLogSource.Name = "textDataNatureEventLogSource";
            this.textDataNatureEventLogSource.ReadOnly = true;
            this.textDataNatureEventLogSource.Size = new System.Drawing.Size(151, 16);
            this.textDataNatureEventLogSource.TabIndex = 3;
            this.textDataNatureEventLogSource.TabStop = false;
            // 
            // labelDataNatureEventLogSource
            // 
            this.labelDataNatureEventLogSource.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogSource.Name = "labelDataNatureEventLogSource";
            this.labelDataNatureEventLogSource.Size = new System.Drawing.Size(79, 16);
            this.labelDataNatureEventLogSource.TabIndex = 2;
            this.labelDataNatureEventLogSource.Text = "ソース：";
            this.labelDataNatureEventLogSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDataNatureEventLogDateTime
            // 
            this.panelDataNatureEventLogDateTime.Controls.Add(this.textDataNatureEventLogDateTime);
            this.panelDataNatureEventLogDateTime.Controls.Add(this.labelDataNatureEventLogDateTime);
            this.panelDataNatureEventLogDateTime.Location = new System.Drawing.Point(282, 10);
            this.panelDataNatureEventLogDateTime.Name = "panelDataNatureEventLogDateTime";
            this.panelDataNatureEventLogDateTime.Size = new System.Drawing.Size(266, 21);
            this.panelDataNatureEventLogDateTime.TabIndex = 2;
            // 
            // textDataNatureEventLogDateTime
            // 
            this.textDataNatureEventLogDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textDataNatureEventLogDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDataNatureEventLogDateTime.Location = new System.Drawing.Point(100, 4);
            this.textDataNatureEventLogDateTime.Name = "textDataNatureEventLogDateTime";
            this.textDataNatureEventLogDateTime.ReadOnly = true;
            this.textDataNatureEventLogDateTime.Size = new System.Drawing.Size(150, 16);
            this.textDataNatureEventLogDateTime.TabIndex = 3;
            this.textDataNatureEventLogDateTime.TabStop = false;
            // 
            // labelDataNatureEventLogDateTime
            // 
            this.labelDataNatureEventLogDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelDataNatureEventLogDateTime.Name = "labelDataNatureEventLogDateTime";
            this.labelDataNatureEventLogDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelDataNatureEventLogDateTime.TabIndex = 2;
            this.labelDataNatureEventLogDateTime.Text = "ログの日付：";
            this.labelDataNatureEventLogDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobLogDetail
            // 
            this.panelJobLogDetail.Controls.Add(this.panelJobDateTimeRunning);
            this.panelJobLogDetail.Controls.Add(this.labelJobDetailMessage);
            this.panelJobLogDetail.Controls.Add(this.linklabelJobDetailMessage);
            this.panelJobLogDetail.Controls.Add(this.panelJobStatus);
            this.panelJobLogDetail.Controls.Add(this.panelJobAccountDataNature);
            this.panelJobLogDetail.Controls.Add(this.panelJobAccountWindows);
            this.panelJobLogDetail.Controls.Add(this.textJobDateilMessage);
            this.panelJobLogDetail.Controls.Add(this.panelJobJobName);
            this.panelJobLogDetail.Controls.Add(this.panelJobSummary);
            this.panelJobLogDetail.Controls.Add(this.panelJobFunction);
            this.panelJobLogDetail.Controls.Add(this.panelJobDateTimeEnd);
            this.panelJobLogDetail.Controls.Add(this.panelJobDateTime);
            this.panelJobLogDetail.Location = new System.Drawing.Point(102, 8);
            this.panelJobLogDetail.Name = "panelJobLogDetail";
            this.panelJobLogDetail.Size = new System.Drawing.Size(644, 218);
            this.panelJobLogDetail.TabIndex = 2;
            // 
            // panelJobDateTimeRunning
            // 
            this.panelJobDateTimeRunning.Controls.Add(this.textJobDateTimeRunning);
            this.panelJobDateTimeRunning.Controls.Add(this.labelJobDateTimeRunning);
            this.panelJobDateTimeRunning.Location = new System.Drawing.Point(10, 32);
            this.panelJobDateTimeRunning.Name = "panelJobDateTimeRunning";
            this.panelJobDateTimeRunning.Size = new System.Drawing.Size(286, 21);
            this.panelJobDateTimeRunning.TabIndex = 14;
            // 
            // textJobDateTimeRunning
            // 
            this.textJobDateTimeRunning.BackColor = System.Drawing.SystemColors.Control;
            this.textJobDateTimeRunning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobDateTimeRunning.Location = new System.Drawing.Point(120, 4);
            this.textJobDateTimeRunning.Name = "textJobDateTimeRunning";
            this.textJobDateTimeRunning.ReadOnly = true;
            this.textJobDateTimeRunning.Size = new System.Drawing.Size(160, 16);
            this.textJobDateTimeRunning.TabIndex = 3;
            this.textJobDateTimeRunning.TabStop = false;
            // 
            // labelJobDateTimeRunning
            // 
            this.labelJobDateTimeRunning.Location = new System.Drawing.Point(2, 2);
            this.labelJobDateTimeRunning.Name = "labelJobDateTimeRunning";
            this.labelJobDateTimeRunning.Size = new System.Drawing.Size(79, 16);
            this.labelJobDateTimeRunning.TabIndex = 2;
            this.labelJobDateTimeRunning.Text = "稼働時間：";
            this.labelJobDateTimeRunning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelJobDetailMessage
            // 
            this.labelJobDetailMessage.AutoSize = true;
            this.labelJobDetailMessage.Location = new System.Drawing.Point(143, 145);
            this.labelJobDetailMessage.Name = "labelJobDetailMessage";
            this.labelJobDetailMessage.Size = new System.Drawing.Size(41, 15);
            this.labelJobDetailMessage.TabIndex = 13;
            this.labelJobDetailMessage.Text = "label1";
            // 
            // linklabelJobDetailMessage
            // 
            this.linklabelJobDetailMessage.AutoSize = true;
            this.linklabelJobDetailMessage.Location = new System.Drawing.Point(12, 145);
            this.linklabelJobDetailMessage.Name = "linklabelJobDetailMessage";
            this.linklabelJobDetailMessage.Size = new System.Drawing.Size(126, 15);
            this.linklabelJobDetailMessage.TabIndex = 12;
            this.linklabelJobDetailMessage.TabStop = true;
            this.linklabelJobDetailMessage.Text = "ジョブ詳細ログを表示する";
            this.linklabelJobDetailMessage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelJobDetailMessage_LinkClicked);
            // 
            // panelJobStatus
            // 
            this.panelJobStatus.Controls.Add(this.textJobStatus);
            this.panelJobStatus.Controls.Add(this.labelJobStatus);
            this.panelJobStatus.Location = new System.Drawing.Point(302, 55);
            this.panelJobStatus.Name = "panelJobStatus";
            this.panelJobStatus.Size = new System.Drawing.Size(286, 21);
            this.panelJobStatus.TabIndex = 11;
            // 
            // textJobStatus
            // 
            this.textJobStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textJobStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobStatus.Location = new System.Drawing.Point(132, 4);
            this.textJobStatus.Name = "textJobStatus";
            this.textJobStatus.ReadOnly = true;
            this.textJobStatus.Size = new System.Drawing.Size(149, 16);
            this.textJobStatus.TabIndex = 3;
            this.textJobStatus.TabStop = false;
            // 
            // labelJobStatus
            // 
            this.labelJobStatus.Location = new System.Drawing.Point(2, 2);
            this.labelJobStatus.Name = "labelJobStatus";
            this.labelJobStatus.Size = new System.Drawing.Size(79, 16);
            this.labelJobStatus.TabIndex = 2;
            this.labelJobStatus.Text = "結果：";
            this.labelJobStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobAccountDataNature
            // 
            this.panelJobAccountDataNature.Controls.Add(this.textJobAccountDataNature);
            this.panelJobAccountDataNature.Controls.Add(this.labelJobAccountDataNature);
            this.panelJobAccountDataNature.Location = new System.Drawing.Point(302, 99);
            this.panelJobAccountDataNature.Name = "panelJobAccountDataNature";
            this.panelJobAccountDataNature.Size = new System.Drawing.Size(286, 21);
            this.panelJobAccountDataNature.TabIndex = 10;
            // 
            // textJobAccountDataNature
            // 
            this.textJobAccountDataNature.BackColor = System.Drawing.SystemColors.Control;
            this.textJobAccountDataNature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobAccountDataNature.Location = new System.Drawing.Point(132, 4);
            this.textJobAccountDataNature.Name = "textJobAccountDataNature";
            this.textJobAccountDataNature.ReadOnly = true;
            this.textJobAccountDataNature.Size = new System.Drawing.Size(150, 16);
            this.textJobAccountDataNature.TabIndex = 3;
            this.textJobAccountDataNature.TabStop = false;
            // 
            // labelJobAccountDataNature
            // 
            this.labelJobAccountDataNature.Location = new System.Drawing.Point(2, 2);
            this.labelJobAccountDataNature.Name = "labelJobAccountDataNature";
            this.labelJobAccountDataNature.Size = new System.Drawing.Size(LV_COLUMN_DN_ACCOUNT_WIDTH, 16);
            this.labelJobAccountDataNature.TabIndex = 2;
            this.labelJobAccountDataNature.Text = "DataNatureアカウント：";
            this.labelJobAccountDataNature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobAccountWindows
            // 
            this.panelJobAccountWindows.Controls.Add(this.textJobAccountWindows);
            this.panelJobAccountWindows.Controls.Add(this.labelJobAccountWindows);
            this.panelJobAccountWindows.Location = new System.Drawing.Point(10, 99);
            this.panelJobAccountWindows.Name = "panelJobAccountWindows";
            this.panelJobAccountWindows.Size = new System.Drawing.Size(286, 21);
            this.panelJobAccountWindows.TabIndex = 9;
            // 
            // textJobAccountWindows
            // 
            this.textJobAccountWindows.BackColor = System.Drawing.SystemColors.Control;
            this.textJobAccountWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobAccountWindows.Location = new System.Drawing.Point(120, 4);
            this.textJobAccountWindows.Name = "textJobAccountWindows";
            this.textJobAccountWindows.ReadOnly = true;
            this.textJobAccountWindows.Size = new System.Drawing.Size(160, 16);
            this.textJobAccountWindows.TabIndex = 3;
            this.textJobAccountWindows.TabStop = false;
            // 
            // labelJobAccountWindows
            // 
            this.labelJobAccountWindows.Location = new System.Drawing.Point(2, 2);
            this.labelJobAccountWindows.Name = "labelJobAccountWindows";
            this.labelJobAccountWindows.Size = new System.Drawing.Size(126, 16);
            this.labelJobAccountWindows.TabIndex = 2;
            this.labelJobAccountWindows.Text = "Windowsアカウント：";
            this.labelJobAccountWindows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textJobDateilMessage
            // 
            this.textJobDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textJobDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textJobDateilMessage.Location = new System.Drawing.Point(10, 164);
            this.textJobDateilMessage.Multiline = true;
            this.textJobDateilMessage.Name = "textJobDateilMessage";
            this.textJobDateilMessage.ReadOnly = true;
            this.textJobDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textJobDateilMessage.Size = new System.Drawing.Size(626, 44);
            this.textJobDateilMessage.TabIndex = 7;
            // 
            // panelJobJobName
            // 
            this.panelJobJobName.Controls.Add(this.textJobJobName);
            this.panelJobJobName.Controls.Add(this.labelJobJobName);
            this.panelJobJobName.Location = new System.Drawing.Point(10, 77);
            this.panelJobJobName.Name = "panelJobJobName";
            this.panelJobJobName.Size = new System.Drawing.Size(578, 21);
            this.panelJobJobName.TabIndex = 6;
            // 
            // textJobJobName
            // 
            this.textJobJobName.BackColor = System.Drawing.SystemColors.Control;
            this.textJobJobName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobJobName.Location = new System.Drawing.Point(120, 4);
            this.textJobJobName.Name = "textJobJobName";
            this.textJobJobName.ReadOnly = true;
            this.textJobJobName.Size = new System.Drawing.Size(456, 16);
            this.textJobJobName.TabIndex = 3;
            this.textJobJobName.TabStop = false;
            // 
            // labelJobJobName
            // 
            this.labelJobJobName.Location = new System.Drawing.Point(2, 2);
            this.labelJobJobName.Name = "labelJobJobName";
            this.labelJobJobName.Size = new System.Drawing.Size(79, 16);
            this.labelJobJobName.TabIndex = 2;
            this.labelJobJobName.Text = "ジョブ名：";
            this.labelJobJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobSummary
            // 
            this.panelJobSummary.Controls.Add(this.textJobSummary);
            this.panelJobSummary.Controls.Add(this.labelJobSummary);
            this.panelJobSummary.Location = new System.Drawing.Point(10, 123);
            this.panelJobSummary.Name = "panelJobSummary";
            this.panelJobSummary.Size = new System.Drawing.Size(578, 21);
            this.panelJobSummary.TabIndex = 5;
            // 
            // textJobSummary
            // 
            this.textJobSummary.BackColor = System.Drawing.SystemColors.Control;
            this.textJobSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobSummary.Location = new System.Drawing.Point(120, 4);
            this.textJobSummary.Name = "textJobSummary";
            this.textJobSummary.ReadOnly = true;
            this.textJobSummary.Size = new System.Drawing.Size(454, 16);
            this.textJobSummary.TabIndex = 3;
            this.textJobSummary.TabStop = false;
            // 
            // labelJobSummary
            // 
            this.labelJobSummary.Location = new System.Drawing.Point(2, 2);
            this.labelJobSummary.Name = "labelJobSummary";
            this.labelJobSummary.Size = new System.Drawing.Size(79, 16);
            this.labelJobSummary.TabIndex = 2;
            this.labelJobSummary.Text = "概要：";
            this.labelJobSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobFunction
            // 
            this.panelJobFunction.Controls.Add(this.textJobFunction);
            this.panelJobFunction.Controls.Add(this.labelJobFunction);
            this.panelJobFunction.Location = new System.Drawing.Point(10, 55);
            this.panelJobFunction.Name = "panelJobFunction";
            this.panelJobFunction.Size = new System.Drawing.Size(286, 21);
            this.panelJobFunction.TabIndex = 4;
            // 
            // textJobFunction
            // 
            this.textJobFunction.BackColor = System.Drawing.SystemColors.Control;
            this.textJobFunction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobFunction.Location = new System.Drawing.Point(120, 4);
            this.textJobFunction.Name = "textJobFunction";
            this.textJobFunction.ReadOnly = true;
            this.textJobFunction.Size = new System.Drawing.Size(160, 16);
            this.textJobFunction.TabIndex = 3;
            this.textJobFunction.TabStop = false;
            // 
            // labelJobFunction
            // 
            this.labelJobFunction.Location = new System.Drawing.Point(2, 2);
            this.labelJobFunction.Name = "labelJobFunction";
            this.labelJobFunction.Size = new System.Drawing.Size(79, 16);
            this.labelJobFunction.TabIndex = 2;
            this.labelJobFunction.Text = "機能：";
            this.labelJobFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobDateTimeEnd
            // 
            this.panelJobDateTimeEnd.Controls.Add(this.textJobDateTimeEnd);
            this.panelJobDateTimeEnd.Controls.Add(this.labelJobDateTimeEnd);
            this.panelJobDateTimeEnd.Location = new System.Drawing.Point(302, 10);
            this.panelJobDateTimeEnd.Name = "panelJobDateTimeEnd";
            this.panelJobDateTimeEnd.Size = new System.Drawing.Size(286, 21);
            this.panelJobDateTimeEnd.TabIndex = 3;
            // 
            // textJobDateTimeEnd
            // 
            this.textJobDateTimeEnd.BackColor = System.Drawing.SystemColors.Control;
            this.textJobDateTimeEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobDateTimeEnd.Location = new System.Drawing.Point(132, 4);
            this.textJobDateTimeEnd.Name = "textJobDateTimeEnd";
            this.textJobDateTimeEnd.ReadOnly = true;
            this.textJobDateTimeEnd.Size = new System.Drawing.Size(150, 16);
            this.textJobDateTimeEnd.TabIndex = 3;
            this.textJobDateTimeEnd.TabStop = false;
            // 
            // labelJobDateTimeEnd
            // 
            this.labelJobDateTimeEnd.Location = new System.Drawing.Point(2, 2);
            this.labelJobDateTimeEnd.Name = "labelJobDateTimeEnd";
            this.labelJobDateTimeEnd.Size = new System.Drawing.Size(79, 16);
            this.labelJobDateTimeEnd.TabIndex = 2;
            this.labelJobDateTimeEnd.Text = "終了時刻：";
            this.labelJobDateTimeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelJobDateTime
            // 
            this.panelJobDateTime.Controls.Add(this.textJobDateTime);
            this.panelJobDateTime.Controls.Add(this.labelJobDateTime);
            this.panelJobDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelJobDateTime.Name = "panelJobDateTime";
            this.panelJobDateTime.Size = new System.Drawing.Size(286, 21);
            this.panelJobDateTime.TabIndex = 2;
            // 
            // textJobDateTime
            // 
            this.textJobDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textJobDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textJobDateTime.Location = new System.Drawing.Point(120, 4);
            this.textJobDateTime.Name = "textJobDateTime";
            this.textJobDateTime.ReadOnly = true;
            this.textJobDateTime.Size = new System.Drawing.Size(160, 16);
            this.textJobDateTime.TabIndex = 3;
            this.textJobDateTime.TabStop = false;
            // 
            // labelJobDateTime
            // 
            this.labelJobDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelJobDateTime.Name = "labelJobDateTime";
            this.labelJobDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelJobDateTime.TabIndex = 2;
            this.labelJobDateTime.Text = "開始時刻：";
            this.labelJobDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogDetail
            // 
            this.panelOperationLogDetail.Controls.Add(this.linkLabelOperationLog);
            this.panelOperationLogDetail.Controls.Add(this.labelOperationLogDetailMessage);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogStatus);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogAccountDataNature);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogAccountWindows);
            this.panelOperationLogDetail.Controls.Add(this.textOperationLogDateilMessage);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogOperation);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogSummary);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogCategory);
            this.panelOperationLogDetail.Controls.Add(this.panelOperationLogDateTime);
            this.panelOperationLogDetail.Location = new System.Drawing.Point(76, 23);
            this.panelOperationLogDetail.Name = "panelOperationLogDetail";
            this.panelOperationLogDetail.Size = new System.Drawing.Size(600, 218);
            this.panelOperationLogDetail.TabIndex = 3;
            // 
            // linkLabelOperationLog
            // 
            this.linkLabelOperationLog.AutoSize = true;
            this.linkLabelOperationLog.Location = new System.Drawing.Point(LV_COLUMN_DN_ACCOUNT_WIDTH, 105);
            this.linkLabelOperationLog.Name = "linkLabelOperationLog";
            this.linkLabelOperationLog.Size = new System.Drawing.Size(107, 15);
            this.linkLabelOperationLog.TabIndex = 13;
            this.linkLabelOperationLog.TabStop = true;
            this.linkLabelOperationLog.Text = "リンク情報を表示する";
            this.linkLabelOperationLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOperationLog_LinkClicked);
            // 
            // labelOperationLogDetailMessage
            // 
            this.labelOperationLogDetailMessage.Location = new System.Drawing.Point(11, 103);
            this.labelOperationLogDetailMessage.Name = "labelOperationLogDetailMessage";
            this.labelOperationLogDetailMessage.Size = new System.Drawing.Size(120, 16);
            this.labelOperationLogDetailMessage.TabIndex = 12;
            this.labelOperationLogDetailMessage.Text = "詳細メッセージ：";
            this.labelOperationLogDetailMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogStatus
            // 
            this.panelOperationLogStatus.Controls.Add(this.textOperationLogStatus);
            this.panelOperationLogStatus.Controls.Add(this.labelOperationLogStatus);
            this.panelOperationLogStatus.Location = new System.Drawing.Point(302, 33);
            this.panelOperationLogStatus.Name = "panelOperationLogStatus";
            this.panelOperationLogStatus.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogStatus.TabIndex = 11;
            // 
            // textOperationLogStatus
            // 
            this.textOperationLogStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogStatus.Location = new System.Drawing.Point(132, 3);
            this.textOperationLogStatus.Name = "textOperationLogStatus";
            this.textOperationLogStatus.ReadOnly = true;
            this.textOperationLogStatus.Size = new System.Drawing.Size(148, 16);
            this.textOperationLogStatus.TabIndex = 3;
            this.textOperationLogStatus.TabStop = false;
            // 
            // labelOperationLogStatus
            // 
            this.labelOperationLogStatus.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogStatus.Name = "labelOperationLogStatus";
            this.labelOperationLogStatus.Size = new System.Drawing.Size(79, 16);
            this.labelOperationLogStatus.TabIndex = 2;
            this.labelOperationLogStatus.Text = "結果：";
            this.labelOperationLogStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogAccountDataNature
            // 
            this.panelOperationLogAccountDataNature.Controls.Add(this.textOperationLogAccountDataNature);
            this.panelOperationLogAccountDataNature.Controls.Add(this.labelOperationLogAccountDataNature);
            this.panelOperationLogAccountDataNature.Location = new System.Drawing.Point(302, 57);
            this.panelOperationLogAccountDataNature.Name = "panelOperationLogAccountDataNature";
            this.panelOperationLogAccountDataNature.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogAccountDataNature.TabIndex = 10;
            // 
            // textOperationLogAccountDataNature
            // 
            this.textOperationLogAccountDataNature.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogAccountDataNature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogAccountDataNature.Location = new System.Drawing.Point(132, 4);
            this.textOperationLogAccountDataNature.Name = "textOperationLogAccountDataNature";
            this.textOperationLogAccountDataNature.ReadOnly = true;
            this.textOperationLogAccountDataNature.Size = new System.Drawing.Size(148, 16);
            this.textOperationLogAccountDataNature.TabIndex = 3;
            this.textOperationLogAccountDataNature.TabStop = false;
            // 
            // labelOperationLogAccountDataNature
            // 
            this.labelOperationLogAccountDataNature.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogAccountDataNature.Name = "labelOperationLogAccountDataNature";
            this.labelOperationLogAccountDataNature.Size = new System.Drawing.Size(144, 16);
            this.labelOperationLogAccountDataNature.TabIndex = 2;
            this.labelOperationLogAccountDataNature.Text = "DataNatureアカウント：";
            this.labelOperationLogAccountDataNature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogAccountWindows
            // 
            this.panelOperationLogAccountWindows.Controls.Add(this.textOperationLogAccountWindows);
            this.panelOperationLogAccountWindows.Controls.Add(this.labelOperationLogAccountWindows);
            this.panelOperationLogAccountWindows.Location = new System.Drawing.Point(10, 57);
            this.panelOperationLogAccountWindows.Name = "panelOperationLogAccountWindows";
            this.panelOperationLogAccountWindows.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogAccountWindows.TabIndex = 9;
            // 
            // textOperationLogAccountWindows
            // 
            this.textOperationLogAccountWindows.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogAccountWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogAccountWindows.Location = new System.Drawing.Point(120, 4);
            this.textOperationLogAccountWindows.Name = "textOperationLogAccountWindows";
            this.textOperationLogAccountWindows.ReadOnly = true;
            this.textOperationLogAccountWindows.Size = new System.Drawing.Size(162, 16);
            this.textOperationLogAccountWindows.TabIndex = 3;
            this.textOperationLogAccountWindows.TabStop = false;
            // 
            // labelOperationLogAccountWindows
            // 
            this.labelOperationLogAccountWindows.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogAccountWindows.Name = "labelOperationLogAccountWindows";
            this.labelOperationLogAccountWindows.Size = new System.Drawing.Size(119, 16);
            this.labelOperationLogAccountWindows.TabIndex = 2;
            this.labelOperationLogAccountWindows.Text = "Windowsアカウント：";
            this.labelOperationLogAccountWindows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textOperationLogDateilMessage
            // 
            this.textOperationLogDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOperationLogDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogDateilMessage.Location = new System.Drawing.Point(10, 122);
            this.textOperationLogDateilMessage.Multiline = true;
            this.textOperationLogDateilMessage.Name = "textOperationLogDateilMessage";
            this.textOperationLogDateilMessage.ReadOnly = true;
            this.textOperationLogDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textOperationLogDateilMessage.Size = new System.Drawing.Size(578, 86);
            this.textOperationLogDateilMessage.TabIndex = 7;
            // 
            // panelOperationLogOperation
            // 
            this.panelOperationLogOperation.Controls.Add(this.textOperationLogOperation);
            this.panelOperationLogOperation.Controls.Add(this.labelOperationLogOperation);
            this.panelOperationLogOperation.Location = new System.Drawing.Point(10, 33);
            this.panelOperationLogOperation.Name = "panelOperationLogOperation";
            this.panelOperationLogOperation.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogOperation.TabIndex = 6;
            // 
            // textOperationLogOperation
            // 
            this.textOperationLogOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOperationLogOperation.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogOperation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogOperation.Location = new System.Drawing.Point(120, 4);
            this.textOperationLogOperation.Name = "textOperationLogOperation";
            this.textOperationLogOperation.ReadOnly = true;
            this.textOperationLogOperation.Size = new System.Drawing.Size(162, 16);
            this.textOperationLogOperation.TabIndex = 3;
            this.textOperationLogOperation.TabStop = false;
            // 
            // labelOperationLogOperation
            // 
            this.labelOperationLogOperation.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogOperation.Name = "labelOperationLogOperation";
            this.labelOperationLogOperation.Size = new System.Drawing.Size(79, 16);
            this.labelOperationLogOperation.TabIndex = 2;
            this.labelOperationLogOperation.Text = "操作：";
            this.labelOperationLogOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogSummary
            // 
            this.panelOperationLogSummary.Controls.Add(this.textOperationLogSummary);
            this.panelOperationLogSummary.Controls.Add(this.labelOperationLogSummary);
            this.panelOperationLogSummary.Location = new System.Drawing.Point(10, 79);
            this.panelOperationLogSummary.Name = "panelOperationLogSummary";
            this.panelOperationLogSummary.Size = new System.Drawing.Size(578, 21);
            this.panelOperationLogSummary.TabIndex = 5;
            // 
            // textOperationLogSummary
            // 
            this.textOperationLogSummary.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogSummary.Location = new System.Drawing.Point(120, 3);
            this.textOperationLogSummary.Name = "textOperationLogSummary";
            this.textOperationLogSummary.ReadOnly = true;
            this.textOperationLogSummary.Size = new System.Drawing.Size(452, 16);
            this.textOperationLogSummary.TabIndex = 3;
            this.textOperationLogSummary.TabStop = false;
            // 
            // labelOperationLogSummary
            // 
            this.labelOperationLogSummary.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogSummary.Name = "labelOperationLogSummary";
            this.labelOperationLogSummary.Size = new System.Drawing.Size(79, 16);
            this.labelOperationLogSummary.TabIndex = 2;
            this.labelOperationLogSummary.Text = "概要：";
            this.labelOperationLogSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogCategory
            // 
            this.panelOperationLogCategory.Controls.Add(this.textOperationLogCategory);
            this.panelOperationLogCategory.Controls.Add(this.labelOperationLogCategory);
            this.panelOperationLogCategory.Location = new System.Drawing.Point(302, 10);
            this.panelOperationLogCategory.Name = "panelOperationLogCategory";
            this.panelOperationLogCategory.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogCategory.TabIndex = 4;
            // 
            // textOperationLogCategory
            // 
            this.textOperationLogCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOperationLogCategory.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogCategory.Location = new System.Drawing.Point(132, 4);
            this.textOperationLogCategory.Name = "textOperationLogCategory";
            this.textOperationLogCategory.ReadOnly = true;
            this.textOperationLogCategory.Size = new System.Drawing.Size(148, 16);
            this.textOperationLogCategory.TabIndex = 3;
            this.textOperationLogCategory.TabStop = false;
            // 
            // labelOperationLogCategory
            // 
            this.labelOperationLogCategory.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogCategory.Name = "labelOperationLogCategory";
            this.labelOperationLogCategory.Size = new System.Drawing.Size(79, 16);
            this.labelOperationLogCategory.TabIndex = 2;
            this.labelOperationLogCategory.Text = "カテゴリー：";
            this.labelOperationLogCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOperationLogDateTime
            // 
            this.panelOperationLogDateTime.Controls.Add(this.textOperationLogDateTime);
            this.panelOperationLogDateTime.Controls.Add(this.labelOperationLogDateTime);
            this.panelOperationLogDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelOperationLogDateTime.Name = "panelOperationLogDateTime";
            this.panelOperationLogDateTime.Size = new System.Drawing.Size(286, 21);
            this.panelOperationLogDateTime.TabIndex = 2;
            // 
            // textOperationLogDateTime
            // 
            this.textOperationLogDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textOperationLogDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOperationLogDateTime.Location = new System.Drawing.Point(120, 4);
            this.textOperationLogDateTime.Name = "textOperationLogDateTime";
            this.textOperationLogDateTime.ReadOnly = true;
            this.textOperationLogDateTime.Size = new System.Drawing.Size(162, 16);
            this.textOperationLogDateTime.TabIndex = 3;
            this.textOperationLogDateTime.TabStop = false;
            // 
            // labelOperationLogDateTime
            // 
            this.labelOperationLogDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelOperationLogDateTime.Name = "labelOperationLogDateTime";
            this.labelOperationLogDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelOperationLogDateTime.TabIndex = 2;
            this.labelOperationLogDateTime.Text = "日付と時刻：";
            this.labelOperationLogDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessLogDetail
            // 
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessStatus);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessIPAddress);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessAccountDataNature);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessAccountWindows);
            this.panelUserAccessLogDetail.Controls.Add(this.textUserAccessDateilMessage);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessEvent);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessSummary);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessHost);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessDateTimeEnd);
            this.panelUserAccessLogDetail.Controls.Add(this.panelUserAccessDateTime);
            this.panelUserAccessLogDetail.Location = new System.Drawing.Point(43, 23);
            this.panelUserAccessLogDetail.Name = "panelUserAccessLogDetail";
            this.panelUserAccessLogDetail.Size = new System.Drawing.Size(600, 218);
            this.panelUserAccessLogDetail.TabIndex = 5;
            // 
            // panelUserAccessStatus
            // 
            this.panelUserAccessStatus.Controls.Add(this.textUserAccessStatus);
            this.panelUserAccessStatus.Controls.Add(this.labelUserAccessStatus);
            this.panelUserAccessStatus.Location = new System.Drawing.Point(300, 34);
            this.panelUserAccessStatus.Name = "panelUserAccessStatus";
            this.panelUserAccessStatus.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessStatus.TabIndex = 12;
            // 
            // textUserAccessStatus
            // 
            this.textUserAccessStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessStatus.Location = new System.Drawing.Point(LV_COLUMN_DN_ACCOUNT_WIDTH, 4);
            this.textUserAccessStatus.Name = "textUserAccessStatus";
            this.textUserAccessStatus.ReadOnly = true;
            this.textUserAccessStatus.Size = new System.Drawing.Size(145, 16);
            this.textUserAccessStatus.TabIndex = 3;
            this.textUserAccessStatus.TabStop = false;
            // 
            // labelUserAccessStatus
            // 
            this.labelUserAccessStatus.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessStatus.Name = "labelUserAccessStatus";
            this.labelUserAccessStatus.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessStatus.TabIndex = 2;
            this.labelUserAccessStatus.Text = "結果：";
            this.labelUserAccessStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessIPAddress
            // 
            this.panelUserAccessIPAddress.Controls.Add(this.textUserAccessIPAddress);
            this.panelUserAccessIPAddress.Controls.Add(this.labelUserAccessIPAddress);
            this.panelUserAccessIPAddress.Location = new System.Drawing.Point(300, 59);
            this.panelUserAccessIPAddress.Name = "panelUserAccessIPAddress";
            this.panelUserAccessIPAddress.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessIPAddress.TabIndex = 11;
            // 
            // textUserAccessIPAddress
            // 
            this.textUserAccessIPAddress.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessIPAddress.Location = new System.Drawing.Point(LV_COLUMN_DN_ACCOUNT_WIDTH, 4);
            this.textUserAccessIPAddress.Name = "textUserAccessIPAddress";
            this.textUserAccessIPAddress.ReadOnly = true;
            this.textUserAccessIPAddress.Size = new System.Drawing.Size(145, 16);
            this.textUserAccessIPAddress.TabIndex = 3;
            this.textUserAccessIPAddress.TabStop = false;
            // 
            // labelUserAccessIPAddress
            // 
            this.labelUserAccessIPAddress.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessIPAddress.Name = "labelUserAccessIPAddress";
            this.labelUserAccessIPAddress.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessIPAddress.TabIndex = 2;
            this.labelUserAccessIPAddress.Text = "IPアドレス：";
            this.labelUserAccessIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessAccountDataNature
            // 
            this.panelUserAccessAccountDataNature.Controls.Add(this.textUserAccessAccountDataNature);
            this.panelUserAccessAccountDataNature.Controls.Add(this.labelUserAccessAccountDataNature);
            this.panelUserAccessAccountDataNature.Location = new System.Drawing.Point(300, 85);
            this.panelUserAccessAccountDataNature.Name = "panelUserAccessAccountDataNature";
            this.panelUserAccessAccountDataNature.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessAccountDataNature.TabIndex = 10;
            // 
            // textUserAccessAccountDataNature
            // 
            this.textUserAccessAccountDataNature.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessAccountDataNature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessAccountDataNature.Location = new System.Drawing.Point(LV_COLUMN_DN_ACCOUNT_WIDTH, 4);
            this.textUserAccessAccountDataNature.Name = "textUserAccessAccountDataNature";
            this.textUserAccessAccountDataNature.ReadOnly = true;
            this.textUserAccessAccountDataNature.Size = new System.Drawing.Size(145, 16);
            this.textUserAccessAccountDataNature.TabIndex = 3;
            this.textUserAccessAccountDataNature.TabStop = false;
            // 
            // labelUserAccessAccountDataNature
            // 
            this.labelUserAccessAccountDataNature.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessAccountDataNature.Name = "labelUserAccessAccountDataNature";
            this.labelUserAccessAccountDataNature.Size = new System.Drawing.Size(145, 16);
            this.labelUserAccessAccountDataNature.TabIndex = 2;
            this.labelUserAccessAccountDataNature.Text = "DataNatureアカウント：";
            this.labelUserAccessAccountDataNature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessAccountWindows
            // 
            this.panelUserAccessAccountWindows.Controls.Add(this.textUserAccessAccountWindows);
            this.panelUserAccessAccountWindows.Controls.Add(this.labelUserAccessAccountWindows);
            this.panelUserAccessAccountWindows.Location = new System.Drawing.Point(10, 85);
            this.panelUserAccessAccountWindows.Name = "panelUserAccessAccountWindows";
            this.panelUserAccessAccountWindows.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessAccountWindows.TabIndex = 9;
            // 
            // textUserAccessAccountWindows
            // 
            this.textUserAccessAccountWindows.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessAccountWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessAccountWindows.Location = new System.Drawing.Point(120, 4);
            this.textUserAccessAccountWindows.Name = "textUserAccessAccountWindows";
            this.textUserAccessAccountWindows.ReadOnly = true;
            this.textUserAccessAccountWindows.Size = new System.Drawing.Size(160, 16);
            this.textUserAccessAccountWindows.TabIndex = 3;
            this.textUserAccessAccountWindows.TabStop = false;
            // 
            // labelUserAccessAccountWindows
            // 
            this.labelUserAccessAccountWindows.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessAccountWindows.Name = "labelUserAccessAccountWindows";
            this.labelUserAccessAccountWindows.Size = new System.Drawing.Size(115, 16);
            this.labelUserAccessAccountWindows.TabIndex = 2;
            this.labelUserAccessAccountWindows.Text = "Windowsアカウント：";
            this.labelUserAccessAccountWindows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textUserAccessDateilMessage
            // 
            this.textUserAccessDateilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUserAccessDateilMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessDateilMessage.Location = new System.Drawing.Point(10, 141);
            this.textUserAccessDateilMessage.Multiline = true;
            this.textUserAccessDateilMessage.Name = "textUserAccessDateilMessage";
            this.textUserAccessDateilMessage.ReadOnly = true;
            this.textUserAccessDateilMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textUserAccessDateilMessage.Size = new System.Drawing.Size(582, 59);
            this.textUserAccessDateilMessage.TabIndex = 7;
            this.textUserAccessDateilMessage.Visible = false;
            // 
            // panelUserAccessEvent
            // 
            this.panelUserAccessEvent.Controls.Add(this.textUserAccessEvent);
            this.panelUserAccessEvent.Controls.Add(this.labelUserAccessEvent);
            this.panelUserAccessEvent.Location = new System.Drawing.Point(10, 34);
            this.panelUserAccessEvent.Name = "panelUserAccessEvent";
            this.panelUserAccessEvent.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessEvent.TabIndex = 6;
            // 
            // textUserAccessEvent
            // 
            this.textUserAccessEvent.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessEvent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessEvent.Location = new System.Drawing.Point(120, 4);
            this.textUserAccessEvent.Name = "textUserAccessEvent";
            this.textUserAccessEvent.ReadOnly = true;
            this.textUserAccessEvent.Size = new System.Drawing.Size(160, 16);
            this.textUserAccessEvent.TabIndex = 3;
            this.textUserAccessEvent.TabStop = false;
            // 
            // labelUserAccessEvent
            // 
            this.labelUserAccessEvent.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessEvent.Name = "labelUserAccessEvent";
            this.labelUserAccessEvent.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessEvent.TabIndex = 2;
            this.labelUserAccessEvent.Text = "イベント：";
            this.labelUserAccessEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessSummary
            // 
            this.panelUserAccessSummary.Controls.Add(this.textUserAccessSummary);
            this.panelUserAccessSummary.Controls.Add(this.labelUserAccessSummary);
            this.panelUserAccessSummary.Location = new System.Drawing.Point(10, 112);
            this.panelUserAccessSummary.Name = "panelUserAccessSummary";
            this.panelUserAccessSummary.Size = new System.Drawing.Size(578, 21);
            this.panelUserAccessSummary.TabIndex = 5;
            // 
            // textUserAccessSummary
            // 
            this.textUserAccessSummary.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessSummary.Location = new System.Drawing.Point(120, 4);
            this.textUserAccessSummary.Name = "textUserAccessSummary";
            this.textUserAccessSummary.ReadOnly = true;
            this.textUserAccessSummary.Size = new System.Drawing.Size(450, 16);
            this.textUserAccessSummary.TabIndex = 3;
            this.textUserAccessSummary.TabStop = false;
            // 
            // labelUserAccessSummary
            // 
            this.labelUserAccessSummary.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessSummary.Name = "labelUserAccessSummary";
            this.labelUserAccessSummary.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessSummary.TabIndex = 2;
            this.labelUserAccessSummary.Text = "概要：";
            this.labelUserAccessSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessHost
            // 
            this.panelUserAccessHost.Controls.Add(this.textUserAccessHost);
            this.panelUserAccessHost.Controls.Add(this.labelUserAccessHost);
            this.panelUserAccessHost.Location = new System.Drawing.Point(10, 59);
            this.panelUserAccessHost.Name = "panelUserAccessHost";
            this.panelUserAccessHost.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessHost.TabIndex = 4;
            // 
            // textUserAccessHost
            // 
            this.textUserAccessHost.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessHost.Location = new System.Drawing.Point(120, 4);
            this.textUserAccessHost.Name = "textUserAccessHost";
            this.textUserAccessHost.ReadOnly = true;
            this.textUserAccessHost.Size = new System.Drawing.Size(160, 16);
            this.textUserAccessHost.TabIndex = 3;
            this.textUserAccessHost.TabStop = false;
            // 
            // labelUserAccessHost
            // 
            this.labelUserAccessHost.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessHost.Name = "labelUserAccessHost";
            this.labelUserAccessHost.Size = new System.Drawing.Size(100, 16);
            this.labelUserAccessHost.TabIndex = 2;
            this.labelUserAccessHost.Text = "コンピューター名：";
            this.labelUserAccessHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessDateTimeEnd
            // 
            this.panelUserAccessDateTimeEnd.Controls.Add(this.textUserAccessDateTimeEnd);
            this.panelUserAccessDateTimeEnd.Controls.Add(this.labelUserAccessDateTimeEnd);
            this.panelUserAccessDateTimeEnd.Location = new System.Drawing.Point(300, 10);
            this.panelUserAccessDateTimeEnd.Name = "panelUserAccessDateTimeEnd";
            this.panelUserAccessDateTimeEnd.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessDateTimeEnd.TabIndex = 3;
            this.panelUserAccessDateTimeEnd.Visible = false;
            // 
            // textUserAccessDateTimeEnd
            // 
            this.textUserAccessDateTimeEnd.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessDateTimeEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessDateTimeEnd.Location = new System.Drawing.Point(LV_COLUMN_DN_ACCOUNT_WIDTH, 4);
            this.textUserAccessDateTimeEnd.Name = "textUserAccessDateTimeEnd";
            this.textUserAccessDateTimeEnd.ReadOnly = true;
            this.textUserAccessDateTimeEnd.Size = new System.Drawing.Size(145, 16);
            this.textUserAccessDateTimeEnd.TabIndex = 3;
            this.textUserAccessDateTimeEnd.TabStop = false;
            // 
            // labelUserAccessDateTimeEnd
            // 
            this.labelUserAccessDateTimeEnd.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessDateTimeEnd.Name = "labelUserAccessDateTimeEnd";
            this.labelUserAccessDateTimeEnd.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessDateTimeEnd.TabIndex = 2;
            this.labelUserAccessDateTimeEnd.Text = "終了時刻：";
            this.labelUserAccessDateTimeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserAccessDateTime
            // 
            this.panelUserAccessDateTime.Controls.Add(this.textUserAccessDateTime);
            this.panelUserAccessDateTime.Controls.Add(this.labelUserAccessDateTime);
            this.panelUserAccessDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelUserAccessDateTime.Name = "panelUserAccessDateTime";
            this.panelUserAccessDateTime.Size = new System.Drawing.Size(286, 21);
            this.panelUserAccessDateTime.TabIndex = 2;
            // 
            // textUserAccessDateTime
            // 
            this.textUserAccessDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textUserAccessDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUserAccessDateTime.Location = new System.Drawing.Point(120, 4);
            this.textUserAccessDateTime.Name = "textUserAccessDateTime";
            this.textUserAccessDateTime.ReadOnly = true;
            this.textUserAccessDateTime.Size = new System.Drawing.Size(150, 16);
            this.textUserAccessDateTime.TabIndex = 3;
            this.textUserAccessDateTime.TabStop = false;
            // 
            // labelUserAccessDateTime
            // 
            this.labelUserAccessDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelUserAccessDateTime.Name = "labelUserAccessDateTime";
            this.labelUserAccessDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelUserAccessDateTime.TabIndex = 2;
            this.labelUserAccessDateTime.Text = "開始時刻：";
            this.labelUserAccessDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessLogDetail
            // 
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessFullName);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessIPAddress);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessAccountDataNature);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessAccountWindows);
            this.panelWebAccessLogDetail.Controls.Add(this.textWebAccessComment);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessFullPath);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessComment);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessHost);
            this.panelWebAccessLogDetail.Controls.Add(this.panelWebAccessDateTime);
            this.panelWebAccessLogDetail.Location = new System.Drawing.Point(254, 34);
            this.panelWebAccessLogDetail.Name = "panelWebAccessLogDetail";
            this.panelWebAccessLogDetail.Size = new System.Drawing.Size(600, 218);
            this.panelWebAccessLogDetail.TabIndex = 7;
            // 
            // panelWebAccessFullName
            // 
            this.panelWebAccessFullName.Controls.Add(this.textWebAccessFullName);
            this.panelWebAccessFullName.Controls.Add(this.labelWebAccessFullName);
            this.panelWebAccessFullName.Location = new System.Drawing.Point(302, 10);
            this.panelWebAccessFullName.Name = "panelWebAccessFullName";
            this.panelWebAccessFullName.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessFullName.TabIndex = 1;
            // 
            // textWebAccessFullName
            // 
            this.textWebAccessFullName.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessFullName.Location = new System.Drawing.Point(132, 4);
            this.textWebAccessFullName.Name = "textWebAccessFullName";
            this.textWebAccessFullName.ReadOnly = true;
            this.textWebAccessFullName.Size = new System.Drawing.Size(150, 16);
            this.textWebAccessFullName.TabIndex = 1;
            this.textWebAccessFullName.TabStop = false;
            // 
            // labelWebAccessFullName
            // 
            this.labelWebAccessFullName.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessFullName.Name = "labelWebAccessFullName";
            this.labelWebAccessFullName.Size = new System.Drawing.Size(79, 16);
            this.labelWebAccessFullName.TabIndex = 0;
            this.labelWebAccessFullName.Text = "フルネーム：";
            this.labelWebAccessFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessIPAddress
            // 
            this.panelWebAccessIPAddress.Controls.Add(this.textWebAccessIPAddress);
            this.panelWebAccessIPAddress.Controls.Add(this.labelWebAccessIPAddress);
            this.panelWebAccessIPAddress.Location = new System.Drawing.Point(302, 59);
            this.panelWebAccessIPAddress.Name = "panelWebAccessIPAddress";
            this.panelWebAccessIPAddress.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessIPAddress.TabIndex = 5;
            // 
            // textWebAccessIPAddress
            // 
            this.textWebAccessIPAddress.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessIPAddress.Location = new System.Drawing.Point(132, 4);
            this.textWebAccessIPAddress.Name = "textWebAccessIPAddress";
            this.textWebAccessIPAddress.ReadOnly = true;
            this.textWebAccessIPAddress.Size = new System.Drawing.Size(150, 16);
            this.textWebAccessIPAddress.TabIndex = 1;
            this.textWebAccessIPAddress.TabStop = false;
            // 
            // labelWebAccessIPAddress
            // 
            this.labelWebAccessIPAddress.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessIPAddress.Name = "labelWebAccessIPAddress";
            this.labelWebAccessIPAddress.Size = new System.Drawing.Size(79, 16);
            this.labelWebAccessIPAddress.TabIndex = 0;
            this.labelWebAccessIPAddress.Text = "IPアドレス：";
            this.labelWebAccessIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessAccountDataNature
            // 
            this.panelWebAccessAccountDataNature.Controls.Add(this.textWebAccessAccountDataNature);
            this.panelWebAccessAccountDataNature.Controls.Add(this.labelWebAccessAccountDataNature);
            this.panelWebAccessAccountDataNature.Location = new System.Drawing.Point(302, 85);
            this.panelWebAccessAccountDataNature.Name = "panelWebAccessAccountDataNature";
            this.panelWebAccessAccountDataNature.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessAccountDataNature.TabIndex = 7;
            // 
            // textWebAccessAccountDataNature
            // 
            this.textWebAccessAccountDataNature.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessAccountDataNature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessAccountDataNature.Location = new System.Drawing.Point(132, 4);
            this.textWebAccessAccountDataNature.Name = "textWebAccessAccountDataNature";
            this.textWebAccessAccountDataNature.ReadOnly = true;
            this.textWebAccessAccountDataNature.Size = new System.Drawing.Size(150, 16);
            this.textWebAccessAccountDataNature.TabIndex = 1;
            this.textWebAccessAccountDataNature.TabStop = false;
            // 
            // labelWebAccessAccountDataNature
            // 
            this.labelWebAccessAccountDataNature.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessAccountDataNature.Name = "labelWebAccessAccountDataNature";
            this.labelWebAccessAccountDataNature.Size = new System.Drawing.Size(LV_COLUMN_DN_ACCOUNT_WIDTH, 16);
            this.labelWebAccessAccountDataNature.TabIndex = 0;
            this.labelWebAccessAccountDataNature.Text = "DataNatureアカウント：";
            this.labelWebAccessAccountDataNature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessAccountWindows
            // 
            this.panelWebAccessAccountWindows.Controls.Add(this.textWebAccessAccountWindows);
            this.panelWebAccessAccountWindows.Controls.Add(this.labelWebAccessAccountWindows);
            this.panelWebAccessAccountWindows.Location = new System.Drawing.Point(10, 85);
            this.panelWebAccessAccountWindows.Name = "panelWebAccessAccountWindows";
            this.panelWebAccessAccountWindows.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessAccountWindows.TabIndex = 6;
            // 
            // textWebAccessAccountWindows
            // 
            this.textWebAccessAccountWindows.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessAccountWindows.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessAccountWindows.Location = new System.Drawing.Point(120, 4);
            this.textWebAccessAccountWindows.Name = "textWebAccessAccountWindows";
            this.textWebAccessAccountWindows.ReadOnly = true;
            this.textWebAccessAccountWindows.Size = new System.Drawing.Size(160, 16);
            this.textWebAccessAccountWindows.TabIndex = 0;
            this.textWebAccessAccountWindows.TabStop = false;
            // 
            // labelWebAccessAccountWindows
            // 
            this.labelWebAccessAccountWindows.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessAccountWindows.Name = "labelWebAccessAccountWindows";
            this.labelWebAccessAccountWindows.Size = new System.Drawing.Size(115, 16);
            this.labelWebAccessAccountWindows.TabIndex = 0;
            this.labelWebAccessAccountWindows.Text = "Windowsアカウント：";
            this.labelWebAccessAccountWindows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textWebAccessComment
            // 
            this.textWebAccessComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textWebAccessComment.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessComment.Location = new System.Drawing.Point(10, 141);
            this.textWebAccessComment.Multiline = true;
            this.textWebAccessComment.Name = "textWebAccessComment";
            this.textWebAccessComment.ReadOnly = true;
            this.textWebAccessComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textWebAccessComment.Size = new System.Drawing.Size(582, 59);
            this.textWebAccessComment.TabIndex = 9;
            // 
            // panelWebAccessFullPath
            // 
            this.panelWebAccessFullPath.Controls.Add(this.textWebAccessFullPath);
            this.panelWebAccessFullPath.Controls.Add(this.labelWebAccessFullPath);
            this.panelWebAccessFullPath.Location = new System.Drawing.Point(10, 34);
            this.panelWebAccessFullPath.Name = "panelWebAccessFullPath";
            this.panelWebAccessFullPath.Size = new System.Drawing.Size(578, 21);
            this.panelWebAccessFullPath.TabIndex = 2;
            // 
            // textWebAccessFullPath
            // 
            this.textWebAccessFullPath.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessFullPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessFullPath.Location = new System.Drawing.Point(120, 2);
            this.textWebAccessFullPath.Name = "textWebAccessFullPath";
            this.textWebAccessFullPath.ReadOnly = true;
            this.textWebAccessFullPath.Size = new System.Drawing.Size(454, 16);
            this.textWebAccessFullPath.TabIndex = 1;
            this.textWebAccessFullPath.TabStop = false;
            // 
            // labelWebAccessFullPath
            // 
            this.labelWebAccessFullPath.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessFullPath.Name = "labelWebAccessFullPath";
            this.labelWebAccessFullPath.Size = new System.Drawing.Size(70, 17);
            this.labelWebAccessFullPath.TabIndex = 0;
            this.labelWebAccessFullPath.Text = "参照パス：";
            this.labelWebAccessFullPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessComment
            // 
            this.panelWebAccessComment.Controls.Add(this.labelWebAccessComment);
            this.panelWebAccessComment.Location = new System.Drawing.Point(10, 112);
            this.panelWebAccessComment.Name = "panelWebAccessComment";
            this.panelWebAccessComment.Size = new System.Drawing.Size(578, 21);
            this.panelWebAccessComment.TabIndex = 8;
            // 
            // labelWebAccessComment
            // 
            this.labelWebAccessComment.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessComment.Name = "labelWebAccessComment";
            this.labelWebAccessComment.Size = new System.Drawing.Size(79, 16);
            this.labelWebAccessComment.TabIndex = 0;
            this.labelWebAccessComment.Text = "コメント：";
            this.labelWebAccessComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessHost
            // 
            this.panelWebAccessHost.Controls.Add(this.textWebAccessHost);
            this.panelWebAccessHost.Controls.Add(this.labelWebAccessHost);
            this.panelWebAccessHost.Location = new System.Drawing.Point(10, 59);
            this.panelWebAccessHost.Name = "panelWebAccessHost";
            this.panelWebAccessHost.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessHost.TabIndex = 4;
            // 
            // textWebAccessHost
            // 
            this.textWebAccessHost.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessHost.Location = new System.Drawing.Point(120, 3);
            this.textWebAccessHost.Name = "textWebAccessHost";
            this.textWebAccessHost.ReadOnly = true;
            this.textWebAccessHost.Size = new System.Drawing.Size(160, 16);
            this.textWebAccessHost.TabIndex = 1;
            this.textWebAccessHost.TabStop = false;
            // 
            // labelWebAccessHost
            // 
            this.labelWebAccessHost.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessHost.Name = "labelWebAccessHost";
            this.labelWebAccessHost.Size = new System.Drawing.Size(100, 16);
            this.labelWebAccessHost.TabIndex = 0;
            this.labelWebAccessHost.Text = "コンピューター名：";
            this.labelWebAccessHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelWebAccessDateTime
            // 
            this.panelWebAccessDateTime.Controls.Add(this.textWebAccessDateTime);
            this.panelWebAccessDateTime.Controls.Add(this.labelWebAccessDateTime);
            this.panelWebAccessDateTime.Location = new System.Drawing.Point(10, 10);
            this.panelWebAccessDateTime.Name = "panelWebAccessDateTime";
            this.panelWebAccessDateTime.Size = new System.Drawing.Size(286, 21);
            this.panelWebAccessDateTime.TabIndex = 0;
            // 
            // textWebAccessDateTime
            // 
            this.textWebAccessDateTime.BackColor = System.Drawing.SystemColors.Control;
            this.textWebAccessDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textWebAccessDateTime.Location = new System.Drawing.Point(120, 3);
            this.textWebAccessDateTime.Name = "textWebAccessDateTime";
            this.textWebAccessDateTime.ReadOnly = true;
            this.textWebAccessDateTime.Size = new System.Drawing.Size(160, 16);
            this.textWebAccessDateTime.TabIndex = 1;
            this.textWebAccessDateTime.TabStop = false;
            // 
            // labelWebAccessDateTime
            // 
            this.labelWebAccessDateTime.Location = new System.Drawing.Point(2, 2);
            this.labelWebAccessDateTime.Name = "labelWebAccessDateTime";
            this.labelWebAccessDateTime.Size = new System.Drawing.Size(79, 16);
            this.labelWebAccessDateTime.TabIndex = 0;
            this.labelWebAccessDateTime.Text = "日付と時刻：";
            this.labelWebAccessDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // msMain
            // 
            this.msMain.Dock = System.Windows.Forms.DockStyle.None;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiDisplay,
            this.tsmiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 50);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1275, 26);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSaveAs,
            this.tsmiOutput,
            this.tsmiDeleteLog,
            this.toolStripSeparator4,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(68, 22);
            this.tsmiFile.Text = "ファイル";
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
            // tsmiOutput
            // 
            this.tsmiOutput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOutputTxt});
            this.tsmiOutput.Name = "tsmiOutput";
            this.tsmiOutput.Size = new System.Drawing.Size(172, 22);
            this.tsmiOutput.Text = "データ出力";
            // 
            // tsmiOutputTxt
            // 
            this.tsmiOutputTxt.Name = "tsmiOutputTxt";
            this.tsmiOutputTxt.Size = new System.Drawing.Size(172, 22);
            this.tsmiOutputTxt.Text = "テキストファイル";
            this.tsmiOutputTxt.Click += new System.EventHandler(this.tsmiOutputTxt_Click);
            // 
            // tsmiDeleteLog
            // 
            this.tsmiDeleteLog.Name = "tsmiDeleteLog";
            this.tsmiDeleteLog.Size = new System.Drawing.Size(172, 22);
            this.tsmiDeleteLog.Text = "ログの削除";
            this.tsmiDeleteLog.Click += new System.EventHandler(this.tsmiDeleteLog_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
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
            this.tsmiDown,
            this.toolStripSeparator3,
            this.tsmiDispRefresh});
            this.tsmiDisplay.Name = "tsmiDisplay";
            this.tsmiDisplay.Size = new System.Drawing.Size(44, 22);
            this.tsmiDisplay.Text = "表示";
            // 
            // tsmiUp
            // 
            this.tsmiUp.Name = "tsmiUp";
            this.tsmiUp.Size = new System.Drawing.Size(172, 22);
            this.tsmiUp.Text = "上に移動";
            this.tsmiUp.Click += new System.EventHandler(this.tsBtnUp_Click);
            // 
            // tsmiDown
            // 
            this.tsmiDown.Name = "tsmiDown";
            this.tsmiDown.Size = new System.Drawing.Size(172, 22);
            this.tsmiDown.Text = "下に移動";
            this.tsmiDown.Click += new System.EventHandler(this.tsbtnDown_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // tsmiDispRefresh
            // 
            this.tsmiDispRefresh.Name = "tsmiDispRefresh";
            this.tsmiDispRefresh.Size = new System.Drawing.Size(172, 22);
            this.tsmiDispRefresh.Text = "最新の情報に更新";
            this.tsmiDispRefresh.Click += new System.EventHandler(this.tsmiDispRefresh_Click);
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
            this.tsmiContents.Click += new System.EventHandler(this.tsbHelp_Click);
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
            this.tsFind.Location = new System.Drawing.Point(3, 0);
            this.tsFind.Name = "tsFind";
            this.tsFind.Size = new System.Drawing.Size(277, 25);
            this.tsFind.TabIndex = 15;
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
            // tsTool
            // 
            this.tsTool.Dock = System.Windows.Forms.DockStyle.None;
            this.tsTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnUp,
            this.tsbtnDown,
            this.toolStripSeparator2,
            this.tsbtnReflesh});
            this.tsTool.Location = new System.Drawing.Point(3, 25);
            this.tsTool.Name = "tsTool";
            this.tsTool.Size = new System.Drawing.Size(78, 25);
            this.tsTool.TabIndex = 1;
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnReflesh
            // 
            this.tsbtnReflesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnReflesh.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k34_16px;
            this.tsbtnReflesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnReflesh.Name = "tsbtnReflesh";
            this.tsbtnReflesh.Size = new System.Drawing.Size(23, 22);
            this.tsbtnReflesh.Click += new System.EventHandler(this.tsmiDispRefresh_Click);
            // 
            // tsHelp
            // 
            this.tsHelp.Dock = System.Windows.Forms.DockStyle.None;
            this.tsHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp});
            this.tsHelp.Location = new System.Drawing.Point(81, 25);
            this.tsHelp.Name = "tsHelp";
            this.tsHelp.Size = new System.Drawing.Size(26, 25);
            this.tsHelp.TabIndex = 16;
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C79_16px;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbHelp.Text = "toolStripButton1";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // imglistResultIcons
            // 
            this.imglistResultIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistResultIcons.ImageStream")));
            this.imglistResultIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistResultIcons.Images.SetKeyName(0, "Symbol-Check.ico");
            this.imglistResultIcons.Images.SetKeyName(1, "98.ico");
            this.imglistResultIcons.Images.SetKeyName(2, "81.ico");
            this.imglistResultIcons.Images.SetKeyName(3, "84.ico");
            // 
            // cmsSystemLogLevel
            // 
            this.cmsSystemLogLevel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSimpleSystemLog,
            this.tsmiStandardSystemLog,
            this.tsmiDetailsSystemLog,
            this.tsmiDebugSystemLog});
            this.cmsSystemLogLevel.Name = "cmsSystemLogLevel";
            this.cmsSystemLogLevel.Size = new System.Drawing.Size(125, 92);
            // 
            // tsmiSimpleSystemLog
            // 
            this.tsmiSimpleSystemLog.Name = "tsmiSimpleSystemLog";
            this.tsmiSimpleSystemLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiSimpleSystemLog.Text = "簡易";
            // 
            // tsmiStandardSystemLog
            // 
            this.tsmiStandardSystemLog.Name = "tsmiStandardSystemLog";
            this.tsmiStandardSystemLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiStandardSystemLog.Text = "標準";
            // 
            // tsmiDetailsSystemLog
            // 
            this.tsmiDetailsSystemLog.Name = "tsmiDetailsSystemLog";
            this.tsmiDetailsSystemLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiDetailsSystemLog.Text = "詳細";
            // 
            // tsmiDebugSystemLog
            // 
            this.tsmiDebugSystemLog.Name = "tsmiDebugSystemLog";
            this.tsmiDebugSystemLog.Size = new System.Drawing.Size(124, 22);
            this.tsmiDebugSystemLog.Text = "デバッグ";
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo1,
            this.tsslInfo2});
            this.ssMain.Location = new System.Drawing.Point(0, 677);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1275, 22);
            this.ssMain.TabIndex = 2;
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
            // cmsEventLog
            // 
            this.cmsEventLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEventLogDelete});
            this.cmsEventLog.Name = "cmsEventLog";
            this.cmsEventLog.Size = new System.Drawing.Size(113, 26);
            // 
            // tsmiEventLogDelete
            // 
            this.tsmiEventLogDelete.Name = "tsmiEventLogDelete";
            this.tsmiEventLogDelete.Size = new System.Drawing.Size(112, 22);
            this.tsmiEventLogDelete.Text = "クリア";
            this.tsmiEventLogDelete.Click += new System.EventHandler(this.tsmiEventLogDelete_Click);
            // 
            // CDneLogViewerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1275, 699);
            this.Controls.Add(this.tsContainer);
            this.Controls.Add(this.ssMain);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.msMain;
            this.Name = "CDneLogViewerFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataNature/XG ログビューアー";
            this.Load += new System.EventHandler(this.CDneLogViewerFrm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CDneLogViewerFrm_KeyUp);
            this.tsContainer.ContentPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.PerformLayout();
            this.tsContainer.ResumeLayout(false);
            this.tsContainer.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerLog.Panel1.ResumeLayout(false);
            this.splitContainerLog.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLog)).EndInit();
            this.splitContainerLog.ResumeLayout(false);
            this.panelWebAccessLog.ResumeLayout(false);
            this.panelDataNatureEventLog.ResumeLayout(false);
            this.panelFileAccessLog.ResumeLayout(false);
            this.panelOperationLog.ResumeLayout(false);
            this.panelJobLog.ResumeLayout(false);
            this.panelUserAccessLog.ResumeLayout(false);
            this.panelSystemLog.ResumeLayout(false);
            this.panelDetail.ResumeLayout(false);
            this.panelFileAccessLogDetail.ResumeLayout(false);
            this.panelFileAccessLogDetail.PerformLayout();
            this.panelFileAccessFunc.ResumeLayout(false);
            this.panelFileAccessFunc.PerformLayout();
            this.panelFileAccessIPAddress.ResumeLayout(false);
            this.panelFileAccessIPAddress.PerformLayout();
            this.panelFileAccessAccountDataNature.ResumeLayout(false);
            this.panelFileAccessAccountDataNature.PerformLayout();
            this.panelFileAccessAccountWindows.ResumeLayout(false);
            this.panelFileAccessAccountWindows.PerformLayout();
            this.panelFileAccessEvent.ResumeLayout(false);
            this.panelFileAccessEvent.PerformLayout();
            this.panelFileAccessSummary.ResumeLayout(false);
            this.panelFileAccessSummary.PerformLayout();
            this.panelFileAccessHost.ResumeLayout(false);
            this.panelFileAccessHost.PerformLayout();
            this.panelFileAccessStatus.ResumeLayout(false);
            this.panelFileAccessStatus.PerformLayout();
            this.panelFileAccessDateTime.ResumeLayout(false);
            this.panelFileAccessDateTime.PerformLayout();
            this.panelSystemLogDetail.ResumeLayout(false);
            this.panelSystemLogDetail.PerformLayout();
            this.panelSystemLevel.ResumeLayout(false);
            this.panelSystemLevel.PerformLayout();
            this.panelSystemStatus.ResumeLayout(false);
            this.panelSystemStatus.PerformLayout();
            this.panelSystemSummary.ResumeLayout(false);
            this.panelSystemSummary.PerformLayout();
            this.panelSystemFunction.ResumeLayout(false);
            this.panelSystemFunction.PerformLayout();
            this.panelSystemModule.ResumeLayout(false);
            this.panelSystemModule.PerformLayout();
            this.panelSystemDateTime.ResumeLayout(false);
            this.panelSystemDateTime.PerformLayout();
            this.panelDataNatureEventLogDetail.ResumeLayout(false);
            this.panelDataNatureEventLogDetail.PerformLayout();
            this.panelDataNatureEventLogComputer.ResumeLayout(false);
            this.panelDataNatureEventLogComputer.PerformLayout();
            this.panelDataNatureEventLogUser.ResumeLayout(false);
            this.panelDataNatureEventLogUser.PerformLayout();
            this.panelDataNatureEventLogCategory.ResumeLayout(false);
            this.panelDataNatureEventLogCategory.PerformLayout();
            this.panelDataNatureEventLogKeyword.ResumeLayout(false);
            this.panelDataNatureEventLogKeyword.PerformLayout();
            this.panelDataNatureEventLogLevel.ResumeLayout(false);
            this.panelDataNatureEventLogLevel.PerformLayout();
            this.panelDataNatureEventLogEventID.ResumeLayout(false);
            this.panelDataNatureEventLogEventID.PerformLayout();
            this.panelDataNatureEventLogSource.ResumeLayout(false);
            this.panelDataNatureEventLogSource.PerformLayout();
            this.panelDataNatureEventLogDateTime.ResumeLayout(false);
            this.panelDataNatureEventLogDateTime.PerformLayout();
            this.panelJobLogDetail.ResumeLayout(false);
            this.panelJobLogDetail.PerformLayout();
            this.panelJobDateTimeRunning.ResumeLayout(false);
            this.panelJobDateTimeRunning.PerformLayout();
            this.panelJobStatus.ResumeLayout(false);
            this.panelJobStatus.PerformLayout();
            this.panelJobAccountDataNature.ResumeLayout(false);
            this.panelJobAccountDataNature.PerformLayout();
            this.panelJobAccountWindows.ResumeLayout(false);
            this.panelJobAccountWindows.PerformLayout();
            this.panelJobJobName.ResumeLayout(false);
            this.panelJobJobName.PerformLayout();
            this.panelJobSummary.ResumeLayout(false);
            this.panelJobSummary.PerformLayout();
            this.panelJobFunction.ResumeLayout(false);
            this.panelJobFunction.PerformLayout();
            this.panelJobDateTimeEnd.ResumeLayout(false);
            this.panelJobDateTimeEnd.PerformLayout();
            this.panelJobDateTime.ResumeLayout(false);
            this.panelJobDateTime.PerformLayout();
            this.panelOperationLogDetail.ResumeLayout(false);
            this.panelOperationLogDetail.PerformLayout();
            this.panelOperationLogStatus.ResumeLayout(false);
            this.panelOperationLogStatus.PerformLayout();
            this.panelOperationLogAccountDataNature.ResumeLayout(false);
            this.panelOperationLogAccountDataNature.PerformLayout();
            this.panelOperationLogAccountWindows.ResumeLayout(false);
            this.panelOperationLogAccountWindows.PerformLayout();
            this.panelOperationLogOperation.ResumeLayout(false);
            this.panelOperationLogOperation.PerformLayout();
            this.panelOperationLogSummary.ResumeLayout(false);
            this.panelOperationLogSummary.PerformLayout();
            this.panelOperationLogCategory.ResumeLayout(false);
            this.panelOperationLogCategory.PerformLayout();
            this.panelOperationLogDateTime.ResumeLayout(false);
            this.panelOperationLogDateTime.PerformLayout();
            this.panelUserAccessLogDetail.ResumeLayout(false);
            this.panelUserAccessLogDetail.PerformLayout();
            this.panelUserAccessStatus.ResumeLayout(false);
            this.panelUserAccessStatus.PerformLayout();
            this.panelUserAccessIPAddress.ResumeLayout(false);
            this.panelUserAccessIPAddress.PerformLayout();
            this.panelUserAccessAccountDataNature.ResumeLayout(false);
            this.panelUserAccessAccountDataNature.PerformLayout();
            this.panelUserAccessAccountWindows.ResumeLayout(false);
            this.panelUserAccessAccountWindows.PerformLayout();
            this.panelUserAccessEvent.ResumeLayout(false);
            this.panelUserAccessEvent.PerformLayout();
            this.panelUserAccessSummary.ResumeLayout(false);
            this.panelUserAccessSummary.PerformLayout();
            this.panelUserAccessHost.ResumeLayout(false);
            this.panelUserAccessHost.PerformLayout();
            this.panelUserAccessDateTimeEnd.ResumeLayout(false);
            this.panelUserAccessDateTimeEnd.PerformLayout();
            this.panelUserAccessDateTime.ResumeLayout(false);
            this.panelUserAccessDateTime.PerformLayout();
            this.panelWebAccessLogDetail.ResumeLayout(false);
            this.panelWebAccessLogDetail.PerformLayout();
            this.panelWebAccessFullName.ResumeLayout(false);
            this.panelWebAccessFullName.PerformLayout();
            this.panelWebAccessIPAddress.ResumeLayout(false);
            this.panelWebAccessIPAddress.PerformLayout();
            this.panelWebAccessAccountDataNature.ResumeLayout(false);
            this.panelWebAccessAccountDataNature.PerformLayout();
            this.panelWebAccessAccountWindows.ResumeLayout(false);
            this.panelWebAccessAccountWindows.PerformLayout();
            this.panelWebAccessFullPath.ResumeLayout(false);
            this.panelWebAccessFullPath.PerformLayout();
            this.panelWebAccessComment.ResumeLayout(false);
            this.panelWebAccessHost.ResumeLayout(false);
            this.panelWebAccessHost.PerformLayout();
            this.panelWebAccessDateTime.ResumeLayout(false);
            this.panelWebAccessDateTime.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsFind.ResumeLayout(false);
            this.tsFind.PerformLayout();
            this.tsTool.ResumeLayout(false);
            this.tsTool.PerformLayout();
            this.tsHelp.ResumeLayout(false);
            this.tsHelp.PerformLayout();
            this.cmsSystemLogLevel.ResumeLayout(false);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.cmsEventLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
