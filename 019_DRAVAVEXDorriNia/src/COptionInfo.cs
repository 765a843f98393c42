/*
 * Holds the server's option settings and moves them to and from the system XML file. The
 * constructor sets defaults, and Load overwrites them from the attributes of
 * DNApp/DneSvrMngr/Option and its child elements. Save writes the same attribute names into a new
 * Option element under a given parent, so both must change together when a setting is added. Enums
 * are written as member names, sizes as X/Y attribute pairs, day-off flags as a string of 0 and 1,
 * and the address lists and backup settings as child elements. Both methods report failure by
 * returning false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サーバーのオプション情報（システムファイル DNApp/DneSvrMngr/Option）
    /// 認証、Webレポート、Excel出力、グラフサイズ、締め日遅延、タスクアカウント、SMTP、メール通知、ファイルバックアップ。
    /// </summary>
    public class COptionInfo
    {
        /// <summary>
        /// Used both as the last step of Load's path and as the name of the element Save creates.
        /// </summary>
        public const string XML_ELE_ITEM_OPTION = "Option";

        /// <summary>
        /// Save writes each option enum by member name, so renaming a member changes what is
        /// stored; the EnumDisplayName texts are only what the converter shows in the UI.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAuthenticationKind
        {
            [EnumDisplayName("DataNature認証")]
            DATANATURE,
            [EnumDisplayName("Active Directory認証")]
            AD,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESaveLogonAccount
        {
            [EnumDisplayName("保存しない")]
            NO,
            [EnumDisplayName("保存する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESkipWebReportLogin
        {
            [EnumDisplayName("省略しない")]
            NO,
            [EnumDisplayName("省略する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EChangeWebReportPassword
        {
            [EnumDisplayName("許可しない")]
            NO,
            [EnumDisplayName("許可する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPutWebAccessLog
        {
            [EnumDisplayName("出力しない")]
            NO,
            [EnumDisplayName("出力する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExcelFileKind
        {
            [EnumDisplayName("Excel 97-2003 ブック (*.xls)")]
            XLS,
            [EnumDisplayName("Excel ブック (*.xlsx)")]
            XLSX,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDisplaySizeKind
        {
            [EnumDisplayName("固定")]
            FIXED,
            [EnumDisplayName("カスタム")]
            CUSTOM,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EContentsAreaSizeKind
        {
            [EnumDisplayName("固定")]
            FIXED,
            [EnumDisplayName("カスタム")]
            CUSTOM,
        }

        /// <summary>
        /// UNDEFINED is member 0, which the constructor leaves in place, so the delay starts as not
        /// applied.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EContentsDateDelayKind
        {
            [EnumDisplayName("適用しない")]
            UNDEFINED,
            [EnumDisplayName("すべてに適用する")]
            ACTIVATEALL,
            [EnumDisplayName("中間集計に適用する")]
            MEDIUM,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUseTaskAccount
        {
            [EnumDisplayName("設定しない")]
            NO,
            [EnumDisplayName("設定する")]
            YES,
        }

        /// <summary>
        /// SSLKind and UseSSL are stored as separate attributes, and this class does not link them.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESSLKind
        {
            [EnumDisplayName("認証なし")]
            NONE,
            [EnumDisplayName("SSL 3.0 / TLS 1.0")]
            SSL3_TLS1,
            [EnumDisplayName("SSL 3.0")]
            SSL3,
            [EnumDisplayName("TLS 1.0")]
            TLS1,
            [EnumDisplayName("TLS 1.1")]
            TLS11,
            [EnumDisplayName("TLS 1.2")]
            TLS12,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUseSSL
        {
            [EnumDisplayName("使用しない")]
            NO,
            [EnumDisplayName("使用する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUseMailAlert
        {
            [EnumDisplayName("使用しない")]
            NO,
            [EnumDisplayName("使用する")]
            YES,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESaveUIPos
        {
            [EnumDisplayName("保存しない")]
            NO,
            [EnumDisplayName("保存する")]
            YES,
        }

        /// <summary>
        /// Sunday-first labels. The array's length, 7, sizes DateDelayDayOff and thus the saved 0/1
        /// string, and each flag's index matches these labels.
        /// </summary>
        private static readonly string[] DAY_OF_WEEK = { "日", "月", "火", "水", "木", "金", "土" };

        public EAuthenticationKind AuthenticationKind { get; set; }
        public string DomainController { get; set; }
        public string DomainName { get; set; }
        public string Account_ActiveDirectory { get; set; }
        public string Account_Logon { get; set; }
        public ESaveLogonAccount SaveLogonAccount { get; set; }
        public ESkipWebReportLogin SkipWebReportLogin { get; set; }
        public int WebReportLoginTimeout { get; set; }
        public EChangeWebReportPassword ChangeWebReportPassword { get; set; }
        public EPutWebAccessLog PutWebAccessLog { get; set; }
        public string WebReportRootName { get; set; }
        public EExcelFileKind ExcelFileKind { get; set; }
        public EDisplaySizeKind DisplaySizeKind { get; set; }
        public bool IsProportion { get; set; }
        public Size DisplaySize { get; set; }
        /// <summary>
        /// Returns a new 820×768 size each time; the constructor copies it into DisplaySize as the
        /// default.
        /// </summary>
        public Size DisplaySizeFixed { get { return new Size(820, 768); } }
        public EContentsAreaSizeKind ContentsAreaSizeKind { get; set; }
        public bool IsProportion_ContentsAreaSize { get; set; }
        public Size ContentsAreaSize { get; set; }
        public Size ContentsAreaSizeFixed { get { return new Size(820, 768); } }
        /// <summary>
        /// The chart area reuses the contents area enum.
        /// </summary>
        public EContentsAreaSizeKind ChartAreaSizeKind { get; set; }
        public bool IsProportion_ChartAreaSize { get; set; }
        public Size ChartAreaSize { get; set; }
        public Size ChartAreaSizeFixed { get { return new Size(820, 768); } }
        public EContentsDateDelayKind DateDelayKind { get; set; }
        public int DateDelayDays { get; set; }
        /// <summary>締め日遅延で除く曜日（日曜始まり7要素）</summary>
        public bool[] DateDelayDayOff { get; set; }
        public EUseTaskAccount UseTaskAccount { get; set; }
        public string Account_TaskSchedule { get; set; }
        public string Password_TaskScheduler { get; set; }
        public int NextJobIntervalDefault { get; set; }
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        public ESSLKind SSLKind { get; set; }
        public EUseSSL UseSSL { get; set; }
        public string Account_Smtp { get; set; }
        public string Password_Smtp { get; set; }
        public string From { get; set; }
        public string ReplyTo { get; set; }
        public EUseMailAlert UseMailAlert { get; set; }
        public CSchedulingInfo.EMailAlertKind MailAlertKindDefault { get; set; }
        public EUseMailAlert UseMailDataAlert { get; set; }
        public CSchedulingInfo.EMailDataAlertKind MailDataAlertKindDefault { get; set; }
        public List<CMailAddressInfo> ToInfo { get; set; }
        /// <summary>
        /// Master address entries also carry a numeric ID, which Save writes and Load reads back.
        /// </summary>
        public List<CMailAddressInfo> ToMasterInfo { get; set; }
        public ESaveUIPos SaveUIPos { get; set; }
        public CFileBackupSettingInfo FileBackupSettingInfo { get; set; }

        /// <summary>
        /// Unassigned enums stay at member 0, for example DATANATURE authentication and NO for the
        /// yes/no options. DateDelayDays and NextJobIntervalDefault start at 0, while the timeout
        /// is 10 and the SMTP port is 25.
        /// </summary>
        public COptionInfo()
        {
            DomainController = "";
            DomainName = "";
            Account_ActiveDirectory = "";
            Account_Logon = "";
            WebReportLoginTimeout = 10;
            WebReportRootName = "";
            // Each size starts at its fixed 820×768 value, and the size Kind properties start at
            // FIXED, their member 0.
            DisplaySize = DisplaySizeFixed;
            ContentsAreaSize = ContentsAreaSizeFixed;
            ChartAreaSize = ChartAreaSizeFixed;
            // Seven false flags, so no weekday is excluded until one is set.
            DateDelayDayOff = new bool[DAY_OF_WEEK.Length];
            Account_TaskSchedule = "";
            Password_TaskScheduler = "";
            SmtpServer = "";
            SmtpPort = 25;
            Account_Smtp = "";
            Password_Smtp = "";
            From = "";
            ReplyTo = "";
            ToInfo = new List<CMailAddressInfo>();
            ToMasterInfo = new List<CMailAddressInfo>();
            // Created here in Option mode, so Load can fill it in place through LoadElement.
            FileBackupSettingInfo = new CFileBackupSettingInfo(CFileBackupSettingInfo.EMode.Option);
        }

        /// <summary>
        /// 除く曜日を「土・日」の形で返す
        /// </summary>
        public string DateDelayDayOffString()
        {
            // Example: flags set at 0 and 6 give 日・土, Sunday first, and no flags give an empty
            // string. The loop stops at the shorter of the two arrays, so a replaced array of
            // another length cannot index past the labels.
            List<string> list = new List<string>();
            for (int i = 0; i < DateDelayDayOff.Length && i < DAY_OF_WEEK.Length; ++i)
            {
                if (DateDelayDayOff[i]) list.Add(DAY_OF_WEEK[i]);
            }
            return string.Join("・", list.ToArray());
        }

        /// <summary>
        /// システムファイルからオプションを読み込む（要素がなければ既定値のまま）
        /// </summary>
        public bool Load(XmlDocument xmlDoc)
        {
            try
            {
                // The path is taken from the document node, so the root element must be DNApp.
                XmlElement e = xmlDoc.SelectSingleNode(@"DNApp/DneSvrMngr/" + XML_ELE_ITEM_OPTION) as XmlElement;
                if (e == null)
                {
                    // A missing Option element is not an error: every property keeps its
                    // constructor default.
                    return true;
                }
                // Each enum and int conversion passes the property's current value as the fallback
                // argument, so before the first Load the constructor default is what is offered.
                AuthenticationKind = (EAuthenticationKind)CCommon.ConvertString2Enum(e.GetAttribute("AuthenticationKind"), AuthenticationKind);
                // String options take the attribute text directly. GetAttribute yields an empty
                // string for a missing attribute, so an absent one clears the value rather than
                // keeping it.
                DomainController = e.GetAttribute("DomainController");
                DomainName = e.GetAttribute("DomainName");
                Account_ActiveDirectory = e.GetAttribute("Account_ActiveDirectory");
                Account_Logon = e.GetAttribute("Account_Logon");
                SaveLogonAccount = (ESaveLogonAccount)CCommon.ConvertString2Enum(e.GetAttribute("SaveLogonAccount"), SaveLogonAccount);
                SkipWebReportLogin = (ESkipWebReportLogin)CCommon.ConvertString2Enum(e.GetAttribute("SkipWebReportLogin"), SkipWebReportLogin);
                // WebReportLoginTimeout, NextJobIntervalDefault and SmtpPort use the same int
                // conversion. On a fresh object they therefore offer 10, 0 and 25 as fallbacks.
                WebReportLoginTimeout = CCommon.ConvertString2int(e.GetAttribute("WebReportLoginTimeout"), WebReportLoginTimeout);
                ChangeWebReportPassword = (EChangeWebReportPassword)CCommon.ConvertString2Enum(e.GetAttribute("ChangeWebReportPassword"), ChangeWebReportPassword);
                PutWebAccessLog = (EPutWebAccessLog)CCommon.ConvertString2Enum(e.GetAttribute("PutWebAccessLog"), PutWebAccessLog);
                WebReportRootName = e.GetAttribute("WebReportRootName");
                ExcelFileKind = (EExcelFileKind)CCommon.ConvertString2Enum(e.GetAttribute("ExcelFileKind"), ExcelFileKind);
                DisplaySizeKind = (EDisplaySizeKind)CCommon.ConvertString2Enum(e.GetAttribute("DisplaySizeKind"), DisplaySizeKind);
                // True only for the exact text True, which is what bool.ToString writes in Save; a
                // missing attribute or lower-case true gives false.
                IsProportion = e.GetAttribute("IsProportion") == bool.TrueString;
                // Read from DisplaySizeX and DisplaySizeY; see LoadSize.
                DisplaySize = LoadSize(e, "DisplaySize", DisplaySize);
                ContentsAreaSizeKind = (EContentsAreaSizeKind)CCommon.ConvertString2Enum(e.GetAttribute("ContentsAreaSizeKind"), ContentsAreaSizeKind);
                IsProportion_ContentsAreaSize = e.GetAttribute("IsProportion_ContentsAreaSize") == bool.TrueString;
                ContentsAreaSize = LoadSize(e, "ContentsAreaSize", ContentsAreaSize);
                ChartAreaSizeKind = (EContentsAreaSizeKind)CCommon.ConvertString2Enum(e.GetAttribute("ChartAreaSizeKind"), ChartAreaSizeKind);
                IsProportion_ChartAreaSize = e.GetAttribute("IsProportion_ChartAreaSize") == bool.TrueString;
                ChartAreaSize = LoadSize(e, "ChartAreaSize", ChartAreaSize);
                DateDelayKind = (EContentsDateDelayKind)CCommon.ConvertString2Enum(e.GetAttribute("DateDelayKind"), DateDelayKind);
                DateDelayDays = CCommon.ConvertString2int(e.GetAttribute("DateDelayDays"), DateDelayDays);
                // One character per weekday, Sunday first: 0000011 marks Friday and Saturday. A
                // shorter text such as 1 marks only Sunday, extra characters are ignored, and a
                // missing attribute clears all flags.
                string strDayOff = e.GetAttribute("DateDelayDayOff");
                for (int i = 0; i < DateDelayDayOff.Length; ++i)
                {
                    DateDelayDayOff[i] = i < strDayOff.Length && strDayOff[i] == '1';
                }
                UseTaskAccount = (EUseTaskAccount)CCommon.ConvertString2Enum(e.GetAttribute("UseTaskAccount"), UseTaskAccount);
                Account_TaskSchedule = e.GetAttribute("Account_TaskSchedule");
                Password_TaskScheduler = e.GetAttribute("Password_TaskScheduler");
                NextJobIntervalDefault = CCommon.ConvertString2int(e.GetAttribute("NextJobIntervalDefault"), NextJobIntervalDefault);
                SmtpServer = e.GetAttribute("SmtpServer");
                SmtpPort = CCommon.ConvertString2int(e.GetAttribute("SmtpPort"), SmtpPort);
                SSLKind = (ESSLKind)CCommon.ConvertString2Enum(e.GetAttribute("SSLKind"), SSLKind);
                UseSSL = (EUseSSL)CCommon.ConvertString2Enum(e.GetAttribute("UseSSL"), UseSSL);
                Account_Smtp = e.GetAttribute("Account_Smtp");
                Password_Smtp = e.GetAttribute("Password_Smtp");
                From = e.GetAttribute("From");
                ReplyTo = e.GetAttribute("ReplyTo");
                UseMailAlert = (EUseMailAlert)CCommon.ConvertString2Enum(e.GetAttribute("UseMailAlert"), UseMailAlert);
                MailAlertKindDefault = (CSchedulingInfo.EMailAlertKind)CCommon.ConvertString2Enum(e.GetAttribute("MailAlertKindDefault"), MailAlertKindDefault);
                UseMailDataAlert = (EUseMailAlert)CCommon.ConvertString2Enum(e.GetAttribute("UseMailDataAlert"), UseMailDataAlert);
                MailDataAlertKindDefault = (CSchedulingInfo.EMailDataAlertKind)CCommon.ConvertString2Enum(e.GetAttribute("MailDataAlertKindDefault"), MailDataAlertKindDefault);
                SaveUIPos = (ESaveUIPos)CCommon.ConvertString2Enum(e.GetAttribute("SaveUIPos"), SaveUIPos);

                // Cleared first so that loading twice does not duplicate addresses.
                ToInfo.Clear();
                // Only To elements inside the ToInfo child are read. Each gives a display name, an
                // address and the Success, Error and Invalid flags, which count as set only when
                // their text is True.
                foreach (XmlElement to in e.SelectNodes(CMailAddressInfo.XML_ELE_ToInfo + "/" + CMailAddressInfo.XML_ELE_To))
                {
                    ToInfo.Add(new CMailAddressInfo(to.GetAttribute(CMailAddressInfo.XML_ATR_DisplayName), to.GetAttribute(CMailAddressInfo.XML_ATR_Address),
                        to.GetAttribute(CMailAddressInfo.XML_ATR_Success) == bool.TrueString, to.GetAttribute(CMailAddressInfo.XML_ATR_Error) == bool.TrueString,
                        to.GetAttribute(CMailAddressInfo.XML_ATR_Invalid) == bool.TrueString));
                }
                ToMasterInfo.Clear();
                // The master list is read the same way from its own child elements.
                foreach (XmlElement to in e.SelectNodes(CMailAddressInfo.XML_ELE_TOMASTERINFO + "/" + CMailAddressInfo.XML_ELE_TOMASTER))
                {
                    // Master entries carry a display name, an address, the Invalid flag and an ID
                    // parsed as ulong, with 0 passed as the fallback.
                    ToMasterInfo.Add(new CMailAddressInfo(to.GetAttribute(CMailAddressInfo.XML_ATR_DisplayName), to.GetAttribute(CMailAddressInfo.XML_ATR_Address),
                        to.GetAttribute(CMailAddressInfo.XML_ATR_Invalid) == bool.TrueString, CCommon.ConvertString2ulong(to.GetAttribute(CMailAddressInfo.XML_ATR_ID), 0)));
                }
                // The backup element is optional. When it is present and LoadElement fails, Load
                // returns false with all options above already replaced.
                XmlNode nodeBackup = e.SelectSingleNode(CFileBackupSettingInfo.XML_ELE_FileBackup);
                if (nodeBackup != null && !FileBackupSettingInfo.LoadElement(nodeBackup))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// オプションを要素 Option として ParentNode の下に書く
        /// </summary>
        public bool Save(XmlDocument xmlDoc, XmlElement ParentNode)
        {
            try
            {
                // Built detached and appended to ParentNode only at the end, so a failure leaves
                // the parent unchanged.
                XmlElement e = xmlDoc.CreateElement(XML_ELE_ITEM_OPTION);
                e.SetAttribute("AuthenticationKind", AuthenticationKind.ToString());
                e.SetAttribute("DomainController", DomainController);
                e.SetAttribute("DomainName", DomainName);
                e.SetAttribute("Account_ActiveDirectory", Account_ActiveDirectory);
                e.SetAttribute("Account_Logon", Account_Logon);
                e.SetAttribute("SaveLogonAccount", SaveLogonAccount.ToString());
                e.SetAttribute("SkipWebReportLogin", SkipWebReportLogin.ToString());
                e.SetAttribute("WebReportLoginTimeout", WebReportLoginTimeout.ToString());
                e.SetAttribute("ChangeWebReportPassword", ChangeWebReportPassword.ToString());
                e.SetAttribute("PutWebAccessLog", PutWebAccessLog.ToString());
                e.SetAttribute("WebReportRootName", WebReportRootName);
                e.SetAttribute("ExcelFileKind", ExcelFileKind.ToString());
                e.SetAttribute("DisplaySizeKind", DisplaySizeKind.ToString());
                // Written as True or False, matching the exact-text check in Load.
                e.SetAttribute("IsProportion", IsProportion.ToString());
                SaveSize(e, "DisplaySize", DisplaySize);
                e.SetAttribute("ContentsAreaSizeKind", ContentsAreaSizeKind.ToString());
                e.SetAttribute("IsProportion_ContentsAreaSize", IsProportion_ContentsAreaSize.ToString());
                SaveSize(e, "ContentsAreaSize", ContentsAreaSize);
                e.SetAttribute("ChartAreaSizeKind", ChartAreaSizeKind.ToString());
                e.SetAttribute("IsProportion_ChartAreaSize", IsProportion_ChartAreaSize.ToString());
                SaveSize(e, "ChartAreaSize", ChartAreaSize);
                e.SetAttribute("DateDelayKind", DateDelayKind.ToString());
                e.SetAttribute("DateDelayDays", DateDelayDays.ToString());
                // Example: Sunday and Saturday excluded gives 1000001. The length follows the
                // array, seven by default, matching how Load reads the string.
                char[] dayOff = new char[DateDelayDayOff.Length];
                for (int i = 0; i < dayOff.Length; ++i) dayOff[i] = DateDelayDayOff[i] ? '1' : '0';
                e.SetAttribute("DateDelayDayOff", new string(dayOff));
                e.SetAttribute("UseTaskAccount", UseTaskAccount.ToString());
                e.SetAttribute("Account_TaskSchedule", Account_TaskSchedule);
                e.SetAttribute("Password_TaskScheduler", Password_TaskScheduler);
                e.SetAttribute("NextJobIntervalDefault", NextJobIntervalDefault.ToString());
                e.SetAttribute("SmtpServer", SmtpServer);
                e.SetAttribute("SmtpPort", SmtpPort.ToString());
                e.SetAttribute("SSLKind", SSLKind.ToString());
                e.SetAttribute("UseSSL", UseSSL.ToString());
                e.SetAttribute("Account_Smtp", Account_Smtp);
                e.SetAttribute("Password_Smtp", Password_Smtp);
                e.SetAttribute("From", From);
                e.SetAttribute("ReplyTo", ReplyTo);
                e.SetAttribute("UseMailAlert", UseMailAlert.ToString());
                e.SetAttribute("MailAlertKindDefault", MailAlertKindDefault.ToString());
                e.SetAttribute("UseMailDataAlert", UseMailDataAlert.ToString());
                e.SetAttribute("MailDataAlertKindDefault", MailDataAlertKindDefault.ToString());
                e.SetAttribute("SaveUIPos", SaveUIPos.ToString());

                // Each address becomes a child element with the attributes Load reads back, and
                // the list element also records the entry count.
                XmlElement eTo = xmlDoc.CreateElement(CMailAddressInfo.XML_ELE_ToInfo);
                eTo.SetAttribute(CMailAddressInfo.XML_ATR_Count, ToInfo.Count.ToString());
                foreach (CMailAddressInfo info in ToInfo)
                {
                    XmlElement x = xmlDoc.CreateElement(CMailAddressInfo.XML_ELE_To);
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Address, info.MailAddress.Address);
                    x.SetAttribute(CMailAddressInfo.XML_ATR_DisplayName, info.MailAddress.DisplayName);
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Success, info.Success.ToString());
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Error, info.Error.ToString());
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Invalid, info.Invalid.ToString());
                    eTo.AppendChild(x);
                }
                e.AppendChild(eTo);
                XmlElement eMaster = xmlDoc.CreateElement(CMailAddressInfo.XML_ELE_TOMASTERINFO);
                eMaster.SetAttribute(CMailAddressInfo.XML_ATR_Count, ToMasterInfo.Count.ToString());
                foreach (CMailAddressInfo info in ToMasterInfo)
                {
                    XmlElement x = xmlDoc.CreateElement(CMailAddressInfo.XML_ELE_TOMASTER);
                    // The ID is written so Load can restore it for master entries.
                    x.SetAttribute(CMailAddressInfo.XML_ATR_ID, info.ID.ToString());
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Address, info.MailAddress.Address);
                    x.SetAttribute(CMailAddressInfo.XML_ATR_DisplayName, info.MailAddress.DisplayName);
                    x.SetAttribute(CMailAddressInfo.XML_ATR_Invalid, info.Invalid.ToString());
                    eMaster.AppendChild(x);
                }
                e.AppendChild(eMaster);
                // Backup settings are written into the Option element before it is attached, and
                // their failure aborts the save.
                if (!FileBackupSettingInfo.SaveElement(e, xmlDoc))
                {
                    return false;
                }
                // Appended last, after every step that can fail.
                ParentNode.AppendChild(e);
                return true;
            }
            catch (Exception)
            {
                // Exceptions, for example from a null address list, end the save with false and
                // nothing attached.
                return false;
            }
        }

        /// <summary>
        /// Reads strName plus X as the width and strName plus Y as the height, passing the given
        /// size's width and height as fallbacks. For example, ContentsAreaSizeX of 1024 with no Y
        /// attribute offers the default height of 768 for the height.
        /// </summary>
        private static Size LoadSize(XmlElement e, string strName, Size sizeDefault)
        {
            return new Size(CCommon.ConvertString2int(e.GetAttribute(strName + "X"), sizeDefault.Width),
                            CCommon.ConvertString2int(e.GetAttribute(strName + "Y"), sizeDefault.Height));
        }

        /// <summary>
        /// Mirror of LoadSize: a DisplaySize of 820×768 writes DisplaySizeX as 820 and DisplaySizeY
        /// as 768.
        /// </summary>
        private static void SaveSize(XmlElement e, string strName, Size size)
        {
            e.SetAttribute(strName + "X", size.Width.ToString());
            e.SetAttribute(strName + "Y", size.Height.ToString());
        }
    }
}
