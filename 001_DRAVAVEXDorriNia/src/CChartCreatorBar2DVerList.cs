/*
 * Sets up the UltraChart as a vertical column chart, with items on X and the numeric axis on Y. It
 * follows the same sequence as the horizontal list chart: styles, null handling, item labels,
 * legend, numeric range, axis sizing and finally DataBind. ChartDrawItem passes each drawn item to
 * the X-axis margin adjustment with m_nInnerWidth carried by reference. FillSceneGraph adds a
 * horizontal target line together with its value text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win.UltraWinChart;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core;

using DRAVAVEX.DorriNia;
// for Platform
using Infragistics.UltraChart.Core.Util;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CChartCreatorBar2DVer の概要の説明
	/// </summary>
	internal class CChartCreatorBar2DVerList : VCChartCreatorBar2DVerList
	{
		public override EWhichUltraChart CategoryOfUltraChart
		{
			get{ return EWhichUltraChart.WUC_STD; }
		}

		protected override void DrawChart( UltraChart chart )
		{
			// TeX対応
			m_nInnerWidth = 0;
			Color reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			// 2D for Vertical row
			SCSpecElement.SetChartType( chart, ChartType.ColumnChart );

			chart.Axis.X.LineThickness = 1; // Thickness ??
			chart.Axis.Y.LineThickness = 1; // Thickness ??

			chart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.DataValue;

			// Initial item axis width from GetItemAxisExtent; SetAxisExtent at the end of
			// DrawChart overwrites m_chart.Axis.X.Extent with a measured value.
			chart.Axis.X.Extent = GetItemAxisExtent();


			chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			chart.Axis.Y.Labels.Font = m_spec.NumAxis.Font;
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
			chart.Axis.Y.RangeType = AxisRangeType.Custom;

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

			// チャート文字の位置
			chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Default;

			// NULLデータの時の処理
			switch( m_spec.NullHandling )
			{
				case ENullHandling.NH_ZERO:
					chart.ColumnChart.NullHandling = NullHandling.Zero;
					break;

				case ENullHandling.NH_DONTPLOT:
					chart.ColumnChart.NullHandling = NullHandling.DontPlot;
					break;
			}

			chart.ColorModel.ModelStyle = ColorModels.CustomLinear; // を使うと 単色に 線描色が効かなくなる
			chart.ColorModel.Skin.ApplyRowWise = false;


			// X is the item axis here, so the Far alignment set next on Y's series labels leaves
			// what ProcessItemAxis configured untouched.
			ProcessItemAxis( chart, chart.Axis.X );

			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

			ProcessLegend( chart );

			// 背景色
			PaintElement peCB = new PaintElement( m_spec.ChartBackColor );
			chart.BackColor = m_spec.MainBackColor;

			chart.Axis.PE = peCB;
			chart.Axis.PE.StrokeWidth = 0;


			// for DataBind
			chart.Data.DataSource = TableForUltraChart; // CChartCreator

			// In auto mode the spec's RangeMin/RangeMax are overwritten with the computed range.
			// SetAxisExtent makes the same choice when it measures the numeric labels, so both
			// work from identical bounds.
			if( m_spec.NumAxis.AutoMinMaxRange == true )
			{
				chart.Axis.Y.RangeMin = AxisRange.m_dMin;
				chart.Axis.Y.RangeMax = AxisRange.m_dMax;

				m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = AxisRange.m_dMax;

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

			// Depends on the final Y range, so it has to stay after the branch above.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString( chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma );

			// DrawChart の一番最後で軸の幅を計算する
			SetAxisExtent();

			chart.DataBind();
		}

		// MODIFIEDFORTEX 
		public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
		{
			base.ChartDrawItem(sender, e);
			// Reset to 0 in DrawChart and then updated by reference for each drawn item, so later
			// items see the adjustments made by earlier ones.
			SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
		}

		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			base.FillSceneGraph(sender, e);

			// MODIFIEDFORTEX
			if (DrawProcessing == true)
				return;

			// The overlay is built only when ShowTargetLine is set; while DrawProcessing is true
			// the method has already returned.
			CSpecNumAxis axis = m_spec.NumAxis;

			if (!axis.ShowTargetLine) return;
			double target = axis.TargetValue;

			// Get the numeric axis
			IAdvanceAxis yAxis = e.Grid["Y"] as IAdvanceAxis;

			// Get the item axis
			IAdvanceAxis xAxis = e.Grid["X"] as IAdvanceAxis;

			// Find the pixel location on the numeric axis
			int y = (int)yAxis.Map(target);
			// The line's ends are pushed 15 pixels outward from the item axis's mapped ends, when
			// MapMinimum lies left of MapMaximum.
			int xAxisMin = (int)xAxis.MapMinimum - 15;
			int xAxisMax = (int)xAxis.MapMaximum + 15;

			// Create a line based on the data inside the Axis Targetline
			Line line = new Line(new Point(xAxisMin, y), new Point(xAxisMax, y), axis.TargetLine.LineAppearance.LineStyle);

			line.PE.Stroke = axis.TargetLine.LineColor;

			line.PE.StrokeWidth = axis.TargetLine.LineAppearance.Thickness;

			// Add them to the SceneGraph
			e.SceneGraph.Add(line);

			// これからはテキスト
			Text txtMax = new Text();
			txtMax.SetTextString(target.ToString());
			SizeF sizefTxt = Platform.GetLabelSizePixels(txtMax.GetTextString(), txtMax.labelStyle);
			Size sizeSqTxt = Size.Ceiling(sizefTxt);
			// With its bottom at y and its left at xAxisMin, the value text sits directly above
			// the line's left end. For example, y = 200 with a measured 28.3 x 12.6 label gives a
			// 29 x 13 box after Size.Ceiling, spanning y 187 to 200.
			txtMax.bounds = new Rectangle(xAxisMin, y - sizeSqTxt.Height, sizeSqTxt.Width, sizeSqTxt.Height);
			e.SceneGraph.Add(txtMax);
		}
    }
}
