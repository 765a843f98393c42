/*
 * Base for creators whose data is laid out as concentric doughnuts, providing two shared helpers.
 * The first maps the row and column reported by a chart data event back to the source data. The
 * second copies the spec's legend settings onto the chart. The mapping depends on the category
 * returned by IdentChartCategory: ROWNUM or COLNUM, SINGLENUM or MULTINUM, and RCSWON or RCSWOFF.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    // データ形式は行数か列数か+数値系列数を判断しドーナツに相当する。数値系列数に重きをおく
    /// <summary>
    /// ドーナツグラフ単位の継承元のクラス
    /// </summary>
    abstract class VCChartCreatorConcentric : VCChartCreatorMultiPie
    {
        /// <summary>
        /// Always returns true; only the mapping varies. The SINGLENUM cases pass the event's row
        /// and column through, swapped for RCSWON. The MULTINUM cases fix one side to
        /// m_spec.ItemSelection and take the other from the event. For example,
        /// CFS_ROWNUM_MULTINUM_RCSWOFF with ItemSelection 2 and DataColumn 5 gives row 2 and column
        /// 5. Any other category passes the event values through unchanged.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            bool retFlag = true;
            switch (IdentChartCategory())
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    row = e.DataRow;
                    column = e.DataColumn;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    row = e.DataColumn;
                    column = e.DataRow;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    row = m_spec.ItemSelection;
                    column = e.DataColumn;
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    row = e.DataColumn;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    row = e.DataRow;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    row = m_spec.ItemSelection;
                    column = e.DataRow;
                    break;
                default:
                    row = e.DataRow;
                    column = e.DataColumn;
                    break;
            }
            return retFlag;
        }

        /// <summary>
        /// Copies visibility, location, font and frame from m_spec.Legend onto the chart legend. A
        /// location outside the four handled cases leaves the chart's legend location as it was.
        /// </summary>
        protected void ProcessLegend(UltraChart chart)
        {
            chart.Legend.Visible = m_spec.Legend.Visible;
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chart.Legend.Location = LegendLocation.Top;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chart.Legend.Location = LegendLocation.Bottom;
                    break;
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chart.Legend.Location = LegendLocation.Left;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chart.Legend.Location = LegendLocation.Right;
                    break;
            }
            chart.Legend.Font = m_spec.Legend.Font;
            // BorderThickness is 1 when VisibleFrame is set and 0 otherwise. The background is
            // always transparent, whatever the spec says.
            if (m_spec.Legend.VisibleFrame)
            {
                chart.Legend.BorderThickness = 1;
            }
            else
            {
                chart.Legend.BorderThickness = 0;
            }
            chart.Legend.BackgroundColor = Color.Transparent;
            // SizeRate is the int percentage of the chart taken by the legend.
            chart.Legend.SpanPercentage = m_spec.Legend.SizeRate;
            chart.Legend.Font = m_spec.Legend.Font;
        }
    }
}
