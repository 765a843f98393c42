/*
 * Holds the settings of one table-filter job on top of CJobInfo: whether the filter is on, the
 * file with its settings, and the data files and job ids it applies to. Clear sets the defaults
 * and new lists, LoadElement_Item and SaveElement_Item map these to attributes and to
 * TargetDataFile and TargetJobID child elements, and CreateJob names the settings file after the
 * new job id. The settings path is kept as a bare file name and read back under
 * SystemInfo.FolderAutoFilter, so the folder in a saved value never matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;


namespace DRAVAVEX.DorriNia
{
    /// <summary>テーブルフィルターのJob情報を表します。</summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CAutoFilterInfo : CJobInfo
    {
        #region "定数"
        public const int AUTOFILTER_NAME_MAXLEN = 100;
        public const string XML_ELE_ROOT_AUTOFILTER = "Root_AutoFilter";
        public const string XML_ELE_FOLDER_AUTOFILTER = "Folder_AutoFilter";
        public const string XML_ELE_ITEM_AUTOFILTER = "Item_AutoFilter";
        public const string XML_ELE_TARGETDATAFILE = "TargetDataFile";
        public const string XML_ELE_TARGETJOBID = "TargetJobID";
        public const string XML_ELE_ITEM = "Item";

        public const string XML_ATR_AUTOFILTER_EFFECTIVE = "fAutoFilterEffective";
        public const string XML_ATR_PATH_AUTOFILTER_SETTING = "pathAutoFilterSetting";
        public const string XML_ATR_PATH_VIRTUAL = "pathVirtual";
        #endregion 

        //****************************************
        #region "メンバ変数"
        private Boolean m_fAutoFilterEffective;
        /// <summary>
        /// Holds only a file name; the property adds the folder when read.
        /// </summary>
        private String m_strPathAutoFilterSetting;
        private List<CNarrowCndTmpDefDlg.STargetDataFile> m_listTargetDataFile;
        private List<ulong> m_listTargetJobID;
        #endregion

        #region "プロパティ"
        /// <summary>AutoFilter有効フラグを取得・設定します。</summary>
        [Browsable(false)]
        public Boolean AutoFilterEffective
        {
            get { return m_fAutoFilterEffective; }
            set { m_fAutoFilterEffective = value; }
        }
        /// <summary>AutoFilter設定ファイルパスを取得・設定します。</summary>
        [Browsable(false)]
        public String PathAutoFilterSetting
        {
            get 
            {
                // A stored 42.afil is returned as FolderAutoFilter\42.afil; an empty name gives
                // the folder path itself.
                return Path.Combine(SystemInfo.FolderAutoFilter, Path.GetFileName(m_strPathAutoFilterSetting));
            }
            // Strips any directory, so assigning a full path keeps just its file name.
            set { m_strPathAutoFilterSetting = Path.GetFileName(value); }
        }

        /// <summary>テーブルフィルター適用先のデータファイルリストを取得・設定します。</summary>
        [Browsable(false)]
        public List<CNarrowCndTmpDefDlg.STargetDataFile> TargetDataFile { get { return m_listTargetDataFile; } set { m_listTargetDataFile = value; } }

        /// <summary>テーブルフィルター適用先のジョブIDリストを取得・設定します。</summary>
        [Browsable(false)]
        public List<ulong> TargetJobID { get { return m_listTargetJobID; } set { m_listTargetJobID = value; } }
        #endregion

        //****************************************
        #region "コンストラクタ"
        /// <summary>
        /// CAutoFilterInfo を初期化
        /// </summary>
        public CAutoFilterInfo()
        {
            Clear();
        }
        #endregion

        //****************************************
        #region "メソッド"
        //========================================
        #region "public メソッド"
        /// <summary>Job情報 をクリアします。</summary>
        public void Clear()
        {
            Name = "新しいテーブルフィルター";
            Element = CAutoFilterInfo.XML_ELE_ITEM_AUTOFILTER;
            ElementType = EElementType.ITEM;
            FuncKind = CJobInfo.EFuncKind.AUTOFILTER;
            FuncName = "テーブルフィルター";
            m_fAutoFilterEffective = true;
            m_strPathAutoFilterSetting = string.Empty;
            // New lists are created instead of clearing the old ones.
            m_listTargetDataFile = new List<CNarrowCndTmpDefDlg.STargetDataFile>();
            m_listTargetJobID = new List<ulong>();
        }

        /// <summary>
        /// A copy that gets its own TargetDataFile and TargetJobID lists, separate from this
        /// object.
        /// </summary>
        public override object DeepCopy()
        {
            // Fields other than the two lists, including those declared in CJobInfo, are copied as
            // MemberwiseClone copies them; a null list stays null in the copy.
            CAutoFilterInfo copy = (CAutoFilterInfo)this.MemberwiseClone();
            copy.m_listTargetDataFile = (m_listTargetDataFile == null) ? null : new List<CNarrowCndTmpDefDlg.STargetDataFile>(m_listTargetDataFile);
            copy.m_listTargetJobID = (m_listTargetJobID == null) ? null : new List<ulong>(m_listTargetJobID);
            return copy;
        }


        public override Boolean CreateJob()
        {
            Boolean fRet = base.CreateJob();

            if (fRet)
            {
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;

                // 特に調整なし
                PathAutoFilterSetting = string.Format("{0}.afil", JobID);
            }
            return fRet;
        }
        public override Boolean UpdateJob()
        {
            return base.UpdateJob();
        }

        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // Clearing first keeps values from an earlier load out and makes the lists empty
            // before items are appended.
            Clear();
            bool fRet = base.LoadElement_Item(xmlNode, treeNode);

            if (fRet)
            {
                // Falls back to false when the attribute is missing or cannot be converted.
                AutoFilterEffective = CCommon.ConvertString2Bool(((XmlElement)xmlNode).GetAttribute(CAutoFilterInfo.XML_ATR_AUTOFILTER_EFFECTIVE), false);
                // Goes through the setter, so only the file name of the saved value is kept.
                PathAutoFilterSetting = ((XmlElement)xmlNode).GetAttribute(CAutoFilterInfo.XML_ATR_PATH_AUTOFILTER_SETTING);
                if (xmlNode.ChildNodes != null)
                {
                    int nCnt = 0;
                    foreach (XmlNode child in xmlNode.ChildNodes)
                    {
                        // A missing TargetDataFile or TargetJobID element just leaves its list
                        // empty, which matches the save code that omits empty lists.
                        if (CAutoFilterInfo.XML_ELE_TARGETDATAFILE == child.Name)
                        {
                            nCnt = CCommon.ConvertString2int(((XmlElement)child).GetAttribute(CAutoFilterInfo.XML_ATR_COUNT), 0);
                            foreach (XmlNode grandChild in child.ChildNodes)
                            {
                                if (CAutoFilterInfo.XML_ELE_ITEM == grandChild.Name)
                                {
                                    CNarrowCndTmpDefDlg.STargetDataFile sTargetDataFile = new CNarrowCndTmpDefDlg.STargetDataFile();
                                    sTargetDataFile.strFilePath = ((XmlElement)grandChild).GetAttribute(CAutoFilterInfo.XML_ATR_PATH_VIRTUAL);
                                    // The group id is stored under the job id attribute; text that
                                    // does not convert becomes 0.
                                    sTargetDataFile.ullGroupID = CCommon.ConvertString2ulong(((XmlElement)grandChild).GetAttribute(CJobInfo.XML_ATR_JOB_ID), 0);
                                    TargetDataFile.Add(sTargetDataFile);
                                }
                            }
                        }
                        else if (CAutoFilterInfo.XML_ELE_TARGETJOBID == child.Name)
                        {
                            nCnt = CCommon.ConvertString2int(((XmlElement)child).GetAttribute(CAutoFilterInfo.XML_ATR_COUNT), 0);
                            foreach (XmlNode grandChild in child.ChildNodes)
                            {
                                if (CAutoFilterInfo.XML_ELE_ITEM == grandChild.Name)
                                {
                                    TargetJobID.Add(CCommon.ConvertString2ulong(((XmlElement)grandChild).GetAttribute(CJobInfo.XML_ATR_JOB_ID), 0));
                                }
                            }
                        }
                    }
                }
                fRet = true;
            }
            return fRet;
        }

        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool fRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);

            if (fRet)
            {
                CAutoFilterInfo autoFilterInfo = (CAutoFilterInfo)jobInfo;
                xmlElement.SetAttribute(CAutoFilterInfo.XML_ATR_AUTOFILTER_EFFECTIVE, autoFilterInfo.AutoFilterEffective.ToString());
                // Writes the full path from the getter, and loading keeps only its file name
                // again.
                xmlElement.SetAttribute(CAutoFilterInfo.XML_ATR_PATH_AUTOFILTER_SETTING, autoFilterInfo.PathAutoFilterSetting.ToString());
                // An empty list writes no element at all.
                if (autoFilterInfo.TargetDataFile.Count > 0)
                {
                    XmlElement targetDataFileElement = xmlDoc.CreateElement(CAutoFilterInfo.XML_ELE_TARGETDATAFILE);
                    targetDataFileElement.SetAttribute(CAutoFilterInfo.XML_ATR_COUNT, autoFilterInfo.TargetDataFile.Count.ToString());
                    xmlElement.AppendChild(targetDataFileElement);
                    for (int i = 0; i < autoFilterInfo.TargetDataFile.Count; i++)
                    {
                        XmlElement itemElemntTargetDataFile = xmlDoc.CreateElement(CAutoFilterInfo.XML_ELE_ITEM);
                        itemElemntTargetDataFile.SetAttribute(CAutoFilterInfo.XML_ATR_PATH_VIRTUAL, autoFilterInfo.TargetDataFile[i].strFilePath);
                        itemElemntTargetDataFile.SetAttribute(CAutoFilterInfo.XML_ATR_JOB_ID, autoFilterInfo.TargetDataFile[i].ullGroupID.ToString());
                        targetDataFileElement.AppendChild(itemElemntTargetDataFile);
                    }
                }
                if (autoFilterInfo.TargetJobID.Count > 0)
                {
                    XmlElement targetJobIDElement = xmlDoc.CreateElement(CAutoFilterInfo.XML_ELE_TARGETJOBID);
                    targetJobIDElement.SetAttribute(CAutoFilterInfo.XML_ATR_COUNT, autoFilterInfo.TargetJobID.Count.ToString());
                    xmlElement.AppendChild(targetJobIDElement);
                    for (int i = 0; i < autoFilterInfo.TargetJobID.Count; i++)
                    {
                        XmlElement itemElemntTargetJobID = xmlDoc.CreateElement(CAutoFilterInfo.XML_ELE_ITEM);
                        itemElemntTargetJobID.SetAttribute(CAutoFilterInfo.XML_ATR_JOB_ID, autoFilterInfo.TargetJobID[i].ToString());
                        targetJobIDElement.AppendChild(itemElemntTargetJobID);
                    }
                }
                fRet = true;
            }

            return fRet;
        }

        public Boolean HasTargetDataFile(ulong ulGloupID, String TargetDataFilePath)
        {
            // 注意、フルパスで渡されたTargetDataFilePathの第一階層フォルダー以降を比較する。
            Boolean fRet = false;
            // For D:\Data\a.csv IndexOf gives 2, so the compared part is data\a.csv; a path with
            // no backslash gives -1 + 1 = 0 and is compared whole. Both sides go to lower case,
            // and the group id must also be equal.
            int nCutPos = TargetDataFilePath.IndexOf('\\') + 1;
            String DataFilePath = TargetDataFilePath.Substring(nCutPos).ToLower();
            foreach( CNarrowCndTmpDefDlg.STargetDataFile tdf in m_listTargetDataFile )
            {
                nCutPos = tdf.strFilePath.IndexOf('\\') + 1;
                String TargetPath = tdf.strFilePath.Substring(nCutPos).ToLower();
                if (ulGloupID == tdf.ullGroupID && TargetPath == DataFilePath)
                {
                    fRet = true;
                    break;
                }
            }
            return fRet;            
        }
        #endregion

        #endregion
    }

}
