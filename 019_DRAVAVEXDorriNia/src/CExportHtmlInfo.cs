/*
 * Holds the settings of an HTML export job: a CSS folder and a dictionary of per-template detail
 * objects keyed by template ID. LoadElement_Item and SaveElement_Item move these settings to and
 * from the job-list XML, and they act only after the base class has handled the common job
 * attributes. CreateParamFile writes a standalone parameter file with the path
 * DNApp/DneJobMngr/JobList/Item_Html, resolving paths to absolute form. ReadParamFile parses that
 * same shape back and replaces the dictionary contents. DeepCopy rebuilds the dictionary with
 * copied entries, so a copy never shares detail objects with its source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;


namespace DRAVAVEX.DorriNia
{
	///----------------------------------------------------------------------
	/// <summary>
	/// HTMLファイル出力JOB詳細
	/// </summary>
	///----------------------------------------------------------------------
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportHtmlInfo : CExportFileInfo
	{
		#region 定数定義

		// XPATH関係
		public	 const	string	XPATH_FORMAT_Item_Html							= "DNApp/DneJobMngr/JobList/Item_Html";

		// Item
		public	 const	string	XML_ELE_ROOT_HTML								= "Root_Html";					//!< ターゲットのタグ：HTML用taskRootノード名
		public	 const	string	XML_ELE_FOLDER_HTML								= "Folder_Html";				//!< ターゲットのタグ：HTML用フォルダノード名
		public	 const	string	XML_ELE_ITEM_HTML								= "Item_Html";					//!< ターゲットのタグ：HTML用アイテムノード名
		/// <summary>
		/// Job-level attribute on the Item_Html element, used by LoadElement_Item and
		/// SaveElement_Item; CreateParamFile does not write it.
		/// </summary>
		public	 const	string	XML_ATR_FOLDER_CSS								= "folderCss";
		public	 const	string	XML_ATR_PATH_CSS								= "pathCss";					//!< エレメント属性：CSSファイルのファイル名
		/// <summary>
		/// Per-Template attribute; when it is missing or unparseable, both loaders fall back to
		/// EExportKind.HTML.
		/// </summary>
		public	 const	string	XML_ATR_EXPORT_KIND								= "exportKind";					//!< エレメント属性：エクスポート種類
		#endregion

		#region メンバー変数
		/// <summary>
		/// May hold a relative path; FolderCss_Absolute resolves it against SystemInfo.FolderWEB.
		/// </summary>
		private	string											m_strFolderCss;							//!< CSSフォルダ
		/// <summary>
		/// Keys are template IDs; uint.MaxValue is never stored because both loaders skip entries
		/// that carry it.
		/// </summary>
		private	Dictionary< uint, CExportHtmlDetailedInfo >		m_dicExportHtmlDetailedInfo;			//!< 出力する帳票詳細リスト
		#endregion

		#region プロパティ定義
		/// <summary>
		/// Shown in the property grid at order 20, with a folder-picker editor; DefaultValue
		/// matches the empty string set by the constructor.
		/// </summary>
		[CPropertyDisplayName( "CSSフォルダー")]
		[CPropertyOrderAttribute( 20)]
		[System.ComponentModel.Editor(typeof(CFolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue( "")]
		public	string		FolderCss
		{
			get{ return m_strFolderCss; }
			set{ m_strFolderCss	= value; }
		}
		[System.ComponentModel.Browsable( false)]			// requrire needing a TypeConverter class
		public	string		FolderCss_Absolute					{ get{ return CCommonFile.MakeAbsolutePath( m_strFolderCss, SystemInfo.FolderWEB); } }

		/// <summary>
		/// Hidden from the property grid; DeepCopy assigns a fresh dictionary through this setter.
		/// </summary>
		[System.ComponentModel.Browsable( false)]			// requrire needing a TypeConverter class
		public	Dictionary< uint, CExportHtmlDetailedInfo >	ExportHtmlDetailedInfo
		{
			get{ return m_dicExportHtmlDetailedInfo; }
			set{ m_dicExportHtmlDetailedInfo	= value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CExportHtmlInfo( CSystemInfo cSystemInfo)
			: base( cSystemInfo)
		{
			SystemInfo					= cSystemInfo;
			// Makes this job read and write its settings under the Item_Html element name.
			Element						= XML_ELE_ITEM_HTML;
			FuncKind					= CJobInfo.EFuncKind.HTML;
			FuncName					= "HTMLファイル出力設定";
			m_strFolderCss				= "";
			// Starts empty; LoadElement_Item adds to it without clearing, while ReadParamFile
			// clears it first.
			m_dicExportHtmlDetailedInfo	= new Dictionary< uint, CExportHtmlDetailedInfo >();
		}

		/// <summary>
		/// 複製
		/// </summary>
		public override object DeepCopy()
		{
			// MemberwiseClone shares the dictionary reference, so the clone would alias this
			// object's entries until the next step replaces it.
			CExportHtmlInfo	cExportCSVInfo						= (CExportHtmlInfo)MemberwiseClone();
			if( cExportCSVInfo != null)
			{
				cExportCSVInfo.ExportHtmlDetailedInfo			= new Dictionary< uint, CExportHtmlDetailedInfo >();
				foreach( KeyValuePair< uint, CExportHtmlDetailedInfo > kvp in m_dicExportHtmlDetailedInfo)
				{
					// Each value is deep-copied under the same key, so edits to details on the
					// copy leave the original untouched.
					cExportCSVInfo.ExportHtmlDetailedInfo.Add( kvp.Key, (CExportHtmlDetailedInfo)kvp.Value.DeepCopy());
				}
			}
			return cExportCSVInfo;
		}

		/// <summary>
		/// ジョブフォームを開いて、ジョブを作り始める前に呼び出される
		/// </summary>
		public override bool CreateJob()
		{
			// Adds nothing to the base preparation; the result is passed through unchanged.
			bool		bResult					= base.CreateJob();

			return bResult;
		}

		/// <summary>
		/// ジョブフォームを開いて、ジョブを更新し始める前に呼び出される
		/// </summary>
		public override bool UpdateJob()
		{
			bool		bResult					= base.UpdateJob();

			return bResult;
		}

		/// <summary>
		/// エレメントからメンバー変数にロード ：JOB固有項目＜要継承＞
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="treeNode"></param>
		public override bool LoadElement_Item( XmlNode xmlNode, TreeNode treeNode)
		{
			// Stays false when the base load fails, and in that case no HTML-specific value is
			// read.
			bool				bResult				= false;

			if( base.LoadElement_Item( xmlNode, treeNode))
			{
				// 帳票情報をロード
				FolderCss								= ((XmlElement)xmlNode).GetAttribute( XML_ATR_FOLDER_CSS);

				// Only TemplateInfo children are scanned and only their Template children are
				// loaded; every other child element is ignored here.
				if( xmlNode.ChildNodes != null)
				{
					foreach( XmlNode childNode in xmlNode.ChildNodes)
					{
						if( XML_ELE_TEMPLATE_INFO == childNode.Name)
						{
							// 帳票情報のリスト要素をチェック
							foreach( XmlNode dayChildNode in childNode.ChildNodes)
							{
								if( XML_ELE_TEMPLATE == dayChildNode.Name)
								{
									// 帳票情報をロード
									CExportHtmlDetailedInfo		info	= new CExportHtmlDetailedInfo();
									// システム情報を設定
									info.SystemInfo						= SystemInfo;

									// A missing or unparseable ID becomes the uint.MaxValue
									// sentinel, and the check below drops that entry entirely.
									info.ID								= CCommon.ConvertString2uint( ((System.Xml.XmlElement)dayChildNode).GetAttribute( XML_ATR_ID), uint.MaxValue);

									if( uint.MaxValue != info.ID)
									{
										// An absent type defaults to SYUKEI here, whereas
										// ReadParamFile defaults it to KIHON.
										info.TeikeiType					= (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)dayChildNode).GetAttribute( XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.SYUKEI);
										// Export is on unless the attribute parses as false.
										info.IsExport					= CCommon.ConvertString2Bool( ((System.Xml.XmlElement)dayChildNode).GetAttribute( XML_ATR_IS_EXPORT), true);
										info.ExportKind					= (CExportHtmlDetailedInfo.EExportKind)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)dayChildNode).GetAttribute( XML_ATR_EXPORT_KIND), CExportHtmlDetailedInfo.EExportKind.HTML);
										// Kept exactly as stored, possibly relative; the absolute
										// form is produced only when the parameter file is
										// written.
										info.PathExport					= ((System.Xml.XmlElement)dayChildNode).GetAttribute( "pathExport");
										// Copies the job-level value read just above, so FolderCss
										// must be loaded before this loop runs.
										info.FolderCss					= FolderCss;		// 出力設定の設定はしない
										info.PathCss					= ((System.Xml.XmlElement)dayChildNode).GetAttribute( XML_ATR_PATH_CSS);
										info.ContinuousDisplayDataFlag	= (EContinuousDisplayDataFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)dayChildNode).GetAttribute( "continuousDisplayDataFlag"), EContinuousDisplayDataFlag.NONE);
										info.ExcludeSameDataFlag		= (EExcludeSameDataFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)dayChildNode).GetAttribute( "excludeSameDataFlag"), EExcludeSameDataFlag.NONE);
										info.DoubleQuotationFlag		= (EDoubleQuotationFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)dayChildNode).GetAttribute( "doubleQuotationFlag"), EDoubleQuotationFlag.NONE);
										// 高度なCSV出力時の設定値
										EExportHierarchyKind		kind					= EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
										// Reads the advanced output options into the detail's
										// hierarchy range and option members; the hierarchy kind
										// comes back through ref and stays BELONGTO_TOTAL_TABLE if
										// nothing overrides it.
										GetOptionInfo( (System.Xml.XmlElement)dayChildNode, info.TeikeiType, ref kind, info.HierarchyRange, info.ExportOption, info.ExportCrossOptionForCooperation, info.ExportListOptionForCooperation);
										info.HierarchyKind				= kind;

										// Dictionary.Add throws on a duplicate ID, and nothing
										// here catches it, so the exception reaches the caller.
										m_dicExportHtmlDetailedInfo.Add( info.ID, info);
									}
								}
							}
						}
					}
				}

				// 後始末
				bResult						= true;
			}

			return bResult;
		}

		/// <summary>
		/// メンバー変数からエレメントにセーブ ：JOB固有項目＜要継承＞
		/// </summary>
		/// <param name="jobInfo">ジョブ情報</param>
		/// <param name="treeNode">ジョブツリーの対応ノード</param>
		/// <param name="xmlElement">保存先のエレメント</param>
		/// <param name="xmlDoc">保存先のドキュメント</param>
		public override bool SaveElement_Item( CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
		{
			bool			bResult					= false;

			if( base.SaveElement_Item( jobInfo, treeNode, xmlElement, xmlDoc))
			{
				// FolderCss is taken from jobInfo, but the templates come from this object's
				// dictionary; a jobInfo of another type throws InvalidCastException at this cast.
				CExportHtmlInfo	cHtmlInfo	= (CExportHtmlInfo)jobInfo;

				// HTML情報
				xmlElement.SetAttribute( XML_ATR_FOLDER_CSS							, cHtmlInfo.FolderCss);
				// テンプレート情報を保存
				if( 0 < m_dicExportHtmlDetailedInfo.Count)
				{
					XmlElement	childXmlElement	= xmlDoc.CreateElement( XML_ELE_TEMPLATE_INFO);
					// The count records every dictionary entry, including ones the filter below
					// leaves out, so it can exceed the number of Template children written.
					childXmlElement.SetAttribute( XML_ATR_COUNT, m_dicExportHtmlDetailedInfo.Count.ToString());
					xmlElement.AppendChild( childXmlElement);
					foreach( CExportHtmlDetailedInfo info in m_dicExportHtmlDetailedInfo.Values)
					{
						// 対象テンプレートの場合のみ
						if( CTemplateInfo.IsTargetTemplate( CTemplateInfo.EOutputMode.HTML, info.TeikeiType))
						{
							// テンプレート情報を保存
							XmlElement		cChildXmlElement		= xmlDoc.CreateElement( XML_ELE_TEMPLATE);
							cChildXmlElement.SetAttribute( XML_ATR_ID, info.ID.ToString());
							cChildXmlElement.SetAttribute( XML_ATR_TEIKEI_TYPE, info.TeikeiType.ToString());
							cChildXmlElement.SetAttribute( XML_ATR_IS_EXPORT, info.IsExport.ToString());
							cChildXmlElement.SetAttribute( XML_ATR_EXPORT_KIND, info.ExportKind.ToString());
							// Paths are saved as entered, not made absolute, so relative settings
							// stay relative in the job list.
							cChildXmlElement.SetAttribute( "pathExport", info.PathExport);
							cChildXmlElement.SetAttribute( XML_ATR_PATH_CSS, info.PathCss);
							cChildXmlElement.SetAttribute( "continuousDisplayDataFlag"	, info.ContinuousDisplayDataFlag.ToString());
							cChildXmlElement.SetAttribute( "excludeSameDataFlag"		, info.ExcludeSameDataFlag.ToString());
							cChildXmlElement.SetAttribute( "doubleQuotationFlag"		, info.DoubleQuotationFlag.ToString());
							// 高度なCSV出力時の設定値を保存
							SetOptionInfo( cChildXmlElement, info.TeikeiType, info.HierarchyKind, info.HierarchyRange, info.ExportOption, info.ExportCrossOptionForCooperation, info.ExportListOptionForCooperation);
							childXmlElement.AppendChild( cChildXmlElement);
						}
					}
				}

				// 完了
				bResult				= true;
			}

			return bResult;
		}

		/// <summary>
		/// 出力パラメータファイルを作成
		/// </summary>
		public override bool CreateParamFile( string strPathParam, int nDataCount)
		{
			bool				bResult				= false;
			// Any exception while building or saving the document makes the method return false,
			// and no partial result is reported.
			try
			{
				XmlDocument		doc;
				XmlDeclaration	dec;
				XmlWhitespace	ws;
				XmlElement		dnappElement, dneControlElement, jobListElement, htmlElement;

				// 出力パラメータファイルのルートを作成
				doc									= new XmlDocument();
				dec									= doc.CreateXmlDeclaration( "1.0", "UTF-8", null);
				doc.AppendChild( dec);
				// Puts a line break between the XML declaration and the root element.
				ws									= doc.CreateWhitespace( Environment.NewLine);
				doc.AppendChild( ws);

				// DNApp
				dnappElement						= doc.CreateElement( "DNApp");
				// Fixed version attributes for the root and manager elements; ReadParamFile does
				// not check them.
				dnappElement.SetAttribute( "version", "4.0");
				doc.AppendChild( dnappElement);
				// DneJobMngr
				dneControlElement					= doc.CreateElement( "DneJobMngr");
				dneControlElement.SetAttribute( "version", "1.0");
				dnappElement.AppendChild( dneControlElement);

				// JobList
				jobListElement						= doc.CreateElement( XML_ELE_JOBLIST);
				dneControlElement.AppendChild( jobListElement);

				// JOB本体  
				htmlElement							= doc.CreateElement( XML_ELE_ITEM_HTML);
				htmlElement.SetAttribute( XML_ATR_JOB_ID, JobID.ToString());
				// A positive JobID gets the real name. The name is left bare for SvrMngr or
				// Invalid parents and is otherwise prefixed, so a parent type P and Name "Daily"
				// give "【P】Daily". A JobID of 0 gets the placeholder constant instead.
				if( 0 < JobID)
				{
					if( EParentProcessType.SvrMngr == ParentProcessType || EParentProcessType.Invalid == ParentProcessType)
					{
						htmlElement.SetAttribute( XML_ATR_NAME, Name);
					}
					else
					{
						htmlElement.SetAttribute( XML_ATR_NAME, string.Format( "【{0}】{1}", ParentProcessType.ToString(), Name));
					}
				}
				else
				{
					htmlElement.SetAttribute( XML_ATR_NAME, STR_JOB_NEMAE_NOT_INSERT);
				}
				htmlElement.SetAttribute( XML_ATR_JOB_EXECUTE_ID, JobExecuteID);
				htmlElement.SetAttribute( XML_ATR_ACCOUNT_WINDOWS, AccountWindows);
				htmlElement.SetAttribute( XML_ATR_ACCOUNT_DATANATURE, AccountDataNature);
				// Records the caller's data count as is; ReadParamFile reads it back into
				// DataCount.
				htmlElement.SetAttribute( XML_ATR_DATA_COUNT, nDataCount.ToString());
				htmlElement.SetAttribute( XML_ATR_PARENT_PROCESS_TYPE, ParentProcessType.ToString());
				// Paths are written in absolute form, so a reader of this file needs no base
				// folder to resolve them.
				htmlElement.SetAttribute( XML_ATR_PATH_SOURCE, PathSource_Absolute);
				htmlElement.SetAttribute( XML_ATR_PATH_THEME, PathTheme_Absolute);
				htmlElement.SetAttribute( XML_ATR_SEL_ALL_TEMPLATE, ExecuteNewTemplate.ToString());
				htmlElement.SetAttribute( XML_ATR_EXEC_MODE, ExecMode.ToString());
				jobListElement.AppendChild( htmlElement);
				// ファイルバックアップ設定
				FileBackupSettingInfo.SaveElement( htmlElement, doc);
				// File backup settings are added to the job element first, so the FileBackup
				// element comes before TemplateInfo.
				if( 0 < m_dicExportHtmlDetailedInfo.Count)
				{
					XmlElement	childXmlElement	= doc.CreateElement( XML_ELE_TEMPLATE_INFO);
					childXmlElement.SetAttribute( XML_ATR_COUNT, m_dicExportHtmlDetailedInfo.Count.ToString());
					htmlElement.AppendChild( childXmlElement);
					// Unlike SaveElement_Item, every entry is written here, with no template-type
					// filter.
					foreach( CExportHtmlDetailedInfo info in m_dicExportHtmlDetailedInfo.Values)
					{
						// テンプレート情報を保存
						XmlElement		cChildXmlElement		= doc.CreateElement( XML_ELE_TEMPLATE);
						cChildXmlElement.SetAttribute( XML_ATR_ID, info.ID.ToString());
						cChildXmlElement.SetAttribute( XML_ATR_TEIKEI_TYPE, info.TeikeiType.ToString());
						cChildXmlElement.SetAttribute( XML_ATR_IS_EXPORT, info.IsExport.ToString());
						cChildXmlElement.SetAttribute( XML_ATR_EXPORT_KIND, info.ExportKind.ToString());
						// HTML exports write the absolute export path; any other export kind
						// writes PathExportForWebReport in its place.
						cChildXmlElement.SetAttribute( "pathExport", (CExportHtmlDetailedInfo.EExportKind.HTML == info.ExportKind ? info.PathExport_Absolute : info.PathExportForWebReport));
						cChildXmlElement.SetAttribute( XML_ATR_PATH_CSS, info.PathCss_Absolute);
						cChildXmlElement.SetAttribute( "continuousDisplayDataFlag"	, info.ContinuousDisplayDataFlag.ToString());
						cChildXmlElement.SetAttribute( "excludeSameDataFlag"		, info.ExcludeSameDataFlag.ToString());
						cChildXmlElement.SetAttribute( "doubleQuotationFlag"		, info.DoubleQuotationFlag.ToString());
						// 高度なCSV出力時の設定値を保存
						SetOptionInfo( cChildXmlElement, info.TeikeiType, info.HierarchyKind, info.HierarchyRange, info.ExportOption, info.ExportCrossOptionForCooperation, info.ExportListOptionForCooperation);
						childXmlElement.AppendChild( cChildXmlElement);
					}
				}

				// 作成したパラメータファイルを保存
				doc.Save( strPathParam);
				// Set only after doc.Save returns, so true means the file was written.
				bResult								= true;
			}
			catch
			{
				bResult	= false;
			}
			return bResult;
		}

		
		/// <summary>
		/// 出力パラメータファイルを読み込む
		/// </summary>
		public bool ReadParamFile( string strPathParam)
		{
			bool	bResult							= false;
			try
			{
				XmlDocument		doc					= new XmlDocument();
				// XMLをロード
				doc.Load( strPathParam);
				System.Xml.XmlNode		node		= null;
				// 入力ルートノード
				node								= doc.SelectSingleNode( "DNApp");
				if( node != null)
				{
					// DneJobMngrノード
					node							= doc.SelectSingleNode( "DNApp/DneJobMngr");
					if( node != null)
					{
						// JobListノード
						node						= doc.SelectSingleNode( XPATH_FORMAT_JOBLIST);
						if( node != null)
						{
							// 入力ファイルノード
							node					= doc.SelectSingleNode( XPATH_FORMAT_Item_Html);
							if( node != null)
							{
								// 取込元を読み込む
								JobID							= CCommon.ConvertString2ulong( ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_JOB_ID), 0);
								Name							= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_NAME);
								JobExecuteID					= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_JOB_EXECUTE_ID);
								AccountWindows					= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_ACCOUNT_WINDOWS);
								AccountDataNature				= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_ACCOUNT_DATANATURE);
								DataCount						= CCommon.ConvertString2int( ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_DATA_COUNT), 0);
								// Defaults to SvrMngr when the attribute is absent or unparseable.
								ParentProcessType				= (EParentProcessType)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_PARENT_PROCESS_TYPE), EParentProcessType.SvrMngr);
								// These receive the absolute paths that CreateParamFile wrote into
								// the file.
								PathSource						= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_PATH_SOURCE);
								PathTheme						= ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_PATH_THEME);
								ExecuteNewTemplate				= CCommon.ConvertString2Bool( ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_SEL_ALL_TEMPLATE), true);
								ExecMode						= (EExecMode)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)node).GetAttribute( XML_ATR_EXEC_MODE), EExecMode.NORMAL);
								// テンプレート情報
								m_dicExportHtmlDetailedInfo.Clear();
								// The dictionary was cleared just before this, so a file with no
								// templates leaves it empty. An exception partway through leaves
								// the entries added so far in place and returns false.
								if( node.ChildNodes != null)
								{
									foreach( XmlNode memberNode in node.ChildNodes)
									{
										if( XML_ELE_TEMPLATE_INFO == memberNode.Name)
										{
											foreach( XmlNode itemNode in memberNode.ChildNodes)
											{
												if( XML_ELE_TEMPLATE == itemNode.Name)
												{
													// テンプレート情報をロード
													CExportHtmlDetailedInfo		info	= new CExportHtmlDetailedInfo();
													// システム情報を設定
													info.SystemInfo						= SystemInfo;

													// Same sentinel rule as LoadElement_Item: an entry
													// with no valid ID is skipped.
													info.ID								= CCommon.ConvertString2uint( ((System.Xml.XmlElement)itemNode).GetAttribute( XML_ATR_ID), uint.MaxValue);

													if( uint.MaxValue != info.ID)
													{
														// The default here is KIHON, not the SYUKEI that
														// LoadElement_Item uses.
														info.TeikeiType					= (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)itemNode).GetAttribute( XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.KIHON);
														info.IsExport					= CCommon.ConvertString2Bool( ((System.Xml.XmlElement)itemNode).GetAttribute( XML_ATR_IS_EXPORT), true);
														info.ExportKind					= (CExportHtmlDetailedInfo.EExportKind)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)itemNode).GetAttribute( XML_ATR_EXPORT_KIND), CExportHtmlDetailedInfo.EExportKind.HTML);
														// These read back the already-absolute paths, and
														// the per-detail FolderCss is not set, unlike
														// LoadElement_Item.
														info.PathExport					= ((System.Xml.XmlElement)itemNode).GetAttribute( "pathExport");
														info.PathCss					= ((System.Xml.XmlElement)itemNode).GetAttribute( XML_ATR_PATH_CSS);
														info.ContinuousDisplayDataFlag	= (EContinuousDisplayDataFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)itemNode).GetAttribute( "continuousDisplayDataFlag"), EContinuousDisplayDataFlag.NONE);
														info.ExcludeSameDataFlag		= (EExcludeSameDataFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)itemNode).GetAttribute( "excludeSameDataFlag"), EExcludeSameDataFlag.NONE);
														info.DoubleQuotationFlag		= (EDoubleQuotationFlag)CCommon.ConvertString2Enum( ((System.Xml.XmlElement)itemNode).GetAttribute( "doubleQuotationFlag"), EDoubleQuotationFlag.NONE);
														// 高度なCSV出力時の設定値
														EExportHierarchyKind		kind					= EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
														GetOptionInfo( (System.Xml.XmlElement)itemNode, info.TeikeiType, ref kind, info.HierarchyRange, info.ExportOption, info.ExportCrossOptionForCooperation, info.ExportListOptionForCooperation);
														info.HierarchyKind							= kind;

														m_dicExportHtmlDetailedInfo.Add( info.ID, info);
													}
												}
											}
										}
										// Matched by literal element name and checked
										// independently of the TemplateInfo branch, so both can
										// appear under the same job.
										if( "FileBackup" == memberNode.Name)
										{
											// ファイルバックアップ設定をロード
											FileBackupSettingInfo.LoadElement( memberNode);
										}
									}
								}
								// 出力パラメータファイルのロード完了
								bResult					= true;
							}
						}
					}
				}
			}
			catch
			{
				bResult							= false;
			}
			return bResult;
		}
		/// <summary>
		/// 本ジョブを実行するにあたっての、値の入力チェック
		/// </summary>
		public override CJobInfo.EErrCode_Execute CheckValuesForExecute()
		{
			// 基本クラスのチェック処理
			CJobInfo.EErrCode_Execute	eBaseErrCode_Execute	= base.CheckValuesForExecute();
			// Only the base checks apply; this job adds no conditions of its own, so SUCCESS
			// depends on the base alone.
			if( CJobInfo.EErrCode_Execute.SUCCESS != eBaseErrCode_Execute)
			{
				return eBaseErrCode_Execute;
			}

			// 問題が無い場合
			return CJobInfo.EErrCode_Execute.SUCCESS;
		}

		/// <summary>
		/// JOB情報の取得(ジョブ一覧画面向け)
		/// </summary>
		/// <returns>JOBの情報文字列</returns>
		public override string GetJobInfoString()
		{
			string				strWork;
			strWork					= base.GetJobInfoString();
			// Appends the resolved source and theme paths on CRLF-separated lines, each under its
			// own heading, after the base summary text.
			strWork					+= string.Format( "\r\n■基ファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n", PathSource_Absolute, PathTheme_Absolute);
			return strWork;
		}
	}	// End of class
}	// End of namespace
