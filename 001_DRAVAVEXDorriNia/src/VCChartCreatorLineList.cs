/*
 * Shared base for the 2D and 3D line list charts. It sets item-axis label orientation, chooses the
 * direction the chart table is built in, and computes the value-axis range lazily. It also maps
 * chart data events back to table rows and supplies tooltip and ranking strings. RowColSwitched
 * decides which side of the list table becomes the series in the table, the event mapping and the
 * ranking lookup. Custom label renderers are registered in m_labelHash under the keys used in
 * format strings, "VERT" for columnar labels and "FOR_DUMMY" for tooltips.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using System.Collections.Generic;
using System.Data;

namespace DRAVAVEX.DorriNia
{
    //    グラフ作成処理    //
    internal abstract class VCChartCreatorLineList : VCChartCreatorStandardList
    {
        /// <summary>
        /// Sets label orientation and font for each orientation type, then always sets the label
        /// colors from MainBackColor. For a custom angle the spec angle is negated; a negative spec
        /// angle gets 180 added and the label flipped, so 30 becomes -30 without flip, and -30
        /// becomes 210 with flip.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            Color lLabelColor;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.Orientation = TextOrientation.VerticalRightFacing;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.Orientation = TextOrientation.Custom;

                    itemAxis.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.Flip = false;
                    if (m_spec.ItemAxis.OrientationAngle < 0)
                    {
                        itemAxis.Labels.OrientationAngle = itemAxis.Labels.OrientationAngle + 180;
                        itemAxis.Labels.Flip = true;
                    }
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:

                    // Columnar labels are drawn by a CCustomLabelItem registered under "VERT",
                    // which the "<VERT>" format string refers to; the hash is assigned to the
                    // chart so it can resolve that key.
                    var lLabelHash = m_labelHash;
                    lLabelHash.Add("VERT", new CCustomLabelItem());
                    itemAxis.Labels.ItemFormat = AxisItemLabelFormat.ItemLabel;
                    itemAxis.Labels.ItemFormatString = "<VERT>";

                    itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.OrientationAngle = 0;
                    itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;

                    chart.LabelHash = lLabelHash;
                    break;
            }
            lLabelColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = lLabelColor;
            itemAxis.Labels.SeriesLabels.FontColor = lLabelColor;
        }

        /// <summary>
        /// Switched mode builds the table with ConvertTypeList1 and unswitched mode with
        /// ConvertTypeList2, both passing false.
        /// </summary>
        protected override void CreateChartTable()
        {
            if (m_spec.RowColSwitched)
            {
                ConvertTypeList1(false);
            }
            else
            {
                ConvertTypeList2(false);
            }
        }

        /// <summary>
        /// Returns the cached range while it is enabled. Otherwise it gets the min and max over the
        /// selected numeric items only and turns them into axis bounds with CalcNumAxisMinMax,
        /// caching both m_minMaxCurrent and m_axisRange.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                if ((m_axisRange != null) && m_axisRange.m_enabled)
                {
                    return m_axisRange;
                }
                else
                {
                    CChartSourceList lChartSource = (CChartSourceList)m_source;
                    CListTableContents lClstCs = lChartSource.ListTable;

                    List<CNumDataItem> lNumItems = lClstCs.ListSpec.NumDataItems;
                    List<int> lListDataOrds = m_spec.NumSelection.ExtractSelectedOrders(lNumItems);
                    m_minMaxCurrent = lClstCs.GetMinMaxValue(lListDataOrds);
                    m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);

                    return m_axisRange;
                }
            }
        }

        /// <summary>
        /// Unswitched, the row is the data column minus one, so DataColumn 3 maps to row 2;
        /// switched, it is the event's DataRow. The column is always -1 and the result always true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            int lDataColumn = e.DataColumn;

            if (!m_spec.RowColSwitched)
            {
                row = lDataColumn - 1;
            }
            else
            {
                row = e.DataRow;
            }

            column = -1;
            return true;
        }

        /// <summary>
        /// Tooltips are rendered by a CCustomTooltipValue registered under "FOR_DUMMY", built from
        /// the spec's visibility flags for value, name and rank.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            CCustomTooltipValue lCustomTooltipValue = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0, this);
            m_labelHash.Add("FOR_DUMMY", lCustomTooltipValue);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // Passes columnContext minus one, the same one-column offset used in
            // DetectRowColumnFromEventArg.
            return SCSpecElement.GetDataStringOfBar(((CChartSourceList)m_source).ListTable, m_spec, columnContext - 1, rowContext, false);
        }

        /// <summary>
        /// Finds the numeric item from rowContext when unswitched or columnContext when switched.
        /// If ranking is enabled, it reads the ranking table cell, which must hold a boxed double,
        /// and returns an empty string for 0. Otherwise it returns an empty string.
        /// </summary>
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            CListTableContents lListTable = ((CChartSourceList)m_source).ListTable;

            int lNumType = 0;
            if (!m_spec.RowColSwitched)
            {
                lNumType = m_spec.NumSelection.GetSelectedNumId(rowContext);
            }
            else
            {
                lNumType = m_spec.NumSelection.GetSelectedNumId(columnContext);
            }

            if (lListTable.ListSpec.IsRankingEnabled(lNumType))
            {
                double lResult = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
                if (lResult == 0)
                {
                    return "";
                }
                return lResult.ToString();
            }
            else
            {
                return "";
            }
        }
    }


}
