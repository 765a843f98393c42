/*
 * Bundles a row ID and a column ID with their row data, column data and numeric item lists and a
 * sum-table type; the full constructor fills all of these from caller values.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    public class CDataUnitInfo
    {
        public ESumTableType SumTableType;

        public long RowID = -1;
        public long ColumnID = -1;
        public List<CDataUnit> RowDataList = new List<CDataUnit>();
        public List<CDataUnit> ColumnDataList = new List<CDataUnit>();
        public List<CNumDataItem> NumericDataList = new List<CNumDataItem>();

        public CDataUnitInfo()
        {}

        public CDataUnitInfo(long lRowID, List<CDataUnit> listRowDataList,
                            long lColumnID, List<CDataUnit> listColumnDataList,
                            List<CNumDataItem> listNumericDataList, ESumTableType eSumTableType)
        {
            RowID = lRowID;
            ColumnID = lColumnID;

            // Copies each list shallowly, so later changes to the caller's lists do not reach this
            // object; a null list throws.
            RowDataList = new List<CDataUnit>(listRowDataList);
            ColumnDataList = new List<CDataUnit>(listColumnDataList);
            NumericDataList = new List<CNumDataItem>(listNumericDataList);
            SumTableType = eSumTableType;
        }
    }

}
