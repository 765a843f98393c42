/*
 * Wraps one input CSV. BuildReplica copies every data row into a CReplica and keeps a separate
 * choose list of 1-based replica record numbers, which filters, limits, sorts and joins reorder or
 * shrink without touching the stored rows. The "indirect" readers take a 1-based position in that
 * list and map it to a record, so writers follow the current choice and order. Master links are
 * kept per joined file as a register of master record numbers indexed by base record; CJoinProc
 * fills them, and COutputFile and the linked-record sort read them back. BuildReplica must run
 * before any read, sort or link call, since those use the replica it creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        // テンポラリファイル（疑似ファイル）
        public class CDeputyFile : IDisposable
        {
            /// <summary>
            /// COutputFile treats MASTER inputs specially and reads them through master links.
            /// Every other type is read from the file being written.
            /// </summary>
            public enum EInFileType
            {
                EINFILE_TYPE_BASEDATA = 0,
                EINFILE_TYPE_MASTER,       // 結合マスタ
                EINFILE_TYPE_APPEND,
                EINFILE_TYPE_BOTTOM
            };
            /// <summary>
            /// The constructor decides this from the path: FILE when the path names a file, FOLDER
            /// when it ends in a separator, NONE when the path is null.
            /// </summary>
            public enum ESourceMaterial
            {
                ESRCMATERIAL_NONE = 0,
                ESRCMATERIAL_FILE,
                ESRCMATERIAL_FOLDER,
                ESRCMATERIAL_BOTTOM
            };
            /// <summary>
            /// Format for the generated name of a column that has no name record;
            /// CSummarizeProc.ItemName fills it with the 1-based column number.
            /// </summary>
            public const string DEF_ITEMNAME_FMT = "項目{0}";
            /// <summary>
            /// Record numbers are 1-based, so 0 never names a record; replica and master reads
            /// return an empty string for it.
            /// </summary>
            public const int INVALID_RECNO = 0;

            /// <summary>
            /// Filled only from a name record; it stays empty for files without one.
            /// </summary>
            private List<string> m_vItemNames = new List<string>();

            private CTextFileInfo m_objSourceInfo;  
            private CDeputyFile.EInFileType m_eSourceType;             
            private CDeputyFile.ESourceMaterial m_eMaterial;          
            /// <summary>
            /// The most chosen records BuildReplica keeps; 0 or less means no limit.
            /// </summary>
            private int m_cnRecordsLimit;                        
            /// <summary>
            /// Byte length of the source file, measured in the constructor; it stays 0 for folders.
            /// </summary>
            private long m_lSourceLength;                        
            private CReplica m_objReplica;                          

            /// <summary>
            /// 1-based replica record numbers in the current output order; position i (1-based)
            /// refers to the entry at index i-1.
            /// </summary>
            private List<int> m_vChooseRecNo = new List<int>();            

            /// <summary>
            /// One SMasterLink per joined master file, created on the first PrepareMasterLink.
            /// </summary>
            private List<SMasterLink> m_vMasterLink = null;    

            /// <summary>
            /// Counts every stored row, including rows the filter did not choose.
            /// </summary>
            public int Records { get { return m_objReplica != null ? m_objReplica.Records : 0; } }
            public int ChooseRecords { get { return m_vChooseRecNo.Count; } }
            public CDeputyFile.EInFileType FileType { get { return m_eSourceType; } }
            public string Path { get { return m_objSourceInfo.Path; } }
            public bool IsFolder { get { return m_eMaterial == ESourceMaterial.ESRCMATERIAL_FOLDER ? true : false; } }
            public CTextFileInfo SourceInfo { get { return m_objSourceInfo; } }
            // コンストラクタ
            public CDeputyFile(CTextFileInfo objSourceInfo, 
                               CDeputyFile.EInFileType eInFileType,   
                               int cnRecLimit = 0)
            {
                m_objSourceInfo = objSourceInfo;
                m_eSourceType = eInFileType;
                m_lSourceLength = 0;
                m_cnRecordsLimit = cnRecLimit;

                m_eMaterial = ESourceMaterial.ESRCMATERIAL_NONE;
                // GetFileName gives "" for a path ending in a separator and null for a null path,
                // which is how file, folder and none are told apart.
                string strPathParts = System.IO.Path.GetFileName(m_objSourceInfo.Path);
                if (strPathParts != null)
                {
                    if (strPathParts != string.Empty)
                    {
                        m_eMaterial = ESourceMaterial.ESRCMATERIAL_FILE;

                        try
                        {
                            // FileInfo.Length throws when the file does not exist. Constructing
                            // with a missing file path therefore records the error and rethrows it
                            // to the caller.
                            FileInfo objFileInfo = new FileInfo(m_objSourceInfo.Path);
                            m_lSourceLength = objFileInfo.Length;
                        }
                        catch (Exception e)
                        {
                            CFileTransform.SCErrorInfo.NotifyException(e);
                            throw e;
                        }
                    }
                    else // ファイル名が無い=フォルダ指定なら
                    {
                        m_eMaterial = ESourceMaterial.ESRCMATERIAL_FOLDER;
                    }
                }
            }
            // デストラクタ
            ~CDeputyFile()
            {
                this.Dispose();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            protected void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Disposing the replica lets it delete its spill file if it moved to file
                    // mode.
                    if (m_objReplica != null) m_objReplica.Dispose();
                }
            }

            // Privateメソッド
            private bool _ConvertReplicaRecordNo(int nIndirectRecNo, ref int nRecNo)
            {
                // Maps a 1-based position in the choose list to its replica record number. It
                // returns true only when both the position and the record are in range. Example:
                // with choose list [7, 2, 5], position 1 gives record 7, and position 4 fails.
                bool fDone = false;

                if (m_objReplica != null)
                {
                    if (nIndirectRecNo > 0 && nIndirectRecNo <= m_vChooseRecNo.Count)
                    {
                        nRecNo = m_vChooseRecNo[nIndirectRecNo - 1];    // index: 0～
                        if (nRecNo > 0 && nRecNo <= m_objReplica.Records)
                        {
                            fDone = true;
                        }
                        else
                        {
                            nRecNo = nIndirectRecNo;
                        }
                    }
                }
                return fDone;
            }
            /// <summary>
            /// Tests one row against the filter, where Column is 1-based. Text values compare
            /// ordinally and numbers compare as doubles. A cell that does not parse leaves the
            /// comparison at 0, so it passes EQ, GE and LE and fails NE, GT and LT. An operator
            /// outside the switch leaves the result false.
            /// </summary>
            private bool _FilterRecord(ref CFileTransform.SFilterInfo sFilter, ref List<string> vColumnData)
            {
                bool fOK = false;

                try
                {
                    int nZeroBasedColumn = (int)(sFilter.Column - 1);
                    string str = vColumnData[nZeroBasedColumn];

                    int nCompared = 0; // 基準よりデータ値が小さい場合-1、同じ場合0、大きい場合1
                    if (sFilter.TypeofValue == ECompareType.ECOMP_TYPE_TEXT)
                    {
                        nCompared = string.Compare(str, sFilter.Text, StringComparison.Ordinal);
                    }
                    else
                    {
                        double d = 0;
                        if (Double.TryParse(str, out d))
                        {
                            if (d < sFilter.Value) nCompared = -1;
                            else if (d > sFilter.Value) nCompared = +1;
                            else                       nCompared = 0;
                        }   
                    }
                    switch (sFilter.CompOperator)
                    {
                        case ECompareOpe.ECOMP_OPE_EQ: fOK = nCompared == 0 ? true : false; break;
                        case ECompareOpe.ECOMP_OPE_NE: fOK = nCompared != 0 ? true : false; break;
                        case ECompareOpe.ECOMP_OPE_GT: fOK = nCompared >  0 ? true : false; break;
                        case ECompareOpe.ECOMP_OPE_GE: fOK = nCompared >= 0 ? true : false; break;
                        case ECompareOpe.ECOMP_OPE_LE: fOK = nCompared <= 0 ? true : false; break;
                        case ECompareOpe.ECOMP_OPE_LT: fOK = nCompared <  0 ? true : false; break;
                    }
                }
                catch (Exception e)
                {
                    // A filter column beyond the row throws here; the row is then not chosen and
                    // the exception is recorded.
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }

            // Publicメソッド
            public bool BuildReplica()
            {
                // An SFilterInfo built from a column alone has the NOTDEFINE operator, so every
                // row is chosen.
                CFileTransform.SFilterInfo sNull = new CFileTransform.SFilterInfo(0);
                return BuildReplica(sNull);
            }
            /// <summary>
            /// Reads the source into a new replica and rebuilds the choose list from scratch. Every
            /// data row is stored, but only rows that pass the filter are chosen, up to the record
            /// limit. Returns false for a folder path, an empty file, a bad name or data position,
            /// a failed write or an exception.
            /// </summary>
            public bool BuildReplica(CFileTransform.SFilterInfo sFilter)
            {
                bool fOK = false;

                if (IsFolder == true)
                {
                    SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_ILLEGAL_FILEPATH);
                    return fOK;
                }
                try
                {
                    string strFolder = CFileTransform.WorkFolder();

                    int cnItem = 0;
                    bool fNeedFilter = sFilter.CompOperator != CFileTransform.ECompareOpe.ECOMP_OPE_NOTDEFINE ? true : false;
                    int nAllRecNo = 0;

                    m_vChooseRecNo = new List<int>();
                    // Both the list and the replica are replaced, so calling BuildReplica again
                    // starts over with no chosen records.
                    m_objReplica = new CReplica(strFolder, 0);

                    using (CCsvRead objCSVRead = new CCsvRead(m_objSourceInfo.ToReadFileInfo()))
                    {
                        List<string> vColumnDatas = new List<string>();
                        if (objCSVRead.Peek == true)
                        {
                            // With a name record, the item count comes from it. Every later row is
                            // stored with that many columns: extra cells are dropped and missing
                            // ones are stored empty.
                            if (m_objSourceInfo.HaveName == CTextFileInfo.ENameRecord.ENMREC_HAVE_NAME)
                            {
                                if (objCSVRead.MoveRowIndex(m_objSourceInfo.NamePosition))
                                {
                                    objCSVRead.GetCellData(ref m_vItemNames);
                                    cnItem = m_vItemNames.Count;
                                    m_objReplica.Items = cnItem;
                                    fOK = true;
                                }
                                else // 項目名定義行の指定不正（エラー）
                                {
                                    SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_INVALID_ITEMSTART);
                                }
                            }
                            // At this point fOK is true when the names were read, or when the file
                            // has no name record and so needed none.
                            if (objCSVRead.MoveRowIndex(m_objSourceInfo.DataPosition))
                            {
                                fOK = fOK || m_objSourceInfo.HaveName != CTextFileInfo.ENameRecord.ENMREC_HAVE_NAME;
                            }
                            else // データ行の指定不正（エラー）
                            {
                                SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_INVALID_DATASTART);
                            }
                        }
                        else // からファイルだ（エラー）
                        {
                            SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_EMPTY_DATAFILE);
                        }

                        // Each error above leaves fOK false, so the loop does not run after any of
                        // them.
                        while (fOK && objCSVRead.Peek)
                        {
                            CFileTransform.CheckUserAbort();
                            objCSVRead.GetCellData(ref vColumnDatas);
                            // Without a name record, the first data row fixes the column count.
                            if (cnItem == 0)
                            {
                                cnItem = vColumnDatas.Count;
                                m_objReplica.Items = cnItem;
                            }
                            fOK = m_objReplica.WriteData(ref vColumnDatas);
                            if (!fOK) break;

                            nAllRecNo++;

                            if (fNeedFilter)
                            {
                                if (_FilterRecord(ref sFilter, ref vColumnDatas))
                                {
                                    m_vChooseRecNo.Add(nAllRecNo);
                                }
                            }               
                            else
                            {
                                m_vChooseRecNo.Add(nAllRecNo);
                            }

                            // Reading stops once the limit of chosen rows is reached, so rows
                            // after that point are not stored at all. Example: limit 100 with a
                            // filter keeps reading until 100 rows have passed it.
                            if (m_cnRecordsLimit > 0 && m_vChooseRecNo.Count == m_cnRecordsLimit) break;
                        }
                    }
                    // Flushes and closes the writer so that the replica can be read afterwards.
                    m_objReplica.Close();
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            /// <summary>
            /// Adds every data row of another file to the end of the replica and of the choose
            /// list, numbering on from the current record count. No filter or record limit is
            /// applied. A name record, if any, is skipped by starting at the data position. Rows
            /// are stored with the replica's existing column count.
            /// </summary>
            public bool AppendToReplica(CTextFileInfo objAppendFile)
            {
                bool fOK = true;
                try
                {
                    using (CCsvRead objCSVRead = new CCsvRead(objAppendFile.ToReadFileInfo()))
                    {
                        List<string> vColumnDatas = new List<string>();

                        // Captured before writing so the new numbers follow the existing ones:
                        // with 10 stored records, the first appended row becomes record 11.
                        int nLastRecNo = m_objReplica.Records;
                        fOK = m_objReplica.OpenAppendMode();
                        if (fOK)
                        {
                            fOK = objCSVRead.MoveRowIndex(objAppendFile.DataPosition);
                        }
                        while (fOK && objCSVRead.Peek)
                        {
                            CFileTransform.CheckUserAbort();
                            objCSVRead.GetCellData(ref vColumnDatas);
                            fOK = m_objReplica.WriteData(ref vColumnDatas);
                            if (fOK)
                            {
                                nLastRecNo++;
                                m_vChooseRecNo.Add(nLastRecNo);
                            }
                        }
                        m_objReplica.Close();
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
            /// Resets the choice to all stored records in file order, 1 to Records, discarding any
            /// filter or sort.
            /// </summary>
            public void InitializeChooseRecords()
            {
                m_vChooseRecNo = new List<int>(m_objReplica.Records);
                for (int i = 1; i <= m_objReplica.Records; i++)
                {
                    m_vChooseRecNo.Add(i);
                }
            }
            // Replicaのみ処理
            public bool OpenReadOnly()
            {                
                // Fails when no replica has been built yet.
                return m_objReplica != null && m_objReplica.OpenReadMode();
            }
            public void Close()
            {
                if (m_objReplica != null) 
                {
                    m_objReplica.Close();
                }
            }
            /// <summary>
            /// nRecNo is a position in the choose list and is converted to a record number before
            /// reading. An out-of-range position returns false.
            /// </summary>
            public bool ReadDirect(int nRecNo, ref List<string> vColumnDatas)
            {
                bool fOK = _ConvertReplicaRecordNo(nRecNo, ref nRecNo);
                if (fOK)
                {
                    fOK = m_objReplica.ReadData(nRecNo, ref vColumnDatas);
                }
                return fOK;
            }
            /// <summary>
            /// Takes a replica record number directly, not a position. An out-of-range number gives
            /// an empty string.
            /// </summary>
            public string GetColumnData(int nRecNo, int nColumn)
            {
                string strColumn = string.Empty;

                if (m_objReplica != null)
                {
                    strColumn = m_objReplica.GetColumnData(nRecNo, nColumn);
                }
                return strColumn;
            }
            /// <summary>
            /// Same as GetColumnData, but nRecNo is a position in the choose list, so output
            /// writers read rows in the current chosen order.
            /// </summary>
            public string GetColumnDataIndirect(int nRecNo, int nColumn)
            {
                string strColumn = string.Empty;

                if (_ConvertReplicaRecordNo(nRecNo, ref nRecNo))
                {
                    strColumn = m_objReplica.GetColumnData(nRecNo, nColumn);
                }
                return strColumn;
            }
            /// <summary>
            /// Sorting the record numbers puts the chosen rows back into file order, which is what
            /// the BASE record order asks for.
            /// </summary>
            public bool DoSort()
            {
                bool fOK = true;

                try
                {
                    if (m_objReplica != null)
                    {
                        if (m_vChooseRecNo.Count > 1)
                        {
                            m_vChooseRecNo.Sort();
                        }
                    }
                    else
                    {
                        fOK = false;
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
            /// Orders the chosen rows by the record number linked in the last registered master, so
            /// they follow that master's order. Rows with no link go last, and ties keep file
            /// order.
            /// </summary>
            public bool DoSortByLinkedRecord()
            {
                bool fOK = true;

                try
                {
                    if (m_objReplica != null)
                    {
                        if (m_vChooseRecNo.Count > 1)
                        {
                            CDeputyFile.CLinkedOrder myOrder = new CDeputyFile.CLinkedOrder(this);
                            m_vChooseRecNo.Sort(myOrder);
                        }
                    }
                    else
                    {
                        fOK = false;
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
            /// Orders the chosen rows by the ordinal value of the 0-based column, with ties broken
            /// by record number so equal keys keep file order. Caching is on only during the sort,
            /// because its comparer reads the same records many times.
            /// </summary>
            public bool DoSort(int nColumn)
            {
                bool fOK = true;

                try
                {
                    if (m_objReplica != null)
                    {
                        if (m_vChooseRecNo.Count > 1)
                        {
                            m_objReplica.EnableCache = true;
                            CReplica.CIndexOrder myOrder = new CReplica.CIndexOrder(m_objReplica, nColumn);
                            m_vChooseRecNo.Sort(myOrder);
                            m_objReplica.EnableCache = false;
                        }
                    }
                    else
                    {
                        fOK = false;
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
            /// Returns in nRegister the link register for the master file. It reuses and zeroes an
            /// existing register for the same file id, or else adds a new one sized to the current
            /// record count. LinkMasterRecord and GetLinkedRecNo take this register index.
            /// </summary>
            public bool PrepareMasterLink(int nidFile, ref int nRegister)
            {
                bool fOK = true;
                bool fNew = true;
                try
                {
                    if (m_objReplica != null)
                    {
                        if (m_vMasterLink == null) m_vMasterLink = new List<SMasterLink>();
                        if (m_vMasterLink.Count > 0)
                        {
                            nRegister = 0;
                            foreach (SMasterLink item in m_vMasterLink)
                            {
                                if (item.m_nidFile == nidFile)
                                {
                                    // Clear runs on the foreach copy, but the struct holds only a
                                    // reference to its list, so the stored register is zeroed as
                                    // well.
                                    item.Clear();
                                    fNew = false;
                                    break;
                                }
                                else
                                {
                                    // Counts the entries before the match, which leaves nRegister
                                    // equal to the matched index.
                                    nRegister++;
                                }
                            }
                        }
                        if (fNew)
                        {
                            m_vMasterLink.Add(new SMasterLink(nidFile, m_objReplica.Records));
                            nRegister = m_vMasterLink.Count - 1;
                        }
                    }
                    else
                    {
                        fOK = false;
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
            /// Records that base record nRecNo, a replica record number and not a position, joins
            /// master record nMasterRecNo. Numbers outside 1 to Records are ignored.
            /// </summary>
            public void LinkMasterRecord(int nRegister, int nRecNo, int nMasterRecNo)
            {
                try
                {
                    if (nRecNo > 0 && nRecNo <= m_objReplica.Records)
                    {
                        m_vMasterLink[nRegister].m_LinkRecNo[nRecNo - 1] = nMasterRecNo;
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                }
            }
            /// <summary>
            /// Returns the register index for the master file id, or -1 when none was prepared.
            /// </summary>
            public int FindLinkedMaster(int nidFile)
            {
                int nRegister = -1;
                for (int i = 0; m_vMasterLink != null && i < m_vMasterLink.Count; i++)
                {
                    if (m_vMasterLink[i].m_nidFile == nidFile)
                    {
                        nRegister = i;
                        break;
                    }
                }
                return nRegister;
            }
            /// <summary>
            /// The most recent register, which belongs to the last join that ran; CLinkedOrder
            /// sorts by it.
            /// </summary>
            public int FindLastLinkedMaster()
            {
                return m_vMasterLink.Count - 1;
            }
            /// <summary>
            /// nRecNo is a replica record number here. A register of -1 yields INVALID_RECNO.
            /// </summary>
            public int GetLinkedRecNo(int nRegister, int nRecNo)
            {
                return nRegister >= 0 ? m_vMasterLink[nRegister].m_LinkRecNo[nRecNo - 1] : INVALID_RECNO;
            }
            /// <summary>
            /// Looks up the register by file id and converts the choose-list position to a record
            /// first. If either fails the result is INVALID_RECNO, which COutputFile turns into
            /// empty master cells.
            /// </summary>
            public int GetLinkedRecNoIndirect(int nidFile, int nRecNo)
            {
                int nRegister = FindLinkedMaster(nidFile);
                if (nRegister >= 0 && _ConvertReplicaRecordNo(nRecNo, ref nRecNo))
                {
                    return m_vMasterLink[nRegister].m_LinkRecNo[nRecNo - 1];
                }
                else
                {
                    return INVALID_RECNO;
                }
            }
            /// <summary>
            /// Returns a copy, so callers can walk it while the choose list is replaced.
            /// </summary>
            public List<int> GetRecordList()
            {
                return new List<int>(m_vChooseRecNo);
            }
            /// <summary>
            /// Installs a new choose list of replica record numbers. CJoinProc uses it to keep only
            /// the records its join type accepts, in the key order it walked.
            /// </summary>
            public bool ReplaceRecordList(List<int> vNewRecList)
            {
                try
                {
                    m_vChooseRecNo = new List<int>(vNewRecList);
                    return true;
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
            }
            public void GetItemNames(ref List<string> vItemNames)
            {
                vItemNames = new List<string>(m_vItemNames);
            }
            /// <summary>
            /// nColumn is 0-based; callers pass the 1-based setting minus one.
            /// </summary>
            public bool IsExistItem(int nColumn)
            {
                bool fOK = false;
                if (m_objReplica != null)
                {
                    if (nColumn < m_objReplica.Items) fOK = true;
                }
                return fOK;
            }

            // 構造体
            public struct SMasterLink
            {
                /// <summary>
                /// The master's file id. Entry i of m_LinkRecNo holds the master record linked to
                /// base record i+1, and 0 means none.
                /// </summary>
                public int m_nidFile;
                public List<int> m_LinkRecNo;
                public SMasterLink(int idFile, int cnRecords)
                {
                    m_nidFile = idFile;
                    m_LinkRecNo = new List<int>(cnRecords);
                    // Pre-filled with zeros so every base record starts unlinked and can be set by
                    // index.
                    for (int i = 0; i < cnRecords; i++) m_LinkRecNo.Add(0);
                }
                public void Clear()
                {
                    for (int i = 0; i < m_LinkRecNo.Count; i ++) m_LinkRecNo[i] = 0;
                }
            }  
            // クラス 
            public class CLinkedOrder : IComparer<int>
            {
                protected CDeputyFile objThis;
                protected int nRegister;

                public CLinkedOrder(CDeputyFile objDeputyFile)
                {
                    objThis = objDeputyFile;
                    // The register is fixed when the comparer is built, so the comparer reads the
                    // links of the last join.
                    nRegister = objDeputyFile.FindLastLinkedMaster();
                }
                /// <summary>
                /// Example: records 4 and 9 both linked to master 3 compare by record number and
                /// give -5. If record 4 has link 0 and record 9 is linked to 2, the result is +1,
                /// which puts the unlinked record after.
                /// </summary>
                public int Compare(int recno1, int recno2)
                {

                    int nLinkedRec1st = objThis.GetLinkedRecNo(nRegister, recno1);
                    int nLinkedRec2nd = objThis.GetLinkedRecNo(nRegister, recno2);

                    int nComp = (nLinkedRec1st - nLinkedRec2nd);

                    if (nComp != 0)
                    {
                        // Unlinked records (link 0) go after linked ones, whatever the other
                        // number is.
                        if (nLinkedRec1st == 0) nComp = +1;
                        else if (nLinkedRec2nd == 0) nComp = -1;
                        return nComp;
                    }
                    else
                    {
                        return (recno1 - recno2);
                    }
                }
            }
        }
    }

}
