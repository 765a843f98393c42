/*
 * Adds the records of a second input, either a single file or every matching file of a folder, to
 * the job's output. The merge type picks one of three ways. By position, columns line up by index.
 * By name, each input column goes to the output item with the same name. Custom uses fit relations
 * to map input columns to output items. The name and custom merges write the base file first and
 * then each input through COutputFile's secondary item list, which says where each output cell
 * comes from; the positional merge appends to the base replica or to the written output instead.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CMergeProc : CTransformProc
        {
            private int m_nidFileBase;
            private int m_idFileMerge;
            /// <summary>
            /// Folder search pattern passed to Directory.EnumerateFiles.
            /// </summary>
            private string m_strWildCard = "";
            private CFileTransform.EMergeFrom m_eMergeFrom;
            private CFileTransform.EMergeType m_eMergeType;
            private CFileTransform.EMergeDirection m_eMergeDirection;
            /// <summary>
            /// Fit relations for the custom merge; null until SetRelationInfo is called.
            /// </summary>
            private List<CFileTransform.COutputFile.SItemRelation> m_vRelationInfo;
            public int BaseFileID { get { return m_nidFileBase; } }
            public int MergeFileID { get { return m_idFileMerge; } }
            public CFileTransform.EMergeFrom MergeFrom { get { return m_eMergeFrom; } }
            public CFileTransform.EMergeType MergeType { get { return m_eMergeType; } }
            public CMergeProc(int nidFileBase, int idFileMerge, CFileTransform.EMergeFrom eMergeFrom, CFileTransform.EMergeType eMergeType, CFileTransform.EMergeDirection eMergeDirection, string strWildCard) : base(ETrasformType.ETRANSFM_TYPE_MERGE)
            {
                m_nidFileBase = nidFileBase;
                m_idFileMerge = idFileMerge;
                m_eMergeFrom = eMergeFrom;
                m_eMergeType = eMergeType;
                m_eMergeDirection = eMergeDirection;
                m_strWildCard = strWildCard;
                m_vRelationInfo = null;
            }

            /// <summary>
            /// Lists the files directly inside the folder that match the wildcard, as names
            /// relative to it. The folder path ends with a separator, which is how IsFolder is
            /// decided, so cutting its length off leaves the bare name: "in\a.csv" under folder
            /// "in\" becomes "a.csv".
            /// </summary>
            private bool _CollectFilesInTheFolder(string strFolderPath, string strWildCard, ref List<string> vFileNames)
            {
                bool fOK = true;

                try
                {
                    IEnumerable<string> vFileFullPath = System.IO.Directory.EnumerateFiles(strFolderPath, strWildCard, System.IO.SearchOption.TopDirectoryOnly);

                    vFileNames = new List<string>();
                    foreach (string strFile in vFileFullPath)
                    {
                        string strFileName = strFile.Substring(strFolderPath.Length);
                        vFileNames.Add(strFileName);
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            /// <summary>
            /// Writes the base file, then each input file with its columns matched to output items
            /// by header name. Output items with no matching name come out empty. Files are taken
            /// in the order the folder listing returns them.
            /// </summary>
            private bool _ExecuteByNamedMerge(CFileTransform objFTMngr)
            {
                bool fOK = true;

                try
                {
                    float sfPstep = 0;
                    CDeputyFile objBaseFile = null;
                    CDeputyFile objMergeFile = null;
                    COutputFile objOutputFile = null;

                    List<string> vMergeFiles = new List<string>();
                    string strSourceFolder = "";

                    CFileTransform.NotifyMessage(sfPstep, "\r\n【ファイル統合】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetDeputyFile(MergeFileID, ref objMergeFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);

                    // For a single file, the folder and the name are split so both cases combine
                    // them the same way below.
                    strSourceFolder = objMergeFile.Path;
                    if (objMergeFile.IsFolder == true)
                    {
                        CFileTransform.NotifyMessage(sfPstep, string.Format("\r\n対象：{0}", strSourceFolder));
                        CFileTransform.NotifyProcessMessage("\r\nファイル一覧作成 ");
                        if (!_CollectFilesInTheFolder(strSourceFolder, m_strWildCard, ref vMergeFiles))
                        {
                            CFileTransform.NotifyProcessMessage("\r\n【ファイル統合】終了");
                            return false;
                        }
                        CFileTransform.NotifyProcessMessage("終了");
                    }
                    else
                    {
                        vMergeFiles.Add(Path.GetFileName(strSourceFolder));
                        strSourceFolder = Path.GetDirectoryName(strSourceFolder);
                    }
                    // Progress is split evenly between the base write and each input, so with
                    // three files each part is 25.
                    float sfPstepNow = 100f / (vMergeFiles.Count + 1);

                    CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                    CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                    // This first write creates the output and its header; every later write
                    // appends.
                    fOK = objOutputFile.WriteFile(BaseFileID);
                    if (fOK)
                    {
                        CFileTransform.StepupProgress(ref sfPstep, sfPstepNow);
                        CFileTransform.NotifyProcessMessage("終了");
                        foreach (string strFileName in vMergeFiles)
                        {
                            // Each input copies the merge file's read settings, with only the path
                            // changed.
                            CDeputyFile objInFile = new CDeputyFile(new CTextFileInfo(objMergeFile.SourceInfo) { Path = Path.Combine(strSourceFolder, strFileName) },
                                                                    CDeputyFile.EInFileType.EINFILE_TYPE_APPEND);
                            CFileTransform.NotifyProcessMessage(string.Format("\r\n対象：{0}", Path.GetFileName(objInFile.Path)));
                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルの読み込み ");
                            fOK = objInFile.BuildReplica();
                            if (!fOK) break;
                            CFileTransform.NotifyProcessMessage("終了");

                            List<string> vItemNames = null;
                            objInFile.GetItemNames(ref vItemNames);
                            // Maps each output item to the input column with the same name. An
                            // input without a name record gives an empty name list, so every cell
                            // comes out empty.
                            fOK = objOutputFile.SetSecondaryItems(ref vItemNames);
                            if (!fOK) break;

                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                            // Writes every row of the input in file order, since its choose list
                            // was built without a filter.
                            fOK = objOutputFile.WriteFile(objInFile);
                            if (!fOK) break;
                            CFileTransform.NotifyProcessMessage("終了");
                            CFileTransform.StepupProgress(ref sfPstep, sfPstepNow);
                        }
                        // Clears the mapping so later writes use the primary items again.
                        objOutputFile.DisposeSecondaryItems();
                    }
                    CFileTransform.NotifyProcessMessage("\r\n【ファイル統合】終了");
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            /// <summary>
            /// Writes the base file, then the merge file with its columns placed by the fit
            /// relations. Progress moves by 30, 40 and 30 across the three stages.
            /// </summary>
            private bool _ExecuteCustomMerge(CFileTransform objFTMngr)
            {
                bool fOK = true;

                try
                {
                    float sfPstep = 0;
                    CDeputyFile objBaseFile = null;
                    CDeputyFile objMergeFile = null;
                    COutputFile objOutputFile = null;

                    CFileTransform.NotifyMessage(sfPstep, "\r\n【ファイル統合】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetDeputyFile(MergeFileID, ref objMergeFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);

                    CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                    CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                    // Creates the output from the base records and the primary items.
                    fOK = objOutputFile.WriteFile(BaseFileID);
                    if (fOK)
                    {
                        CFileTransform.StepupProgress(ref sfPstep, 30);
                        CFileTransform.NotifyProcessMessage("終了");

                        CFileTransform.NotifyProcessMessage(string.Format("\r\n対象：{0}", objMergeFile.Path));
                        CFileTransform.NotifyMessage(sfPstep, "\r\nファイルの読み込み ");
                        fOK = objMergeFile.BuildReplica();
                        if (fOK)
                        {
                            CFileTransform.StepupProgress(ref sfPstep, 40);
                            CFileTransform.NotifyProcessMessage("終了");

                            // Relations map output items to merge-file columns; items no relation
                            // reaches are empty.
                            fOK = objOutputFile.SetSecondaryItems(ref m_vRelationInfo);
                            if (fOK)
                            {
                                CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                                // MergeFileID indexes the merge file in the manager's list, so its
                                // rows are written through the secondary items.
                                fOK = objOutputFile.WriteFile(MergeFileID);
                                if (fOK)
                                {
                                    CFileTransform.StepupProgress(ref sfPstep, 30);
                                    CFileTransform.NotifyProcessMessage("終了");
                                    objOutputFile.DisposeSecondaryItems();
                                }
                            }
                        }
                    }
                    CFileTransform.NotifyProcessMessage("\r\n【ファイル統合】終了");
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            private bool _ExecuteByPositionMerge(CFileTransform objFTMngr)
            {
                // Appends the records of the merge file, or of every file of the merge folder that
                // matches the wildcard, column by column. While the output is not written yet
                // (APPEND, APPEND_JOIN) they are added to the base file's replica, so the joins and
                // the sort step that follow see them. Once the sort step has written the output
                // (FRONT_APPEND, REAR_APPEND) they are written after the base records, or before
                // them for BEFOREBASE, with the master and "NF" columns left empty.
                bool fOK = true;

                try
                {
                    float sfPstep = 0;
                    CDeputyFile objBaseFile = null;
                    CDeputyFile objMergeFile = null;
                    COutputFile objOutputFile = null;

                    List<string> vMergeFiles = new List<string>();
                    string strSourceFolder = "";

                    CFileTransform.NotifyMessage(sfPstep, "\r\n【ファイル連結】開始");
                    objFTMngr.GetDeputyFile(BaseFileID, ref objBaseFile);
                    objFTMngr.GetDeputyFile(MergeFileID, ref objMergeFile);
                    objFTMngr.GetOutputFile(ref objOutputFile);

                    strSourceFolder = objMergeFile.Path;
                    if (objMergeFile.IsFolder == true)
                    {
                        CFileTransform.NotifyMessage(sfPstep, string.Format("\r\n対象：{0}", strSourceFolder));
                        CFileTransform.NotifyProcessMessage("\r\nファイル一覧作成 ");
                        if (!_CollectFilesInTheFolder(strSourceFolder, m_strWildCard, ref vMergeFiles)) return false;
                        // Ordinal sorting fixes the order in which files are appended, whatever
                        // order the folder listing gives.
                        vMergeFiles.Sort(StringComparer.Ordinal);
                        CFileTransform.NotifyProcessMessage("終了");
                    }
                    else
                    {
                        vMergeFiles.Add(Path.GetFileName(strSourceFolder));
                        strSourceFolder = Path.GetDirectoryName(strSourceFolder);
                    }
                    float sfPstepNow = 100f / (vMergeFiles.Count + 1);

                    if (!objOutputFile.IsWritten)
                    {
                        foreach (string strFileName in vMergeFiles)
                        {
                            CTextFileInfo objInFileInfo = new CTextFileInfo(objMergeFile.SourceInfo) { Path = Path.Combine(strSourceFolder, strFileName) };
                            CFileTransform.NotifyProcessMessage(string.Format("\r\n対象：{0}", strFileName));
                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルの読み込み ");
                            // The base file's choose list grows with each appended record, so the
                            // joins and the sort step see them. The input file is not filtered.
                            fOK = objBaseFile.AppendToReplica(objInFileInfo);
                            if (!fOK) break;
                            CFileTransform.NotifyProcessMessage("終了");
                            CFileTransform.StepupProgress(ref sfPstep, sfPstepNow);
                        }
                    }
                    else
                    {
                        // An appended file has no master links, so master columns come out empty.
                        List<COutputFile.SoutItem> vItems = new List<COutputFile.SoutItem>();
                        foreach (COutputFile.SoutItem item in objOutputFile.GetPrimaryItems())
                        {
                            CDeputyFile objItemFile = null;
                            // Items of the base or merge file keep their column index, which is
                            // then read from the appended file. GetDeputyFile fails for the
                            // provisional id, so "NF" items also fall to the empty branch.
                            if (objFTMngr.GetDeputyFile(item.FileID, ref objItemFile) && objItemFile.FileType != CDeputyFile.EInFileType.EINFILE_TYPE_MASTER)
                            {
                                vItems.Add(item);
                            }
                            else
                            {
                                // The provisional id makes this cell come out empty.
                                vItems.Add(new COutputFile.SoutItem(CFileTransform.INT_PROVISIONAL_ID, 0));
                            }
                        }
                        fOK = objOutputFile.SetSecondaryItems(ref vItems);
                        if (fOK && m_eMergeDirection == CFileTransform.EMergeDirection.EMERGE_DIRECT_BEFOREBASE)
                        {
                            // The appended records go first, so the output is written again
                            // from its start and the base records follow them.
                            objOutputFile.Rewind();
                        }
                        CFileTransform.NotifyProcessMessage(string.Format("\r\n出力先：{0}", objOutputFile.Path));
                        foreach (string strFileName in vMergeFiles)
                        {
                            // This check also stops the loop when SetSecondaryItems failed.
                            if (!fOK) break;
                            CDeputyFile objInFile = new CDeputyFile(new CTextFileInfo(objMergeFile.SourceInfo) { Path = Path.Combine(strSourceFolder, strFileName) },
                                                                    CDeputyFile.EInFileType.EINFILE_TYPE_APPEND);
                            CFileTransform.NotifyProcessMessage(string.Format("\r\n対象：{0}", strFileName));
                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルの読み込み ");
                            // Each input is read in full into its own replica.
                            fOK = objInFile.BuildReplica();
                            if (!fOK) break;
                            CFileTransform.NotifyProcessMessage("終了");
                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                            fOK = objOutputFile.WriteFile(objInFile);
                            // Disposing lets the replica delete its spill file before the next
                            // input is read.
                            objInFile.Dispose();
                            if (!fOK) break;
                            CFileTransform.NotifyProcessMessage("終了");
                            CFileTransform.StepupProgress(ref sfPstep, sfPstepNow);
                        }
                        objOutputFile.DisposeSecondaryItems();
                        if (fOK && m_eMergeDirection == CFileTransform.EMergeDirection.EMERGE_DIRECT_BEFOREBASE)
                        {
                            CFileTransform.NotifyMessage(sfPstep, "\r\nファイルへ書き込み ");
                            // With the appended records already written first, the base records
                            // follow them using the primary items, since the secondary list has
                            // been cleared.
                            fOK = objOutputFile.WriteFile(BaseFileID);
                            CFileTransform.NotifyProcessMessage("終了");
                        }
                    }
                    CFileTransform.NotifyProcessMessage("\r\n【ファイル連結】終了");
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            /// <summary>
            /// Sets the relations used only by the custom merge; the list is kept by reference.
            /// </summary>
            public void SetRelationInfo(List<CFileTransform.COutputFile.SItemRelation> vRelations)
            {
                m_vRelationInfo = vRelations;
            }
            public override bool Execute(CFileTransform objFTMngr)
            {
                bool fOK = true;

                // A merge type outside the three cases leaves fOK true without doing anything.
                switch (MergeType)
                {
                    case CFileTransform.EMergeType.EMERGE_TYPE_BYNAME: fOK = _ExecuteByNamedMerge(objFTMngr); break;
                    case CFileTransform.EMergeType.EMERGE_TYPE_BYCUSTOM: fOK = _ExecuteCustomMerge(objFTMngr); break;
                    case CFileTransform.EMergeType.EMERGE_TYPE_BYPOSITION: fOK = _ExecuteByPositionMerge(objFTMngr); break;
                }

                return fOK;
            }
        }
    }
}
