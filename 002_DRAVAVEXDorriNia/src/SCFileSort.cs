// ファイルソート

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;


namespace DRAVAVEX.DorriNia
{
    // ソート列の昇順降順列挙型 SCFileSortDefine.EOrder: SCFileSortDefine.cs

    #region  文字列の比較
    // ==========================================
    /// <summary>
    /// 文字列の比較を行うのに必要
    /// </summary>
    // ==========================================
    public class CStringColumnSortCondition : CColumnBaseSortCondition
    {
        /// <summary>
        /// Stores the order in the base-class field. Both GetSortOrder and Compare read it to
        /// decide whether to flip the ascending result.
        /// </summary>
        public CStringColumnSortCondition(SCFileSortDefine.EOrder eOrder)
        {
            m_eOrder = eOrder;
        }

        public override List<string> GetSortOrder(List<string> ColumnData)
        {
            // Copies the input so the caller's list keeps its original order. List.Sort on strings
            // uses the default culture-sensitive comparer, which matches the String.CompareTo used
            // by Compare.
            List<string> SortOrder = new List<string>(ColumnData);
            SortOrder.Sort();

            if (m_eOrder == SCFileSortDefine.EOrder.Descending)
            {
                // Descending order comes from reversing the ascending sort, not from sorting with
                // a negated comparer.
                SortOrder.Reverse();
            }
            return SortOrder;
        }

        /// <summary>
        /// Ranks two single cells, where GetSortOrder sorts a whole column. A null LeftString
        /// throws NullReferenceException, because CompareTo is called on it.
        /// </summary>
        public override int Compare(string LeftString, string RightString)
        {
            int nResult = LeftString.CompareTo(RightString);

            if (m_eOrder == SCFileSortDefine.EOrder.Descending)
            {
                // Negating flips the sign, so a descending condition ranks "b" before "a":
                // "a".CompareTo("b") is negative, and times -1 it becomes positive.
                nResult = nResult * -1;
            }
            return nResult;
        }
    }
    #endregion

    #region  Ｎｕｕｍｅｒｉｃの比較
    // ==========================================
    /// <summary>
    /// Ｎｕｕｍｅｒｉｃの比較を行うのに必要
    /// </summary>
    // ==========================================
    public class CNumericColumnSortCondition : CColumnBaseSortCondition
    {
        public CNumericColumnSortCondition(SCFileSortDefine.EOrder eOrder)
        {
            m_eOrder = eOrder;
        }

        public override List<string> GetSortOrder(List<string> ColumnData)
        {
            // Array.Sort takes the non-generic IComparer only with an array. The result is copied
            // into a new list, so ColumnData is left untouched.
            string[] SortOrder = ColumnData.ToArray();
            // CNumericComparerOfString parses both values as doubles on every comparison, so each
            // value is parsed again each time it is compared.
            Array.Sort(SortOrder, new CNumericComparerOfString());
            List<string> returnList = new List<string>(SortOrder);

            if (m_eOrder == SCFileSortDefine.EOrder.Descending)
            {
                // Values that do not parse sort first in ascending order. Reversing the list moves
                // them to the end in descending order.
                returnList.Reverse();
            }
            return returnList;
        }

        public override int Compare(string LeftString, string RightString)
        {
            // A new comparer is created on every call. It holds no state, so each comparison only
            // costs one allocation.
            CNumericComparerOfString comparer = new CNumericComparerOfString();
            int nResult = comparer.Compare(LeftString, RightString);

            if (m_eOrder == SCFileSortDefine.EOrder.Descending)
            {
                nResult = nResult * -1;
            }
            return nResult;
        }
    }
    #endregion

    #region  Ｎｕｕｍｅｒｉｃの比較
    // ==========================================
    /// <summary>
    /// Ｎｕｕｍｅｒｉｃの比較を行うのに必要
    /// </summary>
    // ==========================================
    public class CNumericComparerOfString : System.Collections.IComparer 
    {
        /// <summary>
        /// Implements the non-generic IComparer so it can be passed to Array.Sort. Both arguments
        /// are expected to be strings.
        /// </summary>
        public int Compare(Object LeftValue, Object RightValue)
        {
            // Each side is parsed on its own. Anything that is not a string, or does not parse,
            // becomes NaN.
            double leftValue = ConvertDoubleFromObject(LeftValue);
            double rightValue = ConvertDoubleFromObject(RightValue);

            if (double.IsNaN(leftValue) && double.IsNaN(rightValue))
            {
                // NaN values count as equal to each other and below every number. In ascending
                // order "abc" against "5" returns -1, so unparseable cells gather at the start.
                return 0;
            }
            else if (double.IsNaN(leftValue))
            {
                return -1;
            }
            else if (double.IsNaN(rightValue))
            {
                return 1;
            }
            return leftValue.CompareTo(rightValue);
        }

