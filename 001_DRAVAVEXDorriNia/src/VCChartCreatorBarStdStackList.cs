/*
 * Base class for standard stacked charts built from a one-dimensional list, where every value
 * stacks by its magnitude. CreateChartTable dispatches by RowColSwitched to the two abstract
 * conversions that subclasses supply. AxisRange caches a range computed from stack totals of
 * absolute values. A bar is a record when rows and columns are not switched, and a selected item
 * when they are.
 */
using System.Collections.Generic;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    //
    // １次元リストから作成する標準積上チャート用
    //
    internal abstract class VCChartCreatorBarStdStackList : VCChartCreatorBarStackList
    {
        /// <summary>
        /// Subclasses build the chart table here for the normal layout: one row per record.
        /// </summary>
        protected abstract void ConvertForRCSOff();
        /// <summary>
        /// Subclasses build the chart table here for the switched layout: one row per selected
        /// item.
        /// </summary>
        protected abstract void ConvertForRCSOn();

        #region インターフェイス の実装
        protected override void CreateChartTable()
        {
            if (m_spec.RowColSwitched)
            {
                ConvertForRCSOn();
            }
            else
            {
                ConvertForRCSOff();
            }
        }
        /// <summary>
        /// Returns the cached range while it is enabled; otherwise it recomputes from the data and
        /// caches the result of CalcNumAxisMinMax.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                if ((m_axisRange != null) && (m_axisRange.m_enabled))
                {
                    return m_axisRange;
                }
                if (m_spec.RowColSwitched)
                {
                    m_minMaxCurrent = ExtractMinMaxValRCSOn();
                }
                else
                {
                    m_minMaxCurrent = ExtractMinMaxValRCSOff();
                }
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);
                return m_axisRange;
            }
        }

        /// <summary>
        /// One stack per record, made of that record's selected values.
        /// </summary>
        private CMinMaxVal ExtractMinMaxValRCSOff()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            int nDatas = tableContents.RecordDataList.Count;
            if (nDatas == 0)
            {
                return new CMinMaxVal();
            }
            List<int> selections = m_spec.NumSelection.ExtractSelectedOrders(tableContents.ListSpec.NumDataItems);

            // Each total adds absolute values and skips NaN. For example, 3, -2 and NaN give 5.
            double[] stackTotals = new double[nDatas];
            for (int i = 0; i < nDatas; i++)
            {
                stackTotals[i] = 0;
                for (int j = 0; j < selections.Count; j++)
                {
                    double num = tableContents.RecordDataList[i].NumDataValues[selections[j]];
                    if (double.IsNaN(num))
                    {
                        continue;
                    }
                    if (num < 0)
                    {
                        num = (-1) * num;
                    }
                    stackTotals[i] += num;
                }
            }
            // Seeded from the first record's total. Because totals are never negative, the minimum
            // is the smallest stack, not zero: totals [5,9,2] give min 2 and max 9.
            double nMin = stackTotals[0];
            double nMax = nMin;

            if (double.IsNaN(nMin))
            {
                nMin = nMax = 0;
            }
            for (int i = 0; i < nDatas; i++)
            {
                if (double.IsNaN(stackTotals[i]))
                {
                    continue;
                }
                if (stackTotals[i] > nMax)
                {
                    nMax = stackTotals[i];
                }
                if (stackTotals[i] < nMin)
                {
                    nMin = stackTotals[i];
                }
            }
            return new CMinMaxVal {
                        m_enabled = true,
                        m_dMax = nMax,
                        m_dMin = nMin
                    };
        }

        /// <summary>
        /// One stack per selected item, summing that item over every record.
        /// </summary>
        private CMinMaxVal ExtractMinMaxValRCSOn()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            int nDatas = tableContents.RecordDataList.Count;
            if (nDatas == 0)
            {
                return new CMinMaxVal();
            }
            List<int> selections = m_spec.NumSelection.ExtractSelectedOrders(tableContents.ListSpec.NumDataItems);

            // If no item is selected there is no bar, so a default CMinMaxVal is returned.
            if (selections.Count == 0)
            {
                return new CMinMaxVal();
            }
            double[] stackTotals = new double[selections.Count];
            for (int i = 0; i < selections.Count; i++)
            {
                stackTotals[i] = 0;
                for (int j = 0; j < nDatas; j++)
                {
                    // The outer index picks the item and the inner index walks the records;
                    // negatives are flipped to match the table conversions.
                    double num = tableContents.RecordDataList[j].NumDataValues[selections[i]];
                    if (double.IsNaN(num))
                    {
                        continue;
                    }
                    if (num < 0)
                    {
                        num = (-1) * num;
                    }
                    stackTotals[i] += num;
                }
            }
            // Seeding and scanning work as in the record-based extractor, over the per-item
            // totals.
            double nMin = stackTotals[0];
            double nMax = nMin;

            if (double.IsNaN(nMin))
            {
                nMin = nMax = 0;
            }
            for (int i = 0; i < selections.Count; i++)
            {
                if (double.IsNaN(stackTotals[i]))
                {
                    continue;
                }
                if (stackTotals[i] > nMax)
                {
                    nMax = stackTotals[i];
                }
                if (stackTotals[i] < nMin)
                {
                    nMin = stackTotals[i];
                }
            }
            return new CMinMaxVal {
                        m_enabled = true,
                        m_dMax = nMax,
                        m_dMin = nMin
                    };
        }
        #endregion
    }
}
