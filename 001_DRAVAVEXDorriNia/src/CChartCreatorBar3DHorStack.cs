/*
 * Builds a 3D stacked horizontal bar chart and keeps the rotation the user gives it. The rotation
 * is stored as an offset from fixed default angles: DrawChart applies the spec's stored angle
 * through GetRotationAngle with those defaults. When the user rotates the chart outside drawing,
 * Chart3DRotated saves the offset to the spec and through CImportHelper. Because the bars run
 * horizontally, the numeric range, ticks and label format are set on the X axis, DataSource is
 * assigned after the display settings, and DataBind runs last.
 */
using System.Drawing;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    class CChartCreatorBar3DHorStack : VCChartCreatorBarStdStackReversed
    {
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_3D; } }

        #region 回転角度指定

        /// <summary>
        /// Default rotation in degrees. Stored angles are measured relative to these values, and
        /// DrawChart passes the same values when it applies a stored angle.
        /// </summary>
        const float ROTATION_DEF_ANGLE_X = 144.0F;
        const float ROTATION_DEF_ANGLE_Y = 12.0F;
        const float ROTATION_DEF_ANGLE_Z = 0.0F;

        /// <summary>
        /// 回転角度をUltraWinChartから取得した値に設定をおこないます。
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // Subtracts the defaults from the chart's current rotation before Adjust is applied;
            // for example, an X rotation of 150 becomes 6.
            CSpecRotationAngle angle = new CSpecRotationAngle(m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                                                              m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                                                              m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            angle.Adjust();
            return angle;
        }

        /// <summary>
        /// 回転角度を「帳票属性」と「AppSettingファイル」に保存。
        /// </summary>
        public override void SaveRotationAngle()
        {
            CSpecRotationAngle angle = GetRotationAngleFromUltraChart();
            // The angle is kept in the spec for the horizontal stacked 3D bar type and also passed
            // to CImportHelper.
            m_spec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle = angle;
            CImportHelper.Set3DBarStackHorChartRotationAngle(angle.X, angle.Y, angle.Z);
        }

        #endregion

        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated(sender, e);

            // Rotation events raised while drawing is in progress are not saved, so angles applied
            // by DrawChart are not written back.
            if (this.DrawProcessing)
                return;

            SaveRotationAngle();
        }

        protected override void DrawChart(UltraChart chart)
        {
            // 数値・項目を表示する文字の表示色
            Color color = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // チャートの種類
            SCSpecElement.SetChartType(chart, ChartType.Stack3DBarChart);

            // X・Y軸オブジェクトのプロパティ設定
            chart.Axis.X.LineThickness = CURSER_FOR_X_THICKNESS_1;
            chart.Axis.Y.LineThickness = CURSER_FOR_Y_THICKNESS_1;

            // 目盛りの間隔設定
            chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;

            // 数値軸ティック設定
            chart.Axis.X.RangeType = AxisRangeType.Custom;

            // スクロール
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            // X軸のラベルを横にする(項目軸のラベルを横にする)
            chart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;

            // 軸ラベル色設定
            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            // 軸値ラベル色設定
            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;

            // 回転角度
            m_spec.ForOwnChartTypes.For3DBarStackHorChart.GetRotationAngle(
                chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            // スタックチャートの設定
            chart.StackChart.StackStyle = StackStyle.Normal;

            // カラーモデルの設定
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;  // false にすると項目単位で同一色をセットすることになる。データ数分足りないとエラーになる

            // 凡例オブジェクトのプロパティ設定
            ProcessLegend(chart);

            // チャートオブジェクトのプロパティ設定
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            // データソースへのバインド（表示設定が全て済んだ後）
            chart.Data.DataSource = TableForUltraChart;

            // 軸の自動調整
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // 帳票テーブル上のレンジ値を軸に設定
                chart.Axis.X.RangeMin = AxisRange.m_dMin;
                // The numeric range is set on X here. In auto mode the computed range and interval
                // are applied and the range is also written back into the spec.
                chart.Axis.X.RangeMax = AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;

                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                // 任意のレンジ値を軸に設定
                chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.X.TickmarkStyle = AxisTickStyle.DataInterval;

                // Manual mode places ticks at the spec's ScaleInterval. The format string below is
                // then built from whichever range was set.
                chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // カンマ付カスタムするのに必要
            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

            // グラフに軸のデータをセット
            chart.DataBind();
        }
    }
}
