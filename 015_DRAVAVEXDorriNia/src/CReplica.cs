/*
 * Stores the rows of one input as packed UTF-8 records. Records go first into a byte array and
 * then, once a record no longer fits, into a temporary file in the work folder. An offset and
 * length is kept per record, so any record can be read back by its 1-based number. Each record
 * starts with one 4-byte end offset per column followed by the column texts, so one column can be
 * cut out without decoding the rest. After the move to the file, the byte array becomes a cache of
 * recently read records for sorts that read the same records repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        // 編集用補佐クラス
        public class CReplica : IDisposable
        {
            // モード定義
            public enum EReplicaMode
            {
                EREPLICA_ON_MEMORY = 0,
                EREPLICA_ON_FILE,
                EREPLICA_BOTTOM
            };
            /// <summary>
            /// Largest packed record and the size of one cache slot; a longer record fails to
            /// assemble.
            /// </summary>
            public const int MAX_BYTE_BUFFER = 8192     ;    // システム定義
            /// <summary>
            /// Smallest array the memory-size constructor allocates, 64 KB.
            /// </summary>
            public const int REPLICA_MINSIZE = 65536    ;
            /// <summary>
            /// Array size used by the two-argument constructor, 512 KB.
            /// </summary>
            public const int REPLICA_FILESIZE = 524288  ;

            // クラス
            public struct Sindex
            {
                /// <summary>
                /// Byte position of the record in the array or the file.
                /// </summary>
                public long m_lOffset;
                public int  m_nLength;
                public Sindex(long lOffset, int nLength) 
                {
                    m_lOffset = lOffset;
                    m_nLength = nLength;
                }
                public long Offset { get { return m_lOffset; } }
                public int  Length { get { return m_nLength; } }
            };
            public struct SCacheInf
            {
                /// <summary>
                /// Record held in cache slot m_nCacheNo, which starts at byte m_nCacheNo × 8192 of
                /// the array.
                /// </summary>
                public int  m_nRecNo;
                public int m_nCacheNo;
                public SCacheInf(int nRecNo, int nCacheNo) 
                {
                    m_nRecNo = nRecNo;
                    m_nCacheNo = nCacheNo;
                }
            };

            // クラス
            public class CIndexOrder : IComparer<int>
            {
                protected CReplica ThisReplica;
                protected int nKeyColumn;
                public CIndexOrder(CReplica objReplica, int nKeyPos)
                {
                    ThisReplica = objReplica;
                    nKeyColumn = nKeyPos;
                }
                /// <summary>
                /// Takes replica record numbers. Ties fall back to the record number, so equal keys
                /// keep file order.
                /// </summary>
                public int Compare(int recno1, int recno2)
                {
                    string str1 = ThisReplica.GetColumnData(recno1, nKeyColumn);
                    string str2 = ThisReplica.GetColumnData(recno2, nKeyColumn);

                    int nComp = string.Compare(str1, str2, StringComparison.Ordinal);

                    if (nComp != 0)
                    {
                        return nComp;
                    }
                    else
                    {
                        return (recno1 - recno2);
                    }
                }
            }
 
            /// <summary>
            /// Column count every record is packed to; BuildReplica sets it before the first write.
            /// </summary>
            private int m_cnItems;
            public int Items { get { return m_cnItems; } set { m_cnItems = value; } }
            private int m_cnRecords;
            public int Records { get { return m_cnRecords; } }
            private int m_nBufferUsed;
            /// <summary>
            /// Record number whose bytes are in m_arbBuffer, or 0 after a write overwrote the
            /// buffer. It lets repeated column reads of one record skip the fetch.
            /// </summary>
            private int m_nRecNoInBuffer;

            private CReplica.EReplicaMode m_eModeSwitch;
            /// <summary>
            /// Random file name in the work folder, used only after the move to file mode.
            /// </summary>
            private string m_strMyPath = "";

            // Memory Mode専用
            private byte[] m_arbVirtualFile = null;
            private int m_nAllocVirtualFile;
            /// <summary>
            /// Bytes used in the array while in memory mode.
            /// </summary>
            private int m_nLengthVirtualFile;

            // File Mode専用
            private long m_lFileLength;
            private BinaryWriter m_objWriter = null;
            private BinaryReader m_objReader = null;

            // 入力専用
            private List<Sindex> m_vIndex = new List<Sindex>();
            private List<int> m_vRecordNo = new List<int>();

            // 入出力で共有バッファ領域
            private byte[] m_arbBuffer = new byte[MAX_BYTE_BUFFER];

            // GetColumnDataのキャッシングに使うキャッシュ要素
            private bool m_fUseCache;
            /// <summary>
            /// Number of cache slots, the array size divided by 8192: 64 for the 512 KB array.
            /// </summary>
            private int m_cnCache;
            private List<int> m_vFreeCacheNo;
            /// <summary>
            /// Cached records, most recently used first.
            /// </summary>
            private List<SCacheInf> m_vCacheList;
            /// <summary>
            /// Affects only reads in file mode; DoSort turns it on for the length of a sort.
            /// </summary>
            public bool EnableCache { get { return m_fUseCache; } set { m_fUseCache = value; } }

            // コンストラクタ
            public CReplica(string strFolder, int cnItems)
            {
                // Path.GetRandomFileName keeps replicas in the same folder apart.
                string strRandomPath = Path.Combine(strFolder, Path.GetRandomFileName());
                m_strMyPath = strRandomPath;

                m_cnItems = cnItems;

                // メモリモード
                m_eModeSwitch = CReplica.EReplicaMode.EREPLICA_ON_MEMORY;
                m_arbVirtualFile = new byte[REPLICA_FILESIZE];           // 512KB ぐらいは割り当てる
                m_nAllocVirtualFile = REPLICA_FILESIZE;                  // Replicaではmemory使用量はそのまま書き出すと伝える
                m_nLengthVirtualFile = 0;
            }
            public CReplica(string strFolder, int cnItems, int nMemorySize)
            {
                string strRandomPath = Path.Combine(strFolder, Path.GetRandomFileName());
                m_strMyPath = strRandomPath;

                m_cnItems = cnItems;
                // The size is given in KB: 100 gives 102400 bytes, and anything under 64 gives 64
                // KB.
                int nMemSize = nMemorySize * 1024;
                if (nMemSize < REPLICA_MINSIZE)         // 64KB は割り当てる
                {
                    nMemSize = REPLICA_MINSIZE;
                }

                // メモリモード
                m_eModeSwitch = CReplica.EReplicaMode.EREPLICA_ON_MEMORY;
                m_arbVirtualFile = new byte[nMemSize];
                m_nAllocVirtualFile = nMemSize;     // Replicaではmemory使用量はそのまま書き出すと伝える
                m_nLengthVirtualFile = 0;
            }
            // デストラクタ
            ~CReplica()
            {
                // Dispose(false) does nothing here; the file is deleted only through Dispose.
                Dispose(false);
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
                    Close(); // 閉じる

                    // lockされているファイルは削除失敗する
                    if (m_eModeSwitch == CReplica.EReplicaMode.EREPLICA_ON_FILE)
                    {
                        // Only file mode creates the file, so memory mode has nothing to delete.
                        File.Delete(m_strMyPath);
                    }
                }
            }

            // 切替え（内部処理）
            private void _GetCacheReady()
            {
                try
                {
                    // From here on the array holds cache slots rather than records, so its length
                    // counter is cleared.
                    m_nLengthVirtualFile = 0;
                    m_cnCache = m_nAllocVirtualFile / MAX_BYTE_BUFFER;
                    m_vCacheList = new List<SCacheInf>(m_cnCache);
                    m_vFreeCacheNo = new List<int>(m_cnCache);
                    for (int i = 0; i < m_cnCache; i++) m_vFreeCacheNo.Add(i);
                }
                catch (Exception)
                {
                    // A failure leaves no cache slots.
                    m_cnCache = 0;
                }
            }
            /// <summary>
            /// Fills m_arbBuffer with the record at lOffset. With caching on, a record already
            /// cached is copied from its slot and moved to the front of the list. Otherwise it is
            /// read from the file and, with caching on, copied into a slot taken from the free
            /// list, or from the least recently used entry at the end when none is free. Returns
            /// whether the record came from the cache.
            /// </summary>
            private bool _CacheSearchAndGetRecord(int nRecNo, long lOffset, int nLength)
            {
                bool fFind = false;
                SCacheInf sCache = new SCacheInf(0, 0);
                if (m_fUseCache)
                {
                    // キャッシュ検索
                    for (int pos = 0; pos < m_vCacheList.Count; pos++)
                    {
                        if (m_vCacheList[pos].m_nRecNo == nRecNo)
                        {
                            fFind = true;
                            sCache = m_vCacheList[pos]; 
                            if (pos > 0)
                            {
                                m_vCacheList.RemoveAt(pos);
                                m_vCacheList.Insert(0, sCache);
                            }
                            break;
                        }
                    }
                }
                if (fFind)
                {
                    // キャッシュのヒット報告
                    lOffset = sCache.m_nCacheNo * MAX_BYTE_BUFFER;
                    Array.Copy(m_arbVirtualFile, lOffset, m_arbBuffer, 0, nLength);
                }
                else
                {
                    // 元ファイルからの読み上げ
                    m_objReader.BaseStream.Seek(lOffset, SeekOrigin.Begin);
                    m_objReader.Read(m_arbBuffer, 0, nLength);
                    if (m_fUseCache)
                    {
                        int nCacheNo = 0;
                        int nPosOut = 0;
                        if (m_vFreeCacheNo.Count == 0)
                        {
                            nPosOut = m_vCacheList.Count - 1;
                            nCacheNo = m_vCacheList[nPosOut].m_nCacheNo;
                        }
                        else
                        {
                            nPosOut = m_vFreeCacheNo.Count - 1;
                            nCacheNo = m_vFreeCacheNo[nPosOut];
                            m_vFreeCacheNo.RemoveAt(nPosOut);
                        }
                        // 登録
                        sCache = new SCacheInf(nRecNo, nCacheNo);
                        if (m_vFreeCacheNo.Count == 0)
                        {
                            nPosOut = m_vCacheList.Count - 1;
                            m_vCacheList.RemoveAt(nPosOut);
                        }
                        m_vCacheList.Insert(0, sCache);

                        lOffset = sCache.m_nCacheNo * MAX_BYTE_BUFFER;
                        Array.Copy(m_arbBuffer, 0, m_arbVirtualFile, lOffset, nLength);
                    }
                }
                return fFind;
            }

            // 行データ関係（内部処理）
            // 行データ結合
            private int _AssembleRecord(ref List<string> vColumnDatas)
            {
                // Packs the columns into m_arbBuffer and returns the record length. Each of the
                // m_cnItems 4-byte slots holds the offset where that column's text ends, measured
                // from the record start, and the texts follow the slots. Example: two items "ab"
                // and "c" give an 8-byte header, ends 10 and 11, and a length of 11. Extra columns
                // are dropped, and missing ones get the previous end, so they read back empty.
                Encoding myEnc = Encoding.GetEncoding("UTF-8");
                int nDataLength = 0;
                int cnColumns = vColumnDatas.Count;
                int nOffsetCurr = m_cnItems * 4;
                int nOffsetData = nOffsetCurr;

                Array.Clear(m_arbBuffer, 0, MAX_BYTE_BUFFER);

                // With no item count, nothing is packed and the record has length 0.
                if (m_cnItems > 0)
                {
                    try
                    {
                        if (cnColumns > m_cnItems) cnColumns = m_cnItems;
                        int i = 0;
                        for (; i < cnColumns; i++)
                        {
                            nDataLength = myEnc.GetByteCount(vColumnDatas[i]);
                            nOffsetCurr += nDataLength;
                            // アクセスしたい項目
                            BitConverter.GetBytes(nOffsetCurr).CopyTo(m_arbBuffer, i * 4);
                            // 文字データ
                            myEnc.GetBytes(vColumnDatas[i]).CopyTo(m_arbBuffer, nOffsetData);
                            nOffsetData += nDataLength;
                        }
                        for (; i < m_cnItems; i++)
                        {
                            BitConverter.GetBytes(nOffsetCurr).CopyTo(m_arbBuffer, i * 4);
                        }
                    }
                    catch (ArgumentException e)
                    {
                        // A record longer than 8192 bytes makes CopyTo throw ArgumentException. It
                        // is reported as the too-long error and rethrown, so WriteData fails.
                        CFileTransform.SCErrorInfo.NotifyErrorOccured(SCErrorInfo.ELocalRule.ELOCAL_ERR_TOOLONG_RECORD);
                        throw e;
                    }
                }
                m_nBufferUsed = nOffsetCurr;
                return nOffsetCurr;
            }
            /// <summary>
            /// Unpacks every column of the record in m_arbBuffer back into strings by reading each
            /// end offset in turn. For ends 10 and 11 after an 8-byte header, it takes bytes 8 to
            /// 10 and then 10 to 11.
            /// </summary>
            private bool _DisassembleRecord(ref List<string> vColumnDatas)
            {
                bool fOK = true;
                Encoding myEnc = Encoding.GetEncoding("UTF-8");
                int nStart = 0;
                int nDataOffset = 0;
                int nDataEnd = 0;
                string strData = "";

                try
                {
                    vColumnDatas.Clear();
                    nDataOffset = m_cnItems * 4;

                    nStart = 0;
                    for (int i = 0; i < m_cnItems; i++)
                    {
                        nDataEnd = BitConverter.ToInt32(m_arbBuffer, nStart);
                        nDataEnd -= nDataOffset;
                        strData = myEnc.GetString(m_arbBuffer, nDataOffset, nDataEnd);
                        vColumnDatas.Add(strData);
                        nDataOffset += nDataEnd;
                        nStart += 4;
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }

                return fOK;
            }
            
            // モード切替え
            private bool _ChangeModeMemoryToFile()
            {
                // Moves to file mode. The used part of the array becomes the start of the file, so
                // the offsets already in m_vIndex stay valid, and the array then serves as the
                // read cache.
                bool fOK = true;
                try
                {
                    fOK = OpenWriteMode();
                    if (fOK)
                    {
                        m_lFileLength = 0;
                        if (m_nLengthVirtualFile > 0) // 念のためdirty bitチェック
                        {
                            m_objWriter.Write(m_arbVirtualFile, 0, m_nLengthVirtualFile);
                        }
                        m_lFileLength += m_nLengthVirtualFile;
                        m_eModeSwitch = CReplica.EReplicaMode.EREPLICA_ON_FILE;
                        _GetCacheReady();
                    }
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    fOK = false;
                }
                return fOK;
            }

            // IOストリーム関係
            public bool OpenWriteMode()
            {
                // A reader is closed first, since reader and writer use the same file.
                if (m_objReader != null) 
                {
                    Close(); // Readerかったら閉じる
                }
                try
                {
                    // FileMode.Create empties any existing file.
                    m_objWriter = new BinaryWriter(File.Open(m_strMyPath, FileMode.Create));
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
                return true;
            }
            /// <summary>
            /// In file mode this reopens the file for writing at its end. m_lFileLength still holds
            /// that length, so new offsets continue from it.
            /// </summary>
            public bool OpenAppendMode()
            {
                Close(); // 事故OPEN汚染を防ぐためにCloeするくせ
                // In memory mode the records go on into the array, so no file is opened (and none
                // is left behind in the work folder).
                if (m_eModeSwitch == CReplica.EReplicaMode.EREPLICA_ON_MEMORY) return true;
                try
                {
                    m_objWriter = new BinaryWriter(File.Open(m_strMyPath, FileMode.Append));
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
                return true;
            }
            public bool OpenReadMode()
            {
                if (m_objWriter != null) 
                {
                    Close(); // Writeｒかったら閉じる
                }
                try
                {
                    // FileMode.Open fails when the file does not exist, as is the case while in
                    // memory mode.
                    m_objReader = new BinaryReader(File.Open(m_strMyPath, FileMode.Open));
                }
                catch (Exception e)
                {
                    CFileTransform.SCErrorInfo.NotifyException(e);
                    return false;
                }
                return true;
            }
            public void Close()
            {
                if (m_objReader != null)
                {
                    m_objReader.Close();
                    m_objReader = null;
                }
                if (m_objWriter != null)
                {
                    m_objWriter.Flush(); // ステートファイルに残ったやつはFlush必要
                    m_objWriter.Close();
                    m_objWriter = null;
                }
            }
            /// <summary>
            /// Packs the columns and stores the record, returning false on failure. A successful
            /// write adds its offset and length to the index, so the new record's number is the new
            /// count.
            /// </summary>
            public bool WriteData(ref List<string> vColumnDatas)
            {
                bool fOK = true;

                try
                {
                    int nDataLength = _AssembleRecord(ref vColumnDatas);
                    // The buffer now holds the new record, so no earlier record counts as loaded.
                    m_nRecNoInBuffer = 0;
                    long lWriteAt = 0;

                    if (m_eModeSwitch == CReplica.EReplicaMode.EREPLICA_ON_MEMORY)
                    {
                        // Example: with 524288 bytes allocated and 524000 used, a 300-byte record
                        // does not fit and triggers the move to the file.
                        if (m_nAllocVirtualFile >= (m_nLengthVirtualFile + nDataLength))
                        {
                            Array.Copy(m_arbBuffer, 0, m_arbVirtualFile, m_nLengthVirtualFile, nDataLength);
                            lWriteAt = m_nLengthVirtualFile;
                            m_nLengthVirtualFile += nDataLength;
                        }
                        else
                        {   // 入りきらないのでファイル出力に切替え
                            fOK = _ChangeModeMemoryToFile();
                            if (fOK)
                            {
                                m_objWriter.Write(m_arbBuffer, 0, nDataLength);
                                lWriteAt = m_lFileLength;
                                m_lFileLength += nDataLength;
                            }
                        }
                    }
                    else
                    {   // 初めから、ファイル出力モード
                        m_objWriter.Write(m_arbBuffer, 0, nDataLength);
                        lWriteAt = m_lFileLength;
                        m_lFileLength += nDataLength;
                    }
                    if (fOK)
                    {
                        m_cnRecords++;
                        m_vIndex.Add(new Sindex(lWriteAt, nDataLength));                                               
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
            /// Returns the text of one 0-based column of a record. It returns an empty string for
            /// numbers outside 1 to Records, INVALID_RECNO included, and for any read error. A
            /// record already in the buffer is reused, so reading several columns of one record
            /// fetches it once.
            /// </summary>
            public string GetColumnData(int nRecNo, int nColumn)
            {
                bool fOK = true;
                string strData = "";

                if (nRecNo <= 0 || nRecNo > m_cnRecords)
                {
                    return strData;
                }

                try
                {
                    int nLength = 0;
                    long lOffset = 0;
                    if (m_nRecNoInBuffer != nRecNo)
                    {   // 未取得レコード
                        int nRegister = nRecNo - 1;
                        lOffset = m_vIndex[nRegister].Offset;
                        nLength = m_vIndex[nRegister].Length;

                        if (m_eModeSwitch == CReplica.EReplicaMode.EREPLICA_ON_MEMORY)
                        {
                            Array.Copy(m_arbVirtualFile, lOffset, m_arbBuffer, 0, nLength);
                        }
                        else
                        {
                            if (m_objReader == null)
                            {
                                fOK = OpenReadMode();
                            }
                            if (fOK)
                            {
                                _CacheSearchAndGetRecord(nRecNo, lOffset, nLength);
                            }
                        }
                        m_nRecNoInBuffer = nRecNo;    // バッファ入替完了
                    }
                    if (fOK)
                    {   // 取得対象項目の切出し
                        Encoding myEnc = Encoding.GetEncoding("UTF-8");

                        // The column's end is in its own slot. Its start is the previous slot's
                        // end, or the end of the header for column 0.
                        int nAt = nColumn * 4;
                        int nEnd = BitConverter.ToInt32(m_arbBuffer, nAt);
                        int nStart = 0;
                        if (nColumn > 0)
                        {
                            nStart = BitConverter.ToInt32(m_arbBuffer, nAt - 4);
                        }
                        else
                        {
                            nStart = m_cnItems * 4;
                        }
                        nLength = nEnd - nStart;
                        strData = myEnc.GetString(m_arbBuffer, nStart, nLength);
                    }
                }
                catch (Exception)
                {
                    strData = "";
                }

                return strData;
            }
            /// <summary>
            /// Like GetColumnData, but returns every column and always fetches the record again.
            /// </summary>
            public bool ReadData(int nRecNo, ref List<string> vColumnDatas)
            {
                bool fOK = true;

                try
                {
                    if (nRecNo > 0 && nRecNo <= m_cnRecords)
                    {
                        // 読み込みソース先
                        int nRegister = nRecNo - 1;
                        long lOffset = m_vIndex[nRegister].Offset;
                        int nLength = m_vIndex[nRegister].Length;

                        if (m_eModeSwitch == CReplica.EReplicaMode.EREPLICA_ON_MEMORY)
                        {
                            Array.Copy(m_arbVirtualFile, lOffset, m_arbBuffer, 0, nLength);
                        }
                        else
                        {
                            if (m_objReader == null)
                            {
                                fOK = OpenReadMode();
                            }
                            if (fOK)
                            {
                                _CacheSearchAndGetRecord(nRecNo, lOffset, nLength);
                            }
                        }
                        if (fOK)
                        {
                            fOK = _DisassembleRecord(ref vColumnDatas);
                            m_nRecNoInBuffer = nRecNo;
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
            /// Same result as ReadData.
            /// </summary>
            public bool ReadDataByOrder(int nRecNo, ref List<string> vColumnDatas)
            {
                if (nRecNo > 0 && nRecNo <= m_cnRecords)
                {
                    return ReadData(nRecNo, ref vColumnDatas);
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