        private double ConvertDoubleFromObject(Object cObject)
        {
            double dParseValue;
            // The `as string` cast yields null for a non-string object, and double.TryParse
            // returns false for null, so both cases become NaN. Parsing uses the current culture,
            // so text with a comma can give different numbers in different locales.
            if (!double.TryParse(cObject as string, out dParseValue))
            {
                dParseValue = double.NaN;
            }
            return dParseValue;
        }
    }
    #endregion

    #region カラムソート条件
    // ==========================================
    /// <summary>
    /// カラムごとのソートの条件です
    /// </summary>
    // ==========================================
    public abstract class CColumnBaseSortCondition
    {
        #region プロテクト変数宣言
        /// <summary>
        /// Only the subclass constructors set this field. The abstract class has no constructor
        /// that takes the order, so a new subclass must assign it, or it keeps the enum's zero
        /// value.
        /// </summary>
        protected SCFileSortDefine.EOrder m_eOrder;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// In both concrete conditions, the column sort and the single-cell comparison use the same
        /// comparer and the same handling of order. Row-by-row comparisons therefore agree with the
        /// order of a sorted column.
        /// </summary>
        public abstract List<string> GetSortOrder(List<string> ColumnData);
        public abstract int Compare(string LeftString, string RightString);
        #endregion
    }
    #endregion

    #region ファイルのソート条件
    // ==========================================
    /// <summary>
    /// ファイルのソート条件を管理するクラスです<br></br>
    /// </summary>
    // ==========================================
    public class CFileSortCondition
    {
        #region パブリック定義
        public enum EDividType
        {
            ITEM,
            SIZE,
        }
        #endregion

        // =========================================
        // 変数宣言
        // =========================================
        #region プライベート変数定義
        private int     m_nDataStartRow = 1;                                            // データの開始行 (見出しが存在した場合は2行目
        /// <summary>
        /// Like DataStartRow, this value is only stored and exposed here; no method in this class
        /// reads it.
        /// </summary>
        private int     m_nUseMemorySize = 300;                                         // メモリの使用サイズ
        /// <summary>
        /// It is not initialised, so it starts as ITEM, the member with value 0. This class only
        /// stores it and exposes it through DividType.
        /// </summary>
        private EDividType                      m_eDividType;
        /// <summary>
        /// m_ColumnSortCondition and m_OrderPriority are parallel lists: entry i in each describes
        /// the condition with priority i, where 0 is the highest. One holds its comparer and the
        /// other the column it reads. AddCondition is the only writer and appends to both, which
        /// keeps their lengths equal.
        /// </summary>
        private List<CColumnBaseSortCondition>  m_ColumnSortCondition  = new List<CColumnBaseSortCondition>();  // 各列のソートの条件
        private List<int>                       m_OrderPriority        = new List<int>();                       // 最上位からの順番で優先順位を表すように、<br></br>
        #endregion

        #region パブリックプロパティ

        public int ColumnSortCount
        {
            get { return m_ColumnSortCondition.Count; }        // ソートを行う列の数
        }

        public int DataStartRow
        {
            get { return m_nDataStartRow; }
            set { m_nDataStartRow = value; }
        }

        public int UseMemorySize
        {
            get { return m_nUseMemorySize; }
            set { m_nUseMemorySize = value; }
        }

        public EDividType DividType
        {
            get { return m_eDividType; }
            set { m_eDividType = value; }
        }
        #endregion

        #region パブリックメソッド
        // ==========================================
        /// <summary>
        /// 新しいソートの条件を列順序(優先順序)が一意となるように追加します
        /// </summary>
        /// <param name="nColumnIndex">        Column index (0 start)</param>
        /// <param name="cColumnBaseSortCondition">Sort condition</param>
        /// <returns>True : Success to set condition, False : Failed to set condition</returns>
        // ==========================================
        public bool AddCondition(int nColumnIndex, CColumnBaseSortCondition cColumnBaseSortCondition)
        {
            // Rejects a column that an earlier condition already uses, so each column appears at
            // most once. A duplicate request returns false and changes neither list.
            if (m_OrderPriority.Contains(nColumnIndex))
            {
                return false;   //指定する列があったので登録できなかった
            }

            // 列ソートの条件と列順序を追加
            m_ColumnSortCondition.Add(cColumnBaseSortCondition);
            // A new condition's priority is its position in the list, so conditions must be added
            // from highest to lowest priority.
            m_OrderPriority.Add(nColumnIndex);

            return true;
        }

