/*
 * Reads a cross-tabulation from the analysis engine through CImportHelper and caches it in one
 * shared instance: row and column hierarchies, heading cells, summary items and one value matrix
 * per summary item. Each cached list is filled by its property on first access and dropped by
 * SetDirty(DF_ALL), which the drill methods and the row and column limit setters call after
 * changing what the engine would return. NumValues is built from DataListRow, DataListCol and
 * NumDataItems, and the string, ranking and total properties are recomputed from it on every
 * access. The chart arrangement and current layers are read from the engine each time and are not
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計表のデータを解析エンジンから読み出すアクセサ (CAccessorList のクロス集計版)
    /// 読み出した値は SetDirty まで保持する。
    /// </summary>
    public class CAccessorCross
    {
        /// <summary>
        /// DF_ALL drops every cache; eDirty_None, or any other value, makes SetDirty do nothing.
        /// </summary>
        public enum EDirtyFlag
        {
            DF_ALL = 0,
            eDirty_None
        }

        /// <summary>
        /// Single shared instance, created by the first GetInstance call, so every caller sees the
        /// same caches.
        /// </summary>
        private static CAccessorCross m_instance = null;

        private bool m_nullToZero = false;
        /// <summary>
        /// A limit of -1 reads every heading cell; ReadCells compares these limits with the
        /// engine's cell count.
        /// </summary>
        private int m_rowMaxCount = -1;
        private int m_colMaxCount = -1;
        /// <summary>
        /// Arrangement that was in effect when the chart was last switched to EC_FULL, so a caller
        /// can restore it; EC_NORMAL until that first happens.
        /// </summary>
        private CImportHelper.EArrangeChart m_posModeBeforeMaximize = CImportHelper.EArrangeChart.EC_NORMAL;

        /// <summary>
        /// Caches: null means not read yet, and each property fills its field on first access.
        /// </summary>
        private List<CHieItem> m_hierarchyRow = null;
        private List<CHieItem> m_hierarchyCol = null;
        private List<CDataUnit> m_dataListRow = null;
        private List<CDataUnit> m_dataListCol = null;
        private List<CNumDataItem> m_numDataItems = null;
        /// <summary>
        /// One [rows + 1, cols + 1] matrix for each entry of m_numDataItems, in the same order.
        /// </summary>
        private List<double[,]> m_numValues = null;

        public static CAccessorCross GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new CAccessorCross();
            }
            return m_instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way to obtain an instance.
        /// </summary>
        private CAccessorCross()
        {
        }

        /// <summary>保持している値を捨てる (DF_ALL)。eDirty_None は何もしない</summary>
        public void SetDirty(EDirtyFlag df)
        {
            // Only DF_ALL clears; the next property access rereads from the engine.
            if (df != EDirtyFlag.DF_ALL) return;
            m_hierarchyRow = null;
            m_hierarchyCol = null;
            m_dataListRow = null;
            m_dataListCol = null;
            m_numDataItems = null;
            m_numValues = null;
        }

        /// <summary>値のないセルを 0 とするか (false: NaN のまま)</summary>
        public bool NullToZero
        {
            get { return m_nullToZero; }
            set
            {
                m_nullToZero = value;
                // Only the values depend on this flag, so headings and items stay cached; the
                // values are rebuilt even when the flag did not change.
                m_numValues = null;
            }
        }

        /// <summary>行の最大件数 (-1 は無制限)</summary>
        public int RowMaxCount
        {
            get { return m_rowMaxCount; }
            // Dropping everything, not just the headings, keeps NumValues sized to the new heading
            // counts.
            set { if (m_rowMaxCount != value) { m_rowMaxCount = value; SetDirty(EDirtyFlag.DF_ALL); } }
        }

        /// <summary>列の最大件数 (-1 は無制限)</summary>
        public int ColMaxCount
        {
            get { return m_colMaxCount; }
            set { if (m_colMaxCount != value) { m_colMaxCount = value; SetDirty(EDirtyFlag.DF_ALL); } }
        }

        //---------------------------------------------------
        // 階層
        private static List<CHieItem> ReadHierarchy(CImportHelper.ECrossDir dir)
        {
            List<CHieItem> list = new List<CHieItem>();
            // Layers whose item call fails are skipped, so a list position lines up with the
            // engine's layer number only while every call succeeds; GetMenuHierarchyItem* and
            // AutoMainTitle index this list by layer.
            uint depth = CImportHelper.hsmCrossGetHierarchyDepth(dir);
            for (uint i = 0; i < depth; i++)
            {
                uint id = 0;
                IntPtr pName;
                if (CImportHelper.hsmCrossGetHierarchyItem(dir, i, ref id, out pName))
                {
                    // A null name pointer becomes an empty string rather than a null Name.
                    list.Add(new CHieItem(id, pName == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(pName)));
                }
            }
            return list;
        }

        public List<CHieItem> HierarchyRow
        {
            get { return m_hierarchyRow ?? (m_hierarchyRow = ReadHierarchy(CImportHelper.ECrossDir.HSM_ROW)); }
        }

        public List<CHieItem> HierarchyCol
        {
            get { return m_hierarchyCol ?? (m_hierarchyCol = ReadHierarchy(CImportHelper.ECrossDir.HSM_COL)); }
        }

        public int HierarchyDepthRow { get { return HierarchyRow.Count; } }
        public int HierarchyDepthCol { get { return HierarchyCol.Count; } }

        /// <summary>
        /// Read from the engine on every access, so it reflects a drill at once.
        /// </summary>
        public uint CurrentLayerRow { get { return CImportHelper.hsmCrossGetCurrentFloor(CImportHelper.ECrossDir.HSM_ROW); } }
        public uint CurrentLayerCol { get { return CImportHelper.hsmCrossGetCurrentFloor(CImportHelper.ECrossDir.HSM_COL); } }

        /// <summary>メニューに出す階層の名前 (範囲外は空)</summary>
        public string GetMenuHierarchyItemRow(int layer)
        {
            return (layer >= 0 && layer < HierarchyRow.Count) ? HierarchyRow[layer].Name : "";
        }

        public string GetMenuHierarchyItemCol(int layer)
        {
            return (layer >= 0 && layer < HierarchyCol.Count) ? HierarchyCol[layer].Name : "";
        }

        /// <summary>集計項目の並び方</summary>
        public CImportHelper.EArrangeSum ArrangeSumType
        {
            get
            {
                // The ref argument starts at eSumRowAndColumn, so that value is returned unless
                // the engine call writes another one.
                CImportHelper.EArrangeSum arrange = CImportHelper.EArrangeSum.eSumRowAndColumn;
                CImportHelper.hsmCrossGetSumItemViewArrange(ref arrange);
                return arrange;
            }
        }

        //---------------------------------------------------
        // 見出し
        private static List<CDataUnit> ReadCells(CImportHelper.ECrossDir dir, int maxCount)
        {
            List<CDataUnit> list = new List<CDataUnit>();
            uint count = CImportHelper.hsmCrossGetCellCount(dir);
            // Both sides are compared as long; e.g. 50 engine cells with maxCount 20 read cells 0
            // to 19, while -1 reads all 50.
            if (maxCount >= 0 && count > maxCount) count = (uint)maxCount;
            for (uint i = 0; i < count; i++)
            {
                IntPtr p = CImportHelper.hsmCrossGetCellName(dir, i);
                // The position is passed both as int and as uint; a null name pointer becomes an
                // empty string.
                list.Add(new CDataUnit((int)i, p == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(p), i));
            }
            return list;
        }

        public List<CDataUnit> DataListRow
        {
            // Uses the limit held at the first read; changing RowMaxCount clears this cache
            // through SetDirty.
            get { return m_dataListRow ?? (m_dataListRow = ReadCells(CImportHelper.ECrossDir.HSM_ROW, m_rowMaxCount)); }
        }

        public List<CDataUnit> DataListCol
        {
            get { return m_dataListCol ?? (m_dataListCol = ReadCells(CImportHelper.ECrossDir.HSM_COL, m_colMaxCount)); }
        }

        //---------------------------------------------------
        // 集計項目
        public List<CNumDataItem> NumDataItems
        {
            get
            {
                if (m_numDataItems == null)
                {
                    m_numDataItems = new List<CNumDataItem>();
                    uint count = CImportHelper.hsmCrossGetSumItemCount();
                    for (uint i = 0; i < count; i++)
                    {
                        uint id = 0;
                        IntPtr pName;
                        if (CImportHelper.hsmCrossGetSumItem(i, ref id, out pName))
                        {
                            // The item keeps its engine position i and the engine's id; failed
                            // calls are skipped, so positions in the list can have gaps.
                            m_numDataItems.Add(new CNumDataItem((int)i, pName == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(pName), id));
                        }
                    }
                }
                return m_numDataItems;
            }
        }

        public List<uint> SumItemID
        {
            // Builds a new list of ids on each access, in NumDataItems order.
            get { return NumDataItems.ConvertAll(n => n.Id); }
        }

        //---------------------------------------------------
        // 値 (集計項目ごとに [行, 列]; 最後の行と列は列ごと・行ごとの合計, 右下は総計)
        public List<double[,]> NumValues
        {
            get
            {
                if (m_numValues == null)
                {
                    // Reading the heading lists first fixes the matrix size, so a row or column
                    // limit also limits which cells are requested.
                    int rows = DataListRow.Count, cols = DataListCol.Count;
                    m_numValues = new List<double[,]>();
                    foreach (CNumDataItem item in NumDataItems)
                    {
                        // The extra last row and column hold the sums; a new C# array is
                        // zero-filled, so the += below start from 0.
                        double[,] values = new double[rows + 1, cols + 1];
                        for (int r = 0; r < rows; r++)
                        {
                            for (int c = 0; c < cols; c++)
                            {
                                double v = 0;
                                // A cell the engine does not deliver becomes 0 or NaN according to
                                // m_nullToZero.
                                values[r, c] = CImportHelper.hsmCrossGetCellValue(item.Id, (uint)r, (uint)c, ref v) ? v : (m_nullToZero ? 0 : double.NaN);
                                // NaN cells are left out of every sum, so a row whose cells are
                                // all NaN totals 0. Example with cells 1, 2 / 3, NaN: row sums 3
                                // and 3, column sums 4 and 2, grand total 6.
                                if (double.IsNaN(values[r, c])) continue;
                                values[r, cols] += values[r, c];
                                values[rows, c] += values[r, c];
                                values[rows, cols] += values[r, c];
                            }
                        }
                        m_numValues.Add(values);
                    }
                }
                return m_numValues;
            }
        }

        /// <summary>
        /// Builds a new string matrix on each access; NaN cells become empty and others use the
        /// #,0.## pattern, so 1234.567 shows as 1,234.57 with the current culture's separators.
        /// </summary>
        public List<string[,]> StrNumValues
        {
            get
            {
                return NumValues.ConvertAll(values =>
                {
                    string[,] s = new string[values.GetLength(0), values.GetLength(1)];
                    for (int r = 0; r < values.GetLength(0); r++)
                        for (int c = 0; c < values.GetLength(1); c++)
                            s[r, c] = double.IsNaN(values[r, c]) ? "" : values[r, c].ToString("#,0.##");
                    return s;
                });
            }
        }

        /// <summary>集計項目ごとの順位 (各列の中で大きい順, 1 から。合計の行とは比べない)</summary>
        public List<int[,]> RankingsForAll
        {
            get
            {
                // Recomputed on every access from the cached NumValues.
                return NumValues.ConvertAll(values =>
                {
                    int rows = values.GetLength(0), cols = values.GetLength(1);
                    int[,] rank = new int[rows, cols];
                    // Covers the total column and total row too, but k stops before rows - 1, so
                    // only data rows are ranked against.
                    for (int c = 0; c < cols; c++)
                        for (int r = 0; r < rows; r++)
                        {
                            // Rank is 1 plus the number of data rows with a strictly larger value,
                            // so ties share a rank: column 5, 8, 5 gives ranks 2, 1, 2, and a
                            // total of 18 in the last row gets 1. A NaN cell compares false both
                            // ways, so it gets rank 1 and raises no other rank.
                            int n = 1;
                            for (int k = 0; k < rows - 1; k++) if (values[k, c] > values[r, c]) n++;
                            rank[r, c] = n;
                        }
                    return rank;
                });
            }
        }

        /// <summary>行ごとの合計 (集計項目ごと)</summary>
        public List<double[]> NumValuesRowTotal
        {
            get { return NumValues.ConvertAll(values => Totals(values, true)); }
        }

        /// <summary>列ごとの合計 (集計項目ごと)</summary>
        public List<double[]> NumValuesColTotal
        {
            get { return NumValues.ConvertAll(values => Totals(values, false)); }
        }

        public List<string[]> StrNumValuesRowTotal
        {
            // Totals never hold NaN, since the sums start at 0 and skip NaN cells, so no
            // empty-string case is needed here.
            get { return NumValuesRowTotal.ConvertAll(t => Array.ConvertAll(t, v => v.ToString("#,0.##"))); }
        }

        public List<string[]> StrNumValuesColTotal
        {
            get { return NumValuesColTotal.ConvertAll(t => Array.ConvertAll(t, v => v.ToString("#,0.##"))); }
        }

        /// <summary>the totals of NumValues: its last column (byRow) or last row</summary>
        private static double[] Totals(double[,] values, bool byRow)
        {
            // n leaves out the grand total; e.g. a 4x3 matrix with byRow gives 3 row totals read
            // from column 2, and without byRow 2 column totals read from row 3.
            int n = values.GetLength(byRow ? 0 : 1) - 1, nLast = values.GetLength(byRow ? 1 : 0) - 1;
            double[] total = new double[n];
            for (int i = 0; i < n; i++) total[i] = byRow ? values[i, nLast] : values[nLast, i];
            return total;
        }

        //---------------------------------------------------
        /// <summary>メインタイトル (行の見出し × 列の見出し。行列入替え時は逆)</summary>
        public string AutoMainTitle(bool rowColSwitched)
        {
            // The layer comes from the engine and the names from the cache; a layer beyond the
            // cached list leaves that side empty, so the title is just the other name with the
            // separator.
            string row = HierarchyRow.Count > CurrentLayerRow ? HierarchyRow[(int)CurrentLayerRow].Name : "";
            string col = HierarchyCol.Count > CurrentLayerCol ? HierarchyCol[(int)CurrentLayerCol].Name : "";
            return rowColSwitched ? col + " × " + row : row + " × " + col;
        }

        //チャート表示位置
        public CImportHelper.EArrangeChart ChartPosMode
        {
            get { return CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS); }
            set
            {
                // Read before the change so the previous mode can be remembered.
                CImportHelper.EArrangeChart currentMode = CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS);
                if (value == CImportHelper.EArrangeChart.EC_FULL)
                {
                    // Only a switch to EC_FULL records the prior mode; other values leave the
                    // remembered one unchanged.
                    m_posModeBeforeMaximize = currentMode;
                }
                CImportHelper.hsmSetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_CROSS, value);
            }
        }

        //最大化前のチャート配置
        public CImportHelper.EArrangeChart ChartPosModeBeforeMaximize
        {
            get { return m_posModeBeforeMaximize; }
        }

        //---------------------------------------------------
        // ドリルダウン/アップ
        public void DrillDownRow(int order)
        {
            // The engine's headings and values change with the drill, so all caches are dropped
            // afterwards.
            CImportHelper.hsmCrossDrillDown(CImportHelper.ECrossDir.HSM_ROW, (uint)order);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        public void DrillDownCol(int order)
        {
            CImportHelper.hsmCrossDrillDown(CImportHelper.ECrossDir.HSM_COL, (uint)order);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        public void DrillDownBoth(int row, int col)
        {
            // Both directions are drilled before a single SetDirty, so the caches are cleared
            // once.
            CImportHelper.hsmCrossDrillDown(CImportHelper.ECrossDir.HSM_ROW, (uint)row);
            CImportHelper.hsmCrossDrillDown(CImportHelper.ECrossDir.HSM_COL, (uint)col);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        public void DrillUpRow()
        {
            CImportHelper.hsmCrossDrillUp(CImportHelper.ECrossDir.HSM_ROW);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        public void DrillUpCol()
        {
            CImportHelper.hsmCrossDrillUp(CImportHelper.ECrossDir.HSM_COL);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        public void DrillUpBoth()
        {
            CImportHelper.hsmCrossDrillUp(CImportHelper.ECrossDir.HSM_ROW);
            CImportHelper.hsmCrossDrillUp(CImportHelper.ECrossDir.HSM_COL);
            SetDirty(EDirtyFlag.DF_ALL);
        }
    }
}
