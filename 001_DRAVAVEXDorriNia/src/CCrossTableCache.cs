/*
 * Keeps one built cross table and hands it back while it still fits the request. A new table is
 * built when none is held or, for the count-based overload, when the row or column limit differs.
 * Clear drops the held table, so the next request builds a new one.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 작성된 크로스 테이블을 저장하는 저장소 역할을 함. 
    /// 만일 행정렬별과 열정렬별 총계를 계산하도록 요청되었을 경우 이 역시 테이블의 일부로 될 수 있다는 점 염두.
    /// </summary>
    public class CCrossTableCache
    {
        /// <summary>
        /// Two-level map keyed by row and then by an inner int. Only InitRowCache adds entries, and
        /// Clear replaces the whole map.
        /// </summary>
        Dictionary<int, Dictionary<int, CCrossTableContents>> mainCache = new Dictionary<int, Dictionary<int, CCrossTableContents>>();
        CCrossTableContents m_singleCache;

        public CCrossTableCache()
        {
        }

        public void Clear()
        {
            mainCache = new Dictionary<int, Dictionary<int, CCrossTableContents>>();
            m_singleCache = null;
        }

        Dictionary<int, CCrossTableContents> InitRowCache ( int row )
        {
            mainCache[row] = new Dictionary<int, CCrossTableContents>();
            return mainCache[row];
        }

        CCrossTableContents InitTableCache(int rowMaxCount, int colMaxCount)
        {
            CCrossTableBuilder theBuilder = new CCrossTableBuilder();
            return theBuilder.CreateCrossTable(rowMaxCount, colMaxCount);
        }

        /// <summary>
        /// Example: a table held for 10 rows and 5 columns is returned for (10, 5). A call with
        /// (10, 6) builds a new table and replaces the held one, so alternating limits cause a
        /// build on every call.
        /// </summary>
        public CCrossTableContents GetCrossTableContents( int rowMaxCount, int colMaxCount)
        {
            if (m_singleCache != null
                && rowMaxCount == m_singleCache.RowMaxCount
                && colMaxCount == m_singleCache.ColMaxCount)
            {
                return m_singleCache;
            }

            // The built table is passed through the CCrossTableContents constructor that takes
            // another contents object before it is stored.
            CCrossTableContents crossContents = new CCrossTableContents(InitTableCache(rowMaxCount, colMaxCount));
            m_singleCache = crossContents;
            return m_singleCache;
        }

        /// <summary>
        /// Builds from srcData only when nothing is held. Once a table is held, it is returned
        /// whatever srcData and limits are passed.
        /// </summary>
        public CCrossTableContents GetCrossTableContents( CChartCrossDataASP srcData, int rowMaxCount, int colMaxCount)
        {
            if (m_singleCache == null)
            {
                CCrossTableBuilderASP builder = new CCrossTableBuilderASP();
                CCrossTableContents crossContents
                    = new CCrossTableContents(builder.CreateCrossTable(srcData, rowMaxCount, colMaxCount));
                m_singleCache = crossContents;
            }

            return m_singleCache;
        }

        public CCrossTableContents GetCrossTableContents()
        {
            if (m_singleCache == null)
            {
                // Both limits are given as -1 when the caller supplies none.
                CCrossTableContents crossContents = new CCrossTableContents(InitTableCache(-1, -1));
                m_singleCache = crossContents;
            }
            return m_singleCache;
        }

    }
}
