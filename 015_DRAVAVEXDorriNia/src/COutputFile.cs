/*
 * Writes the job's output CSV from the input replicas. Each output column is a SoutItem that names
 * a file id and a 0-based column. The primary list comes from the parameters. Merges install a
 * secondary list for the length of one input, so the same output columns are filled from another
 * file. WriteFile creates the file on its first write and appends on later ones, writing one row
 * for each position in the given file's choose list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class COutputFile : IDisposable
        {
            /// <summary>
            /// Source of one output column. The default struct equality compares both fields, which
            /// SetSecondaryItems relies on when it looks items up with IndexOf.
            /// </summary>
            public struct SoutItem
            {
                /// <summary>
                /// File id whose value fills the column, or INT_PROVISIONAL_ID for an empty cell.
                /// </summary>
                private int m_nidFile;
                /// <summary>
                /// 0-based column in that file.
                /// </summary>
                private uint m_unColumn;
                public SoutItem(int nidFile, uint unColumn)
                {
                    m_nidFile = nidFile;
                    m_unColumn = unColumn;
                }
                public int FileID { get { return m_nidFile; } }
                public uint Column { get { return m_unColumn; } }
            }
            /// <summary>
            /// Links one output item, named by file id and column, to a column of the input being
            /// merged.
            /// </summary>
            public struct SItemRelation
            {
                private int m_nBaseType;
                private int m_nColPosBase;
                private int m_nColPosApnd;
                public SItemRelation(int nBaseType, int nColBase, int nColAppend)
                {
                    m_nBaseType = nBaseType;
                    // Both columns arrive 1-based and are stored 0-based.
                    m_nColPosBase = nColBase - 1;
                    m_nColPosApnd = nColAppend - 1;
                }
                public int BaseType { get { return m_nBaseType; } }
                public int BaseColumn { get { return m_nColPosBase; } }
                public int LinkedColumn { get { return m_nColPosApnd; } }
            }

            private List<string> m_vItemNames = new List<string>();

            private CTextFileInfo m_objOutFileInfo;
            /// <summary>
            /// The manager's own file list, shared rather than copied; file ids index into it.
            /// </summary>
            private List<CDeputyFile> m_vrefInFiles;
            private List<SoutItem> m_vItemsPrimary = new List<SoutItem>();
            /// <summary>
            /// Null except while a merge writes an input; WriteFile prefers it when set.
            /// </summary>
            private List<SoutItem> m_vItemsSecondary;
            private List<SoutItem> m_vItems;
            /// <summary>
            /// Counts the rows written, header included.
            /// </summary>
            private int m_cnWriteRecords;

            public string Path { get { return m_objOutFileInfo.Path; } }
            /// <summary>
            /// True once a write has created the output file; later writes append to it.
            /// </summary>
            public bool IsWritten { get { return m_cnWriteRecords > 0; } }
            /// <summary>
            /// The next write creates the output file again.
            /// </summary>
            public void Rewind() { m_cnWriteRecords = 0; }

            public COutputFile(CTextFileInfo objOutputInfo, ref List<CDeputyFile> vInFiles, List<string> vItemNames, List<SoutItem> vOutItems)
            {
                m_objOutFileInfo = objOutputInfo;
                m_vrefInFiles = vInFiles;
                m_vItemNames = vItemNames;
                m_vItemsPrimary = vOutItems;
            }
            ~COutputFile()
            {
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            protected void Dispose(bool disposing)
            {
                
            }

            // Privateメソッド
            private bool _CollectItemDatas(int nRecNo, CDeputyFile objBaseFile, ref List<string> vItemDatas)
            {
                // Builds one output row for position nRecNo in objBaseFile's choose list. Any
                // non-master id reads the column from objBaseFile itself, so secondary items
                // pointing at INT_BASEFILE_ID read the input being written. Master columns follow
                // the base record's link for that master. An unlinked record gives INVALID_RECNO
                // and so an empty cell.
                bool fOK = true;

                try
                {
                    int nidFile = 0;
                    uint unColumn = 0;
                    vItemDatas.Clear();
                    foreach (SoutItem item in m_vItems)
                    {
                        unColumn = item.Column;
                        nidFile = item.FileID;
                        if (item.FileID != CFileTransform.INT_PROVISIONAL_ID)
                        {
                            if (m_vrefInFiles[nidFile].FileType != CDeputyFile.EInFileType.EINFILE_TYPE_MASTER)
                            {
                                vItemDatas.Add(objBaseFile.GetColumnDataIndirect(nRecNo, (int)unColumn));
                            }
                            else
                            {
                                int nLinkedRecNo = objBaseFile.GetLinkedRecNoIndirect(nidFile, nRecNo);
                                vItemDatas.Add(m_vrefInFiles[nidFile].GetColumnData(nLinkedRecNo, (int)unColumn));
                            }
                        }
                        else
                        {
                            vItemDatas.Add("");
                        }
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }

            // Publicメソッド
            public List<SoutItem> GetPrimaryItems()
            {
                // Returns a copy.
                return new List<SoutItem>(m_vItemsPrimary);
            }
            /// <summary>
            /// Maps output items to input columns through fit relations. Each relation's (file,
            /// column) pair is looked up among the primary items by value, and the position found
            /// reads the relation's linked column. Example: a relation from base column 3 to merge
            /// column 5 finds the primary item (0, 2) and makes that output column read column 4 of
            /// the input. Items no relation reaches stay empty.
            /// </summary>
            public bool SetSecondaryItems(ref List<SItemRelation> vRelations)
            {
                try
                {
                    m_vItemsSecondary = new List<SoutItem>(m_vItemNames.Count);
                    for (int i = 0; i < m_vItemNames.Count; i++)
                    {
                        m_vItemsSecondary.Add(new SoutItem(CFileTransform.INT_PROVISIONAL_ID, 0));
                    }
                    foreach (SItemRelation sRelation in vRelations)
                    {
                        SoutItem type1st = new SoutItem(sRelation.BaseType, (uint)sRelation.BaseColumn);
                        int nPos1st = m_vItemsPrimary.IndexOf(type1st);
                        if (nPos1st >= 0)
                        {
                            m_vItemsSecondary[nPos1st] = new SoutItem(CFileTransform.INT_BASEFILE_ID, (uint)sRelation.LinkedColumn);
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
            }
            /// <summary>
            /// Maps output items to input columns by name: for each input column i, the first
            /// output item with the same name reads column i. Example: output names ID, Name, Qty
            /// and input header Qty, ID give columns 1, empty, 0. If the input repeats a name, the
            /// later column wins.
            /// </summary>
            public bool SetSecondaryItems(ref List<string> vItemNames)
            {
                try
                {
                    m_vItemsSecondary = new List<SoutItem>(m_vItemNames.Count);
                    for (int i = 0; i < m_vItemNames.Count; i++)
                    {
                        m_vItemsSecondary.Add(new SoutItem(CFileTransform.INT_PROVISIONAL_ID, 0));
                    }
                    int nPos1st = 0;
                    string strName1st = "";
                    for (int i = 0; i < vItemNames.Count; i++)
                    {
                        strName1st = vItemNames[i];
                        nPos1st = m_vItemNames.IndexOf(strName1st);
                        if (nPos1st >= 0)
                        {
                            m_vItemsSecondary[nPos1st] = new SoutItem(CFileTransform.INT_BASEFILE_ID, (uint)i);
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
            }
            /// <summary>
            /// Copies the given list as is, one entry per output column.
            /// </summary>
            public bool SetSecondaryItems(ref List<SoutItem> vItems)
            {
                try
                {
                    m_vItemsSecondary = new List<SoutItem>(vItems);
                    return true;
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
            }
            public void DisposeSecondaryItems()
            {
                m_vItemsSecondary = null;
            }
            /// <summary>
            /// nidBaseFile indexes the shared file list.
            /// </summary>
            public bool WriteFile(int nidBaseFile)
            {
                CDeputyFile objBaseFile = m_vrefInFiles[nidBaseFile];
                return WriteFile(objBaseFile);
            }
            public bool WriteFile(CDeputyFile objBaseFile)
            {
                bool fOK = true;

                try
                {
                    // ここでどっち使うか判断
                    if (m_vItemsSecondary != null)
                    {
                        m_vItems = m_vItemsSecondary;
                    }
                    else
                    {
                        m_vItems = m_vItemsPrimary;
                    }

                    bool fAppend = false;
                    // m_cnWriteRecords is raised for the header row and for each data row, so append
                    // mode follows any earlier write.
                    if (m_cnWriteRecords > 0)
                    {
                        fAppend = true; // APPEND MODE
                    }
                    else
                    {
                        fAppend = false; // CREATE MODE
                        m_cnWriteRecords = 0;
                    }

                    // With append off the file is created again, which is how Rewind restarts the
                    // output.
                    using (CCsvWrite objCsvWrite = new CCsvWrite(m_objOutFileInfo.Path, fAppend))
                    {
                        CFileTransform.CheckUserAbort();

                        // The header goes only at the start of a new file, and only when the
                        // output settings have a name record.
                        if (fAppend == false && m_objOutFileInfo.HaveName == CTextFileInfo.ENameRecord.ENMREC_HAVE_NAME)
                        {
                            objCsvWrite.WriteCellData(m_vItemNames);
                            m_cnWriteRecords++;
                        }
                        List<string> vColumnDatas = new List<string>();
                        // These are positions, not record numbers, so rows come out in the file's
                        // current chosen order.
                        for (int i = 1; i <= objBaseFile.ChooseRecords; i++)
                        {
                            _CollectItemDatas(i, objBaseFile, ref vColumnDatas); // Nの先頭
                            objCsvWrite.WriteCellData(vColumnDatas);
                            m_cnWriteRecords++;
                        }
                        // Closes the stream of every input replica; later reads reopen them on
                        // demand.
                        foreach (CDeputyFile objFile in m_vrefInFiles)
                        {
                            objFile.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
        }
    }
}
