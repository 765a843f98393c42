/*
 * Configures an Infragistics UltraChart as a 3D vertical stacked column chart, with values on the
 * Y axis, and keeps the user's rotation of the 3D view. Rotation is stored relative to fixed
 * default angles: DrawChart passes the defaults to the spec's 3D column setting, and
 * GetRotationAngleFromUltraChart subtracts them from the chart's current transform. Chart3DRotated
 * saves the angle to the spec and CImportHelper only when no draw is in progress. DrawChart sets
 * colours, a custom legend, background and the Y value range before binding, and ChartDrawItem
 * gives data boxes a horizontal gradient and gives legend boxes a pattern.
 */
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 棒グラフ
    /// </summary>
    class CChartCreatorBar3DVerStackList : VCChartCreatorBarStdStackNaturalList
    {
        /// <summary>
        /// Default view angles; stored rotation is the chart's rotation minus these.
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
            // Example: a Y rotation of 20 becomes 20 - 12 = 8 before Adjust is applied.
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
            this.m_spec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle = angle;
            // Both the spec cache and CImportHelper receive the same angle.
            CImportHelper.Set3DBarStackVerChartRotationAngle(angle.X,angle.Y,angle.Z);
        }

        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);

            // Rotation events raised while drawing are ignored so only user changes are saved.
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

            SCSpecElement.SetChartType(chart, ChartType.Stack3DColumnChart);
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // Y is the value axis, so it gets the custom range type that makes the limits set
            // below take effect.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            /// UltraChart側でスクロール機能を実装されている
            /// CheetahInput側でスクロールイベントをフックして再描画処理を行う必要があった
            chart.Axis.X.ScrollScale.Visible = this.m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = this.m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;

            // Saved rotation is restored before binding, relative to the default angles.
            m_spec.ForOwnChartTypes.For3DBarStackVerChart.GetRotationAngle(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            chart.StackChart.StackStyle = Infragistics.UltraChart.Shared.Styles.StackStyle.Normal;
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;

            ProcessLegend(chart);

            CCustomLegendItem leg = SCSpecElement.GetCustomLegendItem(((CChartSourceList)this.m_source).ListTable, this.m_spec);
            // The key matches the <LEGEND_ITEM> token in the legend format string, so the legend
            // text comes from this custom item.
            this.m_labelHash.Add("LEGEND_ITEM", leg);
            chart.Legend.FormatString = "<LEGEND_ITEM>";

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            chart.Data.DataSource = TableForUltraChart;

            // Automatic mode takes the limits and interval from AxisRange and writes the limits
            // back to the spec; manual mode reads them from the spec.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;
                m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;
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

            // The format string is built after the range is set so it matches the final Y limits.
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);
            chart.DataBind();
        }

        /// <summary>
        /// UltraChartのDrawItemイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Every box with data, in the plot or the legend, gets a horizontal gradient fill.
            if (e.Primitive is Box && e.HasData)
            {
                e.Primitive.PE.FillGradientStyle = GradientStyle.Horizontal;

                // 凡例を出力する対象のDataItemが存在するPrimitiveにパターンを設定する
                if (e.Primitive.Path == "Border.Title.Legend")
                {
                    e.Primitive.PE.FillGradientStyle = GradientStyle.Horizontal;
                    // Legend boxes also get a pattern from the legend item count of the list
                    // table.
                    SCSpecElement.SetPEPattern(
                         SCSpecElement.GetLegendItemCount(((CChartSourceList)this.m_source).ListTable, this.m_spec), this.m_spec, e);
                }
            }
        }
    }
}
