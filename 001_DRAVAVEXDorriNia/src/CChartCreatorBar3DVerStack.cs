/*
 * Builds a 3D stacked column chart and keeps the rotation the user gives it, with the same
 * default-offset scheme as the horizontal variant but its own spec slot and CImportHelper setter.
 * DrawChart applies the stored rotation, sets a custom legend format through the label hash and
 * binds the data. It then puts the numeric range and ticks on the Y axis and calls DataBind last.
 * Chart3DRotated saves rotation changes made outside drawing. ChartDrawItem gives data boxes a
 * vertical gradient and patterns legend boxes.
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
    class CChartCreatorBar3DVerStack : VCChartCreatorBarStdStackNatural
    {
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_3D; } }

        #region 回転角度指定

        /// <summary>
        /// Default rotation in degrees, the same values as the horizontal stacked 3D chart. Stored
        /// angles are offsets from these values.
        /// </summary>
        const float ROTATION_DEF_ANGLE_X = 144.0F;
        const float ROTATION_DEF_ANGLE_Y = 12.0F;
        const float ROTATION_DEF_ANGLE_Z = 0.0F;

        /// <summary>
        /// 回転角度をUltraWinChartから取得した値に設定をおこないます。
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // Subtracts the defaults from the current rotation before Adjust is applied; for
            // example, a Y rotation of 20 becomes 8.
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
            // The angle is kept in the spec for the vertical stacked 3D bar type and also passed
            // to CImportHelper.
            m_spec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle = angle;
            CImportHelper.Set3DBarStackVerChartRotationAngle(angle.X, angle.Y, angle.Z);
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
            SCSpecElement.SetChartType(chart, ChartType.Stack3DColumnChart);

            // X・Y軸オブジェクトのプロパティ設定
            chart.Axis.X.LineThickness = CURSER_FOR_X_THICKNESS_1;
            chart.Axis.Y.LineThickness = CURSER_FOR_Y_THICKNESS_1;

            // 数値軸ティック設定
            chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            // The Custom range type makes the RangeMin and RangeMax set after binding take effect.
            // The Smart tick style set here is replaced by DataInterval in both branches below.
            chart.Axis.Y.RangeType = AxisRangeType.Custom;

            // スクロール
            chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

            // 軸ラベル色設定
            chart.Axis.X.Labels.FontColor = color;
            chart.Axis.Y.Labels.FontColor = color;

            // 軸値ラベル色設定
            chart.Axis.X.Labels.SeriesLabels.FontColor = color;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = color;

            // 回転角度
            m_spec.ForOwnChartTypes.For3DBarStackVerChart.GetRotationAngle(
                chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

            // スタックチャートの設定
            chart.StackChart.StackStyle = StackStyle.Normal;

            // カラーモデルの設定
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = false;  // false にすると項目単位で同一色をセットすることになる。データ数分足りないとエラーになる

            // 凡例オブジェクトのプロパティ設定
            ProcessLegend(chart);

            // 凡例表示文字列フォーマット
            CCustomLegendItem labelx = SCSpecElement.GetCustomLegendItem(IdentChartCategory(), ((CChartSourceCross)m_source).CrossTable, m_spec);
            // The <LEGEND_ITEM> token refers to this label hash key, so the legend text comes from
            // the custom legend item built from the cross table.
            m_labelHash.Add("LEGEND_ITEM", labelx);
            chart.Legend.FormatString = "<LEGEND_ITEM>";

            // チャートオブジェクトのプロパティ設定
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            // データソースへのバインド（表示設定が全て済んだ後）
            chart.Data.DataSource = TableForUltraChart;

            // 軸の自動調整
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                // 帳票テーブル上のレンジ値を軸に設定
                chart.Axis.Y.RangeMin = AxisRange.m_dMin;
                // In auto mode the computed range and interval are applied and the range is
                // written back into the spec, so the spec holds what the axis shows.
                chart.Axis.Y.RangeMax = AxisRange.m_dMax;

                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                // 任意のレンジ値を軸に設定
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;

                chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;    // 目盛りの値
                chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // カンマ付カスタムするのに必要
            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(
                chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

            // グラフに軸のデータをセット
            chart.DataBind();
        }

        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            // Every box that carries data gets a vertical gradient fill. Legend boxes additionally
            // get patterns based on the legend item count. No X-axis margin line adjustment is
            // made here, unlike in the 2D column chart.
            if (e.Primitive is Box && e.HasData)
            {
                e.Primitive.PE.FillGradientStyle = GradientStyle.Vertical;

                if (e.Primitive.Path == "Border.Title.Legend")
                {
                    e.Primitive.PE.FillGradientStyle = GradientStyle.Vertical;
                    SCSpecElement.SetPEPattern(
                        SCSpecElement.GetLegendItemCount(
                            IdentChartCategory(),
                            ((CChartSourceCross)this.m_source).CrossTable, m_spec), m_spec, e);
                }
            }
        }
    }
}
