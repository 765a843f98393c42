/*
 * Configures a vertical 2D column chart from the chart spec, then adds custom axis drawing and an
 * optional horizontal target line with its value as a label to the chart's scene graph. DrawChart
 * sets the chart type, axes, colors, null handling, legend, data source and numeric Y range, and
 * binds the data last. The numeric range comes either from the computed AxisRange, which is also
 * written back into the spec, or from the spec's fixed minimum, maximum and interval.
 * m_nInnerWidth is zeroed in DrawChart and passed by reference to the X-axis margin adjustment for
 * each drawn item.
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
	/// In this vertical variant the item axis is X and the numeric axis is Y.
	/// </summary>
	internal class CChartCreatorBar2DVer : VCChartCreatorBar2DVer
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
			// While DrawProcessing is set, only the base handler's output is kept.
			base.FillSceneGraph(sender, e);
			if ( DrawProcessing ) {
				return;
			}
			// Item labels go on X and numeric labels on Y, which matches the ColumnChart type set
			// in DrawChart.
			FillSceneGraphItemAxisXStd(sender, e);
			FillSceneGraphNumAxisYStd(sender, e);
			CSpecNumAxis numAxis = m_spec.NumAxis;
			if ( ! numAxis.ShowTargetLine ) {
				return;
			}
			double axisMagni = numAxis.TargetValue;
			IAdvanceAxis yAxis = e.Grid[ "Y" ] as IAdvanceAxis;
			IAdvanceAxis xAxis = e.Grid[ "X" ] as IAdvanceAxis;
			// The target value is mapped on the numeric Y axis, so the line is horizontal across
			// the plot.
			int nY = (int) yAxis.Map(axisMagni);
			// The line extends 15 pixels past both ends of the X axis. For example, X mapped from
			// 60 to 400 gives a line from 45 to 415.
			int nXmin = (int) xAxis.MapMinimum - 15;
			int nXmax = (int) xAxis.MapMaximum + 15;
			Line line = new Line( new Point( nXmin, nY ), new Point( nXmax, nY ),
									numAxis.TargetLine.LineAppearance.LineStyle );
			line.PE.Stroke = numAxis.TargetLine.LineColor;
			line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
			e.SceneGraph.Add(line);
			Text text = new Text();
			text.SetTextString(axisMagni.ToString());
			// The measured size is rounded up to whole pixels so the box fits the text.
			Size size = Size.Ceiling( Platform.GetLabelSizePixels( text.GetTextString(),
																	text.labelStyle ) );
			// The label's left edge is at the line's extended start, and its bottom edge rests on
			// the line.
			text.bounds = new Rectangle(nXmin, nY - size.Height, size.Width, size.Height);
			e.SceneGraph.Add(text);
		}
        #endregion

        #region  【 内部処理 】

			//  (1) ユーザー定義プロパティを元に、チャートを作成する
			//  --------------------------------------------------
		protected override void DrawChart(UltraChart chart)
		{
            // ChartDrawItem passes this field by reference to AdjustXAxisMarginLine for each drawn
            // item, so each build starts it from zero.
            m_nInnerWidth = 0;
			// This color contrasts with the main background and is used for every axis label and
			// series label below.
			Color revColorOfBlack = CChartConst.GetReverseColor(m_spec.MainBackColor);
			//  チャートウィンドウの初期設定
			//  ----------------------------
			SCSpecElement.SetChartType( chart, ChartType.ColumnChart );
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.Values;
			// The item axis extent is set directly here, before SetAxisExtent runs near the end.
			chart.Axis.X.Extent = GetItemAxisExtent();
			chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.Y.Labels.Font = m_spec.NumAxis.Font;
			// Percentage is only an initial tick style; both range branches below replace it with
			// Smart.
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
			chart.Axis.Y.RangeType = AxisRangeType.Custom;
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.X.Labels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.FontColor = revColorOfBlack;
			chart.Axis.X.Labels.SeriesLabels.FontColor = revColorOfBlack;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = revColorOfBlack;

			// Margins are reset on both axes, then the blank margin is applied to X alone.
			SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
			SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);
			// Value text is placed at the near end of each column.
			chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Near;
			// Only the two listed null-handling values are mapped. Any other value leaves the
			// chart's current setting.
			switch ( m_spec.NullHandling ) {
				case ENullHandling.NH_ZERO: {
					chart.ColumnChart.NullHandling = NullHandling.Zero;
					break;
				}
				case ENullHandling.NH_DONTPLOT: {
					chart.ColumnChart.NullHandling = NullHandling.DontPlot;
					break;
				}
			}
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			// The item axis is X here, and its series labels are centered afterwards.
			ProcessItemAxis( chart, chart.Axis.X );
			chart.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
			ProcessLegend(chart);

			// The plot area gets the chart background color with no outline, while the control
			// gets the main background color.
			PaintElement paintElement = new PaintElement(m_spec.ChartBackColor);
			chart.BackColor = m_spec.MainBackColor;
			chart.Axis.PE = paintElement;
			chart.Axis.PE.StrokeWidth = 0;
			chart.Data.DataSource = TableForUltraChart;
			// With an automatic range, AxisRange's min and max go to the Y axis and are stored in
			// the spec, so the spec holds the range actually drawn.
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
			// The format is built from the final range and the comma setting, so it must follow
			// both branches.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax,
																						chart.Axis.Y.RangeMin,
																						m_spec.NumAxis.ScaleComma);
			SetAxisExtent();
			// Binding comes last, once the data source and every axis setting are in place.
			chart.DataBind();
		}
		//  (2) ChartDrawItemイベント
		//  --------------------------------------------------
		public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
		{
			base.ChartDrawItem(sender, e);
			// After the base handling, each drawn item and the shared m_nInnerWidth go to the
			// X-axis margin-line adjustment.
			SCSpecElement.AdjustXAxisMarginLine( e, ref m_nInnerWidth );
		}
        #endregion
	}
}
