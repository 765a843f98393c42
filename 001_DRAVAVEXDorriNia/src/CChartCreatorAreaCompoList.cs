/*
 * Sets up an Infragistics UltraChart as a complete stacked area chart whose Y axis shows
 * percentages, then repaints legend boxes and X-axis margin lines as primitives are drawn.
 * DrawChart styles axes, colours, margins and the legend, binds TableForUltraChart and calls
 * DataBind last. ChartDrawItem then works on m_nInnerWidth, which DrawChart resets to zero before
 * each draw.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;


namespace DRAVAVEX.DorriNia
{
	  internal class CChartCreatorAreaCompoList : VCChartCreatorAreaList	{

		public override EWhichUltraChart CategoryOfUltraChart
		{ get { return EWhichUltraChart.WUC_STD; }}


        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
		{
			// Reset here because ChartDrawItem passes this field by ref to AdjustXAxisMarginLine
			// during rendering, so a value left from an earlier draw would carry over.
			m_nInnerWidth = 0;	//X軸値ボックスの幅

			Color backColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			SCSpecElement.SetChartType( chart, ChartType.StackAreaChart);
  		    // Complete stacking scales each X position's series to a full stack, which matches the
  		    // percent Y label format set below.
  		    chart.StackChart.StackStyle = StackStyle.Complete;

			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;

			chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont; //Y軸値
			chart.Axis.X.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);//X軸値
			chart.Axis.Y.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);  //Y軸値	 
			chart.Axis.X.Labels.SeriesLabels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);  //X軸章	 
			chart.Axis.Y.Labels.SeriesLabels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);  //Y軸章	 


			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			// Skin colours are applied per data row rather than per column.
			chart.ColorModel.Skin.ApplyRowWise = true;
																			 
			//_# BLANCK BOX MARGIN (2 MARGIN)	
			SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin); 
		    SCSpecElement.SetBlankAxisMargin( chart.Axis.X.Margin); 

			ProcessItemAxis(chart, chart.Axis.X);
			
			ProcessLegend(chart);

			// Itemではなく,凡例HashにPercentageを渡す
			CCustomLegendItem legendItem = SCSpecElement.GetCustomLegendItem(((CChartSourceList)m_source).ListTable, m_spec);
			// The key must match the "<LEGEND_ITEM>" placeholder in the legend format string on
			// the next line.
			m_labelHash.Add ("LEGEND_ITEM", legendItem);
 			chart.Legend.FormatString = "<LEGEND_ITEM>";
			
		    PaintElement p = new PaintElement(m_spec.ChartBackColor);
			chart.BackColor = m_spec.MainBackColor;
			
			chart.Axis.PE = p;
			chart.Axis.PE.StrokeWidth = 0;

			chart.Data.DataSource = this.TableForUltraChart;
            
			//_#VERTICAL/HORI ORIENTATION:
			if (2 == ((DataTable)chart.Data.DataSource).Columns.Count)  
			{
				// With exactly two columns, for example one label column and one value column, the
				// X labels are centred both ways.
				chart.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
				chart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center; 
			}

			// Yaxis, Xaxis: String format
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;
			SetAxisExtent();
			chart.DataBind();
		}
           
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
		{
			//--> 凡例
			if ( e.Primitive is Box	&& e.HasData	&& e.Primitive.Path == "Border.Title.Legend")
			{
				// The count comes from the same ListTable and spec that built the custom legend
				// item, so the patterns line up with the legend entries.
				int nCount = SCSpecElement.GetLegendItemCount( ((CChartSourceList)m_source).ListTable, m_spec);
				//色テーブルから色を持ってくる
				SCSpecElement.SetPEPattern( nCount, m_spec, e);
			} 

			// Runs for every drawn primitive, not only legend boxes.
			SCSpecElement.AdjustXAxisMarginLine( e, ref m_nInnerWidth);			
		}  
	}
}
