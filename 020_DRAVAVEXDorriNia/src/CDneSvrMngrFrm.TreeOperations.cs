/*
 * Builds and edits the form's job tree, keeping each TreeNode tied to a CJobInfo through the ulong
 * job ID in its Tag, which is the key into m_SvrDataMngr's job dictionary. Loading reads the
 * import XML into root nodes, fills them through the recursive readers, and adds any standard root
 * the file lacks. Saving walks the same tree into the export XML, and LoadUserInterface and
 * SaveUserInterface must run first because the other parts hang under the Root_UI node or element
 * they make. Create, paste, delete, sort, search, list display and menu enabling all read and
 * change that one tree and dictionary.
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
	/// The handlers the menus, toolbars, tree and lists are wired to, and the Load/Save of the system
	/// file's parts: each does what its menu says through 019's classes and the existing dialogs.
	/// </summary>
	public partial class CDneSvrMngrFrm
	{
		/// <summary>登録情報の出力（COutputHtmlDlg、019の CHtmlMngr と共に入る）</summary>
		partial void ShowOutputHtmlDlg();
		/// <summary>Ver3 ジョブのコンバート（019の VCDne3JobMngr と共に入る）</summary>
		partial void ConvertDne3Jobs();

		#region ログ
		/// <summary>
		/// Fills in this tool's module name so callers pass only the level, place, status and text.
		/// </summary>
		private void WriteSystemLog(int nLevel, string strFunction, string strStatus, string strSummary, string strDetail, Exception ex)
		{
			m_SvrDataMngr.System.WriteSystemLog(nLevel, CLogInfo.EServerModuleName.dneSvrMngr, strFunction, strStatus, strSummary, strDetail, ex);
		}

		/// <summary>
		/// Turns the action code into its message text and the flag into the success or failure
		/// word written to the operation log.
		/// </summary>
		private void WriteOperationLog(bool fSuccess, CLogInfo.EOpeLogCategory eCategory, CLogInfo.EOpeLogActionCode eActionCode, string strSummary, string strDetail, string strLink)
		{
			m_SvrDataMngr.System.WriteOperationLog(eCategory, CCommon.GetEnumMessage(eActionCode, typeof(CLogInfo.EOpeLogActionCode)),
				fSuccess ? "成功" : "失敗", strSummary, strDetail, strLink);
		}
		#endregion

		#region サービス
		/// <summary>サービスにシステムファイルの再読込を要求する</summary>
		private void DemandSvcLoadSystemFileInfo()
		{
			// A failed request is only written to the system log; nothing is shown to the user and
			// the caller is not told.
			if (!m_SvrDataMngr.SetSystemFileInfo())
			{
				WriteSystemLog(60, "DemandSvcLoadSystemFileInfo", "エラー", "サービスへのシステムファイル再読込の要求に失敗しました。", "", null);
			}
		}
		#endregion

		#region システムファイルの各部の読込
		private XmlNode SelectImportNode(string strXPath)
		{
			return m_XmlDocument_Import.SelectSingleNode(strXPath);
		}

		/// <summary>
		/// The System, Option and user-setting parts each read their own part of the import
		/// document.
		/// </summary>
		private bool LoadSystem() { return m_SvrDataMngr.System.Load(m_XmlDocument_Import); }
		private bool LoadOption() { return m_SvrDataMngr.Option.Load(m_XmlDocument_Import); }
		private bool LoadUserSetting() { return m_SvrDataMngr.UserSettingInfo.Load(m_XmlDocument_Import); }

		/// <summary>
		/// Clears the job dictionary first, so it holds only the jobs of this load. The security,
		/// job and scheduling loaders all take the Root_UI node made here, so this must run before
		/// them.
		/// </summary>
		private bool LoadUserInterface()
		{
			m_SvrDataMngr.ClearJobInfo();
			LoadRootNode(SelectImportNode(SCDneSvrMngrStrDef.XPATH_FORMAT_ROOT_UI), treeView1.Nodes, SCDneSvrMngrStrDef.XML_ELE_UserInterFace,
				CJobInfo.EElementType.ROOT_UI, CJobInfo.EFuncKind.ALL, "DataNature Smart");
			return true;
		}

		/// <summary>
		/// The security subtree is read only when the file has that element. The five standard
		/// roots are then added by node name if missing, so an older or partial file still gets
		/// every root the create commands need.
		/// </summary>
		private bool LoadSecurity(TreeNode tnRootUI)
		{
			XmlNode xmlNode = SelectImportNode(SCDneSvrMngrStrDef.XPATH_FORMAT_SECURITY);
			TreeNode tnSecurity = LoadRootNode(xmlNode, tnRootUI.Nodes, SCDneSvrMngrStrDef.XML_ELE_Security, CJobInfo.EElementType.ROOT_SECURITY, CJobInfo.EFuncKind.ALL, "セキュリティ設定");
			if (xmlNode != null) RecursiveSecurity(xmlNode, tnSecurity);
			EnsureRootNode(tnSecurity, "Root_User", CJobInfo.EElementType.ROOT_USER, CJobInfo.EFuncKind.USER);
			EnsureRootNode(tnSecurity, "Root_Group", CJobInfo.EElementType.ROOT_GROUP, CJobInfo.EFuncKind.GROUP);
			EnsureRootNode(tnSecurity, "Root_FuncButton", CJobInfo.EElementType.ROOT_FUNCBUTTON, CJobInfo.EFuncKind.FUNCBUTTON);
			EnsureRootNode(tnSecurity, "Root_Filter", CJobInfo.EElementType.ROOT_FILTER, CJobInfo.EFuncKind.FILTER);
			EnsureRootNode(tnSecurity, "Root_AutoFilter", CJobInfo.EElementType.ROOT_AUTOFILTER, CJobInfo.EFuncKind.AUTOFILTER);
			return true;
		}

		/// <summary>ジョブ設定の最上位の要素名と機能区分</summary>
		private static readonly KeyValuePair<string, CJobInfo.EFuncKind>[] s_JobRoots = {
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Extract", CJobInfo.EFuncKind.EXTRACT),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Cleansing", CJobInfo.EFuncKind.CLEANSING),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_DataMatching", CJobInfo.EFuncKind.DATA_MATCHING),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Summary", CJobInfo.EFuncKind.SUMMARY),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_FileAppend", CJobInfo.EFuncKind.FILE_APPEND),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Etl", CJobInfo.EFuncKind.ETL),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Append", CJobInfo.EFuncKind.APPEND),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_DataNature", CJobInfo.EFuncKind.DATANATURE),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Excel", CJobInfo.EFuncKind.EXCEL),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Csv", CJobInfo.EFuncKind.CSV),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Pdf", CJobInfo.EFuncKind.PDF),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_Html", CJobInfo.EFuncKind.HTML),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_WebReport", CJobInfo.EFuncKind.WEBREPORT),
			new KeyValuePair<string, CJobInfo.EFuncKind>("Root_ExApp", CJobInfo.EFuncKind.EXAPP),
		};

		/// <summary>
		/// Reads the job setting subtree, then adds a Root_FUNC node for every entry of s_JobRoots
		/// not already present, so a kind missing from the file still has a root to create items
		/// under.
		/// </summary>
		private bool LoadJobSetting(TreeNode tnRootUI)
		{
			XmlNode xmlNode = SelectImportNode(SCDneSvrMngrStrDef.XPATH_FORMAT_JOBSETTING);
			TreeNode tnJobSetting = LoadRootNode(xmlNode, tnRootUI.Nodes, SCDneSvrMngrStrDef.XML_ELE_JobSetting, CJobInfo.EElementType.JOBSETTING, CJobInfo.EFuncKind.ALL, "ジョブ設定");
			if (xmlNode != null) RecursiveJobSetting(xmlNode, tnJobSetting);
			foreach (KeyValuePair<string, CJobInfo.EFuncKind> kv in s_JobRoots)
			{
				EnsureRootNode(tnJobSetting, kv.Key, CJobInfo.EElementType.ROOT_FUNC, kv.Value);
			}
			return true;
		}

		/// <summary>
		/// Scheduling is read with the same recursive reader as job settings, and no missing roots
		/// are added under it.
		/// </summary>
		private bool LoadScheduling(TreeNode tnRootUI)
		{
			XmlNode xmlNode = SelectImportNode(SCDneSvrMngrStrDef.XPATH_FORMAT_SCHEDULING);
			TreeNode tnScheduling = LoadRootNode(xmlNode, tnRootUI.Nodes, SCDneSvrMngrStrDef.XML_ELE_Scheduling, CJobInfo.EElementType.SCHEDULING, CJobInfo.EFuncKind.SCHEDULING, "スケジュール運用設定");
			if (xmlNode != null) RecursiveJobSetting(xmlNode, tnScheduling);
			return true;
		}

		/// <summary>最上位のノードを読む（ファイルに無いときは新しい管理IDで作る）</summary>
		private TreeNode LoadRootNode(XmlNode xmlNode, TreeNodeCollection Parent, string strElement, CJobInfo.EElementType eElementType, CJobInfo.EFuncKind eFuncKind, string strName)
		{
			TreeNode tnNode = new TreeNode();
			tnNode.Name = strElement;
			CJobInfo JobInfo = new CJobInfo();
			JobInfo.SystemInfo = m_SvrDataMngr.System;
			XmlElement xmlElement = xmlNode as XmlElement;
			if (xmlElement != null && xmlElement.HasAttribute(CJobInfo.XML_ATR_JOB_ID))
			{
				JobInfo.LoadElement_Root(xmlNode, tnNode);
			}
			else
			{
				JobInfo.Element = strElement;
				JobInfo.Name = strName;
				JobInfo.JobID = m_SvrDataMngr.System.GetID();
				JobInfo.ElementType = eElementType;
				JobInfo.FuncKind = eFuncKind;
				tnNode.Text = strName;
			}
			SetIconImageKey(JobInfo, tnNode);
			m_SvrDataMngr.AddJobInfo(JobInfo.JobID, JobInfo);
			tnNode.Tag = JobInfo.JobID;
			Parent.Add(tnNode);
			return tnNode;
		}

		/// <summary>
		/// Looks a child up by its node Name. A missing root is created with the display name given
		/// by the function kind's enum message.
		/// </summary>
		private void EnsureRootNode(TreeNode Parent, string strElement, CJobInfo.EElementType eElementType, CJobInfo.EFuncKind eFuncKind)
		{
			if (Parent.Nodes[strElement] == null)
			{
				LoadRootNode(null, Parent.Nodes, strElement, eElementType, eFuncKind, CCommon.GetEnumMessage(eFuncKind, typeof(CJobInfo.EFuncKind)));
			}
		}
		#endregion

		#region システムファイルの各部の書込
		/// <summary>
		/// The System and Option parts write themselves into the export document under the given
		/// parent.
		/// </summary>
		private bool SaveSystem(XmlElement Parent) { return m_SvrDataMngr.System.Save(m_XmlDocument_Export, Parent); }
		private bool SaveOption(XmlElement Parent) { return m_SvrDataMngr.Option.Save(m_XmlDocument_Export, Parent); }

		/// <summary>
		/// GetUserSettingInfo runs first so the saved user settings are the ones current in the
		/// form.
		/// </summary>
		private bool SaveUserSetting(XmlElement Parent)
		{
			GetUserSettingInfo();
			return m_SvrDataMngr.UserSettingInfo.Save(m_XmlDocument_Export, Parent);
		}

		/// <summary>Root_UI を書き、その要素を返す（セキュリティ・ジョブ・スケジュールはこの下）</summary>
		private XmlNode SaveUserInterface(XmlElement Parent)
		{
			// Assumes the tree already has its Root_UI node; the returned element is the parent
			// the security, job and scheduling savers append to.
			TreeNode tnRootUI = treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace];
			XmlElement xmlElement = m_XmlDocument_Export.CreateElement(SCDneSvrMngrStrDef.XML_ELE_UserInterFace);
			new CJobInfo().SaveElement_Root(m_SvrDataMngr.GetJobInfo((ulong)tnRootUI.Tag), tnRootUI, xmlElement);
			Parent.AppendChild(xmlElement);
			return xmlElement;
		}

		/// <summary>
		/// Writes the security root element, then its subtree through the RecursiveSecurity
		/// overload that takes a tree node and an XML element.
		/// </summary>
		private bool SaveSecurity(XmlNode xmlRootUI)
		{
			TreeNode tnNode = treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace].Nodes[SCDneSvrMngrStrDef.XML_ELE_Security];
			XmlElement xmlElement = SaveRootElement(tnNode, xmlRootUI);
			RecursiveSecurity(tnNode, xmlElement);
			return true;
		}

		private bool SaveJobSetting(XmlNode xmlRootUI)
		{
			TreeNode tnNode = GetJobSettingNode();
			RecursiveSaveNode(tnNode, SaveRootElement(tnNode, xmlRootUI));
			return true;
		}

		private bool SaveScheduling(XmlNode xmlRootUI)
		{
			TreeNode tnNode = treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace].Nodes[SCDneSvrMngrStrDef.XML_ELE_Scheduling];
			RecursiveSaveNode(tnNode, SaveRootElement(tnNode, xmlRootUI));
			return true;
		}

		private XmlElement SaveRootElement(TreeNode tnNode, XmlNode xmlParent)
		{
			// The element is named from the root job's Element value rather than from the node's
			// name.
			CJobInfo JobInfo = m_SvrDataMngr.GetJobInfo((ulong)tnNode.Tag);
			XmlElement xmlElement = m_XmlDocument_Export.CreateElement(JobInfo.Element);
			new CJobInfo().SaveElement_Root(JobInfo, tnNode, xmlElement);
			xmlParent.AppendChild(xmlElement);
			return xmlElement;
		}

		/// <summary>ジョブ・スケジュールの木を要素の種類ごとに書く</summary>
		private void RecursiveSaveNode(TreeNode Parent, XmlNode xmlParent)
		{
			// Walks depth-first in tree order, appending each child's element to its parent's
			// element. Folders and roots are written through a fresh CJobInfo, while items write
			// themselves and get the export document so they can make their own child elements.
			foreach (TreeNode node in Parent.Nodes)
			{
				CJobInfo JobInfo = m_SvrDataMngr.GetJobInfo((ulong)node.Tag);
				XmlElement xmlElement = m_XmlDocument_Export.CreateElement(JobInfo.Element);
				switch (JobInfo.ElementType)
				{
					case CJobInfo.EElementType.FOLDER:	new CJobInfo().SaveElement_Folder(JobInfo, node, xmlElement); break;
					case CJobInfo.EElementType.ITEM:	JobInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export); break;
					default:				new CJobInfo().SaveElement_Root(JobInfo, node, xmlElement); break;
				}
				xmlParent.AppendChild(xmlElement);
				RecursiveSaveNode(node, xmlElement);
			}
		}
		#endregion

		#region ツリーの操作
		/// <summary>操作対象のノード（一覧で選んだ項目があればそれ）</summary>
		private TreeNode GetTargetNode()
		{
			// A node picked in the list wins only while the list has focus; otherwise the tree's
			// selection is the target.
			if (listViewNodes.Focused && m_tnSelectedOnListView != null) return m_tnSelectedOnListView;
			return treeView1.SelectedNode;
		}

		private CJobInfo GetTargetJobInfo()
		{
			// Gives null when the target node has no matching job information.
			return SCDneSvrMngrCommon.GetItem(GetTargetNode(), m_SvrDataMngr.JobInfo);
		}

		private void SetIconImageKey(CJobInfo JobInfo, TreeNode tnNode)
		{
			SCDneSvrMngrCommon.SetIconImageKey(JobInfo, tnNode);
		}

		/// <summary>
		/// Thin wrappers that pass the form's job dictionary to the shared search helpers.
		/// </summary>
		private TreeNode FindEx(TreeNodeCollection Nodes, string strName, CJobInfo.EElementType eElementType, int nLevel)
		{
			return SCDneSvrMngrCommon.FindEx(Nodes, m_SvrDataMngr.JobInfo, strName, eElementType, nLevel);
		}

		private TreeNode FindByID(TreeNodeCollection Nodes, ulong ulJobID)
		{
			return SCDneSvrMngrCommon.FindSameNode(Nodes, ulJobID);
		}

		/// <summary>機能区分の最上位ノード</summary>
		internal TreeNode GetFuncRootNode(CJobInfo.EFuncKind eFuncKind)
		{
			// Scheduling has a fixed node under Root_UI. Every other kind is looked for one level
			// below each group under Root_UI, such as security or job setting, as a node of that
			// kind that is neither an item nor a folder. It gives null when there is none.
			TreeNode tnRootUI = treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace];
			if (eFuncKind == CJobInfo.EFuncKind.SCHEDULING) return tnRootUI.Nodes[SCDneSvrMngrStrDef.XML_ELE_Scheduling];
			foreach (TreeNode tnGroup in tnRootUI.Nodes)
			{
				foreach (TreeNode tn in tnGroup.Nodes)
				{
					CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
					if (JobInfo != null && JobInfo.FuncKind == eFuncKind && JobInfo.ElementType != CJobInfo.EElementType.ITEM && JobInfo.ElementType != CJobInfo.EElementType.FOLDER) return tn;
				}
			}
			return null;
		}

		/// <summary>ジョブ設定のノード（スケジュールに選ぶジョブの木）</summary>
		private TreeNode GetJobSettingNode()
		{
			return treeView1.Nodes[SCDneSvrMngrStrDef.XML_ELE_UserInterFace].Nodes[SCDneSvrMngrStrDef.XML_ELE_JobSetting];
		}

		/// <summary>新しい項目の置き場所：選んでいるノードが同じ機能のフォルダー／最上位ならそこ、項目ならその親、それ以外は機能の最上位</summary>
		private TreeNode GetCreateParentNode(CJobInfo.EFuncKind eFuncKind)
		{
			// For example, creating an extract item while an extract item is selected uses that
			// item's parent folder. While an extract folder or the extract root is selected, that
			// node itself is used. With a cleansing node or nothing selected, the extract root is
			// used.
			TreeNode tn = treeView1.SelectedNode;
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
			if (JobInfo != null && JobInfo.FuncKind == eFuncKind)
			{
				return JobInfo.ElementType == CJobInfo.EElementType.ITEM ? tn.Parent : tn;
			}
			return GetFuncRootNode(eFuncKind);
		}

		/// <summary>機能区分のジョブ情報を作る</summary>
		internal CJobInfo NewJobInfo(CJobInfo.EFuncKind eFuncKind)
		{
			// The security kinds are built without the system information and the job and
			// scheduling kinds with it, but every kind gets it assigned below. Any other kind,
			// such as ALL, gives null, and CreateItem then stops.
			CSystemInfo s = m_SvrDataMngr.System;
			CJobInfo JobInfo;
			switch (eFuncKind)
			{
				case CJobInfo.EFuncKind.USER:		JobInfo = new CUserInfo(); break;
				case CJobInfo.EFuncKind.GROUP:		JobInfo = new CGroupInfo(); break;
				case CJobInfo.EFuncKind.FUNCBUTTON:	JobInfo = new CFuncButtonInfo(); break;
				case CJobInfo.EFuncKind.FILTER:		JobInfo = new CFilterInfo(); break;
				case CJobInfo.EFuncKind.AUTOFILTER:	JobInfo = new CAutoFilterInfo(); break;
				case CJobInfo.EFuncKind.EXTRACT:	JobInfo = new CExtractInfo(s); break;
				case CJobInfo.EFuncKind.CLEANSING:	JobInfo = new CCleansingInfo(s); break;
				case CJobInfo.EFuncKind.DATA_MATCHING:	JobInfo = new CDataMatchingInfo(s); break;
				case CJobInfo.EFuncKind.SUMMARY:	JobInfo = new CSummaryInfo(s); break;
				case CJobInfo.EFuncKind.FILE_APPEND:	JobInfo = new CFileAppendInfo(s); break;
				case CJobInfo.EFuncKind.ETL:		JobInfo = new CEtlInfo(s); break;
				case CJobInfo.EFuncKind.APPEND:		JobInfo = new CAppendInfo(s); break;
				case CJobInfo.EFuncKind.DATANATURE:	JobInfo = new CExportDataNatureInfo(s); break;
				case CJobInfo.EFuncKind.EXCEL:		JobInfo = new CExportExcelInfo(s); break;
				case CJobInfo.EFuncKind.CSV:		JobInfo = new CExportCsvInfo(s); break;
				case CJobInfo.EFuncKind.PDF:		JobInfo = new CExportPdfInfo(s); break;
				case CJobInfo.EFuncKind.HTML:		JobInfo = new CExportHtmlInfo(s); break;
				case CJobInfo.EFuncKind.WEBREPORT:	JobInfo = new CExportWebReportInfo(s); break;
				case CJobInfo.EFuncKind.EXAPP:		JobInfo = new CExAppInfo(s); break;
				case CJobInfo.EFuncKind.SCHEDULING:	JobInfo = new CSchedulingInfo(s); break;
				default: return null;
			}
			// Each new job starts as an ITEM with the element name for its kind and a fresh ID
			// from GetID.
			JobInfo.SystemInfo = s;
			JobInfo.FuncKind = eFuncKind;
			JobInfo.ElementType = CJobInfo.EElementType.ITEM;
			JobInfo.Element = CJobInfo.GetElement(eFuncKind, CJobInfo.EElementType.ITEM);
			JobInfo.JobID = s.GetID();
			JobInfo.CreateJob();
			return JobInfo;
		}

		/// <summary>項目（フォルダー）を木とデータに加える</summary>
		internal TreeNode AddJobNode(CJobInfo JobInfo, TreeNode Parent)
		{
			// The node goes into the tree before FullPath is read, because the path is built from
			// the node's parents.
			TreeNode tnNode = new TreeNode(JobInfo.Name);
			tnNode.Tag = JobInfo.JobID;
			SetIconImageKey(JobInfo, tnNode);
			Parent.Nodes.Add(tnNode);
			JobInfo.FullPath = tnNode.FullPath;
			m_SvrDataMngr.AddJobInfo(JobInfo.JobID, JobInfo);
			tnNode.Tag = JobInfo.JobID;
			// Selecting the new node leaves the user on what was just added.
			treeView1.SelectedNode = tnNode;
			return tnNode;
		}

		/// <summary>新しい項目：プロパティダイアログで名前と設定を入れ、OKなら木に加える</summary>
		private void CreateItem(CJobInfo.EFuncKind eFuncKind)
		{
			// Non-administrators get nothing. A missing parent or job also stops here with no
			// message, while a licence refusal shows its own message inside CheckLicense.
			if (!IsAdministrator()) return;
			TreeNode Parent = GetCreateParentNode(eFuncKind);
			CJobInfo JobInfo = NewJobInfo(eFuncKind);
			if (Parent == null || JobInfo == null) return;
			if (!SCDneSvrMngrCommon.CheckLicense(JobInfo, m_SvrDataMngr.System, Text)) return;
			// Filters and auto-filters are edited in the filter definition dialog and the same
			// JobInfo object is added. Other kinds use the property dialog, and the object added
			// is dlg.JobInfo.
			if (eFuncKind == CJobInfo.EFuncKind.FILTER || eFuncKind == CJobInfo.EFuncKind.AUTOFILTER)
			{
				if (DialogResult.OK != SCDneSvrMngrCommon.ShowFilterDefDlg(this, JobInfo, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_CREATE, m_SvrDataMngr.JobInfo, m_SvrDataMngr.LogClient,
					m_SvrDataMngr, GetJobSettingNode(), imageList, null, GetPublicDirInfoFile, ConvertVirPathIntoPhyPath)) return;
				AddJobNode(JobInfo, Parent);
				WriteOperationLog(true, GetOpeLogCategory(eFuncKind), CLogInfo.EOpeLogActionCode.ITEM_CREATE, JobInfo.Name, "", "");
				return;
			}
			using (CPropertyDlg dlg = SCDneSvrMngrCommon.CreatePropertyDlg(JobInfo, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_CREATE, m_SvrDataMngr.Option, m_SvrDataMngr.LogClient, m_SvrDataMngr.JobInfo))
			{
				dlg.TargetNode = Parent;
				dlg.RootNode = GetFuncRootNode(eFuncKind);
				dlg.SchedulingRootNode = GetFuncRootNode(CJobInfo.EFuncKind.SCHEDULING);
				// Only the schedule dialog gets the job setting node, as the tree to pick jobs
				// from.
				if (dlg is CSchedulePropertyDlg) ((CSchedulePropertyDlg)dlg).JobNode = GetJobSettingNode();
				// Cancel leaves the tree untouched and writes no operation log.
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				AddJobNode(dlg.JobInfo, Parent);
				WriteOperationLog(true, GetOpeLogCategory(eFuncKind), CLogInfo.EOpeLogActionCode.ITEM_CREATE, dlg.JobInfo.Name, "", "");
			}
		}

		/// <summary>
		/// Maps by name: a function kind whose name is also an operation log category gives that
		/// category, and any other gives INVALID.
		/// </summary>
		private static CLogInfo.EOpeLogCategory GetOpeLogCategory(CJobInfo.EFuncKind eFuncKind)
		{
			CLogInfo.EOpeLogCategory eCategory;
			return Enum.TryParse(eFuncKind.ToString(), out eCategory) ? eCategory : CLogInfo.EOpeLogCategory.INVALID;
		}

		/// <summary>フォルダーを作る（名前は変更で付け直す）</summary>
		internal TreeNode CreateFolder(TreeNode Parent, string strName)
		{
			// Parent must map to a job, since the folder takes that job's function kind and the
			// folder element name for it.
			CJobInfo ParentInfo = SCDneSvrMngrCommon.GetItem(Parent, m_SvrDataMngr.JobInfo);
			CJobInfo JobInfo = new CJobInfo();
			JobInfo.SystemInfo = m_SvrDataMngr.System;
			JobInfo.FuncKind = ParentInfo.FuncKind;
			JobInfo.ElementType = CJobInfo.EElementType.FOLDER;
			JobInfo.Element = CJobInfo.GetElement(ParentInfo.FuncKind, CJobInfo.EElementType.FOLDER);
			JobInfo.JobID = m_SvrDataMngr.System.GetID();
			JobInfo.Name = strName;
			JobInfo.CreateJob();
			return AddJobNode(JobInfo, Parent);
		}

		/// <summary>ノードと配下を木とデータから除く</summary>
		internal void DeleteNode(TreeNode tnNode)
		{
			// Descendants are removed before the node itself. Their IDs leave the job dictionary
			// only when the Tag holds a ulong.
			foreach (TreeNode child in tnNode.Nodes) DeleteNode(child);
			if (tnNode.Tag is ulong) m_SvrDataMngr.RemoveJobInfo((ulong)tnNode.Tag);
			tnNode.Remove();
		}

		/// <summary>貼り付け：コピーは新しい管理IDの複製、切り取りは移動</summary>
		internal TreeNode PasteNode(TreeNode Target)
		{
			// Pasting onto an item targets its parent, and a target with no job information
			// refuses the paste.
			CJobInfo TargetInfo = SCDneSvrMngrCommon.GetItem(Target, m_SvrDataMngr.JobInfo);
			if (TargetInfo == null) return null;
			if (TargetInfo.ElementType == CJobInfo.EElementType.ITEM) Target = Target.Parent;
			// A pending cut takes precedence over the copy buffer. It must be the same function
			// kind as the target, moves the node as it is with its IDs unchanged, and then empties
			// the cut buffer, so a cut pastes once.
			if (!m_CutBuffer.IsEmpty)
			{
				if (m_CutBuffer.JobInfo.FuncKind != TargetInfo.FuncKind) return null;
				TreeNode tn = m_CutBuffer.Node;
				// a folder into itself or a folder under it is refused, as the tree's drop refuses it (CanDrop)
				if (IsSelfOrUnder(Target, tn)) return null;
				tn.Remove();
				Target.Nodes.Add(tn);
				m_CutBuffer = new STreeNodeInfo();
				return tn;
			}
			// The copy buffer is left filled, so the same source can be pasted again.
			if (m_CopyBuffer.IsEmpty || m_CopyBuffer.JobInfo.FuncKind != TargetInfo.FuncKind) return null;
			// an item the licence refuses has shown its message: the target stays as it was, with no second message
			return CopyNode(m_CopyBuffer.Node, Target) ?? Target;
		}

		/// <summary>tnCopyRoot: the pasted copy, not copied again when the target is the source or lies under it</summary>
		private TreeNode CopyNode(TreeNode Source, TreeNode Target, TreeNode tnCopyRoot = null)
		{
			// The deep copy gets a new ID, so the copy and its source stay separate entries in the
			// job dictionary.
			CJobInfo JobInfo = (CJobInfo)m_SvrDataMngr.GetJobInfo((ulong)Source.Tag).DeepCopy();
			// a pasted item is a new item: the licence gate of CreateItem (a folder pastes, each item under it passes the gate)
			if (JobInfo.ElementType == CJobInfo.EElementType.ITEM && !SCDneSvrMngrCommon.CheckLicense(JobInfo, m_SvrDataMngr.System, Text)) return null;
			JobInfo.JobID = m_SvrDataMngr.System.GetID();
			JobInfo.SystemInfo = m_SvrDataMngr.System;
			// For example, pasting "Job1" into a folder that already holds a "Job1" of the same
			// element type names the copy "Job1 - コピー".
			if (SCDneSvrMngrCommon.FindSameNode(Target.Nodes, JobInfo.Name, JobInfo.ElementType, m_SvrDataMngr.JobInfo) != null)
			{
				JobInfo.Name = JobInfo.Name + " - コピー";
			}
			TreeNode tn = AddJobNode(JobInfo, Target);
			// The first call records the new top copy. Pasting a folder F into F adds the copy
			// under F, so F's children then include it, and skipping that child stops the copy
			// from being copied into itself.
			tnCopyRoot = tnCopyRoot ?? tn;
			foreach (TreeNode child in Source.Nodes) if (child != tnCopyRoot) CopyNode(child, tn, tnCopyRoot);
			return tn;
		}

		/// <summary>フォルダーを先に、名前の順に並べる（最上位は種類の順：セキュリティ、ジョブ、スケジュール）</summary>
		private void SortTreeViewNode()
		{
			// The selection is saved and restored around the sort, and the sorter is set only for
			// this call.
			TreeNode tnSelected = treeView1.SelectedNode;
			treeView1.BeginUpdate();
			treeView1.TreeViewNodeSorter = new CNodeSorter(m_SvrDataMngr.JobInfo);
			treeView1.Sort();
			treeView1.TreeViewNodeSorter = null;
			treeView1.EndUpdate();
			treeView1.SelectedNode = tnSelected;
			EnabledRootNode();
		}

		/// <summary>
		/// Orders siblings for SortTreeViewNode using the job information behind each node's Tag.
		/// </summary>
		private class CNodeSorter : System.Collections.IComparer
		{
			private readonly Dictionary<ulong, CJobInfo> m_dictJobInfo;
			public CNodeSorter(Dictionary<ulong, CJobInfo> dictJobInfo) { m_dictJobInfo = dictJobInfo; }
			public int Compare(object x, object y)
			{
				// Nodes with no job information compare as equal.
				CJobInfo a = SCDneSvrMngrCommon.GetItem((TreeNode)x, m_dictJobInfo), b = SCDneSvrMngrCommon.GetItem((TreeNode)y, m_dictJobInfo);
				if (a == null || b == null) return 0;
				bool fA = a.ElementType == CJobInfo.EElementType.FOLDER || a.ElementType == CJobInfo.EElementType.ITEM;
				bool fB = b.ElementType == CJobInfo.EElementType.FOLDER || b.ElementType == CJobInfo.EElementType.ITEM;
				// When either node is a root, they are ordered by element type, then by function
				// kind, then by job ID. So the group and kind roots keep a fixed order that the
				// enum values decide.
				if (!fA || !fB) return a.ElementType != b.ElementType ? a.ElementType.CompareTo(b.ElementType) : a.FuncKind != b.FuncKind ? a.FuncKind.CompareTo(b.FuncKind) : a.JobID.CompareTo(b.JobID);
				// Between two folders or items, folders come first, then names are compared in the
				// current culture, ignoring case.
				if (a.ElementType != b.ElementType) return a.ElementType == CJobInfo.EElementType.FOLDER ? -1 : 1;
				return string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase);
			}
		}

		/// <summary>ツールバーのキーワードで木を検索し、次（前）の一致を選ぶ</summary>
		private void FindTreeView()
		{
			FindTreeView(true);
		}

		internal TreeNode FindTreeView(bool fNext)
		{
			string strKeyword = toolStripTextKeyword.Text;
			// No search runs when the keyword is empty or the text box's Tag holds true. A changed
			// keyword restarts the hit counter.
			if (string.IsNullOrEmpty(strKeyword) || true.Equals(toolStripTextKeyword.Tag)) return null;
			if (strKeyword != m_strFindKewword) { m_strFindKewword = strKeyword; m_nHitCount = 0; }
			// The keyword is added to the search options before the tree is scanned, and the hits
			// are collected again on each call.
			m_FindOption_Node.AddKeyword(strKeyword);
			List<TreeNode> hits = new List<TreeNode>();
			CollectHits(treeView1.Nodes, hits);
			if (hits.Count == 0)
			{
				tsLabel.Text = "検索条件に一致するデータは見つかりませんでした。";
				return null;
			}
			// The counter wraps around the hits. With three hits and a new keyword, Next moves the
			// counter to 1 and selects hits[0], then to 2 and hits[1], then to 0 and hits[2], then
			// back to 1 and hits[0].
			m_nHitCount = ((fNext ? m_nHitCount + 1 : m_nHitCount - 1) + hits.Count) % hits.Count;
			TreeNode tn = hits[(m_nHitCount + hits.Count - 1) % hits.Count];
			treeView1.SelectedNode = tn;
			tsLabel.Text = string.Format("{0}件見つかりました。", hits.Count);
			return tn;
		}

		/// <summary>
		/// Parents are added before their children, so the hit list follows the tree top to bottom.
		/// </summary>
		private void CollectHits(TreeNodeCollection Nodes, List<TreeNode> hits)
		{
			foreach (TreeNode tn in Nodes)
			{
				if (CDneSvrMngrFind.IsMatch(m_FindOption_Node, tn.Text)) hits.Add(tn);
				CollectHits(tn.Nodes, hits);
			}
		}

		/// <summary>選んだノードの子を一覧に出す</summary>
		private void ShowListViewNodes(TreeNode tnNode)
		{
			// Only items and folders show their created and updated times. The list item's Tag is
			// the tree node, so a pick in the list leads back to the tree.
			listViewNodes.BeginUpdate();
			listViewNodes.Items.Clear();
			foreach (TreeNode child in tnNode.Nodes)
			{
				CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(child, m_SvrDataMngr.JobInfo);
				ListViewItem item = new ListViewItem(child.Text, child.ImageKey);
				bool fDate = JobInfo != null && (JobInfo.ElementType == CJobInfo.EElementType.ITEM || JobInfo.ElementType == CJobInfo.EElementType.FOLDER);
				item.SubItems.Add(fDate ? JobInfo.DateCreate.ToString(SCDneSvrMngrStrDef.FORMAT_DATETIME_STRING) : "");
				item.SubItems.Add(fDate ? JobInfo.DateUpdate.ToString(SCDneSvrMngrStrDef.FORMAT_DATETIME_STRING) : "");
				item.Tag = child;
				listViewNodes.Items.Add(item);
			}
			listViewNodes.EndUpdate();
		}

		/// <summary>下の一覧：項目ならジョブ情報（「■名前」の次の行が値、ファイルなら更新日時）と使用するスケジュール、それ以外はノードの位置</summary>
		private void ShowListViewJobs(TreeNode tnNode)
		{
			listViewJobs.BeginUpdate();
			listViewJobs.Items.Clear();
			// Splits the job text on CRLF. A line starting with "■" opens a row named by the rest
			// of the line, the next line fills its value, and further non-empty lines become rows
			// with an empty name. For example, "■Name", "Job1", "more" give Name|Job1 and |more.
			// Lines before the first "■" are dropped.
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tnNode, m_SvrDataMngr.JobInfo);
			if (JobInfo != null && JobInfo.ElementType == CJobInfo.EElementType.ITEM)
			{
				ListViewItem item = null;
				foreach (string strLine in JobInfo.GetJobInfoString().Split(new[] { "\r\n" }, StringSplitOptions.None))
				{
					if (strLine.StartsWith("■")) item = listViewJobs.Items.Add(strLine.Substring(1));
					else if (item != null && item.SubItems.Count == 1) item.SubItems.Add(strLine);
					else if (item != null && strLine.Length > 0) listViewJobs.Items.Add(new ListViewItem(new[] { "", strLine }));
				}
				// Items also get the file's last write time and the schedules that use this job
				// ID.
				ShowLastWriteTime();
				AddSchdulingItems(JobInfo.JobID);
			}
			else if (tnNode != null)
			{
				// Any other node shows its position in the tree instead.
				AddNodeDebugInfo(tnNode);
			}
			listViewJobs.EndUpdate();
		}

		/// <summary>メニューとボタンの使用可否（管理者、選んだ項目、ライセンス）</summary>
		private void EnabledMenuItem(bool fIsAdministrator)
		{
			// Most commands need an administrator and the licence option for their kind.
			CSystemInfo s = m_SvrDataMngr.System;
			TreeNode tn = GetTargetNode();
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(tn, m_SvrDataMngr.JobInfo);
			bool fItem = JobInfo != null && JobInfo.ElementType == CJobInfo.EElementType.ITEM;
			// Delete, rename, cut and copy need an item or folder that is not read-only.
			bool fEditable = fIsAdministrator && JobInfo != null && !JobInfo.Readonly
				&& (JobInfo.ElementType == CJobInfo.EElementType.ITEM || JobInfo.ElementType == CJobInfo.EElementType.FOLDER);
			bool fSecurity = fIsAdministrator && s.Option_Security;

			StripMenuCreateUser.Enabled = tsbtnCreateUser.Enabled = fSecurity;
			StripMenuCreateGroup.Enabled = tsbtnCreateGroup.Enabled = fSecurity;
			StripMenuCreateFuncButton.Enabled = tsbtnCreateFuncButton.Enabled = fSecurity;
			StripMenuCreateFilter.Enabled = tsbtnCreateFilter.Enabled = fSecurity;
			StripMenuCreateAutoFilter.Enabled = tsbtnCreateAutoFilter.Enabled = fSecurity;
			StripMenuCreateExtract.Enabled = fIsAdministrator && s.Option_Extract;
			StripMenuCreateCleansing.Enabled = fIsAdministrator && s.Option_Cleansing;
			StripMenuCreateDataMatching.Enabled = fIsAdministrator && s.Option_DataMatching;
			StripMenuCreateSummary.Enabled = fIsAdministrator && s.Option_Summary;
			StripMenuCreateFileAppend.Enabled = fIsAdministrator && s.Option_FileAppend;
			StripMenuCreateETL.Enabled = fIsAdministrator && s.Option_ETL;
			StripMenuCreateAppend.Enabled = fIsAdministrator && s.Option_Append;
			StripMenuCreateDataNature.Enabled = fIsAdministrator && s.Option_OutputDataNature;
			StripMenuCreateExcel.Enabled = fIsAdministrator && s.Option_OutputExcel;
			StripMenuCreateCsv.Enabled = fIsAdministrator && s.Option_OutputCSV;
			StripMenuCreatePdf.Enabled = fIsAdministrator && s.Option_OutputPDF;
			StripMenuCreateHtml.Enabled = fIsAdministrator && s.Option_OutputHTML;
			StripMenuCreateWebReport.Enabled = fIsAdministrator && s.Option_OutputWebReport;
			StripMenuCreateExApp.Enabled = fIsAdministrator && s.Option_ExApp;
			StripMenuCreateSchedule.Enabled = tsbtnCreateSchedule.Enabled = fIsAdministrator && s.Option_Scheduling;
			StripMenuCreateScheduleFolder.Enabled = tsbtnCreateFolderScheduling.Enabled = fIsAdministrator && s.Option_Scheduling;
			StripMenuCreateJobFolder.Enabled = tsbtnCreateFolder.Enabled = IsEnabledCreateJobFolder(JobInfo);

			StripMenuProperty.Enabled = tsbtnProperty.Enabled = fItem;
			// Run also needs a function kind at or after FILTER in the enum order and a licence
			// for the node.
			StripMenuRun.Enabled = tsbtnRun.Enabled = fIsAdministrator && fItem && JobInfo.FuncKind >= CJobInfo.EFuncKind.FILTER && HasLicense(tn);
			StripMenuDelete.Enabled = tsbtnDelete.Enabled = fEditable;
			StripMenuEditName.Enabled = tsbtnEditName.Enabled = fEditable;
			StripMenuCut.Enabled = tsbtnCut.Enabled = fEditable;
			StripMenuCopy.Enabled = tsbtnCopy.Enabled = fEditable;
			// Paste is enabled for any target with job information while either buffer holds
			// something; a mismatched function kind is refused later in PasteNode.
			StripMenuPaste.Enabled = tsbtnPaste.Enabled = fIsAdministrator && JobInfo != null && (!m_CopyBuffer.IsEmpty || !m_CutBuffer.IsEmpty);

			// The file and tool commands depend only on being an administrator.
			StripMenuSave.Enabled = tsbtnSave.Enabled = fIsAdministrator;
			StripMenuBackup.Enabled = tsbtnSaveAs.Enabled = fIsAdministrator;
			StripMenuRestore.Enabled = tsbtnRestore.Enabled = fIsAdministrator;
			StripMenuImport.Enabled = tsbtnImport.Enabled = fIsAdministrator;
			StripMenuExport.Enabled = tsbtnExport.Enabled = fIsAdministrator;
			StripMenuConnectUsersDialog.Enabled = tsbtnConnectUsersDialog.Enabled = fIsAdministrator;
			StripMenuItemExportJobInfo.Enabled = tsbtnExportJobInfo.Enabled = fIsAdministrator;
			StripMenuConvert.Enabled = tsbtnConvert.Enabled = fIsAdministrator;
			StripMenuItemOption.Enabled = tsbtnOption.Enabled = fIsAdministrator;
		}
		#endregion
	}
}
