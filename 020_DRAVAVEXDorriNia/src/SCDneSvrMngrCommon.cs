/*
 * Helpers for a server management tree whose nodes keep a job ID in Tag, with the job details held
 * in a dictionary keyed by that ID. Most lookups go node to Tag to dictionary, and the recursive
 * searches walk the tree depth-first and return the first match. Other methods check license
 * options per function kind and set node icons. The property dialog flow picks a dialog by
 * function kind, shows it, and on OK saves the result through the data manager. The last method
 * launches the external job runner as a separate process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// サーバ管理ツールの共通処理（TreeNodeとジョブ情報の対応、プロパティダイアログ、ジョブ実行）
	/// </summary>
	public static class SCDneSvrMngrCommon
	{
		/// <summary>TreeNodeのTag(ジョブID)からジョブ情報を取得する（無ければnull）</summary>
		public static CJobInfo GetItem(TreeNode node, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			// Tag must be a boxed ulong exactly; a node with no Tag, or a Tag of any other type
			// such as int, yields null instead of throwing.
			if (node == null || !(node.Tag is ulong)) return null;
			return GetItem((ulong)node.Tag, dictJobInfo);
		}

		/// <summary>ジョブIDからジョブ情報を取得する（無ければnull）</summary>
		public static CJobInfo GetItem(ulong ulJobID, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			CJobInfo JobInfo;
			// A null dictionary or an ID that is not present both give null, so callers only need
			// one null check.
			return dictJobInfo != null && dictJobInfo.TryGetValue(ulJobID, out JobInfo) ? JobInfo : null;
		}

		/// <summary>読み込み専用の項目か</summary>
		public static bool GetReadonly(TreeNode node, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			CJobInfo JobInfo = GetItem(node, dictJobInfo);
			// A node with no job entry counts as writable, because a missing entry gives false
			// here.
			return JobInfo != null && JobInfo.Readonly;
		}

		/// <summary>要素種別</summary>
		public static CJobInfo.EElementType GetElementType(TreeNode node, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			CJobInfo JobInfo = GetItem(node, dictJobInfo);
			// INVALID stands in for "no entry", so callers can switch on the result without a null
			// check.
			return JobInfo == null ? CJobInfo.EElementType.INVALID : JobInfo.ElementType;
		}

		/// <summary>機能がライセンスで許可されているか（許可されていなければそう伝える）：新しい項目、実行の確認</summary>
		public static bool CheckLicense(CJobInfo JobInfo, CSystemInfo SystemInfo, string strTitle)
		{
			// Callers use this before creating or running an item; a false result has already
			// warned the user, so they only need to stop.
			if (HasLicense(JobInfo, SystemInfo)) return true;
			SCMessageBoxWrapper.ShowMsgBoxWarning("この機能はライセンスで許可されていません。", strTitle);
			return false;
		}

		/// <summary>機能がライセンスで許可されているか</summary>
		public static bool HasLicense(CJobInfo JobInfo, CSystemInfo SystemInfo)
		{
			// Each function kind maps to exactly one option flag; USER, GROUP, FUNCBUTTON, FILTER
			// and AUTOFILTER all share the security option.
			switch (JobInfo.FuncKind)
			{
				case CJobInfo.EFuncKind.USER:
				case CJobInfo.EFuncKind.GROUP:
				case CJobInfo.EFuncKind.FUNCBUTTON:
				case CJobInfo.EFuncKind.FILTER:
				case CJobInfo.EFuncKind.AUTOFILTER:	return SystemInfo.Option_Security;
				case CJobInfo.EFuncKind.EXTRACT:	return SystemInfo.Option_Extract;
				case CJobInfo.EFuncKind.CLEANSING:	return SystemInfo.Option_Cleansing;
				case CJobInfo.EFuncKind.DATA_MATCHING:	return SystemInfo.Option_DataMatching;
				case CJobInfo.EFuncKind.SUMMARY:	return SystemInfo.Option_Summary;
				case CJobInfo.EFuncKind.FILE_APPEND:	return SystemInfo.Option_FileAppend;
				case CJobInfo.EFuncKind.ETL:		return SystemInfo.Option_ETL;
				case CJobInfo.EFuncKind.APPEND:		return SystemInfo.Option_Append;
				case CJobInfo.EFuncKind.DATANATURE:	return SystemInfo.Option_OutputDataNature;
				case CJobInfo.EFuncKind.EXCEL:		return SystemInfo.Option_OutputExcel;
				case CJobInfo.EFuncKind.CSV:		return SystemInfo.Option_OutputCSV;
				case CJobInfo.EFuncKind.PDF:		return SystemInfo.Option_OutputPDF;
				case CJobInfo.EFuncKind.HTML:		return SystemInfo.Option_OutputHTML;
				case CJobInfo.EFuncKind.WEBREPORT:	return SystemInfo.Option_OutputWebReport;
				case CJobInfo.EFuncKind.EXAPP:		return SystemInfo.Option_ExApp;
				case CJobInfo.EFuncKind.SCHEDULING:	return SystemInfo.Option_Scheduling;
			}
			// Any function kind not listed above, including values added to the enum later, is
			// treated as unlicensed.
			return false;
		}

		/// <summary>配下のノードのFullPathのバイト数の最大値</summary>
		public static void GetMaxFullPathLength(TreeNode node, ref int nMax)
		{
			// Only descendants are measured, not node itself, and nMax only grows, so the caller
			// must seed it (for example with 0) and can add several subtrees in a row. Example:
			// children with FullPath byte counts 12 and 30 and a grandchild of 45 leave nMax at
			// 45.
			foreach (TreeNode child in node.Nodes)
			{
				// Byte length, as CCommon.GetByteCount measures it, is used rather than the
				// character count, so a multibyte name can count for more than its length.
				nMax = Math.Max(nMax, CCommon.GetByteCount(child.FullPath));
				GetMaxFullPathLength(child, ref nMax);
			}
		}

		/// <summary>指定の要素種別・機能区分のノードを探す</summary>
		public static TreeNode GetNode(CJobInfo.EElementType eElementType, CJobInfo.EFuncKind eFuncKind, TreeNodeCollection nodes, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			foreach (TreeNode node in nodes)
			{
				CJobInfo JobInfo = GetItem(node, dictJobInfo);
				// Each node is tested before its children, so the first match in pre-order wins
				// when several nodes share the same element type and function kind.
				if (JobInfo != null && JobInfo.ElementType == eElementType && JobInfo.FuncKind == eFuncKind) return node;
				TreeNode found = GetNode(eElementType, eFuncKind, node.Nodes, dictJobInfo);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>ジョブを選択しているスケジュールのID一覧</summary>
		public static List<ulong> IsScheduling(ulong ulJobID, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			List<ulong> ids = new List<ulong>();
			// Every job in the dictionary is scanned, not just the scheduling subtree, so the cost
			// grows with the total number of jobs.
			foreach (CJobInfo JobInfo in dictJobInfo.Values)
			{
				CSchedulingInfo sch = JobInfo as CSchedulingInfo;
				// The result holds the IDs of the schedules that reference the job; an empty list
				// means none does, and a schedule appears once no matter how many of its entries
				// match.
				if (sch != null && sch.SelectedJobInfo.Exists(s => s.ID == ulJobID)) ids.Add(sch.JobID);
			}
			return ids;
		}

		/// <summary>nodes配下（指定レベル）で同じ名前・要素種別のノードを探す</summary>
		public static TreeNode FindEx(TreeNodeCollection nodes, Dictionary<ulong, CJobInfo> dictJobInfo, string strName, CJobInfo.EElementType eElementType, int nLevel)
		{
			foreach (TreeNode node in nodes)
			{
				CJobInfo JobInfo = GetItem(node, dictJobInfo);
				// The level test only limits what may match; the search still goes down through
				// all levels below nLevel. Names are compared ordinal and ignoring case, so
				// "Sales" matches "SALES".
				if (node.Level == nLevel && JobInfo != null && JobInfo.ElementType == eElementType
					&& string.Equals(JobInfo.Name, strName, StringComparison.OrdinalIgnoreCase)) return node;
				TreeNode found = FindEx(node.Nodes, dictJobInfo, strName, eElementType, nLevel);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>配下で同じ名前・要素種別のノードを探す</summary>
		public static TreeNode FindSameNode(TreeNodeCollection nodes, string strName, CJobInfo.EElementType eElementType, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			// Zero is passed as the excluded ID, so an entry whose JobID is 0 can never be
			// returned by this overload.
			return FindSameNode(nodes, strName, 0, eElementType, dictJobInfo);
		}

		/// <summary>配下で同じ名前・要素種別の、ulExceptID以外のノードを探す</summary>
		public static TreeNode FindSameNode(TreeNodeCollection nodes, string strName, ulong ulExceptID, CJobInfo.EElementType eElementType, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			foreach (TreeNode node in nodes)
			{
				CJobInfo JobInfo = GetItem(node, dictJobInfo);
				// Excluding ulExceptID lets a rename check skip the item being edited, so keeping
				// its own name does not count as a clash.
				if (JobInfo != null && JobInfo.JobID != ulExceptID && JobInfo.ElementType == eElementType
					&& string.Equals(JobInfo.Name, strName, StringComparison.OrdinalIgnoreCase)) return node;
				TreeNode found = FindSameNode(node.Nodes, strName, ulExceptID, eElementType, dictJobInfo);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>配下でジョブIDのノードを探す</summary>
		public static TreeNode FindSameNode(TreeNodeCollection nodes, ulong ulJobID)
		{
			foreach (TreeNode node in nodes)
			{
				// This overload matches on the Tag alone and needs no dictionary, so it also finds
				// nodes that have no job entry.
				if (node.Tag is ulong && (ulong)node.Tag == ulJobID) return node;
				TreeNode found = FindSameNode(node.Nodes, ulJobID);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>同じレベルで、JobInfoと同じ名前・要素種別の別のノードを探す</summary>
		public static TreeNode FindSameNode(TreeNodeCollection nodes, CJobInfo JobInfo, int nLevel, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			// Unlike the other overloads this does not recurse: only the direct members of nodes
			// are checked, and nLevel must equal their Level or nothing matches.
			foreach (TreeNode node in nodes)
			{
				CJobInfo other = GetItem(node, dictJobInfo);
				// The item itself is excluded by JobID, so a node compared against its own entry
				// is not reported as a duplicate.
				if (node.Level == nLevel && other != null && other.JobID != JobInfo.JobID && other.ElementType == JobInfo.ElementType
					&& string.Equals(other.Name, JobInfo.Name, StringComparison.OrdinalIgnoreCase)) return node;
			}
			return null;
		}

		/// <summary>同名の項目があるメッセージ</summary>
		public static void ShowMessage_ExistsSameItem(CJobInfo.EFuncKind eFuncKind)
		{
			// The item kind in the message comes from the display text of the function kind, so
			// one message serves every kind.
			SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("同じ名前の{0}が既に存在します。",
				CCommon.GetEnumMessage(eFuncKind, typeof(CJobInfo.EFuncKind))));
		}

		/// <summary>機能区分ごとのアイコンのキー</summary>
		public static string GetFuncIconImageKey(CJobInfo JobInfo)
		{
			CJobInfo.EImageListIndex eIndex;
			// Only the six security and scheduling kinds have their own icons; every other
			// function kind uses the generic job icon.
			switch (JobInfo.FuncKind)
			{
				case CJobInfo.EFuncKind.USER:		eIndex = CJobInfo.EImageListIndex.TV_USER_ITEM; break;
				case CJobInfo.EFuncKind.GROUP:		eIndex = CJobInfo.EImageListIndex.TV_GROUP_ITEM; break;
				case CJobInfo.EFuncKind.FUNCBUTTON:	eIndex = CJobInfo.EImageListIndex.TV_FUNCBTN_ITEM; break;
				case CJobInfo.EFuncKind.FILTER:		eIndex = CJobInfo.EImageListIndex.TV_FILTER_ITEM; break;
				case CJobInfo.EFuncKind.AUTOFILTER:	eIndex = CJobInfo.EImageListIndex.TV_AUTOFILTER_ITEM; break;
				case CJobInfo.EFuncKind.SCHEDULING:	eIndex = CJobInfo.EImageListIndex.TV_SCHEDULE_ITEM; break;
				default:				eIndex = CJobInfo.EImageListIndex.TV_JOB_ITEM; break;
			}
			// The image key is the enum's display text, so it must match the key names registered
			// in the tree's ImageList.
			return CCommon.GetEnumMessage(eIndex, typeof(CJobInfo.EImageListIndex));
		}

		/// <summary>ノードのアイコンを要素種別・機能区分から設定する</summary>
		public static void SetIconImageKey(CJobInfo JobInfo, TreeNode node)
		{
			string strKey;
			switch (JobInfo.ElementType)
			{
				case CJobInfo.EElementType.FOLDER:
					// Folders under the scheduling tree are told apart by their function kind and
					// get the schedule folder icon, not the plain folder icon.
					strKey = CCommon.GetEnumMessage(JobInfo.FuncKind == CJobInfo.EFuncKind.SCHEDULING ? CJobInfo.EImageListIndex.TV_SCHEDULE_FOLDER_CLOSE : CJobInfo.EImageListIndex.TV_FOLDER_CLOSE, typeof(CJobInfo.EImageListIndex));
					break;
				case CJobInfo.EElementType.ITEM:
					strKey = GetFuncIconImageKey(JobInfo);
					break;
				case CJobInfo.EElementType.ROOT_UI:		strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_SECURITY:	strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_SECURITY_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_USER:		strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_USER_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_GROUP:		strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_GROUP_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_FUNCBUTTON:	strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_FUNCBTN_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_FILTER:		strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_FILTER_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.ROOT_AUTOFILTER:	strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_AUTOFILTER_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				case CJobInfo.EElementType.SCHEDULING:		strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_SCHEDULE_ROOT, typeof(CJobInfo.EImageListIndex)); break;
				// INVALID and any other element type not listed fall back to the job root icon.
				default:					strKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_JOB_ROOT, typeof(CJobInfo.EImageListIndex)); break;
			}
			// Both keys are set so the icon stays the same when the node is selected.
			node.ImageKey = strKey;
			node.SelectedImageKey = strKey;
		}

		/// <summary>フォルダパスの確認（空または作成できないときはメッセージ）</summary>
		public static bool CheckFolderPath(string strPath, string strItemName, string strCaption)
		{
			// Null and empty paths are rejected before touching the file system.
			if (string.IsNullOrEmpty(strPath))
			{
				SCMessageBoxWrapper.ShowMsgBoxError(strItemName + "が指定されていません。", strCaption);
				return false;
			}
			try
			{
				// CreateDirectory also creates any missing parent folders and succeeds when the
				// folder already exists, so a true result means the folder is there.
				Directory.CreateDirectory(strPath);
				return true;
			}
			catch (Exception)
			{
				// Any failure, such as a bad path or no permission, is reported the same way, with
				// the path on a second line.
				SCMessageBoxWrapper.ShowMsgBoxError(strItemName + "を作成できません。\r\n" + strPath, strCaption);
				return false;
			}
		}

		/// <summary>PropertyGridの指定項目にフォーカスを移す</summary>
		public static void SetGridItemFocus(PropertyGrid grid, string strLabel)
		{
			// The search starts from the currently selected item and climbs to the top, so nothing
			// happens if the grid has no selection.
			GridItem item = grid.SelectedGridItem;
			while (item != null && item.Parent != null) item = item.Parent;
			if (item == null) return;
			GridItem found = FindGridItem(item, strLabel);
			// The grid gets focus first so that the selected item shows as active.
			if (found != null) { grid.Focus(); found.Select(); }
		}
		private static GridItem FindGridItem(GridItem item, string strLabel)
		{
			// Labels are compared exactly and case-sensitively; the first match in pre-order is
			// returned, parents before their children.
			if (item.Label == strLabel) return item;
			foreach (GridItem child in item.GridItems)
			{
				GridItem found = FindGridItem(child, strLabel);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>アカウント設定ダイアログ</summary>
		public static DialogResult ShowAccountSettingDlg(IWin32Window owner, ref string strAccount, ref string strPassword, CAccountSettingDlg.EAccountSettingDlgMode eMode)
		{
			// The dialog is disposed when the using block ends, after its values have been copied
			// out.
			using (CAccountSettingDlg dlg = new CAccountSettingDlg(eMode))
			{
				dlg.Account = strAccount;
				dlg.Password = strPassword;
				DialogResult dr = dlg.ShowDialog(owner);
				// The ref arguments change only on OK; if the dialog is cancelled the caller keeps
				// its original account and password.
				if (dr == DialogResult.OK)
				{
					strAccount = dlg.Account;
					strPassword = dlg.Password;
				}
				return dr;
			}
		}

		/// <summary>機能区分に合ったプロパティダイアログを作る</summary>
		public static CPropertyDlg CreatePropertyDlg(CJobInfo JobInfo, CPropertyDlg.EJobPropertyMode eMode, COptionInfo OptionInfo, CLogClient LogClient, Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			// The caption is the display text of the function kind, for example the text shown for
			// USER on a user dialog.
			string strCaption = CCommon.GetEnumMessage(JobInfo.FuncKind, typeof(CJobInfo.EFuncKind));
			CPropertyDlg dlg;
			switch (JobInfo.FuncKind)
			{
				case CJobInfo.EFuncKind.USER:
					// User dialogs need the list of function buttons to pick from, and group
					// dialogs also need the user list, so both lists are built from the shared
					// dictionary here.
					dlg = new CUserPropertyDlg(eMode, strCaption, LogClient) { FuncButtonInfo = SCDneDataMngrCommon.GetFuncItemList(CJobInfo.EFuncKind.FUNCBUTTON, dictJobInfo) };
					break;
				case CJobInfo.EFuncKind.GROUP:
					dlg = new CGroupPropertyDlg(eMode, strCaption, LogClient) {
						UserInfo = SCDneDataMngrCommon.GetFuncItemList(CJobInfo.EFuncKind.USER, dictJobInfo),
						FuncButtonInfo = SCDneDataMngrCommon.GetFuncItemList(CJobInfo.EFuncKind.FUNCBUTTON, dictJobInfo) };
					break;
				case CJobInfo.EFuncKind.FUNCBUTTON:	dlg = new CFuncButtonPropertyDlg(eMode, strCaption, LogClient); break;
				case CJobInfo.EFuncKind.SCHEDULING:	dlg = new CSchedulePropertyDlg(eMode, strCaption, OptionInfo, LogClient); break;
				case CJobInfo.EFuncKind.EXAPP:		dlg = new CExAppPropertyDlg(eMode, strCaption, LogClient); break;
				// Every kind without its own dialog, including the job kinds, uses the base
				// property dialog.
				default:				dlg = new CPropertyDlg(eMode, strCaption, LogClient); break;
			}
			dlg.Option = OptionInfo;
			dlg.JobInformaion = dictJobInfo;
			// 各ダイアログは自分の型のプロパティで受け取る（継承元の JobInfo も設定される）
			if (dlg is CUserPropertyDlg) ((CUserPropertyDlg)dlg).UserInfo = (CUserInfo)JobInfo;
			else if (dlg is CGroupPropertyDlg) ((CGroupPropertyDlg)dlg).GroupInfo = (CGroupInfo)JobInfo;
			else if (dlg is CFuncButtonPropertyDlg) ((CFuncButtonPropertyDlg)dlg).FuncButtonInfo = (CFuncButtonInfo)JobInfo;
			else if (dlg is CSchedulePropertyDlg) ((CSchedulePropertyDlg)dlg).SchedulingInfo = (CSchedulingInfo)JobInfo;
			else if (dlg is CExAppPropertyDlg) ((CExAppPropertyDlg)dlg).ExAppInfo = (CExAppInfo)JobInfo;
			else dlg.JobInfo = JobInfo;
			// The caller owns the returned dialog and must dispose it. JobInfo must be the subtype
			// that matches its FuncKind, or the casts above throw InvalidCastException.
			return dlg;
		}

		/// <summary>プロパティダイアログを表示する（OKならジョブ情報を更新）</summary>
		public static DialogResult ShowPropertyDlg(IWin32Window owner, CJobInfo JobInfo, CPropertyDlg.EJobPropertyMode eMode, bool fIsAdministrator,
			TreeNode TargetNode, Dictionary<ulong, CJobInfo> dictJobInfo, COptionInfo OptionInfo, CLogClient LogClient,
			SCDneDataMngrCommon.stFindDlgOption stFind, CDneSvrDataMngr SvrDataMngr = null, TreeNode RootNode = null, ImageList imgIcons = null,
			List<string> listFilterNames = null, List<string> listAutoFilterNames = null,
			COpenPublicFolder.DGetPublicDirInfoFile dgGetPublicDirInfoFile = null, CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath dgConvertVirPathIntoPhyPath = null,
			TreeNode SchedulingRootNode = null, TreeNode JobNode = null)
		{
			// A null job is treated as a cancel so callers can pass the result of a lookup
			// straight in.
			if (JobInfo == null) return DialogResult.Cancel;
			// Filters and auto filters skip the property dialogs and use their own definition
			// dialogs, each given the name list for its own kind.
			if (JobInfo.FuncKind == CJobInfo.EFuncKind.FILTER || JobInfo.FuncKind == CJobInfo.EFuncKind.AUTOFILTER)
			{
				DialogResult drFilter = ShowFilterDefDlg(owner, JobInfo, eMode, dictJobInfo, LogClient, SvrDataMngr, JobNode, imgIcons,
					JobInfo.FuncKind == CJobInfo.EFuncKind.FILTER ? listFilterNames : listAutoFilterNames, dgGetPublicDirInfoFile, dgConvertVirPathIntoPhyPath);
				// The data manager is updated only on OK and only when one was supplied; without
				// it the change stays in the in-memory JobInfo only.
				if (drFilter == DialogResult.OK && SvrDataMngr != null) SvrDataMngr.UpdateJobInfo(JobInfo.JobID, JobInfo);
				return drFilter;
			}
			using (CPropertyDlg dlg = CreatePropertyDlg(JobInfo, eMode, OptionInfo, LogClient, dictJobInfo))
			{
				dlg.TargetNode = TargetNode;
				// When no separate root is given, the target node serves as the root.
				dlg.RootNode = RootNode ?? TargetNode;
				dlg.SchedulingRootNode = SchedulingRootNode;
				// Only the schedule dialog has a JobNode, which the other dialogs do not take.
				if (dlg is CSchedulePropertyDlg) ((CSchedulePropertyDlg)dlg).JobNode = JobNode;
				DialogResult dr = dlg.ShowDialog(owner);
				if (dr == DialogResult.OK && SvrDataMngr != null)
				{
					// The saved entry is the dialog's JobInfo, which is the object the typed
					// setter in CreatePropertyDlg assigned.
					SvrDataMngr.UpdateJobInfo(dlg.JobInfo.JobID, dlg.JobInfo);
				}
				return dr;
			}
		}

		/// <summary>データフィルター・テーブルフィルターを 010 の定義ダイアログで編集し、OKならフィルターファイル（&lt;管理ID&gt;.fil／.afil）を書く</summary>
		public static DialogResult ShowFilterDefDlg(IWin32Window owner, CJobInfo JobInfo, CPropertyDlg.EJobPropertyMode eMode, Dictionary<ulong, CJobInfo> dictJobInfo,
			CLogClient LogClient, CDneSvrDataMngr SvrDataMngr, TreeNode JobNode, ImageList imgIcons, List<string> listNames,
			COpenPublicFolder.DGetPublicDirInfoFile dgGetPublicDirInfoFile, CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath dgConvertVirPathIntoPhyPath)
		{
			// 同じ名前の確認に使う名前（自分を除く）
			List<string> listUsed = new List<string>();
			// Only items of the same function kind count; when listNames is given, names not in it
			// are left out, and that check is case-sensitive.
			foreach (CJobInfo ji in SCDneDataMngrCommon.GetFuncItemList(JobInfo.FuncKind, dictJobInfo).Values)
			{
				if (ji.JobID != JobInfo.JobID && (listNames == null || listNames.Contains(ji.Name))) listUsed.Add(ji.Name);
			}
			// Both dates are formatted once here because both dialog branches show them the same
			// way.
			string strCreate = JobInfo.DateCreate.ToString(SCDneSvrMngrStrDef.FORMAT_DATETIME_STRING);
			string strUpdate = JobInfo.DateUpdate.ToString(SCDneSvrMngrStrDef.FORMAT_DATETIME_STRING);
			uint unRet;
			// Any job that is not a CFilterInfo goes to the else branch and is cast to
			// CAutoFilterInfo, so other kinds must not reach this method.
			if (JobInfo is CFilterInfo)
			{
				CFilterInfo FilterInfo = (CFilterInfo)JobInfo;
				using (CNarrowCndTmpDefDlg dlg = new CNarrowCndTmpDefDlg(LogClient, JobInfo.SystemInfo.FolderTemp, FilterInfo.PathFilterSetting,
					SvrDataMngr.GetUsedDataFileLists(JobInfo.JobID), dgGetPublicDirInfoFile, dgConvertVirPathIntoPhyPath))
				{
					dlg.FilterName = FilterInfo.Name;
					dlg.FilterComment = FilterInfo.Comment;
					dlg.FilterEffective = FilterInfo.FilterEffective;
					dlg.CreateDateTime = strCreate;
					dlg.UpdateDateTime = strUpdate;
					dlg.UsedFilterNames = listUsed;
					dlg.AutoFilterNameList = SvrDataMngr.GetAutoFilterNameListForFilter();
					dlg.TargetDataFileList = FilterInfo.TargetDataFile;
					// In read-only mode even OK returns Cancel, so nothing is copied back and no
					// file is written.
					if (dlg.ShowDialog(owner) != DialogResult.OK || eMode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_READONLY) return DialogResult.Cancel;
					FilterInfo.Name = dlg.FilterName;
					FilterInfo.Comment = dlg.FilterComment;
					FilterInfo.FilterEffective = dlg.FilterEffective;
					FilterInfo.TargetDataFile = dlg.TargetDataFileList;
					// The definition is written to the path already stored on the filter; the
					// fields above are assigned before this write, so they stay changed even if it
					// fails.
					unRet = dlg.WriteNarrowCndTmpFile(FilterInfo.PathFilterSetting);
				}
			}
			else
			{
				CAutoFilterInfo AutoFilterInfo = (CAutoFilterInfo)JobInfo;
				using (CAutoFilterDefDlg dlg = new CAutoFilterDefDlg(LogClient, JobInfo.SystemInfo.FolderTemp, AutoFilterInfo.PathAutoFilterSetting, JobNode, imgIcons,
					SvrDataMngr.GetUsedDataFileListsForAutoFilter(JobInfo.JobID), dgGetPublicDirInfoFile, dgConvertVirPathIntoPhyPath,
					SvrDataMngr.GetUserNameList(), SvrDataMngr.GetGroupNameList(), SvrDataMngr.GetGroupIDListPerUser()))
				{
					dlg.AutoFilterName = AutoFilterInfo.Name;
					dlg.AutoFilterComment = AutoFilterInfo.Comment;
					dlg.AutoFilterEffective = AutoFilterInfo.AutoFilterEffective;
					dlg.CreateDateTime = strCreate;
					dlg.UpdateDateTime = strUpdate;
					dlg.UsedAutoFilterNames = listUsed;
					dlg.FilterNameList = SvrDataMngr.GetFilterNameListForAutoFilter();
					dlg.UsedJobIDLists = SvrDataMngr.GetUsedJobIDListsForAutoFilter(JobInfo.JobID);
					dlg.JobInfoList = SvrDataMngr.GetJobInfoListForAutoFilter();
					dlg.TargetDataFileList = AutoFilterInfo.TargetDataFile;
					dlg.TargetJobIDList = AutoFilterInfo.TargetJobID;
					// Same read-only rule as the filter branch: the dialog is only for viewing and
					// its edits are dropped.
					if (dlg.ShowDialog(owner) != DialogResult.OK || eMode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_READONLY) return DialogResult.Cancel;
					AutoFilterInfo.Name = dlg.AutoFilterName;
					AutoFilterInfo.Comment = dlg.AutoFilterComment;
					AutoFilterInfo.AutoFilterEffective = dlg.AutoFilterEffective;
					AutoFilterInfo.TargetDataFile = dlg.TargetDataFileList;
					AutoFilterInfo.TargetJobID = dlg.TargetJobIDList;
					// A zero return means the write worked; any other value is treated as an error
					// code.
					unRet = dlg.WriteAutoFilterFile(AutoFilterInfo.PathAutoFilterSetting);
				}
			}
			if (unRet != 0)
			{
				// The error code is shown as it is, in brackets after the message.
				SCMessageBoxWrapper.ShowMsgBoxError(string.Format("フィルターファイルを保存できませんでした。（{0}）", unRet));
				return DialogResult.Cancel;
			}
			// UpdateJob is skipped in create mode, so a new item is not marked as updated before
			// it has first been saved.
			if (eMode != CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_CREATE) JobInfo.UpdateJob();
			return DialogResult.OK;
		}

		/// <summary>dnepJobMngr.exeでジョブを実行する</summary>
		public static bool ExecuteJobMngr(CJobInfo JobInfo, CJobInfo.EParentProcessType eParentProcessType, CLogClient LogClient)
		{
			// Without system info the bare file name is used, so it is looked up in the current
			// working directory.
			string strPath = JobInfo.SystemInfo != null ? JobInfo.SystemInfo.PathJobMngr : "dnepJobMngr.exe";
			if (!File.Exists(strPath))
			{
				SCMessageBoxWrapper.ShowMsgBoxError(string.Format("{0}が見つかりません。", strPath));
				return false;
			}
			// Enum values are formatted by name. Example: function kind EXTRACT, job ID 42 and
			// data count 3 give "<parent type name> EXTRACT 42 3".
			string strArgs = string.Format("{0} {1} {2} {3}", eParentProcessType, JobInfo.FuncKind, JobInfo.JobID, JobInfo.DataCount);
			try
			{
				// The working directory is the runner's own folder, so relative paths inside it
				// resolve there. UseShellExecute is off, so the exe starts directly.
				Process.Start(new ProcessStartInfo(strPath, strArgs) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(strPath)) });
				// True means only that the process started; this method does not wait for the job
				// or read its result.
				return true;
			}
			catch (Exception ex)
			{
				SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionMessage("ジョブの実行に失敗しました。", ex));
				return false;
			}
		}
	}
}
