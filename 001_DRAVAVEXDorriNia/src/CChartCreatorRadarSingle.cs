/*
 * Builds the data for a radar chart over a cross table and configures an Infragistics UltraChart
 * to draw it. CreateChartTable picks a converter from the chart category, which combines row or
 * column numbering, one or several numeric items, and the row/column switch. Each converter fills
 * a value DataTable and a matching ranking DataTable: the plain ones (m_table, m_rankingTable)
 * when the switch is off, the RCSwitched ones when it is on. Each converter reads AxisRange, which
 * computes and caches m_axisRange and m_minMaxCurrent. DrawChart later reads both fields, so a
 * table must be built before the chart is drawn. The remaining overrides turn chart events and
 * cell positions back into cross-table coordinates, tooltip text and ranking text.
 */
using System.Windows.Forms;
using System.Data;

using Infragistics.UltraChart.Data;

using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.UltraWinChart;

using System.Collections.Generic;

using System.Drawing;

using System;



namespace  DRAVAVEX.DorriNia
{
	/// <summary>
	/// Every table built here has a string "name" column first and double columns after it. The
	/// event and text methods below subtract 1 from chart column indexes to skip that first column.
	/// </summary>
	class CChartCreatorRadarSingle : VCChartCreatorStandardCross
	{
		public override EWhichUltraChart CategoryOfUltraChart {
			get { return EWhichUltraChart.WUC_STD; }
		}
		/// <summary>
		/// The empty body replaces the base behaviour, so this class applies no item-axis settings.
		/// </summary>
		protected override void ProcessItemAxis( UltraChart chart, AxisAppearance itemAxis )
		{
		}
		/// <summary>
		/// Single-numeric categories use the inherited ConvertType2 when the switch is off and
		/// ConvertType1 when it is on. Each multi-numeric category has its own converter below, and
		/// unknown categories take the switch-off single path.
		/// </summary>
		protected override void CreateChartTable()
		{
			switch ( IdentChartCategory() )
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					ConvertType2( false );
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					ConvertType1( false );
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					this.ConvertRCSOffMultiNumRow();
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					this.ConvertRCSOnMultiNumRow();
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					this.ConvertRCSOffMultiNumCol();
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					this.ConvertRCSOnMultiNumCol();
					break;
				default:
					ConvertType2( false );
					break;
			}
		}

