/*
 * Holds one cross table's chart data as plain settable properties. The data covers the row and
 * column heading units and each axis's item name, the summed item names and their direction, the
 * value grids with row and column totals, and string and ranking forms of the same figures. No
 * member computes, copies or checks anything: each property only stores or returns what a caller
 * gave it. Every list therefore reads as null until some caller sets it.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ASP.NET用クロスグラフ用データ
    /// </summary>
    public class CChartCrossDataASP
    {
        /// <summary>
        /// Backing field for RowDataItemName; null until set.
        /// </summary>
        private string m_rowItemName;
        private string m_colItemName;
        /// <summary>
        /// Heading units for the rows; nothing here ties their count to the size of the value
        /// grids.
        /// </summary>
        private List<CDataUnit> m_lRowData;
        private List<CDataUnit> m_lColData;
        /// <summary>
        /// Names of the summed items; nothing links this list to the number of entries in
        /// m_lValues, so callers keep the two in step themselves.
        /// </summary>
        private List<string> m_lNumItems;
        /// <summary>
        /// Holds the enum's zero value until NumDirection is assigned, because enum fields default
        /// to zero.
        /// </summary>
        private CCrossTableSpec.ENumDirection m_eNumDirection;
        /// <summary>
        /// One two-dimensional grid per list entry; the grid's dimensions are not checked against
        /// the row or column heading lists.
        /// </summary>
        private List<double[,]> m_lValues;
        /// <summary>
        /// Row totals are stored as given, not summed from m_lValues, so they stay whatever the
        /// caller put in even if the grids change.
        /// </summary>
        private List<double[]> m_lRowTotalValues;
        /// <summary>
        /// Column totals behave the same way: stored values, never recomputed from the grids.
        /// </summary>
        private List<double[]> m_lColTotalValues;

        /// <summary>
        /// 文字列表示用集計値
        /// </summary>
        public List<string[,]> SumStringValues { get; set; }
        /// <summary>
        /// 文字列表示用集計値
        /// </summary>
        public List<string[]> RowTotalStringValues { get; set; }
        /// <summary>
        /// 文字列表示用集計値
        /// </summary>
        public List<string[]> ColTotalStringValues { get; set; }

        /// <summary>
        /// ランキング用配列
        /// </summary>
        public List<int[,]> RankingsForAll { get; set; }

        /// <summary>
        /// Leaves every field and auto-property at its default, so a reader that runs before the
        /// setters sees null lists and null names.
        /// </summary>
        public CChartCrossDataASP()
        {
        }

        /// <summary>
        /// 行見出しデータ
        /// </summary>
        public List<CDataUnit> RowDataList
        {
            get
            {
                return m_lRowData;
            }
            set
            {
                m_lRowData = value;
            }
        }

        /// <summary>
        /// 列見出しデータ
        /// </summary>
        public List<CDataUnit> ColDataList
        {
            get
            {
                return m_lColData;
            }
            set
            {
                m_lColData = value;
            }
        }

        /// <summary>
        /// 行見出し項目名
        /// </summary>
        public string RowDataItemName
        {
            get
            {
                return m_rowItemName;
            }
            set
            {
                m_rowItemName = value;
            }
        }

        /// <summary>
        /// 列見出し項目名
        /// </summary>
        public string ColDataItemName
        {
            get
            {
                return m_colItemName;
            }
            set
            {
                m_colItemName = value;
            }
        }

        /// <summary>
        /// 集計項目名
        /// </summary>
        public List<string> NumSumItems
        {
            get
            {
                return m_lNumItems;
            }
            set
            {
                m_lNumItems = value;
            }
        }

        /// <summary>
        /// 集計方向
        /// </summary>
        public CCrossTableSpec.ENumDirection NumDirection
        {
            get
            {
                return m_eNumDirection;
            }
            set
            {
                m_eNumDirection = value;
            }
        }

        /// <summary>
        /// 集計値
        /// </summary>
        public List<double[,]> SumValues
        {
            get
            {
                return m_lValues;
            }
            set
            {
                m_lValues = value;
            }
        }

        /// <summary>
        /// 行合計値
        /// </summary>
        public List<double[]> RowTotalValues
        {
            get
            {
                return m_lRowTotalValues;
            }
            set
            {
                m_lRowTotalValues = value;
            }
        }

        /// <summary>
        /// 列合計値
        /// </summary>
        public List<double[]> ColTotalValues
        {
            get
            {
                return m_lColTotalValues;
            }
            set
            {
                m_lColTotalValues = value;
            }
        }
    }
}