        // ==========================================
        /// <summary>
        /// 指定したソートの条件で取り出すデータを取得
        /// </summary>
        /// <returns>String to be sorted</returns>
        // ==========================================
        public string GetSortTargetItemData(int nConditionIndex, List<string> RowCellData)
        {
            // Returns an empty string instead of throwing when the condition index is out of range
            // or the row has fewer cells than the condition's column. Short rows are therefore
            // treated as if the cell were empty.
            if (m_OrderPriority.Count <= nConditionIndex)
            {
                return string.Empty;
            }
            
            if (RowCellData.Count <= m_OrderPriority[nConditionIndex])
            {
                return string.Empty;
            }

            return RowCellData[m_OrderPriority[nConditionIndex]];
        }

        // ==========================================
        /// <summary>
        /// 優先順位が低いソートの条件を持っているかを返す
        /// </summary>
        /// <param name="nConditionIndex">条件の優先順位を示す</param>
        /// <returns>True or False</returns>
        // ==========================================
        public bool ExistLowOrderSortCondition(int nConditionIndex)
        {
            // With three conditions, index 0 or 1 gives true and index 2 gives false, since 2 is
            // not below 3 - 1. With no conditions the bound is -1, and any non-negative index
            // gives false.
            bool bResult = false;

            if (nConditionIndex < ColumnSortCount - 1)
            {
                bResult = true;
            }
            return bResult;
        }

        // ==========================================
        /// <summary>
        /// ソートを行います.<br />
        /// 条件数を超えるインデックスを指定した場合には、ソートを行わず<br />
        /// 空のリストを返します
        /// </summary>
        /// <param name="nConditionIndex">Condition index</param>
        /// <param name="TargetColumnItemDataList">Data to be sorted</param>
        /// <returns>Sorted list</returns>
        // ==========================================
        public List<string> Sort(int nConditionIndex, List<string> TargetColumnItemDataList)
        {
            List<string> targetDataList = new List<string>();

            // An index past the last condition returns the fresh empty list created above, never
            // the input.
            if (nConditionIndex < m_ColumnSortCondition.Count)
            {
                // Only the condition's comparer and order are used here. The column index
                // registered with the condition plays no part, so the list passed in is treated as
                // one column.
                targetDataList = m_ColumnSortCondition[nConditionIndex].GetSortOrder(TargetColumnItemDataList);
            }

            return targetDataList;
        }
        #endregion

        #region プライベートメソッド

        // ==========================================
        /// <summary>
        /// INPUT1 - INPUT2
        /// する.
        /// </summary>
        /// <returns>指定された条件で比較した場合の大小関係 (1: INPUT1 > INPUT2, 0: INPUT1 = INPUT2, -1: INPUT1 < INPUT2)</returns>
        // ==========================================
        public int Compare(int nConditionIndex, List<string> LeftStringList, List<string> RightStringList)
        {
            // Returning 0 past the last condition lets a caller step through condition indexes and
            // treat running out of conditions as a tie.
            if (m_OrderPriority.Count <= nConditionIndex)
            {
                return 0;
            }

            // ソート条件の列を取り出して左右の文字を取得
            int nOrderPriority = m_OrderPriority[nConditionIndex];

            // A row too short to reach the column is compared as if the cell were an empty string,
            // the same substitution GetSortTargetItemData makes.
            string LeftString = string.Empty;
            if (nOrderPriority < LeftStringList.Count)
            {
                LeftString = LeftStringList[nOrderPriority];
            }

            string RightString = string.Empty;
            if (nOrderPriority < RightStringList.Count)
            {
                RightString = RightStringList[nOrderPriority];
            }

            // 一つのソート条件を使って文字列の大きさを比較する
            return m_ColumnSortCondition[nConditionIndex].Compare(LeftString, RightString);
        }

