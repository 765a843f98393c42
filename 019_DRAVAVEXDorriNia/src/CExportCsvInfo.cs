/*
 * Holds the settings for a CSV export job, including a dictionary of per-template detail entries
 * keyed by ID, and moves them to and from XML. Job-list persistence goes through LoadElement_Item
 * and SaveElement_Item, which build on the base item element and add a template-info child.
 * CreateParamFile writes the job as a standalone DNApp parameter file, and ReadParamFile reads
 * such a file back, restoring the file backup settings as well. The detail dictionary is the state
 * that all of these read or fill. DeepCopy gives the copy its own dictionary, and the remaining
 * job operations defer to the base class.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;


namespace DRAVAVEX.DorriNia
{
	//==========================================================================
	/// <summary>
	/// CExportCsvInfoの型変換をカスタマイズする。
	/// </summary>
	//==========================================================================
	[TypeConverter(typeof(CPropertyDisplayConverter))]

	//==========================================================================
	/// <summary>
	/// Csvファイル出力に関する情報を扱うクラス。
	/// </summary>
	//==========================================================================
	public class CExportCsvInfo : CExportFileInfo
	{
		#region 定数
		/// <summary>CSVファイルフォーマットのxpath。</summary>
		public const string XPATH_FORMAT_Item_Csv = "DNApp/DneJobMngr/JobList/Item_Csv";

		/// <summary>ルート要素名。</summary>
		public new const string XML_ELE_ROOT_CSV = "Root_Csv";

		/// <summary>フォルダ要素名。</summary>
		public new const string XML_ELE_FOLDER_CSV = "Folder_Csv";

		/// <summary>項目要素名。</summary>
		/// 二つ以上の意味を持つ単語の場合、2語目以降を大文字で表記する事。
		public new const string XML_ELE_ITEM_CSV = "Item_Csv";
		#endregion

		#region メンバ
		/// <summary>詳細情報一覧。</summary>
		private Dictionary<UInt32, CExportCsvDetailedInfo> m_dicExportCsvDetailedInfo;
		#endregion

		#region プロパティ
		/// <summary>
		/// 詳細情報一覧を取得、又は設定する。
		/// </summary>
		[Browsable(false)]
		public Dictionary<UInt32, CExportCsvDetailedInfo> ExportCsvDetailedInfo
		{
			// Returns the dictionary itself, not a copy, so a caller that adds or removes entries
			// changes this job's detail list directly; both loaders key each entry by its own ID.
			get { return (this.m_dicExportCsvDetailedInfo); }
			// Replacing the dictionary drops every entry held so far, and DeepCopy uses this
			// setter to give the clone a fresh one; assigning null would make the loaders, the
			// Count checks and DeepCopy throw NullReferenceException.
			set { this.m_dicExportCsvDetailedInfo = value; }
		}

		#endregion

		#region メソッド（公開）

        //----------------------------------------------------------------------
        /// <summary>
        ///	初期化を行う。
        /// </summary>
        /// <param name="cSystemInfo">フォーマット情報となるシステム情報。</param>
        //----------------------------------------------------------------------
        public CExportCsvInfo(CSystemInfo cSystemInfo)
			: base( cSystemInfo )
		{
			// The base constructor also receives cSystemInfo; it is stored again here, and both
			// loaders later hand it to each detail entry they create.
			this.SystemInfo = cSystemInfo;
			// Item_Csv is the same element name that CreateParamFile writes for the item and that
			// XPATH_FORMAT_Item_Csv locates when reading.
			this.Element = CExportCsvInfo.XML_ELE_ITEM_CSV;
			this.FuncKind = EFuncKind.CSV;
			this.FuncName = "CSVファイル出力設定";
			// Starts empty; entries come only from LoadElement_Item, from ReadParamFile or from
			// callers using the property.
			this.m_dicExportCsvDetailedInfo = new Dictionary<UInt32, CExportCsvDetailedInfo>();
		}

		//----------------------------------------------------------------------
		/// <summary>
		///	深いコピーを行う（クラスに含まれているクラスも別のインスタンスに
		///	する）処理を行う。
		///	例）this.xxx.DeepCopy()
		/// </summary>
		/// <returns>コピーしたCloneオブジェクトを返す。</returns>
		//----------------------------------------------------------------------
		public override Object DeepCopy()
		{
			// MemberwiseClone copies every field, so the clone shares all reference fields with
			// the original, base-class fields included, and only the dictionary is replaced below.
			CExportCsvInfo cClone = (CExportCsvInfo)this.MemberwiseClone();

			if (cClone != null)
			{
				// A new dictionary is needed because the cloned field still points at the
				// original's dictionary; without it, adding or removing entries on the clone would
				// change this instance too.
				cClone.ExportCsvDetailedInfo = new Dictionary<UInt32, CExportCsvDetailedInfo>();
				foreach (KeyValuePair<UInt32, CExportCsvDetailedInfo> pairInfo in this.m_dicExportCsvDetailedInfo)
				{
					// Each entry is copied through its own DeepCopy under the same key, so cloning
					// a job with entries 1 and 5 yields two new entry objects keyed 1 and 5.
					cClone.ExportCsvDetailedInfo.Add(pairInfo.Key, (CExportCsvDetailedInfo)pairInfo.Value.DeepCopy());
				}
			}

			return (cClone);
		}

		//----------------------------------------------------------------------
		/// <summary>
		///	ジョブの新規作成画面を開く処理を行う。
		/// </summary>
		//----------------------------------------------------------------------
		public override bool CreateJob()
		{
			// No CSV-specific work is done; the base result is returned unchanged.
			bool bRtn = base.CreateJob();

			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	ジョブの修正画面を開く処理を行う。
        /// </summary>
        //----------------------------------------------------------------------
        public override bool UpdateJob()
		{
			// Behaves exactly like the base call, with no CSV-specific step.
			bool bRtn = base.UpdateJob();

			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	Xml要素（Item要素及びその配下の階層）からインスタンスの読込みを行う。
        /// </summary>
        /// <param name="xmlNode">Item要素。</param>
        /// <param name="treeNode">Item要素の親ノード。</param>
        //----------------------------------------------------------------------
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
		{
			// The base reads the common item data first; template details below are read only when
			// it succeeds, and a false result from it is returned as is.
			bool bRtn = base.LoadElement_Item(xmlNode, treeNode);

			if (bRtn == true)
			{
				if (xmlNode.ChildNodes != null)
				{
					// Only direct children named XML_ELE_TEMPLATE_INFO are examined, and inside
					// them only elements named XML_ELE_TEMPLATE; all other nodes are ignored.
					foreach (XmlNode cNode in xmlNode.ChildNodes)
					{
						if (CExportCsvInfo.XML_ELE_TEMPLATE_INFO == cNode.Name)
						{
							foreach (XmlNode childNode in cNode.ChildNodes)
							{
								if (CExportCsvInfo.XML_ELE_TEMPLATE == childNode.Name)
								{
									// Entries are added to whatever the dictionary already holds,
									// with no clearing first, so an ID that is already present
									// makes Dictionary.Add throw ArgumentException, which this
									// method does not catch.
									CExportCsvDetailedInfo cInfo = new CExportCsvDetailedInfo();
									cInfo.SystemInfo = this.SystemInfo;
									// UInt32.MaxValue is passed as the default and then tested, so
									// a template whose ID converts to UInt32.MaxValue is skipped
									// and nothing is added for it.
									cInfo.ID = CCommon.ConvertString2uint(((XmlElement)childNode).GetAttribute(XML_ATR_ID), UInt32.MaxValue);
									if (UInt32.MaxValue != cInfo.ID)
									{
										// The second arguments of the conversions act as defaults:
										// DefineData for the type, true for IsExport, and NONE for
										// the three flags.
										cInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.DefineData);
										cInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)childNode).GetAttribute(XML_ATR_IS_EXPORT), true);
										// GetAttribute yields an empty string when pathExport is
										// absent, so the export path is then empty.
										cInfo.PathExport = ((XmlElement)childNode).GetAttribute("pathExport");
										cInfo.ContinuousDisplayDataFlag = (CExportFileInfo.EContinuousDisplayDataFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("continuousDisplayDataFlag"), CExportFileInfo.EContinuousDisplayDataFlag.NONE);
										cInfo.ExcludeSameDataFlag = (CExportFileInfo.EExcludeSameDataFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("excludeSameDataFlag"), CExportFileInfo.EExcludeSameDataFlag.NONE);
										cInfo.DoubleQuotationFlag = (CExportFileInfo.EDoubleQuotationFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("doubleQuotationFlag"), CExportFileInfo.EDoubleQuotationFlag.NONE);
										// eKind starts at BELONGTO_TOTAL_TABLE and is passed by
										// ref, so HierarchyKind receives whatever value eKind
										// holds after GetOptionInfo returns.
										EExportHierarchyKind eKind = EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
										CExportFileInfo.GetOptionInfo((XmlElement)childNode, cInfo.TeikeiType, ref eKind, cInfo.HierarchyRange, cInfo.ExportOption, cInfo.ExportCrossOptionForCooperation, cInfo.ExportListOptionForCooperation);
										cInfo.HierarchyKind = eKind;
										this.m_dicExportCsvDetailedInfo.Add(cInfo.ID, cInfo);
									}
								}
							}
						}
					}
				}
				// The result is true whenever the base succeeded, whether or not any template
				// entries were found.
				bRtn = true;
			}

			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	インスタンスからXml要素（Item要素及びその配下の階層）の作成を行う。
        /// </summary>
        /// <param name="jobInfo">インスタンス。</param>
        /// <param name="treeNode">Item要素の親ノード。</param>
        /// <param name="xmlElement">Item要素。</param>
        /// <param name="xmlDoc">インスタンスのパス情報取得Xmlドキュメント。</param>
        //----------------------------------------------------------------------
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
		{
			// The base writes the common attributes first; template details are appended to
			// xmlElement only when it reports success.
			bool bRtn = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);

			if (bRtn == true)
			{
				// jobInfo must be a CExportCsvInfo, or this cast throws InvalidCastException; the
				// details written below come from this instance's own dictionary.
				CExportCsvInfo cExportCsvInfo = (CExportCsvInfo)jobInfo;

				//----------------------------------------------------------
				// 定型型区分別詳細情報
				//----------------------------------------------------------
				if (this.m_dicExportCsvDetailedInfo.Count > 0)
				{
					// The template-info element is created only when at least one entry exists, so
					// an empty dictionary leaves no such child.
					XmlElement elementTemplateInfo = xmlDoc.CreateElement(CExportCsvInfo.XML_ELE_TEMPLATE_INFO);
					// The count records every dictionary entry, including any that the
					// IsTargetTemplate check below leaves out, so it can exceed the number of
					// child elements written.
					elementTemplateInfo.SetAttribute(CExportCsvInfo.XML_ATR_COUNT, this.m_dicExportCsvDetailedInfo.Count.ToString());
					xmlElement.AppendChild(elementTemplateInfo);

					foreach (CExportCsvDetailedInfo cInfo in this.m_dicExportCsvDetailedInfo.Values)
					{
						// Only entries whose type IsTargetTemplate accepts for CSV output get an
						// element.
						if (CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.CSV, cInfo.TeikeiType))
						{
							XmlElement element = xmlDoc.CreateElement(CExportCsvInfo.XML_ELE_TEMPLATE);
							element.SetAttribute(CExportCsvInfo.XML_ATR_ID, cInfo.ID.ToString());
							element.SetAttribute(CExportCsvInfo.XML_ATR_TEIKEI_TYPE, cInfo.TeikeiType.ToString());
							element.SetAttribute(CExportCsvInfo.XML_ATR_IS_EXPORT, cInfo.IsExport.ToString());
							// PathExport is written as held, whereas CreateParamFile writes
							// PathExport_Absolute.
							element.SetAttribute("pathExport", cInfo.PathExport);
							element.SetAttribute("continuousDisplayDataFlag", cInfo.ContinuousDisplayDataFlag.ToString());
							element.SetAttribute("excludeSameDataFlag", cInfo.ExcludeSameDataFlag.ToString());
							element.SetAttribute("doubleQuotationFlag", cInfo.DoubleQuotationFlag.ToString());
							CExportFileInfo.SetOptionInfo(element, cInfo.TeikeiType, cInfo.HierarchyKind, cInfo.HierarchyRange, cInfo.ExportOption, cInfo.ExportCrossOptionForCooperation, cInfo.ExportListOptionForCooperation);
							elementTemplateInfo.AppendChild(element);
						}
					}
				}
				bRtn = true;
			}

			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	パラメータファイル出力時のファイル出力を行う。
        /// </summary>
        /// <param name="strPathParam">パラメータファイルのパス。</param>
        /// <param name="nDataCount">処理データ数。</param>
        //----------------------------------------------------------------------
        public override bool CreateParamFile(string strPathParam, int nDataCount)
		{
			// Starts false, so any exception inside the try leaves false, and the file may then be
			// missing or unwritten.
			bool bRtn = false;

			try
			{
				XmlDocument xmlDoc = new XmlDocument();

				//----------------------------------------------------------
				// XML宣言
				//----------------------------------------------------------
				XmlDeclaration declaration =
					xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				// The declaration and a newline go in before the root element, so the saved file
				// opens with the UTF-8 declaration on its own line.
				xmlDoc.AppendChild(declaration);

				//----------------------------------------------------------
				// XML改行
				//----------------------------------------------------------
				XmlWhitespace crLf = xmlDoc.CreateWhitespace(Environment.NewLine);
				xmlDoc.AppendChild(crLf);

				// ドキュメント要素
				XmlElement elementDNApp = xmlDoc.CreateElement("DNApp");
				// The version values are fixed strings; ReadParamFile checks only that these
				// elements exist, never their versions.
				elementDNApp.SetAttribute("version", "4.0");
				xmlDoc.AppendChild(elementDNApp);

				XmlElement elementDneJobMngr = xmlDoc.CreateElement("DneJobMngr");
				elementDneJobMngr.SetAttribute("version", "1.0");
				elementDNApp.AppendChild(elementDneJobMngr);

				XmlElement elementJobList = xmlDoc.CreateElement(CJobInfo.XML_ELE_JOBLIST);
				elementDneJobMngr.AppendChild(elementJobList);

				XmlElement elementCsv = xmlDoc.CreateElement(CExportCsvInfo.XML_ELE_ITEM_CSV);
				elementCsv.SetAttribute(CJobInfo.XML_ATR_JOB_ID, this.JobID.ToString());
				// A JobID of 0 writes the placeholder name. Otherwise, a SvrMngr or Invalid parent
				// keeps the plain name, and any other parent puts its type in brackets before it:
				// Name Daily with a parent type printed as T gives 【T】Daily.
				if (0 < this.JobID)
				{
					if (EParentProcessType.SvrMngr == this.ParentProcessType
						|| CJobInfo.EParentProcessType.Invalid == this.ParentProcessType)
					{
						elementCsv.SetAttribute(CJobInfo.XML_ATR_NAME, this.Name);
					}
					else
					{
						elementCsv.SetAttribute(CJobInfo.XML_ATR_NAME, string.Format("【{0}】{1}", this.ParentProcessType.ToString(), this.Name));
					}
				}
				else
				{
					elementCsv.SetAttribute(CJobInfo.XML_ATR_NAME, CJobInfo.STR_JOB_NEMAE_NOT_INSERT);
				}
				elementCsv.SetAttribute(CJobInfo.XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID);
				elementCsv.SetAttribute(CJobInfo.XML_ATR_ACCOUNT_WINDOWS, this.AccountWindows);
				elementCsv.SetAttribute(CJobInfo.XML_ATR_ACCOUNT_DATANATURE, this.AccountDataNature);
				// nDataCount comes from the caller, not from DataCount; ReadParamFile loads it
				// back into DataCount.
				elementCsv.SetAttribute(CJobInfo.XML_ATR_DATA_COUNT, nDataCount.ToString());
				elementCsv.SetAttribute(CJobInfo.XML_ATR_PARENT_PROCESS_TYPE, this.ParentProcessType.ToString());
				// Absolute source and theme paths are written here; ReadParamFile assigns them to
				// the plain PathSource and PathTheme properties.
				elementCsv.SetAttribute(CJobInfo.XML_ATR_PATH_SOURCE, this.PathSource_Absolute);
				elementCsv.SetAttribute(CExportFileInfo.XML_ATR_PATH_THEME, this.PathTheme_Absolute);
				elementCsv.SetAttribute(CExportFileInfo.XML_ATR_SEL_ALL_TEMPLATE, this.ExecuteNewTemplate.ToString());
				elementCsv.SetAttribute(CExportFileInfo.XML_ATR_EXEC_MODE, this.ExecMode.ToString());

				elementJobList.AppendChild(elementCsv);

				//----------------------------------------------------------
				// ファイルバックアップ設定
				//----------------------------------------------------------
				FileBackupSettingInfo.SaveElement(elementCsv, xmlDoc);

				//----------------------------------------------------------
				// 定型型区分別詳細情報
				//----------------------------------------------------------
				if (this.m_dicExportCsvDetailedInfo.Count > 0)
				{
					// Unlike SaveElement_Item, this loop writes every entry with no
					// IsTargetTemplate filter, so the count attribute matches the number of
					// template elements.
					XmlElement elementTemplateInfo = xmlDoc.CreateElement(CExportCsvInfo.XML_ELE_TEMPLATE_INFO);
					elementTemplateInfo.SetAttribute(CExportCsvInfo.XML_ATR_COUNT, this.m_dicExportCsvDetailedInfo.Count.ToString());
					elementCsv.AppendChild(elementTemplateInfo);

					foreach (CExportCsvDetailedInfo cInfo in this.m_dicExportCsvDetailedInfo.Values)
					{
						XmlElement element = xmlDoc.CreateElement(CExportCsvInfo.XML_ELE_TEMPLATE);
						element.SetAttribute(CExportCsvInfo.XML_ATR_ID, cInfo.ID.ToString());
						element.SetAttribute(CExportCsvInfo.XML_ATR_TEIKEI_TYPE, cInfo.TeikeiType.ToString());
						element.SetAttribute(CExportCsvInfo.XML_ATR_IS_EXPORT, cInfo.IsExport.ToString());
						// The absolute export path is written, while SaveElement_Item writes
						// PathExport as held.
						element.SetAttribute("pathExport", cInfo.PathExport_Absolute);

						// 連続表示データ採用
						if (cInfo.TeikeiType == CImportHelper.ETeikeiType.DefineData)
						{
							// 定義系
							element.SetAttribute(CExportFileInfo.XML_ATR_HIERARCHY_KIND, cInfo.HierarchyKind.ToString());
							// For DefineData entries the hierarchy kind, row and column are also
							// written as separate attributes, and ReadParamFile reads them back
							// only for that type.
							element.SetAttribute(CExportFileInfo.XML_ATR_ROW, cInfo.HierarchyRange.Row.ToString());
							element.SetAttribute(CExportFileInfo.XML_ATR_COL, cInfo.HierarchyRange.Col.ToString());
						}
						else
						{
							// 定義系以外
						}

						element.SetAttribute("continuousDisplayDataFlag", cInfo.ContinuousDisplayDataFlag.ToString());
						element.SetAttribute("excludeSameDataFlag", cInfo.ExcludeSameDataFlag.ToString());
						element.SetAttribute("doubleQuotationFlag", cInfo.DoubleQuotationFlag.ToString());
						CExportFileInfo.SetOptionInfo(element, cInfo.TeikeiType, cInfo.HierarchyKind, cInfo.HierarchyRange, cInfo.ExportOption, cInfo.ExportCrossOptionForCooperation, cInfo.ExportListOptionForCooperation);
						elementTemplateInfo.AppendChild(element);
					}
				}
				// XmlDocument.Save creates or overwrites the file at strPathParam, and true is set
				// only after it returns.
				xmlDoc.Save(strPathParam);
				bRtn = true;
			}
			catch
			{
				// Every exception, I/O errors from Save included, is reduced to false with no
				// further detail.
				bRtn = false;
			}
			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	パラメータファイル読込時の処理を行う。
        /// </summary>
        /// <param name="strPathParam">パラメータファイルのパス。</param>
        //----------------------------------------------------------------------
        public bool ReadParamFile(string strPathParam)
		{
			// False is returned if the file cannot be loaded, if the DNApp, DneJobMngr, job-list
			// or Item_Csv element is missing, or on any exception.
			bool bRtn = false;

			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, external resources referenced by the document, such as an
				// external DTD, are not fetched while loading.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(strPathParam);

				XmlNode xmlNode = xmlDoc.SelectSingleNode("DNApp");
				if (null != xmlNode)
				{
					xmlNode = xmlDoc.SelectSingleNode("DNApp/DneJobMngr");
					if (null != xmlNode)
					{
						// Each level is checked in turn, though the Item_Csv XPath on its own
						// already needs the whole chain to be present.
						xmlNode = xmlDoc.SelectSingleNode(CJobInfo.XPATH_FORMAT_JOBLIST);
						if (null != xmlNode)
						{
							// 項目
							xmlNode = xmlDoc.SelectSingleNode(CExportCsvInfo.XPATH_FORMAT_Item_Csv);
							if (null != xmlNode)
							{
								// The defaults passed to the conversions are JobID 0, DataCount 0,
								// parent type SvrMngr, ExecuteNewTemplate true and ExecMode
								// NORMAL.
								this.JobID = CCommon.ConvertString2ulong(((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_JOB_ID), 0);
								this.Name = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_NAME);
								this.JobExecuteID = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_JOB_EXECUTE_ID);
								this.AccountWindows = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_ACCOUNT_WINDOWS);
								this.AccountDataNature = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_ACCOUNT_DATANATURE);
								this.DataCount = CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_DATA_COUNT), 0);
								this.ParentProcessType = (CJobInfo.EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_PARENT_PROCESS_TYPE), CJobInfo.EParentProcessType.SvrMngr);
								this.PathSource = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_PATH_SOURCE);
								this.PathTheme = ((XmlElement)xmlNode).GetAttribute(CExportFileInfo.XML_ATR_PATH_THEME);
								this.ExecuteNewTemplate = CCommon.ConvertString2Bool(((XmlElement)xmlNode).GetAttribute(CExportFileInfo.XML_ATR_SEL_ALL_TEMPLATE), true);
								this.ExecMode = (EExecMode)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CExportFileInfo.XML_ATR_EXEC_MODE), CExportFileInfo.EExecMode.NORMAL);

								//----------------------------------------------------------
								// 定型型区分別詳細情報
								//----------------------------------------------------------
								this.m_dicExportCsvDetailedInfo.Clear();
								// The dictionary was cleared first, so entries from any earlier
								// load are dropped. A repeated ID within the file still throws in
								// Add, and the catch turns that into false while keeping the
								// entries added before it.
								if (xmlNode.ChildNodes != null)
								{
									foreach (XmlNode cNode in xmlNode.ChildNodes)
									{
										if (CExportCsvInfo.XML_ELE_TEMPLATE_INFO == cNode.Name)
										{
											foreach (XmlNode childNode in cNode.ChildNodes)
											{
												if (CExportCsvInfo.XML_ELE_TEMPLATE == childNode.Name)
												{
													CExportCsvDetailedInfo cInfo = new CExportCsvDetailedInfo();
													cInfo.SystemInfo = this.SystemInfo;
													// As in LoadElement_Item, a template whose ID
													// converts to UInt32.MaxValue is skipped.
													cInfo.ID = CCommon.ConvertString2uint(((XmlElement)childNode).GetAttribute(CExportCsvInfo.XML_ATR_ID), UInt32.MaxValue);
													if (UInt32.MaxValue != cInfo.ID)
													{
														cInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute(CExportCsvInfo.XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.DefineData);
														cInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)childNode).GetAttribute(CExportCsvInfo.XML_ATR_IS_EXPORT), true);
														cInfo.PathExport = ((XmlElement)childNode).GetAttribute("pathExport");

														// 連続表示データ採用
														if (cInfo.TeikeiType == CImportHelper.ETeikeiType.DefineData)
														{
															// 定義系
															cInfo.HierarchyKind = (EExportHierarchyKind)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute(CExportFileInfo.XML_ATR_HIERARCHY_KIND), EExportHierarchyKind.BELONGTO_TOTAL_TABLE);
															// Row and Col default to 0 and are read only for
															// DefineData entries, which matches what
															// CreateParamFile writes.
															cInfo.HierarchyRange.Row = CCommon.ConvertString2int(((XmlElement)childNode).GetAttribute(CExportFileInfo.XML_ATR_ROW), 0);
															cInfo.HierarchyRange.Col = CCommon.ConvertString2int(((XmlElement)childNode).GetAttribute(CExportFileInfo.XML_ATR_COL), 0);
														}
														else
														{
															// 定義系以外
														}

														cInfo.ContinuousDisplayDataFlag = (EContinuousDisplayDataFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("continuousDisplayDataFlag"), EContinuousDisplayDataFlag.NONE);
														cInfo.ExcludeSameDataFlag = (EExcludeSameDataFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("excludeSameDataFlag"), EExcludeSameDataFlag.NONE);
														cInfo.DoubleQuotationFlag = (EDoubleQuotationFlag)CCommon.ConvertString2Enum(((XmlElement)childNode).GetAttribute("doubleQuotationFlag"), EDoubleQuotationFlag.NONE);
														// HierarchyKind is assigned again from eKind after
														// GetOptionInfo, which replaces the value read above
														// for DefineData entries.
														EExportHierarchyKind eKind = EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
														CExportFileInfo.GetOptionInfo((XmlElement)childNode, cInfo.TeikeiType, ref eKind, cInfo.HierarchyRange, cInfo.ExportOption, cInfo.ExportCrossOptionForCooperation, cInfo.ExportListOptionForCooperation);
														cInfo.HierarchyKind = eKind;
														this.m_dicExportCsvDetailedInfo.Add(cInfo.ID, cInfo);
													}
												}
											}
										}
										else if ("FileBackup" == cNode.Name)
										{
											// Backup settings are restored from a child named
											// FileBackup, next to the template-info element.
											this.FileBackupSettingInfo.LoadElement(cNode);
										}
									}
								}

								// True means the Item_Csv element was found, even if it had no
								// template entries or backup child.
								bRtn = true;
							}
						}
					}
				}
			}
			catch
			{
				bRtn = false;
			}

			return (bRtn);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	ジョブ実行用の条件チェックを行う。
        /// </summary>
        //----------------------------------------------------------------------
        public override CJobInfo.EErrCode_Execute CheckValuesForExecute()
		{
			// Only the base checks run; any non-SUCCESS code from the base is returned unchanged,
			// and no CSV-specific check follows.
			CJobInfo.EErrCode_Execute eRtn = base.CheckValuesForExecute();
			if (CJobInfo.EErrCode_Execute.SUCCESS != eRtn)
			{
				return (eRtn);
			}
			
			return (CJobInfo.EErrCode_Execute.SUCCESS);
		}

        //----------------------------------------------------------------------
        /// <summary>
        ///	処理の情報を表示する為の文字列を取得する。
        /// </summary>
        //----------------------------------------------------------------------
        public override string GetJobInfoString()
		{
			// The base text is extended with the absolute source and template paths, each under
			// its own heading and separated by CRLF line breaks.
			string strRtn = base.GetJobInfoString();

			// フォルダーパス
			strRtn += string.Format("\r\n■基ファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n", this.PathSource_Absolute, this.PathTheme_Absolute);

			return (strRtn);
		}
		#endregion


	}
}
