/*
 * Base class for stacked charts built from a one-dimensional list where positive and negative
 * values stack away from zero separately. CreateChartTable chooses a conversion by RowColSwitched.
 * AxisRange computes and caches the numeric axis range. Each extractor sums the positive and the
 * non-positive values of every bar separately. It then finds the lowest and highest of all those
 * sums and hands them to CalcNumAxisMinMax. The only difference between the extractors is whether
 * a bar is a record or a selected item.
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
    // １次元リストから作成する偏差積上チャート用
    //
    internal abstract class VCChartCreatorBarDeviaStackList : VCChartCreatorBarStackList
    {
        #region インターフェイス の実装
        /// <summary>
        /// With rows and columns switched, ConvertTypeList2 builds the table; otherwise
        /// ConvertTypeList1 does.
        /// </summary>
        protected override void CreateChartTable()
        {
            if (m_spec.RowColSwitched)
            {
                ConvertTypeList2(false);
            }
            else
            {
                ConvertTypeList1(false);
            }
        }
        /// <summary>
        /// Lazily computes the numeric axis range and caches it in m_axisRange. The raw extremes
        /// stay in m_minMaxCurrent.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                // A cached range is reused only while it is enabled. A range left disabled is
                // recomputed on every access.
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
        /// One bar per record. Each record's selected values are split into a positive sum and a
        /// non-positive sum.
        /// </summary>
        private CMinMaxVal ExtractMinMaxValRCSOff()
        {
            CListTableContents tableContents = ((CChartSourceList)m_source).ListTable;
            int nDatas = tableContents.RecordDataList.Count;
            if (nDatas == 0)
            {
                // An empty record list yields a default CMinMaxVal, which the getter does not
                // treat as cached unless it comes back enabled.
                return new CMinMaxVal();
            }
            List<int> selections = m_spec.NumSelection.ExtractSelectedOrders(tableContents.ListSpec.NumDataItems);

            // accuP and accuN hold, per record, the total above zero and the total at or below
            // zero.
            double[] accuP = new double[nDatas];
            double[] accuN = new double[nDatas];
            bool xP = false;
            bool xN = false;
            for (int i = 0; i < nDatas; i++)
            {
                accuP[i] = 0;
                accuN[i] = 0;
                for (int j = 0; j < selections.Count; j++)
                {
                    double num = tableContents.RecordDataList[i].NumDataValues[selections[j]];
                    if (double.IsNaN(num))
                    {
                        continue;
                    }
                    // Zero counts as non-positive, so a zero value sets xN even though it adds
                    // nothing.
                    if (num > 0)
                    {
                        accuP[i] += num;
                        xP = true;
                    }
                    else
                    {
                        accuN[i] += num;
                        xN = true;
                    }
                }
            }
            double nMin;
            double nMax;
            // The seed comes from the first record's positive sum if any positive value exists
            // anywhere, else from its negative sum. With no selected items both sums stay 0, and
            // the range is 0 to 0.
            if (xP)
            {
                nMin = accuP[0];
                nMax = nMin;
            }
            else
            {
                nMin = accuN[0];
                nMax = nMin;
            }

            if (double.IsNaN(nMin))
            {
                nMin = nMax = 0;
            }
            // Both arrays are scanned, so the range covers the deepest negative stack and the
            // tallest positive one. Values [3,-2] and [5,-4] give sums P=[3,5] and N=[-2,-4], so
            // min is -4 and max is 5.
            if (xP)
            {
                for (int k = 0; k < nDatas; k++)
                {
                    if (double.IsNaN(accuP[k]))
                    {
                        continue;
                    }
                    if (accuP[k] > nMax)
                    {
                        nMax = accuP[k];
                    }
                    if (accuP[k] < nMin)
                    {
                        nMin = accuP[k];
                    }
                }
            }
            if (xN)
            {
                for (int k = 0; k < nDatas; k++)
                {
                    if (double.IsNaN(accuN[k]))
                    {
                        continue;
                    }
                    if (accuN[k] > nMax)
                    {
                        nMax = accuN[k];
                    }
                    if (accuN[k] < nMin)
                    {
                        nMin = accuN[k];
                    }
                }
            }
            return new CMinMaxVal {
                        m_enabled = true,
                        m_dMax = nMax,
                        m_dMin = nMin
                    };
        }

        /// <summary>
        /// Same as the record-based extractor but transposed: one bar per selected item, summing
        /// that item across all records.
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

            // This path returns early with a default CMinMaxVal when nothing is selected, before
            // any array is created.
            if (selections.Count == 0)
            {
                return new CMinMaxVal();
            }

            // These arrays hold one sum per selected item.
            double[] accuP = new double[selections.Count];
            double[] accuN = new double[selections.Count];
            bool xP = false;
            bool xN = false;
            for (int i = 0; i < selections.Count; i++)
            {
                accuP[i] = 0;
                accuN[i] = 0;
                for (int j = 0; j < nDatas; j++)
                {
                    // The outer index picks the item and the inner index walks the records, the
                    // reverse of the record-based loop.
                    double num = tableContents.RecordDataList[j].NumDataValues[selections[i]];
                    if (double.IsNaN(num))
                    {
                        continue;
                    }
                    if (num > 0)
                    {
                        accuP[i] += num;
                        xP = true;
                    }
                    else
                    {
                        accuN[i] += num;
                        xN = true;
                    }
                }
            }
            double nMin;
            double nMax;
            // Seeding and scanning follow the same rules as the record-based extractor: prefer a
            // positive sum for the seed, and let both sign groups widen the range.
            if (xP)
            {
                nMin = accuP[0];
                nMax = nMin;
            }
            else
            {
                nMin = accuN[0];
                nMax = nMin;
            }

            if (double.IsNaN(nMin))
            {
                nMin = nMax = 0;
            }
            if (xP)
            {
                for (int k = 0; k < selections.Count; k++)
                {
                    if (double.IsNaN(accuP[k]))
                    {
                        continue;
                    }
                    if (accuP[k] > nMax)
                    {
                        nMax = accuP[k];
                    }
                    if (accuP[k] < nMin)
                    {
                        nMin = accuP[k];
                    }
                }
            }
            if (xN)
            {
                for (int k = 0; k < selections.Count; k++)
                {
                    if (double.IsNaN(accuN[k]))
                    {
                        continue;
                    }
                    if (accuN[k] > nMax)
                    {
                        nMax = accuN[k];
                    }
                    if (accuN[k] < nMin)
                    {
                        nMin = accuN[k];
                    }
                }
            }
            return new CMinMaxVal
            {
                m_enabled = true,
                m_dMax = nMax,
                m_dMin = nMin
            };
        }
        #endregion
    }
}
