/*
 * Builds a 3D vertical column chart from the spec and keeps the rotation the user gives it.
 * Rotation is stored relative to three default angles. DrawChart hands these defaults and the
 * chart to the stored vertical 3D bar settings. After a user rotation, the chart's current angles
 * minus the defaults are adjusted, kept in the spec and passed to the import helper. Value text
 * processing is overridden with an empty body. The numeric axis is Y, ranged from AxisRange or
 * from the spec's fixed values.
 */
using System;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
	internal class CChartCreatorBar3DVer : VCChartCreatorBar
	{
		#region  【 定数 】
		//  Ｘ軸、Ｙ軸、Ｚ軸の回転角度の初期値
		private const float ROTATION_DEF_ANGLE_X = 144f;
		/// <summary>
		/// These defaults are subtracted when reading the rotation and passed along when drawing,
		/// so both sides share one reference.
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

        #region  【 オーバーライド 】

			//  許容値が正負とも認められないため、テキストは表示しない
			//  --------------------------------------------------
		protected override void ProcessValueText()
		{}
        #endregion

        #region  【 パブリック処理 】

			//  (1) グラフの回転角度を、ＵｌｔｒａＷｅｂＣｈａｒｔから取得する
			//  --------------------------------------------------
		public override CSpecRotationAngle GetRotationAngleFromUltraChart()
		{
			// Each stored angle is an offset from its default. For example, a chart Y rotation of
			// 20 becomes 8, and the default 12 becomes 0.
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
			// The angles go to the spec's vertical 3D bar settings and are also passed to the
			// import helper as three separate values.
			m_spec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle = rotationAngle;
			CImportHelper.Set3DBarStdVerChartRotationAngle( rotationAngle.X,
															rotationAngle.Y,
															rotationAngle.Z );
		}
		#endregion

        #region  【 イベント処理 】

			//  (1) グラフが回転したときに発生するイベント
			//  --------------------------------------------------
		public override void Chart3DRotated(Object sender, ChartTransform3DEventArgs e)
		{
			base.Chart3DRotated(sender, e);
			// Rotations raised during a draw are not saved; only a rotation outside a draw reaches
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
			SCSpecElement.SetChartType( chart, ChartType.ColumnChart3D );
			// Clears the earlier bar-chart settings before the column settings below are applied.
			chart.ResetBarChart();
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			// Percentage is only an initial tick style; both range branches below replace it with
			// Smart.
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
			chart.Axis.Y.RangeType = AxisRangeType.Custom;
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.X.Labels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.FontColor = revColorOfBlack;
			chart.Axis.Z.Labels.FontColor = revColorOfBlack;
			chart.Axis.X.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Z.Labels.SeriesLabels.FontColor = revColorOfBlack;
			// The stored vertical 3D settings receive the chart together with the same defaults
			// that GetRotationAngleFromUltraChart subtracts.
			m_spec.ForOwnChartTypes.For3DBarStdVerChart.GetRotationAngle( chart,
															ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y,
															ROTATION_DEF_ANGLE_Z );
			// Only the two listed null-handling values are mapped. Any other value leaves the
			// chart's current setting.
			switch ( m_spec.NullHandling ) {
				case ENullHandling.NH_ZERO: {
					chart.ColumnChart3D.NullHandling = NullHandling.Zero;
					break;
				}
				case ENullHandling.NH_DONTPLOT: {
					chart.ColumnChart3D.NullHandling = NullHandling.DontPlot;
					break;
				}
			}
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			ProcessLegend(chart);

			chart.BackColor = m_spec.MainBackColor;
			// The plot background is set through Axis.BackColor, with no paint element.
			chart.Axis.BackColor = m_spec.ChartBackColor;
			chart.Data.DataSource = TableForUltraChart;
			// With an automatic range, AxisRange's min and max are applied to Y and also stored in
			// the spec.
			if ( m_spec.NumAxis.AutoMinMaxRange ) {
				chart.Axis.Y.RangeMin = AxisRange.m_dMin;
				chart.Axis.Y.RangeMax = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
			} else {
				chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
				chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			// The format uses the final Y range and the comma setting, so it follows both
			// branches.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax,
																						chart.Axis.Y.RangeMin,
																						m_spec.NumAxis.ScaleComma);
			// Binding happens after the data source and axis settings are in place.
			chart.DataBind();
		}
        #endregion
	}
}
