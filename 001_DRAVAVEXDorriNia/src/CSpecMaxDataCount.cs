/*
 * Serializable, cloneable setting that caps a data count at MaxCount (120 by default) unless
 * IsUnlimited is set.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    [Serializable]
    public class CSpecMaxDataCount : ICloneable
    {
        private bool m_unlimited = false;
        private int m_count = 120;

        public CSpecMaxDataCount()
        { }

        public bool IsUnlimited
        {
            get { return m_unlimited; }
            set { m_unlimited = value; }
        }

        public int MaxCount
        {
            get { return m_count; }
            set { m_count = value; }
        }

        /// <summary>
        /// Returns srcCount when unlimited or within the cap, else the cap: with MaxCount 120,
        /// srcCount 200 gives 120 and srcCount 50 gives 50.
        /// </summary>
        public int GetMaxAppliedCount(int srcCount)
        {
            if (IsUnlimited)
            {
                return srcCount;
            }
            if (m_count >= srcCount)
            {
                return srcCount;
            }
            return m_count;
        }

        /// <summary>
        /// Returns an independent copy of both settings.
        /// </summary>
        public object Clone()
        {
            CSpecMaxDataCount cloned = new CSpecMaxDataCount();
            cloned.m_unlimited = m_unlimited;
            cloned.m_count = m_count;
            return cloned;
        }
    }
}