		/// <summary>
		/// Returns the cached range while it is enabled; otherwise it recomputes m_minMaxCurrent
		/// for the current category and caches the result of CalcNumAxisMinMax in m_axisRange.
		/// </summary>
		protected override CMinMaxVal AxisRange { 
			get {
				if ( m_axisRange != null && m_axisRange.m_enabled )
					return m_axisRange;

				CCrossTableDummyValContents dummyTable = new CCrossTableDummyValContents( ((CChartSourceCross)m_source).CrossTable );
				int rows = dummyTable.RowDataList.Count;
				int cols = dummyTable.ColDataList.Count;

				int num = m_spec.NumSelection.GetSelectedNumId( 0 );
				long item = m_spec.ItemSelection;

				// Orders of the selected numeric items, so multi-numeric ranges cover only the
				// measures being plotted.
				List<int> selItems = m_spec.NumSelection.ExtractSelectedOrders( dummyTable.NumDataItems );

				switch ( IdentChartCategory() )
				{
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
							// Single-numeric charts take their range from the first selected
							// numeric item alone.
							m_minMaxCurrent = dummyTable.GetMinMaxValue( num );
							break;
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						// An ItemSelection of -1 means the totals, so the range is taken from the
						// total row instead of one chosen row.
						if ( -1 == item )
							m_minMaxCurrent = dummyTable.GetMinMaxValueTotalRow( selItems );
						else {
							m_minMaxCurrent = dummyTable.GetMinMaxValueSpecifiedRow( item, selItems );
						}
						break;
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						// With the switch on, the row-numbered multi case plots a column slice, so
						// the column methods are used.
						if ( -1 == item )
							m_minMaxCurrent = dummyTable.GetMinMaxValueTotalColumn( selItems );
						else {
							m_minMaxCurrent = dummyTable.GetMinMaxValueSpecifiedColumn( item, selItems );
						}
						break;
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						// Column-numbered charts plot a column slice when the switch is off, the
						// reverse of the row-numbered cases above.
						if ( -1 == item ) {
							item = cols;
							m_minMaxCurrent = dummyTable.GetMinMaxValueTotalColumn( selItems );
						}
						else {
							m_minMaxCurrent = dummyTable.GetMinMaxValueSpecifiedColumn( item, selItems );
						}
						break;
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						if ( -1 == item ) {
							item = rows;
							m_minMaxCurrent = dummyTable.GetMinMaxValueTotalRow( selItems );
						}
						else {
							m_minMaxCurrent = dummyTable.GetMinMaxValueSpecifiedRow( item, selItems );
						}
						break;
					default:
							m_minMaxCurrent = dummyTable.GetMinMaxValue( num );
							break;
				}
				// Assigning here is what later calls hit when they take the early return.
				m_axisRange = CalcNumAxisMinMax( m_minMaxCurrent );

				return m_axisRange;	
			}
		}
		/// <summary>
		/// Maps a clicked data point back to cross-table row and column indexes. DataColumn is
		/// reduced by 1 for the "name" column. For example, a switch-off single chart clicked at
		/// DataRow 2, DataColumn 3 gives row 2, column 2. Multi-numeric tables hold only one row or
		/// column slice, so one coordinate comes from ItemSelection, including -1 for totals. The
		/// result is always true.
		/// </summary>
		public override bool DetectRowColumnFromEventArg( ChartDataEventArgs e, out int row, out int column )
		{
			bool ret = true;
			int dataCol = e.DataColumn;

			switch ( IdentChartCategory() )
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					row = e.DataRow;
					column = dataCol - 1;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					row = dataCol - 1;
					column = e.DataRow;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					row = m_spec.ItemSelection;
					column = dataCol - 1;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					row = dataCol - 1;
					column = m_spec.ItemSelection;
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					row = e.DataRow;
					column = m_spec.ItemSelection;
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					row = m_spec.ItemSelection;
					column = e.DataRow;
					break;
				default:
					row = e.DataRow;
					column = dataCol - 1;
					break;
			}
			return ret;
		}
		/// <summary>
		/// Returning null supplies no custom chart text.
		/// </summary>
		protected override ChartTextCollection GetChartTextCollection()
		{
			return null;
		}
		/// <summary>
		/// The tooltip format string names the key "FOR_DUMMY", so tooltip text comes from the
		/// CCustomTooltipValue registered under that key in m_labelHash. That object carries the
		/// spec's value, name and rank visibility flags.
		/// </summary>
		protected override void ProcessTooltip( UltraChart chart )
		{
			CCustomTooltipValue tooltipValue = new CCustomTooltipValue( m_spec.NumAxis.VisibleTooltipValue,
				m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank,
				0, this );
			m_labelHash.Add( "FOR_DUMMY", tooltipValue );
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
		}
		public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			// columnContext is reduced by 1 to skip the "name" column before the lookup in the
			// cross table.
			return SCSpecElement.GetDataStringOfVerBar( ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
				columnContext - 1, rowContext );
		}
		public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			// A rank cell never set (ranking disabled for that measure) holds DBNull and shows as
			// an empty string.
			object cell = RankingTableForUltraChart.Rows[rowContext][columnContext];
			if ( cell is DBNull ) return "";
			double v = (double)cell;
			// A stored rank of zero is also shown as an empty string. The cast is valid because
			// rank columns are typed as double.
			if ( 0 == v ) return "";
			return v.ToString();
		}

		/// <summary>
		/// Switch off, row numbering, several numeric items. Each selected numeric item becomes one
		/// table row and each cross-table column a table column. Values come from the chosen row
		/// item; when ItemSelection is -1, index rows (one past the last data row) is read instead,
		/// matching the total-row range used by AxisRange.
		/// </summary>
		protected void ConvertRCSOffMultiNumRow()
		{
			CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
			int rows = cross.RowDataList.Count;
			int cols = cross.ColDataList.Count;

			List<CDataUnit> rowDataList = cross.RowDataList;
			List<CDataUnit> colDataList = cross.ColDataList;

			// テーブルの作成
			m_table = new DataTable();
			DataTable table = m_table;

			m_rankingTable = new DataTable();
			DataTable rankTable = m_rankingTable;

			table.Columns.Add( "name", Type.GetType( "System.String" ) );
			rankTable.Columns.Add( "name", Type.GetType( "System.String" ) );
			for ( int i = 0; i < cols; i++ )
			{
				table.Columns.Add( colDataList[i].Name, Type.GetType( "System.Double" ) );
				rankTable.Columns.Add( colDataList[i].Name, Type.GetType( "System.Double" ) );
			}

			List<CNumDataItem> listNumDataItems = cross.NumDataItems;
			int numNumDataItems = listNumDataItems.Count;

			List<double[,]> valobjs = new List<double[,]>();
			List<int[,]> robjs = new List<int[,]>();
			for ( int i = 0; i < numNumDataItems; i++ )
			{
				valobjs.Add( cross.GetInnerValues( i ) );
				robjs.Add( cross.Rankings[i] );
				m_spec.NumSelection.Selected( i );
			}

			List<int> selItems = m_spec.NumSelection.ExtractSelectedOrders( listNumDataItems );

			long item = m_spec.ItemSelection;
			if ( -1 == item ) item = rows;

			// Computing the range here fills m_axisRange and m_minMaxCurrent, both of which
			// DrawChart reads.
			m_axisRange = AxisRange;
		
			// 値をセットする
			bool bExistSomething = false;
			for ( int i = 0; i < numNumDataItems; i++ )
			{
				if ( !m_spec.NumSelection.Selected( i ) ) continue;

				DataRow dataRow = table.NewRow();
				dataRow["name"] = listNumDataItems[i].Name;
				DataRow rankRow = rankTable.NewRow();
				rankRow["name"] = listNumDataItems[i].Name;
				for ( int j = 0; j < cols; j++ )
				{
					double v = valobjs[i][item, j];
					// NaN becomes DBNull, so the NullHandling set in DrawChart decides how the gap
					// is plotted. Only real numbers count toward bExistSomething.
					if ( double.IsNaN(v) )
					{
						dataRow[colDataList[j].Name] = System.DBNull.Value;
					} else {
						dataRow[colDataList[j].Name] = v;
						bExistSomething = true;
					}
					// Rank cells of items whose ranking is disabled are left as DBNull, which
					// GetRankingStringAt shows as an empty string.
					if ( cross.IsRankingEnabled( i ) )
					{
						rankRow[colDataList[j].Name] = robjs[i][item, j];;
					}
				}
				table.Rows.Add( dataRow );
				rankTable.Rows.Add( rankRow );
			}

			// Thrown when no selected item has any non-NaN value, including when nothing is
			// selected at all.
			if ( !bExistSomething )
				throw new CExceptionOfNoData( "対象データがありません。" );
		}

		/// <summary>
		/// Switch off, column numbering, several numeric items. Each cross-table row item becomes
		/// one table row, and each selected numeric item becomes a column, added in numeric-item
		/// order. Values come from the chosen column item, or from index cols (the totals) when
		/// ItemSelection is -1.
		/// </summary>
		protected void ConvertRCSOffMultiNumCol()
		{
			CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
			int rows = cross.RowDataList.Count;
			int cols = cross.ColDataList.Count;

			List<CDataUnit> rowDataList = cross.RowDataList;
			List<CDataUnit> colDataList = cross.ColDataList;

			// テーブルの作成
			m_table = new DataTable();
			DataTable table = m_table;

			m_rankingTable = new DataTable();
			DataTable rankTable = m_rankingTable;

			table.Columns.Add( "name", Type.GetType( "System.String" ) );
			rankTable.Columns.Add( "name", Type.GetType( "System.String" ) );
			List<CNumDataItem> listNumDataItems = cross.NumDataItems;
			int numNumDataItems = listNumDataItems.Count;

			List<double[,]> valobjs = new List<double[,]>();
			List<int[,]> robjs = new List<int[,]>();
			for ( int i = 0; i < numNumDataItems; i++ )
			{
				valobjs.Add( cross.GetInnerValues( i ) );
				robjs.Add( cross.Rankings[i] );
				if ( m_spec.NumSelection.Selected( i ) )
				{
					table.Columns.Add( listNumDataItems[i].Name, Type.GetType( "System.Double" ) );
					rankTable.Columns.Add( listNumDataItems[i].Name, Type.GetType( "System.Double" ) );
				}
			}

			List<int> selItems = m_spec.NumSelection.ExtractSelectedOrders( listNumDataItems );

			long item = m_spec.ItemSelection;
			if ( -1 == item ) item = cols;

			m_axisRange = AxisRange;
		
			// 値をセットする
			bool bExistSomething = false;

			// Rows are added even when no numeric item is selected. The name is written only
			// inside the selected branch, so such rows have no name, and the method then throws.
			for ( int i = 0; i < rows; i++ )
			{
				DataRow dataRow = table.NewRow();
				DataRow rankRow = rankTable.NewRow();
				for ( int j = 0; j < numNumDataItems; j++ )
				{
					if (m_spec.NumSelection.Selected(j)) {
						dataRow["name"] = rowDataList[i].Name;
						
						double v = valobjs[j][i, item];
						if ( double.IsNaN(v) )
						{
							dataRow[listNumDataItems[j].Name] = System.DBNull.Value;
						} else {
							dataRow[listNumDataItems[j].Name] = v;
							bExistSomething = true;
						}

						rankRow["name"] = rowDataList[i].Name;
						if ( cross.IsRankingEnabled( j ) )
						{
							// The rank is read at the same [row, column] position as the value
							// above.
							rankRow[listNumDataItems[j].Name] = robjs[j][i, item];
						}
					}
				}
				table.Rows.Add( dataRow );
				rankTable.Rows.Add( rankRow );
			}

			if ( !bExistSomething )
				throw new CExceptionOfNoData( "対象データがありません。" );
		}

		/// <summary>
		/// Switch on, row numbering, several numeric items; this fills the RCSwitched tables. Each
		/// selected numeric item becomes one table row and each cross-table row item a column.
		/// Values run down the chosen column, or down index cols (the totals) when ItemSelection is
		/// -1.
		/// </summary>
		protected void ConvertRCSOnMultiNumRow()
		{
			CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
			int rows = cross.RowDataList.Count;
			int cols = cross.ColDataList.Count;

			List<CDataUnit> rowDataList = cross.RowDataList;
			List<CDataUnit> colDataList = cross.ColDataList;

			// テーブルの作成
			m_tableRCSwitched = new DataTable();
			DataTable table = m_tableRCSwitched;
			
			m_rankingTableRCSwitched = new DataTable();
			DataTable rankTable = m_rankingTableRCSwitched;
			
			table.Columns.Add( "name", Type.GetType( "System.String" ) );
			rankTable.Columns.Add( "name", Type.GetType( "System.String" ) );
			for ( int i = 0; i < rows; i++ )
			{
				table.Columns.Add( rowDataList[i].Name, Type.GetType( "System.Double" ) );
				rankTable.Columns.Add( rowDataList[i].Name, Type.GetType( "System.Double" ) );
			}

			List<CNumDataItem> listNumDataItems  = cross.NumDataItems;
			int numNumDataItems = listNumDataItems.Count;

			List<double[,]> valobjs = new List<double[,]>();
			List<int[,]> robjs = new List<int[,]>();
			for (int i = 0; i < numNumDataItems; i++)
			{
				valobjs.Add(cross.GetInnerValues(i));
				robjs.Add(cross.Rankings[i]);
				m_spec.NumSelection.Selected(i);
			}

			List<int> selItems = m_spec.NumSelection.ExtractSelectedOrders( listNumDataItems );
			
			long item = m_spec.ItemSelection;
			if ( -1 == item ) item = cols;

			m_axisRange = AxisRange;
			
			// 値をセットする
			bool bExistSomething = false;
	
			for ( int i = 0; i < numNumDataItems; i++ )
			{
				if ( !m_spec.NumSelection.Selected( i ) ) continue;

				DataRow dataRow = table.NewRow();
				dataRow["name"] = listNumDataItems[i].Name;
				DataRow rankRow = rankTable.NewRow();
				rankRow["name"] = listNumDataItems[i].Name;
				for ( int j = 0; j < rows; j++ )
				{
					// The value is read at [row item j, chosen column], the transpose of the
					// switch-off row method.
					double v = valobjs[i][j, item];
					if ( double.IsNaN(v) )
					{
						dataRow[rowDataList[j].Name] = System.DBNull.Value;
					} else {
						dataRow[rowDataList[j].Name] = v;
						bExistSomething = true;
					}
					if ( cross.IsRankingEnabled( i ) )
					{
						rankRow[rowDataList[j].Name] = robjs[i][j, item];
					}
				}
				table.Rows.Add( dataRow );
				rankTable.Rows.Add( rankRow );
			}
			// Same no-data rule as the other converters: at least one non-NaN value must have been
			// written.
			if ( !bExistSomething )
				throw new CExceptionOfNoData( "対象データがありません。" );
		}

		/// <summary>
		/// Switch on, column numbering, several numeric items; this fills the RCSwitched tables.
		/// Each cross-table column item becomes one table row and each selected numeric item a
		/// column. Values run along the chosen row, or along index rows (the totals) when
		/// ItemSelection is -1.
		/// </summary>
		protected void ConvertRCSOnMultiNumCol()
		{
			CCrossTableContents cross = ((CChartSourceCross)m_source).CrossTable;
			int rows = cross.RowDataList.Count;
			int cols = cross.ColDataList.Count;

			List<CDataUnit> rowDataList = cross.RowDataList;
			List<CDataUnit> colDataList = cross.ColDataList;

			// テーブルの作成
			m_tableRCSwitched = new DataTable();
			DataTable table = m_tableRCSwitched;

			m_rankingTableRCSwitched = new DataTable();
			DataTable rankTable = m_rankingTableRCSwitched;

			table.Columns.Add( "name", Type.GetType( "System.String" ) );
			rankTable.Columns.Add( "name", Type.GetType( "System.String" ) );
			List<CNumDataItem> listNumDataItems  = cross.NumDataItems;
			int numNumDataItems = listNumDataItems.Count;

			List<double[,]> valobjs = new List<double[,]>();
			List<int[,]> robjs = new List<int[,]>();
			for ( int i = 0; i < numNumDataItems; i++ )
			{
				valobjs.Add( cross.GetInnerValues( i ) );
				robjs.Add( cross.Rankings[i] );
				if ( m_spec.NumSelection.Selected( i ) )
				{
					table.Columns.Add( listNumDataItems[i].Name, Type.GetType( "System.Double" ) );
					rankTable.Columns.Add( listNumDataItems[i].Name, Type.GetType( "System.Double" ) );
				}
			}

			List<int> selItems = m_spec.NumSelection.ExtractSelectedOrders( listNumDataItems );

			long item = m_spec.ItemSelection;
			if ( -1 == item ) item = rows;

			m_axisRange = AxisRange;
		
			// 値をセットする
			bool bExistSomething = false;
			for ( int i = 0; i < cols; i++ )
			{
				DataRow dataRow = table.NewRow();
				DataRow rankRow = rankTable.NewRow();
				for ( int j = 0; j < numNumDataItems; j++ )
				{
					if ( m_spec.NumSelection.Selected( j ) )
					{
						dataRow["name"] = colDataList[i].Name;
						// The value is read at [chosen row, column item i], so every table row
						// shares the same cross-table row.
						double v = valobjs[j][item, i];
						if ( double.IsNaN(v) )
						{
							dataRow[listNumDataItems[j].Name] = System.DBNull.Value;
						} else {
							dataRow[listNumDataItems[j].Name] = v;
							bExistSomething = true;
						}
						rankRow["name"] = colDataList[i].Name;
						if ( cross.IsRankingEnabled( j ) )
						{
							rankRow[listNumDataItems[j].Name] = robjs[j][item, i];
						}
					}
				}
				table.Rows.Add( dataRow );
				rankTable.Rows.Add( rankRow );
			}
			if ( !bExistSomething )
				throw new CExceptionOfNoData( "対象データがありません。" );
		}
	
		/// <summary>
		/// Sets the radar chart type and style, binds TableForUltraChart, and sets a custom Y
		/// range. It relies on a converter having already set m_minMaxCurrent through AxisRange.
		/// </summary>
		protected override void DrawChart( UltraChart chart )
		{
			CSpecForRadarChart spForRadar = m_spec.ForOwnChartTypes.ForRadarChart;
			
			SCSpecElement.SetChartType( chart, ChartType.RadarChart );
			// Any other null-handling value leaves the chart's current setting unchanged.
			switch ( m_spec.NullHandling )
			{
				case ENullHandling.NH_ZERO:
					chart.RadarChart.NullHandling = NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					chart.RadarChart.NullHandling = NullHandling.DontPlot;
					break;
			}
			chart.ColorModel.ModelStyle = ColorModels.StairStep3D; 
			chart.ColorModel.Skin.ApplyRowWise = true;
			chart.RadarChart.ColorFill = spForRadar.Fill;
			// A tension of 0.5 draws curved lines; 0 draws straight segments between points.
			if ( spForRadar.Spline )
				chart.RadarChart.SplineTension = (float)0.5;
			else
				chart.RadarChart.SplineTension = (float)0.0;
			chart.RadarChart.LineThickness = 3;


			ProcessLegend(chart);
			PaintElement pe1 = new PaintElement( m_spec.ChartBackColor );
			chart.BackColor = m_spec.MainBackColor;
			chart.Axis.PE = pe1;
			chart.Axis.PE.StrokeWidth = 0;
					
			chart.Data.DataSource = TableForUltraChart;

			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
			chart.Axis.Y.RangeType = AxisRangeType.Custom;

			double rangeMin;
			double rangeMax;
			// In automatic mode the minimum and tick interval come from the computed axis range,
			// but the maximum is the raw data maximum from m_minMaxCurrent. For example, data from
			// 3 to 47 might give an axis minimum of 0 while the maximum stays 47.
			if ( m_spec.NumAxis.AutoMinMaxRange ) {
				rangeMin = AxisRange.m_dMin;
				rangeMax = m_minMaxCurrent.m_dMax;

				// 表示するデータと目盛りの値をあわせるため、
				m_spec.NumAxis.RangeMin = rangeMin;
				m_spec.NumAxis.RangeMax = rangeMax;

				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
				
			} else {
				// In manual mode both bounds and the tick interval come directly from the spec.
				rangeMin = m_spec.NumAxis.RangeMin;
				rangeMax = m_spec.NumAxis.RangeMax;

				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			chart.Axis.Y.RangeMin = rangeMin;
			chart.Axis.Y.RangeMax = rangeMax;

			// The label colour is derived from the main background colour so that the labels stay
			// readable on it.
			chart.Axis.Y.Labels.FontColor = CChartConst.GetReverseColor( m_spec.MainBackColor );
			// The label format is built from the final range, so it must come after RangeMin and
			// RangeMax are set.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString( chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma );
			chart.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
			chart.Axis.Y.Labels.Orientation = TextOrientation.VerticalRightFacing;
			chart.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
			chart.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
			chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

			// Binding comes last, after the data source and every axis setting have been assigned.
			chart.DataBind();
		}
	}
}
