/*
 * Provides the chart-source types: an empty abstract base, and a list source that pairs a maximum
 * display count with a CListTableCache. Each read of ListTable passes the current count to the
 * cache, so a SetMaxCount call takes effect on the next read.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    ///　ULTRACHARTを使用したチャート作成ソース基底クラス
    /// </summary>
    public abstract class VCChartSource
    {
        /// <summary>コンストラクタ</summary>
        protected VCChartSource()
        {
        }
    }

    /// <summary>リスト型グラフ用グラフソース</summary>
    public class CChartSourceList : VCChartSource
    {
        /// <summary>
        /// Starts at -1 with the parameterless constructor. It is handed to the cache on every
        /// ListTable read.
        /// </summary>
        private int m_maxCount;
        /// <summary>
        /// One cache for each source instance. Clear empties it in place, and ListTableCache
        /// exposes this same instance, so callers fill and read the same cache.
        /// </summary>
        private CListTableCache m_cListTableCache = new CListTableCache();

        /// <summary>コンストラクタ</summary>
        public CChartSourceList()
        {
            m_maxCount = -1;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="maxCount">最大表示データ数</param>
        public CChartSourceList(int maxCount)
        {
            m_maxCount = maxCount;
        }

        /// <summary>集計表をクリアします</summary>
        public void Clear()
        {
            m_cListTableCache.Clear();
        }

        /// <summary>最大表示データ数を設定</summary>
        public void SetMaxCount(int maxCount)
        {
            m_maxCount = maxCount;
        }

        /// <summary>リスト表の取得</summary>
        public CListTableContents ListTable
        {
            get
            {
                // No result is held here, so whether a table is rebuilt or reused depends entirely
                // on CListTableCache.
                return m_cListTableCache.GetListTableContents(m_maxCount);
            }
        }

        /// <summary>リスト表キャッシュを取得</summary>
        public CListTableCache ListTableCache
        {
            get
            {
                return m_cListTableCache;
            }
        }
    }
}
