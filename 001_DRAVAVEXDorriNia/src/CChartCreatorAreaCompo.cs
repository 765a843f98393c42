/*
 * Builds a 100-percent stacked area chart from a cross-tabulated source, in which each category's
 * series share its full height. It follows the same sequence as the absolute area chart. DrawChart
 * configures type, axes, colors, legend and data before binding. FillSceneGraph adds the custom
 * axis primitives. ChartDrawItem draws the legend frame and updates m_nInnerWidth by reference.
 * Unlike the absolute version, it sets no grid style and no Y range, adds no target line, and
 * labels the Y axis with a fixed percent format.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;


namespace DRAVAVEX.DorriNia
{
// ========================================================
// CChartCreatorAreaCompo        領域内構成比推移グラフ作成クラス
// ========================================================
internal class CChartCreatorAreaCompo : VCChartCreatorArea
{
#region プロパティ
#region CategoryOfUltraChart:対象とするUltraChartの作成方式情報を取得する
public override EWhichUltraChart CategoryOfUltraChart
{
	// Uses the standard UltraChart creation path, the same as the absolute area chart.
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
	// The custom axis primitives are skipped for a pass in which the base handler has set
	// DrawProcessing.
	if(DrawProcessing)
	{
		return;
	}
	FillSceneGraphItemAxisXStd(sender,e);

	// The AxisVisibleTop setting decides which of the two Y-axis drawing routines runs.
	if(m_spec.NumAxis.AxisVisibleTop)
	{
		FillSceneGraphNumAxisYStdTop(sender,e);
	}
	else
	{
		FillSceneGraphNumAxisYStd(sender,e);
	}
}
#endregion
#region  チャート描画処理
// ========================================================
// DrawChart()                    UltraChartを描画する
// ========================================================
protected override void DrawChart(UltraChart chart)
{
	// Cleared here because ChartDrawItem accumulates into it by reference during rendering.
	m_nInnerWidth	= 0;
	Color	revColor	= CChartConst.GetReverseColor(m_spec.MainBackColor);

	SCSpecElement.SetChartType(chart,Infragistics.UltraChart.Shared.Styles.ChartType.StackAreaChart);
	// Complete stacking scales each category's stack to the full axis height, so Y values are
	// shares rather than absolute amounts.
	chart.StackChart.StackStyle									= StackStyle.Complete;

	chart.Axis.X.LineThickness										= 1;
	chart.Axis.Y.LineThickness										= 1;

	chart.Axis.Y.Labels.Font										= m_spec.NumAxis.ScaleFont;
//--- TABのクロス集計チャートの場合の処理	2013/07/03	↓
	chart.ColorModel.ModelStyle									= Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
	chart.ColorModel.Skin.ApplyRowWise							= true;
//--- TABのクロス集計チャートの場合の処理	2013/07/03	↑

	chart.Axis.X.Labels.FontColor									= revColor;
	chart.Axis.Y.Labels.FontColor									= revColor;
	chart.Axis.X.Labels.SeriesLabels.FontColor						= revColor;
	chart.Axis.Y.Labels.SeriesLabels.FontColor						= revColor;
	SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin,chart.Axis.Y.Margin);
	SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

	ProcessItemAxis(chart,chart.Axis.X);
	ProcessLegend(chart);

	CCustomLegendItem	item	= SCSpecElement.GetCustomLegendItem(IdentChartCategory(),((CChartSourceCross)m_source).CrossTable,m_spec);
	// This key is what the <LEGEND_ITEM> token in the legend format string resolves to.
	m_labelHash.Add("LEGEND_ITEM", item);
	chart.Legend.FormatString									= "<LEGEND_ITEM>";

	PaintElement	pe	= new PaintElement(m_spec.ChartBackColor);
	chart.BackColor													= m_spec.MainBackColor;

	// The plot area is filled with ChartBackColor and drawn without a border stroke.
	chart.Axis.PE													= pe;
	chart.Axis.PE.StrokeWidth									= 0;

	chart.Data.DataSource										= TableForUltraChart;
//--- TABのクロス集計チャートの場合の処理	2013/07/03	↓
	if(((DataTable)(chart.Data.DataSource)).Columns.Count==2)
	{ // アイテム軸の項目が１つだけ場合の色付け範囲指定
		chart.Axis.X.Labels.VerticalAlign						= StringAlignment.Center;
		chart.Axis.X.Labels.HorizontalAlign						= StringAlignment.Center;
	}
//--- TABのクロス集計チャートの場合の処理	2013/07/03	↑

	chart.Axis.Y.Labels.ItemFormatString						= SCSpecElement.STR_PERCENT_ITEM_FORMAT;

	// Axis extents must be in place before DataBind lays out the chart.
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
	// The background pattern is applied only to the legend border box that carries data.
	if((e.Primitive	as Box!=null)&&(e.HasData)&&(e.Primitive.Path=="Border.Title.Legend"))
	{
		SCSpecElement.SetPEPattern(SCSpecElement.GetLegendItemCount(IdentChartCategory(),((CChartSourceCross)m_source).CrossTable,m_spec),
													m_spec,
													e);
	}
	// Called for every primitive, adding to m_nInnerWidth as the chart draws.
	SCSpecElement.AdjustXAxisMarginLine(e,ref m_nInnerWidth);
}
#endregion
#endregion
}

}
