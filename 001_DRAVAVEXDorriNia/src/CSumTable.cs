/*
 * Abstract contract for a numeric data table read by chart code: subclasses hand out values one at
 * a time through a sequential pointer, and supply item lists and automatic titles.
 */
using Infragistics.Win.UltraWinChart;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    abstract class CSumTable
    {
        public enum EResultGetValSeq
        {
            RGVS_SUCCESSED,
            RGVS_END,
            RGVS_ERR_OVER,
            RGVS_ERR_EMPTY
        }

        /// <summary>
        /// The value comes back through the ref parameter, and the returned enum reports how the
        /// read went; ResetSequentialPointer starts the walk over.
        /// </summary>
        public abstract EResultGetValSeq GetValueSequentially(ref double val);
        public abstract void ResetSequentialPointer();
        public abstract List<CNumDataItem> GetNumDataItems();
        public abstract void SetNumDataItems(List<CNumDataItem> numValueList);
        public abstract List<CDataUnit> GetSwitchableItemList();
        public abstract string GetAutoMaintitle();
        public abstract string GetAutoSubtitle();
    }
}
