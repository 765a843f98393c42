/*
 * Pairs a long start offset with an int size; Clone copies both value fields, so changing the copy
 * leaves the original unchanged.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    public class CLinearPosition : ICloneable
    {
        public CLinearPosition()
        {
        }
        public CLinearPosition(long lStartPosition, int nSize)
        {
            StartPosition = lStartPosition;
            Size = nSize;
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public long StartPosition;
        public int Size;
    }
}
