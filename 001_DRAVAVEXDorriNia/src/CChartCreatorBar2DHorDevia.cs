/*
 * Configures a horizontal 2D bar chart from the chart spec, then adds custom axis drawing and an
 * optional target line with its value as a label to the chart's scene graph. DrawChart sets the
 * chart type, axes, colors, null handling, legend, data source and numeric X range, and binds the
 * data last. The numeric range comes either from the computed axis range, which is also written
 * back into the spec, or from the spec's fixed minimum, maximum and interval. m_nInnerWidth is
 * reset to zero in DrawChart and then passed by reference to the margin adjustment for each drawn
 * item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// In this horizontal variant the item axis is Y and the numeric axis is X.
	/// </summary>
	internal class CChartCreatorBar2DHorDevia : VCChartCreatorBar2DHor
	{
		#region  【 プロパティ 】

			//  (1) 対象とするＵｌｔｒａＷｅｂＣｈａｒｔのカテゴリを取得する
			//  --------------------------------------------------
		public override EWhichUltraChart CategoryOfUltraChart {
			get { return EWhichUltraChart.WUC_STD; }
		}
		#endregion

        #region  【 イベント処理 】

        	//  (1) ＳｃｅｎｅＧｒａｐｈが作成されたときに発生するイベント
			//  --------------------------------------------------
		public override void FillSceneGraph(Object sender, FillSceneGraphEventArgs e)
		{
			// The base handler runs first. While DrawProcessing is set, nothing custom is added,
			// and the scene graph stays as the base left it.
			base.FillSceneGraph(sender, e);
			if ( DrawProcessing ) {
				return;
			}
			// Item labels go on Y and numeric labels on X, which matches the BarChart type set in
			// DrawChart.
			FillSceneGraphItemAxisYStd(sender, e);
			FillSceneGraphNumAxisXStd(sender, e);
			CSpecNumAxis numAxis = m_spec.NumAxis;
			// When the target line is off, the axis drawing above is still kept and only the line
			// and its label are skipped.
			if ( ! numAxis.ShowTargetLine ) {
				return;
			}
			// The X axis runs from its minimum, so the target is mapped as it is, below zero too.
			double axisMagni = numAxis.TargetValue;
			IAdvanceAxis yAxis = e.Grid[ "Y" ] as IAdvanceAxis;
			IAdvanceAxis xAxis = e.Grid[ "X" ] as IAdvanceAxis;
			// The value is mapped on the X axis, the numeric axis of this horizontal chart, so the
			// line is vertical across the plot.
			int nX = (int) xAxis.Map(axisMagni);
			// Inset 15 pixels from both ends of the Y axis, the opposite of the vertical chart,
			// which extends past them.
			int nYmin = (int) yAxis.MapMinimum + 15;
			// Example: if Y maps from 40 to 340 pixels, the line runs from 55 to 325.
			int nYmax = (int) yAxis.MapMaximum - 15;
			Line line = new Line( new Point( nX, nYmin ), new Point( nX, nYmax ),
									numAxis.TargetLine.LineAppearance.LineStyle );
			// The color and width come from the target-line spec; the dash style was already
			// passed to the constructor.
			line.PE.Stroke = numAxis.TargetLine.LineColor;
			line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
			e.SceneGraph.Add(line);
			Text text = new Text();
			text.SetTextString(numAxis.TargetValue.ToString());
			// The text is measured in its own label style and rounded up to whole pixels, so 31.2
			// by 12.4 becomes a 32 by 13 box that is never smaller than the text.
			Size size = Size.Ceiling( Platform.GetLabelSizePixels( text.GetTextString(),
																	text.labelStyle ) );
			// The label sits just above the line's top end, left-aligned with the line, its height
			// taken from the measured text.
			text.bounds = new Rectangle(nX, nYmin - size.Height, size.Width, size.Height);
			e.SceneGraph.Add(text);
		}
        #endregion

        #region  【 内部処理 】

			//  (1) ユーザー定義プロパティを元に、チャートを作成する
			//  --------------------------------------------------
		protected override void DrawChart(UltraChart chart)
		{
            // ChartDrawItem passes this field by reference to AdjustYAxisMarginLine for each drawn
            // item, so each build starts it from zero.
            m_nInnerWidth = 0;
			// This color contrasts with the main background and is used for every axis label and
			// series label below.
			Color revColorOfBlack = CChartConst.GetReverseColor(m_spec.MainBackColor);
			//  チャートウィンドウの初期設定
			//  ----------------------------
			SCSpecElement.SetChartType( chart, ChartType.BarChart );
			// Clears the earlier bar-chart settings before the explicit ones below are applied.
			chart.ResetBarChart();
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.Values;
			// Value text is placed at the far end of each bar.
			chart.BarChart.ChartTextValueAlignment = ValueAlignment.Far;
			chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.X.Labels.Orientation = TextOrientation.VerticalRightFacing;
			chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;
			// Percentage is only an initial tick style; both range branches below replace it with
			// Smart.
			chart.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
			chart.Axis.X.RangeType = AxisRangeType.Custom;
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.X.Labels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.FontColor = revColorOfBlack;
			chart.Axis.X.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = revColorOfBlack;

			// Margins are reset on both axes, then the blank margin is applied to X alone.
			SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
			SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);
			// Only the two listed null-handling values are mapped. Any other value leaves the
			// chart's current setting.
			switch ( m_spec.NullHandling ) {
				case ENullHandling.NH_ZERO: {
					chart.BarChart.NullHandling = NullHandling.Zero;
					break;
				}
				case ENullHandling.NH_DONTPLOT: {
					chart.BarChart.NullHandling = NullHandling.DontPlot;
					break;
				}
			}
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			// The item axis is Y here, and its series labels are right-aligned afterwards.
			ProcessItemAxis( chart, chart.Axis.Y );
			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
			ProcessLegend(chart);

			// The plot area gets the chart background color with no outline, while the control
			// behind it gets the main background color.
			PaintElement paintElement = new PaintElement(m_spec.ChartBackColor);
			chart.BackColor = m_spec.MainBackColor;
			chart.Axis.PE = paintElement;
			chart.Axis.PE.StrokeWidth = 0;
			chart.Data.DataSource = TableForUltraChart;
			// With an automatic range, the computed min and max are applied to the axis and also
			// stored in the spec, so the spec holds the range actually drawn.
			if ( m_spec.NumAxis.AutoMinMaxRange ) {
				chart.Axis.X.RangeMin = m_axisRange.m_dMin;
				chart.Axis.X.RangeMax = m_axisRange.m_dMax;
				m_spec.NumAxis.RangeMin = m_axisRange.m_dMin;
				m_spec.NumAxis.RangeMax = m_axisRange.m_dMax;
				chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.X.TickmarkInterval = m_axisRange.m_IntervalValue;
			} else {
				chart.Axis.X.RangeMin = m_spec.NumAxis.RangeMin;
				chart.Axis.X.RangeMax = m_spec.NumAxis.RangeMax;
				chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
				chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			// The label format depends on the final range and the comma setting, so it is built
			// only after either branch has set RangeMin and RangeMax.
			chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax,
																						chart.Axis.X.RangeMin,
																						m_spec.NumAxis.ScaleComma);
			SetAxisExtent();
			// Binding comes last, after the data source and every axis setting are in place.
			chart.DataBind();
		}
		//  (2) ChartDrawItemイベント
		//  --------------------------------------------------
		public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
		{
			base.ChartDrawItem(sender, e);
			// After the base handling, each drawn item and the shared m_nInnerWidth go to the
			// Y-axis margin-line adjustment.
			SCSpecElement.AdjustYAxisMarginLine( e, ref m_nInnerWidth );
		}
        #endregion
	}
}
