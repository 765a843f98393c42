/*
 * Event handlers of the server manager form, all working on the shared m_SvrDataMngr with its
 * JobInfo dictionary, System paths and Option. Most handlers resolve the target node with
 * GetTargetNode or GetTargetJobInfo and look up its CJobInfo with SCDneSvrMngrCommon.GetItem. They
 * then act on it, record the outcome with WriteOperationLog, and call
 * EnabledMenuItem(IsAdministrator()) so menu enablement follows the new state. Cut and copy share
 * the two clipboard buffers, and m_tnSelectedOnListView tracks the list selection. Export and run
 * save the system file first so the saved file matches the tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// The menu, toolbar, tree and list event handlers the designer wires.
	/// </summary>
	public partial class CDneSvrMngrFrm
	{
		#region コンテキストメニュー
		/// <summary>ツリーの右クリックメニュー：メニューバーの同じ項目の処理を使う</summary>
		private void InitContextMenuItem()
		{
			// Label editing starts off and is switched on only by the rename and new-folder
			// commands; AfterLabelEdit switches it off again.
			treeView1.LabelEdit = false;
			treeView1.AfterLabelEdit += treeView1_AfterLabelEdit;
			listViewNodes.ItemSelectionChanged += listViewNodes_ItemSelectionChanged;

			JobMenuItemRun.Click += StripMenuRun_Click;
			JobMenuItemExport.Click += StripMenuExport_Click;
			JobMenuItemCut.Click += StripMenuCut_Click;
			JobMenuItemCopy.Click += StripMenuCopy_Click;
			JobMenuItemDelete.Click += StripMenuDelete_Click;
			JobMenuItemEditName.Click += StripMenuEditName_Click;
			// The DBA manager and cleansing items open the property dialog through the same
			// handler as the parameter-file item.
			JobMenuItemExecuteDBAMngr.Click += StripMenuParamFile_Click;
			JobMenuItemExecuteCleansing.Click += StripMenuParamFile_Click;
			// The lambda passes the executable name to StartEtlTool, which shows an error when the
			// file is absent from FolderSystem.
			JobMenuItemExecuteDesigner.Click += (s, e) => StartEtlTool("Designer.exe");
			JobMenuItemExecuteWebReportEnvironment.Click += JobMenuItemJobMenuItemExecuteWebReportEnvironment_Click;
			JobMenuItemParamFile.Click += StripMenuParamFile_Click;
			JobMenuItemProperty.Click += StripMenuProperty_Click;

			FolderMenuItemCreateJob.Click += MenuItemCreateJob_Click;
			FolderMenuItemCreateFolder.Click += StripMenuCreateFolder_Click;
			FolderMenuItemImport.Click += StripMenuImport_Click;
			FolderMenuItemExport.Click += StripMenuExport_Click;
			FolderMenuItemCut.Click += StripMenuCut_Click;
			FolderMenuItemCopy.Click += StripMenuCopy_Click;
			FolderMenuItemPaste.Click += StripMenuPaste_Click;
			FolderMenuItemEditName.Click += StripMenuEditName_Click;
			FolderMenuItemDelete.Click += StripMenuDelete_Click;

			RootMenuItemNewJob.Click += MenuItemCreateJob_Click;
			RootMenuItemNewFolder.Click += StripMenuCreateFolder_Click;
			RootMenuItemImport.Click += StripMenuImport_Click;
			RootMenuItemExport.Click += StripMenuExport_Click;
			RootMenuItemPaste.Click += StripMenuPaste_Click;

			// A new item under the scheduling root goes straight to schedule creation instead of
			// through MenuItemCreateJob_Click.
			SchedulingMenuItemNewJob.Click += StripMenuCreateSchedule_Click;
			SchedulingMenuItemNewFolder.Click += StripMenuCreateFolder_Click;
			SchedulingMenuItemImport.Click += StripMenuImport_Click;
			SchedulingMenuItemExport.Click += StripMenuExport_Click;
			SchedulingMenuItemPaste.Click += StripMenuPaste_Click;

			MenuItemNewUser.Click += StripMenuCreateUser_Click;
			MenuItemImportUser.Click += ToolStripMenuItemImportUser_Click;
			MenuItemExportUser.Click += ToolStripMenuItemExportUser_Click;
			MenuItemNewGroup.Click += StripMenuCreateGroup_Click;
			MenuItemImportGroup.Click += ToolStripMenuItemImportGroup_Click;
			MenuItemExportGroup.Click += ToolStripMenuItemExportGroup_Click;
			MenuItemImportGroupMember.Click += SecurityMenuItemImportMember_Click;
			MenuItemExportGroupMember.Click += SecurityMenuItemExportMember_Click;
			MenuItemNewFuncButton.Click += StripMenuCreateFuncButton_Click;
			MenuItemNewFilter.Click += StripMenuCreateFilter_Click;
			MenuItemNewAutoFilter.Click += StripMenuCreateAutoFilter_Click;

			SecurityMenuItemDelete.Click += StripMenuDelete_Click;
			SecurityMenuItemEditName.Click += StripMenuEditName_Click;
			SecurityMenuItemClearPassword.Click += SecurityMenuItemClearPassword_Click;
			SecurityMenuItemImportMember.Click += SecurityMenuItemImportMember_Click;
			SecurityMenuItemExportMember.Click += SecurityMenuItemExportMember_Click;
			SecurityMenuItemProperty.Click += StripMenuProperty_Click;

			SchedulingMenuItemRun.Click += StripMenuRun_Click;
			SchedulingMenuItemExportItem.Click += StripMenuExport_Click;
			SchedulingMenuItemCut.Click += StripMenuCut_Click;
			SchedulingMenuItemCopy.Click += StripMenuCopy_Click;
			SchedulingMenuItemDelete.Click += StripMenuDelete_Click;
			SchedulingMenuTaskDelete.Click += SchedulingMenuTaskDelete_Click;
			SchedulingMenuItemEditItem.Click += StripMenuEditName_Click;
			SchedulingMenuItemProperty.Click += StripMenuProperty_Click;
		}

		/// <summary>新しいジョブ（右クリック）：選んだフォルダー／最上位の機能のジョブを作る</summary>
		private void MenuItemCreateJob_Click(object sender, EventArgs e)
		{
			CJobInfo JobInfo = GetTargetJobInfo();
			if (JobInfo == null) return;
			// Schedules go through their own creation path; every other kind creates a job of the
			// selected node's function.
			if (JobInfo.FuncKind == CJobInfo.EFuncKind.SCHEDULING) StripMenuCreateSchedule_Click(sender, e);
			else CreateJob(JobInfo.FuncKind);
		}

		/// <summary>パスワードの初期化（空にする）</summary>
		private void SecurityMenuItemClearPassword_Click(object sender, EventArgs e)
		{
			CUserInfo UserInfo = GetTargetJobInfo() as CUserInfo;
			// Runs only for a user item and an administrator; any other selection does nothing.
			if (UserInfo == null || !IsAdministrator()) return;
			if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(string.Format("「{0}」のパスワードを初期化しますか？", UserInfo.Name), Text)) return;
			// The password is emptied in memory first and then persisted. The log records whether
			// SavePassword succeeded.
			UserInfo.Password = "";
			bool fRet = CUserInfo.SavePassword(UserInfo);
			WriteOperationLog(fRet, CLogInfo.EOpeLogCategory.USER, CLogInfo.EOpeLogActionCode.CLEAR_PASSWORD, UserInfo.Name, "", "");
		}

		/// <summary>タスクの削除：選んだスケジュールのタスク（スケジュールと同じ名前）を削除する</summary>
		private void SchedulingMenuTaskDelete_Click(object sender, EventArgs e)
		{
			CSchedulingInfo SchedulingInfo = GetTargetJobInfo() as CSchedulingInfo;
			if (SchedulingInfo == null || !IsAdministrator()) return;
			string strErrMsg;
			// The task is addressed by the schedule's name. The error is shown only on failure,
			// but the log is written either way.
			bool fRet = CSchedulingInfo.DeleteTask(SchedulingInfo.Name, out strErrMsg);
			if (!fRet)
			{
				SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、タスクの削除ができませんでした。\r\n{0}", strErrMsg), Text);
			}
			WriteOperationLog(fRet, CLogInfo.EOpeLogCategory.SCHEDULING, CLogInfo.EOpeLogActionCode.TASK_DELETE, SchedulingInfo.Name, "", "");
		}

		private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Turned off at once so a later click does not start an edit by itself.
			treeView1.LabelEdit = false;
			// Label is null when the edit is cancelled or the text is unchanged, and that case
			// keeps the old name.
			if (string.IsNullOrEmpty(e.Label)) { e.CancelEdit = true; return; }
			// When RenameNode refuses, CancelEdit puts the old text back on the node.
			e.CancelEdit = !RenameNode(e.Node, e.Label);
		}

		/// <summary>名前の変更（同じ階層に同じ名前があれば断る）</summary>
		internal bool RenameNode(TreeNode tnNode, string strName)
		{
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tnNode, m_SvrDataMngr.JobInfo);
			if (JobInfo == null) return false;
			// Looks among the siblings under the node's parent, passing the item's ID and element
			// type.
			TreeNode tnSame = SCDneSvrMngrCommon.FindSameNode(tnNode.Parent.Nodes, strName, JobInfo.JobID, JobInfo.ElementType, m_SvrDataMngr.JobInfo);
			// A found node counts as a clash only if it sits under the same parent.
			if (tnSame != null && tnSame.Parent == tnNode.Parent)
			{
				SCDneSvrMngrCommon.ShowMessage_ExistsSameItem(JobInfo.FuncKind);
				return false;
			}
			JobInfo.Name = strName;
			tnNode.Text = strName;
			// FullPath is read after Text is set so it holds the new name. For example, renaming
			// "A" under "Root\Jobs" stores "Root\Jobs\NewName".
			JobInfo.FullPath = tnNode.FullPath;
			// Persists the item, and the rename is logged as success unconditionally.
			JobInfo.UpdateJob();
			WriteOperationLog(true, GetOpeLogCategory(JobInfo.FuncKind), CLogInfo.EOpeLogActionCode.NAME_UPDATE, strName, "", "");
			return true;
		}

		/// <summary>ツールバーの表示切替（右クリックメニュー）</summary>
		private void ContextMenuFuncButton_Click(object sender, EventArgs e)
		{
			VisibleFuncButton_ContextMenuFuncButton();
		}

		/// <summary>ツールバーの表示切替（ツールメニューの複製）：元の項目のチェックを合わせる</summary>
		private void ToolStripMenuItemTool_Click(object sender, EventArgs e)
		{
			// The sender must be a ToolStripMenuItem, because the cast throws otherwise.
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem src in new[] { FuncButtonMenuItemFile, FuncButtonMenuItemSecurity, FuncButtonMenuItemJob, FuncButtonMenuItemScheduling,
				FuncButtonMenuItemExecute, FuncButtonMenuItemEdit, FuncButtonMenuItemDisplay, FuncButtonMenuItemTool, FuncButtonMenuItemHelp,
				FuncButtonMenuItemShowBtnName, FuncButtonMenuItemFixedToolBar })
			{
				// The copy under the Tool menu is matched to its original by Name, so both must
				// share the same Name.
				if (src.Name == item.Name) src.Checked = item.Checked;
			}
			VisibleFuncButton_ContextMenuFuncButton();
		}

		private void FuncButtonMenuItemSetDefaultToolBarInfo_Click(object sender, EventArgs e)
		{
			SetDefaultToolBarSetting();
		}

		/// <summary>ツールバーの表示をメニューのチェックに合わせる</summary>
		private void VisibleFuncButton_ContextMenuFuncButton()
		{
			toolStripFile.Visible = FuncButtonMenuItemFile.Checked;
			toolStripSecurity.Visible = FuncButtonMenuItemSecurity.Checked;
			toolStripJob.Visible = FuncButtonMenuItemJob.Checked;
			toolStripScheduling.Visible = FuncButtonMenuItemScheduling.Checked;
			toolStripExecute.Visible = FuncButtonMenuItemExecute.Checked;
			toolStripEdit.Visible = FuncButtonMenuItemEdit.Checked;
			toolStripDisplay.Visible = FuncButtonMenuItemDisplay.Checked;
			toolStripTool.Visible = FuncButtonMenuItemTool.Checked;
			toolStripHelp.Visible = FuncButtonMenuItemHelp.Checked;
			foreach (ToolStrip ts in new[] { toolStripFile, toolStripSecurity, toolStripJob, toolStripScheduling, toolStripExecute, toolStripEdit, toolStripDisplay, toolStripTool, toolStripHelp })
			{
				// A fixed toolbar hides every grip; otherwise the grips are shown.
				ts.GripStyle = FuncButtonMenuItemFixedToolBar.Checked ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
				foreach (ToolStripItem item in ts.Items)
				{
					// Only ToolStripButton items switch between image with text and image only;
					// other item types keep their style.
					if (item is ToolStripButton) item.DisplayStyle = FuncButtonMenuItemShowBtnName.Checked ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
				}
			}
			// Copies the checks back from the originals to the Tool menu copies, the reverse of
			// ToolStripMenuItemTool_Click. Separators and other non-menu items are skipped.
			foreach (ToolStripItem item in ToolStripMenuItemTool.DropDownItems)
			{
				ToolStripMenuItem mi = item as ToolStripMenuItem;
				if (mi == null) continue;
				foreach (ToolStripMenuItem src in new[] { FuncButtonMenuItemFile, FuncButtonMenuItemSecurity, FuncButtonMenuItemJob, FuncButtonMenuItemScheduling,
					FuncButtonMenuItemExecute, FuncButtonMenuItemEdit, FuncButtonMenuItemDisplay, FuncButtonMenuItemTool, FuncButtonMenuItemHelp,
					FuncButtonMenuItemShowBtnName, FuncButtonMenuItemFixedToolBar })
				{
					if (src.Name == mi.Name) mi.Checked = src.Checked;
				}
			}
		}
		#endregion

		#region ファイル
		private void StripMenuLoad_Click(object sender, EventArgs e)
		{
			ReloadSystemFile();
		}

		/// <summary>システムファイルを読み直して木とメニューを作り直す</summary>
		internal bool ReloadSystemFile()
		{
			// The logged-on account is kept across LoadXml and put back after a successful load,
			// so a reload keeps the current account.
			string strAccount = m_SvrDataMngr.Option.Account_Logon;
			bool fRet = LoadXml(m_SvrDataMngr.System.PathSystemFile);
			// Logged before the refresh and whatever the result. The tree texts, menus, sort order
			// and enablement are rebuilt only when loading succeeded.
			WriteOperationLog(fRet, CLogInfo.EOpeLogCategory.FILE, CLogInfo.EOpeLogActionCode.OPEN_SYSTEM_FILE, m_SvrDataMngr.System.PathSystemFile, "", "");
			if (fRet)
			{
				m_SvrDataMngr.Option.Account_Logon = strAccount;
				SetFuncNodeText();
				SetMenuJobText();
				SortTreeViewNode();
				EnabledMenuItem(IsAdministrator());
			}
			return fRet;
		}

		private void StripMenuSave_Click(object sender, EventArgs e)
		{
			SaveXml(m_SvrDataMngr.System.PathSystemFile, true);
			// The reload is requested only after SaveXml has written the file.
			DemandSvcLoadSystemFileInfo();
		}

		private void StripMenuSaveAs_Click(object sender, EventArgs e) { ExportXml(); }
		/// <summary>
		/// Menus are refreshed after the restore because the loaded file can change what is
		/// enabled.
		/// </summary>
		private void StripMenuRestore_Click(object sender, EventArgs e) { ImportXml(); EnabledMenuItem(IsAdministrator()); }

		/// <summary>ジョブのインポート：ジョブのエクスポートのファイル（.export）を選んで、その項目を選んだフォルダーに加える</summary>
		private void StripMenuImport_Click(object sender, EventArgs e)
		{
			// Only administrators can import.
			if (!IsAdministrator()) return;
			using (OpenFileDialog dlg = new OpenFileDialog() { Title = "インポート", Filter = "エクスポートファイル(*.export)|*.export|すべてのファイル|*.*", CheckFileExists = true })
			{
				if (DialogResult.OK != dlg.ShowDialog(this)) return;
				int nCount = ImportJobs(dlg.FileName);
				// A count of zero still logs success; only -1, meaning the archive could not be
				// read, logs failure.
				WriteOperationLog(nCount >= 0, CLogInfo.EOpeLogCategory.TOOL, CLogInfo.EOpeLogActionCode.IMPORT, dlg.FileName, "", "");
			}
			EnabledMenuItem(IsAdministrator());
		}

		/// <summary>
		/// CExportJobDlg のファイル（ExportId.xml の管理ID、ExportItem.xml のシステムファイル、Filter・AutoFilter フォルダー）を読み、
		/// 各項目を新しい管理IDで選んだフォルダー（違う機能ならその最上位）に加え、フィルターファイルを新しい管理IDの名前で写す。
		/// 同じ機能に同じ名前の項目があれば、ライセンスで許可されていない機能なら加えない。加えた数（読めなければ -1）を返す。
		/// </summary>
		internal int ImportJobs(string strPath)
		{
			string strFolder = Path.Combine(m_SvrDataMngr.System.FolderTemp, "Import");
			try
			{
				// Clears a previous import first, since ExtractToDirectory throws when a file it
				// would write already exists and leftovers would otherwise mix in.
				if (Directory.Exists(strFolder)) Directory.Delete(strFolder, true);
				// The .export file is a zip archive extracted into the temporary Import folder.
				System.IO.Compression.ZipFile.ExtractToDirectory(strPath, strFolder);
				XmlDocument xmlIds = new XmlDocument(), xmlItems = new XmlDocument();
				xmlIds.Load(Path.Combine(strFolder, "ExportId.xml"));
				xmlItems.Load(Path.Combine(strFolder, "ExportItem.xml"));
				int nCount = 0;
				foreach (XmlElement xmlId in xmlIds.SelectNodes("//Export/Item"))
				{
					ulong ulOldID;
					// Entries whose ID attribute is not a number are skipped.
					if (!ulong.TryParse(xmlId.GetAttribute("ID"), out ulOldID)) continue;
					// Matches an element of any name whose job-ID attribute equals the old ID and
					// whose element-type attribute is the enum name ITEM. For example, old ID 42
					// selects the element with job ID "42" and type "ITEM".
					XmlElement xmlItem = xmlItems.SelectSingleNode(string.Format("//*[@{0}='{1}' and @{2}='{3}']", CJobInfo.XML_ATR_JOB_ID, ulOldID,
						CJobInfo.XML_ATR_ELEMENT_TYPE, CJobInfo.EElementType.ITEM)) as XmlElement;
					if (xmlItem == null) continue;
					// Enum.Parse throws on an unknown function name. The catch below then ends the
					// whole import with -1, while the items already added remain in the tree.
					CJobInfo JobInfo = NewJobInfo((CJobInfo.EFuncKind)Enum.Parse(typeof(CJobInfo.EFuncKind), xmlItem.GetAttribute(CJobInfo.XML_ATR_FUNC_KIND)));
					if (JobInfo == null) continue;
					// Keeps the fresh ID from NewJobInfo and assigns it again after loading, since
					// the loaded element carries the old ID.
					ulong ulNewID = JobInfo.JobID;
					// The TreeNode here is a throwaway; the real node is made later by AddJobNode.
					JobInfo.LoadElement_Item(xmlItem, new TreeNode());
					JobInfo.JobID = ulNewID;
					// Checks the function root's child nodes for an item with the same name. A
					// duplicate shows a message and is skipped while the remaining items continue.
					if (SCDneSvrMngrCommon.FindSameNode(GetFuncRootNode(JobInfo.FuncKind).Nodes, JobInfo.Name, CJobInfo.EElementType.ITEM, m_SvrDataMngr.JobInfo) != null)
					{
						SCDneSvrMngrCommon.ShowMessage_ExistsSameItem(JobInfo.FuncKind);
						continue;
					}
					// an imported item is a new item: the licence gate of CreateItem
					if (!SCDneSvrMngrCommon.CheckLicense(JobInfo, m_SvrDataMngr.System, Text)) continue;
					if (JobInfo is CFilterInfo)
					{
						CFilterInfo FilterInfo = (CFilterInfo)JobInfo;
						// The source setting file is looked up in the archive's Filter folder by
						// the file name of the old path.
						string strSrc = Path.Combine(strFolder, "Filter", Path.GetFileName(FilterInfo.PathFilterSetting));
						// The new setting path is the new ID plus an extension, so ID 1005 gives
						// "1005.fil". A missing source leaves this path set without copying a
						// file, and an existing target is overwritten.
						FilterInfo.PathFilterSetting = string.Format("{0}.fil", ulNewID);
						if (File.Exists(strSrc)) File.Copy(strSrc, FilterInfo.PathFilterSetting, true);
					}
					else if (JobInfo is CAutoFilterInfo)
					{
						CAutoFilterInfo AutoFilterInfo = (CAutoFilterInfo)JobInfo;
						string strSrc = Path.Combine(strFolder, "AutoFilter", Path.GetFileName(AutoFilterInfo.PathAutoFilterSetting));
						AutoFilterInfo.PathAutoFilterSetting = string.Format("{0}.afil", ulNewID);
						if (File.Exists(strSrc)) File.Copy(strSrc, AutoFilterInfo.PathAutoFilterSetting, true);
					}
					AddJobNode(JobInfo, GetCreateParentNode(JobInfo.FuncKind));
					nCount++;
				}
				return nCount;
			}
			catch (Exception ex)
			{
				// Any exception, including a bad archive or missing XML files, shows the message
				// and yields -1.
				SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionMessage("インポート中に例外が発生しました。", ex), Text);
				return -1;
			}
		}

		/// <summary>ジョブのエクスポート</summary>
		private void StripMenuExport_Click(object sender, EventArgs e)
		{
			// The dialog finds the selected node by its FullPath under the root it is given, so the root is the tree's top
			TreeNode tnRootUI = treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace];
			// The export copies the system file as saved, so the items made since are saved first (as the run does)
			SaveXml(m_SvrDataMngr.System.PathSystemFile);
			// With no target node the tree's top node is passed as the selection as well.
			using (CExportJobDlg dlg = new CExportJobDlg(m_SvrDataMngr, tnRootUI, GetTargetNode() ?? tnRootUI, imageList))
			{
				dlg.ShowDialog(this);
			}
		}

		private void StripMenuExit_Click(object sender, EventArgs e) { Close(); }
		#endregion

		#region 作成
		private void StripMenuCreateUser_Click(object sender, EventArgs e) { CreateItem(CJobInfo.EFuncKind.USER); }
		private void StripMenuCreateGroup_Click(object sender, EventArgs e) { CreateItem(CJobInfo.EFuncKind.GROUP); }
		private void StripMenuCreateFuncButton_Click(object sender, EventArgs e) { CreateItem(CJobInfo.EFuncKind.FUNCBUTTON); }
		private void StripMenuCreateFilter_Click(object sender, EventArgs e) { CreateItem(CJobInfo.EFuncKind.FILTER); }
		private void StripMenuCreateAutoFilter_Click(object sender, EventArgs e) { CreateItem(CJobInfo.EFuncKind.AUTOFILTER); }
		private void StripMenuCreateExtract_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.EXTRACT); }
		private void StripMenuCreateCleansing_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.CLEANSING); }
		private void StripMenuCreateDataMatching_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.DATA_MATCHING); }
		private void StripMenuCreateSummary_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.SUMMARY); }
		private void StripMenuCreateFileAppend_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.FILE_APPEND); }
		private void StripMenuCreateETL_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.ETL); }
		private void StripMenuCreateAppend_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.APPEND); }
		private void StripMenuCreateDataNature_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.DATANATURE); }
		private void StripMenuCreateExcel_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.EXCEL); }
		private void StripMenuCreateCsv_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.CSV); }
		private void StripMenuCreatePdf_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.PDF); }
		private void StripMenuCreateHtml_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.HTML); }
		private void StripMenuCreateWebReport_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.WEBREPORT); }
		private void StripMenuCreateExApp_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.EXAPP); }
		private void StripMenuCreateSchedule_Click(object sender, EventArgs e) { CreateJob(CJobInfo.EFuncKind.SCHEDULING); }

		/// <summary>
		/// Jobs get PrepareCreateNewJob before CreateItem; users, groups, function buttons and
		/// filters call CreateItem directly.
		/// </summary>
		private void CreateJob(CJobInfo.EFuncKind eFuncKind)
		{
			PrepareCreateNewJob(eFuncKind);
			CreateItem(eFuncKind);
		}

		/// <summary>フォルダーの作成（ジョブ／スケジュール）</summary>
		private void StripMenuCreateFolder_Click(object sender, EventArgs e)
		{
			// Only administrators can create folders.
			if (!IsAdministrator()) return;
			// Only the scheduling menu item and toolbar button count as schedule requests; any
			// other sender, including the context menus, uses the target node.
			bool fSchedule = sender == StripMenuCreateScheduleFolder || sender == tsbtnCreateFolderScheduling;
			TreeNode Parent = fSchedule ? GetCreateParentNode(CJobInfo.EFuncKind.SCHEDULING) : GetTargetNode();
			CJobInfo ParentInfo = SCDneSvrMngrCommon.GetItem(Parent, m_SvrDataMngr.JobInfo);
			if (ParentInfo == null) return;
			// When an item is selected, its parent folder receives the new folder.
			if (ParentInfo.ElementType == CJobInfo.EElementType.ITEM) Parent = Parent.Parent;
			string strName = "新しいフォルダー";
			// Tries the base name, then "(2)", "(3)" and so on. If the base name and "(2)" both
			// exist under Parent, the folder is named "(3)".
			for (int i = 2; SCDneSvrMngrCommon.FindSameNode(Parent.Nodes, strName, CJobInfo.EElementType.FOLDER, m_SvrDataMngr.JobInfo) != null; i++)
			{
				strName = string.Format("新しいフォルダー ({0})", i);
			}
			TreeNode tn = CreateFolder(Parent, strName);
			WriteOperationLog(true, GetOpeLogCategory(ParentInfo.FuncKind), CLogInfo.EOpeLogActionCode.FOLDER_CREATE, strName, "", "");
			// Label editing opens on the new folder so the user names it at once; AfterLabelEdit
			// then renames it through RenameNode.
			treeView1.LabelEdit = true;
			tn.BeginEdit();
		}
		#endregion

		#region 編集
		private void StripMenuCut_Click(object sender, EventArgs e)
		{
			TreeNode tn = GetTargetNode();
			// Cut and copy each clear the other buffer, so at most one of them holds a node, and
			// menus are refreshed so paste becomes available.
			m_CutBuffer = new STreeNodeInfo() { Node = tn, JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo) };
			m_CopyBuffer = new STreeNodeInfo();
			EnabledMenuItem(IsAdministrator());
		}

		private void StripMenuCopy_Click(object sender, EventArgs e)
		{
			TreeNode tn = GetTargetNode();
			m_CopyBuffer = new STreeNodeInfo() { Node = tn, JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo) };
			m_CutBuffer = new STreeNodeInfo();
			EnabledMenuItem(IsAdministrator());
		}

		private void StripMenuPaste_Click(object sender, EventArgs e)
		{
			// PasteNode returns null when the target cannot take the buffered node.
			if (PasteNode(GetTargetNode()) == null)
			{
				SCMessageBoxWrapper.ShowMsgBoxWarning("ここには貼り付けできません。", Text);
			}
		}

		private void StripMenuDelete_Click(object sender, EventArgs e)
		{
			TreeNode tn = GetTargetNode();
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
			// Unknown nodes and read-only items are ignored.
			if (JobInfo == null || JobInfo.Readonly) return;
			if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(string.Format("「{0}」を削除しますか？", JobInfo.Name), Text)) return;
			DeleteNode(tn);
			// The CJobInfo was read before DeleteNode, so its name and kind are still available
			// for the log; folders and items get different action codes.
			WriteOperationLog(true, GetOpeLogCategory(JobInfo.FuncKind), JobInfo.ElementType == CJobInfo.EElementType.FOLDER ? CLogInfo.EOpeLogActionCode.FOLDER_DELETE : CLogInfo.EOpeLogActionCode.ITEM_DELETE, JobInfo.Name, "", "");
			EnabledMenuItem(IsAdministrator());
		}

		private void StripMenuEditName_Click(object sender, EventArgs e)
		{
			TreeNode tn = GetTargetNode();
			if (tn == null) return;
			treeView1.LabelEdit = true;
			tn.BeginEdit();
		}

		/// <summary>プロパティ：機能区分に合ったダイアログで編集する</summary>
		private void StripMenuProperty_Click(object sender, EventArgs e)
		{
			ShowProperty(GetTargetNode());
		}

		private void ShowProperty(TreeNode tn)
		{
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
			// Only ITEM nodes have properties, so folders and roots do nothing.
			if (JobInfo == null || JobInfo.ElementType != CJobInfo.EElementType.ITEM) return;
			// Update mode needs an administrator and a writable item; everything else opens
			// read-only.
			CPropertyDlg.EJobPropertyMode eMode = IsAdministrator() && !JobInfo.Readonly ? CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE : CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_READONLY;
			SCDneDataMngrCommon.stFindDlgOption stFind = new SCDneDataMngrCommon.stFindDlgOption();
			// Init gives the find option a non-null keyword list before it is passed to the
			// dialog.
			stFind.Init();
			if (DialogResult.OK == SCDneSvrMngrCommon.ShowPropertyDlg(this, JobInfo, eMode, IsAdministrator(), tn.Parent, m_SvrDataMngr.JobInfo, m_SvrDataMngr.Option, m_SvrDataMngr.LogClient, stFind, m_SvrDataMngr, GetFuncRootNode(JobInfo.FuncKind),
				imageList, dgGetPublicDirInfoFile: GetPublicDirInfoFile, dgConvertVirPathIntoPhyPath: ConvertVirPathIntoPhyPath, SchedulingRootNode: GetFuncRootNode(CJobInfo.EFuncKind.SCHEDULING), JobNode: GetJobSettingNode()))
			{
				// On OK the node text follows the item name, which may have changed in the dialog.
				tn.Text = JobInfo.Name;
				WriteOperationLog(true, GetOpeLogCategory(JobInfo.FuncKind), CLogInfo.EOpeLogActionCode.ITEM_UPDATE, JobInfo.Name, "", "");
			}
			else JobInfo.Name = tn.Text;
		}

		/// <summary>公開フォルダーの仮想パスをグループの公開フォルダーの物理パスにする（フィルターの定義ダイアログが使う）</summary>
		private bool ConvertVirPathIntoPhyPath(string strVirPath, ulong ullGroupID, ref string strPhyPath)
		{
			// An ID that is missing or not a group yields false.
			CGroupInfo GroupInfo = SCDneSvrMngrCommon.GetItem(ullGroupID, m_SvrDataMngr.JobInfo) as CGroupInfo;
			// Existence is not checked, so the physical path is returned even for a file that is
			// not there.
			return GroupInfo != null && SCDneDataMngrCommon.ConvertVirtual2PhysicalPath(strVirPath, GroupInfo.FolderPublic, ref strPhyPath, false);
		}

		/// <summary>公開フォルダー情報ファイル（フィルターの定義ダイアログの追加...が使う）：更新を求められたときとないときにシステムの公開フォルダーから書く</summary>
		private string GetPublicDirInfoFile(bool fRenewal)
		{
			// The file is rebuilt when renewal is requested or the file is missing; otherwise the
			// existing file's path is returned.
			if (fRenewal || !File.Exists(m_SvrDataMngr.System.PathPublicFolderInfo)) m_SvrDataMngr.CreatePublicFolderInfo();
			return m_SvrDataMngr.System.PathPublicFolderInfo;
		}
		#endregion

		#region 実行
		/// <summary>実行：システムファイルを保存して dnepJobMngr.exe に渡す</summary>
		private void StripMenuRun_Click(object sender, EventArgs e)
		{
			TreeNode tn = GetTargetNode();
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
			if (JobInfo == null || JobInfo.ElementType != CJobInfo.EElementType.ITEM) return;
			// The licence is checked before saving, so a refused run leaves the system file
			// unsaved.
			if (!SCDneSvrMngrCommon.CheckLicense(JobInfo, m_SvrDataMngr.System, Text)) return;
			// Saved before the job manager starts, so it runs with the current settings.
			SaveXml(m_SvrDataMngr.System.PathSystemFile);
			bool fRet = SCDneSvrMngrCommon.ExecuteJobMngr(JobInfo, CJobInfo.EParentProcessType.SvrMngr, m_SvrDataMngr.LogClient);
			// The log records whether ExecuteJobMngr reported success.
			WriteOperationLog(fRet, GetOpeLogCategory(JobInfo.FuncKind), CLogInfo.EOpeLogActionCode.EXEC_JOB, JobInfo.Name, "", "");
		}
		#endregion

		#region 表示・検索
		private void StripMenuItemDispRefresh_Click(object sender, EventArgs e) { SortTreeViewNode(); }

		/// <summary>検索ダイアログ（データフィルター・テーブルフィルター）</summary>
		private void StripMenuItemFind_Click(object sender, EventArgs e)
		{
			CJobInfo JobInfo = GetTargetJobInfo();
			// Only an automatic-filter selection opens that kind; anything else, including no
			// selection, opens the data-filter search.
			CJobInfo.EFuncKind eFuncKind = JobInfo != null && JobInfo.FuncKind == CJobInfo.EFuncKind.AUTOFILTER ? CJobInfo.EFuncKind.AUTOFILTER : CJobInfo.EFuncKind.FILTER;
			using (CFindDlg dlg = new CFindDlg(eFuncKind, m_SvrDataMngr.JobInfo, treeView1.Nodes[0], imageList, m_SvrDataMngr.Option, m_SvrDataMngr.LogClient, m_SvrDataMngr, GetPublicDirInfoFile, ConvertVirPathIntoPhyPath))
			{
				dlg.ShowDialog(this);
			}
		}

		private void toolStripBtnFindNext_Click(object sender, EventArgs e) { FindTreeView(true); }
		private void toolStripBtnFindBefore_Click(object sender, EventArgs e) { FindTreeView(false); }

		/// <summary>検索オプション：大文字小文字の区別と完全一致を切り替える</summary>
		private void toolStripBtnFindOption_Click(object sender, EventArgs e)
		{
			// Switches PARTIAL to COMPLEATE and every other mode, front and behind match included,
			// to PARTIAL.
			m_FindOption_Node.OptionOfSearch = m_FindOption_Node.OptionOfSearch == SCDneDataMngrCommon.EOptionOfSearch.PARTIAL
				? SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE : SCDneDataMngrCommon.EOptionOfSearch.PARTIAL;
			tsLabel.Text = CCommon.GetEnumMessage(m_FindOption_Node.OptionOfSearch, typeof(SCDneDataMngrCommon.EOptionOfSearch));
		}

		private void toolStripTextKeyword_Enter(object sender, EventArgs e)
		{
			// A Tag of true marks the grey placeholder text. Entering clears it and restores the
			// normal colour, and Leave sets the placeholder again when the box is empty.
			if (true.Equals(toolStripTextKeyword.Tag)) { toolStripTextKeyword.Text = ""; toolStripTextKeyword.ForeColor = SystemColors.WindowText; toolStripTextKeyword.Tag = false; }
		}

		private void toolStripTextKeyword_Leave(object sender, EventArgs e)
		{
			if (toolStripTextKeyword.Text.Length == 0) { toolStripTextKeyword.Text = "検索文字列を入力"; toolStripTextKeyword.ForeColor = Color.LightGray; toolStripTextKeyword.Tag = true; }
		}

		private void toolStripTextKeyword_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter searches forward, and Handled keeps the key from being processed further by
			// the box.
			if (e.KeyChar == (char)Keys.Enter) { FindTreeView(true); e.Handled = true; }
		}

		private void tsLabel_MouseDown(object sender, MouseEventArgs e)
		{
			if (treeView1.SelectedNode != null) ShowNodeInfo(treeView1.SelectedNode);
		}
		#endregion

		#region ツール
		private void StripMenuConnectUsersDialog_Click(object sender, EventArgs e)
		{
			using (CConnectUsersDlg dlg = new CConnectUsersDlg(m_SvrDataMngr)) dlg.ShowDialog(this);
		}

		/// <summary>環境設定（システム情報とライセンス）</summary>
		private void StripMenuItemSystem_Click(object sender, EventArgs e)
		{
			// The status is passed as a lambda so the dialog reads the current service status
			// whenever it asks.
			using (CSystemInfoDlg dlg = new CSystemInfoDlg(DemandSvcLoadSystemFileInfo))
			{
				dlg.SystemInfo = m_SvrDataMngr.System;
				dlg.ServiceStatus = () => m_SvrDataMngr.ServiceStatus;
				dlg.ShowDialog(this);
			}
			// Root nodes and menus are re-enabled after the dialog closes so changes made in it
			// take effect.
			EnabledRootNode();
			EnabledMenuItem(IsAdministrator());
		}

		/// <summary>オプション：オプション設定をプロパティグリッドで編集する</summary>
		private void StripMenuItemOption_Click(object sender, EventArgs e)
		{
			using (Form dlg = new Form() { Text = "オプション", ClientSize = new Size(520, 480), StartPosition = FormStartPosition.CenterParent })
			{
				// The grid edits the Option object directly, so changes apply as they are made and
				// there is no cancel.
				PropertyGrid grid = new PropertyGrid() { Dock = DockStyle.Fill, SelectedObject = m_SvrDataMngr.Option, ToolbarVisible = false };
				// The button's DialogResult of OK closes the modal form.
				Button btnClose = new Button() { Text = "閉じる", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				dlg.Controls.Add(grid);
				dlg.Controls.Add(btnClose);
				dlg.ShowDialog(this);
			}
			// Logged as a settings update every time, whether or not anything changed.
			WriteOperationLog(true, CLogInfo.EOpeLogCategory.OPTION, CLogInfo.EOpeLogActionCode.SETTING_UPDATE, "", "", "");
		}

		private void StripMenuItemExport_Click(object sender, EventArgs e) { ShowOutputHtmlDlg(); }
		private void StripMenuConvert_Click(object sender, EventArgs e) { ConvertDne3Jobs(); }

		private void StripMenuItemVersion_Click(object sender, EventArgs e)
		{
			CSystemInfo s = m_SvrDataMngr.System;
			using (CVersionInfo dlg = new CVersionInfo(CVersionInfo.EMode.SVRMNGR, s.Company, s.User, s.Serial, s.Revision)) dlg.ShowDialog(this);
		}

		private void StripMenuODBC_Click(object sender, EventArgs e) { SCExecuteTool.ExecuteODBCAdministrator(); }

		/// <summary>ログビューアー（dneLogViewer.exe）</summary>
		private void StripMenuLogViewer_Click(object sender, EventArgs e)
		{
			StartTool(Path.Combine(m_SvrDataMngr.System.FolderSystem, "dneLogViewer.exe"), "");
		}

		/// <summary>別名設定（022 の別名管理：接続してからテーブルと項目の別名を付ける）</summary>
		private void StripMenuDataSource_Click(object sender, EventArgs e)
		{
			SCExport.DataSourceMngr(new CDBASourceDataInfo() { SystemDirectory = m_SvrDataMngr.System.FolderSystem }, false);
		}

		private void StartTool(string strPath, string strArgs)
		{
			// A missing executable shows an error and nothing is started.
			if (!File.Exists(strPath))
			{
				SCMessageBoxWrapper.ShowMsgBoxError(string.Format("{0}が見つかりません。", strPath), Text);
				return;
			}
			SCExecuteTool.StartProcess(false, new ProcessStartInfo(strPath, strArgs) { UseShellExecute = false });
		}

		/// <summary>
		/// Opening these drop-downs refreshes enablement so the items match the current selection
		/// and rights.
		/// </summary>
		private void ToolStripMenuTool_DropDownOpened(object sender, EventArgs e) { EnabledMenuItem(IsAdministrator()); }
		private void tsddbtnCreateFile_DropDownOpened(object sender, EventArgs e) { EnabledMenuItem(IsAdministrator()); }
		private void tsddbtnExportData_DropDownOpened(object sender, EventArgs e) { EnabledMenuItem(IsAdministrator()); }
		private void StripMenuETLMngr_DropDownOpened(object sender, EventArgs e) { IsEnabledETLVersion(); }

		/// <summary>ETL の各ツール：ツールはここに無いので、その「見つからない」経路</summary>
		private void StartEtlTool(string strExe)
		{
			StartTool(Path.Combine(m_SvrDataMngr.System.FolderSystem, strExe), "");
		}
		private void StripMenuETLJobMonitor_Click(object sender, EventArgs e) { StartEtlTool("JobMonitor.exe"); }
		private void StripMenuETLDocGenerator_Click(object sender, EventArgs e) { StartEtlTool("DocGenerator.exe"); }
		private void StripMenuETLLogViewer_Click(object sender, EventArgs e) { StartEtlTool("LogViewer.exe"); }
		private void StripMenuETLSystemTool_Click(object sender, EventArgs e) { StartEtlTool("SystemTool.exe"); }
		private void StripMenuETLSystemLogViewe_Click(object sender, EventArgs e) { StartEtlTool("SystemLogViewer.exe"); }
		private void StripMenuETLRepoC_Click(object sender, EventArgs e) { StartEtlTool("RepositoryMaintenance.exe"); }
		private void StripMenuETLExecuteWtgjl_Click(object sender, EventArgs e) { StartEtlTool("wtgjl.exe"); }
		private void StripMenuETLConvertRep_Click(object sender, EventArgs e) { StartEtlTool("ConvertRepository.exe"); }
		private void StripMenuETLHelp_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_ETL); }

		private void StripMenuETLVersion_Click(object sender, EventArgs e)
		{
			// Works like a radio pair: the clicked item is checked and the other unchecked; a
			// sender that is neither unchecks both.
			StripMenuETLVersion31.Checked = sender == StripMenuETLVersion31;
			StripMenuETLVersion50.Checked = sender == StripMenuETLVersion50;
		}

		private void JobMenuItemJobMenuItemExecuteWebReportEnvironment_Click(object sender, EventArgs e) { StartEtlTool("dneWebReportEnvironment.exe"); }
		private void StripMenuParamFile_Click(object sender, EventArgs e) { ShowProperty(GetTargetNode()); }

		/// <summary>ユーザー・グループ・メンバーのインポート／エクスポート：システムファイルのインポート／エクスポートで行う</summary>
		private void ToolStripMenuItemImportUser_Click(object sender, EventArgs e) { ImportXml(); }
		private void ToolStripMenuItemExportUser_Click(object sender, EventArgs e) { ExportXml(); }
		private void ToolStripMenuItemImportGroup_Click(object sender, EventArgs e) { ImportXml(); }
		private void ToolStripMenuItemExportGroup_Click(object sender, EventArgs e) { ExportXml(); }
		private void SecurityMenuItemImportMember_Click(object sender, EventArgs e) { ImportXml(); }
		private void SecurityMenuItemExportMember_Click(object sender, EventArgs e) { ExportXml(); }
		#endregion

		#region ヘルプ
		private void CDneSvrMngrFrm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_Server); }
		/// <summary>
		/// Contents, keyword, category and hint all open the same general server topic.
		/// </summary>
		private void StripMenuContents_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_Server); }
		private void StripMenuKeyword_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_Server); }
		private void StripMenuCategory_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_Server); }
		private void StripMenuFindHint_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_SearchNodeOption); }
		private void StripMenuItemHint_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_About_Server); }
		private void StripMenuSupport_Click(object sender, EventArgs e) { SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_SupportInfo); }
		private void StripMenuDataNatureHomePage_Click(object sender, EventArgs e) { SCExecuteTool.ExecuteDataNatureHomePage(); }
		private void StripMenuDataNatureManualPage_Click(object sender, EventArgs e) { SCExecuteTool.ExecuteDataNatureManualPage(); }
		private void StripMenuDataNatureExperiencePage_Click(object sender, EventArgs e) { SCExecuteTool.ExecuteDataNatureExperiencePage(); }
		private void StripMenuDataNatureUserRegistrationPage_Click(object sender, EventArgs e) { SCExecuteTool.ExecuteDataNatureUserRegistrationPage(); }
		#endregion

		#region ツリー・一覧のイベント
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Cleared because the list is rebuilt for the new node; the lists, the info pane and
			// the menus then follow it.
			m_tnSelectedOnListView = null;
			ShowListViewNodes(e.Node);
			ShowListViewJobs(e.Node);
			ShowNodeInfo(e.Node);
			EnabledMenuItem(IsAdministrator());
		}

		private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e) { }

		private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
		{
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(e.Node, m_SvrDataMngr.JobInfo);
			// Records the expansion state on the item; nodes without an item are ignored.
			if (JobInfo != null) JobInfo.Expand = true;
		}

		private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(e.Node, m_SvrDataMngr.JobInfo);
			if (JobInfo != null) JobInfo.Expand = false;
		}

		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			// The flag stays true between mouse down and mouse up on the tree.
			m_fMouseDownOnTreeView = true;
			TreeNode tn = treeView1.GetNodeAt(e.X, e.Y);
			// Right-click selects the node under the cursor so the target is set before any menu
			// appears.
			if (tn != null && e.Button == MouseButtons.Right) treeView1.SelectedNode = tn;
		}

		private void treeView1_MouseUp(object sender, MouseEventArgs e)
		{
			m_fMouseDownOnTreeView = false;
		}

		/// <summary>右クリック：ノードの種類に合ったメニュー</summary>
		private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			treeView1.SelectedNode = e.Node;
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(e.Node, m_SvrDataMngr.JobInfo);
			if (JobInfo == null) return;
			// Converted from tree coordinates to form coordinates because the menus are shown
			// relative to the form.
			Point pt = PointToClient(treeView1.PointToScreen(e.Location));
			switch (JobInfo.ElementType)
			{
				case CJobInfo.EElementType.ITEM:	ShowContextMenuItem(JobInfo.FuncKind, JobInfo.ElementType, pt, JobInfo.Readonly); break;
				case CJobInfo.EElementType.FOLDER:	ShowContextMenuFolder(JobInfo.FuncKind, JobInfo.ElementType, pt); break;
				case CJobInfo.EElementType.ROOT_USER:		ShowContextMenuSetting(ContextMenuUserSetting, pt); break;
				case CJobInfo.EElementType.ROOT_GROUP:		ShowContextMenuSetting(ContextMenuGroupSetting, pt); break;
				case CJobInfo.EElementType.ROOT_FUNCBUTTON:	ShowContextMenuSetting(ContextMenuFuncButtonSetting, pt); break;
				case CJobInfo.EElementType.ROOT_FILTER:		ShowContextMenuSetting(ContextMenuFilterSetting, pt); break;
				case CJobInfo.EElementType.ROOT_AUTOFILTER:	ShowContextMenuSetting(ContextMenuAutoFilterSetting, pt); break;
				case CJobInfo.EElementType.SCHEDULING:		ShowContextMenuSetting(ContextMenuScheduling, pt); break;
				// Element types not listed, the function roots, get the root menu for their
				// function kind.
				default:				ShowContextMenuRoot(pt, JobInfo.FuncKind); break;
			}
		}

		/// <summary>セキュリティとスケジュールの最上位の右クリックメニュー（作成はメニューバーと同じ可否）</summary>
		private void ShowContextMenuSetting(ContextMenuStrip Menu, Point pt)
		{
			// Non-administrators get no menu at all.
			if (!IsAdministrator()) return;
			// Each create item copies the enabled state of its menu-bar counterpart; the
			// scheduling new-job and new-folder items both follow schedule creation.
			MenuItemNewUser.Enabled = StripMenuCreateUser.Enabled;
			MenuItemNewGroup.Enabled = StripMenuCreateGroup.Enabled;
			MenuItemNewFuncButton.Enabled = StripMenuCreateFuncButton.Enabled;
			MenuItemNewFilter.Enabled = StripMenuCreateFilter.Enabled;
			MenuItemNewAutoFilter.Enabled = StripMenuCreateAutoFilter.Enabled;
			SchedulingMenuItemNewJob.Enabled = SchedulingMenuItemNewFolder.Enabled = StripMenuCreateSchedule.Enabled;
			SchedulingMenuItemPaste.Enabled = StripMenuPaste.Enabled;
			Menu.Show(this, pt);
		}

		private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) { ShowProperty(e.Node); }

		private void treeView1_KeyDown(object sender, KeyEventArgs e) { }
		private void treeView1_KeyPress(object sender, KeyPressEventArgs e) { }

		private void treeView1_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Delete and F2 act only while the matching menu item is enabled. Enter always
				// calls the property handler, which itself ignores anything that is not an ITEM.
				case Keys.Delete: if (StripMenuDelete.Enabled) StripMenuDelete_Click(sender, e); break;
				case Keys.F2: if (StripMenuEditName.Enabled) StripMenuEditName_Click(sender, e); break;
				case Keys.Enter: StripMenuProperty_Click(sender, e); break;
			}
		}

		private void treeView1_DragOver(object sender, DragEventArgs e)
		{
			// Drag coordinates arrive in screen space and are converted to tree client coordinates
			// before hit testing.
			TreeNode tnTarget = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
			TreeNode tnDrop = (TreeNode)e.Data.GetData(typeof(TreeNode));
			e.Effect = CanDrop(tnDrop, tnTarget) ? DragDropEffects.Move : DragDropEffects.None;
		}

		/// <summary>ドロップ：同じ機能のフォルダー／最上位へ移す</summary>
		private void treeView1_DragDrop(object sender, DragEventArgs e)
		{
			TreeNode tnTarget = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
			TreeNode tnDrop = (TreeNode)e.Data.GetData(typeof(TreeNode));
			// Rechecked at drop time, together with a same-name check at the target, before the
			// node is moved.
			if (!CanDrop(tnDrop, tnTarget) || IsExistsSameNode(tnDrop, tnTarget)) { e.Effect = DragDropEffects.None; return; }
			// The node must be removed from its old parent before it is added under the target.
			tnDrop.Remove();
			tnTarget.Nodes.Add(tnDrop);
			treeView1.SelectedNode = tnDrop;
			e.Effect = DragDropEffects.None;
		}

		private bool CanDrop(TreeNode tnDrop, TreeNode tnTarget)
		{
			CJobInfo Drop = SCDneSvrMngrCommon.GetItem(tnDrop, m_SvrDataMngr.JobInfo), Target = SCDneSvrMngrCommon.GetItem(tnTarget, m_SvrDataMngr.JobInfo);
			// A read-only item, an item without data, or a drop onto itself is refused.
			if (Drop == null || Target == null || tnDrop == tnTarget || Drop.Readonly) return false;
			// Dragging folder A onto A\B is refused, because walking up from B reaches A.
			if (IsSelfOrUnder(tnTarget, tnDrop)) return false;
			// The target must have the same function kind, must be a folder or root rather than an
			// item, and must not already be the node's parent.
			return Drop.FuncKind == Target.FuncKind && Target.ElementType != CJobInfo.EElementType.ITEM && tnDrop.Parent != tnTarget;
		}

		/// <summary>tn は tnNode 自身かその配下か（フォルダーを自身の中へ移すドロップと切り取りの貼り付けは拒む）</summary>
		private static bool IsSelfOrUnder(TreeNode tn, TreeNode tnNode)
		{
			// Walks up from tn through its parents to the top, returning true on reaching tnNode.
			for (; tn != null; tn = tn.Parent) if (tn == tnNode) return true;
			return false;
		}

		private void listViewNodes_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Each list item's Tag holds its tree node; deselecting clears the field.
			m_tnSelectedOnListView = e.IsSelected ? (TreeNode)e.Item.Tag : null;
			EnabledMenuItem(IsAdministrator());
		}

		private void listViewNodes_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			m_lvSorter.ColumnIndex = e.Column;
			// The sorter is assigned after its column is set, and Sort applies it.
			listViewNodes.ListViewItemSorter = m_lvSorter;
			listViewNodes.Sort();
		}

		private void listViewNodes_MouseDown(object sender, MouseEventArgs e) { }
		private void listViewNodes_MouseUp(object sender, MouseEventArgs e) { }

		private void listViewNodes_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (m_tnSelectedOnListView == null) return;
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(m_tnSelectedOnListView, m_SvrDataMngr.JobInfo);
			// Double-clicking an item opens its properties; a folder or root is selected in the
			// tree instead, which rebuilds the lists for it.
			if (JobInfo != null && JobInfo.ElementType == CJobInfo.EElementType.ITEM) ShowProperty(m_tnSelectedOnListView);
			else treeView1.SelectedNode = m_tnSelectedOnListView;
		}

		private void listViewJobs_KeyUp(object sender, KeyEventArgs e) { }
		#endregion
	}
}
