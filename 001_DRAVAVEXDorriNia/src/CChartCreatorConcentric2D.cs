/*
 * Configures an Infragistics UltraChart as a flat concentric doughnut chart over cross-tabulated
 * data. DrawChart sets the ring layout, colors, axis styling, legend and background from m_spec,
 * then binds the table returned by the inherited TableForUltraChart property and calls DataBind.
 * Value labels are written only for the numeric case, into the text collection of the doughnut
 * appearance; the name and ranking label hooks do nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;




namespace DRAVAVEX.DorriNia
    {
    internal class CChartCreatorConcentric2D : VCChartCreatorConcentric
        {

		public
		override
		EWhichUltraChart
			CategoryOfUltraChart
			{
			get
				{
				return EWhichUltraChart.WUC_STD;
				}
			}

		protected
		override
		ChartTextCollection
			GetChartTextCollection()
			{
			return ( ( PieChartAppearance ) m_chart.DoughnutChart ).ChartText;
			}




		protected
		override
		void
			ProcessValueTextForNum()
			{


			// Each value label is centered in its segment, and its position is reversed according
			// to the spec.
			SCSpecElement.ProcessValueTextForNum
				(
				GetChartTextCollection(),
				( ( CChartSourceCross ) m_source ).CrossTable,
				m_spec,
				IdentChartCategory(),
				StringAlignment.Center,
				m_spec.GetReverseValueTextPosition(),
				true
				);


			}



		protected
		override
		void
			ProcessValueTextForName()
			{
			}




		protected
		override
		void
			ProcessValueTextForRanking()
			{
			}




		protected
		override
		void
			DrawChart( UltraChart chart )
			{
			// Axis label text takes the color derived from the main background color, which is
			// applied to the chart further down.
			Color reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			//初期化。
			SCSpecElement.SetChartType( chart, ChartType.DoughnutChart );

			( ( PieChartAppearance ) chart.DoughnutChart ).Concentric			= true;
			( ( PieChartAppearance ) chart.DoughnutChart ).StartAngle			= 270;
			( ( PieChartAppearance ) chart.DoughnutChart ).Labels.Visible		= false;
			( ( PieChartAppearance ) chart.DoughnutChart ).Labels.LeaderLinesVisible = false;
			( ( PieChartAppearance ) chart.DoughnutChart ).OthersCategoryPercent= 0.0;//「その他」を表示しない。

			( ( PieChartAppearance ) chart.DoughnutChart ).Labels.Visible		= false;
			( ( PieChartAppearance ) chart.DoughnutChart ).Labels.LeaderLinesVisible= false;
			// AutoSkin with ApplyRowWise applies skin colors per row of the bound table, not per
			// column.
			chart.ColorModel.ModelStyle = ColorModels.AutoSkin;
			chart.ColorModel.Skin.ApplyRowWise = true;


			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.X.Labels.FontColor = reverseColor;
			chart.Axis.Y.Labels.FontColor = reverseColor;

			ProcessLegend( chart );



			// The axis area gets a paint element in the chart background color with zero stroke
			// width, so no outline is drawn around it.
			PaintElement paint = new PaintElement( m_spec.ChartBackColor );
			chart.BackColor		= m_spec.MainBackColor;
			chart.Axis.PE		= paint;
			chart.Axis.PE.StrokeWidth = 0;


			chart.Data.DataSource = TableForUltraChart;
			chart.DataBind();
			}

        }
    }
