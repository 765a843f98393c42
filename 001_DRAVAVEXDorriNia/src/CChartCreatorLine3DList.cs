/*
 * Builds a three-dimensional Infragistics line chart and keeps its rotation in the spec. DrawChart
 * sets the chart type, data source, skin colors and one line appearance per line spec, then
 * restores the saved rotation relative to the default angles. It sets the value-axis range the
 * same way as the 2D chart, followed by label colors and the legend, and binds the data last. When
 * the user rotates the chart outside drawing, Chart3DRotated stores the current angles minus the
 * defaults in the spec and passes them to CImportHelper, so saved angles are offsets from the
 * defaults.
 */
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Layers;
using System;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
    //    グラフ作成処理    //
    internal class CChartCreatorLine3DList : VCChartCreatorLineList
    {
        /// <summary>
        /// Default rotation angles; the spec stores rotation as offsets from these values.
        /// </summary>
        const float ROTATION_DEF_ANGLE_X = 144.0f;
        const float ROTATION_DEF_ANGLE_Y = 12.0f;
        const float ROTATION_DEF_ANGLE_Z = 0.0f;

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_3D; }
        }
        /// <summary>
        /// Subtracts the defaults from the chart's current Transform3D angles and then applies
        /// Adjust; an XRotation of 154 gives an X of 10 before Adjust.
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            CSpecRotationAngle rotationAngle = new CSpecRotationAngle(
                    m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                    m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                    m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            rotationAngle.Adjust();
            return rotationAngle;
        }
        /// <summary>
        /// Saves the same offsets both into the spec's 3D line settings and through CImportHelper.
        /// </summary>
        public override void SaveRotationAngle()
        {
            CSpecRotationAngle tmpRotationAngle = GetRotationAngleFromUltraChart();
            m_spec.ForOwnChartTypes.For3DLineChart.RotationAngle = tmpRotationAngle;
            CImportHelper.Set3DLineChartRotationAngle(tmpRotationAngle.X, tmpRotationAngle.Y, tmpRotationAngle.Z);
        }

        /// <summary>
        /// Rotation that happens while DrawProcessing is set is not saved, so only rotation after
        /// drawing is persisted.
        /// </summary>
        public override void Chart3DRotated(Object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);
            if (DrawProcessing)
            {
                return;
            }
            SaveRotationAngle();
        }

        protected override void DrawChart(UltraChart chart)
        {
            SCSpecElement.SetChartType(chart, ChartType.LineChart3D);
            chart.Data.DataSource = TableForUltraChart;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Z.LineThickness = 1;
            Color lLabelColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = true;
            // Cleared first so redraws do not add duplicate appearances; each line spec adds one,
            // with the icon size always Medium.
            chart.LineChart.LineAppearances.Clear();
            CSpecForLineChart lLine = m_spec.ForOwnChartTypes.ForLineChart;
            for (int i = 0; i < lLine.LineSpecs.Count(); i++)
            {
                LineAppearance x;
                x = new LineAppearance();
                x.Thickness = lLine.LineSpecs[i].LineAppearance.Thickness;
                x.LineStyle = lLine.LineSpecs[i].LineAppearance.LineStyle;
                x.IconAppearance.Icon = lLine.LineSpecs[i].LineAppearance.IconAppearance.Icon;
                x.IconAppearance.IconSize = SymbolIconSize.Medium;
                chart.LineChart.LineAppearances.Add(x);
            }

            // Applies the saved offsets on top of the default angles to the chart.
            m_spec.ForOwnChartTypes.For3DLineChart.GetRotationAngle(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            // With automatic range, the computed range is applied and written back into the spec;
            // otherwise the spec's range and ScaleInterval are used. Both paths end with
            // DataInterval ticks.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = m_axisRange.m_dMin;
                chart.Axis.Y.RangeMax = m_axisRange.m_dMax;

                m_spec.NumAxis.RangeMin = m_axisRange.m_dMin;
                m_spec.NumAxis.RangeMax = m_axisRange.m_dMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_axisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            chart.Axis.X.Labels.FontColor = lLabelColor;
            chart.Axis.Y.Labels.FontColor = lLabelColor;
            chart.Axis.Z.Labels.FontColor = lLabelColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = lLabelColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = lLabelColor;
            chart.Axis.Z.Labels.SeriesLabels.FontColor = lLabelColor;

            ProcessLegend(chart);

            chart.BackColor = m_spec.MainBackColor;
            // The chart uses MainBackColor, the axis area uses ChartBackColor, and the label
            // colors above are derived from MainBackColor.
            chart.Axis.BackColor = m_spec.ChartBackColor;

            chart.DataBind();
        }
    }
}
