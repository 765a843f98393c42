using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// サーバー管理ツール Main FrameWindow
	/// </summary>
	public partial class CDneSvrMngrFrm : Form
	{
		#region 初期化
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDneSvrMngrFrm));
			this.ContextMenuJob = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.JobMenuItemRun = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.JobMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.JobMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.JobMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemEditName = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.JobMenuItemExecuteDBAMngr = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemExecuteCleansing = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemExecuteDesigner = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemExecuteWebReportEnvironment = new System.Windows.Forms.ToolStripMenuItem();
			this.JobMenuItemParamFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tssExtra = new System.Windows.Forms.ToolStripSeparator();
			this.JobMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripMain = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuBackup = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuParamFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuSecurity = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateUser = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateFuncButton = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateAutoFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuSecurityMaintenance = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuImportUser = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuExportUser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuImportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuExportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuImportMember = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuExportMember = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuJob = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateFile = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateExtract = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateCleansing = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateDataMatching = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateSummary = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateFileAppend = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateAppend = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateExApp = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateETL = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuExportData = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateDataNature = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateExcel = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateCsv = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreatePdf = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateHtml = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuCreateWebReport = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuCreateJobFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuScheduling = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCreateSchedule = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuCreateScheduleFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuExecute = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuRun = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuEditName = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuFind = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuDisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuItemDispRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuTool = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuODBC = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.stripMenuExtractMngr = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuDataSource = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuETLMngr = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuETLJobMonitor = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLDocGenerator = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLLogViewer = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLSystemTool = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLSystemLogViewer = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLRepoC = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLExecuteWtgjl = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLConvertRep = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuWebReport = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuExecuteWebReportEnvironment = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuLogViewer = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuConvert = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuConnectUsersDialog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuItemExportJobInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuImport = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuItemSystem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiWriteLog = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuCategory = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuFindHint = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuHelp = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuContents = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuWebSite = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuDataNatureHomePage = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuDataNatureManualPage = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuDataNatureExperiencePage = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuDataNatureUserRegistrationPage = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuKeyword = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuItemHint = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.SeparatorHelp1 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuItemETLHelp = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.SeparatorHelp2 = new System.Windows.Forms.ToolStripSeparator();
			this.StripMenuSupport = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuVersion = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.ContextMenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FolderMenuItemCreateJob = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderMenuItemCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderMenuItemEditName = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuJobSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.RootMenuItemNewJob = new System.Windows.Forms.ToolStripMenuItem();
			this.RootMenuItemNewFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.RootMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.RootMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.RootMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.panelTreeView = new System.Windows.Forms.Panel();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.panelListView = new System.Windows.Forms.Panel();
			this.splitContainerRightPane = new System.Windows.Forms.SplitContainer();
			this.panel2 = new System.Windows.Forms.Panel();
			this.listViewNodes = new System.Windows.Forms.ListView();
			this.listViewJobs = new System.Windows.Forms.ListView();
			this.ContextMenuScheduling = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SchedulingMenuItemNewJob = new System.Windows.Forms.ToolStripMenuItem();
			this.SchedulingMenuItemNewFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.SchedulingMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.panelMain = new System.Windows.Forms.Panel();
			this.ContextMenuFuncButton = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FuncButtonMenuItemFile = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemSecurity = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemJob = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemScheduling = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemExecute = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemEdit = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemDisplay = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemTool = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemHelp = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			this.FuncButtonMenuItemShowBtnName = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.FuncButtonMenuItemFixedToolBar = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.FuncButtonMenuItemSetDefaultToolBarInfo = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.toolStripSecurity = new System.Windows.Forms.ToolStrip();
			this.tsbtnCreateUser = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCreateGroup = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCreateFuncButton = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCreateFilter = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCreateAutoFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripJob = new System.Windows.Forms.ToolStrip();
			this.tsddbtnCreateFile = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsddbtnExportData = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsbtnCreateFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripFile = new System.Windows.Forms.ToolStrip();
			this.tsbtnLoad = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSaveAs = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRestore = new System.Windows.Forms.ToolStripButton();
			this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
			this.toolStripScheduling = new System.Windows.Forms.ToolStrip();
			this.tsbtnCreateSchedule = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCreateFolderScheduling = new System.Windows.Forms.ToolStripButton();
			this.toolStripExecute = new System.Windows.Forms.ToolStrip();
			this.tsbtnRun = new System.Windows.Forms.ToolStripButton();
			this.toolStripEdit = new System.Windows.Forms.ToolStrip();
			this.tsbtnCut = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCopy = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPaste = new System.Windows.Forms.ToolStripButton();
			this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbtnEditName = new System.Windows.Forms.ToolStripButton();
			this.tsbtnFind = new System.Windows.Forms.ToolStripButton();
			this.tsbtnProperty = new System.Windows.Forms.ToolStripButton();
			this.toolStripDisplay = new System.Windows.Forms.ToolStrip();
			this.tsbtnReflesh = new System.Windows.Forms.ToolStripButton();
			this.toolStripHelp = new System.Windows.Forms.ToolStrip();
			this.tsddbtnHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripTool = new System.Windows.Forms.ToolStrip();
			this.tsbtnODBC = new System.Windows.Forms.ToolStripButton();
			this.tsbtnDataSource = new System.Windows.Forms.ToolStripButton();
			this.tsddbtnETLMngr = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsbtnLogViewer = new System.Windows.Forms.ToolStripButton();
			this.tsbtnConnectUsersDialog = new System.Windows.Forms.ToolStripButton();
			this.tsbtnExportJobInfo = new System.Windows.Forms.ToolStripButton();
			this.tsbtnImport = new System.Windows.Forms.ToolStripButton();
			this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSystem = new System.Windows.Forms.ToolStripButton();
			this.tsbtnOption = new System.Windows.Forms.ToolStripButton();
			this.tsbtnConvert = new System.Windows.Forms.ToolStripButton();
			this.toolStripFind = new System.Windows.Forms.ToolStrip();
			this.toolStripLabelFind = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextKeyword = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripBtnFindBefore = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnFindNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnFindOption = new System.Windows.Forms.ToolStripSplitButton();
			this.ContextMenuUserSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewUser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemUserMaintenance = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemImportUser = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemExportUser = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuGroupSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemGroupMaintenance = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemImportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemExportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemImportGroupMember = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemExportGroupMember = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuFuncButtonSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewFuncButton = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuSecurityItem = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SecurityMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.SecurityMenuItemEditName = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSeparator1_ContextMenuSecurityItem = new System.Windows.Forms.ToolStripSeparator();
			this.SecurityMenuItemClearPassword = new System.Windows.Forms.ToolStripMenuItem();
			this.SecurityMenuItemMemberMaintanance = new System.Windows.Forms.ToolStripMenuItem();
			this.SecurityMenuItemImportMember = new System.Windows.Forms.ToolStripMenuItem();
			this.SecurityMenuItemExportMember = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSeparator2_ContextMenuSecurityItem = new System.Windows.Forms.ToolStripSeparator();
			this.SecurityMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuSchedulingItem = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SchedulingMenuItemRun = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemExportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.SchedulingMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.SchedulingMenuTaskDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.SchedulingMenuItemEditItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.SchedulingMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tsLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ContextMenuFilterSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PreviewMenuItemShowPreviewData = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDefaultAppData = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemShowPreviewAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDefaultAppAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemShowPreviewMaster = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDefaultAppMaster = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemShowPreviewOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDefaultAppOutput = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDnsClientCsv = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewMenuItemDnsClientCsvDtmx = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuAutoFilterSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewAutoFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuETLVersion = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLVersion31 = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.StripMenuETLVersion50 = new DRAVAVEX.DorriNia.CCustomToolStripMenuItem();
			this.ContextMenuJob.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.ContextMenuFolder.SuspendLayout();
			this.ContextMenuJobSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.panelTreeView.SuspendLayout();
			this.panelListView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerRightPane)).BeginInit();
			this.splitContainerRightPane.Panel1.SuspendLayout();
			this.splitContainerRightPane.Panel2.SuspendLayout();
			this.splitContainerRightPane.SuspendLayout();
			this.panel2.SuspendLayout();
			this.ContextMenuScheduling.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.ContextMenuFuncButton.SuspendLayout();
			this.toolStripSecurity.SuspendLayout();
			this.toolStripJob.SuspendLayout();
			this.toolStripFile.SuspendLayout();
			this.toolStripScheduling.SuspendLayout();
			this.toolStripExecute.SuspendLayout();
			this.toolStripEdit.SuspendLayout();
			this.toolStripDisplay.SuspendLayout();
			this.toolStripHelp.SuspendLayout();
			this.toolStripTool.SuspendLayout();
			this.toolStripFind.SuspendLayout();
			this.ContextMenuUserSetting.SuspendLayout();
			this.ContextMenuGroupSetting.SuspendLayout();
			this.ContextMenuFuncButtonSetting.SuspendLayout();
			this.ContextMenuSecurityItem.SuspendLayout();
			this.ContextMenuSchedulingItem.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.ContextMenuFilterSetting.SuspendLayout();
			this.ContextMenuPreview.SuspendLayout();
			this.ContextMenuAutoFilterSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContextMenuJob
			// 
			this.ContextMenuJob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.JobMenuItemRun,
            this.toolStripSeparator5,
            this.JobMenuItemExport,
            this.toolStripSeparator21,
            this.JobMenuItemCut,
            this.JobMenuItemCopy,
            this.toolStripMenuItem1,
            this.JobMenuItemDelete,
            this.JobMenuItemEditName,
            this.toolStripSeparator6,
            this.JobMenuItemExecuteDBAMngr,
            this.JobMenuItemExecuteCleansing,
            this.JobMenuItemExecuteDesigner,
            this.JobMenuItemExecuteWebReportEnvironment,
            this.JobMenuItemParamFile,
            this.tssExtra,
            this.JobMenuItemProperty});
			this.ContextMenuJob.Name = "contextMenuStrip1";
			this.ContextMenuJob.Size = new System.Drawing.Size(199, 298);
			// 
			// JobMenuItemRun
			// 
			this.JobMenuItemRun.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k26_16px;
			this.JobMenuItemRun.Name = "JobMenuItemRun";
			this.JobMenuItemRun.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemRun.Text = "実行";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
			// 
			// JobMenuItemExport
			// 
			this.JobMenuItemExport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.JobMenuItemExport.Name = "JobMenuItemExport";
			this.JobMenuItemExport.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemExport.Text = "エクスポート";
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(195, 6);
			// 
			// JobMenuItemCut
			// 
			this.JobMenuItemCut.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k27_16px;
			this.JobMenuItemCut.Name = "JobMenuItemCut";
			this.JobMenuItemCut.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemCut.Text = "切り取り";
			// 
			// JobMenuItemCopy
			// 
			this.JobMenuItemCopy.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k28_16px;
			this.JobMenuItemCopy.Name = "JobMenuItemCopy";
			this.JobMenuItemCopy.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemCopy.Text = "コピー";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
			// 
			// JobMenuItemDelete
			// 
			this.JobMenuItemDelete.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k30_16px;
			this.JobMenuItemDelete.Name = "JobMenuItemDelete";
			this.JobMenuItemDelete.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemDelete.Text = "削除";
			// 
			// JobMenuItemEditName
			// 
			this.JobMenuItemEditName.Name = "JobMenuItemEditName";
			this.JobMenuItemEditName.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemEditName.Text = "名前の変更";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(195, 6);
			// 
			// JobMenuItemExecuteDBAMngr
			// 
			this.JobMenuItemExecuteDBAMngr.Name = "JobMenuItemExecuteDBAMngr";
			this.JobMenuItemExecuteDBAMngr.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemExecuteDBAMngr.Text = "抽出条件設定";
			// 
			// JobMenuItemExecuteCleansing
			// 
			this.JobMenuItemExecuteCleansing.Name = "JobMenuItemExecuteCleansing";
			this.JobMenuItemExecuteCleansing.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemExecuteCleansing.Text = "加工条件設定...";
			// 
			// JobMenuItemExecuteDesigner
			// 
			this.JobMenuItemExecuteDesigner.Name = "JobMenuItemExecuteDesigner";
			this.JobMenuItemExecuteDesigner.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemExecuteDesigner.Text = "Designer...";
			// 
			// JobMenuItemExecuteWebReportEnvironment
			// 
			this.JobMenuItemExecuteWebReportEnvironment.Name = "JobMenuItemExecuteWebReportEnvironment";
			this.JobMenuItemExecuteWebReportEnvironment.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemExecuteWebReportEnvironment.Text = "ページ設計...";
			// 
			// JobMenuItemParamFile
			// 
			this.JobMenuItemParamFile.Name = "JobMenuItemParamFile";
			this.JobMenuItemParamFile.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemParamFile.Text = "パラメーターファイル設定...";
			// 
			// tssExtra
			// 
			this.tssExtra.Name = "tssExtra";
			this.tssExtra.Size = new System.Drawing.Size(195, 6);
			// 
			// JobMenuItemProperty
			// 
			this.JobMenuItemProperty.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k33_16px;
			this.JobMenuItemProperty.Name = "JobMenuItemProperty";
			this.JobMenuItemProperty.Size = new System.Drawing.Size(198, 22);
			this.JobMenuItemProperty.Text = "プロパティ";
			// 
			// menuStripMain
			// 
			this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuFile,
            this.ToolStripMenuSecurity,
            this.ToolStripMenuJob,
            this.ToolStripMenuScheduling,
            this.ToolStripMenuExecute,
            this.ToolStripMenuEdit,
            this.ToolStripMenuDisplay,
            this.ToolStripMenuTool,
            this.ToolStripMenuHelp});
			this.menuStripMain.Location = new System.Drawing.Point(0, 0);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new System.Drawing.Size(892, 24);
			this.menuStripMain.TabIndex = 4;
			this.menuStripMain.Text = "menuStrip";
			// 
			// ToolStripMenuFile
			// 
			this.ToolStripMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuLoad,
            this.StripMenuSave,
            this.toolStripSeparator10,
            this.StripMenuBackup,
            this.StripMenuRestore,
            this.toolStripSeparator11,
            this.StripMenuParamFile,
            this.toolStripSeparator25,
            this.StripMenuExit});
			this.ToolStripMenuFile.Name = "ToolStripMenuFile";
			this.ToolStripMenuFile.Size = new System.Drawing.Size(53, 20);
			this.ToolStripMenuFile.Text = "ファイル";
			// 
			// StripMenuLoad
			// 
			this.StripMenuLoad.Name = "StripMenuLoad";
			this.StripMenuLoad.Size = new System.Drawing.Size(198, 22);
			this.StripMenuLoad.Text = "開く";
			// 
			// StripMenuSave
			// 
			this.StripMenuSave.Name = "StripMenuSave";
			this.StripMenuSave.Size = new System.Drawing.Size(198, 22);
			this.StripMenuSave.Text = "上書き保存";
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(195, 6);
			// 
			// StripMenuBackup
			// 
			this.StripMenuBackup.Name = "StripMenuBackup";
			this.StripMenuBackup.Size = new System.Drawing.Size(198, 22);
			this.StripMenuBackup.Text = "バックアップ";
			// 
			// StripMenuRestore
			// 
			this.StripMenuRestore.Name = "StripMenuRestore";
			this.StripMenuRestore.Size = new System.Drawing.Size(198, 22);
			this.StripMenuRestore.Text = "バックアップの復旧";
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(195, 6);
			// 
			// StripMenuParamFile
			// 
			this.StripMenuParamFile.Name = "StripMenuParamFile";
			this.StripMenuParamFile.Size = new System.Drawing.Size(198, 22);
			this.StripMenuParamFile.Text = "パラメーターファイル設定...";
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(195, 6);
			// 
			// StripMenuExit
			// 
			this.StripMenuExit.Name = "StripMenuExit";
			this.StripMenuExit.Size = new System.Drawing.Size(198, 22);
			this.StripMenuExit.Text = "終了";
			// 
			// ToolStripMenuSecurity
			// 
			this.ToolStripMenuSecurity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCreateUser,
            this.StripMenuCreateGroup,
            this.StripMenuCreateFuncButton,
            this.StripMenuCreateFilter,
            this.StripMenuCreateAutoFilter,
            this.toolStripSeparator34,
            this.StripMenuSecurityMaintenance});
			this.ToolStripMenuSecurity.Name = "ToolStripMenuSecurity";
			this.ToolStripMenuSecurity.Size = new System.Drawing.Size(70, 20);
			this.ToolStripMenuSecurity.Text = "セキュリティ";
			// 
			// StripMenuCreateUser
			// 
			this.StripMenuCreateUser.Name = "StripMenuCreateUser";
			this.StripMenuCreateUser.Size = new System.Drawing.Size(189, 22);
			this.StripMenuCreateUser.Text = "ユーザーの作成";
			// 
			// StripMenuCreateGroup
			// 
			this.StripMenuCreateGroup.Name = "StripMenuCreateGroup";
			this.StripMenuCreateGroup.Size = new System.Drawing.Size(189, 22);
			this.StripMenuCreateGroup.Text = "グループの作成";
			// 
			// StripMenuCreateFuncButton
			// 
			this.StripMenuCreateFuncButton.Name = "StripMenuCreateFuncButton";
			this.StripMenuCreateFuncButton.Size = new System.Drawing.Size(189, 22);
			this.StripMenuCreateFuncButton.Text = "機能ボタンの作成";
			// 
			// StripMenuCreateFilter
			// 
			this.StripMenuCreateFilter.Name = "StripMenuCreateFilter";
			this.StripMenuCreateFilter.Size = new System.Drawing.Size(189, 22);
			this.StripMenuCreateFilter.Text = "データフィルターの作成";
			// 
			// StripMenuCreateAutoFilter
			// 
			this.StripMenuCreateAutoFilter.Name = "StripMenuCreateAutoFilter";
			this.StripMenuCreateAutoFilter.Size = new System.Drawing.Size(189, 22);
			this.StripMenuCreateAutoFilter.Text = "テーブルフィルターの作成";
			// 
			// toolStripSeparator34
			// 
			this.toolStripSeparator34.Name = "toolStripSeparator34";
			this.toolStripSeparator34.Size = new System.Drawing.Size(186, 6);
			// 
			// StripMenuSecurityMaintenance
			// 
			this.StripMenuSecurityMaintenance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuImportUser,
            this.StripMenuExportUser,
            this.toolStripSeparator35,
            this.StripMenuImportGroup,
            this.StripMenuExportGroup,
            this.toolStripSeparator36,
            this.StripMenuImportMember,
            this.StripMenuExportMember});
			this.StripMenuSecurityMaintenance.Name = "StripMenuSecurityMaintenance";
			this.StripMenuSecurityMaintenance.Size = new System.Drawing.Size(189, 22);
			this.StripMenuSecurityMaintenance.Text = "一括メンテナンス";
			// 
			// StripMenuImportUser
			// 
			this.StripMenuImportUser.Name = "StripMenuImportUser";
			this.StripMenuImportUser.Size = new System.Drawing.Size(213, 22);
			this.StripMenuImportUser.Text = "ユーザー情報のインポート";
			// 
			// StripMenuExportUser
			// 
			this.StripMenuExportUser.Name = "StripMenuExportUser";
			this.StripMenuExportUser.Size = new System.Drawing.Size(213, 22);
			this.StripMenuExportUser.Text = "ユーザー情報のエクスポート";
			// 
			// toolStripSeparator35
			// 
			this.toolStripSeparator35.Name = "toolStripSeparator35";
			this.toolStripSeparator35.Size = new System.Drawing.Size(210, 6);
			// 
			// StripMenuImportGroup
			// 
			this.StripMenuImportGroup.Name = "StripMenuImportGroup";
			this.StripMenuImportGroup.Size = new System.Drawing.Size(213, 22);
			this.StripMenuImportGroup.Text = "グループ情報のインポート";
			// 
			// StripMenuExportGroup
			// 
			this.StripMenuExportGroup.Name = "StripMenuExportGroup";
			this.StripMenuExportGroup.Size = new System.Drawing.Size(213, 22);
			this.StripMenuExportGroup.Text = "グループ情報のエクスポート";
			// 
			// toolStripSeparator36
			// 
			this.toolStripSeparator36.Name = "toolStripSeparator36";
			this.toolStripSeparator36.Size = new System.Drawing.Size(210, 6);
			// 
			// StripMenuImportMember
			// 
			this.StripMenuImportMember.Name = "StripMenuImportMember";
			this.StripMenuImportMember.Size = new System.Drawing.Size(213, 22);
			this.StripMenuImportMember.Text = "グループメンバーのインポート";
			// 
			// StripMenuExportMember
			// 
			this.StripMenuExportMember.Name = "StripMenuExportMember";
			this.StripMenuExportMember.Size = new System.Drawing.Size(213, 22);
			this.StripMenuExportMember.Text = "グループメンバーのエクスポート";
			// 
			// ToolStripMenuJob
			// 
			this.ToolStripMenuJob.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCreateFile,
            this.StripMenuExportData,
            this.toolStripSeparator20,
            this.StripMenuCreateJobFolder});
			this.ToolStripMenuJob.Name = "ToolStripMenuJob";
			this.ToolStripMenuJob.Size = new System.Drawing.Size(44, 20);
			this.ToolStripMenuJob.Text = "ジョブ";
			// 
			// StripMenuCreateFile
			// 
			this.StripMenuCreateFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCreateExtract,
            this.StripMenuCreateCleansing,
            this.StripMenuCreateDataMatching,
            this.StripMenuCreateSummary,
            this.StripMenuCreateFileAppend,
            this.StripMenuCreateAppend,
            this.StripMenuCreateExApp,
            this.StripMenuCreateETL});
			this.StripMenuCreateFile.Name = "StripMenuCreateFile";
			this.StripMenuCreateFile.Size = new System.Drawing.Size(162, 22);
			this.StripMenuCreateFile.Text = "ジョブの作成";
			// 
			// StripMenuCreateExtract
			// 
			this.StripMenuCreateExtract.Name = "StripMenuCreateExtract";
			this.StripMenuCreateExtract.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateExtract.Text = "データ抽出";
			// 
			// StripMenuCreateCleansing
			// 
			this.StripMenuCreateCleansing.Name = "StripMenuCreateCleansing";
			this.StripMenuCreateCleansing.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateCleansing.Text = "データ加工";
			// 
			// StripMenuCreateDataMatching
			// 
			this.StripMenuCreateDataMatching.Name = "StripMenuCreateDataMatching";
			this.StripMenuCreateDataMatching.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateDataMatching.Text = "データ結合";
			// 
			// StripMenuCreateSummary
			// 
			this.StripMenuCreateSummary.Name = "StripMenuCreateSummary";
			this.StripMenuCreateSummary.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateSummary.Text = "ファイル加工";
			// 
			// StripMenuCreateFileAppend
			// 
			this.StripMenuCreateFileAppend.Name = "StripMenuCreateFileAppend";
			this.StripMenuCreateFileAppend.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateFileAppend.Text = "ファイル統合";
			// 
			// StripMenuCreateAppend
			// 
			this.StripMenuCreateAppend.Name = "StripMenuCreateAppend";
			this.StripMenuCreateAppend.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateAppend.Text = "データ連結";
			// 
			// StripMenuCreateExApp
			// 
			this.StripMenuCreateExApp.Name = "StripMenuCreateExApp";
			this.StripMenuCreateExApp.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateExApp.Text = "外部アプリケーション";
			// 
			// StripMenuCreateETL
			// 
			this.StripMenuCreateETL.Name = "StripMenuCreateETL";
			this.StripMenuCreateETL.Size = new System.Drawing.Size(167, 22);
			this.StripMenuCreateETL.Text = "ETL";
			// 
			// StripMenuExportData
			// 
			this.StripMenuExportData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCreateDataNature,
            this.StripMenuCreateExcel,
            this.StripMenuCreateCsv,
            this.StripMenuCreatePdf,
            this.StripMenuCreateHtml,
            this.StripMenuCreateWebReport});
			this.StripMenuExportData.Name = "StripMenuExportData";
			this.StripMenuExportData.Size = new System.Drawing.Size(162, 22);
			this.StripMenuExportData.Text = "データ出力系作成";
			// 
			// StripMenuCreateDataNature
			// 
			this.StripMenuCreateDataNature.Name = "StripMenuCreateDataNature";
			this.StripMenuCreateDataNature.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreateDataNature.Text = "オリジナルファイル";
			// 
			// StripMenuCreateExcel
			// 
			this.StripMenuCreateExcel.Name = "StripMenuCreateExcel";
			this.StripMenuCreateExcel.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreateExcel.Text = "Excelファイル";
			// 
			// StripMenuCreateCsv
			// 
			this.StripMenuCreateCsv.Name = "StripMenuCreateCsv";
			this.StripMenuCreateCsv.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreateCsv.Text = "CSVファイル";
			// 
			// StripMenuCreatePdf
			// 
			this.StripMenuCreatePdf.Name = "StripMenuCreatePdf";
			this.StripMenuCreatePdf.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreatePdf.Text = "PDFファイル";
			// 
			// StripMenuCreateHtml
			// 
			this.StripMenuCreateHtml.Name = "StripMenuCreateHtml";
			this.StripMenuCreateHtml.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreateHtml.Text = "HTMLファイル";
			// 
			// StripMenuCreateWebReport
			// 
			this.StripMenuCreateWebReport.Name = "StripMenuCreateWebReport";
			this.StripMenuCreateWebReport.Size = new System.Drawing.Size(154, 22);
			this.StripMenuCreateWebReport.Text = "Webレポート";
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(159, 6);
			// 
			// StripMenuCreateJobFolder
			// 
			this.StripMenuCreateJobFolder.Name = "StripMenuCreateJobFolder";
			this.StripMenuCreateJobFolder.Size = new System.Drawing.Size(162, 22);
			this.StripMenuCreateJobFolder.Text = "フォルダの作成";
			// 
			// ToolStripMenuScheduling
			// 
			this.ToolStripMenuScheduling.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCreateSchedule,
            this.toolStripSeparator22,
            this.StripMenuCreateScheduleFolder});
			this.ToolStripMenuScheduling.Name = "ToolStripMenuScheduling";
			this.ToolStripMenuScheduling.Size = new System.Drawing.Size(123, 20);
			this.ToolStripMenuScheduling.Text = "スケジュール運用設定";
			// 
			// StripMenuCreateSchedule
			// 
			this.StripMenuCreateSchedule.Name = "StripMenuCreateSchedule";
			this.StripMenuCreateSchedule.Size = new System.Drawing.Size(164, 22);
			this.StripMenuCreateSchedule.Text = "スケジュールの作成";
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(161, 6);
			// 
			// StripMenuCreateScheduleFolder
			// 
			this.StripMenuCreateScheduleFolder.Name = "StripMenuCreateScheduleFolder";
			this.StripMenuCreateScheduleFolder.Size = new System.Drawing.Size(164, 22);
			this.StripMenuCreateScheduleFolder.Text = "フォルダの作成";
			// 
			// ToolStripMenuExecute
			// 
			this.ToolStripMenuExecute.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuRun});
			this.ToolStripMenuExecute.Name = "ToolStripMenuExecute";
			this.ToolStripMenuExecute.Size = new System.Drawing.Size(43, 20);
			this.ToolStripMenuExecute.Text = "実行";
			// 
			// StripMenuRun
			// 
			this.StripMenuRun.Name = "StripMenuRun";
			this.StripMenuRun.Size = new System.Drawing.Size(98, 22);
			this.StripMenuRun.Text = "実行";
			// 
			// ToolStripMenuEdit
			// 
			this.ToolStripMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCut,
            this.StripMenuCopy,
            this.StripMenuPaste,
            this.toolStripSeparator12,
            this.StripMenuDelete,
            this.StripMenuEditName,
            this.toolStripSeparator13,
            this.StripMenuFind,
            this.toolStripSeparator14,
            this.StripMenuProperty});
			this.ToolStripMenuEdit.Name = "ToolStripMenuEdit";
			this.ToolStripMenuEdit.Size = new System.Drawing.Size(43, 20);
			this.ToolStripMenuEdit.Text = "編集";
			// 
			// StripMenuCut
			// 
			this.StripMenuCut.Name = "StripMenuCut";
			this.StripMenuCut.Size = new System.Drawing.Size(132, 22);
			this.StripMenuCut.Text = "切り取り";
			// 
			// StripMenuCopy
			// 
			this.StripMenuCopy.Name = "StripMenuCopy";
			this.StripMenuCopy.Size = new System.Drawing.Size(132, 22);
			this.StripMenuCopy.Text = "コピー";
			// 
			// StripMenuPaste
			// 
			this.StripMenuPaste.Name = "StripMenuPaste";
			this.StripMenuPaste.Size = new System.Drawing.Size(132, 22);
			this.StripMenuPaste.Text = "貼り付け";
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(129, 6);
			// 
			// StripMenuDelete
			// 
			this.StripMenuDelete.Name = "StripMenuDelete";
			this.StripMenuDelete.Size = new System.Drawing.Size(132, 22);
			this.StripMenuDelete.Text = "削除";
			// 
			// StripMenuEditName
			// 
			this.StripMenuEditName.Name = "StripMenuEditName";
			this.StripMenuEditName.Size = new System.Drawing.Size(132, 22);
			this.StripMenuEditName.Text = "名前の変更";
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(129, 6);
			// 
			// StripMenuFind
			// 
			this.StripMenuFind.Name = "StripMenuFind";
			this.StripMenuFind.Size = new System.Drawing.Size(132, 22);
			this.StripMenuFind.Text = "検索";
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(129, 6);
			// 
			// StripMenuProperty
			// 
			this.StripMenuProperty.Name = "StripMenuProperty";
			this.StripMenuProperty.Size = new System.Drawing.Size(132, 22);
			this.StripMenuProperty.Text = "プロパティ";
			// 
			// ToolStripMenuDisplay
			// 
			this.ToolStripMenuDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemDispRefresh});
			this.ToolStripMenuDisplay.Name = "ToolStripMenuDisplay";
			this.ToolStripMenuDisplay.Size = new System.Drawing.Size(43, 20);
			this.ToolStripMenuDisplay.Text = "表示";
			// 
			// StripMenuItemDispRefresh
			// 
			this.StripMenuItemDispRefresh.Name = "StripMenuItemDispRefresh";
			this.StripMenuItemDispRefresh.Size = new System.Drawing.Size(165, 22);
			this.StripMenuItemDispRefresh.Text = "最新の情報に更新";
			// 
			// ToolStripMenuTool
			// 
			this.ToolStripMenuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuODBC,
            this.toolStripSeparator23,
            this.stripMenuExtractMngr,
            this.StripMenuETLMngr,
            this.StripMenuWebReport,
            this.toolStripSeparator24,
            this.StripMenuLogViewer,
            this.StripMenuConvert,
            this.toolStripSeparator29,
            this.StripMenuConnectUsersDialog,
            this.toolStripSeparator15,
            this.StripMenuItemExportJobInfo,
            this.toolStripSeparator16,
            this.StripMenuImport,
            this.StripMenuExport,
            this.toolStripSeparator17,
            this.StripMenuItemSystem,
            this.ToolStripMenuItemTool,
            this.StripMenuItemOption,
            this.tsmiWriteLog});
			this.ToolStripMenuTool.Name = "ToolStripMenuTool";
			this.ToolStripMenuTool.Size = new System.Drawing.Size(48, 20);
			this.ToolStripMenuTool.Text = "ツール";
			// 
			// StripMenuODBC
			// 
			this.StripMenuODBC.Name = "StripMenuODBC";
			this.StripMenuODBC.Size = new System.Drawing.Size(170, 22);
			this.StripMenuODBC.Text = "ODBC設定";
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(167, 6);
			// 
			// stripMenuExtractMngr
			// 
			this.stripMenuExtractMngr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuDataSource});
			this.stripMenuExtractMngr.Name = "stripMenuExtractMngr";
			this.stripMenuExtractMngr.Size = new System.Drawing.Size(170, 22);
			this.stripMenuExtractMngr.Text = "データ抽出管理";
			// 
			// StripMenuDataSource
			// 
			this.StripMenuDataSource.Name = "StripMenuDataSource";
			this.StripMenuDataSource.Size = new System.Drawing.Size(122, 22);
			this.StripMenuDataSource.Text = "別名設定";
			// 
			// StripMenuETLMngr
			// 
			this.StripMenuETLMngr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuETLJobMonitor,
            this.StripMenuETLDocGenerator,
            this.StripMenuETLLogViewer,
            this.StripMenuETLSystemTool,
            this.StripMenuETLSystemLogViewer,
            this.StripMenuETLRepoC,
            this.StripMenuETLExecuteWtgjl,
            this.StripMenuETLConvertRep,
            this.StripMenuETLVersion});
			this.StripMenuETLMngr.Name = "StripMenuETLMngr";
			this.StripMenuETLMngr.Size = new System.Drawing.Size(170, 22);
			this.StripMenuETLMngr.Text = "ETLの管理";
			// 
			// StripMenuETLJobMonitor
			// 
			this.StripMenuETLJobMonitor.Name = "StripMenuETLJobMonitor";
			this.StripMenuETLJobMonitor.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLJobMonitor.Text = "ジョブモニター";
			// 
			// StripMenuETLDocGenerator
			// 
			this.StripMenuETLDocGenerator.Name = "StripMenuETLDocGenerator";
			this.StripMenuETLDocGenerator.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLDocGenerator.Text = "ドキュメントジェネレーター";
			// 
			// StripMenuETLLogViewer
			// 
			this.StripMenuETLLogViewer.Name = "StripMenuETLLogViewer";
			this.StripMenuETLLogViewer.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLLogViewer.Text = "ETLログビューア";
			// 
			// StripMenuETLSystemTool
			// 
			this.StripMenuETLSystemTool.Name = "StripMenuETLSystemTool";
			this.StripMenuETLSystemTool.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLSystemTool.Text = "システム設定ツール";
			// 
			// StripMenuETLSystemLogViewer
			// 
			this.StripMenuETLSystemLogViewer.Name = "StripMenuETLSystemLogViewer";
			this.StripMenuETLSystemLogViewer.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLSystemLogViewer.Text = "運用管理ログビューア";
			// 
			// StripMenuETLRepoC
			// 
			this.StripMenuETLRepoC.Name = "StripMenuETLRepoC";
			this.StripMenuETLRepoC.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLRepoC.Text = "リポジトリメンテナンス";
			// 
			// StripMenuETLExecuteWtgjl
			// 
			this.StripMenuETLExecuteWtgjl.Name = "StripMenuETLExecuteWtgjl";
			this.StripMenuETLExecuteWtgjl.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLExecuteWtgjl.Text = "ジョブリスト";
			// 
			// StripMenuETLConvertRep
			// 
			this.StripMenuETLConvertRep.Name = "StripMenuETLConvertRep";
			this.StripMenuETLConvertRep.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLConvertRep.Text = "リポジトリのコンバート";
			// 
			// StripMenuWebReport
			// 
			this.StripMenuWebReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuExecuteWebReportEnvironment});
			this.StripMenuWebReport.Name = "StripMenuWebReport";
			this.StripMenuWebReport.Size = new System.Drawing.Size(170, 22);
			this.StripMenuWebReport.Text = "Webレポートの管理";
			// 
			// StripMenuExecuteWebReportEnvironment
			// 
			this.StripMenuExecuteWebReportEnvironment.Name = "StripMenuExecuteWebReportEnvironment";
			this.StripMenuExecuteWebReportEnvironment.Size = new System.Drawing.Size(140, 22);
			this.StripMenuExecuteWebReportEnvironment.Text = "ページ設計...";
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(167, 6);
			// 
			// StripMenuLogViewer
			// 
			this.StripMenuLogViewer.Name = "StripMenuLogViewer";
			this.StripMenuLogViewer.Size = new System.Drawing.Size(170, 22);
			this.StripMenuLogViewer.Text = "ログビューワー";
			// 
			// StripMenuConvert
			// 
			this.StripMenuConvert.Name = "StripMenuConvert";
			this.StripMenuConvert.Size = new System.Drawing.Size(170, 22);
			this.StripMenuConvert.Text = "コンバート";
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(167, 6);
			// 
			// StripMenuConnectUsersDialog
			// 
			this.StripMenuConnectUsersDialog.Name = "StripMenuConnectUsersDialog";
			this.StripMenuConnectUsersDialog.Size = new System.Drawing.Size(170, 22);
			this.StripMenuConnectUsersDialog.Text = "接続状況の確認...";
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(167, 6);
			// 
			// StripMenuItemExportJobInfo
			// 
			this.StripMenuItemExportJobInfo.Name = "StripMenuItemExportJobInfo";
			this.StripMenuItemExportJobInfo.Size = new System.Drawing.Size(170, 22);
			this.StripMenuItemExportJobInfo.Text = "登録情報の出力";
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(167, 6);
			// 
			// StripMenuImport
			// 
			this.StripMenuImport.Name = "StripMenuImport";
			this.StripMenuImport.Size = new System.Drawing.Size(170, 22);
			this.StripMenuImport.Text = "インポート";
			// 
			// StripMenuExport
			// 
			this.StripMenuExport.Name = "StripMenuExport";
			this.StripMenuExport.Size = new System.Drawing.Size(170, 22);
			this.StripMenuExport.Text = "エクスポート";
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(167, 6);
			// 
			// StripMenuItemSystem
			// 
			this.StripMenuItemSystem.Name = "StripMenuItemSystem";
			this.StripMenuItemSystem.Size = new System.Drawing.Size(170, 22);
			this.StripMenuItemSystem.Text = "システム設定";
			// 
			// ToolStripMenuItemTool
			// 
			this.ToolStripMenuItemTool.Name = "ToolStripMenuItemTool";
			this.ToolStripMenuItemTool.Size = new System.Drawing.Size(170, 22);
			this.ToolStripMenuItemTool.Text = "ツールバー";
			// 
			// StripMenuItemOption
			// 
			this.StripMenuItemOption.Name = "StripMenuItemOption";
			this.StripMenuItemOption.Size = new System.Drawing.Size(170, 22);
			this.StripMenuItemOption.Text = "オプション";
			// 
			// tsmiWriteLog
			// 
			this.tsmiWriteLog.Name = "tsmiWriteLog";
			this.tsmiWriteLog.Size = new System.Drawing.Size(170, 22);
			this.tsmiWriteLog.Text = "ログ書き込みテスト";
			// 
			// ToolStripMenuHelp
			// 
			this.ToolStripMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuCategory,
            this.StripMenuFindHint,
            this.StripMenuHelp,
            this.StripMenuKeyword,
            this.StripMenuItemHint,
            this.SeparatorHelp1,
            this.StripMenuItemETLHelp,
            this.SeparatorHelp2,
            this.StripMenuSupport,
            this.StripMenuVersion});
			this.ToolStripMenuHelp.Name = "ToolStripMenuHelp";
			this.ToolStripMenuHelp.Size = new System.Drawing.Size(48, 20);
			this.ToolStripMenuHelp.Text = "ヘルプ";
			// 
			// StripMenuCategory
			// 
			this.StripMenuCategory.Name = "StripMenuCategory";
			this.StripMenuCategory.Size = new System.Drawing.Size(160, 22);
			this.StripMenuCategory.Text = "×カテゴリから検索";
			// 
			// StripMenuFindHint
			// 
			this.StripMenuFindHint.Name = "StripMenuFindHint";
			this.StripMenuFindHint.Size = new System.Drawing.Size(160, 22);
			this.StripMenuFindHint.Text = "×検索";
			// 
			// StripMenuHelp
			// 
			this.StripMenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuContents,
            this.StripMenuWebSite});
			this.StripMenuHelp.Name = "StripMenuHelp";
			this.StripMenuHelp.Size = new System.Drawing.Size(160, 22);
			this.StripMenuHelp.Text = "ヘルプ";
			// 
			// StripMenuContents
			// 
			this.StripMenuContents.Name = "StripMenuContents";
			this.StripMenuContents.Size = new System.Drawing.Size(126, 22);
			this.StripMenuContents.Text = "目次";
			// 
			// StripMenuWebSite
			// 
			this.StripMenuWebSite.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuDataNatureHomePage,
            this.StripMenuDataNatureManualPage,
            this.StripMenuDataNatureExperiencePage,
            this.StripMenuDataNatureUserRegistrationPage});
			this.StripMenuWebSite.Name = "StripMenuWebSite";
			this.StripMenuWebSite.Size = new System.Drawing.Size(126, 22);
			this.StripMenuWebSite.Text = "Webサイト";
			// 
			// StripMenuDataNatureHomePage
			// 
			this.StripMenuDataNatureHomePage.Name = "StripMenuDataNatureHomePage";
			this.StripMenuDataNatureHomePage.Size = new System.Drawing.Size(138, 22);
			this.StripMenuDataNatureHomePage.Text = "製品情報";
			// 
			// StripMenuDataNatureManualPage
			// 
			this.StripMenuDataNatureManualPage.Name = "StripMenuDataNatureManualPage";
			this.StripMenuDataNatureManualPage.Size = new System.Drawing.Size(138, 22);
			this.StripMenuDataNatureManualPage.Text = "マニュアル";
			// 
			// StripMenuDataNatureExperiencePage
			// 
			this.StripMenuDataNatureExperiencePage.Name = "StripMenuDataNatureExperiencePage";
			this.StripMenuDataNatureExperiencePage.Size = new System.Drawing.Size(138, 22);
			this.StripMenuDataNatureExperiencePage.Text = "利用ガイド";
			// 
			// StripMenuDataNatureUserRegistrationPage
			// 
			this.StripMenuDataNatureUserRegistrationPage.Name = "StripMenuDataNatureUserRegistrationPage";
			this.StripMenuDataNatureUserRegistrationPage.Size = new System.Drawing.Size(138, 22);
			this.StripMenuDataNatureUserRegistrationPage.Text = "ユーザー登録";
			// 
			// StripMenuKeyword
			// 
			this.StripMenuKeyword.Name = "StripMenuKeyword";
			this.StripMenuKeyword.Size = new System.Drawing.Size(160, 22);
			this.StripMenuKeyword.Text = "×キーワード";
			// 
			// StripMenuItemHint
			// 
			this.StripMenuItemHint.Name = "StripMenuItemHint";
			this.StripMenuItemHint.Size = new System.Drawing.Size(160, 22);
			this.StripMenuItemHint.Text = "×操作のヒント";
			// 
			// SeparatorHelp1
			// 
			this.SeparatorHelp1.Name = "SeparatorHelp1";
			this.SeparatorHelp1.Size = new System.Drawing.Size(157, 6);
			// 
			// StripMenuItemETLHelp
			// 
			this.StripMenuItemETLHelp.Name = "StripMenuItemETLHelp";
			this.StripMenuItemETLHelp.Size = new System.Drawing.Size(160, 22);
			this.StripMenuItemETLHelp.Text = "ETL機能のヘルプ";
			// 
			// SeparatorHelp2
			// 
			this.SeparatorHelp2.Name = "SeparatorHelp2";
			this.SeparatorHelp2.Size = new System.Drawing.Size(157, 6);
			// 
			// StripMenuSupport
			// 
			this.StripMenuSupport.Name = "StripMenuSupport";
			this.StripMenuSupport.Size = new System.Drawing.Size(160, 22);
			this.StripMenuSupport.Text = "サポート情報";
			// 
			// StripMenuVersion
			// 
			this.StripMenuVersion.Name = "StripMenuVersion";
			this.StripMenuVersion.Size = new System.Drawing.Size(160, 22);
			this.StripMenuVersion.Text = "バージョン情報";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "000monitor.ico");
			this.imageList.Images.SetKeyName(1, "001standardYellow Folder Closed.ico");
			this.imageList.Images.SetKeyName(2, "002standardYellow Folder Opened.ico");
			this.imageList.Images.SetKeyName(3, "111.png");
			this.imageList.Images.SetKeyName(4, "user.ico");
			this.imageList.Images.SetKeyName(5, "146.ico");
			this.imageList.Images.SetKeyName(6, "96.ico");
			this.imageList.Images.SetKeyName(7, "006DOWNLOAD.ICO");
			this.imageList.Images.SetKeyName(8, "007E-ONE433.ICO");
			this.imageList.Images.SetKeyName(9, "008E-ONE500.ICO");
			this.imageList.Images.SetKeyName(10, "009exel.ico");
			this.imageList.Images.SetKeyName(11, "010FAVORITE.ICO");
			this.imageList.Images.SetKeyName(12, "011GARA.ICO");
			this.imageList.Images.SetKeyName(13, "012GLOBE.ICO");
			this.imageList.Images.SetKeyName(14, "013hari.ico");
			this.imageList.Images.SetKeyName(15, "014IMAC.ICO");
			this.imageList.Images.SetKeyName(16, "015INFO.ICO");
			this.imageList.Images.SetKeyName(17, "016INTERNET.ICO");
			this.imageList.Images.SetKeyName(18, "017MAIL.ICO");
			this.imageList.Images.SetKeyName(19, "018mail2.ico");
			this.imageList.Images.SetKeyName(20, "020MUSICFOLDAER.ICO");
			this.imageList.Images.SetKeyName(21, "019appwiz.cpl_I00fb_0409.ico");
			this.imageList.Images.SetKeyName(22, "Check_Black.png");
			this.imageList.Images.SetKeyName(23, "1.ico");
			this.imageList.Images.SetKeyName(24, "021NEW.ICO");
			this.imageList.Images.SetKeyName(25, "022NEZMI.ICO");
			this.imageList.Images.SetKeyName(26, "023POOLS.ICO");
			this.imageList.Images.SetKeyName(27, "024reg.ico");
			this.imageList.Images.SetKeyName(28, "025SYSTEM.ICO");
			this.imageList.Images.SetKeyName(29, "026TEXTBOX.ICO");
			this.imageList.Images.SetKeyName(30, "027TTFONT.ICO");
			this.imageList.Images.SetKeyName(31, "028video.ico");
			this.imageList.Images.SetKeyName(32, "029WINDOWSFOLDER.ICO");
			this.imageList.Images.SetKeyName(33, "030YBFOLD.ICO");
			this.imageList.Images.SetKeyName(34, "031yen.ico");
			this.imageList.Images.SetKeyName(35, "032YUBI.ICO");
			this.imageList.Images.SetKeyName(36, "033Yubi2.ico");
			this.imageList.Images.SetKeyName(37, "034ｱﾌﾟﾘｹｰｼｮﾝ.ICO");
			this.imageList.Images.SetKeyName(38, "035ｸﾞﾗﾌｨｯｸ.ICO");
			this.imageList.Images.SetKeyName(39, "036ｺﾝﾄﾛｰﾙﾊﾟﾈﾙ.ICO");
			this.imageList.Images.SetKeyName(40, "037ｺﾝﾄﾛｰﾙﾊﾟﾈﾙ2.ICO");
			this.imageList.Images.SetKeyName(41, "038ｻﾝｸﾞﾗｽ.ICO");
			this.imageList.Images.SetKeyName(42, "039ﾀﾞｲｱﾘｰ.ICO");
			this.imageList.Images.SetKeyName(43, "040ﾁｪｯｸ.ICO");
			this.imageList.Images.SetKeyName(44, "041ﾁｬｯｸ.ICO");
			this.imageList.Images.SetKeyName(45, "042フォント.ICO");
			this.imageList.Images.SetKeyName(46, "043一太郎.ico");
			this.imageList.Images.SetKeyName(47, "044音楽.ICO");
			this.imageList.Images.SetKeyName(48, "045花.ICO");
			this.imageList.Images.SetKeyName(49, "046魚.ICO");
			this.imageList.Images.SetKeyName(50, "047金庫.ICO");
			this.imageList.Images.SetKeyName(51, "048鍵.ICO");
			this.imageList.Images.SetKeyName(52, "049焼却炉.ICO");
			this.imageList.Images.SetKeyName(53, "050焼却炉2.ICO");
			// 
			// ContextMenuFolder
			// 
			this.ContextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FolderMenuItemCreateJob,
            this.FolderMenuItemCreateFolder,
            this.toolStripSeparator4,
            this.FolderMenuItemImport,
            this.FolderMenuItemExport,
            this.toolStripSeparator3,
            this.FolderMenuItemCut,
            this.FolderMenuItemCopy,
            this.FolderMenuItemPaste,
            this.toolStripSeparator2,
            this.FolderMenuItemEditName,
            this.FolderMenuItemDelete});
			this.ContextMenuFolder.Name = "contextMenuGroup";
			this.ContextMenuFolder.Size = new System.Drawing.Size(151, 220);
			// 
			// FolderMenuItemCreateJob
			// 
			this.FolderMenuItemCreateJob.Name = "FolderMenuItemCreateJob";
			this.FolderMenuItemCreateJob.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemCreateJob.Text = "新しいジョブ";
			// 
			// FolderMenuItemCreateFolder
			// 
			this.FolderMenuItemCreateFolder.Name = "FolderMenuItemCreateFolder";
			this.FolderMenuItemCreateFolder.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemCreateFolder.Text = "新しいフォルダー";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(147, 6);
			// 
			// FolderMenuItemImport
			// 
			this.FolderMenuItemImport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k47_16px;
			this.FolderMenuItemImport.Name = "FolderMenuItemImport";
			this.FolderMenuItemImport.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemImport.Text = "インポート";
			// 
			// FolderMenuItemExport
			// 
			this.FolderMenuItemExport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.FolderMenuItemExport.Name = "FolderMenuItemExport";
			this.FolderMenuItemExport.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemExport.Text = "エクスポート";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(147, 6);
			// 
			// FolderMenuItemCut
			// 
			this.FolderMenuItemCut.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k27_16px;
			this.FolderMenuItemCut.Name = "FolderMenuItemCut";
			this.FolderMenuItemCut.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemCut.Text = "切り取り";
			// 
			// FolderMenuItemCopy
			// 
			this.FolderMenuItemCopy.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k28_16px;
			this.FolderMenuItemCopy.Name = "FolderMenuItemCopy";
			this.FolderMenuItemCopy.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemCopy.Text = "コピー";
			// 
			// FolderMenuItemPaste
			// 
			this.FolderMenuItemPaste.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k29_16px;
			this.FolderMenuItemPaste.Name = "FolderMenuItemPaste";
			this.FolderMenuItemPaste.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemPaste.Text = "貼り付け";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
			// 
			// FolderMenuItemEditName
			// 
			this.FolderMenuItemEditName.Name = "FolderMenuItemEditName";
			this.FolderMenuItemEditName.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemEditName.Text = "名前の変更";
			// 
			// FolderMenuItemDelete
			// 
			this.FolderMenuItemDelete.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k30_16px;
			this.FolderMenuItemDelete.Name = "FolderMenuItemDelete";
			this.FolderMenuItemDelete.Size = new System.Drawing.Size(150, 22);
			this.FolderMenuItemDelete.Text = "削除";
			// 
			// ContextMenuJobSetting
			// 
			this.ContextMenuJobSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RootMenuItemNewJob,
            this.RootMenuItemNewFolder,
            this.toolStripSeparator1,
            this.RootMenuItemImport,
            this.RootMenuItemExport,
            this.toolStripSeparator7,
            this.RootMenuItemPaste});
			this.ContextMenuJobSetting.Name = "contextMenuRoot";
			this.ContextMenuJobSetting.Size = new System.Drawing.Size(151, 126);
			// 
			// RootMenuItemNewJob
			// 
			this.RootMenuItemNewJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k09_16px;
			this.RootMenuItemNewJob.Name = "RootMenuItemNewJob";
			this.RootMenuItemNewJob.Size = new System.Drawing.Size(150, 22);
			this.RootMenuItemNewJob.Text = "新しいジョブ";
			// 
			// RootMenuItemNewFolder
			// 
			this.RootMenuItemNewFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k23_16px;
			this.RootMenuItemNewFolder.Name = "RootMenuItemNewFolder";
			this.RootMenuItemNewFolder.Size = new System.Drawing.Size(150, 22);
			this.RootMenuItemNewFolder.Text = "新しいフォルダー";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
			// 
			// RootMenuItemImport
			// 
			this.RootMenuItemImport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k47_16px;
			this.RootMenuItemImport.Name = "RootMenuItemImport";
			this.RootMenuItemImport.Size = new System.Drawing.Size(150, 22);
			this.RootMenuItemImport.Text = "インポート";
			// 
			// RootMenuItemExport
			// 
			this.RootMenuItemExport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.RootMenuItemExport.Name = "RootMenuItemExport";
			this.RootMenuItemExport.Size = new System.Drawing.Size(150, 22);
			this.RootMenuItemExport.Text = "エクスポート";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(147, 6);
			// 
			// RootMenuItemPaste
			// 
			this.RootMenuItemPaste.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k29_16px;
			this.RootMenuItemPaste.Name = "RootMenuItemPaste";
			this.RootMenuItemPaste.Size = new System.Drawing.Size(150, 22);
			this.RootMenuItemPaste.Text = "貼り付け";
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
			this.splitContainerMain.Panel1.Controls.Add(this.panelTreeView);
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.panelListView);
			this.splitContainerMain.Size = new System.Drawing.Size(850, 271);
			this.splitContainerMain.SplitterDistance = 250;
			this.splitContainerMain.TabIndex = 7;
			// 
			// panelTreeView
			// 
			this.panelTreeView.AutoSize = true;
			this.panelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTreeView.Controls.Add(this.treeView1);
			this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTreeView.Location = new System.Drawing.Point(0, 0);
			this.panelTreeView.Name = "panelTreeView";
			this.panelTreeView.Size = new System.Drawing.Size(250, 271);
			this.panelTreeView.TabIndex = 15;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.ShowRootLines = false;
			this.treeView1.Size = new System.Drawing.Size(246, 267);
			this.treeView1.TabIndex = 15;
			// 
			// panelListView
			// 
			this.panelListView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelListView.Controls.Add(this.splitContainerRightPane);
			this.panelListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelListView.Location = new System.Drawing.Point(0, 0);
			this.panelListView.Name = "panelListView";
			this.panelListView.Size = new System.Drawing.Size(596, 271);
			this.panelListView.TabIndex = 0;
			// 
			// splitContainerRightPane
			// 
			this.splitContainerRightPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerRightPane.Location = new System.Drawing.Point(0, 0);
			this.splitContainerRightPane.Name = "splitContainerRightPane";
			this.splitContainerRightPane.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerRightPane.Panel1
			// 
			this.splitContainerRightPane.Panel1.Controls.Add(this.panel2);
			// 
			// splitContainerRightPane.Panel2
			// 
			this.splitContainerRightPane.Panel2.Controls.Add(this.listViewJobs);
			this.splitContainerRightPane.Size = new System.Drawing.Size(592, 267);
			this.splitContainerRightPane.SplitterDistance = 128;
			this.splitContainerRightPane.TabIndex = 15;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listViewNodes);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(592, 128);
			this.panel2.TabIndex = 1;
			// 
			// listViewNodes
			// 
			this.listViewNodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewNodes.Location = new System.Drawing.Point(0, 0);
			this.listViewNodes.Name = "listViewNodes";
			this.listViewNodes.Size = new System.Drawing.Size(592, 128);
			this.listViewNodes.SmallImageList = this.imageList;
			this.listViewNodes.TabIndex = 0;
			this.listViewNodes.UseCompatibleStateImageBehavior = false;
			this.listViewNodes.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewNodes_ItemSelectionChanged);
			// 
			// listViewJobs
			// 
			this.listViewJobs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewJobs.FullRowSelect = true;
			this.listViewJobs.GridLines = true;
			this.listViewJobs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewJobs.LabelWrap = false;
			this.listViewJobs.Location = new System.Drawing.Point(0, 0);
			this.listViewJobs.MultiSelect = false;
			this.listViewJobs.Name = "listViewJobs";
			this.listViewJobs.ShowItemToolTips = true;
			this.listViewJobs.Size = new System.Drawing.Size(592, 135);
			this.listViewJobs.TabIndex = 14;
			this.listViewJobs.UseCompatibleStateImageBehavior = false;
			this.listViewJobs.View = System.Windows.Forms.View.Tile;
			// 
			// ContextMenuScheduling
			// 
			this.ContextMenuScheduling.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SchedulingMenuItemNewJob,
            this.SchedulingMenuItemNewFolder,
            this.toolStripSeparator8,
            this.SchedulingMenuItemImport,
            this.SchedulingMenuItemExport,
            this.toolStripSeparator9,
            this.SchedulingMenuItemPaste});
			this.ContextMenuScheduling.Name = "contextMenuRoot";
			this.ContextMenuScheduling.Size = new System.Drawing.Size(162, 126);
			// 
			// SchedulingMenuItemNewJob
			// 
			this.SchedulingMenuItemNewJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k24_16px;
			this.SchedulingMenuItemNewJob.Name = "SchedulingMenuItemNewJob";
			this.SchedulingMenuItemNewJob.Size = new System.Drawing.Size(161, 22);
			this.SchedulingMenuItemNewJob.Text = "新しいスケジュール";
			// 
			// SchedulingMenuItemNewFolder
			// 
			this.SchedulingMenuItemNewFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k25_16px;
			this.SchedulingMenuItemNewFolder.Name = "SchedulingMenuItemNewFolder";
			this.SchedulingMenuItemNewFolder.Size = new System.Drawing.Size(161, 22);
			this.SchedulingMenuItemNewFolder.Text = "新しいフォルダー";
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(158, 6);
			// 
			// SchedulingMenuItemImport
			// 
			this.SchedulingMenuItemImport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k47_16px;
			this.SchedulingMenuItemImport.Name = "SchedulingMenuItemImport";
			this.SchedulingMenuItemImport.Size = new System.Drawing.Size(161, 22);
			this.SchedulingMenuItemImport.Text = "インポート";
			// 
			// SchedulingMenuItemExport
			// 
			this.SchedulingMenuItemExport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.SchedulingMenuItemExport.Name = "SchedulingMenuItemExport";
			this.SchedulingMenuItemExport.Size = new System.Drawing.Size(161, 22);
			this.SchedulingMenuItemExport.Text = "エクスポート";
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(158, 6);
			// 
			// SchedulingMenuItemPaste
			// 
			this.SchedulingMenuItemPaste.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k29_16px;
			this.SchedulingMenuItemPaste.Name = "SchedulingMenuItemPaste";
			this.SchedulingMenuItemPaste.Size = new System.Drawing.Size(161, 22);
			this.SchedulingMenuItemPaste.Text = "貼り付け";
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.BottomToolStripPanel
			// 
			this.toolStripContainer.BottomToolStripPanel.Enabled = false;
			this.toolStripContainer.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.panelMain);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(850, 271);
			this.toolStripContainer.LeftToolStripPanelVisible = false;
			this.toolStripContainer.Location = new System.Drawing.Point(12, 40);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.RightToolStripPanelVisible = false;
			this.toolStripContainer.Size = new System.Drawing.Size(850, 496);
			this.toolStripContainer.TabIndex = 16;
			// 
			// toolStripContainer.TopToolStripPanel
			// 
			this.toolStripContainer.TopToolStripPanel.ContextMenuStrip = this.ContextMenuFuncButton;
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripSecurity);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripJob);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripFile);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripScheduling);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripExecute);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripEdit);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripDisplay);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripHelp);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripTool);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripFind);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.splitContainerMain);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(850, 271);
			this.panelMain.TabIndex = 0;
			// 
			// ContextMenuFuncButton
			// 
			this.ContextMenuFuncButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FuncButtonMenuItemFile,
            this.FuncButtonMenuItemSecurity,
            this.FuncButtonMenuItemJob,
            this.FuncButtonMenuItemScheduling,
            this.FuncButtonMenuItemExecute,
            this.FuncButtonMenuItemEdit,
            this.FuncButtonMenuItemDisplay,
            this.FuncButtonMenuItemTool,
            this.FuncButtonMenuItemHelp,
            this.toolStripSeparator28,
            this.FuncButtonMenuItemShowBtnName,
            this.FuncButtonMenuItemFixedToolBar,
            this.toolStripMenuItem2,
            this.FuncButtonMenuItemSetDefaultToolBarInfo});
			this.ContextMenuFuncButton.Name = "ContextMenuFuncButton";
			this.ContextMenuFuncButton.ShowCheckMargin = true;
			this.ContextMenuFuncButton.ShowImageMargin = false;
			this.ContextMenuFuncButton.Size = new System.Drawing.Size(224, 280);
			// 
			// FuncButtonMenuItemFile
			// 
			this.FuncButtonMenuItemFile.CheckOnClick = true;
			this.FuncButtonMenuItemFile.Name = "FuncButtonMenuItemFile";
			this.FuncButtonMenuItemFile.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemFile.Text = "ファイル";
			// 
			// FuncButtonMenuItemSecurity
			// 
			this.FuncButtonMenuItemSecurity.CheckOnClick = true;
			this.FuncButtonMenuItemSecurity.Name = "FuncButtonMenuItemSecurity";
			this.FuncButtonMenuItemSecurity.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemSecurity.Text = "セキュリティ設定";
			// 
			// FuncButtonMenuItemJob
			// 
			this.FuncButtonMenuItemJob.Checked = true;
			this.FuncButtonMenuItemJob.CheckOnClick = true;
			this.FuncButtonMenuItemJob.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemJob.Name = "FuncButtonMenuItemJob";
			this.FuncButtonMenuItemJob.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemJob.Text = "ジョブ設定";
			// 
			// FuncButtonMenuItemScheduling
			// 
			this.FuncButtonMenuItemScheduling.Checked = true;
			this.FuncButtonMenuItemScheduling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemScheduling.Name = "FuncButtonMenuItemScheduling";
			this.FuncButtonMenuItemScheduling.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemScheduling.Text = "スケジュール運用設定";
			// 
			// FuncButtonMenuItemExecute
			// 
			this.FuncButtonMenuItemExecute.Checked = true;
			this.FuncButtonMenuItemExecute.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemExecute.Name = "FuncButtonMenuItemExecute";
			this.FuncButtonMenuItemExecute.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemExecute.Text = "実行";
			// 
			// FuncButtonMenuItemEdit
			// 
			this.FuncButtonMenuItemEdit.Checked = true;
			this.FuncButtonMenuItemEdit.CheckOnClick = true;
			this.FuncButtonMenuItemEdit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemEdit.Name = "FuncButtonMenuItemEdit";
			this.FuncButtonMenuItemEdit.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemEdit.Text = "編集";
			// 
			// FuncButtonMenuItemDisplay
			// 
			this.FuncButtonMenuItemDisplay.Checked = true;
			this.FuncButtonMenuItemDisplay.CheckOnClick = true;
			this.FuncButtonMenuItemDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemDisplay.Name = "FuncButtonMenuItemDisplay";
			this.FuncButtonMenuItemDisplay.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemDisplay.Text = "表示";
			// 
			// FuncButtonMenuItemTool
			// 
			this.FuncButtonMenuItemTool.CheckOnClick = true;
			this.FuncButtonMenuItemTool.Name = "FuncButtonMenuItemTool";
			this.FuncButtonMenuItemTool.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemTool.Text = "ツール";
			// 
			// FuncButtonMenuItemHelp
			// 
			this.FuncButtonMenuItemHelp.CheckOnClick = true;
			this.FuncButtonMenuItemHelp.Name = "FuncButtonMenuItemHelp";
			this.FuncButtonMenuItemHelp.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemHelp.Text = "ヘルプ";
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(220, 6);
			// 
			// FuncButtonMenuItemShowBtnName
			// 
			this.FuncButtonMenuItemShowBtnName.Name = "FuncButtonMenuItemShowBtnName";
			this.FuncButtonMenuItemShowBtnName.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemShowBtnName.Text = "ツールバーにボタン名を表示する";
			// 
			// FuncButtonMenuItemFixedToolBar
			// 
			this.FuncButtonMenuItemFixedToolBar.Checked = true;
			this.FuncButtonMenuItemFixedToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.FuncButtonMenuItemFixedToolBar.Name = "FuncButtonMenuItemFixedToolBar";
			this.FuncButtonMenuItemFixedToolBar.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemFixedToolBar.Text = "ツールバーを固定する";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 6);
			// 
			// FuncButtonMenuItemSetDefaultToolBarInfo
			// 
			this.FuncButtonMenuItemSetDefaultToolBarInfo.Name = "FuncButtonMenuItemSetDefaultToolBarInfo";
			this.FuncButtonMenuItemSetDefaultToolBarInfo.Size = new System.Drawing.Size(223, 22);
			this.FuncButtonMenuItemSetDefaultToolBarInfo.Text = "初期設定に戻す";
			// 
			// toolStripSecurity
			// 
			this.toolStripSecurity.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripSecurity.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripSecurity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCreateUser,
            this.tsbtnCreateGroup,
            this.tsbtnCreateFuncButton,
            this.tsbtnCreateFilter,
            this.tsbtnCreateAutoFilter});
			this.toolStripSecurity.Location = new System.Drawing.Point(32, 0);
			this.toolStripSecurity.Name = "toolStripSecurity";
			this.toolStripSecurity.Size = new System.Drawing.Size(118, 25);
			this.toolStripSecurity.TabIndex = 6;
			// 
			// tsbtnCreateUser
			// 
			this.tsbtnCreateUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateUser.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k06_16px;
			this.tsbtnCreateUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateUser.Name = "tsbtnCreateUser";
			this.tsbtnCreateUser.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateUser.Text = "新しいユーザー";
			// 
			// tsbtnCreateGroup
			// 
			this.tsbtnCreateGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateGroup.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k07_16px;
			this.tsbtnCreateGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateGroup.Name = "tsbtnCreateGroup";
			this.tsbtnCreateGroup.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateGroup.Text = "新しいグループ";
			// 
			// tsbtnCreateFuncButton
			// 
			this.tsbtnCreateFuncButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateFuncButton.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k08_16px;
			this.tsbtnCreateFuncButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateFuncButton.Name = "tsbtnCreateFuncButton";
			this.tsbtnCreateFuncButton.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateFuncButton.Text = "新しい機能ボタン設定";
			// 
			// tsbtnCreateFilter
			// 
			this.tsbtnCreateFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateFilter.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K94_16px;
			this.tsbtnCreateFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateFilter.Name = "tsbtnCreateFilter";
			this.tsbtnCreateFilter.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateFilter.Text = "toolStripButton1";
			// 
			// tsbtnCreateAutoFilter
			// 
			this.tsbtnCreateAutoFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateAutoFilter.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K106_16px;
			this.tsbtnCreateAutoFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateAutoFilter.Name = "tsbtnCreateAutoFilter";
			this.tsbtnCreateAutoFilter.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateAutoFilter.Text = "toolStripButton1";
			// 
			// toolStripJob
			// 
			this.toolStripJob.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripJob.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripJob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbtnCreateFile,
            this.tsddbtnExportData,
            this.tsbtnCreateFolder});
			this.toolStripJob.Location = new System.Drawing.Point(3, 25);
			this.toolStripJob.Name = "toolStripJob";
			this.toolStripJob.Size = new System.Drawing.Size(84, 25);
			this.toolStripJob.TabIndex = 7;
			// 
			// tsddbtnCreateFile
			// 
			this.tsddbtnCreateFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbtnCreateFile.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k09_16px;
			this.tsddbtnCreateFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbtnCreateFile.Name = "tsddbtnCreateFile";
			this.tsddbtnCreateFile.Size = new System.Drawing.Size(29, 22);
			this.tsddbtnCreateFile.Text = "ファイル操作系作成";
			this.tsddbtnCreateFile.DropDownOpened += new System.EventHandler(this.tsddbtnCreateFile_DropDownOpened);
			// 
			// tsddbtnExportData
			// 
			this.tsddbtnExportData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbtnExportData.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k16_16px;
			this.tsddbtnExportData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbtnExportData.Name = "tsddbtnExportData";
			this.tsddbtnExportData.Size = new System.Drawing.Size(29, 22);
			this.tsddbtnExportData.Text = "データ出力作成";
			this.tsddbtnExportData.DropDownOpened += new System.EventHandler(this.tsddbtnExportData_DropDownOpened);
			// 
			// tsbtnCreateFolder
			// 
			this.tsbtnCreateFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k23_16px;
			this.tsbtnCreateFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateFolder.Name = "tsbtnCreateFolder";
			this.tsbtnCreateFolder.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateFolder.Text = "フォルダーの作成";
			// 
			// toolStripFile
			// 
			this.toolStripFile.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnLoad,
            this.tsbtnSave,
            this.tsbtnSaveAs,
            this.tsbtnRestore,
            this.tsbtnExit});
			this.toolStripFile.Location = new System.Drawing.Point(87, 25);
			this.toolStripFile.Name = "toolStripFile";
			this.toolStripFile.Size = new System.Drawing.Size(118, 25);
			this.toolStripFile.TabIndex = 5;
			// 
			// tsbtnLoad
			// 
			this.tsbtnLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnLoad.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k01_16px;
			this.tsbtnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnLoad.Name = "tsbtnLoad";
			this.tsbtnLoad.Size = new System.Drawing.Size(23, 22);
			this.tsbtnLoad.Text = "開く";
			this.tsbtnLoad.ToolTipText = "開く";
			// 
			// tsbtnSave
			// 
			this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnSave.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k00_16px;
			this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSave.Name = "tsbtnSave";
			this.tsbtnSave.Size = new System.Drawing.Size(23, 22);
			this.tsbtnSave.Text = "上書き保存";
			this.tsbtnSave.ToolTipText = "上書き保存";
			// 
			// tsbtnSaveAs
			// 
			this.tsbtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnSaveAs.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k03_16px;
			this.tsbtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSaveAs.Name = "tsbtnSaveAs";
			this.tsbtnSaveAs.Size = new System.Drawing.Size(23, 22);
			this.tsbtnSaveAs.Text = "バックアップ";
			this.tsbtnSaveAs.ToolTipText = "バックアップ";
			// 
			// tsbtnRestore
			// 
			this.tsbtnRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnRestore.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k04_16px;
			this.tsbtnRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnRestore.Name = "tsbtnRestore";
			this.tsbtnRestore.Size = new System.Drawing.Size(23, 22);
			this.tsbtnRestore.Text = "バックアップの復旧";
			this.tsbtnRestore.ToolTipText = "バックアップの復旧";
			// 
			// tsbtnExit
			// 
			this.tsbtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExit.Image")));
			this.tsbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnExit.Name = "tsbtnExit";
			this.tsbtnExit.Size = new System.Drawing.Size(23, 22);
			this.tsbtnExit.Text = "終了";
			this.tsbtnExit.ToolTipText = "終了";
			// 
			// toolStripScheduling
			// 
			this.toolStripScheduling.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripScheduling.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripScheduling.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCreateSchedule,
            this.tsbtnCreateFolderScheduling});
			this.toolStripScheduling.Location = new System.Drawing.Point(101, 50);
			this.toolStripScheduling.Name = "toolStripScheduling";
			this.toolStripScheduling.Size = new System.Drawing.Size(49, 25);
			this.toolStripScheduling.TabIndex = 12;
			// 
			// tsbtnCreateSchedule
			// 
			this.tsbtnCreateSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateSchedule.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k24_16px;
			this.tsbtnCreateSchedule.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateSchedule.Name = "tsbtnCreateSchedule";
			this.tsbtnCreateSchedule.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateSchedule.Text = "新規作成";
			// 
			// tsbtnCreateFolderScheduling
			// 
			this.tsbtnCreateFolderScheduling.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCreateFolderScheduling.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k25_16px;
			this.tsbtnCreateFolderScheduling.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCreateFolderScheduling.Name = "tsbtnCreateFolderScheduling";
			this.tsbtnCreateFolderScheduling.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCreateFolderScheduling.Text = "フォルダーの作成";
			// 
			// toolStripExecute
			// 
			this.toolStripExecute.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripExecute.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripExecute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRun});
			this.toolStripExecute.Location = new System.Drawing.Point(124, 75);
			this.toolStripExecute.Name = "toolStripExecute";
			this.toolStripExecute.Size = new System.Drawing.Size(26, 25);
			this.toolStripExecute.TabIndex = 13;
			// 
			// tsbtnRun
			// 
			this.tsbtnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnRun.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k26_16px;
			this.tsbtnRun.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnRun.Name = "tsbtnRun";
			this.tsbtnRun.Size = new System.Drawing.Size(23, 22);
			this.tsbtnRun.Text = "実行";
			// 
			// toolStripEdit
			// 
			this.toolStripEdit.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCut,
            this.tsbtnCopy,
            this.tsbtnPaste,
            this.tsbtnDelete,
            this.tsbtnEditName,
            this.tsbtnFind,
            this.tsbtnProperty});
			this.toolStripEdit.Location = new System.Drawing.Point(3, 100);
			this.toolStripEdit.Name = "toolStripEdit";
			this.toolStripEdit.Size = new System.Drawing.Size(164, 25);
			this.toolStripEdit.TabIndex = 8;
			// 
			// tsbtnCut
			// 
			this.tsbtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCut.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k27_16px;
			this.tsbtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCut.Name = "tsbtnCut";
			this.tsbtnCut.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCut.Text = "切り取り";
			// 
			// tsbtnCopy
			// 
			this.tsbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCopy.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k28_16px;
			this.tsbtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCopy.Name = "tsbtnCopy";
			this.tsbtnCopy.Size = new System.Drawing.Size(23, 22);
			this.tsbtnCopy.Text = "コピー";
			// 
			// tsbtnPaste
			// 
			this.tsbtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnPaste.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k29_16px;
			this.tsbtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnPaste.Name = "tsbtnPaste";
			this.tsbtnPaste.Size = new System.Drawing.Size(23, 22);
			this.tsbtnPaste.Text = "貼り付け";
			// 
			// tsbtnDelete
			// 
			this.tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnDelete.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k30_16px;
			this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnDelete.Name = "tsbtnDelete";
			this.tsbtnDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbtnDelete.Text = "削除";
			// 
			// tsbtnEditName
			// 
			this.tsbtnEditName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnEditName.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEditName.Image")));
			this.tsbtnEditName.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnEditName.Name = "tsbtnEditName";
			this.tsbtnEditName.Size = new System.Drawing.Size(23, 22);
			this.tsbtnEditName.Text = "名前の変更";
			// 
			// tsbtnFind
			// 
			this.tsbtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnFind.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k32_16px;
			this.tsbtnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnFind.Name = "tsbtnFind";
			this.tsbtnFind.Size = new System.Drawing.Size(23, 22);
			this.tsbtnFind.Text = "検索";
			// 
			// tsbtnProperty
			// 
			this.tsbtnProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnProperty.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k33_16px;
			this.tsbtnProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnProperty.Name = "tsbtnProperty";
			this.tsbtnProperty.Size = new System.Drawing.Size(23, 22);
			this.tsbtnProperty.Text = "プロパティ";
			// 
			// toolStripDisplay
			// 
			this.toolStripDisplay.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripDisplay.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnReflesh});
			this.toolStripDisplay.Location = new System.Drawing.Point(124, 125);
			this.toolStripDisplay.Name = "toolStripDisplay";
			this.toolStripDisplay.Size = new System.Drawing.Size(26, 25);
			this.toolStripDisplay.TabIndex = 9;
			// 
			// tsbtnReflesh
			// 
			this.tsbtnReflesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnReflesh.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k34_16px;
			this.tsbtnReflesh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnReflesh.Name = "tsbtnReflesh";
			this.tsbtnReflesh.Size = new System.Drawing.Size(23, 22);
			this.tsbtnReflesh.Text = "最新の情報に更新";
			// 
			// toolStripHelp
			// 
			this.toolStripHelp.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbtnHelp});
			this.toolStripHelp.Location = new System.Drawing.Point(118, 150);
			this.toolStripHelp.Name = "toolStripHelp";
			this.toolStripHelp.Size = new System.Drawing.Size(32, 25);
			this.toolStripHelp.TabIndex = 11;
			// 
			// tsddbtnHelp
			// 
			this.tsddbtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbtnHelp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k54_16px;
			this.tsddbtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbtnHelp.Name = "tsddbtnHelp";
			this.tsddbtnHelp.Size = new System.Drawing.Size(29, 22);
			this.tsddbtnHelp.Text = "ヘルプ";
			// 
			// toolStripTool
			// 
			this.toolStripTool.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripTool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnODBC,
            this.tsbtnDataSource,
            this.tsddbtnETLMngr,
            this.tsbtnLogViewer,
            this.tsbtnConnectUsersDialog,
            this.tsbtnExportJobInfo,
            this.tsbtnImport,
            this.tsbtnExport,
            this.tsbtnSystem,
            this.tsbtnOption,
            this.tsbtnConvert});
			this.toolStripTool.Location = new System.Drawing.Point(3, 175);
			this.toolStripTool.Name = "toolStripTool";
			this.toolStripTool.Size = new System.Drawing.Size(262, 25);
			this.toolStripTool.TabIndex = 10;
			// 
			// tsbtnODBC
			// 
			this.tsbtnODBC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnODBC.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k35_16px;
			this.tsbtnODBC.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnODBC.Name = "tsbtnODBC";
			this.tsbtnODBC.Size = new System.Drawing.Size(23, 22);
			this.tsbtnODBC.Text = "ODBC";
			// 
			// tsbtnDataSource
			// 
			this.tsbtnDataSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnDataSource.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k36_16px;
			this.tsbtnDataSource.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnDataSource.Name = "tsbtnDataSource";
			this.tsbtnDataSource.Size = new System.Drawing.Size(23, 22);
			this.tsbtnDataSource.Text = "データソース";
			// 
			// tsddbtnETLMngr
			// 
			this.tsddbtnETLMngr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbtnETLMngr.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k37_16px;
			this.tsddbtnETLMngr.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbtnETLMngr.Name = "tsddbtnETLMngr";
			this.tsddbtnETLMngr.Size = new System.Drawing.Size(29, 22);
			this.tsddbtnETLMngr.Text = "ETLの管理";
			// 
			// tsbtnLogViewer
			// 
			this.tsbtnLogViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnLogViewer.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k45_16px;
			this.tsbtnLogViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnLogViewer.Name = "tsbtnLogViewer";
			this.tsbtnLogViewer.Size = new System.Drawing.Size(23, 22);
			this.tsbtnLogViewer.Text = "ログビューア";
			// 
			// tsbtnConnectUsersDialog
			// 
			this.tsbtnConnectUsersDialog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnConnectUsersDialog.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnConnectUsersDialog.Image")));
			this.tsbtnConnectUsersDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnConnectUsersDialog.Name = "tsbtnConnectUsersDialog";
			this.tsbtnConnectUsersDialog.Size = new System.Drawing.Size(23, 22);
			this.tsbtnConnectUsersDialog.Text = "接続状況の確認";
			// 
			// tsbtnExportJobInfo
			// 
			this.tsbtnExportJobInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnExportJobInfo.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k46_16px;
			this.tsbtnExportJobInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnExportJobInfo.Name = "tsbtnExportJobInfo";
			this.tsbtnExportJobInfo.Size = new System.Drawing.Size(23, 22);
			this.tsbtnExportJobInfo.Text = "登録情報の出力";
			// 
			// tsbtnImport
			// 
			this.tsbtnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnImport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k47_16px;
			this.tsbtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnImport.Name = "tsbtnImport";
			this.tsbtnImport.Size = new System.Drawing.Size(23, 22);
			this.tsbtnImport.Text = "インポート";
			// 
			// tsbtnExport
			// 
			this.tsbtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnExport.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.tsbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnExport.Name = "tsbtnExport";
			this.tsbtnExport.Size = new System.Drawing.Size(23, 22);
			this.tsbtnExport.Text = "エクスポート";
			// 
			// tsbtnSystem
			// 
			this.tsbtnSystem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnSystem.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k50_16px;
			this.tsbtnSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSystem.Name = "tsbtnSystem";
			this.tsbtnSystem.Size = new System.Drawing.Size(23, 22);
			this.tsbtnSystem.Text = "環境設定";
			// 
			// tsbtnOption
			// 
			this.tsbtnOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnOption.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k51_16px;
			this.tsbtnOption.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnOption.Name = "tsbtnOption";
			this.tsbtnOption.Size = new System.Drawing.Size(23, 22);
			this.tsbtnOption.Text = "オプション";
			// 
			// tsbtnConvert
			// 
			this.tsbtnConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnConvert.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnConvert.Image")));
			this.tsbtnConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnConvert.Name = "tsbtnConvert";
			this.tsbtnConvert.Size = new System.Drawing.Size(23, 22);
			this.tsbtnConvert.Text = "toolStripButton1";
			// 
			// toolStripFind
			// 
			this.toolStripFind.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripFind.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelFind,
            this.toolStripTextKeyword,
            this.toolStripBtnFindBefore,
            this.toolStripBtnFindNext,
            this.toolStripBtnFindOption});
			this.toolStripFind.Location = new System.Drawing.Point(3, 200);
			this.toolStripFind.Name = "toolStripFind";
			this.toolStripFind.Size = new System.Drawing.Size(276, 25);
			this.toolStripFind.TabIndex = 14;
			// 
			// toolStripLabelFind
			// 
			this.toolStripLabelFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripLabelFind.Name = "toolStripLabelFind";
			this.toolStripLabelFind.Size = new System.Drawing.Size(43, 22);
			this.toolStripLabelFind.Text = "検索：";
			// 
			// toolStripTextKeyword
			// 
			this.toolStripTextKeyword.Name = "toolStripTextKeyword";
			this.toolStripTextKeyword.Size = new System.Drawing.Size(150, 25);
			this.toolStripTextKeyword.Enter += new System.EventHandler(this.toolStripTextKeyword_Enter);
			this.toolStripTextKeyword.Leave += new System.EventHandler(this.toolStripTextKeyword_Leave);
			this.toolStripTextKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextKeyword_KeyPress);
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
			// ContextMenuUserSetting
			// 
			this.ContextMenuUserSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewUser,
            this.toolStripSeparator30,
            this.MenuItemUserMaintenance});
			this.ContextMenuUserSetting.Name = "contextMenuRoot";
			this.ContextMenuUserSetting.Size = new System.Drawing.Size(153, 54);
			// 
			// MenuItemNewUser
			// 
			this.MenuItemNewUser.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k06_16px;
			this.MenuItemNewUser.Name = "MenuItemNewUser";
			this.MenuItemNewUser.Size = new System.Drawing.Size(152, 22);
			this.MenuItemNewUser.Text = "新しいユーザー";
			// 
			// toolStripSeparator30
			// 
			this.toolStripSeparator30.Name = "toolStripSeparator30";
			this.toolStripSeparator30.Size = new System.Drawing.Size(149, 6);
			// 
			// MenuItemUserMaintenance
			// 
			this.MenuItemUserMaintenance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportUser,
            this.MenuItemExportUser});
			this.MenuItemUserMaintenance.Name = "MenuItemUserMaintenance";
			this.MenuItemUserMaintenance.Size = new System.Drawing.Size(152, 22);
			this.MenuItemUserMaintenance.Text = "一括メンテナンス";
			// 
			// MenuItemImportUser
			// 
			this.MenuItemImportUser.Name = "MenuItemImportUser";
			this.MenuItemImportUser.Size = new System.Drawing.Size(202, 22);
			this.MenuItemImportUser.Text = "ユーザー情報のインポート";
			// 
			// MenuItemExportUser
			// 
			this.MenuItemExportUser.Name = "MenuItemExportUser";
			this.MenuItemExportUser.Size = new System.Drawing.Size(202, 22);
			this.MenuItemExportUser.Text = "ユーザー情報のエクスポート";
			// 
			// ContextMenuGroupSetting
			// 
			this.ContextMenuGroupSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewGroup,
            this.toolStripSeparator31,
            this.MenuItemGroupMaintenance});
			this.ContextMenuGroupSetting.Name = "contextMenuRoot";
			this.ContextMenuGroupSetting.Size = new System.Drawing.Size(153, 54);
			// 
			// MenuItemNewGroup
			// 
			this.MenuItemNewGroup.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k07_16px;
			this.MenuItemNewGroup.Name = "MenuItemNewGroup";
			this.MenuItemNewGroup.Size = new System.Drawing.Size(152, 22);
			this.MenuItemNewGroup.Text = "新しいグループ";
			// 
			// toolStripSeparator31
			// 
			this.toolStripSeparator31.Name = "toolStripSeparator31";
			this.toolStripSeparator31.Size = new System.Drawing.Size(149, 6);
			// 
			// MenuItemGroupMaintenance
			// 
			this.MenuItemGroupMaintenance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportGroup,
            this.MenuItemExportGroup,
            this.toolStripSeparator32,
            this.MenuItemImportGroupMember,
            this.MenuItemExportGroupMember});
			this.MenuItemGroupMaintenance.Name = "MenuItemGroupMaintenance";
			this.MenuItemGroupMaintenance.Size = new System.Drawing.Size(152, 22);
			this.MenuItemGroupMaintenance.Text = "一括メンテナンス";
			// 
			// MenuItemImportGroup
			// 
			this.MenuItemImportGroup.Name = "MenuItemImportGroup";
			this.MenuItemImportGroup.Size = new System.Drawing.Size(213, 22);
			this.MenuItemImportGroup.Text = "グループ情報のインポート";
			// 
			// MenuItemExportGroup
			// 
			this.MenuItemExportGroup.Name = "MenuItemExportGroup";
			this.MenuItemExportGroup.Size = new System.Drawing.Size(213, 22);
			this.MenuItemExportGroup.Text = "グループ情報のエクスポート";
			// 
			// toolStripSeparator32
			// 
			this.toolStripSeparator32.Name = "toolStripSeparator32";
			this.toolStripSeparator32.Size = new System.Drawing.Size(210, 6);
			// 
			// MenuItemImportGroupMember
			// 
			this.MenuItemImportGroupMember.Name = "MenuItemImportGroupMember";
			this.MenuItemImportGroupMember.Size = new System.Drawing.Size(213, 22);
			this.MenuItemImportGroupMember.Text = "グループメンバーのインポート";
			// 
			// MenuItemExportGroupMember
			// 
			this.MenuItemExportGroupMember.Name = "MenuItemExportGroupMember";
			this.MenuItemExportGroupMember.Size = new System.Drawing.Size(213, 22);
			this.MenuItemExportGroupMember.Text = "グループメンバーのエクスポート";
			// 
			// ContextMenuFuncButtonSetting
			// 
			this.ContextMenuFuncButtonSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewFuncButton});
			this.ContextMenuFuncButtonSetting.Name = "contextMenuRoot";
			this.ContextMenuFuncButtonSetting.Size = new System.Drawing.Size(157, 26);
			// 
			// MenuItemNewFuncButton
			// 
			this.MenuItemNewFuncButton.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k08_16px;
			this.MenuItemNewFuncButton.Name = "MenuItemNewFuncButton";
			this.MenuItemNewFuncButton.Size = new System.Drawing.Size(156, 22);
			this.MenuItemNewFuncButton.Text = "新しい機能ボタン";
			// 
			// ContextMenuSecurityItem
			// 
			this.ContextMenuSecurityItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SecurityMenuItemDelete,
            this.SecurityMenuItemEditName,
            this.tsSeparator1_ContextMenuSecurityItem,
            this.SecurityMenuItemClearPassword,
            this.SecurityMenuItemMemberMaintanance,
            this.tsSeparator2_ContextMenuSecurityItem,
            this.SecurityMenuItemProperty});
			this.ContextMenuSecurityItem.Name = "contextMenuStrip1";
			this.ContextMenuSecurityItem.Size = new System.Drawing.Size(167, 126);
			// 
			// SecurityMenuItemDelete
			// 
			this.SecurityMenuItemDelete.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k30_16px;
			this.SecurityMenuItemDelete.Name = "SecurityMenuItemDelete";
			this.SecurityMenuItemDelete.Size = new System.Drawing.Size(166, 22);
			this.SecurityMenuItemDelete.Text = "削除";
			// 
			// SecurityMenuItemEditName
			// 
			this.SecurityMenuItemEditName.Name = "SecurityMenuItemEditName";
			this.SecurityMenuItemEditName.Size = new System.Drawing.Size(166, 22);
			this.SecurityMenuItemEditName.Text = "名前の変更";
			// 
			// tsSeparator1_ContextMenuSecurityItem
			// 
			this.tsSeparator1_ContextMenuSecurityItem.Name = "tsSeparator1_ContextMenuSecurityItem";
			this.tsSeparator1_ContextMenuSecurityItem.Size = new System.Drawing.Size(163, 6);
			// 
			// SecurityMenuItemClearPassword
			// 
			this.SecurityMenuItemClearPassword.Name = "SecurityMenuItemClearPassword";
			this.SecurityMenuItemClearPassword.Size = new System.Drawing.Size(166, 22);
			this.SecurityMenuItemClearPassword.Text = "パスワードの初期化";
			// 
			// SecurityMenuItemMemberMaintanance
			// 
			this.SecurityMenuItemMemberMaintanance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SecurityMenuItemImportMember,
            this.SecurityMenuItemExportMember});
			this.SecurityMenuItemMemberMaintanance.Name = "SecurityMenuItemMemberMaintanance";
			this.SecurityMenuItemMemberMaintanance.Size = new System.Drawing.Size(166, 22);
			this.SecurityMenuItemMemberMaintanance.Text = "一括メンテナンス";
			// 
			// SecurityMenuItemImportMember
			// 
			this.SecurityMenuItemImportMember.Name = "SecurityMenuItemImportMember";
			this.SecurityMenuItemImportMember.Size = new System.Drawing.Size(213, 22);
			this.SecurityMenuItemImportMember.Text = "グループメンバーのインポート";
			// 
			// SecurityMenuItemExportMember
			// 
			this.SecurityMenuItemExportMember.Name = "SecurityMenuItemExportMember";
			this.SecurityMenuItemExportMember.Size = new System.Drawing.Size(213, 22);
			this.SecurityMenuItemExportMember.Text = "グループメンバーのエクスポート";
			// 
			// tsSeparator2_ContextMenuSecurityItem
			// 
			this.tsSeparator2_ContextMenuSecurityItem.Name = "tsSeparator2_ContextMenuSecurityItem";
			this.tsSeparator2_ContextMenuSecurityItem.Size = new System.Drawing.Size(163, 6);
			// 
			// SecurityMenuItemProperty
			// 
			this.SecurityMenuItemProperty.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k33_16px;
			this.SecurityMenuItemProperty.Name = "SecurityMenuItemProperty";
			this.SecurityMenuItemProperty.Size = new System.Drawing.Size(166, 22);
			this.SecurityMenuItemProperty.Text = "プロパティ";
			// 
			// ContextMenuSchedulingItem
			// 
			this.ContextMenuSchedulingItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SchedulingMenuItemRun,
            this.toolStripSeparator18,
            this.SchedulingMenuItemExportItem,
            this.toolStripSeparator19,
            this.SchedulingMenuItemCut,
            this.SchedulingMenuItemCopy,
            this.toolStripSeparator26,
            this.SchedulingMenuItemDelete,
            this.SchedulingMenuTaskDelete,
            this.SchedulingMenuItemEditItem,
            this.toolStripSeparator27,
            this.SchedulingMenuItemProperty});
			this.ContextMenuSchedulingItem.Name = "contextMenuStrip1";
			this.ContextMenuSchedulingItem.Size = new System.Drawing.Size(134, 204);
			// 
			// SchedulingMenuItemRun
			// 
			this.SchedulingMenuItemRun.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k26_16px;
			this.SchedulingMenuItemRun.Name = "SchedulingMenuItemRun";
			this.SchedulingMenuItemRun.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemRun.Text = "実行";
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(130, 6);
			// 
			// SchedulingMenuItemExportItem
			// 
			this.SchedulingMenuItemExportItem.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k48_16px;
			this.SchedulingMenuItemExportItem.Name = "SchedulingMenuItemExportItem";
			this.SchedulingMenuItemExportItem.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemExportItem.Text = "エクスポート";
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(130, 6);
			// 
			// SchedulingMenuItemCut
			// 
			this.SchedulingMenuItemCut.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k27_16px;
			this.SchedulingMenuItemCut.Name = "SchedulingMenuItemCut";
			this.SchedulingMenuItemCut.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemCut.Text = "切り取り";
			// 
			// SchedulingMenuItemCopy
			// 
			this.SchedulingMenuItemCopy.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k28_16px;
			this.SchedulingMenuItemCopy.Name = "SchedulingMenuItemCopy";
			this.SchedulingMenuItemCopy.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemCopy.Text = "コピー";
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(130, 6);
			// 
			// SchedulingMenuItemDelete
			// 
			this.SchedulingMenuItemDelete.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k30_16px;
			this.SchedulingMenuItemDelete.Name = "SchedulingMenuItemDelete";
			this.SchedulingMenuItemDelete.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemDelete.Text = "削除";
			// 
			// SchedulingMenuTaskDelete
			// 
			this.SchedulingMenuTaskDelete.Name = "SchedulingMenuTaskDelete";
			this.SchedulingMenuTaskDelete.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuTaskDelete.Text = "タスクの削除";
			// 
			// SchedulingMenuItemEditItem
			// 
			this.SchedulingMenuItemEditItem.Name = "SchedulingMenuItemEditItem";
			this.SchedulingMenuItemEditItem.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemEditItem.Text = "名前の変更";
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(130, 6);
			// 
			// SchedulingMenuItemProperty
			// 
			this.SchedulingMenuItemProperty.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k33_16px;
			this.SchedulingMenuItemProperty.Name = "SchedulingMenuItemProperty";
			this.SchedulingMenuItemProperty.Size = new System.Drawing.Size(133, 22);
			this.SchedulingMenuItemProperty.Text = "プロパティ";
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 543);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(892, 23);
			this.statusStrip.TabIndex = 17;
			this.statusStrip.Text = "statusStrip1";
			// 
			// tsLabel
			// 
			this.tsLabel.AutoSize = false;
			this.tsLabel.Name = "tsLabel";
			this.tsLabel.Size = new System.Drawing.Size(877, 18);
			this.tsLabel.Spring = true;
			this.tsLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsLabel_MouseDown);
			// 
			// ContextMenuFilterSetting
			// 
			this.ContextMenuFilterSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewFilter});
			this.ContextMenuFilterSetting.Name = "contextMenuRoot";
			this.ContextMenuFilterSetting.Size = new System.Drawing.Size(177, 26);
			// 
			// MenuItemNewFilter
			// 
			this.MenuItemNewFilter.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K94_16px;
			this.MenuItemNewFilter.Name = "MenuItemNewFilter";
			this.MenuItemNewFilter.Size = new System.Drawing.Size(176, 22);
			this.MenuItemNewFilter.Text = "新しいデータフィルター";
			// 
			// ContextMenuPreview
			// 
			this.ContextMenuPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PreviewMenuItemShowPreviewData,
            this.PreviewMenuItemDefaultAppData,
            this.PreviewMenuItemShowPreviewAppend,
            this.PreviewMenuItemDefaultAppAppend,
            this.PreviewMenuItemShowPreviewMaster,
            this.PreviewMenuItemDefaultAppMaster,
            this.PreviewMenuItemShowPreviewOutput,
            this.PreviewMenuItemDefaultAppOutput,
            this.PreviewMenuItemDnsClientCsv,
            this.PreviewMenuItemDnsClientCsvDtmx});
			this.ContextMenuPreview.Name = "ContextMenuPreview";
			this.ContextMenuPreview.Size = new System.Drawing.Size(319, 224);
			// 
			// PreviewMenuItemShowPreviewData
			// 
			this.PreviewMenuItemShowPreviewData.Name = "PreviewMenuItemShowPreviewData";
			this.PreviewMenuItemShowPreviewData.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemShowPreviewData.Text = "基ファイルプレビュー";
			// 
			// PreviewMenuItemDefaultAppData
			// 
			this.PreviewMenuItemDefaultAppData.Name = "PreviewMenuItemDefaultAppData";
			this.PreviewMenuItemDefaultAppData.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDefaultAppData.Text = "基ファイルを既定のプログラムに送る";
			// 
			// PreviewMenuItemShowPreviewAppend
			// 
			this.PreviewMenuItemShowPreviewAppend.Name = "PreviewMenuItemShowPreviewAppend";
			this.PreviewMenuItemShowPreviewAppend.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemShowPreviewAppend.Text = "連結用ファイルプレビュー";
			// 
			// PreviewMenuItemDefaultAppAppend
			// 
			this.PreviewMenuItemDefaultAppAppend.Name = "PreviewMenuItemDefaultAppAppend";
			this.PreviewMenuItemDefaultAppAppend.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDefaultAppAppend.Text = "連結用ファイルを既定のプログラムに送る";
			// 
			// PreviewMenuItemShowPreviewMaster
			// 
			this.PreviewMenuItemShowPreviewMaster.Name = "PreviewMenuItemShowPreviewMaster";
			this.PreviewMenuItemShowPreviewMaster.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemShowPreviewMaster.Text = "マスターファイルプレビュー";
			// 
			// PreviewMenuItemDefaultAppMaster
			// 
			this.PreviewMenuItemDefaultAppMaster.Name = "PreviewMenuItemDefaultAppMaster";
			this.PreviewMenuItemDefaultAppMaster.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDefaultAppMaster.Text = "マスターファイルを既定のプログラムに送る";
			// 
			// PreviewMenuItemShowPreviewOutput
			// 
			this.PreviewMenuItemShowPreviewOutput.Name = "PreviewMenuItemShowPreviewOutput";
			this.PreviewMenuItemShowPreviewOutput.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemShowPreviewOutput.Text = "出力ファイルプレビュー";
			// 
			// PreviewMenuItemDefaultAppOutput
			// 
			this.PreviewMenuItemDefaultAppOutput.Name = "PreviewMenuItemDefaultAppOutput";
			this.PreviewMenuItemDefaultAppOutput.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDefaultAppOutput.Text = "出力ファイルを既定のプログラムに送る";
			// 
			// PreviewMenuItemDnsClientCsv
			// 
			this.PreviewMenuItemDnsClientCsv.Name = "PreviewMenuItemDnsClientCsv";
			this.PreviewMenuItemDnsClientCsv.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDnsClientCsv.Text = "クライアントツールに送る（基ファイル）";
			// 
			// PreviewMenuItemDnsClientCsvDtmx
			// 
			this.PreviewMenuItemDnsClientCsvDtmx.Name = "PreviewMenuItemDnsClientCsvDtmx";
			this.PreviewMenuItemDnsClientCsvDtmx.Size = new System.Drawing.Size(318, 22);
			this.PreviewMenuItemDnsClientCsvDtmx.Text = "クライアントツールに送る（基ファイル+テンプレート）";
			// 
			// ContextMenuAutoFilterSetting
			// 
			this.ContextMenuAutoFilterSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewAutoFilter});
			this.ContextMenuAutoFilterSetting.Name = "contextMenuRoot";
			this.ContextMenuAutoFilterSetting.Size = new System.Drawing.Size(187, 26);
			// 
			// MenuItemNewAutoFilter
			// 
			this.MenuItemNewAutoFilter.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K106_16px;
			this.MenuItemNewAutoFilter.Name = "MenuItemNewAutoFilter";
			this.MenuItemNewAutoFilter.Size = new System.Drawing.Size(186, 22);
			this.MenuItemNewAutoFilter.Text = "新しいテーブルフィルター";
			// 
			// StripMenuETLVersion
			// 
			this.StripMenuETLVersion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuETLVersion31,
            this.StripMenuETLVersion50});
			this.StripMenuETLVersion.Name = "StripMenuETLVersion";
			this.StripMenuETLVersion.Size = new System.Drawing.Size(189, 22);
			this.StripMenuETLVersion.Text = "バージョン";
			// 
			// StripMenuETLVersion31
			// 
			this.StripMenuETLVersion31.CheckOnClick = true;
			this.StripMenuETLVersion31.Name = "StripMenuETLVersion31";
			this.StripMenuETLVersion31.Size = new System.Drawing.Size(152, 22);
			this.StripMenuETLVersion31.Text = "V3.1";
			// 
			// StripMenuETLVersion50
			// 
			this.StripMenuETLVersion50.Checked = true;
			this.StripMenuETLVersion50.CheckOnClick = true;
			this.StripMenuETLVersion50.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.StripMenuETLVersion50.Name = "StripMenuETLVersion50";
			this.StripMenuETLVersion50.Size = new System.Drawing.Size(152, 22);
			this.StripMenuETLVersion50.Text = "V5.0";
			// 
			// CDneSvrMngrFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(892, 566);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStripMain);
			this.Controls.Add(this.toolStripContainer);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMain;
			this.Name = "CDneSvrMngrFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DataNature Studio";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDneSvrMngrFrm_HelpButtonClicked);
			this.ContextMenuJob.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.ContextMenuFolder.ResumeLayout(false);
			this.ContextMenuJobSetting.ResumeLayout(false);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel1.PerformLayout();
			this.splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.panelTreeView.ResumeLayout(false);
			this.panelListView.ResumeLayout(false);
			this.splitContainerRightPane.Panel1.ResumeLayout(false);
			this.splitContainerRightPane.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerRightPane)).EndInit();
			this.splitContainerRightPane.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ContextMenuScheduling.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.panelMain.ResumeLayout(false);
			this.ContextMenuFuncButton.ResumeLayout(false);
			this.toolStripSecurity.ResumeLayout(false);
			this.toolStripSecurity.PerformLayout();
			this.toolStripJob.ResumeLayout(false);
			this.toolStripJob.PerformLayout();
			this.toolStripFile.ResumeLayout(false);
			this.toolStripFile.PerformLayout();
			this.toolStripScheduling.ResumeLayout(false);
			this.toolStripScheduling.PerformLayout();
			this.toolStripExecute.ResumeLayout(false);
			this.toolStripExecute.PerformLayout();
			this.toolStripEdit.ResumeLayout(false);
			this.toolStripEdit.PerformLayout();
			this.toolStripDisplay.ResumeLayout(false);
			this.toolStripDisplay.PerformLayout();
			this.toolStripHelp.ResumeLayout(false);
			this.toolStripHelp.PerformLayout();
			this.toolStripTool.ResumeLayout(false);
			this.toolStripTool.PerformLayout();
			this.toolStripFind.ResumeLayout(false);
			this.toolStripFind.PerformLayout();
			this.ContextMenuUserSetting.ResumeLayout(false);
			this.ContextMenuGroupSetting.ResumeLayout(false);
			this.ContextMenuFuncButtonSetting.ResumeLayout(false);
			this.ContextMenuSecurityItem.ResumeLayout(false);
			this.ContextMenuSchedulingItem.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ContextMenuFilterSetting.ResumeLayout(false);
			this.ContextMenuPreview.ResumeLayout(false);
			this.ContextMenuAutoFilterSetting.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
