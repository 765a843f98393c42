/*
 * Main window of a server administration tool, showing job, folder, security and scheduling items
 * in a tree view and list views with menus, context menus and toolbars. The constructor only wires
 * form, key and idle events and keeps the shared data manager. The real start-up happens in Load:
 * it creates an import helper, loads the system XML file into the controls, then restores the
 * logon account that loading overwrote. On closing, the form logs off and, only if the helper was
 * created, saves the variable file and system XML before destroying the helper. While the form is
 * open, an idle check closes it when the service stops, except for a super user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;
using static DRAVAVEX.DorriNia.SCDneSvrMngrCommon;

namespace DRAVAVEX.DorriNia
{
	public partial class CDneSvrMngrFrm : Form
	{
		#region members
		private XmlDocument m_XmlDocument_Import;
		private XmlDocument m_XmlDocument_Export;
		private bool	m_fMouseDownOnTreeView;						// TreeView上のマウスのButtonがDownかどうか
		private TreeNode	m_tnSelectedOnListView;	// ListView上で選択したTreeNode
		private STreeNodeInfo	m_CopyBuffer;							// Copy、Paste対象のTreeNode
		private STreeNodeInfo	m_CutBuffer;							// Cut、Paste対象のTreeNode

		/// <summary>
		/// Assigned once in the constructor and read by the handlers below. Load reaches it inside
		/// a try block, but FormClosing calls LogOff on it outside any try, so the constructor
		/// argument must not be null for the window to close normally.
		/// </summary>
		private CDneSvrDataMngr m_SvrDataMngr;						// Server向けアプリケーション共有データ（オブジェクト）
		private stFindDlgOption	m_FindOption_Node;					// 検索オプション
		/// <summary>
		/// Keyword and hit count for searching the tree. The constructor resets them to an empty
		/// string and zero before any search can run.
		/// </summary>
		private string m_strFindKewword;
		private int m_nHitCount;
		/// <summary>
		/// Becomes true only after CImportHelper.CreateDnhSvrMngrObject returns without throwing in
		/// Load. FormClosing reads it, so a window closed because helper creation failed skips
		/// saving the variable and system files and does not try to destroy a helper that was never
		/// created.
		/// </summary>
		private bool m_fHelperCreated;
		#endregion

		#region controls
		private IContainer components;
		private ContextMenuStrip ContextMenuJob;
		private ToolStripMenuItem JobMenuItemEditName;
		private ToolStripMenuItem JobMenuItemDelete;
		private MenuStrip menuStripMain;
		private ToolStripMenuItem ToolStripMenuFile;
		private ToolStripMenuItem StripMenuLoad;
		private ToolStripMenuItem StripMenuSave;
		private ToolStripMenuItem StripMenuBackup;
		private ToolStripMenuItem StripMenuExit;
		private ToolStripMenuItem ToolStripMenuEdit;
		private ToolStripMenuItem StripMenuFind;
		private ToolStripMenuItem ToolStripMenuDisplay;
		private ToolStripMenuItem StripMenuItemDispRefresh;
		private ToolStripMenuItem ToolStripMenuTool;
		private ToolStripMenuItem StripMenuItemSystem;
		private ToolStripMenuItem StripMenuItemOption;
		private ToolStripMenuItem StripMenuItemExportJobInfo;
		private ToolStripMenuItem ToolStripMenuHelp;
		private CCustomToolStripMenuItem StripMenuItemHint;
		private CCustomToolStripMenuItem StripMenuVersion;
		/// <summary>
		/// Handed to the shared data manager as System.ImageList in Load, before InitControl and
		/// LoadXml run, so code that reaches the images through the data manager finds them already
		/// set.
		/// </summary>
		private ImageList imageList;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem JobMenuItemProperty;
		private ContextMenuStrip ContextMenuFolder;
		private ToolStripMenuItem FolderMenuItemCreateJob;
		private ToolStripMenuItem FolderMenuItemCreateFolder;
		private ToolStripMenuItem FolderMenuItemEditName;
		private ToolStripMenuItem FolderMenuItemDelete;
		private ToolStripMenuItem FolderMenuItemExport;
		private ToolStripMenuItem FolderMenuItemPaste;
		private ContextMenuStrip ContextMenuJobSetting;
		private ToolStripMenuItem RootMenuItemNewJob;
		private ToolStripMenuItem RootMenuItemNewFolder;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem RootMenuItemExport;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem RootMenuItemImport;
		private ToolStripMenuItem FolderMenuItemImport;
		private ToolStripMenuItem JobMenuItemRun;
		private ToolStripMenuItem JobMenuItemExport;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem JobMenuItemCopy;
		private ToolStripSeparator toolStripSeparator6;
		private SplitContainer splitContainerMain;
		/// <summary>
		/// Drag source for treeView1_ItemDrag. A node dragged out of it is removed from this tree
		/// when the drop reports a move.
		/// </summary>
		private TreeView treeView1;
		private Panel panelListView;
		private ListView listViewJobs;
		private ToolStripMenuItem JobMenuItemCut;
		private ToolStripMenuItem FolderMenuItemCut;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem RootMenuItemPaste;
		private ContextMenuStrip ContextMenuScheduling;
		private ToolStripMenuItem SchedulingMenuItemNewJob;
		private ToolStripMenuItem SchedulingMenuItemNewFolder;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem SchedulingMenuItemExport;
		private ToolStripMenuItem SchedulingMenuItemImport;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem SchedulingMenuItemPaste;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem StripMenuRestore;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem ToolStripMenuSecurity;
		private ToolStripMenuItem ToolStripMenuJob;
		private ToolStripMenuItem StripMenuCreateUser;
		private ToolStripMenuItem StripMenuCreateGroup;
		private ToolStripMenuItem StripMenuCreateFuncButton;
		private ToolStripMenuItem StripMenuCreateFile;
		private ToolStripMenuItem StripMenuCreateJobFolder;
		private CCustomToolStripMenuItem StripMenuCreateExtract;
		private CCustomToolStripMenuItem StripMenuCreateCleansing;
		private CCustomToolStripMenuItem StripMenuCreateSummary;
		private CCustomToolStripMenuItem StripMenuCreateETL;
		private CCustomToolStripMenuItem StripMenuCreateAppend;
		private CCustomToolStripMenuItem StripMenuCreateExApp;
		private ToolStripMenuItem StripMenuCut;
		private ToolStripMenuItem StripMenuCopy;
		private ToolStripMenuItem StripMenuPaste;
		private ToolStripMenuItem StripMenuDelete;
		private ToolStripMenuItem StripMenuProperty;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem StripMenuODBC;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem StripMenuImport;
		private ToolStripMenuItem StripMenuExport;
		private ToolStripSeparator toolStripSeparator17;
		private CCustomToolStripMenuItem StripMenuCategory;
		private CCustomToolStripMenuItem StripMenuFindHint;
		private CCustomToolStripMenuItem StripMenuHelp;
		private CCustomToolStripMenuItem StripMenuKeyword;
		private CCustomToolStripMenuItem StripMenuSupport;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStripFile;
		private Panel panelMain;
		private ToolStripButton tsbtnSave;
		private ToolStripButton tsbtnLoad;
		private ToolStripButton tsbtnSaveAs;
		private ToolStripButton tsbtnRestore;
		private ToolStrip toolStripSecurity;
		private ToolStripButton tsbtnCreateUser;
		private ToolStripButton tsbtnCreateGroup;
		private ToolStripButton tsbtnCreateFuncButton;
		private ToolStrip toolStripJob;
		private ToolStrip toolStripEdit;
		private ToolStrip toolStripDisplay;
		private ToolStrip toolStripTool;
		private ToolStripButton tsbtnCreateFolder;
		private ToolStripButton tsbtnCut;
		private ToolStripButton tsbtnCopy;
		private ToolStripButton tsbtnPaste;
		private ToolStripButton tsbtnDelete;
		private ToolStripButton tsbtnFind;
		private ToolStripButton tsbtnProperty;
		private ToolStripButton tsbtnReflesh;
		private ToolStripButton tsbtnODBC;
		private ToolStripButton tsbtnDataSource;
		private ToolStripButton tsbtnExportJobInfo;
		private ToolStripButton tsbtnImport;
		private ToolStripButton tsbtnExport;
		private ToolStripButton tsbtnSystem;
		private ToolStripButton tsbtnLogViewer;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStrip toolStripHelp;
		private ToolStripButton tsbtnExit;
		private ToolStripMenuItem StripMenuEditName;
		private ToolStripButton tsbtnEditName;
		private ToolStripSeparator toolStripSeparator21;
		private ContextMenuStrip ContextMenuFuncButton;
		private CCustomToolStripMenuItem FuncButtonMenuItemFile;
		private CCustomToolStripMenuItem FuncButtonMenuItemSecurity;
		private CCustomToolStripMenuItem FuncButtonMenuItemJob;
		private CCustomToolStripMenuItem FuncButtonMenuItemEdit;
		private CCustomToolStripMenuItem FuncButtonMenuItemDisplay;
		private CCustomToolStripMenuItem FuncButtonMenuItemTool;
		private CCustomToolStripMenuItem FuncButtonMenuItemHelp;
		private ToolStripMenuItem StripMenuLogViewer;
		private ToolStripButton tsbtnOption;
		private ContextMenuStrip ContextMenuUserSetting;
		private ContextMenuStrip ContextMenuGroupSetting;
		private ToolStripMenuItem MenuItemNewGroup;
		private ContextMenuStrip ContextMenuFuncButtonSetting;
		private ToolStripMenuItem MenuItemNewFuncButton;
		private ContextMenuStrip ContextMenuSecurityItem;
		private ToolStripMenuItem SecurityMenuItemDelete;
		private ToolStripMenuItem SecurityMenuItemEditName;
		private ToolStripSeparator tsSeparator2_ContextMenuSecurityItem;
		private ToolStripMenuItem SecurityMenuItemProperty;
		private ToolStripMenuItem MenuItemNewUser;
		private ToolStripMenuItem StripMenuExportData;
		private CCustomToolStripMenuItem StripMenuCreateDataNature;
		private CCustomToolStripMenuItem StripMenuCreateExcel;
		private CCustomToolStripMenuItem StripMenuCreateCsv;
		private CCustomToolStripMenuItem StripMenuCreatePdf;
		private CCustomToolStripMenuItem StripMenuCreateHtml;
		private CCustomToolStripMenuItem StripMenuCreateWebReport;
		private ToolStripMenuItem ToolStripMenuScheduling;
		private ToolStripMenuItem StripMenuCreateSchedule;
		private ToolStripMenuItem StripMenuCreateScheduleFolder;
		private ToolStripMenuItem ToolStripMenuExecute;
		private ToolStripMenuItem StripMenuRun;
		private ToolStripSeparator toolStripSeparator22;
		private ToolStripSeparator toolStripSeparator23;
		private ToolStripMenuItem StripMenuETLMngr;
		private CCustomToolStripMenuItem StripMenuETLJobMonitor;
		private CCustomToolStripMenuItem StripMenuETLDocGenerator;
		private CCustomToolStripMenuItem StripMenuETLLogViewer;
		private CCustomToolStripMenuItem StripMenuETLSystemTool;
		private CCustomToolStripMenuItem StripMenuETLSystemLogViewer;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripMenuItem ToolStripMenuItemTool;
		private CCustomToolStripMenuItem StripMenuItemETLHelp;
		private ContextMenuStrip ContextMenuSchedulingItem;
		private ToolStripMenuItem SchedulingMenuItemRun;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem SchedulingMenuItemExportItem;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem SchedulingMenuItemCut;
		private ToolStripMenuItem SchedulingMenuItemCopy;
		private ToolStripSeparator toolStripSeparator26;
		private ToolStripMenuItem SchedulingMenuItemDelete;
		private ToolStripMenuItem SchedulingMenuItemEditItem;
		private ToolStripSeparator toolStripSeparator27;
		private ToolStripMenuItem SchedulingMenuItemProperty;
		private ToolStripMenuItem SchedulingMenuTaskDelete;
		private ToolStripMenuItem JobMenuItemExecuteDBAMngr;
		private ToolStripSeparator tssExtra;
		private ToolStripDropDownButton tsddbtnHelp;
		private ToolStripDropDownButton tsddbtnCreateFile;
		private ToolStripDropDownButton tsddbtnExportData;
		private ToolStrip toolStripScheduling;
		private ToolStripButton tsbtnCreateSchedule;
		private ToolStripButton tsbtnCreateFolderScheduling;
		private CCustomToolStripMenuItem FuncButtonMenuItemScheduling;
		private CCustomToolStripMenuItem FuncButtonMenuItemExecute;
		private ToolStrip toolStripExecute;
		private ToolStripButton tsbtnRun;
		private ToolStripDropDownButton tsddbtnETLMngr;
		private ToolStripSeparator toolStripSeparator28;
		private CCustomToolStripMenuItem FuncButtonMenuItemShowBtnName;
		private CCustomToolStripMenuItem StripMenuETLRepoC;
		private CCustomToolStripMenuItem StripMenuETLExecuteWtgjl;
		private ToolStripMenuItem JobMenuItemExecuteDesigner;
		private ToolStripMenuItem JobMenuItemExecuteCleansing;
		private ToolStrip toolStripFind;
		private ToolStripLabel toolStripLabelFind;
		private ToolStripTextBox toolStripTextKeyword;
		private ToolStripButton toolStripBtnFindBefore;
		private ToolStripButton toolStripBtnFindNext;
		private Panel panelTreeView;
		private ToolStripSplitButton toolStripBtnFindOption;
		private ToolStripMenuItem stripMenuExtractMngr;
		private ToolStripMenuItem StripMenuDataSource;
		private ToolStripMenuItem FolderMenuItemCopy;
		private CCustomToolStripMenuItem FuncButtonMenuItemFixedToolBar;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel tsLabel;
		private CCustomToolStripMenuItem FuncButtonMenuItemSetDefaultToolBarInfo;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripButton tsbtnCreateFilter;
		private ToolStripMenuItem StripMenuCreateFilter;
		private ContextMenuStrip ContextMenuFilterSetting;
		private ToolStripMenuItem MenuItemNewFilter;
		private ToolStripSeparator toolStripSeparator29;
		private ToolStripMenuItem StripMenuConnectUsersDialog;
		private ToolStripButton tsbtnConnectUsersDialog;
		private ToolStripMenuItem tsmiWriteLog;
		private ToolStripMenuItem SecurityMenuItemClearPassword;
		private CCustomToolStripMenuItem StripMenuETLConvertRep;
		private ToolStripMenuItem JobMenuItemExecuteWebReportEnvironment;
		private ToolStripMenuItem StripMenuWebReport;
		private ToolStripMenuItem StripMenuExecuteWebReportEnvironment;
		private ToolStripSeparator SeparatorHelp1;
		private ToolStripSeparator SeparatorHelp2;
		private CCustomToolStripMenuItem StripMenuContents;
		private CCustomToolStripMenuItem StripMenuWebSite;
		private CCustomToolStripMenuItem StripMenuDataNatureHomePage;
		private CCustomToolStripMenuItem StripMenuDataNatureManualPage;
		private CCustomToolStripMenuItem StripMenuDataNatureExperiencePage;
		private CCustomToolStripMenuItem StripMenuDataNatureUserRegistrationPage;
		private ToolStripMenuItem StripMenuConvert;
		private ToolStripButton tsbtnConvert;
		private ToolStripSeparator toolStripSeparator30;
		private ToolStripMenuItem MenuItemUserMaintenance;
		private ToolStripMenuItem MenuItemImportUser;
		private ToolStripMenuItem MenuItemExportUser;
		private ToolStripSeparator toolStripSeparator31;
		private ToolStripMenuItem MenuItemGroupMaintenance;
		private ToolStripMenuItem MenuItemImportGroup;
		private ToolStripMenuItem MenuItemExportGroup;
		private ToolStripSeparator toolStripSeparator32;
		private ToolStripMenuItem MenuItemImportGroupMember;
		private ToolStripMenuItem MenuItemExportGroupMember;
		private ToolStripSeparator tsSeparator1_ContextMenuSecurityItem;
		private ToolStripMenuItem SecurityMenuItemMemberMaintanance;
		private ToolStripMenuItem SecurityMenuItemImportMember;
		private ToolStripMenuItem SecurityMenuItemExportMember;
		private ToolStripSeparator toolStripSeparator34;
		private ToolStripMenuItem StripMenuSecurityMaintenance;
		private ToolStripMenuItem StripMenuImportUser;
		private ToolStripMenuItem StripMenuExportUser;
		private ToolStripSeparator toolStripSeparator35;
		private ToolStripMenuItem StripMenuImportGroup;
		private ToolStripMenuItem StripMenuExportGroup;
		private ToolStripSeparator toolStripSeparator36;
		private ToolStripMenuItem StripMenuImportMember;
		private ToolStripMenuItem StripMenuExportMember;
		private SplitContainer splitContainerRightPane;
		private Panel panel2;
		private ListView listViewNodes;
		private ToolStripMenuItem JobMenuItemParamFile;
		private ToolStripMenuItem StripMenuParamFile;
		private ToolStripSeparator toolStripSeparator25;
		private ToolStripMenuItem PreviewMenuItemShowPreviewData;
		private ToolStripMenuItem PreviewMenuItemDnsClientCsv;
		private ToolStripMenuItem PreviewMenuItemDnsClientCsvDtmx;
		private ToolStripMenuItem PreviewMenuItemDefaultAppData;
		private ToolStripMenuItem PreviewMenuItemShowPreviewOutput;
		private ToolStripMenuItem PreviewMenuItemDefaultAppOutput;
		private ToolStripMenuItem PreviewMenuItemShowPreviewMaster;
		private ToolStripMenuItem PreviewMenuItemDefaultAppMaster;
		private ToolStripMenuItem PreviewMenuItemShowPreviewAppend;
		private ToolStripMenuItem PreviewMenuItemDefaultAppAppend;
		private ContextMenuStrip ContextMenuAutoFilterSetting;
		private ToolStripMenuItem MenuItemNewAutoFilter;
		private ToolStripMenuItem StripMenuCreateAutoFilter;
		private ToolStripButton tsbtnCreateAutoFilter;
		private CCustomToolStripMenuItem StripMenuCreateDataMatching;
		private CCustomToolStripMenuItem StripMenuCreateFileAppend;
		private ContextMenuStrip ContextMenuPreview;
		private CCustomToolStripMenuItem StripMenuETLVersion;
		private CCustomToolStripMenuItem StripMenuETLVersion31;
		private CCustomToolStripMenuItem StripMenuETLVersion50;
		#endregion

		#region Preview IDの為に追加
		/// <summary>
		/// Field initializers run before the constructor body, so this sorter and the preview menu
		/// exist before InitializeComponent is called.
		/// </summary>
		private CListViewComp m_lvSorter = new CListViewComp();
		/// <summary>
		/// The preview context menu is built in server mode for this form and kept for the form's
		/// lifetime.
		/// </summary>
		private CPreviewContextMenu m_PreviewContextMenu = new CPreviewContextMenu(CPreviewContextMenu.EMode.ServerMode);
		#endregion

		#region initialization
		/// <summary>
		/// InitializeComponent must run first so the controls exist before anything else touches
		/// them. The constructor reads nothing from disk or the service; all loading is deferred to
		/// the Load event, which fires before the window is first shown.
		/// </summary>
		public CDneSvrMngrFrm(CDneSvrDataMngr DneSvrDataMngr)
		{
			InitializeComponent();
			// CreateGraphics is used only to give the DPI rate to CCommon.InitDpiRate, and the
			// using block disposes the Graphics object right after.
			using (Graphics gr = CreateGraphics()) CCommon.InitDpiRate(gr);
			m_strFindKewword = "";
			m_nHitCount = 0;

			// initialize onLoaded、onFormClosing event handler
			Load += new EventHandler( Form1_Load );
			// FormClosing does the logoff and final saves, so every path that calls Close,
			// including failures in Load and the idle service check, goes through it.
			FormClosing += new FormClosingEventHandler(DneSvrMngrFrm_FormClosing);

			// initialize KeyPress、KeyUp、KeyDown event handler
			KeyPress += new KeyPressEventHandler(DneSvrMngrFrm_KeyPress);
			KeyUp += new KeyEventHandler(DneSvrMngrFrm_KeyUp);
			// KeyDown is bound to a handler named for both KeyPress and KeyDown. Only the KeyUp
			// handler acts on keys.
			KeyDown += new KeyEventHandler(DneSvrMngrFrm_KeyPress_KeyDown);

			// Application.Idle is a static event raised each time the message queue empties, so
			// the service status check below runs often while the application is idle.
			Application.Idle += new EventHandler( Application_Idle );	// 2005.06.09 add

			// share Server data
			m_SvrDataMngr = DneSvrDataMngr;
		}

		/// <summary>
		/// Two try blocks split start-up. The first covers only helper creation. The second covers
		/// loading and setup, and any exception there is written to the event log, shown to the
		/// user and logged before the form closes.
		/// </summary>
		private void Form1_Load( object sender, EventArgs e)
		{
			// If the import helper object cannot be created, startup stops here with an error and
			// the rest of Load never runs. The form is then closed.
			try
			{
				CImportHelper.CreateDnhSvrMngrObject();
				// Set only after the create call returned. If it threw, the flag stays false and
				// FormClosing skips the save and destroy steps.
				m_fHelperCreated = true;
			}
			catch (Exception ex)
			{
				SCMessageBoxWrapper.ShowMsgBoxError("問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。", Text);
				WriteSystemLog(60, "CreateDnhSvrMngrObject", "エラー", "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。", "", ex);
				// Close raises FormClosing, which logs off and then returns early because the flag
				// is still false. The return keeps the second try block from running.
				Close();
				return;
			}
			try
			{
				string strTempLogonAccount = m_SvrDataMngr.Option.Account_Logon;	// Logonアカウント(LoadXmlで上書きされてしまうので、退避)

				m_SvrDataMngr.System.ImageList	= imageList;

				// Controls are prepared before LoadXml fills them from the system file.
				InitControl();

				// A false result from LoadXml ends Load without closing the window and without the
				// later setup. The saved logon account is then not restored, and the menu enabling
				// and tree sorting are skipped.
				if ( !LoadXml( m_SvrDataMngr.System.PathSystemFile ) ) {
					return;
				}

				// Writes back the account saved before LoadXml, so the logged-on account wins over
				// the value read from the file.
				m_SvrDataMngr.Option.Account_Logon = strTempLogonAccount;
				SetFuncNodeText();
				SetMenuJobText();
				SetUserSettingInfo();
				// Menu item enabled state follows whether the current logon is an administrator.
				// The same check also gates tree dragging.
				EnabledMenuItem( IsAdministrator() );
				// The same sort runs when the user presses F5.
				SortTreeViewNode();
				DemandSvcLoadSystemFileInfo();

				CEventLog.CreateDataNatureApplicationLog(null);
			}
			catch (Exception ex)
			{
				// The user-facing text is a fixed sentence, a line break and the message built
				// from the exception. The same string goes to the application event log, the
				// message box and the system log.
				string	strErrorMsg =
					string.Format("問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。\r\n" +
									"{0}",
									CEventLog.MakeExceptionMessage(ex));
				// Logged as an Error entry with both numeric arguments set to zero.
				CEventLog.WriteDataNatureApplicationLog(CEventLog.EVENT_SOURCE_CDneSvrMngrFrm,
														null,
														System.Diagnostics.EventLogEntryType.Error,
														strErrorMsg,
														0,
														0);
				SCMessageBoxWrapper.ShowMsgBoxError(strErrorMsg, Text);
				WriteSystemLog(60, "Load", "エラー", "例外が発生しました。", strErrorMsg, ex);
				Close();
			}
		}

		#endregion

		#region events

		#region System event
		// フォームを閉じる
		private void DneSvrMngrFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Logoff
			if ( !m_SvrDataMngr.LogOff() ) {
				// A failed logoff is reported and logged, but e.Cancel is never set, so the form
				// still closes.
				SCMessageBoxWrapper.ShowMsgBoxError("ログオフに失敗しました。", Text);
				WriteSystemLog(60, "LogOff", "エラー", "ログオフに失敗しました。", "", null);
			}
			// Stops here when Load could not create the helper. Logoff has already been tried, but
			// no files are saved.
			if ( !m_fHelperCreated ) {
				return;
			}

			/// 変数ファイル保存
			SaveVariableFile();
			/// 管理情報ファイル保存
			SaveXml(m_SvrDataMngr.System.PathSystemFile, true);

			// Both files are saved before the helper is destroyed. An exception while destroying
			// it is only shown and logged, and closing goes on.
			try
			{
				CImportHelper.DestoryDnhSvrMngrObject();
			}
			catch (Exception ex)
			{
				SCMessageBoxWrapper.ShowMsgBoxError("問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。", Text);
				WriteSystemLog(60, "DestoryDnhSvrMngrObject", "エラー", "問題が検出されたため、DataNatureサーバ管理ツールの起動を中止します。", "", ex);
			}

		}
		// キーを押した
		private void DneSvrMngrFrm_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		// キーを押し始めた
		private void DneSvrMngrFrm_KeyPress_KeyDown(object sender, KeyEventArgs e)
		{
		}
		// キーを離した
		private void DneSvrMngrFrm_KeyUp(object sender, KeyEventArgs e)
		{
			// Acts on key release. Each handled key returns at once, and other keys fall through
			// with no effect. For example, pressing S without Ctrl hits the S case, sees e.Control
			// false and returns without saving.
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.F1:		// F1
					// F1 reuses the help menu click handler and passes null sender and event args.
					StripMenuCategory_Click(null,null);
					return;
				case System.Windows.Forms.Keys.F5:		// F5
					SortTreeViewNode();
					return;
				case System.Windows.Forms.Keys.F:		// F
					// Only Ctrl+F starts a tree search; a plain F is ignored.
					if(e.Control)	FindTreeView();		// Ctr + F
					return;
				case System.Windows.Forms.Keys.S:		// S
					// Ctrl+S saves to the same system file path, with the same true argument, as
					// the save done on closing.
					if(e.Control)	SaveXml(m_SvrDataMngr.System.PathSystemFile,true);	// Ctr + S
					return;
			}	
		}

		// 2005.06.09 add
		private void Application_Idle(object sender, EventArgs e)
		{
			//--Service側が起動していないのに、SuperUserだったらエラーにはしたくない
			if (m_SvrDataMngr.ServiceStatus != ServiceControllerStatus.Running && m_SvrDataMngr.System.IsLogonSuperUser != true) {
				// The warning and Close happen only while this form is still among the open forms.
				// Once it has closed it drops out of Application.OpenForms, so later idle events,
				// which still reach this handler, do not repeat the message.
				foreach (Form frm in Application.OpenForms)
				{
					// Compares references, so only this instance matches. Other open forms are
					// passed over.
					if (Object.Equals( frm, this ))
					{
						SCMessageBoxWrapper.ShowMsgBoxWarning("DataNature Smart サービスが停止しました。\r\nDataNature Smart 管理ツールを終了します。");
						// Closing here runs FormClosing, so the logoff and the final saves still
						// happen after the service stops.
						Close();
						return;
					}
				}
			}
		}
		#endregion

		#region TreeView event
		// TreeNode上でマウスのButtonが押された時の処理
		private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Users who are not administrators cannot start a drag, so they cannot move nodes this
			// way.
			if ( !IsAdministrator() )
				return;

			// The sender is cast to TreeView and reused for selection, focus, the drag call and
			// node removal.
			TreeView	tvSource	= (TreeView)sender;

			// Select drag node
			tvSource.SelectedNode = (TreeNode)e.Item;

			// Change focus to tree recieving DropDown event
			tvSource.Focus();

			// Do drag and drop
			if ( ( tvSource.DoDragDrop( e.Item, DragDropEffects.All ) & DragDropEffects.Move) == DragDropEffects.Move )
			{
				// If move, remove node from source tree
				tvSource.Nodes.Remove( (TreeNode)e.Item );
			}
		}

		#endregion
		#endregion
	}
}
