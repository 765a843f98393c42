/*
 * Moves the form's configuration between XML files and the tree view. Loading clears the tree,
 * reads the file into m_XmlDocument_Import and runs the section loaders in a fixed order. The
 * recursive readers turn each known element into a typed info object, register it in m_SvrDataMngr
 * by JobID, and keep that JobID in the tree node's Tag. Saving rebuilds m_XmlDocument_Export and
 * walks the tree back out through the same Tag lookups. Import and export wrap these in file
 * dialogs behind an administrator check and write an operation log entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// DneSvrMngrFrm の概要の説明です。
	/// </summary>
	public partial class CDneSvrMngrFrm : System.Windows.Forms.Form
	{
		// フォーム上のラベルの内容書き換え用メソッド
		private void ShowLastWriteTime()
		{
			// Each row's second column (index 1) is treated as a file path. A row whose path
			// passes CCommon.CheckFilePath gets the file's last write time appended as a new
			// column. In the format string, '/' is the culture's date separator and HH is a
			// 24-hour clock.
			foreach ( ListViewItem item in listViewJobs.Items )
			{
				// The try sits inside the loop, so an error on one row is swallowed and the
				// remaining rows are still processed.
				try
				{
					string strPath = item.SubItems[1].Text;

					if ( ! String.IsNullOrEmpty(strPath) )
					{
						if(CCommon.CheckFilePath(strPath))
						{
							item.SubItems.Add(File.GetLastWriteTime(strPath).ToString("yyyy/MM/dd HH:mm:ss") );
						}
					}
				}
				catch(Exception)
				{
				}
			}
		}

		/// <summary>
		/// フルパスから指定した文字列以前を削除
		/// </summary>
		/// <param name="strFullPath"></param>
		/// <param name="strKey"></param>
		/// <returns></returns>
		private string GetFullPathString(string strFullPath, string strKey)
		{
			string  strRet = "";
			// Only a match at position 0 counts, so the key must be a prefix, and the extra 1 also
			// removes the separator after it. Example: key "UI\Sched" (8 chars) and path
			// "UI\Sched\Daily" give Remove(0, 9), which returns "Daily". A key that is missing, or
			// found later in the path, leaves the path unchanged.
			if ( strFullPath.IndexOf(strKey) == 0 )
			{
				strRet = strFullPath.Remove(0, strKey.Length+1);
			}
			else
			{
				strRet = strFullPath;
			}
			return strRet;

		}

		/// <summary>
		/// Adds one list row for each scheduling job that the helper returns for ulJobID and that
		/// still has a node in treeView1. Each row shows the job's tree path relative to the
		/// scheduling root. Only the first row added carries the title text and the schedule icon;
		/// later rows leave the first column blank.
		/// </summary>
		private void AddSchdulingItems( ulong ulJobID )
		{
			string	strTitle = "このジョブを使用するスケジュール";
			try
			{
				// Each returned ID is resolved again through GetItem. IDs that resolve to null, or
				// to anything other than CSchedulingInfo, are skipped.
				List<ulong> ids = SCDneSvrMngrCommon.IsScheduling(ulJobID, m_SvrDataMngr.JobInfo);
				int nCnt = 0;
				foreach( ulong ids_key in ids )
				{
					CJobInfo    JobInfo = SCDneSvrMngrCommon.GetItem(ids_key, m_SvrDataMngr.JobInfo);
					if ( ( JobInfo != null ) &&  ( JobInfo is CSchedulingInfo ) )
					{
						TreeNode    OkNode = FindByID(treeView1.Nodes, ids_key);
						if ( OkNode != null )
						{
							// Rebuilds the scheduling root's full path: the Root_UI text, the
							// separator, then the text of the Root_UI child keyed by the
							// SCHEDULING enum name. GetFullPathString can then strip this prefix
							// from each node's FullPath.
							string strRootFullPath = treeView1.Nodes["Root_UI"].Text + treeView1.PathSeparator +
								treeView1.Nodes["Root_UI"].Nodes[CJobInfo.EFuncKind.SCHEDULING.ToString()].Text;
							ListViewItem item = listViewJobs.Items.Add( new ListViewItem( new string[]{ strTitle, GetFullPathString(OkNode.FullPath, strRootFullPath) }));

							// nCnt counts only the rows actually added, so skipped IDs do not use
							// up the titled first row.
							if ( nCnt == 0 )
							{
								strTitle = "";
								item.ImageKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_SCHEDULE_ITEM , typeof(CJobInfo.EImageListIndex));
							}
							nCnt++;
						}
					}
				}
			}
			catch ( Exception e )
			{
				// Any exception ends the whole listing. Rows already added stay in the list, and
				// the error goes to the system log.
				WriteSystemLog( 60, "AddSchdulingItems" , "エラー", "使用されているスケジュールを表示する際に例外が発生しました。", "", e ); 
			}
		}

		/// <summary>
		/// Appends six label/value rows describing the node's position: its index among siblings,
		/// then the texts of its next, previous, first child, last child and parent nodes. Each
		/// neighbour that is null is shown as an empty string.
		/// </summary>
		private void AddNodeDebugInfo(TreeNode Node)
		{
			try
			{
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.Index", Node.Index.ToString()}));
				string strNodeNext, strPrevNode, strFirstNode, strLastNode, strParent;
				if(Node.NextNode == null)
					strNodeNext = "";
				else
					strNodeNext = Node.NextNode.Text;
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.NextNode", strNodeNext}));

				if(Node.PrevNode == null)
					strPrevNode = "";
				else
					strPrevNode = Node.PrevNode.Text;
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.PrevNode", strPrevNode}));

				if(Node.FirstNode == null)
					strFirstNode = "";
				else
					strFirstNode = Node.FirstNode.Text;
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.FirstNode", strFirstNode}));

				if(Node.LastNode == null)
					strLastNode = "";
				else
					strLastNode = Node.LastNode.Text;
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.LastNode", strLastNode}));

				if(Node.Parent == null)
					strParent = "";
				else
					strParent = Node.Parent.Text;
				listViewJobs.Items.Add(new ListViewItem(new string[]{"Node.Parent", strParent}));
			}catch(Exception e)
			{
				// A failure stops the remaining rows but keeps those already added.
				WriteSystemLog(60, "AddNodeDebugInfo", "エラー", "ノード情報を表示する際に例外が発生しました。", "", e);
			}
			
		}

		// ドロップされた項目、ターゲットの項目の名前を確認し名前が存在していないか確認
		private bool IsExistsSameNode(TreeNode DropNode, TreeNode TargetNode)
		{
			// Only the drop node's element type is checked; the target node is treated as the
			// container whose direct children are searched.
			CJobInfo.EElementType	eElementType = SCDneSvrMngrCommon.GetElementType(DropNode, m_SvrDataMngr.JobInfo);
			
			if( CJobInfo.EElementType.ROOT_FUNCBUTTON == eElementType )
			{
				//ドロップターゲットのファンクションボタン配下のファンクションボタン抽出
				TreeNode tnFuncButton = FindEx( TargetNode.Nodes, DropNode.Text, eElementType, TargetNode.Level+1 );

				if(tnFuncButton != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else if( CJobInfo.EElementType.ROOT_FILTER == eElementType )
			{
				//ドロップターゲットのフィルタ設定配下のフィルタ抽出
				TreeNode tnFuncButton = FindEx( TargetNode.Nodes, DropNode.Text, eElementType, TargetNode.Level+1 );

				if(tnFuncButton != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Element types other than the function-button and filter roots never count as
				// duplicates here.
				return false;
			}

		}


		/// <summary>
		/// 指定したインポートファイルを読込開始
		/// </summary>
		/// <param name="strPath">インポートファイルのパス</param>
		public bool LoadXml(string strPath)
		{
			// Stays false unless every loader succeeds, including when an exception is caught
			// below.
			bool	rtn = false;

			try
			{
				// The tree is cleared before loading, so a failed load leaves it empty or partly
				// filled.
				treeView1.Nodes.Clear();

				// The import document is created once and reused; Load replaces its contents on
				// each call.
				if( null == m_XmlDocument_Import )
				{
					m_XmlDocument_Import = new XmlDocument();
				}

				// With no resolver set, the document does not fetch external DTDs or entities that
				// the file refers to.
				m_XmlDocument_Import.XmlResolver = null;
				m_XmlDocument_Import.Load( strPath );

				// The loaders run left to right and && stops at the first false. So the Root_UI
				// lookups passed to the later loaders are only evaluated after LoadUserInterface
				// has run and returned true.
				if( ( LoadSystem() ) 
					&& ( LoadOption() )
					&& ( LoadUserSetting() )
					&& ( LoadUserInterface() )
					&& ( LoadSecurity( treeView1.Nodes["Root_UI"] ) )
					&& ( LoadJobSetting( treeView1.Nodes["Root_UI"] ) ) 
					&& ( LoadScheduling( treeView1.Nodes["Root_UI"] ) ) 
					)
				{
					// The root node's Tag must hold a boxed ulong JobID. Any other value makes the
					// unbox cast throw, and the catch turns that into the error message.
					if ( m_SvrDataMngr.GetJobInfo((ulong)treeView1.Nodes["Root_UI"].Tag).Expand)
					{
						treeView1.Nodes["Root_UI"].Expand();
					}
					rtn = true;
				}

			}
			catch (Exception err)
			{
				//読み込みエラー
				SCMessageBoxWrapper.ShowMsgBoxError( string.Format("問題が検出されたため、システムファイルの読み込みが行えませんでした。\r\nDataNature Smart 管理ツールを終了します。\r\n\r\n{0}", err.Message), this.Text );
			}
			// ImportXml uses this result as the success flag for its operation log entry.
			return rtn;
		}

		#region SaveXml()
		/// <summary>
		/// 指定したエクスポートファイル書込開始(高速化処理-ソート処理をして保存する)
		/// </summary>
		/// <param name="strPath">エクスポートファイルのパス</param>
		public void SaveXml(string strPath, Boolean IsSort)
		{
			// Sorting first means the tree is written to the file in sorted order.
			if(IsSort == true)
			{
				SortTreeViewNode();
			}
			// This overload returns no result, so the option file below is written whenever the
			// web report flag is set.
			SaveXml(strPath);

			//InfoマネージャでDataNature SmartレポートWeb版のオプション設定を保存する。
			if (m_SvrDataMngr.System.Option_OutputWebReport)
			{
				// Copies the current system and option settings into a separate options object.
				// That object is saved as WebReportOption.xml in the web report info folder.
				CWebReportOptionInfo info = new CWebReportOptionInfo();
				info.IPAddress_SvrMngr = SCSupportSystemInfo.GetIPv4Address();
				info.Port_Svc = m_SvrDataMngr.System.Port;
				info.AuthenticationKind = (CWebReportOptionInfo.EAuthenticationKind)m_SvrDataMngr.Option.AuthenticationKind;
				//匿名オプション
				info.SkipWebReportLogin = (CWebReportOptionInfo.ESkipWebReportLogin)m_SvrDataMngr.Option.SkipWebReportLogin;
				//Windows認証の場合
				if (COptionInfo.EAuthenticationKind.AD == m_SvrDataMngr.Option.AuthenticationKind)
				{
					// For the AD authentication kind, password change is forced to YES; every
					// other kind copies the option value.
					info.ChangeWebReportPassword = CWebReportOptionInfo.EChangeWebReportPassword.YES;
				}
				//Active Directory認証の場合
				else
				{
					info.ChangeWebReportPassword = (CWebReportOptionInfo.EChangeWebReportPassword)m_SvrDataMngr.Option.ChangeWebReportPassword;
				}

				// When the contents-area kind is FIXED, the ContentsAreaSize value is used;
				// otherwise ContentsAreaSizeFixed is used. The chart area below follows the same
				// rule.
				if (m_SvrDataMngr.Option.ContentsAreaSizeKind == COptionInfo.EContentsAreaSizeKind.FIXED)
				{
					info.ContentsAreaSize = m_SvrDataMngr.Option.ContentsAreaSize;
				}
				else
				{
					info.ContentsAreaSize = m_SvrDataMngr.Option.ContentsAreaSizeFixed;
				}

				if (m_SvrDataMngr.Option.ChartAreaSizeKind == COptionInfo.EContentsAreaSizeKind.FIXED)
				{
					info.ChartAreaSize = m_SvrDataMngr.Option.ChartAreaSize;
				}
				else
				{
					info.ChartAreaSize = m_SvrDataMngr.Option.ChartAreaSizeFixed;
				}

				// True only when the Excel file kind is XLS.
				info.Is2003ExcelFormat = (COptionInfo.EExcelFileKind.XLS == m_SvrDataMngr.Option.ExcelFileKind) ? true : false;
				info.LogonTimeout = m_SvrDataMngr.Option.WebReportLoginTimeout;
				info.PutWebAccessLog = (CWebReportOptionInfo.EPutWebAccessLog)m_SvrDataMngr.Option.PutWebAccessLog;
				SCWebReportOptionMngr.Save(Path.Combine(m_SvrDataMngr.System.FolderWebReportInfo, "WebReportOption.xml"), info);
			}
		}

		/// <summary>
		/// 指定したエクスポートファイル書込開始
		/// </summary>
		/// <param name="strPath">エクスポートファイルのパス</param>
		public void SaveXml(string strPath)
		{
			// Non-administrators return before anything is built or logged.
			if (!IsAdministrator())
			{
				return;
			}
			// The selected node is captured here so the finally block can reselect it after
			// saving.
			TreeNode node = treeView1.SelectedNode;

			XmlNode xmlNode = null;
			bool	bLogIsSuccess = true;
			try
			{
				// A new export document is built on every save. It replaces the previous
				// m_XmlDocument_Export, which the recursive writers use to create elements.
				m_XmlDocument_Export = new XmlDocument();

				//タグ <?xml version="1.0" encoding="utf-8" ?>  を作る
				XmlDeclaration xmlDeclaration = m_XmlDocument_Export.CreateXmlDeclaration("1.0", "UTF-8", null);
				m_XmlDocument_Export.AppendChild(xmlDeclaration);
				// A newline text node separates the declaration from the root element in the
				// written file.
				XmlWhitespace space = m_XmlDocument_Export.CreateWhitespace(Environment.NewLine);
				m_XmlDocument_Export.AppendChild(space);
				//タグ <DNApp version="4.0"> を作る
				XmlElement xmlElementDNApp = m_XmlDocument_Export.CreateElement("DNApp");
				xmlElementDNApp.SetAttribute("version", "4.0");
				m_XmlDocument_Export.AppendChild(xmlElementDNApp);
				//タグ <DneSvrMngr version="4.0"> を作る
				XmlElement xmlElementDneSvrMngr = m_XmlDocument_Export.CreateElement("DneSvrMngr");
				xmlElementDneSvrMngr.SetAttribute("version", "4.0");
				xmlElementDNApp.AppendChild(xmlElementDneSvrMngr);

				//タグ <System> を作る
				if(!SaveSystem(xmlElementDneSvrMngr))
				{
					// A failing section clears the log flag but does not stop the save: the
					// remaining sections are still written and the file is still saved.
					bLogIsSuccess = false;
				}
			
				//タグ <Option> を作る
				if(!SaveOption(xmlElementDneSvrMngr))
				{
					bLogIsSuccess = false;
				}

				//タグ <UserSetting> を作る
				if(!SaveUserSetting(xmlElementDneSvrMngr))
				{
					bLogIsSuccess = false;
				}

				// The returned node is the parent for the security, job and scheduling sections,
				// so it must be created before them.
				xmlNode = SaveUserInterface(xmlElementDneSvrMngr);	//TreeViewの情報を格納したノードへのポインタを返す
				if(!SaveSecurity(xmlNode))
				{
					bLogIsSuccess = false;
				}
			
				if(!SaveJobSetting(xmlNode))
				{
					bLogIsSuccess = false;
				}
				if(!SaveScheduling(xmlNode))
				{
					bLogIsSuccess = false;
				}
			
				// Overwrites the target file. An exception here or in any earlier step skips the
				// cache removal and goes to the catch.
				m_XmlDocument_Export.Save(strPath);

				// データナビゲーションHelpのキャッシュファイルを削除する
				try
				{
					// After a successful write, deletes the cached help folder under the web
					// report info folder. Any failure there is ignored and does not change the log
					// result.
					string strDeleteFolder = m_SvrDataMngr.System.FolderWebReportInfo + @"\WebReportOption\Help";

					if (Directory.Exists(strDeleteFolder))
					{
						Directory.Delete(strDeleteFolder, true);
					}
				}
				catch { }
			}
			catch(Exception e)
			{
				bLogIsSuccess = false;
				SCMessageBoxWrapper.ShowMsgBoxError( CMessage.GetMessage(EMessageID._1100, e.Message), this.Text );
			}
			finally
			{
				// Runs on success and on failure alike, so every save by an administrator produces
				// exactly one operation log entry.
				WriteOperationLog(bLogIsSuccess, CLogInfo.EOpeLogCategory.FILE, CLogInfo.EOpeLogActionCode.SAVE_SYSTEM_FILE, strPath, "", "" );
				// The selection is restored only when one existed, so an unselected tree is left
				// as it was.
				if (null != node)
				{
					treeView1.SelectedNode = node;
				}
			}
		}
		#endregion
	
		#region SaveVariableFile()
		/// <summary>
		/// 指定した変数ファイル書込開始
		/// </summary>
		public void SaveVariableFile()
		{
			// The variable file is written only for administrators; others return without writing
			// anything.
			if (IsAdministrator())
			{
				m_SvrDataMngr.System.VariableMngr.WriteVariableFile(m_SvrDataMngr.System.PathVariableFile);
			}
		}
		#endregion

		#region SaveWebReportInfo()
		/// <summary>
		/// WebReportInfoファイル書込開始
		/// </summary>
		/// <param name="strPath">WebReportInfoファイルのパス</param>
		public void SaveWebReportInfo(string strPath)
		{
			// Same gate as SaveXml: nothing is written or logged for non-administrators.
			if (!IsAdministrator())
			{
				return;
			}
			TreeNode node = treeView1.SelectedNode;

			XmlNode xmlNode = null;
			bool bLogIsSuccess = true;
			try
			{
				// Builds the same DNApp/DneSvrMngr skeleton as SaveXml, but writes only the
				// Option, UserSetting, UserInterface and Security sections. The system, job and
				// scheduling sections are left out.
				m_XmlDocument_Export = new XmlDocument();

				//タグ <?xml version="1.0" encoding="utf-8" ?>  を作る
				XmlDeclaration xmlDeclaration = m_XmlDocument_Export.CreateXmlDeclaration("1.0", "UTF-8", null);
				m_XmlDocument_Export.AppendChild(xmlDeclaration);
				XmlWhitespace space = m_XmlDocument_Export.CreateWhitespace(Environment.NewLine);
				m_XmlDocument_Export.AppendChild(space);
				//タグ <DNApp version="4.0"> を作る
				XmlElement xmlElementDNApp = m_XmlDocument_Export.CreateElement("DNApp");
				xmlElementDNApp.SetAttribute("version", "4.0");
				m_XmlDocument_Export.AppendChild(xmlElementDNApp);
				//タグ <DneSvrMngr version="4.0"> を作る
				XmlElement xmlElementDneSvrMngr = m_XmlDocument_Export.CreateElement("DneSvrMngr");
				xmlElementDneSvrMngr.SetAttribute("version", "4.0");
				xmlElementDNApp.AppendChild(xmlElementDneSvrMngr);

				//タグ <Option> を作る
				if (!SaveOption(xmlElementDneSvrMngr))
				{
					bLogIsSuccess = false;
				}
				//タグ <UserSetting> を作る
				if (!SaveUserSetting(xmlElementDneSvrMngr))
				{
					bLogIsSuccess = false;
				}

				xmlNode = SaveUserInterface(xmlElementDneSvrMngr);	//TreeViewの情報を格納したノードへのポインタを返す
				if (!SaveSecurity(xmlNode))
				{
					bLogIsSuccess = false;
				}

				// Unlike SaveXml, this method deletes no cache folder after saving.
				m_XmlDocument_Export.Save(strPath);
			}
			catch (Exception e)
			{
				bLogIsSuccess = false;
				SCMessageBoxWrapper.ShowMsgBoxError( string.Format("問題が検出されたため、システムファイルが保存できませんでした。\r\nDataNature Smart 管理ツールを終了します。\r\n\r\n{0}", e.Message), this.Text );
			}
			finally
			{
				// The log entry uses the same category and action code as SaveXml.
				WriteOperationLog(bLogIsSuccess, CLogInfo.EOpeLogCategory.FILE, CLogInfo.EOpeLogActionCode.SAVE_SYSTEM_FILE, strPath, "", "" );
			}
		}
		#endregion

		#region ExportXml()
		/// <summary>
		/// エクスポート
		/// </summary>
		public void ExportXml()
		{
			if (!IsAdministrator())
			{
				return;
			}
			// OverwritePrompt asks before replacing an existing file. AddExtension with DefaultExt
			// appends .XML when the user types a name without an extension.
			SaveFileDialog fileDlg = new SaveFileDialog();
			fileDlg.Title = "リストファイルを選択してください";
			fileDlg.FileName = "";
			fileDlg.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル|*.*";
			fileDlg.FilterIndex = 0;
			fileDlg.RestoreDirectory = false;
			fileDlg.OverwritePrompt = true;
			fileDlg.DefaultExt = "XML";
			fileDlg.AddExtension = true;

			if( DialogResult.OK == fileDlg.ShowDialog() )
			{
				// Exports through the sorting overload, so the tree is sorted before writing and
				// the web report options may also be written.
				SaveXml( fileDlg.FileName, true );
			}
		}
		#endregion

		#region ImportXml()
		/// <summary>
		/// インポート
		/// </summary>
		private void ImportXml()
		{
			if (!IsAdministrator())
			{
				return;
			}
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.AddExtension = true;
			// CheckFileExists makes the dialog accept only existing files. ValidateNames is off,
			// so the dialog does not check the name's syntax.
			fileDlg.CheckFileExists = true;
			fileDlg.CheckPathExists = true;
			fileDlg.DefaultExt = "XML";
			fileDlg.DereferenceLinks = true;
			fileDlg.FileName = "";
			fileDlg.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル|*.*";
			fileDlg.FilterIndex = 0;
			fileDlg.InitialDirectory = "";
			fileDlg.Multiselect = false;
			fileDlg.ReadOnlyChecked = false;
			fileDlg.RestoreDirectory = true;
			fileDlg.ShowHelp = false;
			fileDlg.ShowReadOnly = false;
			fileDlg.SupportMultiDottedExtensions = true;
			fileDlg.Title = "リストファイルを選択してください";
			fileDlg.ValidateNames = false;

			if( DialogResult.OK == fileDlg.ShowDialog() )
			{
				// The load result is also used as the log's success flag.
				bool bLogIsSuccess = LoadXml( fileDlg.FileName );
				WriteOperationLog(bLogIsSuccess, CLogInfo.EOpeLogCategory.FILE, CLogInfo.EOpeLogActionCode.OPEN_SYSTEM_FILE, fileDlg.FileName, "", "" );
				// 開くと同じく、最上位の名前とメニューを付け直して並べる
				if (bLogIsSuccess)
				{
					// A failed load skips these three calls and leaves the tree as LoadXml left
					// it.
					SetFuncNodeText();
					SetMenuJobText();
					SortTreeViewNode();
				}
			}
			fileDlg = null;
		}
		#endregion

		#region RecursiveSecurity()
		/// <summary>
		/// Reads the security section recursively. Each child element whose name matches a listed
		/// kind becomes a tree node under ParenttreeNode, backed by an info object registered in
		/// m_SvrDataMngr under its JobID. That element's own children are then read into the new
		/// node.
		/// </summary>
		private void RecursiveSecurity(XmlNode Parentnode, TreeNode ParenttreeNode)
		{
			foreach(XmlNode node in Parentnode.ChildNodes)
			{
				// Text nodes are skipped explicitly. Any other unlisted node, such as a comment or
				// an unknown element, reaches default, where continue skips it together with its
				// whole subtree.
				if( "#text" != node.Name )
				{
					TreeNode tnNode = new TreeNode();

					string strNodeName= node.Name;
					switch(strNodeName)
					{
						case "Root_User":
						case "Root_Group":
						case "Root_FuncButton":
						case "Root_Filter":
						case "Root_AutoFilter":
						{
							// Root and folder elements use the base CJobInfo, while item elements
							// use the subtype that matches their kind. This lets the save side
							// cast the registered object back to that subtype.
							CJobInfo JobInfo = new CJobInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							tnNode.Name = node.Name;
							JobInfo.LoadElement_Root( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							// The Tag holds the boxed ulong JobID, which the save side and LoadXml
							// unbox to find the info object again.
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Folder_User":
						case "Folder_Group":
						case "Folder_FuncButton":
						case "Folder_Filter":
						case "Folder_AutoFilter":
						{
							CJobInfo JobInfo = new CJobInfo();
							JobInfo.LoadElement_Folder( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_User":
						{
							CUserInfo JobInfo = new CUserInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Group":
						{
							CGroupInfo JobInfo = new CGroupInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_FuncButton":
						{
							CFuncButtonInfo JobInfo = new CFuncButtonInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Filter":
						{
							CFilterInfo JobInfo = new CFilterInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_AutoFilter":
						{
							CAutoFilterInfo jobInfo = new CAutoFilterInfo();
							jobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							jobInfo.LoadElement_Item(node, tnNode);
							SetIconImageKey(jobInfo, tnNode);
							m_SvrDataMngr.AddJobInfo(jobInfo.JobID, jobInfo);
							tnNode.Tag = jobInfo.JobID;
							break;
						}

						default:
							continue;
					}
					// The node is attached before recursing, so its children are added to a node
					// that is already in the tree.
					ParenttreeNode.Nodes.Add( tnNode ); // ノードをTreeViewに追加
					RecursiveSecurity(node, tnNode); // 再帰呼び出し
				}
			}
		}
		#endregion

		#region RecursiveSecurity()
		/// <summary>
		/// Writes the tree back to XML. For each child node, it looks up the info object by the
		/// node's Tag JobID and creates an element named after its Element. The saver for that kind
		/// fills the element, which is appended under ParentXmlNode and then becomes the parent for
		/// the node's children.
		/// </summary>
		private void RecursiveSecurity(TreeNode Parentnode, XmlNode ParentXmlNode)
		{
			foreach( TreeNode node in Parentnode.Nodes)
			{
				// The Tag must be a boxed ulong. Any other value makes the unbox cast throw, which
				// ends the whole save in SaveXml's catch.
				CJobInfo JobInfo = m_SvrDataMngr.GetJobInfo((ulong)node.Tag);

				// elementを要素に持つエレメントを生成する。
				XmlElement xmlElement = m_XmlDocument_Export.CreateElement(JobInfo.Element);
				switch(JobInfo.Element)
				{
					// -----------------------------------------------
					// セキュリティ系 : 初期要素
					// -----------------------------------------------
					case "Root_User":
					case "Root_Group":
					case "Root_FuncButton":
					case "Root_Filter":
					case "Root_AutoFilter":
					{
						// A fresh CJobInfo serves only as the writer; the data comes from the
						// registered JobInfo passed in.
						new CJobInfo().SaveElement_Root(JobInfo, node, xmlElement);
						break;
					}
					// -----------------------------------------------
					// セキュリティ系 : フォルダー要素
					// -----------------------------------------------

					case "Folder_User":
					case "Folder_Group":
					case "Folder_FuncButton":
					case "Folder_Filter":
					case "Folder_AutoFilter":
					{
						new CJobInfo().SaveElement_Folder(JobInfo, node, xmlElement);
						break;
					}
					// -----------------------------------------------
					// セキュリティ系 : アイテム要素
					// -----------------------------------------------
					case "Item_User":
					{
						// Casts the registered object to the type chosen from its element name. An
						// object of any other type throws InvalidCastException.
						CUserInfo userInfo = (CUserInfo)m_SvrDataMngr.GetJobInfo(JobInfo.JobID);
						userInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export);
						break;
					}
					case "Item_Group":
					{
						CGroupInfo groupInfo = (CGroupInfo)m_SvrDataMngr.GetJobInfo(JobInfo.JobID);
						groupInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export);
						break;
					}
					case "Item_FuncButton":
					{
						CFuncButtonInfo funcButtonInfo = (CFuncButtonInfo)m_SvrDataMngr.GetJobInfo(JobInfo.JobID);
						funcButtonInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export);
						break;
					}
					case "Item_Filter":
					{
						CFilterInfo filterInfo = (CFilterInfo)m_SvrDataMngr.GetJobInfo(JobInfo.JobID);
						filterInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export);
						break;
					}
					case "Item_AutoFilter":
					{
						CAutoFilterInfo autoFilterInfo = (CAutoFilterInfo)m_SvrDataMngr.GetJobInfo(JobInfo.JobID);
						autoFilterInfo.SaveElement_Item(JobInfo, node, xmlElement, m_XmlDocument_Export);
						break;
					}
					default:
						// For an unlisted element name, the created element is never appended and
						// the node's subtree is not written.
						continue;
				}

				ParentXmlNode.AppendChild( xmlElement );
				RecursiveSecurity(node, xmlElement); // 再帰呼び出し
			}
		}
		#endregion

		#region RecursiveJobSetting()
		/// <summary>
		/// Reads the job-setting section the same way as the security reader, with one extra rule:
		/// a scheduling item whose load fails is not added to the tree.
		/// </summary>
		private void RecursiveJobSetting(XmlNode Parentnode, TreeNode ParenttreeNode)
		{
			foreach(XmlNode node in Parentnode.ChildNodes)
			{
				// Reset for each child; only the Item_Scheduling case can set it to false.
				bool bSucces = true;
				if( "#text" != node.Name )
				{
					TreeNode tnNode = new TreeNode();

					string strNodeName= node.Name;
					switch(strNodeName)
					{
						// -----------------------------------------------
						// ジョブ設定系 : 初期要素
						// -----------------------------------------------
						case "Root_Extract":		//抽出設定 最上位
						case "Root_Cleansing":		//クレンジング設定 最上位
						case "Root_Summary":		//集計設定 最上位
						case "Root_Etl":			//ETL設定 最上位
						case "Root_Append":			//データ系結合設定 最上位
						case "Root_DataNature":		//DataNature設定 最上位
						case "Root_Excel":			//Excel設定 最上位
						case "Root_Csv":			//Csv設定 最上位
						case "Root_Pdf":			//Pdf設定 最上位
						case "Root_Html":			//Html設定 最上位
						case "Root_WebReport":		//WebReport設定 最上位
						case "Root_ExApp":			//ExApp設定 最上位
						case "Root_FileAppend":		//ファイル系結合設定 最上位
						case "Root_DataMatching":	//データ照合設定 最上位
						{
							// Only root elements copy the XML element name into the tree node's
							// Name. TreeNodeCollection's string indexer finds nodes by this Name,
							// as LoadXml does for Root_UI.
							tnNode.Name = node.Name;
							CJobInfo JobInfo = new CJobInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Root( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						// -----------------------------------------------
						// ジョブ設定系 : フォルダー要素
						// -----------------------------------------------
						case "Folder_Extract":		//抽出設定 フォルダ
						case "Folder_Cleansing":	//クレンジング設定 フォルダ
						case "Folder_Summary":		//集計設定 フォルダ
						case "Folder_Append":		//データ系結合設定 フォルダ
						case "Folder_DataNature":	//DataNature設定 フォルダ
						case "Folder_Excel":		//Excel設定 フォルダ
						case "Folder_Csv":			//Csv設定 フォルダ
						case "Folder_Pdf":			//Pdf設定 フォルダ
						case "Folder_Html":			//Html設定 フォルダ
						case "Folder_WebReport":	//WebReport設定 フォルダ
						case "Folder_ExApp":		//ExApp設定 フォルダ
						case "Folder_Etl":			//ETL設定 フォルダ
						case "Folder_Scheduling":	//スケジューリング設定 フォルダ
						case "Folder_FileAppend":	//ファイル系結合設定 フォルダ
						case "Folder_DataMatching":	//データ照合設定 フォルダ
						{
							CJobInfo JobInfo = new CJobInfo();
							JobInfo.SystemInfo = m_SvrDataMngr.System;		// システム設定情報
							JobInfo.LoadElement_Folder( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						// -----------------------------------------------
						// ジョブ設定系 : アイテム要素
						// -----------------------------------------------
						case "Item_Extract":
						{
							// Item subtypes receive the system settings through their constructor
							// instead of through the SystemInfo property.
							CExtractInfo JobInfo = new CExtractInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );

							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Cleansing":
						{
							CCleansingInfo JobInfo = new CCleansingInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Summary":
						{
							CSummaryInfo JobInfo = new CSummaryInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Append":
						{
							CAppendInfo JobInfo = new CAppendInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_DataMatching":
						{
							CDataMatchingInfo JobInfo = new CDataMatchingInfo(m_SvrDataMngr.System);
							JobInfo.LoadElement_Item(node, tnNode);

							SetIconImageKey(JobInfo, tnNode);

							m_SvrDataMngr.AddJobInfo(JobInfo.JobID, JobInfo);
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_FileAppend":
						{
							CFileAppendInfo JobInfo = new CFileAppendInfo(m_SvrDataMngr.System);
							JobInfo.LoadElement_Item(node, tnNode);

							SetIconImageKey(JobInfo, tnNode);

							m_SvrDataMngr.AddJobInfo(JobInfo.JobID, JobInfo);
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_DataNature":
						{
							CExportDataNatureInfo JobInfo = new CExportDataNatureInfo(m_SvrDataMngr.System);
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Excel":
						{
							CExportExcelInfo JobInfo = new CExportExcelInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Csv":
						{
							CExportCsvInfo JobInfo = new CExportCsvInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Pdf":
						{
							CExportPdfInfo JobInfo = new CExportPdfInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Html":
						{
							CExportHtmlInfo JobInfo = new CExportHtmlInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_WebReport":
						{
							CExportWebReportInfo JobInfo = new CExportWebReportInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_ExApp":
						{
							CExAppInfo JobInfo = new CExAppInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Etl":
						{
							CEtlInfo JobInfo = new CEtlInfo( m_SvrDataMngr.System );
							JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}
						case "Item_Scheduling":
						{
							CSchedulingInfo JobInfo = new CSchedulingInfo( m_SvrDataMngr.System );
							// Only this case uses the loader's return value. The info object still
							// gets its icon and is registered even when the loader returns false.
							bSucces = JobInfo.LoadElement_Item( node, tnNode );
							SetIconImageKey( JobInfo, tnNode );
							m_SvrDataMngr.AddJobInfo( JobInfo.JobID , JobInfo );
							tnNode.Tag = JobInfo.JobID;
							break;
						}

						default:
							continue;
					}
					// When bSucces is false the node stays detached, yet the recursion below still
					// reads the element's children into it.
					if ( bSucces )
					{
						ParenttreeNode.Nodes.Add( tnNode ); // ノードをTreeViewに追加
					}
					RecursiveJobSetting(node, tnNode); // 再帰呼び出し
				}
			}
		}
		#endregion
	}
}
