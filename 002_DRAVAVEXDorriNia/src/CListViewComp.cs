/*
 * Compares two ListView rows by the text of one column, read as a string, an integer, a date or a
 * file size with a unit letter, for use as a ListView sorter. Setting ColumnIndex picks the
 * column. Setting it to the same column again flips the direction. Setting it to another column
 * resets the direction to ascending. An optional per-column mode array overrides the single
 * ComparerMode when it reaches the current column. The chosen direction is applied after the raw
 * comparison, so every mode shares the same ordering step.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ListView へソートをプログラミングするための IComparer 実装
    /// </summary>
    public class CListViewComp : IComparer
    {
        /// <summary>
        /// ソート対象の Column を指定（０から）
        /// 現在指定されている Column がさらに指定された場合はソート順序を反転する
        /// </summary>
        public int ColumnIndex
        {
            get { return m_nColIdx; }
            set
            {
                // Compared before assignment so a repeat is detectable; e.g. setting 2 twice gives
                // Ascending then Descending, and then setting 0 gives Ascending; a None order is
                // left unchanged on a repeat.
                if (m_nColIdx == value)
                {
                    // 同じ Column の場合はソート順序を反転する
                    if (m_nOrder == SortOrder.Ascending)
                        m_nOrder = SortOrder.Descending;
                    else if (m_nOrder == SortOrder.Descending)
                        m_nOrder = SortOrder.Ascending;
                }
                else
                {
                    // 他の Column の場合はソート順序を Ascending にする
                    m_nOrder = SortOrder.Ascending;
                }
                m_nColIdx = value;

            }
        }

        /// <summary>
        /// ソート順序
        /// </summary>
        public SortOrder Order
        {
            get { return m_nOrder; }
            // Sets the direction directly, without the toggle that ColumnIndex applies.
            set { m_nOrder = value; }
        }

        /// <summary>
        /// 比較モード
        /// </summary>
        public int ComparerMode
        {
            get { return m_nCompMode; }
            set { m_nCompMode = value; }
        }

        /// <summary>
        /// 各カラムでの比較モードの指定用
        /// モードを変更する場合に指定
        /// </summary>
        public int[] ComparerModes
        {
            // Write-only; indexed by column number, with columns at or past its length falling
            // back to ComparerMode.
            set { m_nCompModes = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// デフォルトでは、0 列目での文字列比較に設定される
        /// </summary>
        public CListViewComp()
        {
            // Column 0 の文字列比較
            m_nColIdx = 0;
            m_nOrder = SortOrder.Ascending;
            m_nCompMode = (int)EComparerMode.MODE_STRING;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nColumn">比較する Column </param>
        /// <param name="sortOrder">ソート順序</param>
        /// <param name="compMode">比較モード</param>
        public CListViewComp(int nColumn, SortOrder sortOrder, EComparerMode compMode)
        {
            m_nColIdx = nColumn;
            m_nOrder = sortOrder;
            // Stored as int so the single mode and the per-column array hold the same enum
            // numbers.
            m_nCompMode = (int)compMode;
        }

        /// <summary>
        /// IComparer オーバーライドメソッド
        /// </summary>
        /// <param name="x">比較対象オブジェクト１</param>
        /// <param name="y">比較対象オブジェクト２</param>
        /// <returns>比較結果符号付き整数</returns>
        virtual public int Compare(object x, object y)
        {
            // Virtual so a derived comparer can add its own logic and still reach the shared
            // comparison in CompareResult.
            return CompareResult(x, y);
        }

        /// <summary>
        /// IComparer 共通メソッド
        /// オーバーライドメソッドから呼ぶ
        /// </summary>
        /// <param name="x">比較対象オブジェクト１</param>
        /// <param name="y">比較対象オブジェクト２</param>
        /// <returns>比較結果符号付き整数</returns>
        protected int CompareResult(object x, object y)
        {
            int nCompResult = 0;
            long nCompResultTmp = 0;
            ListViewItem itemX = null;
            ListViewItem itemY = null;

            // Both arguments must be ListViewItem, or the cast throws InvalidCastException.
            itemX = (ListViewItem)x;
            itemY = (ListViewItem)y;

            // 個別モード指定があればそれを使用
            int nCompMode = m_nCompMode;
            // Only used when the array covers the current column; e.g. with length 3 and column 4,
            // ComparerMode applies.
            if (m_nCompModes != null)
                if (m_nCompModes.Length > m_nColIdx)
                    nCompMode = m_nCompModes[m_nColIdx];

            // 各モードでの分岐
            switch (nCompMode)
            {
                // 列の値を文字列型としてソート
                case (int)EComparerMode.MODE_STRING:
                    {
                        // Compares with the current culture and is case-sensitive; both rows need
                        // a subitem at m_nColIdx.
                        nCompResult = string.Compare(
                            itemX.SubItems[m_nColIdx].Text, itemY.SubItems[m_nColIdx].Text);

                        break;
                    }

                // 列の値を数字型としてソート
                case (int)EComparerMode.MODE_NUMERIC:
                    {
                        // The difference is only used for its sign; e.g. "10" and "9" give 1. Text
                        // that is not an integer makes long.Parse throw.
                        nCompResultTmp = long.Parse(itemX.SubItems[m_nColIdx].Text) - long.Parse(itemY.SubItems[m_nColIdx].Text);

                        if (nCompResultTmp < 0)
                            nCompResult = -1;
                        else if (nCompResultTmp > 0)
                            nCompResult = 1;
                        else
                            nCompResult = 0;

                        break;
                    }

                // 列の値を日付型としてソート
                case (int)EComparerMode.MODE_DATETIME:
                    {
                        // Parsed with the current culture's date formats, so the column text must
                        // match them.
                        nCompResult = DateTime.Compare(
                            DateTime.Parse(itemX.SubItems[m_nColIdx].Text),
                            DateTime.Parse(itemY.SubItems[m_nColIdx].Text));

                        break;
                    }

                // 列の値を MB,KB を含んだサイズでソート
                case (int)EComparerMode.MODE_FILESIZE:
                    {
                        // 単位の前までの数値（桁区切り・小数点を含む）を抜き出し、
                        // 単位（K, M, G, T）に応じて 1024 の累乗をかけてバイト数で比較
                        char[] arText1 = itemX.SubItems[m_nColIdx].Text.ToCharArray();
                        char[] arText2 = itemY.SubItems[m_nColIdx].Text.ToCharArray();

                        // Keeps everything before the first letter, digits, separators and spaces
                        // included; e.g. "1,536 KB" gives "1,536 ".
                        string strFileSize1 = new string(arText1.TakeWhile(p => !char.IsLetter(p)).ToArray());
                        string strFileSize2 = new string(arText2.TakeWhile(p => !char.IsLetter(p)).ToArray());

                        // The character right after the number picks the power: "1,536 KB" has 'K'
                        // at index 0, giving 1536 × 1024 = 1572864. A letter outside KMGT, or no
                        // letter at all (ElementAtOrDefault returns '\0'), gives IndexOf -1 and
                        // factor 1.
                        double dFileSize1 = double.Parse(strFileSize1) * Math.Pow(1024, "KMGT".IndexOf(arText1.ElementAtOrDefault(strFileSize1.Length)) + 1);
                        double dFileSize2 = double.Parse(strFileSize2) * Math.Pow(1024, "KMGT".IndexOf(arText2.ElementAtOrDefault(strFileSize2.Length)) + 1);

                        // Compared as doubles in bytes, so "1 MB" sorts after "900 KB".
                        nCompResult = dFileSize1.CompareTo(dFileSize2);

                        break;
                    }
            }

            // ソート順序調整
            if (m_nOrder == SortOrder.Descending)
            {
                // Reached for any mode, including an unmatched one, which leaves the result at 0.
                nCompResult = (-nCompResult);
            }
            else
            {
                if (m_nOrder == SortOrder.None)
                {
                    // With no sort order, every pair reports equal.
                    nCompResult = 0;
                }
            }

            return nCompResult;
        }

        /// <summary>
        /// 比較モード 列挙型
        /// EComparerMode.MODE_STRING   : 文字列型
        /// EComparerMode.MODE_NUMERIC  : 数値型
        /// EComparerMode.MODE_DATETIME : 日付型
        /// EComparerMode.MODE_FILESIZE : ファイルサイズ型（KB MB）
        /// </summary>
        public enum EComparerMode
        {
            /// <summary>
            /// Numbers are what ComparerModes entries must contain to select each case.
            /// </summary>
            MODE_STRING = 0,        // 文字列
            MODE_NUMERIC = 1,       // 数値
            MODE_DATETIME = 2,      // 日付
            MODE_FILESIZE = 3,      // ファイルサイズ
        }

        // メンバ変数
        protected int m_nColIdx;        // 比較対象の Column
        /// <summary>
        /// Ascending, Descending or None; None forces equality in CompareResult.
        /// </summary>
        protected SortOrder m_nOrder;   // ソート方向
        protected int m_nCompMode;      // 比較モード
        /// <summary>
        /// Null means every column uses m_nCompMode.
        /// </summary>
        protected int[] m_nCompModes;   // 各列の比較モード指定
    }
}
