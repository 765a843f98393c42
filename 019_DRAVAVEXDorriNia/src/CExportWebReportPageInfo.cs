/*
 * Holds the settings of one exported web report page: its ID, name, layout flag, dates, comment
 * placement, file name, the parts placed on it and the group IDs it belongs to. LoadElement_Item
 * fills an instance from a "Page" XML element and SaveElement_Item writes one back, so the two
 * methods must keep the same attribute names. Each nested "Part" element is handled by
 * CExportWebReportPartInfo. Clone copies only the references to the two lists, so a caller that
 * changes the parts or groups of a copy uses DeepCopy instead.
 */
namespace DRAVAVEX.DorriNia {
	using System.Collections.Generic;
	using System.Xml;
	using System.ComponentModel;

	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportPageInfo : System.ICloneable{
		/// <summary>
		/// Where the comment is placed on the page; each value is tagged with its display label
		/// from the STR_CommentLayout constants below.
		/// </summary>
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum ECommentLayout {
			[EnumDisplayName(STR_CommentLayout_NONE)]														NONE = 0, 
			[EnumDisplayName(STR_CommentLayout_TOP_LEFT)]													TOP_LEFT, 
			[EnumDisplayName(STR_CommentLayout_TOP_RIGHT)]													TOP_RIGHT, 
			[EnumDisplayName(STR_CommentLayout_BOTTOM_LEFT)]												BOTTOM_LEFT, 
			[EnumDisplayName(STR_CommentLayout_BOTTOM_RIGHT)]												BOTTOM_RIGHT, 
		}
		public const string		XML_ELE_PARTS							= "Parts";
		public const string		XML_ELE_PART							= "Part";
		public const string		XML_ATR_count							= "count";
		public const string		XML_ATR_pageID							= "pageID";
		public const string		XML_ATR_pageName						= "pageName";
		public const string		XML_ATR_isLayout						= "isLayout";
		public const string		XML_ATR_limit							= "limit";
		public const string		XML_ATR_dateCreate						= "dateCreate";
		public const string		XML_ATR_dateUpdate						= "dateUpdate";
		public const string		XML_ATR_commentLayout					= "commentLayout";
		public const string		XML_ATR_comment							= "comment";
		public const string		XML_ATR_pageFileName					= "pageFileName";
		public const string		XML_ATR_pagejobID						= "jobID";
		public const string		XML_ATR_groupIdList						= "groupIdList";
		public const string		STR_CommentLayout_NONE					= "表示しない";
		public const string		STR_CommentLayout_TOP_LEFT				= "左上";
		public const string		STR_CommentLayout_TOP_RIGHT				= "右上";
		public const string		STR_CommentLayout_BOTTOM_LEFT			= "左下";
		public const string		STR_CommentLayout_BOTTOM_RIGHT			= "右下";


		private ulong																		m_ulPageID;
		private string																		m_strPageName;
		private bool																		m_isLayout;
		private System.DateTime																m_dtLimit;
		private System.DateTime																m_dtDateCreate;
		private System.DateTime																m_dtDateUpdate;
		private ECommentLayout																m_eCommentLayout;
		private string																		m_strComment;
		private string																		m_strPageFileName;
		/// <summary>
		/// Both lists are created with the instance; DeepCopy replaces them rather than clearing
		/// them, so a copy never shares them with its source.
		/// </summary>
		private List<CExportWebReportPartInfo>												m_PartsList				= new List<CExportWebReportPartInfo>();
		private List<ulong>																	m_GroupIdList			= new List<ulong>();


		public ulong PageID{
			get{return m_ulPageID;}
			set{m_ulPageID=value;}
		}
		public string PageName{
			get{return m_strPageName;}
			set{m_strPageName=value;}
		}
		public bool IsLayout {
			get {return m_isLayout;} 
			set {m_isLayout = value;}
		}
		public System.DateTime Limit{
			get{return m_dtLimit;}
			set{m_dtLimit=value;}
		}
		public System.DateTime DateCreate{
			// MinValue means the date is unset: the first read replaces it with the current time
			// and keeps it, so later reads return the same value. SaveElement_Item writes the
			// field, not this property, so if nothing read the date it is saved as MinValue.
			get{
				if (System.DateTime.MinValue == m_dtDateCreate) {
					m_dtDateCreate = System.DateTime.Now;
				}
				return m_dtDateCreate;
			}
			set{m_dtDateCreate=value;}
		}
		public System.DateTime DateUpdate {
			// Applies the same lazy stamping as DateCreate, here to the update time.
			get{
				if (System.DateTime.MinValue == m_dtDateUpdate) {
					m_dtDateUpdate = System.DateTime.Now;
				}
				return m_dtDateUpdate;
			}
			set{m_dtDateUpdate=value;}
		}
		public ECommentLayout CommentLayout {
			get{return m_eCommentLayout;}
			set{m_eCommentLayout=value;}
		}
		public string Comment {
			get{return m_strComment;}
			set{m_strComment=value;}
		}
		public string PageFileName {
			get{return m_strPageFileName;}
			set{m_strPageFileName=value;}
		}
		public List<CExportWebReportPartInfo> PartsList {
			get{return m_PartsList;}
			set{m_PartsList=value;}
		}
		public List<ulong> GroupIdList {
			get{ return m_GroupIdList; }
			set{ m_GroupIdList=value; }
		}

		/// <summary>
		/// MinValue marks both dates as unset so their getters can stamp them on first read. ID 0
		/// marks a page with no ID yet, since AddPage assigns the real one and LoadElement_Item
		/// rejects 0.
		/// </summary>
		public CExportWebReportPageInfo() {
			m_ulPageID				= 0;
			m_strPageName			= "";
			m_isLayout 				= false;
			m_dtLimit				= System.DateTime.MinValue;
			m_dtDateCreate			= System.DateTime.MinValue;
			m_dtDateUpdate			= System.DateTime.MinValue;
			m_eCommentLayout		= ECommentLayout.NONE;
			m_strPageFileName		= "";
			m_PartsList.Clear();
			m_GroupIdList.Clear ();
		}


		public object Clone() {
			return (this.MemberwiseClone());
		}
		/// <summary>
		/// Starts from the memberwise clone, then gives the copy its own parts list, filled with
		/// each part's DeepCopy, and its own group list holding the same IDs. Changes to the copy's
		/// lists then leave the original untouched.
		/// </summary>
		public object DeepCopy() {
			CExportWebReportPageInfo cRet = (CExportWebReportPageInfo)this.Clone();
			if (cRet != null) {
				cRet.PartsList = new List<CExportWebReportPartInfo> ();
				foreach (CExportWebReportPartInfo cPartInfo in m_PartsList) {
					CExportWebReportPartInfo cTemp = new CExportWebReportPartInfo();
					cTemp = (CExportWebReportPartInfo)cPartInfo.DeepCopy();
					cRet.PartsList.Add (cTemp);
				}
				cRet.GroupIdList = new List<ulong> ();
				foreach (ulong ulId in m_GroupIdList) {
					cRet.GroupIdList.Add (ulId);
				}
			}
			return (cRet);
		}

		/// <summary>
		/// Builds a page file name from the ID and a new GUID; for example, page 7 gives
		/// "7_&lt;guid&gt;.pag". Every call returns a different name, so callers store the result
		/// instead of calling again.
		/// </summary>
		public static string GetFileName(ulong ulPageID) {
			System.Guid	oGuid		= System.Guid.NewGuid();
			string	strFileName		= string.Format("{0}_{1}{2}", ulPageID, oGuid.ToString(), ".pag");
			return (strFileName);
		}

		/// <summary>
		/// XMLノードの要素情報を取得.
		/// </summary>
		/// <param name="xmlNode">要素情報返却クラス.</param>
		/// <returns>終了コード(true:成功/false:失敗).</returns>
		public bool LoadElement_Item(XmlNode xmlNode){
			// The cast to XmlElement throws for any other node type, and the catch below turns
			// that into false.
			try {
				m_ulPageID			= CCommon.ConvertString2uint( ((XmlElement)xmlNode).GetAttribute(XML_ATR_pageID), 0);
				// A page ID of 0 makes the node invalid. Returning false here leaves the remaining
				// fields untouched and makes the settings loader skip the page.
				if (0 == m_ulPageID) {
					return (false);
				}

				m_strPageName		= ((XmlElement)xmlNode).GetAttribute(XML_ATR_pageName);
				m_isLayout			= CCommon.ConvertString2Bool(((XmlElement)xmlNode).GetAttribute(XML_ATR_isLayout), false);
				// The three dates pass the current time as the fallback, unlike the constructor,
				// which leaves them at MinValue.
				m_dtLimit			= CCommon.ConvertString2DateTime(((XmlElement)xmlNode).GetAttribute(XML_ATR_limit), System.DateTime.Now);
				m_dtDateCreate		= CCommon.ConvertString2DateTime(((XmlElement)xmlNode).GetAttribute(XML_ATR_dateCreate), System.DateTime.Now);
				m_dtDateUpdate		= CCommon.ConvertString2DateTime(((XmlElement)xmlNode).GetAttribute(XML_ATR_dateUpdate), System.DateTime.Now);
				m_eCommentLayout	= (ECommentLayout) CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_commentLayout), ECommentLayout.NONE);
				m_strComment		= ((XmlElement)xmlNode).GetAttribute(XML_ATR_comment);
				m_strPageFileName	= ((XmlElement)xmlNode).GetAttribute(XML_ATR_pageFileName);

                string groupIdStrList = ((XmlElement)xmlNode).GetAttribute(XML_ATR_groupIdList);
                // A page with no group list loads with an empty group list.
                m_GroupIdList.Clear ();
                foreach (string groupIdStr in groupIdStrList.Split (',')) {
                    uint unGrpId = CCommon.ConvertString2uint (groupIdStr, 0);
                    // Only positive IDs not yet in the list are kept, so "3,3,5" loads as [3, 5],
                    // in order of first appearance.
                    if (unGrpId > 0 && !m_GroupIdList.Contains (unGrpId)) {
                        m_GroupIdList.Add (unGrpId);
                    }
                }

				// The parts list is cleared only when a Parts element is present. Reloading into
				// an existing instance without one keeps its earlier parts, and if there are
				// several Parts elements only the last one's parts remain.
				if (null != xmlNode.ChildNodes) {
					foreach (XmlNode xmlSubNode in xmlNode.ChildNodes) {
						string strTag = xmlSubNode.Name;
						if (strTag == XML_ELE_PARTS) {
							m_PartsList.Clear();
							foreach (XmlNode xmlPartsNode in xmlSubNode.ChildNodes) {
								if (XML_ELE_PART == xmlPartsNode.Name) {
									CExportWebReportPartInfo cPartInfo = new CExportWebReportPartInfo();
									// A part whose element fails to load is dropped, and the page
									// still loads.
									if (cPartInfo.LoadElement_Item(xmlPartsNode)) {
										m_PartsList.Add (cPartInfo);
									}
								}
							}
						}
					}
				}
			} catch (System.Exception) {
				return (false);
			}
			return (true);
		}
		/// <summary>
		/// XMLノードの要素情報を設定.
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報.</param>
		/// <param name="xmlElement">XMLノード情報.</param>
		/// <returns>終了コード(true:成功/false:失敗).</returns>
		public bool SaveElement_Item(XmlDocument xmlDoc, XmlElement xmlElement) {
			try {
				// The element is built detached and appended to xmlElement only at the end. An
				// exception part-way through leaves the caller's tree unchanged and returns false.
				XmlElement xmlTop = xmlDoc.CreateElement("Page");
				xmlTop.SetAttribute(XML_ATR_pageID, m_ulPageID.ToString());
				xmlTop.SetAttribute(XML_ATR_pageName, m_strPageName);
				xmlTop.SetAttribute(XML_ATR_isLayout, m_isLayout.ToString());
				// Dates are written with DateTime.ToString(), which uses the current culture's
				// default format; LoadElement_Item reads them back through
				// CCommon.ConvertString2DateTime.
				xmlTop.SetAttribute(XML_ATR_limit, m_dtLimit.ToString());
				xmlTop.SetAttribute(XML_ATR_dateCreate, m_dtDateCreate.ToString());
				xmlTop.SetAttribute(XML_ATR_dateUpdate, m_dtDateUpdate.ToString());
				xmlTop.SetAttribute(XML_ATR_commentLayout, m_eCommentLayout.ToString());
				xmlTop.SetAttribute(XML_ATR_comment, m_strComment);
				xmlTop.SetAttribute(XML_ATR_pageFileName, m_strPageFileName);

				// Joined with commas and no trailing separator, for example [3, 5] becomes "3,5".
				// An empty list writes "", which LoadElement_Item reads back as an empty list.
				string groupIdStrList = "";
				for (int i = 0; i < m_GroupIdList.Count; i++) {
					groupIdStrList += m_GroupIdList [i].ToString ();
					if (i < (m_GroupIdList.Count - 1)) {
						groupIdStrList += ",";
					}
				}
				xmlTop.SetAttribute (XML_ATR_groupIdList, groupIdStrList);

                XmlElement xmlPartsTop = xmlDoc.CreateElement(XML_ELE_PARTS);
				// LoadElement_Item does not read this count; it walks the child Part elements
				// instead.
				xmlPartsTop.SetAttribute(XML_ATR_count, m_PartsList.Count.ToString());
				xmlTop.AppendChild(xmlPartsTop);
				foreach (CExportWebReportPartInfo cPartInfo in m_PartsList) {
					// Each part appends its own Part element under Parts. A part whose save fails
					// appends nothing, and the page still saves.
					cPartInfo.SaveElement_Item(xmlDoc, xmlPartsTop);
				}

				xmlElement.AppendChild(xmlTop);
			} catch (System.Exception) {
				return (false);
			}
			return (true);
		}
	}
}
