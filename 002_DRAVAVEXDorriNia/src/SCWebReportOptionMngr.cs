/*
 * Saves and loads web report options as attributes of a single Setting element at
 * DNApp/DneSvrMngr/WebReport/Setting in an XML file. Load parses the file and copies each
 * attribute into a new CWebReportOptionInfo, passing fixed fallback values to the CCommon
 * converters. Save builds a fresh document with the same element path, a version attribute on each
 * wrapper and one attribute per option, then writes it over the file. Enum options are stored by
 * member name, and both methods use the same attribute-name constants, so renaming a constant
 * changes the file format for both.
 */
using System;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public static class SCWebReportOptionMngr
    {
        #region 定数定義

        /// <summary>
        /// Used only by Save, for the XML declaration and the version attribute on each wrapper
        /// element; Load checks no version.
        /// </summary>
        private const string XML_VALUE_VERSION_XML = "1.0";
        private const string XML_VALUE_UTF8_ENCODING = "UTF-8";
        /// <summary>
        /// These element names form the path Load selects; Save nests them in the same order, so
        /// the two must stay in step.
        /// </summary>
        private const string XML_ELE_DNApp = "DNApp";
        private const string XML_ATR_VERSION_DNApp = "version";
        private const string XML_VALUE_VERSION_DNApp = "1.0";
        private const string XML_ELE_DneSvrMngr = "DneSvrMngr";
        private const string XML_ATR_VERSION_DneSvrMngr = "version";
        private const string XML_VALUE_VERSION_DneSvrMngr = "1.0";
        private const string XML_ELE_WebReport = "WebReport";
        private const string XML_ATR_VERSION_WebReport = "version";
        private const string XML_VALUE_VERSION_WebReport = "1.0";
        private const string XML_ELE_Setting = "Setting";
        /// <summary>
        /// Attribute names on Setting; each option property lives under one of them, e.g.
        /// LogonTimeout under webReportLoginTimeout.
        /// </summary>
        private const string XML_ATR_SVRMNGR_IP_ADDRESS = "IPAddress_SvrMngr";
        private const string XML_ATR_PORT_SVC = "Port_Svc";
        private const string XML_ATR_SKIP_WEBREPORT_LOGIN = "skipWebReportLogin";
        private const string XML_ATR_WEBREPORT_LOGIN_TIMEOUT = "webReportLoginTimeout";
        private const string XML_ATR_CHANGE_WEBREPORT_PASSWORD = "changeWebReportPassword";
        private const string XML_ATR_PUT_WEBACCESS_LOG = "putWebAccessLog";
        private const string XML_ATR_CONTENTS_AREA_SIZE_KIND = "contentsAreaSizeKind";
        private const string XML_ATR_CONTENTS_AREA_SIZE_X = "contentsAreaSizeX";
        private const string XML_ATR_CONTENTS_AREA_SIZE_Y = "contentsAreaSizeY";
        private const string XML_ATR_IS_2003_EXCEL_FORMAT = "is2003ExcelFormat";
        private const string XML_ATR_CHART_AREA_SIZE_X = "chartAreaSizeX";
        private const string XML_ATR_CHART_AREA_SIZE_Y = "chartAreaSizeY";

        #endregion
        #region 静的メソッド　XML格納情報

        /// <summary>
        /// Has no try block, so a missing file or malformed XML throws to the caller. If the
        /// Setting node is absent it still returns true, leaving the object at its default property
        /// values: null address, port 0, first enum members, empty sizes and false.
        /// </summary>
        public static bool Load(string strPathSystem, out CWebReportOptionInfo cWebReportOptionInfo)
        {
            cWebReportOptionInfo = new CWebReportOptionInfo();

            XmlDocument xmldoc = new XmlDocument();
            // A null resolver keeps XmlDocument from fetching external DTDs or entities that the
            // file refers to.
            xmldoc.XmlResolver = null;
            xmldoc.Load(strPathSystem);

            XmlNode a_NodeSetting = xmldoc.SelectSingleNode("DNApp/DneSvrMngr/WebReport/Setting");

            // Without this node nothing is copied; the Name check repeats the last step of the
            // path.
            if (a_NodeSetting != null && a_NodeSetting.Name == XML_ELE_Setting)
            {
                cWebReportOptionInfo.IPAddress_SvrMngr = ((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_SVRMNGR_IP_ADDRESS);
                // GetAttribute returns an empty string for a missing attribute, so each line
                // passes a fallback to its converter, here port 4700.
                cWebReportOptionInfo.Port_Svc = CCommon.ConvertString2uint(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_PORT_SVC), 4700);
                // Read by member name, the form Save writes with ToString(), e.g. "YES"; NO is
                // passed as the fallback.
                cWebReportOptionInfo.SkipWebReportLogin = (CWebReportOptionInfo.ESkipWebReportLogin)CCommon.ConvertString2Enum(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_SKIP_WEBREPORT_LOGIN), CWebReportOptionInfo.ESkipWebReportLogin.NO);
                cWebReportOptionInfo.ChangeWebReportPassword = (CWebReportOptionInfo.EChangeWebReportPassword)CCommon.ConvertString2Enum(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_CHANGE_WEBREPORT_PASSWORD), CWebReportOptionInfo.EChangeWebReportPassword.NO);
                // Both size pairs pass 820 and 768 as fallbacks, each axis on its own, so a file
                // holding only the X attribute keeps its width and gets the fallback height.
                cWebReportOptionInfo.ContentsAreaSize = new System.Drawing.Size(CCommon.ConvertString2int(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_CONTENTS_AREA_SIZE_X), 820), CCommon.ConvertString2int(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_CONTENTS_AREA_SIZE_Y), 768));
                cWebReportOptionInfo.ChartAreaSize = new System.Drawing.Size(CCommon.ConvertString2int(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_CHART_AREA_SIZE_X), 820), CCommon.ConvertString2int(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_CHART_AREA_SIZE_Y), 768));
                cWebReportOptionInfo.Is2003ExcelFormat = CCommon.ConvertString2Bool(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_IS_2003_EXCEL_FORMAT), false);

                // Fallback of 10 for the login timeout.
                cWebReportOptionInfo.LogonTimeout = CCommon.ConvertString2int(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_WEBREPORT_LOGIN_TIMEOUT), 10);
                cWebReportOptionInfo.PutWebAccessLog = (CWebReportOptionInfo.EPutWebAccessLog)CCommon.ConvertString2Enum(((XmlElement)a_NodeSetting).GetAttribute(XML_ATR_PUT_WEBACCESS_LOG), CWebReportOptionInfo.EPutWebAccessLog.NO);
            }

            return true;
        }

        /// <summary>
        /// Builds the whole document from scratch and writes over the file, so other elements in an
        /// existing file are lost. Unlike Load, it catches every exception and returns false.
        /// </summary>
        public static bool Save(string strPathSystem, CWebReportOptionInfo cValue)
        {
            XmlDocument xmldoc = new XmlDocument();

            try
            {
                //現在はWebReport以下だけしか定義していませんが、今後Placeholder以下に増やすため
                //先頭Element以下のテンプレートは定義しています。
                #region テンプレート
                XmlDeclaration newXmlDecralation = xmldoc.CreateXmlDeclaration(XML_VALUE_VERSION_XML, XML_VALUE_UTF8_ENCODING, null);
                xmldoc.AppendChild(newXmlDecralation);
                // Newline node placed between the declaration and the root element in the saved
                // file.
                XmlWhitespace whitespaceLinefeed = xmldoc.CreateWhitespace(Environment.NewLine);
                xmldoc.AppendChild(whitespaceLinefeed);
                XmlElement eleTemplateDNA = xmldoc.CreateElement(XML_ELE_DNApp);
                eleTemplateDNA.SetAttribute(XML_ATR_VERSION_DNApp, XML_VALUE_VERSION_DNApp);
                xmldoc.AppendChild(eleTemplateDNA);
                XmlElement eleTemplateDneSvrMngr = xmldoc.CreateElement(XML_ELE_DneSvrMngr);
                eleTemplateDneSvrMngr.SetAttribute(XML_ATR_VERSION_DneSvrMngr, XML_VALUE_VERSION_DneSvrMngr);
                eleTemplateDNA.AppendChild(eleTemplateDneSvrMngr);
                XmlElement eleTemplateWebReport = xmldoc.CreateElement(XML_ELE_WebReport);
                eleTemplateWebReport.SetAttribute(XML_ATR_VERSION_WebReport, XML_VALUE_VERSION_WebReport);
                eleTemplateDneSvrMngr.AppendChild(eleTemplateWebReport);
                XmlElement eleSetting = xmldoc.CreateElement(XML_ELE_Setting);
                // Attribute order does not matter to Load, which reads each one by name.
                eleSetting.SetAttribute(XML_ATR_SVRMNGR_IP_ADDRESS, cValue.IPAddress_SvrMngr);
                eleSetting.SetAttribute(XML_ATR_PORT_SVC, cValue.Port_Svc.ToString());
                eleSetting.SetAttribute(XML_ATR_SKIP_WEBREPORT_LOGIN, cValue.SkipWebReportLogin.ToString());
                eleSetting.SetAttribute(XML_ATR_CHANGE_WEBREPORT_PASSWORD, cValue.ChangeWebReportPassword.ToString());
                eleSetting.SetAttribute(XML_ATR_CONTENTS_AREA_SIZE_X, cValue.ContentsAreaSize.Width.ToString());
                eleSetting.SetAttribute(XML_ATR_CONTENTS_AREA_SIZE_Y, cValue.ContentsAreaSize.Height.ToString());
                eleSetting.SetAttribute(XML_ATR_CHART_AREA_SIZE_X, cValue.ChartAreaSize.Width.ToString());
                eleSetting.SetAttribute(XML_ATR_CHART_AREA_SIZE_Y, cValue.ChartAreaSize.Height.ToString());
                // bool.ToString() writes "True" or "False".
                eleSetting.SetAttribute(XML_ATR_IS_2003_EXCEL_FORMAT, cValue.Is2003ExcelFormat.ToString());
                eleSetting.SetAttribute(XML_ATR_WEBREPORT_LOGIN_TIMEOUT, cValue.LogonTimeout.ToString());
                eleSetting.SetAttribute(XML_ATR_PUT_WEBACCESS_LOG, cValue.PutWebAccessLog.ToString());
                eleTemplateWebReport.AppendChild(eleSetting);
                #endregion

                // XmlDocument.Save replaces any existing file at this path.
                xmldoc.Save(strPathSystem);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
    }//public static class SCWebReportOptionMngr

    /// <summary>
    /// Plain settings holder with no validation; Save writes whatever values it holds.
    /// </summary>
    public class CWebReportOptionInfo
    {
        #region 定義領域
        public string IPAddress_SvrMngr { get; set; }
        public UInt32 Port_Svc { get; set; }
        public EAuthenticationKind AuthenticationKind { get; set; }
        public ESkipWebReportLogin SkipWebReportLogin { get; set; }
        public EChangeWebReportPassword ChangeWebReportPassword { get; set; }
        public System.Drawing.Size ContentsAreaSize { get; set; }
        public System.Drawing.Size ChartAreaSize { get; set; }
        /// <summary>
        /// Stored in the file under the webReportLoginTimeout attribute.
        /// </summary>
        public Int32 LogonTimeout { get; set; }

        public EPutWebAccessLog PutWebAccessLog { get; set; }

        public bool Is2003ExcelFormat { get; set; }
        #endregion

        #region Enum定義
        /// <summary>
        /// (enum定義) EAuthenticationKind 
        /// </summary>
        public enum EAuthenticationKind
        {
            DataNature,
            ActiveDirectory,
        }//public enum EAuthenticationKind

        /// <summary>
        /// (enum定義) ESkipWebReportLogin 
        /// </summary>
        public enum ESkipWebReportLogin
        {
            /// <summary>
            /// ログインを省略しない
            /// </summary>
            NO,
            /// <summary>
            /// ログインを省略する
            /// </summary>
            YES,
        }//public enum ESkipWebReportLogin

        /// <summary>
        /// (enum定義) EChangeWebReportPassword 
        /// </summary>
        public enum EChangeWebReportPassword
        {
            /// <summary>
            /// パスワード変更　許可しない
            /// </summary>
            NO,
            /// <summary>
            /// パスワード変更　許可する
            /// </summary>
            YES,
        }//public enum EChangeWebReportPassword

        /// <summary>
        /// Like the other two NO/YES enums, stored by member name, so renaming a member stops Load
        /// from matching values already saved.
        /// </summary>
        public enum EPutWebAccessLog
        {
            /// <summary>
            /// Webアクセスログ　出力しない
            /// </summary>
            NO,
            /// <summary>
            /// Webアクセスログ　出力する
            /// </summary>
            YES,
        }
        #endregion
    }//public class CWebReportOptionInfo
}
