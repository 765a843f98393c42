/*
 * Loads one view of a part file: the header is read once at construction, and the table data is
 * reloaded for a chosen slicing item and row/column hierarchy. ChangeSlicingItem and SetHierarchy
 * work out the data offset from the header and pass ReadViewData to SCPartFile.ReadViewData as a
 * delegate. ReadViewData is the only method that assigns the item names, IDs, cell grid, reference
 * info and condition maps. Callers then read the grid through GetViewData, get item IDs by 1-based
 * number, and get per-cell or per-item condition formats resolved against the header's
 * ConditionFormatList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public class CViewInfo
    {
        /// <summary>
        /// Reference positions and reference-string lists for rows and columns, flattened in
        /// ReadViewData; entry i of a position list pairs with entry i of the matching name list,
        /// and each name list holds one string per item.
        /// </summary>
        private List<SCPartFile.EPosition> m_RowIncidentPosition { get; set; }
        private List<List<string>> m_ColumnIncidentItemName { get; set; }
        private List<SCPartFile.EPosition> m_ColumnIncidentPosition { get; set; }
        /// <summary>
        /// One inner list per table row, one string per tab-separated cell; the trailing empty row
        /// from the text is already dropped.
        /// </summary>
        private List<List<string>> m_ViewData { get; set; }

        /// <summary>
        /// Condition maps key row or column indexes to condition numbers that are looked up in the
        /// header's ConditionFormatList. They start empty, so lookups made before any load report
        /// no match. ReadViewData replaces them as a whole on each load.
        /// </summary>
        private Dictionary<int, int> m_RowItemCondition = new Dictionary<int, int>();
        private Dictionary<int, int> m_ColumnItemCondition = new Dictionary<int, int>();
        private Dictionary<int, Dictionary<int, int>> m_CellCondition = new Dictionary<int, Dictionary<int, int>>();
        /// <summary>
        /// Maps a row index to the column indexes that GetCellMinusInfo reports as true.
        /// </summary>
        private Dictionary<int, List<int>> m_MinusInfo = new Dictionary<int, List<int>>();

        /// <summary>
        /// Hold the last hierarchy arrays that loaded successfully.
        /// </summary>
        private int[] m_RowHierarchy = new int[8];
        private int[] m_ColumnHierarchy = new int[8];
        private string m_PartFilePath;
        private CViewHeader m_cViewHeader;
        private string m_TargetData;
        private List<string> m_RowItemName;
        private List<uint> m_RowItemID;
        private List<List<string>> m_RowIncidentItemName;
        private List<string> m_ColumnItemName;
        private List<uint> m_ColumnItemID;
        /// <summary>
        /// Index into the header's SlicingPositionList. ChangeSlicingItem sets it before reading,
        /// so it keeps the new value even if the read fails.
        /// </summary>
        private int m_nSlicingIndex;
        /// <summary>
        /// The result of ChangeSlicingItem(0) is ignored. If the header lists no slicing positions,
        /// nothing is loaded and the data lists stay null.
        /// </summary>
        public CViewInfo(string PartFilePath, CLinearPosition cLinearPosition)
        {
            m_PartFilePath = PartFilePath;
            m_cViewHeader = new CViewHeader(PartFilePath, cLinearPosition);
            //スライス情報の先頭を処理対象のスライス情報として設定
            ChangeSlicingItem(0);
        }
        /// <summary>
        /// Matches SCPartFile.dReadViewData and returns true whenever CViewData.Read returns
        /// normally. Every data field is replaced from the freshly read CViewData, so nothing from
        /// an earlier slice or hierarchy remains.
        /// </summary>
        private bool ReadViewData(CLinearPosition cLinearPosition)
        {
            //集計表部の取得
            CViewData cViewData = new CViewData();
            cViewData.Read(m_PartFilePath, cLinearPosition);

            //行見出し項目名称リストの取得
            m_RowItemName = cViewData.RowItemName;
            //行見出し項目IID
            m_RowItemID = cViewData.RowItemID;
            //列見出し項目名称リストの取得
            m_ColumnItemName = cViewData.ColumnItemName;
            //列見出し項目IID
            m_ColumnItemID = cViewData.ColumnItemID;
            //集計表部の取得
            List<string> strViewData = new List<string>(cViewData.ViewData.Split(new string[] { "\r\n" }, StringSplitOptions.None));
            // For example, "a\tb\r\nc\td\r\n" splits into "a\tb", "c\td" and "", giving the rows
            // [a,b], [c,d] and [""]. An empty ViewData string gives a single [""] row, which the
            // removal below leaves as no rows.
            m_ViewData = new List<List<string>>();
            foreach (string strRow in strViewData)
            {
                List<string> strRowValues = new List<string>(strRow.Split(new char[] { '\t' }));
                m_ViewData.Add(strRowValues);
            }
            //テキストデータで最後に改行を入れているので
            //ここで最後の行を削除しておかなければならない
            m_ViewData.RemoveAt(m_ViewData.Count - 1);

            m_TargetData = cViewData.TargetData;

            //参照情報と位置情報を1次元
            m_RowIncidentItemName = new List<List<string>>();
            m_RowIncidentPosition = new List<SCPartFile.EPosition>();
            m_ColumnIncidentItemName = new List<List<string>>();
            m_ColumnIncidentPosition = new List<SCPartFile.EPosition>();
            // GetReferAddStringList reads at most the first two of these entries.
            for (int i = 0; i < cViewData.RowReferInfo.Count; ++i)
            {
                m_RowIncidentPosition.Add(cViewData.RowReferInfo[i].Position);
                m_RowIncidentItemName.Add(cViewData.RowReferInfo[i].ReferString);
            }
            for (int i = 0; i < cViewData.ColReferInfo.Count; ++i)
            {
                m_ColumnIncidentPosition.Add(cViewData.ColReferInfo[i].Position);
                m_ColumnIncidentItemName.Add(cViewData.ColReferInfo[i].ReferString);
            }
            // These are assigned by reference from the CViewData instead of being merged, so
            // conditions from a previous load are dropped.
            m_RowItemCondition = cViewData.RowItemCondition;
            m_ColumnItemCondition = cViewData.ColumnItemCondition;
            m_CellCondition = cViewData.CellCondition;
            m_MinusInfo = cViewData.MinusInfo;
            return true;
        }
        /// <summary>
        /// Builds one display name per item. Each name is decorated with up to two reference
        /// strings through SCPartFile.GetReferAddString. Example: with items [A,B,C] and one
        /// reference list [x,y], A and B are decorated with x and y and an empty second name, while
        /// C stays plain because index 2 is past the reference list.
        /// </summary>
        private List<string> GetReferAddStringList(List<string> ItemNameList, List<List<string>> IncidentItemName, 
            List<SCPartFile.EPosition> IncidentPosition)
        {
            List<string> ItemNameResultList = new List<string>();
            SCPartFile.EPosition FirstPosition = SCPartFile.EPosition.BOTTOM;
            SCPartFile.EPosition SecondPosition = SCPartFile.EPosition.BOTTOM;
            // Positions default to BOTTOM; with three or more entries both positions stay BOTTOM.
            if(2 == IncidentPosition.Count)
            {
                FirstPosition = IncidentPosition[0];
                SecondPosition = IncidentPosition[1];
            }
            else if(1 == IncidentPosition.Count)
            {
                FirstPosition = IncidentPosition[0];
            }
            for (int nIndex = 0; nIndex < ItemNameList.Count; ++nIndex)
            {
                string Name = ItemNameList[nIndex];
                string FirstName = String.Empty;
                string SecondName = String.Empty;
                // Decoration only happens when a first reference list exists and covers this
                // index; otherwise the plain name is added without any <br> replacement.
                if((0 != IncidentItemName.Count) && (0 < IncidentItemName.Count) && (IncidentItemName[0].Count > nIndex))
                {
                    // Only exactly two lists supply a second name; any other count uses the first
                    // list alone with an empty second name.
                    if (2 == IncidentItemName.Count)
                    {
                        FirstName = IncidentItemName[0][nIndex];
                        SecondName = IncidentItemName[1][nIndex];
                    }
                    else
                    {
                        FirstName = IncidentItemName[0][nIndex];
                    }
                    Name = SCPartFile.GetReferAddString(Name, 
                                                        FirstName, 
                                                        SecondName,
                                                        FirstPosition, 
                                                        SecondPosition);
                    // Line breaks become <br>, so a decorated result of "A\r\nx" is returned as
                    // "A<br>x".
                    Name = Name.Replace("\r\n", "<br>");
                }
                ItemNameResultList.Add(Name);
            }
            return ItemNameResultList;
        }
        /// <summary>
        /// An index at or past the number of slicing positions returns false and leaves the current
        /// slice and data as they are. Otherwise the slice is selected and reloaded with fresh
        /// all-zero hierarchy arrays, so earlier hierarchy choices are reset on every slice change.
        /// </summary>
        public bool ChangeSlicingItem(int nSlicingItemIndex)
        {
            bool bRet = false;
            if (nSlicingItemIndex < m_cViewHeader.SlicingInfo.SlicingPositionList.Count)
            {
                m_nSlicingIndex = nSlicingItemIndex;
                if (SetHierarchy(new int[8], new int[8]))
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// On failure the previous hierarchy arrays are kept, and the result is false.
        /// </summary>
        public bool SetHierarchy(int[] TargetRowHierarchy, int[] TargetColumnHierarchy)
        {
            bool bRet = false;


            // The clone keeps the header's stored position from being shifted. For example, a
            // slice at 100 with DataStartPos 40 is read at 140; without the clone, a second call
            // would read at 180.
            CLinearPosition cLinearPosition = (CLinearPosition)m_cViewHeader.SlicingInfo.SlicingPositionList[m_nSlicingIndex].Clone();

            cLinearPosition.StartPosition += m_cViewHeader.DataStartPos;

            if (SCPartFile.ReadViewData(m_PartFilePath, cLinearPosition, TargetRowHierarchy, TargetColumnHierarchy, m_cViewHeader.DataStartPos, new SCPartFile.dReadViewData(ReadViewData)))
            {
                // The caller's arrays are stored by reference, so later changes the caller makes
                // to them show up here.
                m_RowHierarchy = TargetRowHierarchy;
                m_ColumnHierarchy = TargetColumnHierarchy;
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Null until the first successful load; it changes with every reload.
        /// </summary>
        public string TargetData
        {
            get
            {
                return m_TargetData;
            }
        }
        /// <summary>
        /// These properties forward the header object created in the constructor, which is not
        /// replaced when the slice or hierarchy changes.
        /// </summary>
        public CTitle Title
        {
            get
            {
                return m_cViewHeader.Title;
            }
        }
        public string UnitName
        {
            get
            {
                return m_cViewHeader.UnitName;
            }
        }
        public List<string> RowHierarchyName
        {
            get
            {
                return m_cViewHeader.RowHierarchyName;
            }
        }
        public List<string> ColumnHierarchyName
        {
            get
            {
                return m_cViewHeader.ColumnHierarchyName;
            }
        }
        public List<string> RowSumItemName
        {
            get
            {
                return m_cViewHeader.RowSumItemName;
            }
        }
        public List<string> ColumnSumItemName
        {
            get
            {
                return m_cViewHeader.ColumnSumItemName;
            }
        }
        public List<string> RowTotalSumItemName
        {
            get
            {
                return m_cViewHeader.RowTotalSumItemName;
            }
        }
        public List<string> ColumnTotalSumItemName
        {
            get
            {
                return m_cViewHeader.ColumnTotalSumItemName;
            }
        }
        public bool VisibleRowSumItem
        {
            get
            {
                return m_cViewHeader.VisibleRowSumItem;
            }
        }
        public bool VisibleColumnSumItem
        {
            get
            {
                return m_cViewHeader.VisibleColumnSumItem;
            }
        }
        public bool VisibleRowTotal
        {
            get
            {
                return m_cViewHeader.VisibleRowTotal;
            }
        }
        public CImportHelper.EPatList PositionRowTotal
        {
            get
            {
                return m_cViewHeader.PositionRowTotal;
            }
        }
        public bool VisibleColumnTotal
        {
            get
            {
                return m_cViewHeader.VisibleColumnTotal;
            }
        }
        public CImportHelper.EPatList PositionColumnTotal
        {
            get
            {
                return m_cViewHeader.PositionColumnTotal;
            }
        }
        public SCPartFile.EWidthAdjust WidthAdjust
        {
            get
            {
                return m_cViewHeader.WidthAdjust;
            }
        }
        /// <summary>
        /// The number is 1-based: 1 returns m_RowItemID[0]. Zero, negative numbers or numbers past
        /// the count return false with 0. A completed load is required, because m_RowItemID is null
        /// before one.
        /// </summary>
        public bool GetRowItemID(int nRowItemNo, out int nRowItemID)
        {
            bool bResult = false;
            nRowItemID = 0;
            if ((0 < nRowItemNo) && (nRowItemNo - 1 < m_RowItemID.Count))
            {
                nRowItemID = (int)m_RowItemID[nRowItemNo - 1];
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Same 1-based rule as GetRowItemID, applied to column IDs.
        /// </summary>
        public bool GetColumnItemID(int nColumnItemNo, out int nColumnItemID)
        {
            bool bResult = false;
            nColumnItemID = 0;
            if ((0 < nColumnItemNo) && (nColumnItemNo - 1 < m_ColumnItemID.Count))
            {
                nColumnItemID = (int)m_ColumnItemID[nColumnItemNo - 1];
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Returns false with all three outputs null until every list has been loaded. The outer
        /// ViewData list is new, but its row lists are shared with the stored grid, so editing a
        /// row's cells changes the stored data.
        /// </summary>
        public bool GetViewData(out List<string> RowItemName, out List<string> ColumnItemName, out List<List<string>> ViewData)
        {
            bool bResult = false;
            RowItemName = null;
            ColumnItemName = null;
            ViewData = null;
            if ((null != m_RowItemName)
                && (null != m_RowIncidentItemName)
                && (null != m_RowIncidentPosition)
                && (null != m_ColumnItemName)
                && (null != m_ColumnIncidentItemName)
                && (null != m_ColumnIncidentPosition)
                && (null != m_ViewData))
            {
                // Decorated names are rebuilt on every call and are not cached.
                RowItemName = GetReferAddStringList(m_RowItemName, m_RowIncidentItemName, m_RowIncidentPosition);
                ColumnItemName = GetReferAddStringList(m_ColumnItemName, m_ColumnIncidentItemName, m_ColumnIncidentPosition);
                ViewData = new List<List<string>>(m_ViewData);
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Counts IDs rather than grid rows. It needs a completed load, since the ID lists are null
        /// before one.
        /// </summary>
        public bool IsEmptyView()
        {
            if ((0 == m_RowItemID.Count) || (0 == m_ColumnItemID.Count))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public List<string> SlicingItemNameList
        {
            get
            {
                return m_cViewHeader.SlicingItemNameList;
            }
        }
        public int SlicingItemIndex
        {
            get
            {
                return m_nSlicingIndex;
            }
        }
        /// <summary>
        /// Two lookups: the cell map gives a condition number, and the header's ConditionFormatList
        /// turns it into a format. If any step misses, for example condition 3 is absent from the
        /// list, the method returns false with a new default CConditionFormat.
        /// </summary>
        public bool GetCellConditionNo(int nTargetRow, int nTargetColumn, out CConditionFormat cConditionFormat)
        {
            bool bRet = false;
            cConditionFormat = new CConditionFormat();
            if ((m_CellCondition.ContainsKey(nTargetRow))
                && (m_CellCondition[nTargetRow].ContainsKey(nTargetColumn))
                && (m_cViewHeader.ConditionFormatList.ContainsKey(m_CellCondition[nTargetRow][nTargetColumn])))
            {
                cConditionFormat = m_cViewHeader.ConditionFormatList[m_CellCondition[nTargetRow][nTargetColumn]];
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// A single-level lookup on the row map, with the same fallback as GetCellConditionNo.
        /// </summary>
        public bool GetRowItemConditionNo(int nTargetRow, out CConditionFormat cConditionFormat)
        {
            bool bRet = false;
            cConditionFormat = new CConditionFormat();
            if ((m_RowItemCondition.ContainsKey(nTargetRow)) 
                && (m_cViewHeader.ConditionFormatList.ContainsKey(m_RowItemCondition[nTargetRow])))
            {
                cConditionFormat = m_cViewHeader.ConditionFormatList[m_RowItemCondition[nTargetRow]];
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// A single-level lookup on the column map, with the same fallback as GetCellConditionNo.
        /// </summary>
        public bool GetColumnItemConditionNo(int nTargetColumn, out CConditionFormat cConditionFormat)
        {
            bool bRet = false;
            cConditionFormat = new CConditionFormat();
            if ((m_ColumnItemCondition.ContainsKey(nTargetColumn))
                && (m_cViewHeader.ConditionFormatList.ContainsKey(m_ColumnItemCondition[nTargetColumn])))
            {
                cConditionFormat = m_cViewHeader.ConditionFormatList[m_ColumnItemCondition[nTargetColumn]];
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// True only when the column is listed under that row; rows with no entry give false.
        /// </summary>
        public bool GetCellMinusInfo(int nTargetRow, int nTargetColumn)
        {
            bool bRet = false;
            if ((m_MinusInfo.ContainsKey(nTargetRow))
                && (m_MinusInfo[nTargetRow].Contains(nTargetColumn)))
            {
                bRet = true;
            }
            return bRet;
        }
    }
}
