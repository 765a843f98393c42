/*
 * Defines three job kinds kept as items in an XML job tree: a data extraction job, a
 * function-button toolbar layout, and a group with member IDs. Each class derives from CJobInfo.
 * Their CreateJob, LoadElement_Item and SaveElement_Item call the base version first and handle
 * their own attributes only when the base reports success. The SaveElement_Item overrides read
 * values from the jobInfo argument, not from this. The extraction job can also write a standalone
 * parameter file with CreateParamFile, read it back with ReadParamFile, and check its inputs
 * before running with CheckValuesForExecute. Several getters store a normalized or default value
 * back into their field, so reading a property can change stored state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 抽出
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("ExtractSetting")]
    public class CExtractInfo : CJobInfo
    {
        /// <summary>
        /// Element names for the root, folder and item levels of extraction jobs. The item name is
        /// what the constructor assigns to Element and what CreateParamFile uses for its single
        /// item.
        /// </summary>
        public const string XML_ELE_ROOT_EXTRACT = "Root_Extract";
        public const string XML_ELE_FOLDER_EXTRACT = "Folder_Extract";
        public const string XML_ELE_ITEM_EXTRACT = "Item_Extract";
        /// <summary>
        /// Attribute for the extraction-condition file path. Saved job items hold the path as
        /// stored, while the parameter file holds it in absolute form.
        /// </summary>
        public const string XML_ATR_PATH_SPX = "pathSpx";

        /// <summary>
        /// ReadParamFile uses this fixed XPath to find the one extraction item. It must match the
        /// element path CreateParamFile builds, or ReadParamFile returns false.
        /// </summary>
        public const string XPATH_FORMAT_Item_Extract = "DNApp/DneJobMngr/JobList/Item_Extract";

        private string m_strPathSpx;
        private string m_strPathExport;

        [CPropertyDisplayName("抽出条件ファイル")]
        [Editor(typeof(CFileNameEditorSPX), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathSpx
        {
            get
            {
                // Each read passes the stored path through CheckExtension with .ecox and NOT_EQUAL
                // and stores the result back, so reading this property can change m_strPathSpx.
                m_strPathSpx = CCommonFile.CheckExtension(m_strPathSpx, ".ecox", CCommonFile.ECheckExtensionKind.NOT_EQUAL);
                return m_strPathSpx;
            }
            set
            {
                m_strPathSpx = value;
            }
        }
        [Browsable(false)]
        public string PathSpx_Absolute
        {
            get
            {
                // Resolves against SystemInfo.FolderSPX and reads the field directly, not the
                // getter, so it uses the value as last stored. SystemInfo must be set first, which
                // the constructor does.
                return CCommonFile.MakeAbsolutePath(m_strPathSpx, SystemInfo.FolderSPX);
            }
        }
        [CPropertyDisplayName("出力ファイル")]
        [Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathExport
        {
            get
            {
                // Same pattern as PathSpx, with .csv as the extension passed to CheckExtension.
                // The normalized value is stored back on every read.
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv", CCommonFile.ECheckExtensionKind.NOT_EQUAL);
                return m_strPathExport;
            }
            set
            {
                m_strPathExport = value;
            }
        }
        [Browsable(false)]
        public string PathExport_Absolute
        {
            get
            {
                // Output paths resolve against SystemInfo.FolderData, not the condition-file
                // folder.
                return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderData);
            }
        }

        [CPropertyDisplayName("出力ファイルのバックアップ")]
        [Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
        public string FileBackupSettingInfoDisplay
        {
            // Read-only display text: the enum message for
            // FileBackupSettingInfo.IsFileBackupExecute. Changes go through the editor, since
            // there is no setter.
            get { return CCommon.GetEnumMessage(FileBackupSettingInfo.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute)); }
        }

        public CExtractInfo(CSystemInfo cSystemInfo)
        {
            // SystemInfo is assigned first because both absolute-path properties depend on it.
            SystemInfo = cSystemInfo;
            
            Element = XML_ELE_ITEM_EXTRACT;
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.EXTRACT;
            FuncName = "データ抽出設定";

            // Both paths start as empty strings rather than null.
            m_strPathSpx = "";
            m_strPathExport = "";
        }

        public override bool CreateJob()
        {
            // The job fields are set only when base creation succeeds. DateUpdate takes the same
            // DateTime value as DateCreate, so a new job shows equal times.
            bool fOk = base.CreateJob();
            if (fOk)
            {
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;
            }
            return fOk;
        }

        public override bool UpdateJob()
        {
            bool fOk = base.UpdateJob();
            return fOk;
        }

        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool fOk;
            fOk = base.LoadElement_Item(xmlNode, treeNode);
            if (fOk)
            {
                // GetAttribute returns an empty string for a missing attribute, so an item without
                // paths loads with empty paths instead of failing.
                PathSpx = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SPX);
                PathExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_EXPORT);

                fOk = true;
            }
            return fOk;
        }

        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool fOk;
            fOk = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (fOk)
            {
                // The cast throws InvalidCastException if jobInfo is not a CExtractInfo. The paths
                // are written through jobInfo's getters, in their stored (not absolute) form.
                CExtractInfo cExtractInfo = (CExtractInfo)jobInfo;

                xmlElement.SetAttribute(XML_ATR_PATH_SPX, cExtractInfo.PathSpx);
                xmlElement.SetAttribute(XML_ATR_PATH_EXPORT, cExtractInfo.PathExport);

                fOk = true;
            }
            return fOk;
        }

        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            bool fOk = false;
            try
            {
                // Builds a new document in this order: UTF-8 declaration, a newline, then DNApp
                // (version 4.0), DneJobMngr (version 1.0), the job list, and one extraction item.
                // It then saves the result to strPathParam, replacing any existing file.
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDoc.AppendChild(xmldecl);
                XmlWhitespace xwsp = xmlDoc.CreateWhitespace(Environment.NewLine);
                xmlDoc.AppendChild(xwsp);
                XmlElement xmlRoot = xmlDoc.CreateElement("DNApp");
                xmlRoot.SetAttribute("version", "4.0");
                xmlDoc.AppendChild(xmlRoot);

                XmlElement xmlJobMngr = xmlDoc.CreateElement("DneJobMngr");
                xmlJobMngr.SetAttribute("version", "1.0");
                xmlRoot.AppendChild(xmlJobMngr);

                XmlElement xmlJobList = xmlDoc.CreateElement(XML_ELE_JOBLIST);
                xmlJobMngr.AppendChild(xmlJobList);

                XmlElement xmlItem = xmlDoc.CreateElement(XML_ELE_ITEM_EXTRACT);
                xmlItem.SetAttribute(XML_ATR_JOB_ID, JobID.ToString());
                // A job with JobID 0 gets the STR_JOB_NEMAE_NOT_INSERT constant. Otherwise,
                // SvrMngr or Invalid parents give the plain name, and any other parent type puts
                // its enum name in 【】 before the name. For example, name Sales with parent type X
                // gives 【X】Sales.
                if (JobID > 0)
                {
                    if (ParentProcessType == EParentProcessType.SvrMngr ||
                        ParentProcessType == EParentProcessType.Invalid)
                    {
                        xmlItem.SetAttribute(XML_ATR_NAME, Name);
                    }
                    else
                    {
                        xmlItem.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", ParentProcessType.ToString(), Name));
                    }
                }
                else
                {
                    xmlItem.SetAttribute(XML_ATR_NAME, STR_JOB_NEMAE_NOT_INSERT);
                }
                xmlItem.SetAttribute(XML_ATR_JOB_EXECUTE_ID, JobExecuteID);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, AccountWindows);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, AccountDataNature);
                // Paths are written in absolute form, so whoever reads this file needs no
                // SystemInfo to resolve them. nDataCount is written as decimal text.
                xmlItem.SetAttribute(XML_ATR_PATH_SPX, PathSpx_Absolute);
                xmlItem.SetAttribute(XML_ATR_PATH_EXPORT, PathExport_Absolute);
                xmlItem.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());
                xmlItem.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, ParentProcessType.ToString());
                xmlJobList.AppendChild(xmlItem);

                xmlDoc.Save(strPathParam);

                fOk = true;
            }
            catch
            {
                // Any exception while building or saving, such as an unwritable path, returns
                // false.
                return false;
            }
            return fOk;
        }

        /// <summary>
        /// Reverses CreateParamFile. It checks for DNApp, DneJobMngr, the job list and the
        /// extraction item in that order. Fields are filled only when all four exist; otherwise it
        /// returns false and leaves them unchanged.
        /// </summary>
        public bool ReadParamFile(string strPathParam)
        {
            bool fOk = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strPathParam);

                XmlNode xmlRoot = xmlDoc.SelectSingleNode("DNApp");
                if (xmlRoot != null)
                {
                    xmlRoot = xmlDoc.SelectSingleNode("DNApp/DneJobMngr");
                    if (xmlRoot != null)
                    {
                        XmlNode xmlJobList = xmlDoc.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (xmlJobList != null)
                        {
                            XmlNode xmlItem = xmlDoc.SelectSingleNode(XPATH_FORMAT_Item_Extract);
                            if (xmlItem != null)
                            {
                                // Unparseable numbers fall back to 0, and an unknown parent type
                                // falls back to SvrMngr. The paths go straight into the fields,
                                // skipping the getters, so they stay in the absolute form written
                                // by CreateParamFile.
                                JobID = CCommon.ConvertString2ulong(((XmlElement)xmlItem).GetAttribute(XML_ATR_JOB_ID), 0);
                                Name = ((XmlElement)xmlItem).GetAttribute(XML_ATR_NAME);
                                JobExecuteID = ((XmlElement)xmlItem).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                AccountWindows = ((XmlElement)xmlItem).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                AccountDataNature = ((XmlElement)xmlItem).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);
                                m_strPathSpx = ((XmlElement)xmlItem).GetAttribute(XML_ATR_PATH_SPX);
                                m_strPathExport = ((XmlElement)xmlItem).GetAttribute(XML_ATR_PATH_EXPORT);

                                DataCount = CCommon.ConvertString2int(((XmlElement)xmlItem).GetAttribute(XML_ATR_DATA_COUNT), 0);
                                ParentProcessType = (EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xmlItem).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), EParentProcessType.SvrMngr);

                                fOk = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A load or parse exception returns false, but any fields assigned before the
                // exception keep their new values.
                fOk = false;
            }
            return fOk;
        }

        //処理実行前の入力確認
        public EErrCode_Execute CheckValuesForExecute()
        {
            //抽出条件ファイルがあるか
            if (!File.Exists(PathSpx_Absolute))
            {
                // This check runs first, so a missing condition file is reported even when the
                // output folder is also missing.
                return EErrCode_Execute.NOT_FOUND_ECOX;
            }
            //出力ファイルのフォルダがあるか
            if (!Directory.Exists(Path.GetDirectoryName(PathExport_Absolute)))
            {
                // Only the output file's folder must exist; the output file itself does not need
                // to exist yet.
                return EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
            }
            return (EErrCode_Execute.SUCCESS);
        }

        public override string GetJobInfoString()
        {
            string strInfo = base.GetJobInfoString();

            // Appends two sections, each a ■ heading followed by an absolute path on its own line,
            // with CRLF line breaks.
            strInfo += string.Format("\r\n■抽出条件ファイル\r\n{0}\r\n■出力ファイル\r\n{1}\r\n",
                PathSpx_Absolute, PathExport_Absolute);
            return strInfo;
        }
    }

    #region 機能ボタン

    /// <summary>
    /// 機能ボタン
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CFuncButtonInfo : CJobInfo
    {
        public const int FUNCBUTTON_NAME_MAXLEN = 100;

        public const string XML_ELE_ROOT_FUNC_BUTTON = "Root_FuncButton";
        public const string XML_ELE_FOLDER_FUNC_BUTTON = "Folder_FuncButton";
        public const string XML_ELE_ITEM_FUNC_BUTTON = "Item_FuncButton";

        /// <summary>
        /// Four toolbar layout strings, loaded and saved together through CCommon's
        /// SFuncButtonInfo. This class never looks inside them.
        /// </summary>
        private string m_strToolBarSetting_Struct;
        private string m_strToolBarSetting_Button;
        private string m_strToolBarSetting_Cross;
        private string m_strToolBarSetting_List;

        /// <summary>　/// ツールバー(機能ボタン構成)　/// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ToolBarSetting_Struct
        {
            get
            {
                return m_strToolBarSetting_Struct;
            }
            set
            {
                m_strToolBarSetting_Struct = value;
            }
        }
        /// <summary>　/// ツールバー(表示ボタン)　/// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ToolBarSetting_Button
        {
            get
            {
                return m_strToolBarSetting_Button;
            }
            set
            {
                m_strToolBarSetting_Button = value;
            }
        }
        /// <summary>　/// ツールバー(要素クロス集計ボタン)　/// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ToolBarSetting_Cross
        {
            get
            {
                return m_strToolBarSetting_Cross;
            }
            set
            {
                m_strToolBarSetting_Cross = value;
            }
        }
        /// <summary>　/// ツールバー(一覧ボタン)　/// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string ToolBarSetting_List
        {
            get
            {
                return m_strToolBarSetting_List;
            }
            set
            {
                m_strToolBarSetting_List = value;
            }
        }

        public CFuncButtonInfo()
        {
            // Unlike the CExtractInfo constructor, this one does not set SystemInfo.
            Name = "新しい機能ボタン";

            Element = XML_ELE_ITEM_FUNC_BUTTON;
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.FUNCBUTTON;
            FuncName = "機能ボタン";
        }

        public override object DeepCopy()
        {
            // MemberwiseClone copies every field. The toolbar fields are immutable strings, so the
            // copy can change them without affecting the original.
            return (CFuncButtonInfo)this.MemberwiseClone();
        }

        public override bool CreateJob()
        {
            bool fOk = base.CreateJob();
            if (fOk)
            {
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;
            }
            return fOk;
        }

        public override bool UpdateJob()
        {
            bool fOk = base.UpdateJob();
            return fOk;
        }

        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool fOk;
            fOk = base.LoadElement_Item(xmlNode, treeNode);
            if (fOk)
            {
                CCommon.SFuncButtonInfo sFuncButtonInfo = new CCommon.SFuncButtonInfo();
                // Init prepares the struct before LoadFuncButtonElement fills it by reference. The
                // four properties change only if that load succeeds. If it fails, the method
                // returns false even though the base load succeeded.
                sFuncButtonInfo.Init();
                fOk = CCommon.LoadFuncButtonElement((XmlElement)xmlNode, ref sFuncButtonInfo);
                if (fOk)
                {
                    ToolBarSetting_Struct = sFuncButtonInfo.strToolBarSetting_Struct;
                    ToolBarSetting_Button = sFuncButtonInfo.strToolBarSetting_Button;
                    ToolBarSetting_Cross = sFuncButtonInfo.strToolBarSetting_Cross;
                    ToolBarSetting_List = sFuncButtonInfo.strToolBarSetting_List;
                }
            }
            return fOk;
        }

        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool fOk;
            fOk = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (fOk)
            {
                CFuncButtonInfo cFuncButtonInfo = (CFuncButtonInfo)jobInfo;
                CCommon.SFuncButtonInfo sFuncButtonInfo;
                sFuncButtonInfo = new CCommon.SFuncButtonInfo();
                // These are read from the jobInfo cast above, so saving another job through this
                // instance writes that job's toolbar layout.
                sFuncButtonInfo.strToolBarSetting_Struct = cFuncButtonInfo.ToolBarSetting_Struct;
                sFuncButtonInfo.strToolBarSetting_Button = cFuncButtonInfo.ToolBarSetting_Button;
                sFuncButtonInfo.strToolBarSetting_Cross = cFuncButtonInfo.ToolBarSetting_Cross;
                sFuncButtonInfo.strToolBarSetting_List = cFuncButtonInfo.ToolBarSetting_List;
                // The helper's result becomes the method's result.
                fOk = CCommon.SaveFuncButtonElement(xmlElement, sFuncButtonInfo);
            }
            return fOk;
        }

        /// <summary>
        /// Writes the four layouts directly to a file at strPath instead of into a job element.
        /// fControlFuncButton is passed only in the struct and is not kept on this object.
        /// </summary>
        public bool Save(string strPath, bool fControlFuncButton)
        {
            CCommon.SFuncButtonInfo sFuncButtonInfo;
            sFuncButtonInfo = new CCommon.SFuncButtonInfo();
            sFuncButtonInfo.fControlFuncButton = fControlFuncButton;

            sFuncButtonInfo.strToolBarSetting_Struct = ToolBarSetting_Struct;
            sFuncButtonInfo.strToolBarSetting_Button = ToolBarSetting_Button;
            sFuncButtonInfo.strToolBarSetting_Cross = ToolBarSetting_Cross;
            sFuncButtonInfo.strToolBarSetting_List = ToolBarSetting_List;
            return CCommon.SaveFuncButtonInfo(strPath, sFuncButtonInfo);
        }
    }

    #endregion

    #region グループ

    /// <summary>
    /// グループ
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CGroupInfo : CJobInfo
    {
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPublicColderControl
        {
            /// <summary>
            /// NONE is 0 and DO is 1. Saved XML holds the names NONE or DO, produced by ToString.
            /// </summary>
            [EnumDisplayName("しない")]
            NONE = 0,
            [EnumDisplayName("する")]
            DO,
        }

        public const int GROUPNAME_MAXLEN = 100;

        public const string XML_ELE_ROOT_GROUP = "Root_Group";
        public const string XML_ELE_FOLDER_GROUP = "Folder_Group";
        public const string XML_ELE_ITEM_GROUP = "Item_Group";
        public const string XML_ATR_FOLDER_PUBLIC_CONTROL = "publicColderControl";
        public const string XML_ATR_FOLDER_PUBLIC = "folderPublic";
        public const string XML_ATR_FUNCBUTTON_ID = "funcButtonID";
        public const string XML_ATR_MEMBER_ID = "memberID";

        /// <summary>
        /// This field would otherwise default to NONE, so the constructor sets DO to match the
        /// DefaultValue attribute.
        /// </summary>
        private EPublicColderControl m_ePublicColderControl;
        private string m_strFolderPublic;
        private List<ulong> m_listMemberID = new List<ulong>();


        [DefaultValue(EPublicColderControl.DO)]
        public EPublicColderControl PublicColderControl
        {
            get
            {
                return m_ePublicColderControl;
            }
            set
            {
                m_ePublicColderControl = value;
            }
        }

        [DefaultValue("")]
        public string FolderPublic
        {
            get
            {
                // Lazy default: a null or empty path is replaced by SystemInfo.FolderPublicUsers
                // and stored, so the first read fixes the value. SystemInfo must be set by then,
                // because this class's constructor does not set it.
                if (string.IsNullOrEmpty(m_strFolderPublic))
                {
                    m_strFolderPublic = SystemInfo.FolderPublicUsers;
                }
                return m_strFolderPublic;
            }
            set
            {
                m_strFolderPublic = value;
            }
        }

        public List<ulong> MemberID
        {
            get
            {
                // Returns the live list, not a copy, so callers that add or clear IDs change this
                // group directly.
                return m_listMemberID;
            }
            set
            {
                m_listMemberID = value;
            }
        }

        public CGroupInfo()
        {
            PublicColderControl = EPublicColderControl.DO;
            Name = "新しいグループ";

            Element = XML_ELE_ITEM_GROUP;
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.GROUP;
            FuncName = "グループ";
        }

        public override object DeepCopy()
        {
            CGroupInfo cGroupInfo = (CGroupInfo)this.MemberwiseClone();
            if (cGroupInfo != null)
            {
                // MemberwiseClone alone would share the list, so the copy gets its own list with
                // the same IDs. After that, changes to either group's members stay separate.
                cGroupInfo.MemberID = new List<ulong>();
                foreach (ulong ulID in m_listMemberID)
                {
                    cGroupInfo.MemberID.Add(ulID);
                }
            }
            return cGroupInfo;
        }



        public override bool CreateJob()
        {
            bool fOk = base.CreateJob();
            if (fOk)
            {
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;
            }
            return fOk;
        }

        public override bool UpdateJob()
        {
            bool fOk = base.UpdateJob();
            return fOk;
        }

        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool fOk;
            fOk = base.LoadElement_Item(xmlNode, treeNode);
            if (fOk)
            {
                string strMemberID = "";

                // A missing or empty attribute gives DO. Otherwise the text is converted, with DO
                // as the fallback.
                if (!string.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_FOLDER_PUBLIC_CONTROL)))
                {
                    PublicColderControl = (EPublicColderControl)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_FOLDER_PUBLIC_CONTROL), EPublicColderControl.DO);
                }
                else
                {
                    PublicColderControl = EPublicColderControl.DO;
                }
                // An empty attribute stores an empty path here. The FolderPublic getter later
                // replaces it with the public users folder.
                FolderPublic = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FOLDER_PUBLIC);
                strMemberID = ((XmlElement)xmlNode).GetAttribute(XML_ATR_MEMBER_ID);
                // IDs are replaced only when the attribute has text; an empty attribute leaves the
                // current list as it is. For example, "3,7,12" clears the list and fills it with
                // 3, 7 and 12. ulong.Parse throws on any token that is not a number, such as the
                // empty one in "3,,7", and this method does not catch it.
                if (!string.IsNullOrEmpty(strMemberID))
                {
                    string[] strIDArray = strMemberID.Split(',');
                    MemberID.Clear();
                    for (int i = 0; i < strIDArray.Length; i++)
                    {
                        MemberID.Add(ulong.Parse(strIDArray[i]));
                    }
                }

            }
            return fOk;
        }

        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool fOk;
            fOk = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (fOk)
            {
                CGroupInfo cGroupInfo = (CGroupInfo)jobInfo;
                xmlElement.SetAttribute(XML_ATR_FOLDER_PUBLIC_CONTROL, cGroupInfo.PublicColderControl.ToString());
                // Written through the getter, so an empty folder is saved as the FolderPublicUsers
                // of the saved group's SystemInfo.
                xmlElement.SetAttribute(XML_ATR_FOLDER_PUBLIC, cGroupInfo.FolderPublic);
                string strMemberID = "";

                // Members are joined with commas and no trailing comma, for example 3, 7, 12 gives
                // "3,7,12". This is the form the loader splits. They come from cGroupInfo's
                // list.
                for (int i = 0; i < cGroupInfo.MemberID.Count; i++)
                {
                    strMemberID += cGroupInfo.MemberID[i].ToString();
                    if (i < (cGroupInfo.MemberID.Count - 1))
                    {
                        strMemberID += ",";
                    }
                }

                // An empty member list writes an empty attribute, which the loader treats as
                // leaving the list unchanged.
                xmlElement.SetAttribute(XML_ATR_MEMBER_ID, strMemberID);

                fOk = true;
            }
            return fOk;
        }
    }
    #endregion
}
