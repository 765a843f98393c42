/*
 * Orders DataGridViewRow objects by the cell in one column, for use as an IComparer when sorting
 * grid rows. The ColumnIndex setter also acts as a click-to-sort toggle: setting the same column
 * again flips the order, and a different column resets it to ascending. Each comparison takes its
 * mode from the per-column array when that array covers the column, and from ComparerMode
 * otherwise. It then compares the cells as strings, whole numbers or dates. Empty cells rank below
 * filled ones, and the result is negated for Descending or forced to zero for None.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DataGridの並び順指定を処理するクラス
    /// </summary>
    public class CDataGridComp: IComparer
    {
        #region enum定義
        /// <summary>
        /// 比較モード
        /// </summary>
        public enum EComparerMode
        {
            /// <summary>
            /// 文字列モード
            /// </summary>
            MODE_STRING,
            /// <summary>
            /// 数値モード
            /// </summary>
            MODE_NUMERIC,
            /// <summary>
            /// 日付時刻モード
            /// </summary>
            MODE_DATETIME,
        }
        #endregion

        #region フィールド
        /// <summary>列インデックス</summary>
        protected int m_nColIdx;
        /// <summary>並び順</summary>
        protected SortOrder m_nOrder;
        /// <summary>比較モード</summary>
        protected int m_nCompMode;
        /// <summary>列ごとの比較モード</summary>
        protected int[] m_nCompModes;
        #endregion

        #region プロパティ
        /// <summary>
        /// 列インデックス
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return m_nColIdx;
            }
            set
            {
                // For example, from column 2 ascending, setting 2 gives descending and setting 2
                // again gives ascending, while setting 3 gives ascending. With Order None,
                // repeating the same column leaves it None.
                if (m_nColIdx == value)
                {
                    //クリックした列と、前回クリックした列が同じ場合は順序を逆にする
                    if (m_nOrder == SortOrder.Ascending)
                    {
                        m_nOrder = SortOrder.Descending;
                    }else if (m_nOrder == SortOrder.Descending)
                    {
                        m_nOrder = SortOrder.Ascending;
                    }
                }
                else
                {
                    m_nOrder = SortOrder.Ascending;
                }
                m_nColIdx = value;
            }
        }
        /// <summary>
        /// 並び順
        /// </summary>
        public SortOrder Order
        {
            get
            {
                return m_nOrder;
            }
            set
            {
                m_nOrder = value;
            }
        }
        /// <summary>
        /// 比較モード
        /// </summary>
        public int ComparerMode
        {
            get
            {
                return m_nCompMode;
            }
            set
            {
                // Holds an EComparerMode value as an int; a number outside the enum makes every
                // filled pair compare equal.
                m_nCompMode = value;
            }
        }
        /// <summary>
        /// 列ごとの比較モード
        /// </summary>
        public int[] ComparerModes
        {
            // Write-only. A null array, or one shorter than the column index, falls back to
            // ComparerMode.
            set {m_nCompModes = value;}
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// ※こっちは引数なし版よ
        /// </summary>
        /// 引数：なし
        /// 戻値：なし
        public CDataGridComp()
        {
            //初期化
            m_nColIdx = 0;
            m_nOrder = SortOrder.Ascending;
            // Defaults: first column, ascending, string comparison.
            m_nCompMode = (int)EComparerMode.MODE_STRING;
        }

        /// <summary>
        /// コンストラクタ
        /// ※こっちは引数ありよ
        /// </summary>
        /// <param name="nColumn">列インデックス</param>
        /// <param name="sortOrder">並び順</param>
        /// <param name="compMode">比較モード</param>
        /// 戻値：なし
        public CDataGridComp(int nColumn, SortOrder sortOrder, EComparerMode compMode)
        {
            m_nColIdx = nColumn;
            m_nOrder = sortOrder;
            m_nCompMode = (int)compMode;
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="x">比較対象１</param>
        /// <param name="y">比較対象２</param>
        /// <returns>比較結果</returns>
        public virtual int Compare(object x, object y)
        {
            //繰り返し列単位でチェックしそうなので、比較処理を外部メソッドに分離
            return this.CompareResult(x, y);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="x">比較対象１</param>
        /// <param name="y">比較対象２</param>
        /// <returns>比較結果</returns>
        protected int CompareResult(object x, object y)
        {
            int nRes = 0;
            Int64 nBuf;
            DataGridViewRow row_x;
            DataGridViewRow row_y;

            row_x = (DataGridViewRow)x;
            // Both arguments must be DataGridViewRow instances; any other object makes the cast
            // throw InvalidCastException.
            row_y = (DataGridViewRow)y;
            // A per-column mode, when present for this column, overrides ComparerMode for this
            // comparison only.
            int nCompMode = m_nCompMode;
            if (m_nCompModes != null && m_nCompModes.Length > m_nColIdx)
            {
                nCompMode = m_nCompModes[m_nColIdx];
            }
            // 空セルは値のあるセルより小さいものとして比較
            if (row_x.Cells[m_nColIdx].Value == null || row_y.Cells[m_nColIdx].Value == null)
            {
                // x empty and y filled gives 0 - 1 = -1, the reverse gives +1, and two empty cells
                // give 0.
                nRes = (row_x.Cells[m_nColIdx].Value == null ? 0 : 1)
                     - (row_y.Cells[m_nColIdx].Value == null ? 0 : 1);
            }
            else switch (nCompMode)
            {
                case (int)EComparerMode.MODE_STRING:                //文字列モード：デフォルト
                    // string.Compare uses the current culture. Digits compare as text here, so
                    // "10" sorts before "9".
                    nRes = string.Compare(row_x.Cells[m_nColIdx].Value.ToString(), row_y.Cells[m_nColIdx].Value.ToString());
                    break;
                case (int)EComparerMode.MODE_NUMERIC:               //数値モード
                    // Both values are parsed as long, and the sign of the difference becomes -1, 0
                    // or +1. For example, "10" against "9" gives 1 and so +1. Text that is not a
                    // whole number makes long.Parse throw FormatException.
                    nBuf = long.Parse(row_x.Cells[m_nColIdx].Value.ToString()) - long.Parse(row_y.Cells[m_nColIdx].Value.ToString());
                    if (nBuf < 0)
                    {
                        nRes = -1;
                    }
                    else if (nBuf > 0)
                    {
                        nRes = +1;
                    }
                    else
                    {
                        nRes = 0;
                    }
                    break;
                case (int)EComparerMode.MODE_DATETIME:              //日付時刻モード
                    // DateTime.Parse reads both values using the current culture, and a value it
                    // cannot read throws FormatException.
                    nRes = DateTime.Compare(DateTime.Parse(row_x.Cells[m_nColIdx].Value.ToString()), DateTime.Parse(row_y.Cells[m_nColIdx].Value.ToString()));
                    break;
            }
            //逆なら符号を反転させる。
            //並び順なしなら等しいとする
            if (m_nOrder == SortOrder.Descending)
            {
                // Negating applies to every case, so empty cells sort last in descending order.
                nRes = -nRes;
            }
            else if (m_nOrder == SortOrder.None)
            {
                // With SortOrder.None every pair is reported equal, leaving the order to the
                // sorting routine.
                nRes = 0;
            }
            return nRes;
        }
        #endregion
    }
}
