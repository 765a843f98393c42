/*
 * Configures an UltraChart as a stacked 3D vertical column chart and keeps the rotation applied to
 * it. DrawChart hands the chart and three default angles to the spec's 3D vertical bar settings,
 * then sets axes, colors, null handling and the Y range before binding data. On a 3D rotation
 * event outside a draw, the current rotation minus those defaults is stored in the spec and passed
 * to CImportHelper. ProcessValueText is left empty, so no value text is drawn on the columns.
 */
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing.Drawing2D;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 層積縦棒グラフ描画クラス
    /// </summary>
    internal class CChartCreatorBar3DVerList
        : VCChartCreatorBarList
    {
        /// <summary>
        /// Baseline angles the saved rotation is measured from. GetRotationAngleFromUltraChart and
        /// the GetRotationAngle call in DrawChart rely on the same three values, so change them
        /// together.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 144;
        private const float ROTATION_DEF_ANGLE_Y = 12;
        private const float ROTATION_DEF_ANGLE_Z = 0;

        /// <summary>
        /// ウルトラチャート種別プロパティ
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get { return EWhichUltraChart.WUC_3D; }
        }


        /// <summary>
        /// ラベル値描画を行わない
        /// </summary>
        protected override void ProcessValueText()
        {
        }

        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // Each axis rotation minus its default gives the stored offset. A ZRotation of 10 with
            // a Z default of 0 stays 10, and an XRotation of 140 gives −4, before Adjust is
            // applied to the result.
            CSpecRotationAngle Result = new CSpecRotationAngle(
                m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            Result.Adjust();
            return Result;

        }


        /// <summary>
        /// ひねり度を保存するメソッド
        /// </summary>
        public override void SaveRotationAngle()
        {
            // The computed angle goes to the spec's vertical 3D bar settings, and its components
            // go to CImportHelper, so both hold the same offsets.
            CSpecRotationAngle Angle = GetRotationAngleFromUltraChart();
            m_spec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle = Angle;
            CImportHelper.Set3DBarStdVerChartRotationAngle(
                Angle.X, Angle.Y, Angle.Z);
        }


        /// <summary>
        /// チャート回転イベント
        /// </summary>
        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);
            // Rotations raised while drawing is in progress are ignored, so only rotations outside
            // a draw are saved.
            if (DrawProcessing) return;
            SaveRotationAngle();
        }

        /// <summary>
        /// チャート描画関数
        /// </summary>
        /// <param name="chart"></param>
        protected override void DrawChart(UltraChart chart)
        {
            Color revColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // 軸を描く
            SCSpecElement.SetChartType(chart, ChartType.Stack3DColumnChart);
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // With a custom range type, the RangeMin and RangeMax assigned below apply to the
            // numeric Y axis. The Smart tickmark style is replaced by DataInterval in both range
            // branches.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = revColor;
            chart.Axis.Y.Labels.FontColor = revColor;
            chart.Axis.Z.Labels.FontColor = revColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Z.Labels.SeriesLabels.FontColor = revColor;

            m_spec.ForOwnChartTypes.For3DBarStdVerChart.GetRotationAngle(
                chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            // Only the zero and do-not-plot settings are mapped; any other value leaves the 3D
            // column chart's null handling unchanged.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.ColumnChart3D.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.ColumnChart3D.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.LinearGlowSeries;
            chart.ColorModel.Skin.ApplyRowWise = false;

            ProcessLegend(chart);

            // 背景色を適用
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            // チャート描画
            chart.Data.DataSource = this.TableForUltraChart;

            // 集計ファイルからの
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;

                // 追加部
                // 取得した最大値、最小値、刻みの値を
                // ベースレイヤの保存情報ファイルに記過する。
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;

            }
            else
            {
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }
            // Created after the range is settled, so the Y label format matches the range actually
            // applied.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
            // 再判定して落ち着いたラベル表示にします。

            chart.DataBind();
        }
    }
}
