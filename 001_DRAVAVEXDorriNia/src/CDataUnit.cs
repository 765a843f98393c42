/*
 * Named data unit built on CNamedData that can be cloned; Clone creates a new instance from the
 * same order id, name and Id.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    // データ単位管理
    public class CDataUnit : CNamedData, ICloneable
    {
        // コンストラクタ
        public CDataUnit(int OrderId, string dataName)
            : base(OrderId, dataName)
        {
        }

        public CDataUnit(int OrderId, string dataName, uint Id)
            : base(OrderId, dataName, Id)
        {
        }

        // クローン
        override public object Clone()
        {
            // Passes Id along, so the clone keeps the original's identifier.
            return new CDataUnit(m_nOrderId, m_name, Id);
        }
    }
}
