/*
 * Holds the settings for one web report or web button output and moves them between memory, an XML
 * file and a target directory. Each CWebBtnFldInfo describes one field, and CWebBtnInfo keeps
 * these in a dictionary keyed by FieldID next to its own source, theme and layout settings.
 * WriteXMLFile and ReadXMLFile share the XML_* name constants, and the fallback values used when
 * reading match the defaults set by each Clear. CopyReferenceFile uses the static path helpers to
 * copy the source file, the theme file and the needed master files into a directory under one
 * shared file-name prefix. Both constructors call Clear, so a new object always starts from those
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Settings for one field. The values written to XML are FieldID, OrderNum, ColumnDisplay,
    /// CndAppMethod, MasterFilePath, MasterFile_FieldNum and MasterFile_RecordNum; FieldNum and
    /// FieldName are not among the attributes WriteXMLFile emits, so after a write and read they
    /// come back at their Clear values.
    /// </summary>
    public class CWebBtnFldInfo
    {
        /// <summary>
        /// WriteXMLFile stores this enum by member name (for example "COLDISP_YES"), not by number,
        /// so renaming a member stops existing files from reading back that value.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EColumnDisplay
        {
            [EnumDisplayName("表示する")]
            COLDISP_YES = 1,

            [EnumDisplayName("表示しない")]
            COLDISP_NO = 2,
        }

        /// <summary>
        /// Like EColumnDisplay, this is written to XML by member name. CopyReferenceFile copies a
        /// master file only for the two SELECT members.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ECndAppMethod
        {
            [EnumDisplayName("不明")]
            CNDAPPMTH_NONE = 0,

            [EnumDisplayName("範囲-入力")]
            CNDAPPMTH_RANGE_INPUT = 1,

            [EnumDisplayName("範囲-選択")]
            CNDAPPMTH_RANGE_SELECT = 2,

            [EnumDisplayName("直接-入力")]
            CNDAPPMTH_ITEM_INPUT = 3,

            [EnumDisplayName("直接-選択")]
            CNDAPPMTH_ITEM_SELECT = 4,
        }

        /// <summary>
        /// Key under which CWebBtnInfo stores this object. ReadXMLFile uses it with Dictionary.Add,
        /// so two fields with the same ID in one file make the read fail.
        /// </summary>
        private UInt32 m_unFldID;
        private UInt32 m_unFldNum;
        private string m_strFldName;
        private UInt32 m_unOrderNum;
        private EColumnDisplay m_enDisplay;
        private ECndAppMethod m_enCndAppMethod;
        private string m_strMasterFilePath;
        private UInt32 m_unMasterFile_FldNum;
        /// <summary>
        /// Defaults to 1 rather than 0, both in Clear and as the fallback in ReadXMLFile.
        /// </summary>
        private UInt32 m_unMasterFile_RecNum;

        public UInt32 FieldID
        {
            set { m_unFldID = value; }
            get { return m_unFldID; }
        }

        public UInt32 FieldNum
        {
            set { m_unFldNum = value; }
            get { return m_unFldNum; }
        }

        public UInt32 OrderNum
        {
            set { m_unOrderNum = value; }
            get { return m_unOrderNum; }
        }

        public string FieldName
        {
            set { m_strFldName = value; }
            get { return m_strFldName; }
        }

        public EColumnDisplay ColumnDisplay
        {
            set { m_enDisplay = value; }
            get { return m_enDisplay; }
        }

        public ECndAppMethod CndAppMethod
        {
            set { m_enCndAppMethod = value; }
            get { return m_enCndAppMethod; }
        }

        public string MasterFilePath
        {
            set { m_strMasterFilePath = value; }
            get { return m_strMasterFilePath; }
        }

        public UInt32 MasterFile_FieldNum
        {
            set { m_unMasterFile_FldNum = value; }
            get { return m_unMasterFile_FldNum; }
        }

        public UInt32 MasterFile_RecordNum
        {
            set { m_unMasterFile_RecNum = value; }
            get { return m_unMasterFile_RecNum; }
        }

        /// <summary>
        /// Every field gets its default here. Without this call the enums would hold 0, and 0 is
        /// not a member of EColumnDisplay.
        /// </summary>
        public CWebBtnFldInfo()
        {
            Clear();
        }

        /// <summary>
        /// These defaults are also the fallback values ReadXMLFile passes for missing attributes.
        /// Keep the two in step when changing either.
        /// </summary>
        public void Clear()
        {
            m_unFldID = 0;
            m_unFldNum = 0;
            m_strFldName = string.Empty;
            m_unOrderNum = 0;
            m_enDisplay = EColumnDisplay.COLDISP_YES;
            m_enCndAppMethod = ECndAppMethod.CNDAPPMTH_ITEM_INPUT;
            m_strMasterFilePath = string.Empty;
            m_unMasterFile_FldNum = 0;
            m_unMasterFile_RecNum = 1;
        }

        /// <summary>
        /// Copies all nine fields from the argument, including FieldNum and FieldName, which the
        /// XML round trip drops. A null argument throws NullReferenceException.
        /// </summary>
        public void Copy(CWebBtnFldInfo webBtnFldInfo)
        {
            m_unFldID = webBtnFldInfo.m_unFldID;
            m_unFldNum = webBtnFldInfo.m_unFldNum;
            m_strFldName = webBtnFldInfo.m_strFldName;
            m_unOrderNum = webBtnFldInfo.m_unOrderNum;
            m_enDisplay = webBtnFldInfo.m_enDisplay;
            m_enCndAppMethod = webBtnFldInfo.m_enCndAppMethod;
            m_strMasterFilePath = webBtnFldInfo.m_strMasterFilePath;
            m_unMasterFile_FldNum = webBtnFldInfo.m_unMasterFile_FldNum;
            m_unMasterFile_RecNum = webBtnFldInfo.m_unMasterFile_RecNum;
        }
    }

    /// <summary>
    /// Top-level output settings plus the per-field dictionary. It is filled by callers or by
    /// ReadXMLFile, then persisted with WriteXMLFile and materialised with CopyReferenceFile.
    /// </summary>
    public class CWebBtnInfo
    {
        /// <summary>
        /// Stored in XML by member name. ReadXMLFile's fallback is WEBREPORT, the same as Clear.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUtilizationForm
        {
            [EnumDisplayName("Webレポート")]
            WEBREPORT = 1,

            [EnumDisplayName("Webボタン（高速／メモリ使用量「大」）")]
            WEBBTN_HIGH = 2,

            [EnumDisplayName("Webボタン（低速／メモリ使用量「小」）")]
            WEBBTN_LOW = 3,
        }

        /// <summary>
        /// Written and read by member name, just like the other enums. Its fallback is
        /// CNDINPUTAREA_BOTTOM.
        /// </summary>
        public enum ECndInputArea
        {
            CNDINPUTAREA_TOP = 1,
            CNDINPUTAREA_BOTTOM = 2,
        }

        /// <summary>
        /// These element and attribute names define the file format. The writer and the reader both
        /// use them, so a rename changes what existing files must contain.
        /// </summary>
        public const string XML_ELE_WEBBTN = "WebBtn";
        public const string XML_ATR_PATH_SOURCE = "pathSource";
        public const string XML_ATR_PATH_THEME = "pathTheme";
        public const string XML_ATR_UTILIZATION_FORM = "utilizationForm";

        public const string XML_ELE_WEBBTN_FLDINFO = "WebBtnFieldInfo";
        public const string XML_ATR_TEMPLATE_ID ="templateID";
        public const string XML_ATR_BTNCLASSGRP_ID = "btnClassGrpID";
        public const string XML_ATR_CNDINPUTAREA = "cndInputArea";
        public const string XML_ATR_CNDINPUTAREA_DEFAULTDISP = "cndInputArea_DefaultDisp";
        public const string XML_ATR_AUTOFILTER_DEFAULTDISP = "autoFilter_DefaultDisp";

        public const string XML_ELE_WEBBTN_FLD = "WebBtnField";
        public const string XML_ATR_FIELD_ID = "fieldID";
        public const string XML_ATR_ORDER_NUM = "orderNum";
        public const string XML_ATR_COLUMN_DISPLAY = "columnDisplay";
        public const string XML_ATR_CNDAPPMETHOD = "cndAppMethod";
        public const string XML_ATR_MASTERFILE_PATH = "masterFilePath";
        public const string XML_ATR_MASTERFILE_FIELD_NUM = "masterFileFieldNum";
        public const string XML_ATR_MASTERFILE_RECORD_NUM = "masterFileRecordNum";
        
        /// <summary>
        /// Suffixes appended to a caller-supplied prefix to build sibling file names in one
        /// directory. The master suffix is a format string whose {0} is filled with a FieldID.
        /// </summary>
        public const string STR_FILENAME_TAIL_DATAFILE = "_data.csv";
        public const string STR_FILENAME_TAIL_THEMEFILE = "_template.dtmx";
        public const string STR_FORMAT_FILENAME_TAIL_MASTERFILE = "_master_{0}.csv";
        public const string STR_FILENAME_TAIL_CNDTMP = "_cndtmp.dftx";
        public const string STR_FILENAME_TAIL_CNDDATA = "_cnddata.dfdx";
        public const string STR_FILENAME_TAIL_AUTOFILTER = "_autofilter.afil";

        private string m_strPathSource;
        private string m_strPathTheme;
        private EUtilizationForm m_enUtilizationForm;
        private UInt32 m_unTemplateID;
        private UInt32 m_unBtnClsGrpID;
        /// <summary>
        /// Keyed by FieldID. The WebBtnFldInfo property hands out this same instance, so callers
        /// edit it in place.
        /// </summary>
        private Dictionary<UInt32, CWebBtnFldInfo> m_dicWebBtnFldInfo;
        private ECndInputArea m_enCndInputArea;
        private bool m_fCndInputArea_DefaultDisp;
        private bool m_fAutoFilter_DefaultDisp;

        public string PathSource
        {
            set { m_strPathSource = value; }
            get { return m_strPathSource; }
        }

        public string PathTheme
        {
            set { m_strPathTheme = value; }
            get { return m_strPathTheme; }
        }

        public EUtilizationForm UtilizationForm
        {
            set { m_enUtilizationForm = value; }
            get { return m_enUtilizationForm; }
        }

        public UInt32 TemplateID
        {
            set { m_unTemplateID = value; }
            get { return m_unTemplateID; }
        }

        public UInt32 BtnClassGrpID
        {
            set { m_unBtnClsGrpID = value; }
            get { return m_unBtnClsGrpID; }
        }

        public Dictionary<UInt32, CWebBtnFldInfo> WebBtnFldInfo
        {
            set { m_dicWebBtnFldInfo = value; }
            get { return m_dicWebBtnFldInfo; }
        }

        public ECndInputArea CndInputArea
        {
            set { m_enCndInputArea = value; }
            get { return m_enCndInputArea; }
        }

        public bool CndInputArea_DefaultDisp
        {
            set { m_fCndInputArea_DefaultDisp = value; }
            get { return m_fCndInputArea_DefaultDisp; }
        }

        public bool AutoFilter_DefaultDisp
        {
            set { m_fAutoFilter_DefaultDisp = value; }
            get { return m_fAutoFilter_DefaultDisp; }
        }

        /// <summary>
        /// The path helpers join the directory with prefix plus suffix. For example, directory
        /// "out" and prefix "rep" give "rep_data.csv" inside "out".
        /// </summary>
        public static string GetReferenceDataFilePath(string strDirPath, string strPartFileName)
        {
            return Path.Combine(strDirPath, strPartFileName + STR_FILENAME_TAIL_DATAFILE);
        }

        public static string GetReferenceThemeFilePath(string strDirPath, string strPartFileName)
        {
            return Path.Combine(strDirPath, strPartFileName + STR_FILENAME_TAIL_THEMEFILE);
        }

        /// <summary>
        /// The placeholder is formatted after Path.Combine. With directory "out", prefix "rep" and
        /// FieldID 5, the name "rep_master_{0}.csv" becomes "rep_master_5.csv" inside "out".
        /// </summary>
        public static string GetReferenceMasterFilePath(string strDirPath, string strPartFileName, UInt32 unFldID)
        {
            return string.Format(Path.Combine(strDirPath, strPartFileName + STR_FORMAT_FILENAME_TAIL_MASTERFILE), unFldID);
        }

        public static string GetReferenceNarrowCndTmpFilePath(string strDirPath, string strPartFileName)
        {
            return Path.Combine(strDirPath, strPartFileName + STR_FILENAME_TAIL_CNDTMP);
        }

        public static string GetReferenceNarrowCndDataFilePath(string strDirPath, string strPartFileName)
        {
            return Path.Combine(strDirPath, strPartFileName + STR_FILENAME_TAIL_CNDDATA);
        }

        public static string GetReferenceAutoFilterFilePath(string strDirPath, string strPartFileName)
        {
            return Path.Combine(strDirPath, strPartFileName + STR_FILENAME_TAIL_AUTOFILTER);
        }

        public CWebBtnInfo()
        {
            Clear();
        }

        public void Clear()
        {
            m_strPathSource = string.Empty;
            m_strPathTheme = string.Empty;
            m_enUtilizationForm = EUtilizationForm.WEBREPORT;
            m_unTemplateID = 0;
            m_unBtnClsGrpID = 0;
            // Allocates a new dictionary instead of clearing the old one. A reference taken
            // earlier through WebBtnFldInfo keeps the old entries and no longer affects this
            // object.
            m_dicWebBtnFldInfo = new Dictionary<UInt32, CWebBtnFldInfo>();
            m_enCndInputArea = ECndInputArea.CNDINPUTAREA_BOTTOM;
            m_fCndInputArea_DefaultDisp = true;
            m_fAutoFilter_DefaultDisp = false;
        }

        /// <summary>
        /// Builds a DNApp root with version "4.0", containing one WebBtn, which holds one
        /// WebBtnFieldInfo with a WebBtnField child per dictionary entry. Save overwrites
        /// strFilePath. Any exception is caught and reported as false, with no further detail.
        /// </summary>
        public bool WriteXMLFile(string strFilePath)
        {
            bool fReturn = false;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlDeclaration declaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.AppendChild(declaration);
                // Adds a line break between the declaration and the root element in the saved
                // text.
                XmlWhitespace whitespace = xmlDocument.CreateWhitespace(Environment.NewLine);
                xmlDocument.AppendChild(whitespace);
                XmlElement eleRoot = xmlDocument.CreateElement("DNApp");
                eleRoot.SetAttribute("version", "4.0");
                xmlDocument.AppendChild(eleRoot);

                XmlElement eleWebBtn = xmlDocument.CreateElement(CWebBtnInfo.XML_ELE_WEBBTN);
                eleWebBtn.SetAttribute(CWebBtnInfo.XML_ATR_PATH_SOURCE, this.PathSource);
                eleWebBtn.SetAttribute(CWebBtnInfo.XML_ATR_PATH_THEME, this.PathTheme);
                // Enum ToString gives the member name, such as "WEBREPORT", and ReadXMLFile
                // converts that name back.
                eleWebBtn.SetAttribute(CWebBtnInfo.XML_ATR_UTILIZATION_FORM, this.UtilizationForm.ToString());
                eleRoot.AppendChild(eleWebBtn);

                XmlElement eleWebBtnFldInfo = xmlDocument.CreateElement(CWebBtnInfo.XML_ELE_WEBBTN_FLDINFO);
                eleWebBtnFldInfo.SetAttribute(CWebBtnInfo.XML_ATR_TEMPLATE_ID, this.TemplateID.ToString());
                eleWebBtnFldInfo.SetAttribute(CWebBtnInfo.XML_ATR_BTNCLASSGRP_ID, this.BtnClassGrpID.ToString());
                eleWebBtnFldInfo.SetAttribute(CWebBtnInfo.XML_ATR_CNDINPUTAREA, this.CndInputArea.ToString());
                // bool.ToString writes "True" or "False".
                eleWebBtnFldInfo.SetAttribute(CWebBtnInfo.XML_ATR_CNDINPUTAREA_DEFAULTDISP, this.CndInputArea_DefaultDisp.ToString());
                eleWebBtnFldInfo.SetAttribute(CWebBtnInfo.XML_ATR_AUTOFILTER_DEFAULTDISP, this.AutoFilter_DefaultDisp.ToString());
                eleWebBtn.AppendChild(eleWebBtnFldInfo);

                // Fields are written in the dictionary's enumeration order. OrderNum is saved as a
                // plain attribute and is not used to sort them here.
                foreach (CWebBtnFldInfo webBtnFldInfo in m_dicWebBtnFldInfo.Values)
                {
                    XmlElement eleWebBtnFld = xmlDocument.CreateElement(CWebBtnInfo.XML_ELE_WEBBTN_FLD);
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_FIELD_ID, webBtnFldInfo.FieldID.ToString());
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_ORDER_NUM, webBtnFldInfo.OrderNum.ToString());
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_COLUMN_DISPLAY, webBtnFldInfo.ColumnDisplay.ToString());
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_CNDAPPMETHOD, webBtnFldInfo.CndAppMethod.ToString());
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_PATH, webBtnFldInfo.MasterFilePath);
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_FIELD_NUM, webBtnFldInfo.MasterFile_FieldNum.ToString());
                    eleWebBtnFld.SetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_RECORD_NUM, webBtnFldInfo.MasterFile_RecordNum.ToString());
                    eleWebBtnFldInfo.AppendChild(eleWebBtnFld);
                }

                xmlDocument.Save(strFilePath);
                fReturn = true;
            }
            catch
            {
                fReturn = false;
            }

            return fReturn;
        }

        /// <summary>
        /// Returns true only if a DNApp root with a WebBtn child is found. When either is missing
        /// it returns false and leaves all current values untouched. Missing attributes yield an
        /// empty string from GetAttribute, which goes to the CCommon converters together with the
        /// matching Clear default.
        /// </summary>
        public bool ReadXMLFile(string strFilePath)
        {
            bool fReturn = false;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, Load does not fetch external resources the document refers to,
                // such as an external DTD.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(strFilePath);
                // Only the root element's name is matched. The version attribute written by
                // WriteXMLFile is not checked.
                XmlNode eleRoot = xmlDocument.SelectSingleNode("DNApp");
                if (eleRoot != null)
                {
                    XmlNode eleWebBtn = eleRoot.SelectSingleNode(CWebBtnInfo.XML_ELE_WEBBTN);
                    if (eleWebBtn != null)
                    {
                        this.PathSource = ((XmlElement)eleWebBtn).GetAttribute(CWebBtnInfo.XML_ATR_PATH_SOURCE);
                        this.PathTheme = ((XmlElement)eleWebBtn).GetAttribute(CWebBtnInfo.XML_ATR_PATH_THEME);
                        this.UtilizationForm = (EUtilizationForm)CCommon.ConvertString2Enum(((XmlElement)eleWebBtn).GetAttribute(CWebBtnInfo.XML_ATR_UTILIZATION_FORM), EUtilizationForm.WEBREPORT);

                        // Cleared only after WebBtn is found. From here on, a failure (for example
                        // a duplicate FieldID) returns false with the paths, enum and part of the
                        // dictionary already replaced.
                        m_dicWebBtnFldInfo.Clear();

                        if (eleWebBtn.ChildNodes != null)
                        {
                            foreach (XmlNode eleWebBtnFldInfo in eleWebBtn.ChildNodes)
                            {
                                // Filtering by Name skips whitespace and comment nodes, whose
                                // names start with '#', so the XmlElement cast below only sees
                                // elements. If several WebBtnFieldInfo elements exist, the last
                                // one's settings win, but fields from all of them are collected.
                                if (CWebBtnInfo.XML_ELE_WEBBTN_FLDINFO == eleWebBtnFldInfo.Name)
                                {
                                    XmlElement eleWebBtnFldInfo2 = (XmlElement)eleWebBtnFldInfo;
                                    this.TemplateID = CCommon.ConvertString2uint(eleWebBtnFldInfo2.GetAttribute(CWebBtnInfo.XML_ATR_TEMPLATE_ID), 0);
                                    this.BtnClassGrpID = CCommon.ConvertString2uint(eleWebBtnFldInfo2.GetAttribute(CWebBtnInfo.XML_ATR_BTNCLASSGRP_ID), 0);
                                    this.CndInputArea = (ECndInputArea)CCommon.ConvertString2Enum(eleWebBtnFldInfo2.GetAttribute(CWebBtnInfo.XML_ATR_CNDINPUTAREA), ECndInputArea.CNDINPUTAREA_BOTTOM);
                                    this.CndInputArea_DefaultDisp = CCommon.ConvertString2Bool(eleWebBtnFldInfo2.GetAttribute(CWebBtnInfo.XML_ATR_CNDINPUTAREA_DEFAULTDISP), true);
                                    this.AutoFilter_DefaultDisp = CCommon.ConvertString2Bool(eleWebBtnFldInfo2.GetAttribute(CWebBtnInfo.XML_ATR_AUTOFILTER_DEFAULTDISP), false);


                                    foreach (XmlNode eleWebBtnFld in eleWebBtnFldInfo.ChildNodes)
                                    {
                                        if (CWebBtnInfo.XML_ELE_WEBBTN_FLD == eleWebBtnFld.Name)
                                        {
                                            XmlElement eleWebBtnFld2 = (XmlElement)eleWebBtnFld;
                                            CWebBtnFldInfo webBtnFldInfo = new CWebBtnFldInfo();
                                            webBtnFldInfo.FieldID = CCommon.ConvertString2uint(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_FIELD_ID), 0);
                                            webBtnFldInfo.OrderNum = CCommon.ConvertString2uint(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_ORDER_NUM), 0);
                                            webBtnFldInfo.ColumnDisplay = (CWebBtnFldInfo.EColumnDisplay)CCommon.ConvertString2Enum(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_COLUMN_DISPLAY), CWebBtnFldInfo.EColumnDisplay.COLDISP_YES);
                                            webBtnFldInfo.CndAppMethod = (CWebBtnFldInfo.ECndAppMethod)CCommon.ConvertString2Enum(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_CNDAPPMETHOD), CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_INPUT);
                                            webBtnFldInfo.MasterFilePath = eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_PATH);
                                            webBtnFldInfo.MasterFile_FieldNum = CCommon.ConvertString2uint(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_FIELD_NUM), 0);
                                            webBtnFldInfo.MasterFile_RecordNum = CCommon.ConvertString2uint(eleWebBtnFld2.GetAttribute(CWebBtnInfo.XML_ATR_MASTERFILE_RECORD_NUM), 1);
                                            // Add throws ArgumentException on a repeated FieldID.
                                            // The catch below turns that into a false return.
                                            m_dicWebBtnFldInfo.Add(webBtnFldInfo.FieldID, webBtnFldInfo);
                                        }
                                    }
                                }
                            }
                        }

                        // Reached even when no WebBtnFieldInfo element exists. The dictionary is
                        // then empty and the settings on that element keep their previous values.
                        fReturn = true;
                    }
                }
            }
            catch
            {
                fReturn = false;
            }

            return fReturn;
        }

        /// <summary>
        /// Copies the source to "&lt;prefix&gt;_data.csv" and the theme to
        /// "&lt;prefix&gt;_template.dtmx", overwriting existing files. It then copies a master file
        /// for each displayed field that uses a SELECT method. Nothing is caught here, so a failed
        /// File.Copy throws to the caller after earlier copies have finished; true is returned only
        /// when every copy succeeds.
        /// </summary>
        public bool CopyReferenceFile(string strDirPath, string strPartFileName)
        {
            string strDataFilePath = GetReferenceDataFilePath(strDirPath, strPartFileName);
            string strThemeFilePath = GetReferenceThemeFilePath(strDirPath, strPartFileName);

            System.IO.File.Copy(this.PathSource, strDataFilePath, true);
            System.IO.File.Copy(this.PathTheme, strThemeFilePath, true);

            foreach (CWebBtnFldInfo webBtnFldInfo in m_dicWebBtnFldInfo.Values)
            {
                // Hidden fields and fields using INPUT or NONE methods get no master file, so
                // their MasterFilePath is never read here.
                if (webBtnFldInfo.ColumnDisplay == CWebBtnFldInfo.EColumnDisplay.COLDISP_YES)
                {
                    if (webBtnFldInfo.CndAppMethod == CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_SELECT || webBtnFldInfo.CndAppMethod == CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_RANGE_SELECT)
                    {
                        string strMasterFilePath = GetReferenceMasterFilePath(strDirPath, strPartFileName, webBtnFldInfo.FieldID);
                        System.IO.File.Copy(webBtnFldInfo.MasterFilePath, strMasterFilePath, true);
                    }
                }
            }

            return true;
        }

    }
}
