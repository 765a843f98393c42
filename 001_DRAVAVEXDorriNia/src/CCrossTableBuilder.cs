/*
 * Assembles a cross-table contents object from the shared CAccessorCross singleton. The row and
 * column limits are first written into the accessor. A spec is then derived from the accessor's
 * hierarchies, current layers and sum arrangement, and each data, value, ranking and total list is
 * taken from the accessor's matching property. CreateCrossTable is the only public entry point and
 * runs these steps in a fixed order; the helpers keep no state of their own.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    class CCrossTableBuilder
    {
        /// <summary>
        /// Stores the limits on the singleton accessor, so it carries the same counts that
        /// CreateCrossTable passes to the contents constructor.
        /// </summary>
        void SetMaxCount (int rowMaxCount, int colMaxCount)
        {
            CAccessorCross.GetInstance().RowMaxCount = rowMaxCount;
            CAccessorCross.GetInstance().ColMaxCount = colMaxCount;
        }

        CCrossTableSpec CreateCrossTableSpec()
        {
            CCrossTableSpec theCrossTableSpec = new CCrossTableSpec();
            CAccessorCross theAccessor = CAccessorCross.GetInstance();

            theCrossTableSpec.RowHierarchy = theAccessor.HierarchyRow;
            theCrossTableSpec.ColHierarchy = theAccessor.HierarchyCol;
            theCrossTableSpec.CurrentLayerRow = theAccessor.CurrentLayerRow;
            theCrossTableSpec.CurrentLayerCol = theAccessor.CurrentLayerCol;
            
            // Row-then-column arrangements, plain or sentence form, give ND_ROW, and
            // column-then-row arrangements give ND_COL. Any other arrangement leaves the spec's
            // initial value, which is ND_ROW.
            switch (theAccessor.ArrangeSumType)
            {
                case CImportHelper.EArrangeSum.eSumRowAndColumn:
                case CImportHelper.EArrangeSum.eSentenceSumRowAndColumn:
                    theCrossTableSpec.NumDirection = CCrossTableSpec.ENumDirection.ND_ROW;
                    break;
                case CImportHelper.EArrangeSum.eSumColumnAndRow:
                case CImportHelper.EArrangeSum.eSentenceSumColumnAndRow:
                    theCrossTableSpec.NumDirection = CCrossTableSpec.ENumDirection.ND_COL;
                    break;
            }

            return theCrossTableSpec;
        }

        /// <summary>
        /// Each Create method from here down returns the accessor's property value as it comes,
        /// with no filtering or reshaping.
        /// </summary>
        List<CDataUnit> CreateRowData()
        {
            return CAccessorCross.GetInstance().DataListRow;
        }

        List<CDataUnit> CreateColData()
        {
            return CAccessorCross.GetInstance().DataListCol;
        }

        List<CNumDataItem> CreateNumData()
        {
            return CAccessorCross.GetInstance().NumDataItems;
        }

        List<double[,]> CreateNumValues()
        {
            return CAccessorCross.GetInstance().NumValues;
        }

        List<string[,]> CreateStrNumValues()
        {
            return CAccessorCross.GetInstance().StrNumValues;
        }

        List<int[,]> CreateRankings()
        {
            return CAccessorCross.GetInstance().RankingsForAll;
        }

        List<double[]> CreateNumRowTotals()
        {
            return CAccessorCross.GetInstance().NumValuesRowTotal;
        }

        List<string[]> CreateStrNumRowTotals()
        {
            return CAccessorCross.GetInstance().StrNumValuesRowTotal;
        }

        List<double[]> CreateNumColTotals()
        {
            return CAccessorCross.GetInstance().NumValuesColTotal;
        }

        List<string[]> CreateStrNumColTotals()
        {
            return CAccessorCross.GetInstance().StrNumValuesColTotal;
        }

        /// <summary>
        /// The counts reach the accessor before the spec or any list is read from it, so every read
        /// below happens after that update.
        /// </summary>
        public CCrossTableContents CreateCrossTable(int rowMaxCount, int colMaxCount)
        {
            CCrossTableContents theTableContents = new CCrossTableContents(rowMaxCount, colMaxCount);
            
            SetMaxCount(rowMaxCount, colMaxCount);

            // The spec only stores the hierarchies and layer indexes. A layer index past the end
            // of its hierarchy fails only later, when Row or Column is read.
            theTableContents.CrossSpec = CreateCrossTableSpec();
            theTableContents.RowDataList = CreateRowData();
            theTableContents.ColDataList = CreateColData();
            theTableContents.NumDataItems = CreateNumData();
            theTableContents.NumDataValues = CreateNumValues();
            theTableContents.StrDataValues = CreateStrNumValues();
            theTableContents.Rankings = CreateRankings();
            theTableContents.NumDataValuesRowTotal = CreateNumRowTotals();
            theTableContents.StrNumDataValuesRowTotal = CreateStrNumRowTotals();
            theTableContents.NumDataValuesColTotal = CreateNumColTotals();
            theTableContents.StrNumDataValuesColTotal = CreateStrNumColTotals();

            return theTableContents;
        }
    }
}
