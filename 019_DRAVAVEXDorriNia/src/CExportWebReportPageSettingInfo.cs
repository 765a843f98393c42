/*
 * Keeps every export page keyed by page ID, along with a lookup from "jobID_templateID" keys to
 * part entries that lets part file names be reused. Load reads the DNApp/PageSetting/Pages element
 * of a settings document and rebuilds both dictionaries. Save writes the same structure into an
 * empty document and hands each page to CExportWebReportPageInfo.SaveElement_Item. AddPage numbers
 * new pages from a counter that is saved and reloaded as currentID, so IDs keep increasing across
 * sessions.
 */
namespace DRAVAVEX.DorriNia {
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Xml;
	using System.ComponentModel;

	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportPageSettingInfo : System.ICloneable{
		public const string				XML_ELE_PAGES				= "Pages";
		public const string				XML_ELE_PAGE				= "Page";
		public const string				XML_ATR_currentID			= "currentID";
		public const string				XML_ATR_count				= "count";
		private const string			XML_ATR_splitterDistance	= "splitterDistance";


		/// <summary>
		/// The last page ID handed out by AddPage. It is persisted as currentID so that new IDs
		/// continue from it after a reload.
		/// </summary>
		private ulong													m_ulCurrentID;
		private int														m_nSplitterDistance;
		private Dictionary<ulong, CExportWebReportPageInfo>				m_dicPageSetting				= new Dictionary<ulong, CExportWebReportPageInfo>();
		/// <summary>
		/// Part entries keyed by MakeKey. The first part registered for a key wins, so later pages
		/// with the same job and template reuse its file name.
		/// </summary>
		private Dictionary<string, CExportWebReportPartInfo>			m_dicPartsFileInfo				= new Dictionary<string, CExportWebReportPartInfo>();


		public Dictionary<ulong, CExportWebReportPageInfo> PageSetting {
			get{return m_dicPageSetting;}
			set{m_dicPageSetting=value;}
		}

		public int SplitterDistance {
			get{return m_nSplitterDistance;}
			set{m_nSplitterDistance=value;}
		}

		public CExportWebReportPageSettingInfo() {
			m_nSplitterDistance		= 430;
		}


		public object Clone() {
			return (this.MemberwiseClone());
		}
		/// <summary>
		/// The copy gets its own dictionary of deep-copied pages. The counter and the part lookup
		/// come from the memberwise clone, so the part dictionary is shared with the original.
		/// </summary>
		public object DeepCopy() {
			CExportWebReportPageSettingInfo cRet = (CExportWebReportPageSettingInfo)Clone();
			if (cRet != null) {
				cRet.PageSetting = new Dictionary<ulong, CExportWebReportPageInfo>();
				foreach (KeyValuePair<ulong, CExportWebReportPageInfo> kvp in m_dicPageSetting) {
					cRet.PageSetting.Add(kvp.Key, (CExportWebReportPageInfo)kvp.Value.DeepCopy());
				}
			}

			return (cRet);
		}

		/// <summary>
		/// Example: job 12 with template 3 looks up key "12_3". A known part returns its stored
		/// name; otherwise a new "12_3_&lt;guid&gt;.pat" name is generated, and because nothing is
		/// stored here it differs on every call.
		/// </summary>
		public string GetPartFileName(ulong ulJobID, uint unTemplateID) {
			string strKey			= CExportWebReportPartInfo.MakeKey (ulJobID, unTemplateID);
			if (m_dicPartsFileInfo.ContainsKey (strKey)) {
				return (m_dicPartsFileInfo[strKey].PartFileName);
			}
			return (CExportWebReportPartInfo.GetFileName(ulJobID, unTemplateID));
		}

		/// <summary>
		/// データ設定ファイルより表示設定情報を生成.
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報.</param>
		/// <returns>終了コード(true:成功/false:失敗).</returns>
		public bool Load(XmlDocument xmlDoc) {
			bool blRet = true;
			try {
				// A missing DNApp/PageSetting node leaves targetNode null, and the resulting
				// exception reaches the caller instead of becoming false.
				XmlNode targetNode			= xmlDoc.SelectSingleNode("DNApp/PageSetting");
				if (null != targetNode.ChildNodes) {
					foreach (XmlNode xmlNode in targetNode.ChildNodes) {
						string strTag = xmlNode.Name;
						if (strTag == XML_ELE_PAGES) {
							// Both dictionaries are cleared only when a Pages element is reached,
							// so loading a document without one keeps the current contents.
							m_dicPartsFileInfo.Clear();
							m_dicPageSetting.Clear();
							m_ulCurrentID			= CCommon.ConvertString2uint( ((XmlElement)xmlNode).GetAttribute(XML_ATR_currentID), 0);
							m_nSplitterDistance		= CCommon.ConvertString2int( ((XmlElement)xmlNode).GetAttribute(XML_ATR_splitterDistance), 430);
							int nPageCount			= CCommon.ConvertString2int( ((XmlElement)xmlNode).GetAttribute(XML_ATR_count), 0);
							foreach(XmlNode xmlPageNode in xmlNode.ChildNodes) {
								if (XML_ELE_PAGE == xmlPageNode.Name) {
									CExportWebReportPageInfo cPageInfo	= new CExportWebReportPageInfo();
									if (cPageInfo.LoadElement_Item(xmlPageNode)) {
										// Pages that fail to load are skipped. A duplicate page ID
										// makes Add throw, which ends the load with an exception.
										m_dicPageSetting.Add(cPageInfo.PageID, cPageInfo);
										foreach (CExportWebReportPartInfo cPartInfo in cPageInfo.PartsList) {
											string strKey = cPartInfo.GetKey();
											if (!m_dicPartsFileInfo.ContainsKey (strKey)) {
												m_dicPartsFileInfo.Add (strKey, cPartInfo);
											}
										}
									}
								}
							}
						}
					}
				}
			} catch (System.Exception e) {
				throw e;
			}
			return (blRet);
		}
		/// <summary>
		/// データ設定ファイル作成.
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報.</param>
		/// <returns>終了コード(true:成功/false:失敗).</returns>
		public bool Save(XmlDocument xmlDoc) {
			try {
				// Save appends a declaration and a root element, so it expects an empty document.
				// Appending a second root to a filled document throws, and the method returns
				// false.
				XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				xmlDoc.AppendChild(xmlDeclaration);

				XmlWhitespace xw = xmlDoc.CreateWhitespace(System.Environment.NewLine);
				xmlDoc.AppendChild(xw);

				XmlElement xmlTop = xmlDoc.CreateElement("DNApp");
				xmlTop.SetAttribute("version", "4.0");
				xmlDoc.AppendChild(xmlTop);

				XmlElement xmlPageSettingTop = xmlDoc.CreateElement("PageSetting");
				xmlPageSettingTop.SetAttribute("version", "1.0");
				xmlTop.AppendChild(xmlPageSettingTop);

				XmlElement xmlPageTop = xmlDoc.CreateElement(XML_ELE_PAGES);
				xmlPageTop.SetAttribute(XML_ATR_currentID, m_ulCurrentID.ToString());
				xmlPageTop.SetAttribute(XML_ATR_splitterDistance, m_nSplitterDistance.ToString());
				xmlPageTop.SetAttribute(XML_ATR_count, m_dicPageSetting.Values.Count.ToString());
				xmlPageSettingTop.AppendChild(xmlPageTop);
            
                foreach (KeyValuePair<ulong, CExportWebReportPageInfo> kvp in m_dicPageSetting) {
                    kvp.Value.SaveElement_Item(xmlDoc, xmlPageTop);
                }
			} catch {
				return (false);
			}
			return (true);
		}

		public bool AddPage(CExportWebReportPageInfo cPageInfo) {
			try {
				// The counter advances before the check. If that ID is already taken, the page is
				// not added, yet true is returned and the next call tries the following ID.
				// Otherwise the page's own PageID and PageFileName are overwritten.
				m_ulCurrentID++;
				if (!m_dicPageSetting.ContainsKey(m_ulCurrentID)) {
					cPageInfo.PageID = m_ulCurrentID;
					cPageInfo.PageFileName = CExportWebReportPageInfo.GetFileName (cPageInfo.PageID);
					m_dicPageSetting.Add(m_ulCurrentID, cPageInfo);
					foreach (CExportWebReportPartInfo cPartInfo in cPageInfo.PartsList) {
						string strKey = cPartInfo.GetKey();
						if (!m_dicPartsFileInfo.ContainsKey (strKey)) {
							m_dicPartsFileInfo.Add (strKey, cPartInfo);
						}
					}
				}
			} catch {
				return (false);
			}
			return (true);
		}

		public bool DeletePage(ulong ulPageID) {
			try {
				if (m_dicPageSetting.ContainsKey(ulPageID)) {
					m_dicPageSetting.Remove(ulPageID);
				}
			} catch {
				return (false);
			}
			return (true);
		}
	}
}
