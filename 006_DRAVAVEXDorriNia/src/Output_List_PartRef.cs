/*
 * Saves two kinds of sheet description to a binary file and loads them back. CViewData writes its
 * names, IDs, strings, reference lists and condition maps onto the caller's stream in a fixed
 * order through SCPartFile helpers. Its Read decodes the same order from the byte range that a
 * CLinearPosition gives. CListData writes a length-prefixed header, then a table of row offsets,
 * then raw row bytes copied from a companion file. Its Read loads the header and records where the
 * offset table starts, and GetListData then uses that table to fetch only a requested run of rows.
 * Every Read must mirror its Write field for field, because the bytes carry no tags and the parser
 * finds each value only by advancing a cursor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Listシート用参照情報クラス
    /// </summary>
    public class CListReferInfo
    {
        public int ColumnNo;
        public SCPartFile.EPosition Position;
    }

    /// <summary>
    /// Viewシート用データクラス
    /// </summary>
    public class CViewReferInfo
    {
        public SCPartFile.EPosition Position;
        /// <summary>
        /// Write joins these strings with tabs into one stored string, and Read splits that string
        /// back on tabs. An empty list therefore comes back as a list holding one empty string.
        /// </summary>
        public List<string> ReferString = new List<string>();
    }

    /// <summary>
    /// Holds one View sheet in memory. Write and Read must keep exactly the same field order, since
    /// Read knows where each value lies only from the values read before it.
    /// </summary>
    public class CViewData
    {
        /// <summary>
        /// Read rebuilds this list by splitting one stored string on tabs, so an entry that
        /// contains a tab comes back as two entries.
        /// </summary>
        public List<string> RowItemName = new List<string>();

        /// <summary>
        /// Read clears this list and lets ReadIDList append into it, so the list object survives a
        /// reload. RowItemName, by contrast, is replaced by a new list.
        /// </summary>
        public List<uint> RowItemID = new List<uint>();

        public List<string> ColumnItemName = new List<string>();

        public List<uint> ColumnItemID = new List<uint>();

        /// <summary>
        /// ターゲットデータ
        /// </summary>
        public string TargetData = string.Empty;

        /// <summary>
        /// 行参照シートデータ
        /// </summary>
        public List<CViewReferInfo> RowReferInfo = new List<CViewReferInfo>();

        /// <summary>
        /// 列参照シートデータ
        /// </summary>
        public List<CViewReferInfo> ColReferInfo = new List<CViewReferInfo>();

        /// <summary>
        /// 行条件セット用
        /// </summary>
        /// Key:コントロールのIndex、Value：条件インデックス
        public Dictionary<int, int> RowItemCondition = new Dictionary<int, int>();

        /// <summary>
        /// 列条件セット用
        /// </summary>
        /// Key:コントロールのIndex、Value：条件インデックス
        public Dictionary<int, int> ColumnItemCondition = new Dictionary<int, int>();

        /// <summary>
        /// References of the cell
        /// </summary>
        /// Key1:コントロールのIndex
        /// Key2:行の追番
        /// Value:条件インデックス
        public Dictionary<int, Dictionary<int, int>> CellCondition = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// マイナス判定情報
        /// </summary>
        public Dictionary<int, List<int>> MinusInfo = new Dictionary<int, List<int>>();

        /// <summary>
        /// DataSet
        /// </summary>
        public string ViewData;

        /// <summary>
        /// Dataリプレースで使用
        /// </summary>
        public long Write(FileStream cFileStream, long lStartPos)
        {
            // Writing starts wherever cFileStream currently points, so the caller must position
            // the stream first. The order is: row names and IDs, column names and IDs, TargetData,
            // ViewData, the row and column reference lists, the two condition maps, CellCondition
            // and MinusInfo.
            SCPartFile.WriteBinary(cFileStream, RowItemName);
            SCPartFile.WriteIDList(cFileStream, RowItemID);

            SCPartFile.WriteBinary(cFileStream, ColumnItemName);
            SCPartFile.WriteIDList(cFileStream, ColumnItemID);

            SCPartFile.WriteBinary(cFileStream, TargetData);
            SCPartFile.WriteBinary(cFileStream, ViewData);

            // Each reference list is a 4-byte count, then for every entry its position as a 4-byte
            // int followed by its strings joined into one.
            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowReferInfo.Count));
            foreach (CViewReferInfo cData in RowReferInfo)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes((int)cData.Position));

                //タブで区切る
                StringBuilder sb = new StringBuilder();
                // A tab goes before every element except the first. For ReferString ["A","B","C"]
                // this builds "A\tB\tC", and for a one-element list it builds just that element.
                for(int lp=0; lp< cData.ReferString.Count; lp++)
                {
                    if (lp != 0)
                    {
                        sb.Append('\t');
                    }
                    sb.Append(cData.ReferString[lp]);
                }
                SCPartFile.WriteBinary(cFileStream, sb.ToString());
            }
            
            // Column references use the same layout as row references, so Read parses both with an
            // identical loop body.
            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColReferInfo.Count));
            foreach (CViewReferInfo cData in ColReferInfo)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes((int)cData.Position));

                //タブで区切る
                StringBuilder sb = new StringBuilder();
                for (int lp = 0; lp < cData.ReferString.Count; lp++)
                {
                    if (lp != 0)
                    {
                        sb.Append('\t');
                    }
                    sb.Append(cData.ReferString[lp]);
                }
                SCPartFile.WriteBinary(cFileStream, sb.ToString());
            }

            // Each condition map is a count followed by key/value int pairs. The pairs follow
            // Dictionary enumeration order, which Read does not depend on.
            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowItemCondition.Count));
            foreach (int nKey in RowItemCondition.Keys)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowItemCondition[nKey]));
            }

            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnItemCondition.Count));
            foreach (int nKey in ColumnItemCondition.Keys)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnItemCondition[nKey]));
            }

            // CellCondition is flattened. First comes the outer count, then for each control index
            // an inner count followed by triples of inner key, control index and condition index.
            // Read regroups entries from the triples alone, so a control index with an empty inner
            // dictionary writes no triple and is not restored.
            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition.Count));
            foreach (int nKey1 in CellCondition.Keys)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition[nKey1].Count));
                foreach (int nKey2 in CellCondition[nKey1].Keys)
                {
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey2));//行の追い番
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey1));//コントロールのIndex
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition[nKey1][nKey2]));//条件インデックス
                }
            }

            // MinusInfo is flattened the same way: per key, a list count and then value/key pairs
            // with the value first. A key whose list is empty writes no pairs and disappears on
            // reload.
            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(MinusInfo.Count));
            foreach (int nKey in MinusInfo.Keys)
            {
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(MinusInfo[nKey].Count));
                foreach (int nValue in MinusInfo[nKey])
                {
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nValue));
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                }
            }

            // Returns the stream position just past the last byte written, which the caller can
            // use as the end of this block.
            return cFileStream.Seek(0, SeekOrigin.Current);
        }

        public void Read(string FilePath, CLinearPosition cStartPosition)
        {
            // The whole block is loaded at once, so cStartPosition.Size must cover every byte
            // Write produced. Parsing then runs over the buffer with the single cursor nIndex,
            // which each SCPartFile read advances.
            byte[] binaryData = new byte[cStartPosition.Size];
            using (FileStream cFileStream = File.OpenRead(FilePath))
            {
                cFileStream.Seek(cStartPosition.StartPosition, SeekOrigin.Begin);
                cFileStream.Read(binaryData, 0, cStartPosition.Size);
            }

            int nIndex = 0;
            // The name lists are replaced with new lists built from the split string, while the ID
            // lists below are cleared and refilled in place.
            RowItemName = new List<string>(SCPartFile.ReadString(binaryData, ref nIndex).Split('\t'));

            RowItemID.Clear();
            SCPartFile.ReadIDList(binaryData, RowItemID, ref nIndex);

            ColumnItemName = new List<string>(SCPartFile.ReadString(binaryData, ref nIndex).Split('\t'));

            ColumnItemID.Clear();
            SCPartFile.ReadIDList(binaryData, ColumnItemID, ref nIndex);

            TargetData = SCPartFile.ReadString(binaryData, ref nIndex);
            ViewData = SCPartFile.ReadString(binaryData, ref nIndex);

            int nRowReferInfoCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            RowReferInfo.Clear();
            for (int lp = 0; lp < nRowReferInfoCount; lp++)
            {
                CViewReferInfo Info = new CViewReferInfo();
                // ToPosition turns the stored int back into SCPartFile.EPosition, undoing the
                // (int) cast in Write.
                Info.Position = SCPartFile.ReadInt32(binaryData, ref nIndex).ToPosition();
                Info.ReferString = new List<string>(SCPartFile.ReadString(binaryData, ref nIndex).Split('\t'));
                RowReferInfo.Add(Info);
            }

            // The row-reference counter variable is reused here to hold the column-reference
            // count.
            nRowReferInfoCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            ColReferInfo.Clear();
            for (int lp = 0; lp < nRowReferInfoCount; lp++)
            {
                CViewReferInfo Info = new CViewReferInfo();
                Info.Position = SCPartFile.ReadInt32(binaryData, ref nIndex).ToPosition();
                Info.ReferString = new List<string>(SCPartFile.ReadString(binaryData, ref nIndex).Split('\t'));
                ColReferInfo.Add(Info);
            }

            int nRowItemConditionCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            RowItemCondition.Clear();
            for (int lp = 0; lp < nRowItemConditionCount; lp++)
            {
                int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                // If a key appears twice in the data, the first value is kept and later ones are
                // dropped.
                if (RowItemCondition.ContainsKey(nKey) == false)
                {
                    RowItemCondition.Add(nKey, nValue);
                }
            }

            int nColumnItemConditionCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            ColumnItemCondition.Clear();
            for (int lp = 0; lp < nColumnItemConditionCount; lp++)
            {
                int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                if (ColumnItemCondition.ContainsKey(nKey) == false)
                {
                    ColumnItemCondition.Add(nKey, nValue);
                }
            }

            int nCellConditionCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            CellCondition.Clear();
            for (int lp = 0; lp < nCellConditionCount; lp++)
            {
                // The outer count only sets how many groups to read; the inner dictionaries are
                // rebuilt from the triples themselves.
                int nKey2Count = SCPartFile.ReadInt32(binaryData, ref nIndex);
                for (int lp2 = 0; lp2 < nKey2Count; lp2++)
                {
                    // Here nKey1 is the first int and nKey2 the second, the reverse of Write's
                    // variable names. CellCondition[nKey2][nKey1] therefore rebuilds the same
                    // shape: outer by control index, inner by row sequence.
                    int nKey1 = SCPartFile.ReadInt32(binaryData, ref nIndex);//行の追い番
                    int nKey2 = SCPartFile.ReadInt32(binaryData, ref nIndex);//コントロールのIndex
                    int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);//条件インデックス
                    if (CellCondition.ContainsKey(nKey2) == false)
                    {
                        CellCondition.Add(nKey2, new Dictionary<int, int>());
                    }
                    if (CellCondition[nKey2].ContainsKey(nKey1) == false)
                    {
                        CellCondition[nKey2].Add(nKey1, nValue);
                    }
                }
            }

            int nMinusInfo = SCPartFile.ReadInt32(binaryData, ref nIndex);
            MinusInfo.Clear();
            for (int lp = 0; lp < nMinusInfo; lp++)
            {
                int nListCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                for (int lp2 = 0; lp2 < nListCount; lp2++)
                {
                    // Pairs are regrouped by key, and a value already in that key's list is
                    // skipped. For example, pairs (5,2), (5,2), (7,2) yield MinusInfo[2] = [5,7].
                    int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);//行番号
                    if (MinusInfo.ContainsKey(nKey) == false)
                    {
                        MinusInfo.Add(nKey, new List<int>());
                    }
                    if (MinusInfo[nKey].Contains(nValue) == false)
                    {
                        MinusInfo[nKey].Add(nValue);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Listシート用データクラス
    /// </summary>
    public class CListData
    {
        /// <summary>
        /// ローデータの先頭位置
        /// </summary>
        private long m_lDataStartPosition = 0;
        /// <summary>
        /// Read sets this to the file offset just after the length-prefixed header, which is where
        /// the row offset table begins. GetListData computes every seek from it, so Read must run
        /// before GetListData.
        /// </summary>
        public long DataStartPosition
        {
            get { return m_lDataStartPosition; }
            set { m_lDataStartPosition = value; }
        }
        /// <summary>
        /// 合計欄の位置
        /// </summary>
        public SCPartFile.ETotalPosition TotalPosition;
       
         /// <summary>
        /// 行番号
        /// </summary>
        public Dictionary<int, List<uint>> TotalRowNoList = new Dictionary<int, List<uint>>();

       /// <summary>
        /// 行表示データ
        /// </summary>
        public Dictionary<int, bool> TotalRowVisibleList = new Dictionary<int, bool>();

        /// <summary>
        /// 総合計表示・非表示
        /// </summary>
        public bool TotalSumVisible = false;

        /// <summary>
        /// 総合計の行番号
        /// </summary>
        public int TotalSumRowNo = 0;

        /// <summary>
        /// 参照元データの列
        /// </summary>
        public Dictionary<uint, string> ReferTable = new Dictionary<uint, string>();
        
        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount = 0;

        /// <summary>
        /// 列名情報
        /// </summary>
        public List<Dictionary<uint, string>> ColumnIDTable = new List<Dictionary<uint, string>>();

        /// <summary>
        /// ターゲットデータ
        /// </summary>
        public string TargetData = string.Empty;

        /// <summary>
        /// 参照の対象列番号
        /// </summary>
        public int ReferTargetColumnNo = 0;

        /// <summary>
        /// 参照位置
        /// </summary>
        public SCPartFile.EPosition ReferPosition1;

        /// <summary>
        /// 参照位置
        /// </summary>
        public SCPartFile.EPosition ReferPosition2;

        /// <summary>
        /// 複数参照データテーブル
        /// </summary>
        public List<SCPartFile.EPosition> ManyReferPosition1 = new List<SCPartFile.EPosition>();

        public List<SCPartFile.EPosition> ManyReferPosition2 = new List<SCPartFile.EPosition>();

        /// <summary>
        /// Each table maps a uint key to a string. Write stores the tables in list order, each as a
        /// count followed by key/string pairs.
        /// </summary>
        public List<Dictionary<uint, string>> ManyReferTable = new List<Dictionary<uint, string>>();
        

        /// <summary>
        /// 行条件のセット用
        /// </summary>
        /// Key：コントロールのIndex、Value：条件インデックス
        public Dictionary<int, int> RowCondition = new Dictionary<int, int>();

        /// <summary>
        /// Plusを結ぶいでの表示上の行番号
        /// </summary>
        public Dictionary<int, Dictionary<int, int>> CellCondition = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// マイナス判定情報
        /// </summary>
        public Dictionary<int, List<int>> MinusInfo = new Dictionary<int, List<int>>();

        /// <summary>
        /// Listセルデータ
        /// </summary>
        public List<List<string>> ListData = new List<List<string>>();

        /// <summary>
        /// 書き込み
        /// </summary>
        public int Write(string FilePath, long lStartPos, List<long> WriteStartPositionList)
        {
            // After the row data is copied this holds the stream position, and the return value is
            // its distance from lStartPos.
            long lWriteEndPos = lStartPos;

            // File.OpenWrite opens an existing file without truncating it, so bytes beyond the
            // range written here keep their old contents.
            using (FileStream cFileStream = File.OpenWrite(FilePath))
            {
                cFileStream.Seek(lStartPos, SeekOrigin.Begin);

                // A 4-byte zero stands in for the header size and is overwritten once the header
                // length is known.
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(0));
                // The header order is: total position, total row numbers, row visibility,
                // grand-total flag and row, RowCount, RowCondition, CellCondition, MinusInfo,
                // ColumnIDTable, TargetData and the multi-reference data. Read parses the same
                // order.
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes((int)TotalPosition));

                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalRowNoList.Count));
                foreach (int nKey in TotalRowNoList.Keys)
                {
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalRowNoList[nKey].Count));
                    foreach (uint value in TotalRowNoList[nKey])
                    {
                        // Row numbers are stored as 4-byte ints and cast back to uint on Read, so
                        // the 32-bit pattern is what is kept.
                        int Value = (int)value;
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(Value));
                    }
                }

                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalRowVisibleList.Count));
                foreach (int nKey in TotalRowVisibleList.Keys)
                {
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                    // BitConverter writes a bool as one byte, so each visibility entry takes 4 + 1
                    // bytes, and Read must use ReadBoolean at the same point.
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalRowVisibleList[nKey]));
                }

                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalSumVisible));
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(TotalSumRowNo));
                // RowCount must match the row data appended below. GetListData finds the first row
                // byte by skipping RowCount + 1 offset entries.
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowCount));

                {//RowCondition
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowCondition.Count));
                    foreach (int nKey in RowCondition.Keys)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowCondition[nKey]));
                    }
                }

                {//CellCondition
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition.Count));
                    foreach (int nKey1 in CellCondition.Keys)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition[nKey1].Count));
                        foreach (int nKey2 in CellCondition[nKey1].Keys)
                        {
                            // This uses the same triple layout as CViewData: inner key, outer key,
                            // condition index.
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey2));
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey1));
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(CellCondition[nKey1][nKey2]));
                        }
                    }
                }

                {//MinusInfo
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(MinusInfo.Count));
                    foreach (int nKey in MinusInfo.Keys)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(MinusInfo[nKey].Count));
                        foreach (int nValue in MinusInfo[nKey])
                        {
                            // The value is written before its key, and Read expects that order.
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nValue));
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));//行数
                        }
                    }
                }

                {//列番号情報
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnIDTable.Count));
                    foreach (Dictionary<uint, string> cColumnTable in ColumnIDTable)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cColumnTable.Count));
                        foreach (uint nKey in cColumnTable.Keys)
                        {
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                            SCPartFile.WriteBinary(cFileStream, cColumnTable[nKey]);
                        }
                    }
                }

                {// ターゲットデータ
                    SCPartFile.WriteBinary(cFileStream, TargetData);
                }

                {// 複数参照データ情報
                    // Read uses this one count as the length of both position lists.
                    // ManyReferPosition1 and ManyReferPosition2 must each hold exactly
                    // ManyReferTable.Count entries, or every later field is read from the wrong
                    // offset.
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ManyReferTable.Count));
                    foreach (SCPartFile.EPosition Position in ManyReferPosition1)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes((int)Position));
                    }
                    foreach (SCPartFile.EPosition Position in ManyReferPosition2)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes((int)Position));
                    }

                    // The count is written a second time; Read takes this copy as the number of
                    // reference tables that follow.
                    SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ManyReferTable.Count));
                    foreach (Dictionary<uint, string> cReferTable in ManyReferTable)
                    {
                        SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cReferTable.Count));
                        foreach (uint nKey in cReferTable.Keys)
                        {
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nKey));
                            SCPartFile.WriteBinary(cFileStream, cReferTable[nKey]);
                        }
                    }
                }

                long lPosition = cFileStream.Seek(0, SeekOrigin.Current);
                cFileStream.Seek(lStartPos, SeekOrigin.Begin);
                // The size excludes its own 4-byte prefix. If lStartPos is 100 and the header ends
                // at 260, nSize is 156, which is exactly how many bytes Read loads after reading
                // the prefix.
                int nSize = (int)(lPosition - lStartPos - 4);
                SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(nSize));

                // The stream returns to the end of the header so the offset table follows it
                // directly. Read later records this position as DataStartPosition.
                cFileStream.Seek(lPosition, SeekOrigin.Begin);
                // GetListData skips 4 bytes at the start of this table and then reads 8-byte
                // offsets relative to the start of the row data. It expects RowCount + 1 entries,
                // the last one marking the end of the final row.
                SCPartFile.WriteLongList(cFileStream, WriteStartPositionList);

                //ListData書込み
                using (FileStream cTmp = File.OpenRead(FilePath + "_"))
                {
                    // The row bytes come from a separate file whose path is FilePath plus an
                    // underscore. They are appended in chunks of at most 32000 bytes, so a
                    // 70000-byte file is copied as 32000, 32000 and 6000.
                    int nReadSize = (int)(cTmp.Length);
                    int nReadCount = 0;
                    byte[] Buffer = new byte[32000];
                    while (nReadSize != nReadCount)
                    {
                        int nReadSize2 = nReadSize - nReadCount;
                        if(32000 < nReadSize2)
                        {
                            nReadSize2 = 32000;
                        }
                        cTmp.Read(Buffer, 0 ,nReadSize2);
                        cFileStream.Write(Buffer, 0, nReadSize2);
                        nReadCount = nReadCount + nReadSize2;
                    }
                }
                lWriteEndPos = cFileStream.Seek(0, SeekOrigin.Current);
            }
            // The result is the byte length of the whole block, from lStartPos to the end of the
            // copied row data.
            return (int)(lWriteEndPos - lStartPos);
        }

        /// <summary>
        /// 読込み
        /// ※結合データを使用する場合のみ使用する
        /// </summary>
        public void Read(string FilePath, CLinearPosition cLinearPosition)
        {
            int nIndex = 0;

            byte[] binaryData = new byte[4];

            using (FileStream cFileStream = File.OpenRead(FilePath))
            {
                cFileStream.Seek(cLinearPosition.StartPosition, SeekOrigin.Begin);
                // The first 4 bytes are the header size that Write filled in. Only that many bytes
                // are loaded, which leaves the stream at the offset table.
                cFileStream.Read(binaryData, 0, 4);
                int nSize = SCPartFile.ReadInt32(binaryData, ref nIndex);

                binaryData = new byte[nSize];
                cFileStream.Read(binaryData, 0, nSize);

                m_lDataStartPosition = cFileStream.Seek(0, SeekOrigin.Current);
            }

            //合計の行数を含めた行の設定
            nIndex = 0;
            // nIndex restarts at 0 because binaryData now holds only the header, without its size
            // prefix.
            TotalPosition = SCPartFile.ReadInt32(binaryData, ref nIndex).ToTotalPosition();
            TotalRowNoList.Clear();
            int nListCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            for (int lp = 0; lp < nListCount; lp++)
            {
                int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                // Values under a repeated key merge into one list, and a row number already in
                // that list is skipped.
                if (TotalRowNoList.ContainsKey(nKey) == false)
                {
                    TotalRowNoList.Add(nKey, new List<uint>());
                }
                int nValueCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                for (int lp2 = 0; lp2 < nValueCount; lp2++)
                {
                    uint nValue = (uint)SCPartFile.ReadInt32(binaryData, ref nIndex);
                    if (TotalRowNoList[nKey].Contains(nValue) == false)
                    {
                        TotalRowNoList[nKey].Add(nValue);
                    }
                }
            }

            TotalRowVisibleList.Clear();
            nListCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
            for (int lp = 0; lp < nListCount; lp++)
            {
                int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                bool fVisible = SCPartFile.ReadBoolean(binaryData, ref nIndex);
                if (TotalRowVisibleList.ContainsKey(nKey) == false)
                {
                    TotalRowVisibleList.Add(nKey, fVisible);
                }
            }

            TotalSumVisible = SCPartFile.ReadBoolean(binaryData, ref nIndex);
            TotalSumRowNo = SCPartFile.ReadInt32(binaryData, ref nIndex);
            RowCount = SCPartFile.ReadInt32(binaryData, ref nIndex);

            {//RowCondition
                int nRowConditionCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                RowCondition.Clear();
                for (int lp = 0; lp < nRowConditionCount; lp++)
                {
                    int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    // Keys here go straight to Add, so the block must not repeat a key;
                    // Dictionary.Add throws ArgumentException on a duplicate.
                    RowCondition.Add(nKey,nValue);
                }
            }
            {//CellCondition
                int nCellConditionCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                CellCondition.Clear();
                for (int lp = 0; lp < nCellConditionCount; lp++)
                {
                    int nKeyCount2 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    for (int lp2 = 0; lp2 < nKeyCount2; lp2++)
                    {
                        // The first int is the inner key and the second the outer key, matching
                        // Write's triple order, so CellCondition[nKey1][nKey2] rebuilds Write's
                        // shape.
                        int nKey2 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                        int nKey1 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                        int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                        if (CellCondition.ContainsKey(nKey1) == false)
                        {
                            CellCondition.Add(nKey1, new Dictionary<int,int>());
                        }
                        if(CellCondition[nKey1].ContainsKey(nKey2) == false)
                        {
                            CellCondition[nKey1].Add(nKey2, nValue);
                        }
                    }
                }
            }
            int nMinusInfo = SCPartFile.ReadInt32(binaryData, ref nIndex);
            MinusInfo.Clear();
            for (int lp = 0; lp < nMinusInfo; lp++)
            {
                int nListCount2 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                for (int lp2 = 0; lp2 < nListCount2; lp2++)
                {
                    int nValue = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    int nKey = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    if (MinusInfo.ContainsKey(nKey) == false)
                    {
                        MinusInfo.Add(nKey, new List<int>());
                    }
                    if (MinusInfo[nKey].Contains(nValue) == false)
                    {
                        MinusInfo[nKey].Add(nValue);
                    }
                }
            }

            {//列番号情報
                int nColumnCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                ColumnIDTable.Clear();
                for (int lp = 0; lp < nColumnCount; lp++)
                {
                    Dictionary<uint, string> cColumnTable = new Dictionary<uint,string>();
                    // Each column table is a pair count followed by uint key and string pairs; a
                    // repeated key keeps its first string.
                    int nListCount2 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    for (int lp2 = 0; lp2 < nListCount2; lp2++)
                    {
                        uint nKey = (uint)SCPartFile.ReadInt32(binaryData, ref nIndex);
                        string sValue = SCPartFile.ReadString(binaryData, ref nIndex);
                        if (cColumnTable.ContainsKey(nKey) == false)
                        {
                            cColumnTable.Add(nKey, sValue);
                        }
                    }
                    ColumnIDTable.Add(cColumnTable);
                }
            }
            {//ターゲットデータ
                // A header that ends before this string leaves TargetData at its current value
                // instead of reading past the buffer here.
                if (nIndex < binaryData.Length)
                {
                    TargetData = SCPartFile.ReadString(binaryData, ref nIndex);
                }
            }

            {// 複数参照データ情報
                // One count drives both position lists, matching the ManyReferTable.Count that
                // Write placed before them.
                int nColumnCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                ManyReferPosition1.Clear();
                for (int lp = 0; lp < nColumnCount; lp++)
                {
                    SCPartFile.EPosition ReferPosition = (SCPartFile.EPosition)SCPartFile.ReadInt32(binaryData, ref nIndex);
                    ManyReferPosition1.Add(ReferPosition);
                }

                ManyReferPosition2.Clear();
                for (int lp = 0; lp < nColumnCount; lp++)
                {
                    SCPartFile.EPosition ReferPosition = (SCPartFile.EPosition)SCPartFile.ReadInt32(binaryData, ref nIndex);
                    ManyReferPosition2.Add(ReferPosition);
                }

                // This is the second copy of the count, giving how many reference tables follow.
                int nReferTableCount = SCPartFile.ReadInt32(binaryData, ref nIndex);
                ManyReferTable.Clear();
                for (int lp = 0; lp < nReferTableCount; lp++)
                {
                    Dictionary<uint, string> cColumnTable = new Dictionary<uint, string>();
                    int nListCount2 = SCPartFile.ReadInt32(binaryData, ref nIndex);
                    for (int lp2 = 0; lp2 < nListCount2; lp2++)
                    {
                        uint nKey = (uint)SCPartFile.ReadInt32(binaryData, ref nIndex);
                        string sValue = SCPartFile.ReadString(binaryData, ref nIndex);
                        if (cColumnTable.ContainsKey(nKey) == false)
                        {
                            cColumnTable.Add(nKey, sValue);
                        }
                    }
                    ManyReferTable.Add(cColumnTable);
                }
            }
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public bool GetListData(string FilePath, int nStartRow, int nRequestRowCount)
        {
            // Rows are numbered from 1. A start beyond RowCount, a start below 1 or a request
            // below 1 returns false without touching the file or ListData.
            if (RowCount < nStartRow || nStartRow < 1 || nRequestRowCount < 1)
            {
                return false;
            }
            int nIndex = 0;
            byte[] binaryData;
            using (FileStream cFileStream = File.OpenRead(FilePath))
            {
                //----------
                //要求数が実績を超える場合、補正
                //----------
                if (RowCount < (nStartRow + nRequestRowCount) - 1)
                {
                    // The request is trimmed to end at the last row. With RowCount 10, start 9 and
                    // a request for 5, 9 + 5 - 1 = 13 exceeds 10, so 10 - 9 + 1 = 2 rows are
                    // fetched.
                    nRequestRowCount = (RowCount - nStartRow) + 1;
                }

                //----------
                //取得開始位置データの取得
                //----------
                long lReadPosition = 0;
                // After a 4-byte lead-in, entry k (counting from 0) holds the offset of row k + 1.
                // Start row 9 therefore reads entry 8, at DataStartPosition + 4 + 64.
                lReadPosition = m_lDataStartPosition + 4 + 8 * (nStartRow - 1);

                //8バイト先の位置探索
                cFileStream.Seek(lReadPosition, SeekOrigin.Begin);

                binaryData = new byte[8];

                //8バイト分のデータ イニシャルポジションのための取得
                cFileStream.Read(binaryData, 0, 8);

                nIndex = 0;
                long lStartPosition = SCPartFile.ReadLong(binaryData, ref nIndex);

                //----------
                //取得終了位置データの取得
                //----------
                //ラインデータ終了位置 
                lReadPosition = m_lDataStartPosition + 4 + 8 * (nStartRow - 1 + nRequestRowCount);

                //8バイト先の位置探索
                cFileStream.Seek(lReadPosition, SeekOrigin.Begin);

                binaryData = new byte[8];

                //8バイト分のデータ イニシャルポジションのための取得
                cFileStream.Read(binaryData, 0, 8);

                nIndex = 0;
                // The end offset is the entry just past the last requested row. For start 9 and 2
                // rows this is entry 10, the start of row 11, or the end-of-data entry when
                // RowCount is 10.
                long lEndPosition = SCPartFile.ReadLong(binaryData, ref nIndex);

                // A range whose end offset lies before its start offset returns false and leaves
                // ListData as it was.
                if ((lEndPosition - lStartPosition) < 0)
                {
                    return false;
                }

                // The buffer covers exactly the requested rows, end offset minus start offset
                // bytes.
                binaryData = new byte[lEndPosition - lStartPosition];
                //データの読込み
                lReadPosition = m_lDataStartPosition + 4 + 8 * (RowCount + 1) + lStartPosition;

                // Row data starts after the 4-byte lead-in and RowCount + 1 entries. With RowCount
                // 10 that is DataStartPosition + 92, and lStartPosition is added to reach the
                // first requested row.
                cFileStream.Seek(lReadPosition, SeekOrigin.Begin);
                cFileStream.Read(binaryData, 0, (int)(lEndPosition - lStartPosition));
            }
            // ListData is replaced only after a successful read. It then holds one list of cells
            // per returned row.
            ListData.Clear();
            nIndex = 0;
            for (int lp = 0; lp < nRequestRowCount; lp++)
            {
                // Each row is one stored string. Splitting on tabs turns "a\tb\t" into three
                // cells, the last one empty.
                string sLine = SCPartFile.ReadString(binaryData, ref nIndex);
                ListData.Add(new List<string>(sLine.Split('\t')));
            }
            return true;
        }
    }
}
