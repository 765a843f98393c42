/*
 * Configures the UltraChart as a 3D concentric doughnut and keeps its view rotation in step with
 * the spec. DrawChart applies the stored rotation on top of fixed base angles. When the user
 * rotates the chart with the mouse, Chart3DRotated reads the angles back and subtracts the same
 * bases. It then stores the result both in m_spec and through CImportHelper. No value text is
 * produced, because GetChartTextCollection returns null and ProcessValueText is empty.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;




namespace DRAVAVEX.DorriNia
    {
    internal class CChartCreatorConcentric3D : VCChartCreatorConcentric
        {

		public
		override
		EWhichUltraChart
			CategoryOfUltraChart
			{
			get
				{
				return EWhichUltraChart.WUC_3D;
				}
			}



		#region 回転角基準値用

		/// <summary>
		/// These are base angles: they are added to the stored rotation when drawing and subtracted
		/// when reading back, so the spec holds only the offset from this default view. For
		/// example, a stored X of 10 draws with XRotation 60, and reading 60 back gives 10 again.
		/// </summary>
		private
		const
		float
			ROTATION_DEF_ANGLE_X = 50.0f;//x軸回転角の基準値
		private
		const
		float
			ROTATION_DEF_ANGLE_Y = -90.0f;//y軸回転角の基準値
		private
		const
		float
			ROTATION_DEF_ANGLE_Z = 0.0f;//z軸回転角の基準値

		#endregion




		protected
		override
		ChartTextCollection
			GetChartTextCollection()
			{
			return null;//.TextCollection がサポートされていないため、内容を全て移植せざるを得ない。
			}


		protected
		override
		void
			ProcessValueText()
			{
			}




		#region 回転角処理
		/// <summary>
		/// 3次元回転専用チャート時、
		/// UltraChartより回転角を取得します。
		/// 取得した回転角は、CSpecを補正して使用してください。
		/// </summary>
		public
		override
		CSpecRotationAngle
			GetRotationAngleFromUltraChart()
			{
			// Subtracts the base angles from the chart's current rotation, then lets Adjust
			// correct the raw differences before the angle is returned.
			CSpecRotationAngle rotationAngle = new CSpecRotationAngle(
				m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
				m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
				m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z
				);
			rotationAngle.Adjust();

			return rotationAngle;
			}

		/// <summary>
		/// 現在の回転角をCSpecに反映させます。
		/// </summary>
		public
		override
		void
			SaveRotationAngle()
			{
			// Both stores below receive the same adjusted angle, so the spec and the import helper
			// agree after every save.
			CSpecRotationAngle rotationAngle= GetRotationAngleFromUltraChart();
			m_spec.ForOwnChartTypes.For3DConcentricChart.RotationAngle = rotationAngle;
			CImportHelper.Set3DConcentricChartRotationAngle( rotationAngle.X, rotationAngle.Y, rotationAngle.Z );
			}
		#endregion




		/// <summary>
		/// チャートがマウスによって回転されたら呼び出される。
		/// </summary>
		public
		override
		void
			Chart3DRotated( object sender, ChartTransform3DEventArgs e )
			{
			base.Chart3DRotated( sender, e );
			// Saving is skipped while DrawProcessing is set, so rotation applied by the drawing
			// code itself is not written back. The base handling above still runs in every case.
			if ( DrawProcessing )
				{
				return;
				}

			//回転角を保存しておく。
			SaveRotationAngle();
			}




		protected
		override
		void
			DrawChart( UltraChart chart )
			{
			Color reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			//初期化。
			SCSpecElement.SetChartType( chart, ChartType.DoughnutChart3D );

			( ( PieChartAppearance ) chart.DoughnutChart3D ).Concentric			= true;
			( ( PieChartAppearance ) chart.DoughnutChart3D ).StartAngle			= 270;
			( ( PieChartAppearance ) chart.DoughnutChart3D ).Labels.Visible		= false;
			( ( PieChartAppearance ) chart.DoughnutChart3D ).Labels.LeaderLinesVisible = false;
			( ( PieChartAppearance ) chart.DoughnutChart3D ).OthersCategoryPercent= 0.0;//「その他」を表示しない。

			chart.ColorModel.ModelStyle = ColorModels.AutoSkin;
			chart.ColorModel.Skin.ApplyRowWise = true;


			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Z.LineThickness = 1;
			chart.Axis.X.Labels.FontColor = reverseColor;
			chart.Axis.Y.Labels.FontColor = reverseColor;
			chart.Axis.Z.Labels.FontColor = reverseColor;

			CSpecFor3DRotationOnlyChart spec3Pecific = m_spec.ForOwnChartTypes.For3DConcentricChart;
			// The chart rotation is the base angle plus the stored offset, the inverse of
			// GetRotationAngleFromUltraChart. If only one side changes, saved angles drift on each
			// redraw.
			chart.Transform3D.XRotation = ROTATION_DEF_ANGLE_X + spec3Pecific.RotationAngle.X;
			chart.Transform3D.YRotation = ROTATION_DEF_ANGLE_Y + spec3Pecific.RotationAngle.Y;
			chart.Transform3D.ZRotation = ROTATION_DEF_ANGLE_Z + spec3Pecific.RotationAngle.Z;

			ProcessLegend( chart );

			chart.BackColor		= m_spec.MainBackColor;
			chart.Axis.BackColor= m_spec.ChartBackColor;
			chart.Data.DataSource = TableForUltraChart;
			chart.DataBind();
			}

        }
    }
