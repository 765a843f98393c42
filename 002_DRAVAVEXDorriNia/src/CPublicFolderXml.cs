/*
 * Scans group folders on disk for files with selected extensions, writes the resulting folder
 * trees into an XML file, and reads such a file back into a map from group information to an
 * in-memory folder tree. Writing goes from the public CreateXml through GetFiles (building
 * CFolderMngr trees) to the XML writers; reading goes from the public ReadXml into
 * m_PublicFolderInfo. Every lookup (file existence, timestamps, group ID and name, upload rights)
 * walks m_PublicFolderInfo, so ReadXml must have filled it first. A lookup path is backslash
 * separated: its first segment names the group, the middle segments name folders below that
 * group's root, and the last names the file.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class   CPublicFolderXml
    {
        private const string  XML_VERSION       = "1.0";
        private const string  UTF8_ENCODING     = "UTF-8";

        private const string  PUBLIC_XML_VERSION= "1.0";
        private const string  STR_SLASH         = @"/";

        public const string   XML_ELE_PublicFolder = "PublicFolder";
        public const string   XML_ATR_version      = "version";

        //ユーザー情報
        public const string   XML_ELE_UserInfo              = "UserInfo";
        public const string   XML_ATR_createParameterFile   = "createParameterFile";

        //グループ情報
        public const string   XML_ELE_Groups    = "Groups";
        public const string   XML_ATR_count     = "count";

        public const string   XML_ELE_ITEM_Group    = "Group";
        public const string   XML_ATR_id            = "id";
        public const string   XML_ATR_name          = "name";
        public const string   XML_ATR_upload        = "upload";

        //フォルダ
        public const string   XML_ELE_ITEM_Folder   = "Folder";

        //ファイル
        public const string   XML_ELE_ITEM_File     = "File";
        public const string   XML_ATR_size          = "size";
        public const string   XML_ATR_createdate    = "createdate";
        public const string   XML_ATR_lastdate      = "lastdate";


        /// <summary>
        /// Lower-case extensions, each with its leading dot, because GetFiles compares them with
        /// the lower-cased result of Path.GetExtension; an entry without the dot never matches.
        /// </summary>
        private List<string>                m_UseExtensions         = new List<string>();
        /// <summary>
        /// Keyed by the whole SFolderInfo struct, so keys compare by all four field values, and a
        /// second group read with identical fields makes Add throw. Lookups here scan the keys
        /// linearly and take the first match.
        /// </summary>
        private Dictionary<SFolderInfo, CItemMngr>
                                            m_PublicFolderInfo      = new Dictionary<SFolderInfo, CItemMngr>();
        /// <summary>
        /// Stays true unless ReadXml finds a createParameterFile attribute or a caller sets the
        /// property; CreateXml writes whatever value it holds.
        /// </summary>
        private Boolean                     m_fCreateParameterFile  = true;

        public CPublicFolderXml()
        {
            //対象フォルダ
            m_UseExtensions.Add(".xdsf");
            m_UseExtensions.Add(".dtmx");
            m_UseExtensions.Add(".csv");
            m_UseExtensions.Add(".txt");
            m_UseExtensions.Add(".xls");
            m_UseExtensions.Add(".xlsx");
            m_UseExtensions.Add(".mdb");
            m_UseExtensions.Add(".accdb");
            m_UseExtensions.Add(".xdnp");
            m_UseExtensions.Add(".ecox");
        }

        /// <summary>
        /// Replaces the default list entirely; each given extension is lower-cased so that GetFiles
        /// can compare case-insensitively.
        /// </summary>
        public CPublicFolderXml(string[] astrExt)
        {
            //対象フォルダ
            for(int i = 0; i < astrExt.Length; i++)
            {
                m_UseExtensions.Add(astrExt[i].ToLower());
            }
        }

        #region プロパティ

        /// <summary>
        /// Returns the live dictionary, so changes a caller makes affect every later lookup in this
        /// class.
        /// </summary>
        public Dictionary<SFolderInfo, CItemMngr> PublicFolderInfo
        {
            get
            {
                return m_PublicFolderInfo;
            }
        }

        // いずれかのグループのアップロードが可能か判定
        public Boolean CanUpload
        {
            // True as soon as any group read has its upload flag set; false when no groups are
            // loaded.
            get
            {
                Boolean blRet = false;
                foreach (SFolderInfo sFolderInfo in m_PublicFolderInfo.Keys) {
                    if (sFolderInfo.CanUpload) {
                        blRet = true;
                        break;
                    }
                }
                return blRet;
            }
        }

        public Boolean CreateParameterFile
        {
            get
            {
                return m_fCreateParameterFile;
            }
            set
            {
                m_fCreateParameterFile = value;
            }
        }

        public List<string> UseExtensions
        {
            get
            {
                // Hands out a copy so that callers cannot change the filter GetFiles uses.
                return new List<string>(m_UseExtensions);
            }
        }

        #endregion

        #region フォルダ構成情報クラス
        /// <summary>
        /// Folder tree rebuilt by ReadXml: Name is relative to the parent folder and is empty for a
        /// group's root node, and the dates are kept as the strings found in the XML.
        /// </summary>
        public class  CItemMngr
        {
            public String                   Name;
            public String                   CreateDate;
            public String                   LastDate;

            public List<SItemInfo>          FileList    = new List<SItemInfo>();
            public List<CItemMngr>          FolderList  = new List<CItemMngr>();
        }
        /// <summary>
        /// One file entry as read from the XML; Size and both dates stay strings, and a missing
        /// attribute leaves its field null.
        /// </summary>
        public struct SItemInfo
        {
            public String      Name;
            public String      Size;
            public String      CreateDate;
            public String      LastDate;
        }

        #endregion

        #region フォルダ情報クラス
        /// <summary>
        /// Scan-time tree built by GetFiles; it keeps FileInfo objects so that size and times are
        /// taken from disk only when the XML is written.
        /// </summary>
        private class CFolderMngr
        {
            public String                   Name;
            public String                   CreateDate;
            public String                   LastDate;

            public List<System.IO.FileInfo> FileList    = new List<System.IO.FileInfo>();
            public List<CFolderMngr>        FolderList  = new List<CFolderMngr>();
        }

        #endregion

        #region プロジェクト情報構造体
        /// <summary>
        /// JobID serves as the group ID throughout, and the lookups use 0 to mean no group found.
        /// ReadXml never sets PublicFolder, so keys it creates have PublicFolder null.
        /// </summary>
        public struct SFolderInfo
        {
            public UInt64   JobID;
            public String   GroupName;
            public String   PublicFolder;
            public Boolean  CanUpload;
        }

        #endregion

        #region 公開フォルダ情報取得
        /// <summary>
        /// Returns the create and last-write time strings for ShowFilePath and reports whether any
        /// were found. A group-relative path is answered from the loaded tree; when no group can be
        /// found, the path is treated as a real file path and the times come from disk.
        /// </summary>
        public Boolean GetFileTimeInfo(COpenFileInfo cOpenFileInfo, out String FileCreateTime, out String FileUpDateTime)
        {
            Boolean blRet = false;
            FileCreateTime = FileUpDateTime = String.Empty;

            if (cOpenFileInfo == null || String.IsNullOrEmpty(cOpenFileInfo.ShowFilePath))
            {
                return blRet;
            }

            // The group ID is resolved from the path's first segment and written back into
            // cOpenFileInfo, so the caller's object changes as a side effect.
            if (cOpenFileInfo.GroupID == 0)
            {
                cOpenFileInfo.GroupID = this.GetGroupID(cOpenFileInfo.ShowFilePath);
            }

            // Still 0 means the first segment matched no group name, so ShowFilePath is read from
            // the file system instead.
            if (cOpenFileInfo.GroupID == 0)
            {
                System.IO.FileInfo oFileInfo = new System.IO.FileInfo(cOpenFileInfo.ShowFilePath);
                FileCreateTime = oFileInfo.CreationTime.ToString();
                FileUpDateTime = oFileInfo.LastWriteTime.ToString();
                blRet = true;
            }
            else
            {
                // For "Sales\2020\a.csv" this gives file name "a.csv" and folder list [Sales,
                // 2020]. The group is then chosen by GroupID alone, the first segment is skipped,
                // and "2020" is looked for under that group's root.
                List<String> FolderPathList = new List<string>(cOpenFileInfo.ShowFilePath.Split('\\'));
                String FileName = FolderPathList[FolderPathList.Count - 1].ToLower();
                FolderPathList.RemoveAt(FolderPathList.Count - 1);

                CItemMngr cItemMngr;
                if (this.GetItemMngr(FolderPathList, cOpenFileInfo.GroupID, out cItemMngr))
                {
                    foreach (SItemInfo sItemInfo in cItemMngr.FileList)
                    {
                        if (sItemInfo.Name.ToLower() == FileName)
                        {
                            FileCreateTime = sItemInfo.CreateDate;
                            FileUpDateTime = sItemInfo.LastDate;
                            blRet = true;
                            break;
                        }
                    }
                }
            }


            return blRet;
        }

        #endregion

        #region 公開フォルダに指定したファイルが存在するか？
        /// <summary>
        /// Case-insensitive existence check of a group-relative path inside the loaded tree of the
        /// given group. A path without a backslash leaves an empty folder list, so GetItemMngr
        /// fails and the result is false.
        /// </summary>
        public Boolean ExistPublicFile(string PublicFilePath, UInt64 ulGroupID)
        {
            Boolean blRet = false;

            if (String.IsNullOrEmpty(PublicFilePath))
            {
                return blRet;
            }

            List<String> FolderPathList = new List<string>(PublicFilePath.Split('\\'));
            String       FileName = FolderPathList[FolderPathList.Count - 1].ToLower();
            FolderPathList.RemoveAt(FolderPathList.Count - 1);
            CItemMngr cItemMngr;
            if (this.GetItemMngr(FolderPathList, ulGroupID, out cItemMngr))
            {
                foreach (SItemInfo sItemInfo in cItemMngr.FileList)
                {
                    if (sItemInfo.Name.ToLower() == FileName)
                    {
                        blRet = true;
                        break;
                    }
                }
            }

            return blRet;
        }

        #endregion

        #region 指定したフォルダにアップロードする権限があるかどうか
        /// <summary>
        /// Finds the group name from the ID, or failing that from the path's first segment, then
        /// returns the upload flag of the first group key with exactly that name (this comparison
        /// is case-sensitive).
        /// </summary>
        public Boolean HasUploadAuthority(string PublicFilePath, UInt64 ulGroupID)
        {
            string strGroupName;

            //「グループID」からグループ名を取得できない場合は、「公開フォルダパス」からグループ名を取得する
            if (   ( ! this.GetGroupName(ulGroupID, out strGroupName))
                && ( ! this.GetGroupName(this.GetGroupID(PublicFilePath), out strGroupName)))
            {
                return  false;
            }

            // Stays false when no key has the name, although this cannot happen when GetGroupName
            // just found the name among the same keys.
            Boolean blHasUploadAuthority = false;
            foreach (var item in m_PublicFolderInfo.Keys)
            {
                if (strGroupName == item.GroupName)
                {
                    blHasUploadAuthority = item.CanUpload;
                    break;
                }
            }

            return blHasUploadAuthority;
        }

        #endregion

        #region 公開フォルダのグループIDを取得
        /// <summary>
        /// Takes the text before the first backslash as a group name and returns that group's
        /// JobID, or 0. For "Sales\a.csv" the list is [sales]; a path with no backslash, or one
        /// starting with a backslash (ind 0), gives 0.
        /// </summary>
        public UInt64 GetGroupID(String PublicFilePath)
        {
            UInt64 ulGroupID = 0;
            if (String.IsNullOrEmpty(PublicFilePath))
            {
                return ulGroupID;
            }

            int ind = PublicFilePath.IndexOf('\\');
            if (0 < ind)
            {
                List<String> FolderPathList = new List<string>();
                String GroupName = PublicFilePath.Remove(ind).ToLower();
                FolderPathList.Add(GroupName);
                CItemMngr cItemMngr;
                // With a one-element list the tree walk stops at the root at once, so the only way
                // to fail is that no group name matches.
                GetItemMngr(FolderPathList, out cItemMngr, out ulGroupID);
            }

            return ulGroupID;
        }

        #endregion

        #region グループ名を取得　グループIDの検索
        /// <summary>
        /// Linear search over the keys for the first group whose JobID equals ulGroupID; GroupName
        /// is String.Empty when none matches.
        /// </summary>
        public bool GetGroupName(UInt64 ulGroupID, out String GroupName)
        {
            bool blRet = false;
            GroupName = String.Empty;

            foreach (var item in m_PublicFolderInfo.Keys)
            {
                if (ulGroupID == item.JobID)
                {
                    GroupName = item.GroupName;
                    blRet = true;
                    break;
                }
            }

            return blRet;
        }
        #endregion

        #region フォルダ構成を取得　グループIDを探して、無ければグループIDを確定する
        /// <summary>
        /// Matches the first segment against group names case-insensitively and then walks the rest
        /// of the path from index 1. ulGroupID is set as soon as the name matches, even when the
        /// walk below it then fails.
        /// </summary>
        public Boolean GetItemMngr(List<String> FolderPathList, out CItemMngr cItemMngr, out UInt64 ulGroupID)
        {
            Boolean blRet = false;
            cItemMngr = null;
            ulGroupID = 0;

            if (0 < FolderPathList.Count)
            {
                foreach (var item in m_PublicFolderInfo.Keys)
                {
                    if (FolderPathList[0].ToLower() == item.GroupName.ToLower())
                    {
                        blRet = this.GetItemMngr(FolderPathList, 1, m_PublicFolderInfo[item], out cItemMngr);
                        ulGroupID = item.JobID;
                        break;
                    }
                }
            }

            return blRet;
        }
        #endregion

        #region フォルダ構成を取得　グループIDを探す
        /// <summary>
        /// Selects the group by ID instead of name; FolderPathList[0] is never compared, but the
        /// list must still be non-empty and the walk starts at index 1.
        /// </summary>
        public Boolean GetItemMngr(List<String> FolderPathList, UInt64 ulGroupID, out CItemMngr cItemMngr)
        {
            Boolean blRet = false;
            cItemMngr = null;

            if (0 < FolderPathList.Count)
            {
                foreach (var item in m_PublicFolderInfo.Keys)
                {
                    if (ulGroupID == item.JobID)
                    {
                        blRet = this.GetItemMngr(FolderPathList, 1, m_PublicFolderInfo[item], out cItemMngr);
                        ulGroupID = item.JobID;
                        break;
                    }
                }
            }

            return blRet;
        }
        #endregion

        #region フォルダ構成を取得
        /// <summary>
        /// Recursive walk: each step finds the first child folder whose name matches
        /// FolderPathList[nIndex] case-insensitively and moves one index deeper. Example: for [G,
        /// A, B] from G's root, A is found at index 1, B at index 2, and index 3 equals Count, so
        /// B's node is returned. There is no backtracking, so among folders differing only in case
        /// the first in the list wins.
        /// </summary>
        private Boolean GetItemMngr(List<String> FolderPathList, int nIndex, CItemMngr cInItemMngr, out CItemMngr cOutItemMngr)
        {
            Boolean blRet = false;
            cOutItemMngr = null;

            // A missing folder ends the loop without a match, leaving the result false and the
            // output null.
            if (nIndex < FolderPathList.Count)
            {
                foreach (var folder in cInItemMngr.FolderList)
                {
                    if (FolderPathList[nIndex].ToLower() == folder.Name.ToLower())
                    {
                        blRet = this.GetItemMngr(FolderPathList, nIndex + 1, folder, out cOutItemMngr);
                        break;
                    }
                }
            }
            else if (nIndex == FolderPathList.Count)
            {
                cOutItemMngr = cInItemMngr;
                blRet = true;
            }

            return blRet;
        }
        #endregion

        #region 公開フォルダに関するユーティリティ
        #region 公開フォルダ系のパスを公開フォルダ共通パスに変換
        /// <summary>
        /// Returns null when the path's group is unknown or when CCommonFile cannot convert the
        /// path; otherwise returns the converted path.
        /// </summary>
        public string ConvertIntoPublicFileUniVirPath(string strVirPath)
        {
            string strUniVirPath = null;

            // 公開フォルダ系のパスを公開フォルダ共通パスに変換する
            // 指定した公開フォルダパスのグループIDを取得し、変換可能化判定対象とする公開フォルダグループを絞る
            UInt64 ulGroupID = this.GetGroupID(strVirPath);

            if ((ulGroupID != 0) && !CCommonFile.GetPublicFileUniVirPath(strVirPath, ulGroupID, false, out strUniVirPath))
            {
                strUniVirPath = null;
            }
            return strUniVirPath;
        }

        #endregion

        #region 公開フォルダ共通パスを公開フォルダ系のパスに変換
        /// <summary>
        /// The group ID is taken from the common path as text by CCommonFile and must parse as
        /// UInt64; a non-numeric value or an unknown group gives null.
        /// </summary>
        public string ConvertIntoPublicFileVirPath(string strUniVirPath)
        {
            UInt64 ulGroupId = 0;
            string strGroupId = null;

            string strVirPath = null;

            // 公開フォルダ共通パスを公開フォルダ系のパスに変換する
            // 公開フォルダ共通パスからグループID取得
            if (CCommonFile.GetPublicFileGroupName(strUniVirPath, out strGroupId) && UInt64.TryParse(strGroupId, out ulGroupId))
            {
                // グループ名取得し、変換実行
                strVirPath = this.GetPublicFileVirPath(strUniVirPath, ulGroupId);
            }
            return strVirPath;
        }

        #endregion

        #region 公開フォルダ系のパスを変換
        /// <summary>
        /// Null when the ID matches no loaded group, and explicitly reset to null when the
        /// CCommonFile conversion fails.
        /// </summary>
        public string GetPublicFileVirPath(string strOrgVirPath, UInt64 ulGroupID)
        {
            string strGroupName = null;
            string strVirPath = null;

            // 公開フォルダ系のパスを変換する
            if (this.GetGroupName(ulGroupID, out strGroupName) && !CCommonFile.GetPublicFileVirPath(strOrgVirPath, strGroupName, out strVirPath))
            {
                strVirPath = null;
            }
            return strVirPath;
        }
        #endregion
        #endregion

        #region フォルダ走査

        /// <summary>
        /// Recursively fills cFolderMngr with matching files and with one child node per subfolder,
        /// including subfolders that hold no matching files. Only UnauthorizedAccessException is
        /// swallowed: items added before it are kept, and the rest of that folder is skipped. Any
        /// other exception propagates to CreateXml.
        /// </summary>
        private void GetFiles(String RootFolderPath, CFolderMngr cFolderMngr)
        {
            try
            {
                //対象ファイル
                foreach (String FilePath in System.IO.Directory.GetFiles(RootFolderPath))
                {
                    System.IO.FileInfo FileInfo = new System.IO.FileInfo(FilePath);
                    // The extension comparison is case-insensitive because both sides are lower
                    // case; a file with no extension gets an empty string and matches no entry.
                    if (m_UseExtensions.Contains(System.IO.Path.GetExtension(FileInfo.Name).ToLower()))
                    {
                        cFolderMngr.FileList.Add(FileInfo);
                    }
                }

                //下位フォルダ
                foreach (String Folder in System.IO.Directory.GetDirectories(RootFolderPath))
                {
                    CFolderMngr cNewFolderMngr = new CFolderMngr();
                    cNewFolderMngr.CreateDate = System.IO.Directory.GetCreationTime(Folder).ToString();
                    cNewFolderMngr.LastDate = System.IO.Directory.GetLastWriteTime(Folder).ToString();
                    // Child names are made relative by cutting the root off the full path that
                    // GetDirectories returns. When CCommonFile.IsLastYenMark reports true only the
                    // root's length is removed; otherwise one more character is removed as well.
                    if (CCommonFile.IsLastYenMark(RootFolderPath))
                    {
                        cNewFolderMngr.Name = Folder.Remove(0, RootFolderPath.Length);
                    }
                    else
                    {
                        // Example: root "C:\Pub" and folder "C:\Pub\Docs" remove 7 characters,
                        // leaving "Docs".
                        cNewFolderMngr.Name = Folder.Remove(0, RootFolderPath.Length + 1);
                    }

                    GetFiles(Folder, cNewFolderMngr);
                    cFolderMngr.FolderList.Add(cNewFolderMngr);
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // アクセス権のないフォルダーは読み飛ばし、ログには記録しない
            }
        }

        #endregion

        #region 作成
        /// <summary>
        /// Pairs PublicFolderInfoList[i] with FolderList[i] by index, so both lists must have the
        /// same length and order. The count attribute equals the number of groups actually written.
        /// </summary>
        private void CreateXml(String XmlPath, List<SFolderInfo> PublicFolderInfoList, List<CFolderMngr> FolderList)
        {
            //デフォルトはUTF-8
            XmlDocument WriteXml = new XmlDocument();

            //ヘッダ
            XmlElement element1 = this.WriteHeaderInformation(WriteXml);

            //ユーザー情報
            XmlElement element1u = WriteXml.CreateElement(XML_ELE_UserInfo);
            element1u.SetAttribute(XML_ATR_createParameterFile  , this.CreateParameterFile.ToString());
            element1.AppendChild(element1u);

            //グループ
            XmlElement element1g = WriteXml.CreateElement(XML_ELE_Groups);
            element1g.SetAttribute(XML_ATR_count    , PublicFolderInfoList.Count.ToString());
            for (int i = 0; i < PublicFolderInfoList.Count; i++)
            {
                this.WriteGroupInformation(PublicFolderInfoList[i], FolderList[i], WriteXml, element1g);
            }
            element1.AppendChild(element1g);

            // The root is attached only after its children are built, and after the declaration
            // that WriteHeaderInformation already appended, so the declaration stays the
            // document's first node.
            WriteXml.AppendChild(element1);

            // Creates the target directory if it is missing; Save then overwrites any existing
            // file at XmlPath.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(XmlPath));
            WriteXml.Save(XmlPath);
        }

        #region グループ
        /// <summary>
        /// Writes one Group element whose id, name and upload attributes are the ones ReadXml
        /// parses back; the upload flag is written with Boolean.ToString.
        /// </summary>
        private void WriteGroupInformation(SFolderInfo sFolderInfo, CFolderMngr cFolderMngr, XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            XmlElement elementGz = WriteXmlDocument.CreateElement(XML_ELE_ITEM_Group);
            elementGz.SetAttribute(XML_ATR_id   , sFolderInfo.JobID.ToString());
            elementGz.SetAttribute(XML_ATR_name , sFolderInfo.GroupName);
            elementGz.SetAttribute(XML_ATR_upload, sFolderInfo.CanUpload.ToString());

            //フォルダ情報
            WriteFileFolderInfo(cFolderMngr, WriteXmlDocument, elementGz);

            WriteXmlElement.AppendChild(elementGz);

        }
        /// <summary>
        /// Writes child folders depth-first before this level's files; each Folder element is
        /// filled before it is appended to its parent. File times are read from the FileInfo
        /// objects at this point.
        /// </summary>
        private void WriteFileFolderInfo(CFolderMngr cFolderMngr, XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            foreach (CFolderMngr cChildren in cFolderMngr.FolderList)
            {
                XmlElement elementz = WriteXmlDocument.CreateElement(XML_ELE_ITEM_Folder);
                elementz.SetAttribute(XML_ATR_name      , cChildren.Name);
                elementz.SetAttribute(XML_ATR_createdate, cChildren.CreateDate);
                elementz.SetAttribute(XML_ATR_lastdate  , cChildren.LastDate);

                WriteFileFolderInfo(cChildren, WriteXmlDocument, elementz);

                WriteXmlElement.AppendChild(elementz);
            }

            foreach (System.IO.FileInfo fileInfo in cFolderMngr.FileList)
            {
                XmlElement elementz = WriteXmlDocument.CreateElement(XML_ELE_ITEM_File);
                elementz.SetAttribute(XML_ATR_name      , fileInfo.Name);
                elementz.SetAttribute(XML_ATR_size      , fileInfo.Length.ToString());
                elementz.SetAttribute(XML_ATR_createdate, fileInfo.CreationTime.ToString());
                elementz.SetAttribute(XML_ATR_lastdate  , fileInfo.LastWriteTime.ToString());

                WriteXmlElement.AppendChild(elementz);
            }
        }
        #endregion

        /// <summary>
        /// Appends the XML declaration to the document and returns the root element unattached; the
        /// caller must append it after the declaration.
        /// </summary>
        private XmlElement WriteHeaderInformation(XmlDocument WriteXmlDocument)
        {
            XmlDeclaration xmldecl;
            xmldecl = WriteXmlDocument.CreateXmlDeclaration(XML_VERSION, UTF8_ENCODING, null);
            WriteXmlDocument.AppendChild(xmldecl);
            XmlElement element1 = WriteXmlDocument.CreateElement(XML_ELE_PublicFolder);
            element1.SetAttribute(XML_ATR_version, PUBLIC_XML_VERSION);

            return element1;
        }

        /// <summary>
        /// Builds one scan tree per group and writes them all. A group with an empty or
        /// non-existent PublicFolder is left out of the XML and out of the count. The method
        /// returns true whenever it finishes, and failures reach the caller as exceptions.
        /// </summary>
        public  Boolean  CreateXml(String XmlPath, List<SFolderInfo> PublicFolderInfoList)
        {
            List<CFolderMngr> FolderList = new List<CFolderMngr>();
            List<SFolderInfo> NewPublicFolderInfoList = new List<SFolderInfo>();

            for (int i = 0; i < PublicFolderInfoList.Count; i++)
            {
                CFolderMngr cTergetFolder = new CFolderMngr();
                SFolderInfo sFolderInfo = PublicFolderInfoList[i];

                if (   (!String.IsNullOrEmpty(sFolderInfo.PublicFolder))
                    && System.IO.Directory.Exists(sFolderInfo.PublicFolder))
                {
                    string strFolder = sFolderInfo.PublicFolder;
                    // A trailing separator is trimmed, as in "D:\Pub\" becoming "D:\Pub" through
                    // GetDirectoryName, except on a drive root such as "D:\", which is kept as is.
                    if (strFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        // ドライブのルートの場合は、\を除去するとエラーになるので、分岐。
                        if (sFolderInfo.PublicFolder != System.IO.Directory.GetDirectoryRoot(sFolderInfo.PublicFolder))
                        {
                            // sFolderInfo is a copy of the struct, so the trimmed path never
                            // reaches the caller's list.
                            sFolderInfo.PublicFolder = System.IO.Path.GetDirectoryName(sFolderInfo.PublicFolder);
                        }
                    }

                    this.GetFiles(sFolderInfo.PublicFolder, cTergetFolder);
                    FolderList.Add(cTergetFolder);
                    // Added together with FolderList in the same iteration, which keeps the index
                    // pairing that the private CreateXml relies on.
                    NewPublicFolderInfoList.Add(sFolderInfo);
                }
            }

            CreateXml(XmlPath, NewPublicFolderInfoList, FolderList);

            return true;
        }
        #endregion


        #region 読取
        /// <summary>
        /// Copies Folder and File child elements into cItemMngr, recursing into folders; any other
        /// child node is ignored. Attribute and element names must match exactly, and unknown
        /// attributes are skipped.
        /// </summary>
        private void ReadXml(XmlNode xmlChildNode, CItemMngr cItemMngr)
        {
            foreach (XmlNode xmlGrandChildNode in xmlChildNode.ChildNodes)
            {
                switch (xmlGrandChildNode.Name)
                {
                    case XML_ELE_ITEM_Folder:
                        CItemMngr cNewItemMngr = new CItemMngr();
                        foreach (XmlNode xmlGGrandChildNode in xmlGrandChildNode.Attributes)
                        {
                            switch (xmlGGrandChildNode.Name)
                            {
                                case XML_ATR_name:
                                    cNewItemMngr.Name = xmlGGrandChildNode.Value;
                                    break;
                                case XML_ATR_createdate:
                                    cNewItemMngr.CreateDate = xmlGGrandChildNode.Value;
                                    break;
                                case XML_ATR_lastdate:
                                    cNewItemMngr.LastDate = xmlGGrandChildNode.Value;
                                    break;
                            }
                        }
                        ReadXml(xmlGrandChildNode, cNewItemMngr);
                        cItemMngr.FolderList.Add(cNewItemMngr);
                        break;

                    case XML_ELE_ITEM_File:
                        SItemInfo sItemInfo = new SItemInfo();
                        foreach (XmlNode xmlGGrandChildNode in xmlGrandChildNode.Attributes)
                        {
                            switch (xmlGGrandChildNode.Name)
                            {
                                case XML_ATR_name:
                                    sItemInfo.Name = xmlGGrandChildNode.Value;
                                    break;
                                case XML_ATR_size:
                                    sItemInfo.Size = xmlGGrandChildNode.Value;
                                    break;
                                case XML_ATR_createdate:
                                    sItemInfo.CreateDate = xmlGGrandChildNode.Value;
                                    break;
                                case XML_ATR_lastdate:
                                    sItemInfo.LastDate = xmlGGrandChildNode.Value;
                                    break;
                            }
                        }
                        cItemMngr.FileList.Add(sItemInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the loaded groups with the contents of XmlPath. A missing or empty path returns
        /// false and keeps the previous data. Once loading has started, any exception returns false
        /// and leaves the dictionary empty or partly filled.
        /// </summary>
        public  Boolean  ReadXml(String XmlPath)
        {
            Boolean blRet = true;
            try
            {
                if (String.IsNullOrEmpty(XmlPath) || ! System.IO.File.Exists(XmlPath))
                {
                    return false;
                }

                // Cleared before parsing, so a parse error still discards the groups loaded
                // earlier.
                m_PublicFolderInfo.Clear();


                XmlDocument ReadXml = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file
                // loads.
                ReadXml.XmlResolver = null;
                ReadXml.Load(XmlPath);

                // ユーザー情報
                string strPathUserInfo = XML_ELE_PublicFolder + STR_SLASH + XML_ELE_UserInfo;
                XmlNode NodeUserInfo = ReadXml.SelectSingleNode(strPathUserInfo);
                // Without a UserInfo element CreateParameterFile keeps its current value; it is
                // not reset to the default.
                if (NodeUserInfo != null)
                {
                    foreach (XmlNode xmlChildNode in NodeUserInfo.Attributes)
                    {
                        if (XML_ATR_createParameterFile == xmlChildNode.Name)
                        {
                            this.CreateParameterFile = CCommon.ConvertString2Bool(xmlChildNode.Value, false);
                            break;
                        }
                    }
                }

                // 個別プロジェクト
                string strPathGroup = XML_ELE_PublicFolder + STR_SLASH + XML_ELE_Groups;
                XmlNode NodeGroup = ReadXml.SelectSingleNode(strPathGroup);
                if (NodeGroup != null)
                {
                    // Every child of Groups is read as a group without checking its element name,
                    // and the count attribute is never read.
                    foreach (XmlNode xmlChildNode in NodeGroup.ChildNodes)
                    {
                        SFolderInfo sFolderInfo = new SFolderInfo();
                        // A missing id attribute leaves JobID at 0, the same value the lookups use
                        // for no group.
                        sFolderInfo.JobID = 0;
                        foreach (XmlNode xmlGrandChildNode in xmlChildNode.Attributes)
                        {
                            if (XML_ATR_id == xmlGrandChildNode.Name)
                            {
                                sFolderInfo.JobID = CCommon.ConvertString2ulong(xmlGrandChildNode.Value, 0);
                            }
                            else if (XML_ATR_name == xmlGrandChildNode.Name)
                            {
                                sFolderInfo.GroupName = xmlGrandChildNode.Value;
                            }
                            else if (XML_ATR_upload == xmlGrandChildNode.Name)
                            {
                                sFolderInfo.CanUpload = CCommon.ConvertString2Bool(xmlGrandChildNode.Value, false);
                            }
                        }

                        // Groups without a name are dropped, because every lookup by path starts
                        // from the group name.
                        if (!String.IsNullOrEmpty(sFolderInfo.GroupName))
                        {
                            //フォルダ情報取得
                            CItemMngr cItemMngr = new CItemMngr();
                            this.ReadXml(xmlChildNode, cItemMngr);

                            // A second group with the same id, name and upload flag gives an equal
                            // key, so Add throws and the catch below returns false.
                            m_PublicFolderInfo.Add(sFolderInfo, cItemMngr);
                        }
                    }
                }

            }
            catch
            {
                blRet = false;
            }

            return blRet;
        }
        #endregion
    }
}
