/*
 * Derives chart values from the inner value grid of a copied cross table. When the supplied range
 * is enabled and its minimum is negative, every cell is shifted up by the size of that minimum, so
 * the lowest value lands at zero.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// リスト項目セット用クラス
    /// </summary>
    public class CCrossTableDummyValContents : CCrossTableContents
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">コピー元内容</param>
        public CCrossTableDummyValContents(CCrossTableContents src) : base(src){}
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した数値結果を返します。対象最小値が負のとき、
        /// 対象最小値でスケール変更した値を返します。
        /// </summary>
        /// <param name="order">抽出した番号</param>
        /// <param name="minMax">対象番号最小値最大値</param>
        /// <returns>指定した数値結果</returns>
        public double[,] GetDummyNumValue(int order, CMinMaxVal minMax)
        {
            // A disabled range or a minimum of zero or more returns the unshifted grid from
            // GetInnerValues.
            if (minMax.m_enabled == false) { return GetInnerValues(order); }
            if (!(minMax.m_dMin < 0)) { return GetInnerValues(order); }

            // 指定行列数分の２次元配列を得る
            double[,] originValues = GetInnerValues(order);

            int row = originValues.GetLength(0);
            int col = originValues.GetLength(1);
            // An empty dimension has nothing to shift, so the grid is fetched again and returned
            // unchanged.
            if (row == 0 || col == 0) { return GetInnerValues(order); }

            double[,] scaleChgValues = new double[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    // Subtracting a negative minimum raises every cell. With m_dMin -5, a cell of
                    // 3 becomes 8 and a cell of -5 becomes 0.
                    scaleChgValues[i, j] = originValues[i, j] - minMax.m_dMin;
                }
            }
            return scaleChgValues;
        }
        #endregion
    }
}
