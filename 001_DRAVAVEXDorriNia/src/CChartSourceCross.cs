/*
 * Holds a cross-table cache together with a row limit and a column limit. Every read of CrossTable
 * passes both limits to the cache, so a SetMaxCount call takes effect on the next read. Clear
 * empties the cache but keeps the limits.
 */
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia {
    public class CChartSourceCross : VCChartSource {
        // クロス台帳キャッシュ
        private CCrossTableCache m_cCrossTableCache = new CCrossTableCache();

        // 全ての行を取得するための一時的な行最大数と列最大数
        private int m_rowMaxCount;
        private int m_colMaxCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CChartSourceCross() {
            // Both limits start at -1 and stay there until the other constructor or SetMaxCount
            // supplies real counts.
            m_rowMaxCount = -1;
            m_colMaxCount = -1;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rowMaxCount">集計行最大数</param>
        /// <param name="colMaxCount">集計列最大数</param>
        public CChartSourceCross(int rowMaxCount, int colMaxCount) {
            m_rowMaxCount = rowMaxCount;
            m_colMaxCount = colMaxCount;
        }

        /// <summary>
        /// データを削除する
        /// </summary>
        public void Clear() {
            m_cCrossTableCache.Clear();
        }

        /// <summary>
        /// 集計行最大数と集計列最大数を設定する
        /// </summary>
        /// <param name="rowMaxCount">行数</param>
        /// <param name="colMaxCount">列数</param>
        public void SetMaxCount(int rowMaxCount, int colMaxCount) {
            m_rowMaxCount = rowMaxCount;
            m_colMaxCount = colMaxCount;
        }

        /// <summary>
        /// クロス台帳取得
        /// </summary>
        public CCrossTableContents CrossTable {
            get { return m_cCrossTableCache.GetCrossTableContents(m_rowMaxCount, m_colMaxCount); }
        }

        /// <summary>
        /// クロス台帳キャッシュ取得
        /// </summary>
        public CCrossTableCache CrossTableCache {
            // Returns the same cache instance that CrossTable reads and Clear empties, so anything
            // done through it is shared with them.
            get { return m_cCrossTableCache; }
        }
    }
}
