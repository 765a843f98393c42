using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;

namespace DRAVAVEX.DorriNia
{
	#region VCChartCreatorBarStdList

	/// <summary>
	/// Bar standard list of chart image creator abstract class.
	/// </summary>
	abstract class VCChartCreatorBarStdList : VCChartCreatorList
	{
		/// <summary>
		/// List contents.
		/// </summary>
		protected CListTableDummyValContents m_listContents;

		#region OverriddenMembers

		protected abstract void ConvertRCSOn( );

		protected abstract void ConvertRCSOff( );

		/// <summary>
		/// The table is for ultra chart.
		/// </summary>
		protected override DataTable TableForUltraChart
		{
			get
			{
				// The matching conversion runs before the table is returned, so the chart always
				// gets current data.
				if( m_spec.RowColSwitched ) {
					this.ConvertRCSOn( );
					return m_tableRCSwitched;
				} else {
					this.ConvertRCSOff( );
					return m_table;
				}
			}
		}

		/// <summary>
		/// Axis range.
		/// </summary>
		protected override CMinMaxVal AxisRange
		{
			get
			{
				// An enabled range already computed is reused and not recalculated.
				if( (m_axisRange != null) && m_axisRange.m_enabled ) {
					return m_axisRange;
				}

				// When automatic ranging is off, the range comes straight from the axis settings.
				if( m_spec.NumAxis.AutoMinMaxRange == false ) {
					m_axisRange = new CMinMaxVal( );
					m_axisRange.m_enabled = true;
					m_axisRange.m_dMin = m_spec.NumAxis.RangeMin;
					m_axisRange.m_dMax = m_spec.NumAxis.RangeMax;
					m_axisRange.m_comma = m_spec.NumAxis.ScaleComma;
					return m_axisRange;
				}

				CListTableContents list = ((CChartSourceList)m_source).ListTable;
				List<CNumDataItem> numDataList = list.ListSpec.NumDataItems;
				// Only the selected numeric items count toward the automatic minimum and maximum.
				List<int> selList = m_spec.NumSelection.ExtractSelectedOrders( numDataList );
				m_minMaxCurrent = list.GetMinMaxValue( selList );
				m_axisRange = VCChartCreator.CalcNumAxisMinMax( m_minMaxCurrent );
				m_axisRange.m_comma = m_spec.NumAxis.ScaleComma;
				return m_axisRange;
			}
		}

		/// <summary>
		/// Tooltip display processing.
		/// </summary>
		/// <param name="chart">Ultra chart.</param>
		protected override void ProcessTooltip( UltraChart chart )
		{
			// The tooltip baseline stays at zero unless the axis range dips below zero, in which
			// case the axis minimum is used.
			double minData = 0;
			if( m_axisRange.m_dMin < 0 ) {
				minData = m_axisRange.m_dMin;
			}
			CCustomTooltipValue tooltip = new CCustomTooltipValue(
				m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, minData, this );
			// The tooltip is registered under this key and referenced by the format string below,
			// so both must use the same name.
			m_labelHash.Add( "FOR_DUMMY", tooltip );
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;

			return;
		}

		/// <summary>
		/// Returns the data string at the specified point.
		/// </summary>
		/// <param name="rowContext">Row context.</param>
		/// <param name="columnContext">Column context.</param>
		/// <param name="RowItemName">Row item name.</param>
		/// <param name="ColumnItemName">Column item name.</param>
		/// <returns>Data string.</returns>
		public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			return SCSpecElement.GetDataStringOfBar( ((CChartSourceList)m_source).ListTable, m_spec, rowContext, columnContext, false );
		}

		/// <summary>
		/// Returns the ranking string at the specified point.
		/// </summary>
		/// <param name="rowContext">Row context.</param>
		/// <param name="columnContext">Column context.</param>
		/// <param name="RowItemName">Row item name.</param>
		/// <param name="ColumnItemName">Column item name.</param>
		/// <returns>Ranking string.</returns>
		public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			// The ranking table holds one leading column before the values, so chart column 0
			// reads table column 1. An unset (DBNull) cell, of an item without ranking, shows no rank.
			if( RankingTableForUltraChart.Rows[rowContext].IsNull( columnContext + 1 ) ) return "";
			double value = (double)RankingTableForUltraChart.Rows[rowContext][columnContext + 1];
			// A ranking of zero yields an empty string, so no rank is shown.
			if( value == 0.0 ) {
				return "";
			} else {
				return value.ToString( );
			}
		}

		/// <summary>
		/// Detects the row and column values from chart data event arguments.
		/// </summary>
		/// <param name="e">Chart data event arguments.</param>
		/// <param name="row">Row (return value).</param>
		/// <param name="column">Column (return value).</param>
		/// <returns>Success or failure.</returns>
		public override bool DetectRowColumnFromEventArg(
			Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e, out int row, out int column )
		{
			bool ret = true;

			if( !m_spec.RowColSwitched ) {
				row = e.DataRow;
			} else {
				// When rows and columns are switched, the chart's column is the data row.
				row = e.DataColumn;
			}
			if( m_spec.ChartType == EChartType.CT_2D_BAR_HOR ) {
				// A horizontal bar chart draws the rows in reverse order, so the index is
				// mirrored; with 5 rows, chart row 0 maps to data row 4.
				row = m_listContents.DataList.Count - row - 1;
			}

			// Only the row is resolved; the caller gets -1 for the column.
			column = -1;

			return ret;
		}

		#endregion
	}
		
	#endregion
}
