/*
 * Compares two DataGridViewRow objects by their cells in one column, for passing to
 * DataGridView.Sort as an IComparer. The mode comes from the per-column ComparerModes array when
 * that array covers the column, and from ComparerMode otherwise. It selects a string, long or
 * DateTime comparison of each cell's ToString text. Setting ColumnIndex also changes Order, so
 * setting the same column again flips the direction; set Order after ColumnIndex to force a fixed
 * direction.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    #region カスタムDataGrid用比較クラス

    /// <summary>
    /// カスタムDataGrid用比較クラス
    /// </summary>
    /// <remarks>
    /// CCustomDataGridComparerは、DataGridView.Sort処理に対して以下の手順で、定義、使用できます。
    /// (1)空のインスタンスを作成(コンストラクタ)
    /// (2)ColumnIndexにソート列のインデックスをセットする
    /// (3)Orderにソート順をセットする
    /// (4)ComparerModeにソート比較モードをセットする
    /// (5)DataGridView.Sort(DataGridView.IComparer,...)のパラメータに本インスタンスを渡す
    /// </remarks>
    public class CCustomDataGridComparer : IComparer
    {
        #region メンバー

        /// <summary>
        /// ソート列タイプ
        /// </summary>
        public enum EComparerMode
        {
            /// <summary>文字列比較</summary>
            MODE_STRING,

            /// <summary>数値比較</summary>
            MODE_NUMERIC,

            /// <summary>日時データ比較</summary>
            MODE_DATETIME
        }

        /// <summary>
        /// ソート列インデックス
        /// </summary>
        /// <value>ソート列インデックス</value>
        /// <returns>現在設定されているソート列インデックス</returns>
        protected int m_nColIdx;
        /// <summary>
        /// ソート列インデックス
        /// </summary>
        /// <value>ソート列インデックス</value>
        /// <returns>現在設定されているソート列インデックス</returns>
        public int ColumnIndex
        {
            get { return m_nColIdx; }
            set
            {
                // 同じ列の場合
                if (m_nColIdx == value)
                {
                    // ソート順を反転させる
                    if (m_nOrder == SortOrder.Ascending)
                    {
                        m_nOrder = SortOrder.Descending;
                    }
                    else if (m_nOrder == SortOrder.Descending)
                    {
                        m_nOrder = SortOrder.Ascending;
                    }
                }
                else
                {
                    // 初期値を昇順にする
                    m_nOrder = SortOrder.Ascending;
                }

                // インデックスをセット
                m_nColIdx = value;
            }
        }
        /// <summary>
        /// ソート順
        /// </summary>
        /// <value>ソート順</value>
        /// <returns>現在設定されているソート順</returns>
        protected SortOrder m_nOrder;
        /// <summary>
        /// ソート順
        /// </summary>
        /// <value>ソート順</value>
        /// <returns>現在設定されているソート順</returns>
        public SortOrder Order
        {
            get { return m_nOrder; }
            // Assigns the order directly, without the flipping done in ColumnIndex.
            set { m_nOrder = value; }
        }
        /// <summary>
        /// ソート比較モード
        /// </summary>
        /// <value>ソート比較モード</value>
        /// <returns>現在設定されているソート比較モード</returns>
        protected int m_nCompMode;
        /// <summary>
        /// ソート比較モード
        /// </summary>
        /// <value>ソート比較モード</value>
        /// <returns>現在設定されているソート比較モード</returns>
        public int ComparerMode
        {
            get { return m_nCompMode; }
            // Holds an EComparerMode value as an int; a value that matches no mode makes every
            // pair of non-null cells compare equal.
            set { m_nCompMode = value; }
        }
        /// <summary>
        /// 項目別ソート比較モード
        /// </summary>
        /// <value>項目別のソート比較モードの配列</value>
        /// <returns>現在設定されている項目別ソート比較モード</returns>
        protected int[] m_nCompModes;
        /// <summary>
        /// 項目別ソート比較モード
        /// </summary>
        /// <value>項目別のソート比較モードの配列</value>
        /// <returns>現在設定されている項目別ソート比較モード</returns>
        public int[] ComparerModes
        {
            // Write-only; entries are indexed by column, and a column beyond the array's length
            // falls back to ComparerMode.
            set { m_nCompModes = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        ///
        /// ColumnIndex:0
        /// Order:昇順
        /// ComparerMode:0
        /// で初期化する。
        /// </summary>
        public CCustomDataGridComparer()
        {
            m_nColIdx = 0;
            m_nOrder = SortOrder.Ascending;
            m_nCompMode = (int)EComparerMode.MODE_STRING;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nColumn">比較対象の列を指定する</param>
        /// <param name="sortOrder">ソート順指定</param>
        /// <param name="compMode">比較モードを指定する</param>
        public CCustomDataGridComparer(
            int nColumn,
            SortOrder sortOrder,
            EComparerMode compMode)
        {
            m_nColIdx = nColumn;
            m_nOrder = sortOrder;
            m_nCompMode = (int)compMode;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ２つのオブジェクトを比較する
        /// </summary>
        /// <param name="x">比較対象１</param>
        /// <param name="y">比較対象２</param>
        /// <returns>比較結果</returns>
        /// <remarks>
        /// 比較結果は.NET標準クラスの戻り値の識別と一致させるため、
        /// x&lt;yの場合に負数を返す等と定義する。
        /// </remarks>
        public virtual int Compare(object x, object y)
        {
            // Virtual, so a subclass can change the result while still reusing CompareResult.
            return CompareResult(x, y);
        }

        /// <summary>
        /// ２つのオブジェクトを比較する
        /// </summary>
        /// <param name="x">比較対象１</param>
        /// <param name="y">比較対象２</param>
        /// <returns>比較結果</returns>
        /// <remarks>
        /// 比較結果は.NET標準クラスの戻り値の識別と一致させるため、
        /// x&lt;yの場合に負数を返す等と定義する。
        /// </remarks>
        protected int CompareResult(object x, object y)
        {
            int nResult = 0;
            long nIntDiff = 0;
            DataGridViewRow dgvRow1 = null;
            DataGridViewRow dgvRow2 = null;

            // Both arguments are cast, so any item other than a DataGridViewRow throws
            // InvalidCastException.
            dgvRow1 = (DataGridViewRow)x;
            dgvRow2 = (DataGridViewRow)y;

            // 項目毎のモード指定されている場合
            int nCompMode = m_nCompMode;
            // A per-column entry overrides the shared mode only when the array is long enough to
            // reach the sort column.
            if (m_nCompModes != null && m_nCompModes.Length > m_nColIdx)
            {
                nCompMode = m_nCompModes[m_nColIdx];
            }

            // 空セルは値のあるセルより小さいものとして比較
            if (dgvRow1.Cells[m_nColIdx].Value == null || dgvRow2.Cells[m_nColIdx].Value == null)
            {
                // Null cells sort first: x null and y set gives 0 - 1 = -1, x set and y null gives
                // 1, and both null gives 0; Descending later reverses this.
                nResult = (dgvRow1.Cells[m_nColIdx].Value == null ? 0 : 1)
                        - (dgvRow2.Cells[m_nColIdx].Value == null ? 0 : 1);
            }
            // 比較モードに応じて比較
            else switch (nCompMode)
            {
                case (int)EComparerMode.MODE_STRING:
                    // String.Compare is culture-sensitive.
                    nResult = String.Compare(dgvRow1.Cells[m_nColIdx].Value.ToString()
                                           , dgvRow2.Cells[m_nColIdx].Value.ToString());
                    break;
                case (int)EComparerMode.MODE_NUMERIC:
                    // The cell text is parsed as long, so text that is not an integer throws
                    // FormatException; the difference is then reduced to -1, 0 or 1.
                    nIntDiff = long.Parse(dgvRow1.Cells[m_nColIdx].Value.ToString())
                             - long.Parse(dgvRow2.Cells[m_nColIdx].Value.ToString());
                    if (nIntDiff < 0)
                    {
                        nResult = -1;
                    }
                    else if (nIntDiff > 0)
                    {
                        nResult = 1;
                    }
                    else
                    {
                        nResult = 0;
                    }
                    break;
                case (int)EComparerMode.MODE_DATETIME:
                    // DateTime.Parse reads each cell's text with the current culture's formats.
                    nResult = DateTime.Compare(DateTime.Parse(dgvRow1.Cells[m_nColIdx].Value.ToString())
                                           , DateTime.Parse(dgvRow2.Cells[m_nColIdx].Value.ToString()));
                    break;
            }

            // 降順の場合は逆転
            if (m_nOrder == SortOrder.Descending)
            {
                // Example: numeric cells 3 and 5 give -1, which becomes 1 here, so 5 sorts before
                // 3.
                nResult = -nResult;
            }
            // Noneの時はソートしない
            else if (m_nOrder == SortOrder.None)
            {
                // None makes all rows compare equal, so no row is ordered before another.
                nResult = 0;
            }

            return nResult;
        }
        #endregion
    }
#endregion
}