        // ==========================================
        /// <summary>
        /// すべてのソートの条件で判定しても同じ大きさを<br />
        /// とっているかを調べます
        /// </summary>
        /// <returns>同じ文字を違うか (True=同じ,False=この以下一致した値に違いが存在)</returns>
        // ==========================================
        public bool IsSame(int nEndConditionIndex, List<string> LeftStringList, List<string> RightStringList)
        {
            // Checks conditions 0 through nEndConditionIndex inclusive, up to the number of
            // conditions; with nEndConditionIndex 1 and three conditions, only priorities 0 and 1
            // are compared. The result starts true, so a negative end index or an empty condition
            // list makes the rows count as the same.
            bool bResult = true;

            // すべてのソートの条件で判定
            for (int i = 0; i < (nEndConditionIndex + 1) && i < m_OrderPriority.Count; i++)
            {
                // ソート条件の列を取り出して左右の文字を取得
                int nOrderPriority = m_OrderPriority[i];

                // Missing cells are compared as empty strings, the same substitution Compare
                // makes.
                string LeftString = string.Empty;
                if (nOrderPriority < LeftStringList.Count)
                {
                    LeftString = LeftStringList[nOrderPriority];
                }

                string RightString = string.Empty;
                if (nOrderPriority < RightStringList.Count)
                {
                    RightString = RightStringList[nOrderPriority];
                }

                // 一つのソート条件を使って文字列の大きさを比較する
                if (m_ColumnSortCondition[i].Compare(LeftString, RightString) != 0)
                {
                    // The first condition that differs settles the answer, so later conditions are
                    // not evaluated.
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
        #endregion
    }
    #endregion

    #region ソートクラスのすべての検査を行うクラス
    // ==========================================
    /// <summary>
    /// ソートクラスのすべてのテストを行います
    /// </summary>
    // ==========================================
    public class CFileSortUnitTest
    {
        #region InterFaceメソッド
        // ==========================================
        /// <summary>
        /// すべてのクラスをテストします
        /// </summary>
        // ==========================================
        public void TestExcute(string FilePath)
        {
            // Results are collected as text and written out at the end. Only the test method name
            // and NG entries are appended, so a report holding just the name means every check
            // passed.
            StringBuilder debugString = new StringBuilder();

            // テストを開始
            Test_CFileSortCondition(debugString);

            // A StreamWriter built from a path alone overwrites any existing file and writes
            // UTF-8.
            using (StreamWriter sw = new StreamWriter(FilePath))
            {
                sw.Write(debugString.ToString());
            }
        }
        #endregion

        #region プライベートメソッド
        // ==========================================
        /// <summary>
        /// CFileSortConditionをテストするメソッドです
        /// </summary>
        // ==========================================
        private void Test_CFileSortCondition(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(MethodBase.GetCurrentMethod().Name);
            debugString.AppendLine();

            #region テスト初期データ
            StringBuilder sbPrivious = new StringBuilder();
            StringBuilder sbAfter = new StringBuilder();

            // All 27 values have three digits and are zero-padded, so string order and numeric
            // order are the same. That is why AscendingString is the expected result for both
            // comparers, and its reverse for descending order.
            string[] UnSortString = { "001", "021", "041", "061", "081", "101", "300", "500", "700", "850", "901", "941", "981", "999", "991", "961", "921", "890", "800", "600", "400", "200", "091", "071", "051", "031", "011" };
            string[] AscendingString = { "001", "011", "021", "031", "041", "051", "061", "071", "081", "091", "101", "200", "300", "400", "500", "600", "700", "800", "850", "890", "901", "921", "941", "961", "981", "991", "999" };

            sbPrivious.Length = 0;
            sbAfter.Length = 0;
            #endregion

            #region 文字列の昇順
            CFileSortCondition cFileSortOrder = new CFileSortCondition();
            // A single condition on column 0. Sort(0, ...) then sorts the flat list with that
            // condition's comparer.
            cFileSortOrder.AddCondition(0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Ascending));
            
            List<string> SortedStringList = new List<string>(UnSortString);
            List<string> OrderedList = cFileSortOrder.Sort(0, SortedStringList);

            bool err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                if (OrderedList[i] != AscendingString[i])
                {
                    err = true;
                }

                // Expected and actual values are appended in step, so an NG entry shows both
                // sequences side by side.
                sbPrivious.Append(AscendingString[i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }

            if (err)
            {
                debugString.Append(string.Format("NG: 文字列：昇順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }
            #endregion

            #region 文字列の降順
            sbPrivious.Length = 0;
            sbAfter.Length = 0;

            cFileSortOrder = new CFileSortCondition();
            cFileSortOrder.AddCondition(0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Descending));

            SortedStringList = new List<string>(UnSortString);
            OrderedList = cFileSortOrder.Sort(0, SortedStringList);

            err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                // Descending expectations are read from AscendingString backwards: at i = 0 the
                // index is 27 - 1 - 0 = 26, which gives "999".
                if (OrderedList[i] != AscendingString[AscendingString.Length - 1 - i])
                {
                    err = true;
                }

                sbPrivious.Append(AscendingString[AscendingString.Length - 1 - i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }

            if (err)
            {
                debugString.Append(string.Format("NG: 文字列：降順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }
            #endregion

            #region 数値の昇順
            sbPrivious.Length = 0;
            sbAfter.Length = 0;

            cFileSortOrder = new CFileSortCondition();
            // Because of the zero padding, every value parses to a number that ranks the same as
            // its text. The numeric comparer must therefore give the same order as the string
            // test.
            cFileSortOrder.AddCondition(0, new CNumericColumnSortCondition(SCFileSortDefine.EOrder.Ascending));

            SortedStringList = new List<string>(UnSortString);
            OrderedList = cFileSortOrder.Sort(0, SortedStringList);

            err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                if (OrderedList[i] != AscendingString[i])
                {
                    err = true;
                }

                sbPrivious.Append(AscendingString[i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }
            if (err)
            {
                debugString.Append(string.Format("NG: 数値：昇順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }
            #endregion

            #region 数値の降順
            sbPrivious.Length = 0;
            sbAfter.Length = 0;

            cFileSortOrder = new CFileSortCondition();
            cFileSortOrder.AddCondition(0, new CNumericColumnSortCondition(SCFileSortDefine.EOrder.Descending));

            SortedStringList = new List<string>(UnSortString);
            OrderedList = cFileSortOrder.Sort(0, SortedStringList);

            err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                if (OrderedList[i] != AscendingString[AscendingString.Length - 1 - i])
                {
                    err = true;
                }
                sbPrivious.Append(AscendingString[AscendingString.Length - 1 - i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }
            if (err)
            {
                debugString.Append(string.Format("NG: 数値：降順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }
            #endregion

            #region 何行目のすべてのソート例 (Excel で ＊ 行目だけで一意にならない場合に使うと非常に便利)

            // The builders still hold text from the previous section, so they are cleared before
            // this group of checks.
            sbPrivious.Length = 0;
            sbAfter.Length = 0;

            cFileSortOrder = new CFileSortCondition();
            cFileSortOrder.AddCondition(0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Ascending));
            // The second condition reads column 1 and sorts numerically in descending order.
            // AddCondition accepts it because column 1 is not yet registered.
            cFileSortOrder.AddCondition(1, new CNumericColumnSortCondition(SCFileSortDefine.EOrder.Descending));

            SortedStringList = new List<string>(UnSortString);
            // Sort(0, ...) applies only condition 0, so the flat list is expected in plain
            // ascending string order.
            OrderedList = cFileSortOrder.Sort(0, SortedStringList);

            err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                if (OrderedList[i] != AscendingString[i])
                {
                    err = true;
                }

                sbPrivious.Append(AscendingString[i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }

            if (err)
            {
                debugString.Append(string.Format("NG: 2列-文字列：昇順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }

            // Sort(1, ...) applies only condition 1, numeric descending, to the same unsorted
            // list, which GetSortOrder left unchanged.
            OrderedList = cFileSortOrder.Sort(1, SortedStringList);

            err = false;
            for (int i = 0; i < OrderedList.Count; i++)
            {
                if (OrderedList[i] != AscendingString[AscendingString.Length - 1 - i])
                {
                    err = true;
                }

                // sbPrivious and sbAfter are not cleared after the first check in this section. An
                // NG entry here therefore also contains the text appended by the check above.
                sbPrivious.Append(AscendingString[AscendingString.Length - 1 - i] + " ");
                sbAfter.Append(OrderedList[i] + " ");
            }

            if (err)
            {
                debugString.Append(string.Format("NG: 2列-数値：降順 \r\n 予想配列 {0} \r\n 結果配列 {1}", sbPrivious.ToString(), sbAfter.ToString()));
                debugString.AppendLine();
            }
            #endregion
        }
        #endregion

    }
    #endregion

}
