/*
 * When the range minimum is negative, builds shifted copies of the records in which every numeric
 * value has that minimum subtracted, so the smallest value lands on 0. These copies are kept and
 * handed back again as long as later calls pass the same minimum.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;

#endregion
namespace DRAVAVEX.DorriNia {
    public class CListTableDummyValContents: CListTableContents {
        protected List<CListTableRecord> m_lDummyRecords;
        private double m_dDummyMin;

        public CListTableDummyValContents(CListTableContents src) : base(src) { }

        public List<CListTableRecord> GetDummyNumValue(CMinMaxVal minMax){
            // A disabled range or a minimum of zero or more returns the original records
            // unchanged.
            if (!minMax.m_enabled) { return m_lRecords; }
            if (!(minMax.m_dMin < 0)) { return m_lRecords; }
            // Reused while min stays the same. A different min rebuilds the records.
            if(m_lDummyRecords != null && m_dDummyMin == minMax.m_dMin) { return m_lDummyRecords; }

            m_lDummyRecords = new List<CListTableRecord>();
            m_dDummyMin = minMax.m_dMin;
            int n = m_lRecords.Count;
            // Only the first n2 numeric values of each record are shifted and carried into the
            // copy.
            int n2 = ListSpec.NumDataItems.Count;//数値データ項目リスト
            if (n == 0) { return m_lRecords; }
            for(int i = 0; i < n; i++) {
                List<double> orddered = new List<double>();
                for (int j = 0; j < n2; j++) {
                    // With min -3, the value 2 becomes 5 and -3 becomes 0.
                    orddered.Add(m_lRecords[i].NumDataValues[j] - minMax.m_dMin);
                }
                // Rankings and string values are passed to the new record as they are, without a
                // shift.
                m_lDummyRecords.Add(new CListTableRecord(m_lRecords[i].DataUnit, orddered, m_lRecords[i].Rankings, m_lRecords[i].StrDataValues));
            }
            return m_lDummyRecords;
        }

    }
}
