/*
 * Builds a 3D horizontal bar chart from the spec and keeps the rotation the user gives it.
 * Rotation is stored relative to three default angles. DrawChart hands these defaults and the
 * chart to the stored horizontal 3D bar settings. After a user rotation, the chart's current
 * angles minus the defaults are adjusted, kept in the spec and passed to the import helper. Value
 * text processing is overridden with an empty body. The numeric axis is X, ranged from AxisRange
 * or from the spec's fixed values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
	internal class CChartCreatorBar3DHor : VCChartCreatorBar
	{
		#region  【 定数 】
		//  Ｘ軸、Ｙ軸、Ｚ軸の回転角度の初期値
		private const float ROTATION_DEF_ANGLE_X = 144f;
		/// <summary>
		/// These same defaults are subtracted when reading the rotation and passed along when
		/// drawing, so both sides use one reference.
		/// </summary>
		private const float ROTATION_DEF_ANGLE_Y = 12f;
		private const float ROTATION_DEF_ANGLE_Z = 0f;
		#endregion

		#region  【 プロパティ 】

			//  (1) 対象とするＵｌｔｒａＷｅｂＣｈａｒｔのカテゴリを取得する
			//  --------------------------------------------------
		public override EWhichUltraChart CategoryOfUltraChart {
			get { return EWhichUltraChart.WUC_3D; }
		}
		#endregion

        #region  【 パブリック処理 】

			//  (1) グラフの回転角度を、ＵｌｔｒａＷｅｂＣｈａｒｔから取得する
			//  --------------------------------------------------
		public override CSpecRotationAngle GetRotationAngleFromUltraChart()
		{
			// Each stored angle is an offset from its default. For example, a chart X rotation of
			// 150 becomes 6, and the default 144 becomes 0.
			CSpecRotationAngle rotationAngle = new CSpecRotationAngle(
										m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
										m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
										m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z );
			// Adjust is applied to the offsets before they are returned.
			rotationAngle.Adjust();
			return rotationAngle;
		}

			//  (2) グラフの回転角度を、ＤＢ用クラスにセットする
			//  --------------------------------------------------
		public override void SaveRotationAngle()
		{
			CSpecRotationAngle rotationAngle = GetRotationAngleFromUltraChart();
			// The angles are kept on the spec's horizontal 3D bar settings and are also passed to
			// the import helper as three separate values.
			m_spec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle = rotationAngle;
			CImportHelper.Set3DBarStdHorChartRotationAngle( rotationAngle.X,
															rotationAngle.Y,
															rotationAngle.Z );
		}
		#endregion

        #region  【 オーバーライド 】

			//  許容値が正負とも認められないため、テキストは表示しない
			//  --------------------------------------------------
		protected override void ProcessValueText()
		{}
        #endregion

        #region  【 イベント処理 】

			//  (1) グラフが回転したときに発生するイベント
			//  --------------------------------------------------
		public override void Chart3DRotated(Object sender, ChartTransform3DEventArgs e)
		{
			base.Chart3DRotated(sender, e);
			// Rotations raised while drawing are not saved; only a rotation outside a draw reaches
			// SaveRotationAngle.
			if ( DrawProcessing ) {
				return;
			}
			SaveRotationAngle();
		}
        #endregion

        #region  【 内部処理 】

			//  (1) ユーザー定義プロパティを元に、チャートを作成する
			//  --------------------------------------------------
		protected override void DrawChart(UltraChart chart)
		{
			Color revColorOfBlack = CChartConst.GetReverseColor(m_spec.MainBackColor);
			//  チャートウィンドウの初期設定
			//  ----------------------------
			SCSpecElement.SetChartType( chart, ChartType.BarChart3D );
			// Clears the earlier bar-chart settings before the explicit ones below are applied.
			chart.ResetBarChart();
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Values;
			// Percentage is only an initial tick style; both range branches below replace it with
			// Smart.
			chart.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
			chart.Axis.X.RangeType = AxisRangeType.Custom;
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.X.Labels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.FontColor = revColorOfBlack;
			// The Z axis labels get the contrasting color too, because this chart is 3D.
			chart.Axis.Z.Labels.FontColor = revColorOfBlack;
			chart.Axis.X.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Z.Labels.SeriesLabels.FontColor = revColorOfBlack;
			// The stored horizontal 3D settings receive the chart together with the same three
			// defaults that GetRotationAngleFromUltraChart subtracts.
			m_spec.ForOwnChartTypes.For3DBarStdHorChart.GetRotationAngle( chart,
															ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y,
															ROTATION_DEF_ANGLE_Z );
			// Only the two listed null-handling values are mapped. Any other value leaves the
			// chart's current setting.
			switch ( m_spec.NullHandling ) {
				case ENullHandling.NH_ZERO: {
					chart.BarChart3D.NullHandling = NullHandling.Zero;
					break;
				}
				case ENullHandling.NH_DONTPLOT: {
					chart.BarChart3D.NullHandling = NullHandling.DontPlot;
					break;
				}
			}
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			ProcessLegend(chart);

			chart.BackColor = m_spec.MainBackColor;
			// The plot background is set through Axis.BackColor here, not through a paint element.
			chart.Axis.BackColor = m_spec.ChartBackColor;
			chart.Data.DataSource = TableForUltraChart;
			// With an automatic range, AxisRange's min and max are applied to X and also stored in
			// the spec.
			if ( m_spec.NumAxis.AutoMinMaxRange ) {
				chart.Axis.X.RangeMin = AxisRange.m_dMin;
				chart.Axis.X.RangeMax = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
				chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
			} else {
				chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
				chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;
				chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			// The format uses the final X range, so it follows both branches.
			chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax,
																						chart.Axis.X.RangeMin,
																						m_spec.NumAxis.ScaleComma);
			// Binding happens after every setting above is in place.
			chart.DataBind();
		}
        #endregion
	}
}
