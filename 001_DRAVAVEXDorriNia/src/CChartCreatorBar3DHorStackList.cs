/*
 * Configures an Infragistics UltraChart as a 3D horizontal stacked bar chart, with values on the X
 * axis, and keeps the user's rotation of the 3D view. The stored rotation is relative to fixed
 * default angles: DrawChart passes the defaults to the spec's 3D bar setting, and
 * GetRotationAngleFromUltraChart subtracts them from the chart's current transform. When the user
 * rotates the chart outside a draw, Chart3DRotated saves the relative angle to the spec and to
 * CImportHelper. DrawChart applies colours, legend, background and the value range to X before
 * binding the data.
 */
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.UltraChart.Resources.Appearance;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 棒グラフ
    /// </summary>
    class CChartCreatorBar3DHorStackList : VCChartCreatorBarStdStackReversedList
    {
        /// <summary>
        /// Default view angles; rotation stored in the spec is measured from these values.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 144.0f;
        private const float ROTATION_DEF_ANGLE_Y = 12.0f;
        private const float ROTATION_DEF_ANGLE_Z = 000.0f;

        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_3D; } }

        /// <summary>
        /// UltraChartコントロールより現在の回転角度を取得する
        /// </summary>
        /// <returns></returns>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // Example: a chart X rotation of 150 becomes 150 - 144 = 6 before Adjust is applied.
            CSpecRotationAngle retAngle = new CSpecRotationAngle(
                this.m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                this.m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                this.m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z
                );
            retAngle.Adjust();

            return retAngle;
        }

        /// <summary>
        /// UI上のキャッシュ、チャート仕様書へ、回転したことを伝える
        /// </summary>
        public override void SaveRotationAngle()
        {
            CSpecRotationAngle angle = GetRotationAngleFromUltraChart();

            //UI上のキャッシュ
            this.m_spec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle = angle;
            // The same angle goes to the spec cache and to CImportHelper, so both hold the latest
            // rotation.
            CImportHelper.Set3DBarStackHorChartRotationAngle(angle.X,angle.Y,angle.Z);
        }

        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);

            // Rotations raised during drawing are not saved; only user rotation reaches
            // SaveRotationAngle.
            if (DrawProcessing)
            {
                return;
            }

            SaveRotationAngle();
        }

        /// <summary>
        /// 棒グラフを描画する
        /// </summary>
        /// <param name="chart"></param>
        protected override void DrawChart(UltraChart chart)
        {
            // Labels use a colour derived from the main background by CChartConst.GetReverseColor.
            Color color = CChartConst.GetReverseColor(m_spec.MainBackColor);

            SCSpecElement.SetChartType(chart, ChartType.Stack3DBarChart);

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            // X is the value axis here, so it gets the custom range type and the tick settings.
            chart.Axis.X.RangeType = AxisRangeType.Custom;

            /// UltraChart側でスクロール機能を実装されている
            /// CheetahInput側でスクロールイベントをフックして再描画処理を行う必要があった
            chart.Axis.X.ScrollScale.Visible = this.m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = this.m_spec.CanScrollAxis;

            // Item labels on the X axis are drawn vertical, facing left.
            chart.Axis.X.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;

            // Rotation is restored before data binding, with the default angles passed in.
            m_spec.ForOwnChartTypes.For3DBarStackHorChart.GetRotationAngle(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            chart.StackChart.StackStyle = Infragistics.UltraChart.Shared.Styles.StackStyle.Normal;
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;

            ProcessLegend(chart);

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            chart.Data.DataSource = TableForUltraChart;

            // Automatic mode uses AxisRange for X limits and interval and copies the limits into
            // the spec; manual mode takes them from the spec.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                chart.Axis.X.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // Built after the range is final, so labels are formatted for the actual X range.
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

            chart.DataBind();
        }
    }
}
