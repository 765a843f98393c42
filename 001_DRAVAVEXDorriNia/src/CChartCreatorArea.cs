/*
 * Builds a stacked area chart whose series stack as absolute values, from a cross-tabulated
 * source. DrawChart configures the UltraChart before binding: chart type, axes, grid, Y range,
 * colors, legend, and data. Two drawing events then run during rendering. FillSceneGraph adds
 * item-axis and number-axis primitives, plus an optional horizontal target line with a value
 * label. ChartDrawItem adds the legend background frame and adjusts the X-axis margin line. The
 * field m_nInnerWidth is reset in DrawChart and then updated by reference on every ChartDrawItem
 * call.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;


namespace DRAVAVEX.DorriNia
{
// ========================================================
// CChartCreatorArea             領域推移グラフ作成クラス
// ========================================================
internal class CChartCreatorArea : VCChartCreatorArea
{
#region プロパティ
#region CategoryOfUltraChart:対象とするUltraChartの作成方式情報を取得する
/// <summary>
/// Selects the standard UltraChart creation path, so this creator relies on the shared
/// standard-chart helpers.
/// </summary>
public override EWhichUltraChart CategoryOfUltraChart
{
	get{ return	EWhichUltraChart.WUC_STD; }
}
#endregion
#endregion
#region メソッド
#region  イベントハンドラ
// ========================================================
// FillSceneGraph()               グラフ描画に伴い発生する
// ========================================================
public override void FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
{
	base.FillSceneGraph(sender,e);
	// Once the base handler has set DrawProcessing, the custom axis primitives and target line are
	// not added for this pass.
	if(DrawProcessing)
	{
		return;
	}
	FillSceneGraphItemAxisXStd(sender,e);

	// Only one Y-axis routine runs; the AxisVisibleTop setting chooses the top-positioned variant
	// over the default one.
	if(m_spec.NumAxis.AxisVisibleTop)
	{
		FillSceneGraphNumAxisYStdTop(sender,e);
	}
	else
	{
		FillSceneGraphNumAxisYStd(sender,e);
	}
	CSpecNumAxis	numAxis = m_spec.NumAxis;
	if(numAxis.ShowTargetLine)
	{
		double	targetValue		= numAxis.TargetValue;
		IAdvanceAxis	axisY	= e.Grid["Y"] as IAdvanceAxis;
		IAdvanceAxis	axisX	= e.Grid["X"] as IAdvanceAxis;
		// Map turns the target data value into a pixel row on the Y axis; the cast truncates any
		// fraction.
		int	y	= (int)axisY.Map(targetValue);
		// The line runs 15 pixels past each end of the X axis, so it sticks out slightly on both
		// sides of the plot area.
		int	minX	= (int)axisX.MapMinimum-15;
		int	maxX	= (int)axisX.MapMaximum+15;
		Line	line	= new Line(	new Point(minX,y),
										new Point(maxX,y),
										numAxis.TargetLine.LineAppearance.LineStyle
									);
		line.PE.Stroke			= numAxis.TargetLine.LineColor;
		line.PE.StrokeWidth		= numAxis.TargetLine.LineAppearance.Thickness;
		e.SceneGraph.Add(line);
		Text	tag	= new Text();
		// The label uses the default ToString of the double, not the Y-axis ItemFormatString, so
		// comma grouping is not applied here.
		tag.SetTextString(targetValue.ToString());
		// Size.Ceiling rounds the measured float size up, so the label rectangle is never smaller
		// than its text.
		Size	sizeTarget	= Size.Ceiling(Platform.GetLabelSizePixels(tag.GetTextString(),tag.labelStyle));
		// Places the label just above the line, starting at its left end; for example, y=200 and a
		// text height of 14 give a box from 186 to 200.
		tag.bounds	= new Rectangle(minX,y-sizeTarget.Height,sizeTarget.Width,sizeTarget.Height);
		e.SceneGraph.Add(tag);
	}
}
#endregion
#region  チャート描画処理
// ========================================================
// DrawChart()                    UltraChartを描画する
// ========================================================
protected override void DrawChart(UltraChart chart)
{
	// Reset before each draw, because ChartDrawItem adds to this width by reference for every
	// primitive drawn.
	m_nInnerWidth	= 0;
	Color	revColor	= CChartConst.GetReverseColor(m_spec.MainBackColor);

	SCSpecElement.SetChartType(chart,Infragistics.UltraChart.Shared.Styles.ChartType.StackAreaChart);
	chart.StackChart.StackStyle									= StackStyle.Normal;

	chart.Axis.X.LineThickness										= 1;
	chart.Axis.Y.LineThickness										= 1;

	chart.Axis.X.MajorGridLines.Thickness							= m_spec.ItemAxis.Grid.LineAppearance.Thickness;
	chart.Axis.X.MajorGridLines.DrawStyle							= m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
	chart.Axis.Y.MajorGridLines.Thickness							= m_spec.NumAxis.Grid.LineAppearance.Thickness;
	chart.Axis.Y.MajorGridLines.DrawStyle							= m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

	chart.Axis.Y.Labels.Font										= m_spec.NumAxis.ScaleFont;
	chart.Axis.X.Labels.FontColor									= revColor;
	chart.Axis.Y.Labels.FontColor									= revColor;
	chart.Axis.X.Labels.SeriesLabels.FontColor						= revColor;
	chart.Axis.Y.Labels.SeriesLabels.FontColor						= revColor;
	SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin,chart.Axis.Y.Margin);
	SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

	// In automatic mode the computed AxisRange limits are also written back into the spec, so the
	// spec holds the range actually drawn; custom mode instead uses the spec's own limits with a
	// fixed tick interval.
	if(m_spec.NumAxis.AutoMinMaxRange)
	{
		chart.Axis.Y.RangeType										= AxisRangeType.Automatic;
		chart.Axis.Y.TickmarkStyle									= AxisTickStyle.Smart;
		chart.Axis.Y.RangeMin										= AxisRange.m_dMin;
		chart.Axis.Y.RangeMax										= AxisRange.m_dMax;
		m_spec.NumAxis.RangeMin										= AxisRange.m_dMin;
		m_spec.NumAxis.RangeMax										= AxisRange.m_dMax;
	}
	else
	{
		chart.Axis.Y.RangeType										= AxisRangeType.Custom;
		chart.Axis.Y.RangeMin										= m_spec.NumAxis.RangeMin;
		chart.Axis.Y.RangeMax										= m_spec.NumAxis.RangeMax;
		chart.Axis.Y.TickmarkStyle									= AxisTickStyle.DataInterval;
		chart.Axis.Y.TickmarkInterval								= m_spec.NumAxis.ScaleInterval;
	}
	// Built after the range is final, because the format is derived from the chosen maximum and
	// minimum.
	chart.Axis.Y.Labels.ItemFormatString							= SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax,chart.Axis.Y.RangeMin,m_spec.NumAxis.ScaleComma);

	chart.ColorModel.ModelStyle									= Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
	chart.ColorModel.Skin.ApplyRowWise							= true;

	ProcessItemAxis(chart,chart.Axis.X);
	ProcessLegend(chart);

	CCustomLegendItem	item	= SCSpecElement.GetCustomLegendItem(IdentChartCategory(),((CChartSourceCross)m_source).CrossTable,m_spec);
	// The key matches the <LEGEND_ITEM> token in the legend format string, which makes the legend
	// render this custom item.
	m_labelHash.Add("LEGEND_ITEM", item);
	chart.Legend.FormatString									= "<LEGEND_ITEM>";

	PaintElement	pe	= new PaintElement(m_spec.ChartBackColor);
	chart.BackColor													= m_spec.MainBackColor;

	// The axis paint element fills the plot area with ChartBackColor, and a stroke width of 0
	// draws no border around it.
	chart.Axis.PE													= pe;
	chart.Axis.PE.StrokeWidth									= 0;

	chart.Data.DataSource										= TableForUltraChart;
	// With exactly two columns in the bound table, the X labels are centered both ways.
	if(((DataTable)(chart.Data.DataSource)).Columns.Count==2)
	{ // アイテム軸の項目が１つだけ場合の色付け範囲指定
		chart.Axis.X.Labels.VerticalAlign						= StringAlignment.Center;
		chart.Axis.X.Labels.HorizontalAlign						= StringAlignment.Center;
	}

	// Axis extents are set before DataBind, so the bound chart lays out with them.
	SetAxisExtent();

	chart.DataBind();
}
#endregion
#region  描画要素作成処理
// ========================================================
// ChartDrawItem()                チャートを描画する
// ========================================================
// ※ 凡例描画部分に凡例背景枠を追加している
public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
{
	// Only the legend's border box that carries data gets the background pattern; every other
	// primitive passes through unchanged.
	if((e.Primitive	as Box!=null)&&(e.HasData)&&(e.Primitive.Path=="Border.Title.Legend"))
	{
		SCSpecElement.SetPEPattern(SCSpecElement.GetLegendItemCount(IdentChartCategory(),((CChartSourceCross)m_source).CrossTable,m_spec),
													m_spec,
													e);
	}
	// Runs for every drawn primitive, building up m_nInnerWidth across the whole draw.
	SCSpecElement.AdjustXAxisMarginLine(e,ref m_nInnerWidth);
}
#endregion
#endregion
}

}
