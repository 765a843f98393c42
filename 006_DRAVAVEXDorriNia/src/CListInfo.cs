/*
 * Gives read access to a list-type part file. The constructor reads the header through
 * CListHeader, then the first slicing item's data through CListData. ChangeSlicingItem re-reads
 * the data for another slicing item. GetListData loads a window of rows and passes each cell
 * through GetCellData. That turns ID-coded button cells into display text and blanks repeats of
 * the row above in hierarchy columns. Condition and minus lookups map a row or cell to a stored
 * entry, and condition numbers resolve against the header's ConditionFormatList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public class CListInfo
    {
        public CListInfo(string PartFilePath, CLinearPosition cLinearPosition)
        {
            Initialize();
            m_PartFilePath = PartFilePath;
            m_cListHeader = new CListHeader(PartFilePath, cLinearPosition);
            CLinearPosition cCurrentDataPosition = new CLinearPosition();
            // The header must list at least one slicing entry, since entry 0's size sets how much
            // data is read.
            cCurrentDataPosition.StartPosition = m_cListHeader.DataStartPosition.StartPosition;
            cCurrentDataPosition.Size = m_cListHeader.SlicingInfo.SlicingPositionList[0].Size;
            Read(cCurrentDataPosition);
            return;
        }

        #region プロパティ

        public CTitle Title
        {
            get
            {
                return m_cListHeader.Title;
            }
        }

        public string UnitName
        {
            get
            {
                return m_cListHeader.UnitName;
            }
        }

        public List<CListItemInfo> ListItemInfo
        {
            get
            {
                return m_cListHeader.ListItemInfo;
            }
        }

        public SCPartFile.EWidthAdjust WidthAdjust
        {
            get
            {
                return m_cListHeader.WidthAdjust;
            }
        }

        public Boolean Folding
        {
            get
            {
                return m_cListHeader.Folding;
            }
        }

        public Boolean ShowDataList
        {
            get
            {
                return m_cListHeader.ShowDataList;
            }
        }

        public bool DetailDisplay
        {
            get
            {
                return m_cListHeader.DetailDisplay;
            }
        }

        public SCPartFile.ETotalPosition TotalPosition
        {
            get
            {
                return m_eTotalPosition;
            }
        }
        public int RowCount
        {
            get
            {
                return m_nRowCount;
            }
        }
        public Dictionary<int, List<uint>> TotalRowNoList
        {
            get
            {
                return m_TotalRowNoList;
            }
        }
        public Dictionary<int, bool> TotalRowVisibleList
        {
            get
            {
                return m_TotalRowVisibleList;
            }
        }
        public Boolean GrandTotalVisible
        {
            get
            {
                return m_fGrandTotalVisible;
            }
        }
        public int GrandTotalRowNo
        {
            get
            {
                return m_nGrandTotalRowNo;
            }
        }
        public int SlicingItemIndex
        {
            get
            {
                return m_nSlicingIndex;
            }
        }
        public List<string> SlicingItemNameList
        {
            get
            {
                // Returns a copy, so callers cannot change the header's list.
                return new List<string>(m_cListHeader.SlicingInfo.SlicingItemNameList);
            }
        }
        public string TargetData
        {
            get
            {
                return m_TargetData;
            }
        }

        #endregion

        #region メンバ変数

        private string m_PartFilePath;
        private string m_TargetData = string.Empty;
        private CListHeader m_cListHeader;

        private SCPartFile.ETotalPosition m_eTotalPosition;
        private Dictionary<int, List<uint>> m_TotalRowNoList = new Dictionary<int, List<uint>>();//行属性がTotalであるデータ位置のリストのリスト
        private Dictionary<int, bool> m_TotalRowVisibleList = new Dictionary<int, bool>();
        private Boolean m_fGrandTotalVisible;
        private int m_nGrandTotalRowNo;//行属性がGrandTotalであるデータ位置
        private int m_nRowCount;
        private CListData m_cListData;
        private Dictionary<int, int> m_RowCondition = new Dictionary<int, int>();       // (行番号, 条件NO)
        private Dictionary<int, Dictionary<int, int>> m_CellCondition = new Dictionary<int, Dictionary<int, int>>();   // (行番号, 列番号, 条件NO)
        private Dictionary<int, List<int>> m_MinusInfo = new Dictionary<int, List<int>>();  // (行番号, 列番号)
        /// <summary>
        /// Holds the keys of m_TotalRowNoList; GetCellData treats them as the column indexes that
        /// form the row hierarchy.
        /// </summary>
        private List<int> m_HierarchyList = new List<int>();

        private int m_nSlicingIndex;                              // 絞込み情報Index

        #endregion

        private void Initialize()
        {
            return;
        }

        /// <summary>
        /// Every derived field is replaced from the newly read data and m_HierarchyList is rebuilt.
        /// This method always returns true.
        /// </summary>
        private bool Read(CLinearPosition cLinearPosition)
        {
            m_cListData = new CListData();
            m_cListData.Read(m_PartFilePath, cLinearPosition);
            m_TotalRowNoList = m_cListData.TotalRowNoList;
            m_HierarchyList.Clear();
            foreach (int ee in m_TotalRowNoList.Keys)
            {
                m_HierarchyList.Add(ee);
            }
            m_TotalRowVisibleList = m_cListData.TotalRowVisibleList;
            m_nRowCount = m_cListData.RowCount;
            m_eTotalPosition = m_cListData.TotalPosition;
            m_fGrandTotalVisible = m_cListData.TotalSumVisible;
            m_nGrandTotalRowNo = m_cListData.TotalSumRowNo;
            m_RowCondition = m_cListData.RowCondition;
            m_CellCondition = m_cListData.CellCondition;
            m_MinusInfo = m_cListData.MinusInfo;
            m_TargetData = m_cListData.TargetData;

            return true;
        }

        /// <summary>
        /// Only a BUTTON cell is decoded, and only when it has exactly one space at each end and a
        /// number inside that ColumnIDTable knows for that column. Example: " 12 " decodes as ID
        /// 12, while "  12 " fails because its second character is a space. Other cells return
        /// false with the raw text.
        /// </summary>
        private bool GetCellData(int nRowIndex, int nColumnIndex, bool fIsConvertBalnk, out string CellData)
        {
            bool fRet = false;
            CellData = m_cListData.ListData[nRowIndex][nColumnIndex];
            uint id;
            // ダミーIDのチェック
            if (m_cListHeader.ListItemInfo[nColumnIndex].ItemAttr == SCPartFile.EItemAttr.BUTTON &&
                CellData.Length > 2 &&
                " "[0] == CellData[0] && " "[0] == CellData[CellData.Length - 1] &&
                " "[0] != CellData[1] && " "[0] != CellData[CellData.Length - 2] &&
                uint.TryParse(CellData.Trim(), out id) && m_cListData.ColumnIDTable[nColumnIndex].ContainsKey(id))
            {
                // 上の列が同じ場合は、空欄とする
                bool fIsSameUpperData = false;
                // The first row of the loaded window is never blanked.
                if (0 < nRowIndex)
                {
                    // For a hierarchy column, this column and every earlier hierarchy column must
                    // equal the row above for a blank. Example: with m_HierarchyList [0,2], column
                    // 2 is blanked only when columns 2 and 0 both repeat. A column not in the list
                    // is blanked whenever the row is not the first.
                    int nIndex = m_HierarchyList.IndexOf(nColumnIndex);
                    // 階層対象の列の場合、
                    if (0 <= nIndex)
                    {
                        int nUpperIndex = 0;
                        // 一つ上の値と同じ範囲を調べる
                        fIsSameUpperData = true;
                        for (int ii = nIndex; ii >= 0; ii--)
                        {
                            nUpperIndex = m_HierarchyList[ii];
                            // 一つ上の行、同じ階層のデータと、値が違ったら
                            if (nUpperIndex >= 0 && m_cListData.ListData[nRowIndex - 1][nUpperIndex] != m_cListData.ListData[nRowIndex][nUpperIndex])
                            {
                                fIsSameUpperData = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // 非表示対象の列の場合
                        // → 文字列表示を空欄とする
                        fIsSameUpperData = true;
                    }
                }

                // With fIsConvertBalnk false, the mapped text is always returned, even for
                // repeated values.
                if (fIsConvertBalnk & fIsSameUpperData)
                {
                    CellData = string.Empty;
                }
                else
                {
                    CellData = m_cListData.ColumnIDTable[nColumnIndex][id];

                    // The reference entry is tab-separated and needs at least two fields. The
                    // first is the reference text and the second is the address passed to
                    // GetReferAddString.
                    if (m_cListData.ManyReferTable[nColumnIndex].ContainsKey(id) && m_cListData.ManyReferTable[nColumnIndex][id].Length > 0)
                    {
                        List<string> Field = new List<string>(m_cListData.ManyReferTable[nColumnIndex][id].Split('\t'));
                        string RefDataString1 = Field[0];
                        string SetReferAddress = Field[1];

                        CellData = SCPartFile.GetReferAddString(CellData, RefDataString1, SetReferAddress, m_cListData.ManyReferPosition1[nColumnIndex], m_cListData.ManyReferPosition2[nColumnIndex]);

                        // CR-LF pairs become HTML line-break tags for display.
                        CellData = CellData.Replace("\r\n", "<br>");
                    }
                }
                // True is returned for every decoded ID cell, even a blanked one;
                // GetOriginalCellData relies on this to stop its search.
                fRet = true;
            }

            return fRet;
        }

        public bool ChangeSlicingItem(int nSlicingItemIndex)
        {
            bool fRet = false;

            if (nSlicingItemIndex < m_cListHeader.SlicingInfo.SlicingPositionList.Count)
            {
                m_nSlicingIndex = nSlicingItemIndex;

                CLinearPosition cCurrentDataPos = new CLinearPosition();

                // The slicing entry's start is relative to the header's data start position.
                cCurrentDataPos.StartPosition = m_cListHeader.DataStartPosition.StartPosition + m_cListHeader.SlicingInfo.SlicingPositionList[m_nSlicingIndex].StartPosition;
                cCurrentDataPos.Size = m_cListHeader.SlicingInfo.SlicingPositionList[m_nSlicingIndex].Size;

                fRet = Read(cCurrentDataPos);

            }
            return fRet;
        }

        public bool GetListData(int nStartRow, int nRequestRowCount, out List<List<string>> ListData, out int nDataRowCount)
        {
            bool fRet = false;
            ListData = new List<List<string>>();
            nDataRowCount = 0;

            // Row indexes passed to GetCellData are positions within the loaded window, so
            // blanking compares only rows inside this window.
            if (m_cListData.GetListData(m_PartFilePath, nStartRow, nRequestRowCount))
            {
                for (int ii = 0; ii < m_cListData.ListData.Count; ii++)
                {
                    List<string> RowData = new List<string>();

                    for (int jj = 0; jj < m_cListData.ListData[ii].Count; jj++)
                    {
                        string CellData;
                        GetCellData(ii, jj, true, out CellData);
                        RowData.Add(CellData);
                    }
                    ListData.Add(RowData);
                }

                nDataRowCount = ListData.Count;

                fRet = true;
            }

            return fRet;
        }

        /// <summary>
        /// 生データのセル文字列を返す
        /// </summary>
        /// <param name="nRowNo">総合･合計行には対応せず、空白行は１つ上を見るようにしている</param>
        /// <param name="nColumnNo"></param>
        /// <param name="CellData"></param>
        /// <returns></returns>
        public bool GetOriginalCellData(int nRowNo, int nColumnNo, out string CellData)
        {
            // Row and column numbers are 1-based. False is returned when either is out of range or
            // the column is not a BUTTON column.
            CellData = string.Empty;

            if ((null == m_cListData) || (null == m_cListData.ListData)
                || (m_cListData.ListData.Count < nRowNo) || (0 >= nRowNo)
                || (m_cListData.ListData[nRowNo - 1].Count < nColumnNo) || (0 >= nColumnNo))
            {
                return false;
            }

            if (null == m_cListHeader || null == m_cListHeader.ListItemInfo || (m_cListHeader.ListItemInfo[nColumnNo - 1].ItemAttr != SCPartFile.EItemAttr.BUTTON))
            {
                return false;
            }

            // 行属性=Total,GrandTotalは空白になるが、空白距離でナンするので、Listと同じような処理をして値を返す()
            // ↑とりあえず空白行のみ対応している
            int nRow = nRowNo - 1;
            // Walks upward from the requested row until a cell decodes, then returns that cell's
            // mapped text. Example: if row 5 is raw text and row 4 holds " 7 ", the text for ID 7
            // is returned. If no row decodes, CellData is left as row 0's raw text and true is
            // still returned.
            int nCol = nColumnNo - 1;
            for (; 0 <= nRow; nRow--)
            {
                if (GetCellData(nRow, nCol, false, out CellData))
                {
                    break;
                }
            }

            return true;
        }

        public bool GetRowConditionNo(int nTargetRow, out CConditionFormat cConditionFormat)
        {
            bool fRet = false;
            cConditionFormat = new CConditionFormat();
            // Two lookups are needed: row to condition number, then number to format. If either is
            // missing, false is returned with a new empty format.
            if (m_RowCondition.ContainsKey(nTargetRow) && m_cListHeader.ConditionFormatList.ContainsKey(m_RowCondition[nTargetRow]))
            {
                cConditionFormat = m_cListHeader.ConditionFormatList[m_RowCondition[nTargetRow]];
                fRet = true;
            }
            return fRet;
        }

        public bool GetCellConditionNo(int nTargetRow, int nTargetCol, out CConditionFormat cConditionFormat)
        {
            bool fRet = false;
            cConditionFormat = new CConditionFormat();
            // As with rows, but the condition number is found by row and then by column.
            if (m_CellCondition.ContainsKey(nTargetRow) && m_CellCondition[nTargetRow].ContainsKey(nTargetCol) && m_cListHeader.ConditionFormatList.ContainsKey(m_CellCondition[nTargetRow][nTargetCol]))
            {
                cConditionFormat = m_cListHeader.ConditionFormatList[m_CellCondition[nTargetRow][nTargetCol]];
                fRet = true;
            }
            return fRet;
        }

        public bool GetCellMinusInfo(int nTargetRow, int nTargetCol)
        {
            bool fRet = false;
            // True only when the column is listed under that row.
            if (m_MinusInfo.ContainsKey(nTargetRow) && m_MinusInfo[nTargetRow].Contains(nTargetCol))
            {
                fRet = true;
            }
            return fRet;
        }
    }
}
