/*
 * Sets up an Infragistics UltraChart as a horizontal bar chart from m_spec, with the item axis on
 * Y and the numeric axis on X. DrawChart applies styles, null handling, item labels and the
 * legend, then takes the numeric range from AxisRange or from the spec. It sizes both axes with
 * SetAxisExtent and calls DataBind last. ChartDrawItem passes each drawn item to the Y-axis margin
 * adjustment, carrying m_nInnerWidth between calls. FillSceneGraph adds a vertical target line and
 * its value text when the spec asks for one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win.UltraWinChart;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

using DRAVAVEX.DorriNia;

// for Platform
using Infragistics.UltraChart.Core.Util;

using Infragistics.UltraChart.Core;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CChartCreatorBar2DHor の概要の説明
	/// </summary>
	internal class CChartCreatorBar2DHorList : VCChartCreatorBar2DHorList
	{
		public override EWhichUltraChart CategoryOfUltraChart
		{
			get{ return EWhichUltraChart.WUC_STD; }
		}

		protected override void DrawChart( UltraChart chart )
		{
			// TeX対応
			m_nInnerWidth = 0;
			// Every axis label color below comes from this one value, which is derived from
			// MainBackColor rather than from the plot area's ChartBackColor.
			Color reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			// 2D for Horizontal row
			SCSpecElement.SetChartType( chart, ChartType.BarChart );

			chart.Axis.X.LineThickness = 1; // Thickness ??
			chart.Axis.Y.LineThickness = 1; // Thickness ??

			chart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
			// Provisional width for the item axis; SetAxisExtent later assigns
			// m_chart.Axis.Y.Extent from measured label sizes.
			chart.Axis.Y.Extent = 100;

			chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
			chart.Axis.X.Labels.Font = m_spec.NumAxis.Font;
			chart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
			chart.Axis.X.RangeType = AxisRangeType.Custom;

			// チャートのスクロールを可能にするか
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;

			chart.Axis.X.Labels.FontColor = reverseColor;
			chart.Axis.Y.Labels.FontColor = reverseColor;
			chart.Axis.X.Labels.SeriesLabels.FontColor = reverseColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseColor;

			// プロット位置
			SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin );
			SCSpecElement.SetBlankAxisMargin( chart.Axis.X.Margin );

			// チャートテキストの位置
			chart.BarChart.ChartTextValueAlignment = ValueAlignment.Default;

			// NULLデータの時の処理
			switch( m_spec.NullHandling )
			{
				case ENullHandling.NH_ZERO:
					chart.BarChart.NullHandling = NullHandling.Zero;
					break;

				case ENullHandling.NH_DONTPLOT:
					chart.BarChart.NullHandling = NullHandling.DontPlot;
					break;
			}

			chart.ColorModel.ModelStyle = ColorModels.CustomLinear; // を使うと 単色に 線描色が効かなくなる
			chart.ColorModel.Skin.ApplyRowWise = false;


			// Y is the item axis for horizontal bars; the Far alignment set right after this call
			// replaces the Center alignment that ProcessItemAxis gives custom-angled labels.
			ProcessItemAxis( chart, chart.Axis.Y );

			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

			ProcessLegend( chart );

			// 背景色
			PaintElement peCB = new PaintElement( m_spec.ChartBackColor );
			chart.BackColor = m_spec.MainBackColor;

			// The axis area is filled with ChartBackColor while the chart around it uses
			// MainBackColor; a stroke width of 0 removes the border around that area.
			chart.Axis.PE = peCB;

			chart.Axis.PE.StrokeWidth = 0;

			// for DataBind
			chart.Data.DataSource = TableForUltraChart; // CChartCreator

			// In auto mode the range and tick interval come from AxisRange, which is cached or
			// computed from the selected numeric items. Min and max are written back into the spec
			// so that later readers of NumAxis.RangeMin/RangeMax see the range actually drawn.
			if( m_spec.NumAxis.AutoMinMaxRange == true )
			{
				chart.Axis.X.RangeMin = AxisRange.m_dMin;
				chart.Axis.X.RangeMax = AxisRange.m_dMax;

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

			// Built only once the range is final, because the label format depends on RangeMax,
			// RangeMin and the comma setting.
			chart.Axis.X.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString( chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

			// UltraChart.DataBind 直前に軸の幅を計算する
			SetAxisExtent();

			chart.DataBind();
		}

		// MODIFIEDFORTEX 
		public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
		{
			base.ChartDrawItem(sender, e);
			// m_nInnerWidth is passed by reference, so each drawn item can update the value the
			// next item sees; DrawChart resets it to 0 at the start of every draw.
			SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
		}

		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			base.FillSceneGraph(sender, e);
			// MODIFIEDFORTEX
			if (DrawProcessing == true)
				return;
			
			// Reached only after the base has filled the scene and while DrawProcessing is false;
			// the line and text are added after everything the base placed.
			CSpecNumAxis axis = m_spec.NumAxis;

			if (!axis.ShowTargetLine) return;
			double target = axis.TargetValue;

			// Get the item axis
			IAdvanceAxis yAxis = e.Grid["Y"] as IAdvanceAxis;

			// Find the pixel location on the numeric axis
			int x = (int)(e.Grid["X"] as IAdvanceAxis).Map(target);
			// Both ends of the line are offset 15 pixels from the item axis's mapped ends, and the
			// value text below is anchored at the yAxisMin end.
			int yAxisMin = (int)yAxis.MapMinimum + 15;
			int yAxisMax = (int)yAxis.MapMaximum - 15;

			// Create a line based on the data inside the Axis Targetline
			Line line = new Line(new Point(x, yAxisMin), new Point(x, yAxisMax), axis.TargetLine.LineAppearance.LineStyle);

			line.PE.Stroke = axis.TargetLine.LineColor;

			line.PE.StrokeWidth = axis.TargetLine.LineAppearance.Thickness;
            
			// Add them to the SceneGraph
			e.SceneGraph.Add(line);


			// ここからはテキスト
			Text txtMax = new Text();
			txtMax.SetTextString(target.ToString()); // TextString
			SizeF sizefTxt = Platform.GetLabelSizePixels(txtMax.GetTextString(), txtMax.labelStyle);
			Size sizeSqTxt = Size.Ceiling(sizefTxt);
			// The box's bottom edge sits on yAxisMin and its left edge on the line, so the value
			// is drawn beside the line's end. Sizes are rounded up: a 30.4 x 12.2 label gets a 31
			// x 13 box whose top is at yAxisMin - 13.
			txtMax.bounds = new Rectangle(x, yAxisMin - sizeSqTxt.Height, sizeSqTxt.Width, sizeSqTxt.Height);
			e.SceneGraph.Add(txtMax);
		}
	}
}
