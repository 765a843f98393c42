/*
 * Configures an UltraChart as a stacked 3D horizontal bar chart and keeps the rotation applied to
 * it. DrawChart hands the chart and three default angles to the spec's 3D bar settings, then sets
 * axes, colors, null handling and the X range before binding data. On each 3D rotation event
 * outside a draw, the current rotation is turned back into offsets from the same defaults. Those
 * offsets are stored both in the spec and through CImportHelper. ProcessValueText is left empty,
 * so no value text is drawn.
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
    /// 層積横棒グラフ描画クラス
    /// </summary>
    internal class CChartCreatorBar3DHorList
        : VCChartCreatorBarList
    {
        /// <summary>
        /// Baseline angles: the saved rotation is the difference from these.
        /// GetRotationAngleFromUltraChart and the GetRotationAngle call in DrawChart must use the
        /// same three values.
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


        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // Each axis rotation minus its default gives the stored offset. With XRotation at 150
            // and YRotation at 12, X becomes 6 and Y becomes 0 before Adjust is applied to the
            // result.
            CSpecRotationAngle Result = new CSpecRotationAngle(
                m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            Result.Adjust();
            return Result;
        }


        /// <summary>
        /// ラベル値描画を行わない
        /// </summary>
        protected override void ProcessValueText()
        {
        }



        /// <summary>
        /// ひねり度を保存するメソッド
        /// </summary>
        public override void SaveRotationAngle()
        {
            // The same angle object is stored in the spec, and its three components are passed to
            // CImportHelper, so both receive identical offsets.
            CSpecRotationAngle Angle = GetRotationAngleFromUltraChart();
            m_spec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle = Angle;
            CImportHelper.Set3DBarStdHorChartRotationAngle(
                Angle.X, Angle.Y, Angle.Z);
        }



        /// <summary>
        /// チャート回転イベント
        /// </summary>
        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);
            // Rotation events raised while drawing is in progress are not saved. Only rotations
            // outside a draw overwrite the stored angles.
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
            SCSpecElement.SetChartType(chart, ChartType.Stack3DBarChart);
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            // The custom range type lets the RangeMin and RangeMax assigned below take effect on
            // the numeric X axis. The Smart tickmark style is later replaced by DataInterval in
            // both range branches.
            chart.Axis.X.RangeType = AxisRangeType.Custom;
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = revColor;
            chart.Axis.Y.Labels.FontColor = revColor;
            chart.Axis.Z.Labels.FontColor = revColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = revColor;
            chart.Axis.Z.Labels.SeriesLabels.FontColor = revColor;

            m_spec.ForOwnChartTypes.For3DBarStdHorChart.GetRotationAngle(
                chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            // Only the two listed settings are mapped; any other value leaves the 3D bar chart's
            // null handling unchanged.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    chart.BarChart3D.NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    chart.BarChart3D.NullHandling = NullHandling.DontPlot;
                    break;
            }

            chart.ColorModel.ModelStyle = ColorModels.LinearGlowSeries;
            // 同一カテゴリの色を変えないため
            chart.ColorModel.Skin.ApplyRowWise = false;

            ProcessLegend(chart);

            // 背景色を適用
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            // チャート描画
            chart.Data.DataSource = TableForUltraChart;

            // 集計ファイルからの
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                chart.Axis.X.RangeMax = AxisRange.m_dMax;

                // 追加部
                // 取得した最大値、最小値、刻みの値を
                // ベースレイヤの保存情報ファイルに記過する。
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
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
            // Built after the range is final, so the label format matches the X range actually
            // applied.
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);
            // 再判定して落ち着いたラベル表示にします。

            chart.DataBind();
        }
    }

}
