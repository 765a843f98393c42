/*
 * Draws the vertical 3D composite bar as a 100% stacked 3D column chart and keeps its user
 * rotation in the spec, storing angles in For3DBarCompoVerChart and through CImportHelper. No
 * table is built here; DrawChart binds TableForUltraChart and registers a custom legend item under
 * the "LEGEND_ITEM" key that the legend format string refers to. ChartDrawItem then removes
 * gradient fills from data boxes and applies a pattern to legend boxes.
 */
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
	{
	class CChartCreatorBar3DVerCompo : VCChartCreatorBar
		{
		private const float ROTATION_DEF_ANGLE_X = 144f;
		private const float ROTATION_DEF_ANGLE_Y = 12f;
		private const float ROTATION_DEF_ANGLE_Z =  0f;

		public override EWhichUltraChart CategoryOfUltraChart => EWhichUltraChart.WUC_3D;

		/// <summary>
		/// オーバーライド
		/// </summary>
		protected override void ProcessValueText()
			{
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <returns></returns>
		public override CSpecRotationAngle GetRotationAngleFromUltraChart()
			{
			// Offsets from the same 144/12/0 defaults as the horizontal chart; XRotation 144 gives
			// X 0 before Adjust.
			CSpecRotationAngle retAngle = new CSpecRotationAngle(
				m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
				m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
				m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z
				);
			retAngle.Adjust();
			return retAngle;
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		public override void SaveRotationAngle()
			{
			CSpecRotationAngle rotationAngle = GetRotationAngleFromUltraChart();
			this.m_spec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle = rotationAngle;
			CImportHelper.Set3DBarCompoVerChartRotationAngle(rotationAngle.X, rotationAngle.Y, rotationAngle.Z);
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
			{
			// Base handler first; while DrawProcessing is true the angle is not saved, so a draw
			// does not overwrite the stored rotation.
			base.Chart3DRotated(sender, e);
			if(this.DrawProcessing)
				return;
			SaveRotationAngle();
			}
		protected override  void DrawChart(UltraChart chart)
			{
			m_positiveRecl = true;
			System.Drawing.Color reverseColor = CChartConst.GetReverseColor(this.m_spec.MainBackColor);
			SCSpecElement.SetChartType(chart, Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DColumnChart);
			// charttypeの設定より後でないと効果がない
			chart.ResetBarChart();
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Z.LineThickness = 1;
			chart.StackChart.StackStyle = Infragistics.UltraChart.Shared.Styles.StackStyle.Complete;

			chart.Axis.X.ScrollScale.Visible = this.m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = this.m_spec.CanScrollAxis;

			(chart.Axis.X.Labels).FontColor = reverseColor;
			(chart.Axis.Y.Labels).FontColor = reverseColor;
			(chart.Axis.Z.Labels).FontColor = reverseColor;
			(chart.Axis.X.Labels.SeriesLabels).FontColor = reverseColor;
			(chart.Axis.Y.Labels.SeriesLabels).FontColor = reverseColor;
			(chart.Axis.Z.Labels.SeriesLabels).FontColor = reverseColor;

			// グラフの向きを設定する。
			this.m_spec.ForOwnChartTypes.For3DBarCompoVerChart.GetRotationAngle
				(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			ProcessLegend(chart);
			// LEGEND
				{
				// The legend item is built from the chart category, cross table and spec and
				// stored in m_labelHash under the key the legend format string below refers to.
				CCustomLegendItem cxtli = SCSpecElement.GetCustomLegendItem(
					this.IdentChartCategory(),
					((CChartSourceCross)this.m_source).CrossTable,
					this.m_spec);
				m_labelHash.Add("LEGEND_ITEM", cxtli);
				}
			chart.Legend.FormatString = "<LEGEND_ITEM>";

			((Control)chart).BackColor = this.m_spec.MainBackColor;
			chart.Axis.BackColor = this.m_spec.ChartBackColor;

			chart.Data.DataSource = this.TableForUltraChart;

			// For this vertical chart the value axis is Y, so the percent format goes on Y labels.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

			chart.DataBind();
			}
		public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
			{
			// Only boxes that carry data are changed; their gradient fill is turned off.
			if(e.Primitive is Box && e.HasData)
				{
				e.Primitive.PE.FillGradientStyle = GradientStyle.None;
				// Legend boxes also get a pattern chosen from the legend item count for the
				// current category.
				if(e.Primitive.Path == "Border.Title.Legend")
					{
					e.Primitive.PE.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.None;
					SCSpecElement.SetPEPattern(
						SCSpecElement.GetLegendItemCount(
							this.IdentChartCategory(),
							((CChartSourceCross)this.m_source).CrossTable,
							this.m_spec
							),
						this.m_spec, e);
					}
				}
			}
		}
	}
