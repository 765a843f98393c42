/*
 * Describes one part of an export page, identified by a job ID and a template ID and linked to a
 * file that holds its output. Pages read and write their parts through LoadElement_Item and
 * SaveElement_Item. The settings class indexes parts by GetKey so that their file names can be
 * reused.
 */
namespace DRAVAVEX.DorriNia {
	using System.Xml;
	using System.ComponentModel;

	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportPartInfo : System.ICloneable{
		public const string																		XML_ATR_pagejobID			= "jobID";
		public const string																		XML_ATR_templateId			= "templateId";
		public const string																		XML_ATR_partFileName		= "partFileName";
		public const string																		XML_ATR_partFileName_Chart	= "partFileName_Chart";
		public const string																		XML_ATR_displayKind			= "displayKind";

		private ulong															m_ulJobID;
		private uint															m_unTemplateId;
		private string															m_strPartFileName;
		private CExportWebReportDetailedInfo.EDisplayKind						m_eDisplayKind;

		public ulong JobID {
			get{return m_ulJobID;}
			set{m_ulJobID=value;}
		}
		public uint TemplateId {
			get{return m_unTemplateId;}
			set{m_unTemplateId=value;}
		}
		/// <summary>
		/// When no name is stored, the getter returns a newly generated name each time without
		/// storing it, so two reads differ. SaveElement_Item writes the stored field, so such a
		/// part is saved with an empty name.
		/// </summary>
		public string PartFileName {
			get{ 
				if (string.IsNullOrEmpty (m_strPartFileName)) {
					return (GetFileName (m_ulJobID, m_unTemplateId));
				} else {
					return (m_strPartFileName);
				}
			}
			set{m_strPartFileName=value;}
		}
		public CExportWebReportDetailedInfo.EDisplayKind DisplayKind {
			get{return m_eDisplayKind;}
			set{m_eDisplayKind=value;}
		}

		public CExportWebReportPartInfo() {
			m_ulJobID					= 0;
			m_unTemplateId				= 0;
			m_strPartFileName			= "";
			// LoadElement_Item reads only the job ID, template ID and file name, so loaded parts
			// keep this TABLE value.
			m_eDisplayKind				= CExportWebReportDetailedInfo.EDisplayKind.TABLE;
		}
		public object Clone() {
			return (this.MemberwiseClone());
		}
		/// <summary>
		/// A memberwise clone already copies everything here, since the fields are values or
		/// immutable strings.
		/// </summary>
		public object DeepCopy() {
			CExportWebReportPartInfo cRet = (CExportWebReportPartInfo)this.Clone();
			return (cRet);
		}
		public string GetKey() {
			return (MakeKey (JobID, TemplateId));
		}
		/// <summary>
		/// Example: job 12 with template 3 gives "12_3". The settings class uses this key to share
		/// part file names between pages.
		/// </summary>
		public static string MakeKey(ulong unJobID, uint unTemplateID) {
			string strKey			= string.Format ("{0}_{1}", unJobID, unTemplateID);
			return (strKey);
		}
		/// <summary>
		/// Example: job 12 with template 3 gives "12_3_&lt;guid&gt;.pat", which is unique on every
		/// call.
		/// </summary>
		public static string GetFileName(ulong unJobID, uint unTemplateID) {
			System.Guid	oGuid		= System.Guid.NewGuid();
			string	strFileName		= string.Format("{0}_{1}_{2}{3}", unJobID, unTemplateID, oGuid.ToString(), ".pat");
			return (strFileName);
		}

		/// <summary>
		/// XMLノードの要素情報を取得.
		/// </summary>
		/// <param name="xmlNode">要素情報返却クラス.</param>
		/// <returns>終了コード(true:成功/false:失敗).</returns>
		public bool LoadElement_Item(XmlNode xmlNode){
			try {
				m_ulJobID			= CCommon.ConvertString2ulong( ((XmlElement)xmlNode).GetAttribute(XML_ATR_pagejobID), 0);
				m_unTemplateId		= CCommon.ConvertString2uint( ((XmlElement)xmlNode).GetAttribute(XML_ATR_templateId), 0);
				m_strPartFileName	= ((XmlElement)xmlNode).GetAttribute(XML_ATR_partFileName);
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
				XmlElement xmlTop = xmlDoc.CreateElement("Part");
				xmlTop.SetAttribute(XML_ATR_pagejobID, m_ulJobID.ToString());
				xmlTop.SetAttribute(XML_ATR_templateId, m_unTemplateId.ToString());
				xmlTop.SetAttribute(XML_ATR_partFileName, m_strPartFileName.ToString());
				// The chart file name is derived from the stored part file name, so an empty
				// stored name is passed through as empty.
				xmlTop.SetAttribute(XML_ATR_partFileName_Chart, SCDneDataMngrCommon.MakePartFileNameForForChart(m_strPartFileName.ToString()));

				xmlElement.AppendChild(xmlTop);
			} catch {
				return (false);
			}
			return (true);
		}
	}

}
