/*
 * Draws a flat pie chart from m_spec, bound to TableForUltraChart, with no rotation state of its
 * own. DrawChart applies the chart type, colours, grid, axis range, legend and background, and
 * leaves the labels hidden. GetChartTextCollection then enables outside labels when the spec asks
 * for them and returns the pie's ChartText. SlicePie and ResetPieSlicing pass through to the pie
 * appearance's slice breaking.
 */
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
    class CChartCreatorSinglePie2D : VCChartCreatorSinglePie
    {
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_STD;
            }
        }

        /// <summary>
        /// Labels are turned on only for ValuePosition Far together with SV_VALUE, SV_NAME or
        /// SV_RATE. The ChartText collection is returned whether or not they were turned on.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            if (m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far)
            {
                if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                    m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME ||
                    m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
                {
                    m_chart.PieChart.Labels.LeaderLinesVisible = true;
                    m_chart.PieChart.Labels.Visible = true;
                    m_chart.PieChart.Labels.Font = m_spec.NumAxis.ValueFont;
                    m_chart.PieChart.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
                }
            }
            return m_chart.PieChart.ChartText;
        }

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // The axis label colour comes from CChartConst.GetReverseColor applied to the main
            // background, so the text is drawn against that background colour.
            Color textColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.PieChart);
            VCChartCreator.SetChartColor(chart, m_spec);
            // StartAngle 270 fixes where the first slice begins. OthersCategoryPercent 0 keeps
            // small slices from being merged into an Others slice.
            chart.PieChart.StartAngle = 270;
            // Hidden here; GetChartTextCollection may switch labels on afterwards.
            chart.PieChart.Labels.Visible = false;
            chart.PieChart.Labels.LeaderLinesVisible = false;
            chart.PieChart.OthersCategoryPercent = 0;
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.Labels.FontColor = textColor;
            chart.Axis.Y.Labels.FontColor = textColor;
            // A custom range uses the spec's RangeMin and RangeMax; automatic mode leaves the
            // range to the chart.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }
            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = TableForUltraChart;
            // In automatic mode the chart's current Y range is copied into the spec after the data
            // source is set and before DataBind.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }
            chart.DataBind();
        }

        /// <summary>
        /// Slice breaking is passed by item id to the PieChart appearance; ResetPieSlicing clears
        /// every break.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            m_chart.PieChart.BreakSlice(itemId, state);
        }

        public override void ResetPieSlicing()
        {
            m_chart.PieChart.BreakSliceReset();
        }
    }
}
