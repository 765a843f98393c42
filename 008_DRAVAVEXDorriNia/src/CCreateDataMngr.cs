/*
 * Holds generated columns in column-major form. Each column is a list of cell strings, paired by
 * position with an item name kept in a parallel list. Add and Remove change both lists together,
 * so an index refers to the same column's name and data; Modify replaces only the data. Readers go
 * through GetData and GetItemName, which return an empty string instead of failing when an index
 * is past the end.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CCreateDataMngr
    {
        #region 変数

        /// <summary>
        /// The outer list is indexed by column and the inner list by row, so a cell is read as
        /// [column][row].
        /// </summary>
        private List<List<string>> m_CreateDataArray = new List<List<string>>();
        private List<string> m_CreateItemNameArray = new List<string>();

        #endregion

        #region プロパティ

        /// <summary>
        /// 項目数の取得
        /// </summary>
        public uint ColumnCount
        {
            get
            {
                return (uint)m_CreateDataArray.Count;
            }
        }

        /// <summary>
        /// データ行数の取得
        /// </summary>
        public uint RowCount
        {
            get
            {
                if (m_CreateDataArray.Count == 0) return 0;
                // The row count comes from the first column alone. Columns are added whole and can
                // differ in length, which is why GetData checks each column's own length.
                return (uint)m_CreateDataArray[0].Count;
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 生成カラムの追加
        /// </summary>
        /// <param name="ItemName">項目名</param>
        /// <param name="ColumnData">列データ</param>
        public void Add(string ItemName, List<string> ColumnData)
        {
            // Name and data are appended in the same step, so both lists keep one shared index.
            m_CreateItemNameArray.Add(ItemName);
            m_CreateDataArray.Add(ColumnData);
        }

        /// <summary>
        /// 生成カラムの削除
        /// </summary>
        /// <param name="nColumnIndex">項目Index</param>
        public void Remove(int nColumnIndex)
        {
            // The same index is dropped from both lists, and later columns shift down by one, so
            // column n+1 becomes column n.
            m_CreateItemNameArray.RemoveAt(nColumnIndex);
            m_CreateDataArray.RemoveAt(nColumnIndex);
        }

        /// <summary>
        /// 生成カラムの変更
        /// </summary>
        /// <param name="nColumnIndex">項目Index</param>
        /// <param name="ColumnData">列データ</param>
        public void Modify(int nColumnIndex, List<string> ColumnData)
        {
            // An index at or past the end is ignored rather than appended. The item name at that
            // index stays unchanged.
            if (nColumnIndex < m_CreateDataArray.Count)
            {
                m_CreateDataArray[nColumnIndex] = ColumnData;
            }
        }

        /// <summary>
        /// 生成カラム(項目数×データ行)から該当するデータを返します。
        /// </summary>
        /// <param name="nRow">データ行</param>
        /// <param name="nColumn">項目</param>
        /// <returns>データ</returns>
        public string GetData(int nRow, int nColumn)
        {
            string strResult = string.Empty;
            if (nColumn < m_CreateDataArray.Count)
            {
                // The row is checked against this column's own length, so a shorter column yields
                // an empty string for the rows it lacks.
                if (nRow < m_CreateDataArray[nColumn].Count)
                {
                    strResult = m_CreateDataArray[nColumn][nRow];
                }
            }

            return strResult;
        }

        /// <summary>
        /// 生成カラム項目名(項目数)から該当する項目名を返します。
        /// </summary>
        /// <param name="nColumn">項目</param>
        /// <returns>項目名</returns>
        public string GetItemName(int nColumn)
        {
            string strResult = string.Empty;
            if (nColumn < m_CreateItemNameArray.Count)
            {
                strResult = m_CreateItemNameArray[nColumn];
            }
            return strResult;
        }
        #endregion
    }
}
