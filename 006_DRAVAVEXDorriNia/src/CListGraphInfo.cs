/*
 * Loads list-graph data for one slicing item and one drill-down position from a part file, then
 * rebuilds the chart spec from it. Update first runs CreateChartListDataASP with the current
 * eight-level hierarchy key. That goes through GetGraphListData and GetDataPosition, which scan an
 * index table of fixed-size entries for a matching key and read the CListGraphData it points to.
 * UpdateChartSpec then derives the table contents, numeric selection, graph-switch IDs and titles.
 * DrillDown, DrillUp, SetTopHierarchy and ChangeSlicingItem only move the position and key, so
 * Update must be called afterwards for the data to follow. The graph-switch choice is remembered
 * per level in m_HierarchySelectGraphID, so returning to a level restores it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public class CListGraphInfo : CGraphInfo
    {
        public CChartListDataASP ChartListDataASP
        {
            get
            {
                return m_cChartListDataASP;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. CreateChartListDataASP clears and refills it in
        /// place, so a caller holding the reference sees each reload. ItemIDList is parallel to it,
        /// index for index.
        /// </summary>
        public List<string> ItemNameList
        {
            get
            {
                return m_ItemNameList;
            }
        }

        public List<uint> ItemIDList
        {
            get
            {
                return m_ItemNameIDList;
            }
        }

        public List<string> HierarchyName
        {
            get
            {
                // A new list is built on every read from m_RowHierarchyName, so changing the
                // result does not change that field.
                List<string> HierarchyNameList = new List<string>();

                foreach(CHieItem e in m_RowHierarchyName)
                {
                    HierarchyNameList.Add(e.Name);
                }
                return HierarchyNameList;
            }
        }

        public int ItemSwitchSelected
        {
            get
            {
                return m_nItemSwitchSelected;
            }
            set
            {
                m_nItemSwitchSelected = value;
            }
        }

        public int GraphSwitchSelected
        {
            get
            {
                return m_nGraphSwitchSelected;
            }
            // The value is 1-based, so index 0 of m_GraphSwitchID is selection 1.
            set
            {
                // Zero and negative values are ignored and leave the selection unchanged.
                if (value < 1)
                {
                    return;
                }

                m_nGraphSwitchSelected = value;
                // Out-of-range numbers are stored, but no ID is recorded. Example: with
                // m_GraphSwitchID = [10, 20, 30], value 2 sets both m_unPreSelectedID and the
                // current level's slot to 20, while value 5 only stores 5.
                if ((value - 1) < m_GraphSwitchID.Count)
                {
                    m_unPreSelectedID = m_HierarchySelectGraphID[m_nHierarchyPosition] = m_GraphSwitchID[value - 1];
                }
            }
        }

        private List<string> m_ItemNameList = new List<string>();
        private List<uint> m_ItemNameIDList = new List<uint>();
        private CChartListDataASP m_cChartListDataASP = new CChartListDataASP();

        /// <summary>
        /// Slot k holds the 1-based item number chosen when drilling down from level k. Slots at
        /// and below m_nHierarchyPosition stay 0, so the whole array is the key matched in
        /// GetDataPosition.
        /// </summary>
        private uint[] m_HierarchyIndex = new uint[8];      // 絞込み階層位置

        /// <summary>
        /// グラフ切替え(列項目切替え時の順番)に対する、ASPのアイテムIDのリスト
        /// </summary>
        private List<uint> m_GraphSwitchID = new List<uint>();

        /// <summary>
        /// 各階層の切替え状態でのグラフIDリスト
        /// </summary>
        private uint[] m_HierarchySelectGraphID = new uint[8];

        /// <summary>
        /// Counts the filled slots of m_HierarchyIndex; 0 means the top level.
        /// </summary>
        private int m_nHierarchyPosition;                         // 現在の階層
        private int m_nGraphSwitchSelected;                     // グラフ切り替え選択No
        private uint m_unPreSelectedID;                         // 切替時前グラフアイテムID
        private int m_nItemSwitchSelected;                      // 項目切り替え選択No
        private int m_nSlicingIndex;                              // 絞込み情報Index

        public CListGraphInfo(string PartFilePath, CLinearPosition cGraphPosition)
            : base(PartFilePath, cGraphPosition)
        {
            // Nothing is read here; data is loaded only when Update runs.
            m_eViewType = SCPartFile.EViewType.LIST;
        }

        /// <summary>
        /// Returns false only when m_cChartSpec is null, in which case none of the switch state is
        /// touched. Otherwise it works from the data just loaded into m_cChartListDataASP and the
        /// item ID list.
        /// </summary>
        private bool UpdateChartSpec()
        {
            bool fRet = false;

            if (null != m_cChartSpec)
            {
                // テーブルデータのつくる
                CListTableBuilderASP cListTableBuilderASP = new CListTableBuilderASP();
                // An unlimited maximum is passed on as -1; otherwise the configured maximum row
                // count is passed.
                CListTableContents cListTableContents = new CListTableContents(cListTableBuilderASP.CreateListTable(ChartListDataASP, m_cChartSpec.MaxDataCountList.IsUnlimited ? -1 : m_cChartSpec.MaxDataCountList.MaxCount));

                // アイテム項目つくり
                List<CDataUnit> RowItemName = new List<CDataUnit>();
                // Rows come from the numeric data items and columns come from each record's
                // DataUnit, so there is one column per record.
                foreach (var ee in m_cChartListDataASP.NumDataItems)
                {
                    RowItemName.Add(new CDataUnit(ee.OrderId, ee.Name, ee.Id));
                }

                // 列見出し項目つくり
                List<CDataUnit> ColumnItemName = new List<CDataUnit>();
                foreach (CListTableRecord ee in m_cChartListDataASP.Records)
                {
                    ColumnItemName.Add(ee.DataUnit);
                }

                // DataUnitInfo つくり
                CDataUnitInfo cDataUnitInfo = new CDataUnitInfo(0, RowItemName, 0, ColumnItemName, m_cChartListDataASP.NumDataItems, ESumTableType.SS_CROSS);

                m_cChartSpec.SetRowColumnItemIDList(cDataUnitInfo);

                // 集計対象行列の並び替えに合わせる
                m_cChartSpec.NumSelection.AdjustSelected(m_cChartListDataASP.NumDataItems);

                // 集計対象の行列の選択状況をクリアする
                m_cChartSpec.NumSelection.ClearSelection();

                // ViewInfo上の選択状況を反映する
                foreach (int e in m_NumericSwitchSelectedList)
                {
                    // m_NumericSwitchSelectedList holds 1-based numbers, while SetSelected takes
                    // 0-based positions.
                    m_cChartSpec.NumSelection.SetSelected(e - 1, true);
                }

                // When rows and columns are switched, the graph switch runs over the selected
                // numeric items. Otherwise it runs over the item IDs loaded by
                // CreateChartListDataASP.
                if (m_cChartSpec.RowColSwitched)
                {
                    // 行列切替
                    List<CNumDataItem> Selected = m_cChartSpec.NumSelection.ExtractSelected(m_cChartListDataASP.NumDataItems);
                    m_GraphSwitchList = new List<string>(Selected.Select(p => p.Name));
                    m_GraphSwitchID = new List<uint>(Selected.Select(p => p.Id));
                }
                else
                {
                    // 項目切替
                    m_GraphSwitchID = new List<uint>(m_ItemNameIDList);
                }

                // グラフの切替に関しては、現状の実装としては
                // グラフ切替の操作中のみ変更されるようになっているので、同等に扱うためにm_cChartSpecに設定する。

                if (m_fIsFirstUpdate)
                {
                    // Chart切替2つ目以降の階層へは遷移しない
                    GraphSwitchSelected = m_cChartSpec.ChartSwitchSelection + 1;
                }
                else
                {
                    // 切替え選択位置を復元する
                    int nRestorePos;
                    // Switched mode looks for the last selected ID; item mode looks for the ID
                    // saved for the current level. Example: m_GraphSwitchID = [10, 20, 30] with
                    // saved ID 30 gives position 2, so GraphSwitchSelected becomes 3 and
                    // ChartSwitchSelection becomes 2.
                    if (m_cChartSpec.RowColSwitched)
                    {
                        // 切替え前のグラフIDが含まれる位置
                        nRestorePos = m_GraphSwitchID.IndexOf(m_unPreSelectedID);
                    }
                    else
                    {
                        // 現状のグラフの切替ID
                        nRestorePos = m_GraphSwitchID.IndexOf(m_HierarchySelectGraphID[m_nHierarchyPosition]);
                    }

                    // 切替選択位置ならず、しかし本当はあってほしい・・・。
                    if (-1 == nRestorePos)
                    {
                        // A missing ID, including a cleared slot holding 0, falls back to the
                        // first entry.
                        nRestorePos = 0;
                    }

                    // The setter also writes the ID back into the current level's slot, so the
                    // saved choice stays in step with the list.
                    GraphSwitchSelected = nRestorePos + 1;
                    // 選択位置をspecに反映
                    m_cChartSpec.ChartSwitchSelection = nRestorePos;
                }
                // Only the first successful update takes its selection from ChartSwitchSelection;
                // later updates restore from saved IDs.
                m_fIsFirstUpdate = false;

                // 降り直し地点から下のグラフ切替え情報をクリア
                for (int ii = m_nHierarchyPosition + 1; ii < 8; ii++)
                {
                    // Deeper levels are reset, so drilling into a different item later starts
                    // those levels from the first entry.
                    m_HierarchySelectGraphID[ii] = 0;
                }

                // CChartSpec作る
                string AutoTitle;

                // m_GraphTitle, set from the hierarchy name, is used when the spec yields no
                // automatic title.
                AutoTitle = m_cChartSpec.GetListAutoMainTitle();

                // リストもタイトルが日本語で返らない場合は、引数で渡されているモノをそのまま使う。
                if (string.IsNullOrEmpty(AutoTitle))
                {
                    AutoTitle = m_GraphTitle;
                }

                m_cChartSpec.Maintitle.AutoTitle = AutoTitle;
                m_cChartSpec.Subtitle.AutoTitle = m_GraphSubTitle;

                // クロス表グラフ切替表示有無
                SetSwitchVisible();

                // 集計対象表示を表示しない
                // リストグラフなのに切替表示の理由は不明だが。。。共通化しているためか。
                m_fItemSwitchVisible = false;

                // m_fItemSwitchVisible is forced to false after SetSwitchVisible, so any value
                // that call gave it is overridden.
                fRet = true;
            }

            return fRet;
        }

        /// <summary>
        /// リストのクロス表用テーブルを生成する
        /// </summary>
        /// <param name="TargetHierarchyIndex"></param>
        /// <returns></returns>
        private bool CreateChartListDataASP(uint[] TargetHierarchyIndex)
        {
            // The old object is replaced before reading. On failure, ChartListDataASP is empty
            // while the item lists keep their previous contents, because those are cleared only on
            // success.
            bool fRet = false;
            m_cChartListDataASP = new CChartListDataASP();

            CListGraphData cListGraphData;

            if (GetGraphListData(TargetHierarchyIndex, out cListGraphData))
            {
                // No,Window二つ対応
                m_ItemNameList.Clear();
                m_ItemNameIDList.Clear();

                // Each item feeds both the ASP item names and the parallel name and ID lists.
                foreach (CDataUnit ee in cListGraphData.ItemNameList)
                {
                    m_cChartListDataASP.ItemNames.Add(ee);

                    m_ItemNameList.Add(ee.Name);
                    m_ItemNameIDList.Add(ee.Id);
                }

                foreach (CNumDataItem ee in cListGraphData.NumericDataItem)
                {
                    m_cChartListDataASP.NumSumItems.Add(ee.Name);
                    m_cChartListDataASP.NumericDataId.Add(ee.Id);
                }
                m_cChartListDataASP.NumDataItems = cListGraphData.NumericDataItem;

                // Row ii pairs ItemNameList[ii] with entry ii of NumericData, NumericStringData
                // and RankingsData. Each of those must have at least as many entries as
                // NumericData.
                for (int ii = 0; ii < cListGraphData.NumericData.Count; ii++)
                {
                    CListTableRecord e = new CListTableRecord();

                    e.DataUnit = cListGraphData.ItemNameList[ii];
                    e.NumDataValues = new List<double>(cListGraphData.NumericData[ii]);
                    e.StrDataValues = new List<string>(cListGraphData.NumericStringData[ii]);
                    e.Rankings = cListGraphData.RankingsData[ii];
                    m_cChartListDataASP.Records.Add(e);
                }

                m_cChartListDataASP.RankEnabled = cListGraphData.RankingEnabled;

                // The title is the name of the current level, so m_nHierarchyPosition must be
                // below the count of hierarchy names.
                m_GraphTitle = HierarchyName[m_nHierarchyPosition];
                m_GraphSubTitle = cListGraphData.SubTitle;

                // Both switch lists are reset to their full sets; UpdateChartSpec may then narrow
                // m_GraphSwitchList.
                m_NumericSwitchList = new List<string>(m_cChartListDataASP.NumSumItems);
                m_GraphSwitchList = new List<string>(m_ItemNameList);

                fRet = true;
            }
            return fRet;
        }
        private bool GetGraphListData(uint[] TargetHierarchyIndex, out CListGraphData cListGraphData)
        {
            bool fRet = false;
            cListGraphData = new CListGraphData();

            CLinearPosition cListGraphDataPos;

            CLinearPosition cCurSlicingInfoPos = new CLinearPosition();

            // Slicing entry offsets are relative to DataStartPos; adding it gives the absolute
            // file offset of that slicing item's index table.
            cCurSlicingInfoPos.StartPosition = SlicingInfo.SlicingPositionList[m_nSlicingIndex].StartPosition + DataStartPos;
            cCurSlicingInfoPos.Size = SlicingInfo.SlicingPositionList[m_nSlicingIndex].Size;

            // Read runs only on a match. Otherwise the out value is a fresh empty CListGraphData
            // and false is returned.
            if (GetDataPosition(cCurSlicingInfoPos, TargetHierarchyIndex, out cListGraphDataPos))
            {
                cListGraphData.Read(m_PartFilePath, cListGraphDataPos);
                fRet = true;
            }

            return fRet;
        }

        private bool GetDataPosition(CLinearPosition cLinearPosition, uint[] TargetHierarchyIndex, out CLinearPosition cDataPosition)
        {
            bool fRet = false;
            cDataPosition = new CLinearPosition();

            // The whole index section is read into memory once and then parsed from the buffer.
            int nSectionSize = cLinearPosition.Size;
            byte[] Buff = new byte[nSectionSize];

            int nPos = 0;
            using (FileStream stream = File.OpenRead(m_PartFilePath))
            {
                stream.Seek(cLinearPosition.StartPosition, SeekOrigin.Begin);
                stream.Read(Buff, 0, nSectionSize);
            }

            uint[] HierarchyIndex = new uint[8];
            // Each entry is eight 4-byte level values, an 8-byte start and a 4-byte size, 44 bytes
            // in all. A trailing piece shorter than that is ignored. Example: a 100-byte section
            // yields entries at 0 and 44 only.
            int nDataSize = (8 * 4) + 8 + 4;
            while ((nPos + nDataSize) <= nSectionSize)
            {

                for (int ii = 0; ii < 8; ii++)
                {
                    HierarchyIndex[ii] = (uint)SCPartFile.ReadInt32(Buff, ref nPos);
                }

                cDataPosition.StartPosition = SCPartFile.ReadLong(Buff, ref nPos);
                cDataPosition.Size = SCPartFile.ReadInt32(Buff, ref nPos);

                // All eight levels must match; a zero in the key only matches a zero in the entry.
                bool fIsMatch = true;
                for (int ii = 0; ii < 8; ii++)
                {
                    if (HierarchyIndex[ii] != TargetHierarchyIndex[ii])
                    {
                        fIsMatch = false;
                        break;
                    }
                }

                if (fIsMatch)
                {
                    // The parsed array replaces m_HierarchyIndex. Its values equal the target key,
                    // and the loop stops here, so it is not overwritten.
                    m_HierarchyIndex = HierarchyIndex;
                    // Stored data positions are relative to DataStartPos as well. On no match,
                    // false is returned and cDataPosition holds whatever entry was read last.
                    cDataPosition.StartPosition += DataStartPos;
                    fRet = true;
                    break;
                }
            }

            return fRet;
        }

        public bool ChangeSlicingItem(int nSlicingItemIndex)
        {
            bool fRet = false;

            // A valid index resets to the top level and returns true. New data is loaded only by
            // the next Update.
            if (nSlicingItemIndex < SlicingInfo.SlicingPositionList.Count)
            {
                m_nSlicingIndex = nSlicingItemIndex;

                fRet = SetTopHierarchy();
            }
            return fRet;
        }

        public bool DrillDown(int nIndex)
        {
            // The upper bound keeps m_nHierarchyPosition within the eight slots of
            // m_HierarchyIndex.
            if ((m_nHierarchyPosition < 0) || (8 <= m_nHierarchyPosition) || (nIndex <= 0))
            {
                return false;
            }

            // ASPだと「上記以外」は、表示しない
            if (m_ItemNameIDList[nIndex - 1] == 0xFFFFFFFE)
            {
                return false;
            }

            // nIndex is the 1-based item number, matching m_ItemNameIDList[nIndex - 1]. Example:
            // at level 0, DrillDown(3) sets the key to [3,0,0,...] and the position to 1, and
            // Update then loads that entry.
            m_HierarchyIndex[m_nHierarchyPosition] = (uint)nIndex;
            m_nHierarchyPosition++;

            return true;
        }

        public bool DrillUp()
        {
            if ((m_nHierarchyPosition <= 0) || (8 < m_nHierarchyPosition))
            {
                return false;
            }

            // Clearing the slot of the level being left makes the key match the parent entry
            // again. Example: [3,5,0,...] at position 2 becomes [3,0,0,...] at position 1.
            m_HierarchyIndex[m_nHierarchyPosition - 1] = 0;
            m_nHierarchyPosition--;

            return true;
        }

        public bool SetTopHierarchy()
        {
            // An all-zero key selects the top-level entry of the index table.
            m_HierarchyIndex = new uint[8];       // 絞込み階層位置
            m_nHierarchyPosition = 0;                                         // 現在の階層

            return true;
        }

        public bool Update()
        {
            bool fRet = false;
            // UpdateChartSpec runs only after a successful read, so a failed read leaves the spec
            // as it was.
            if (CreateChartListDataASP(m_HierarchyIndex))
            {
                fRet = UpdateChartSpec();
            }
            return fRet;
        }
    }
}
