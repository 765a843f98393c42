/*
 * Turns the cross table of a CChartSourceCross into the DataTables that a multi-pie or doughnut
 * chart binds to. Each read of TableForUltraChart picks a converter from the chart category. That
 * converter rebuilds either the m_table pair or the row/column-switched pair, each with a parallel
 * ranking table, and it also refreshes m_minMaxCurrent and m_totalsForDoughnut. Single-number
 * categories spread one numeric item over all row and column items; multi-number categories put
 * the selected numeric items on one side and read one fixed row or column line. Tooltip and
 * ranking text are then served from these tables by the overrides at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;




namespace DRAVAVEX.DorriNia
    {
    internal abstract class VCChartCreatorMultiPie : VCChartCreatorCross
        {

        //各列の合計値。ドーナツチャートの生成用。
		protected
		double[]
			m_totalsForDoughnut;




		/// <summary>
		/// Every get runs a converter, so each read rebuilds and replaces the previous tables and
		/// totals. Switched categories return m_tableRCSwitched; all others return m_table.
		/// </summary>
		protected
		override
		DataTable
			TableForUltraChart
			{
			get
				{
				switch( this.IdentChartCategory() )
					{
					#region RCSON_Off

					// The row and column single-number categories share one converter, since both
					// lay out row items as rows and column items as columns.
					case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
							{
							ConvertForMultiPieRCSOffSingleNum();
							return m_table;
							}
					case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
							{
							ConvertForMultiPieRCSOffSingleNum();
							return m_table;
							}

					case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
							{
							ConvertForMultiPieRCSOffMultiNumRow();
							return m_table;
							}
					case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
							{
							ConvertForMultiPieRCSOffMultiNumCol();
							return m_table;
							}
					#endregion
					#region RCSON_On

					// Likewise, both switched single-number categories share the switched
					// converter.
					case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
							{
							ConvertForMultiPieRCSOnSingleNum();
							return m_tableRCSwitched;
							}

					case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
							{
							ConvertForMultiPieRCSOnSingleNum();
							return m_tableRCSwitched;
							}

					case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
							{
							ConvertForMultiPieRCSOnMultiNumRow();
							return m_tableRCSwitched;
							}
					case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
							{
							ConvertForMultiPieRCSOnMultiNumCol();
							return m_tableRCSwitched;
							}

					#endregion
					#region Others

					// Any other category falls back to the non-switched single-number layout.
					default:
						{
						ConvertForMultiPieRCSOffSingleNum();
						return m_table;
						}

					#endregion
					}
				}
			}


		protected
		override
		CMinMaxVal
			AxisRange
			{
			get
				{
				// No range is computed: each call returns a new default CMinMaxVal.
				return new CMinMaxVal();
				}
			}




		//各セルに数値を詰める場合の変換メソッド
		protected
		void
			ConvertForMultiPieRCSOffSingleNum()
			{
			// Builds a String legend column and one Double column per column item, then one row
			// per row item, using only the first selected numeric item (GetSelectedNumId(0)). The
			// tables are replaced, not cleared. Column names come from item names, so two items
			// with the same name make DataTable.Columns.Add throw DuplicateNameException.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			int currentSelectedOrder;

			m_table = new DataTable();
			DataTable table = m_table;
			m_rankingTable = new DataTable();
			DataTable rankingTable = m_rankingTable;

			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{
				table.Columns.Add( colList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				rankingTable.Columns.Add( colList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				}

			currentSelectedOrder = m_spec.NumSelection.GetSelectedNumId( 0 );
			m_minMaxCurrent = cross.GetMinMaxValue( currentSelectedOrder );
			double[,] values = cross.GetInnerValues( currentSelectedOrder );
			// Rankings is indexed by the same numeric id as the values, so each rank grid lines up
			// cell for cell with its value grid.
			int[,] rankings = cross.Rankings[currentSelectedOrder];
			m_totalsForDoughnut = new double[columnSize];
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{
				m_totalsForDoughnut[columnIndex] = 0.0;
				}
			// This flag stays false until a non-NaN cell is seen, so an all-NaN or empty grid ends
			// in CExceptionOfNoData after the tables are built.
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int rowIndex = 0; rowIndex < rowSize; ++rowIndex )
				{
				DataRow row = table.NewRow();
				row["legend"] = rowList[rowIndex].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = rowList[rowIndex].Name;
				for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
					{
					double currentValue = values[rowIndex, columnIndex];
					// NaN cells are charted as 0 and don't count as real data.
					if ( double.IsNaN( currentValue ) )
						{
						currentValue = 0.0;
						}
					else
						{
						isRealData = true;
						}

					// Slices take the absolute value, while the total below adds the signed value.
					// For example, cells -3 and 5 in one column give slices 3 and 5 and a column
					// total of 2.
					row[colList[columnIndex].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;
					// Without ranking the cell stays DBNull, which GetRankingStringAt turns into
					// empty text. The int rank is stored in a Double column.
					if ( cross.IsRankingEnabled( currentSelectedOrder ) )
						{
						rankingRow[colList[columnIndex].Name] = rankings[rowIndex, columnIndex];
						}

					m_totalsForDoughnut[columnIndex] += currentValue;
					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}

		//各セルに数値を詰める場合の変換メソッド
		protected
		void
			ConvertForMultiPieRCSOnSingleNum()
			{
			// Works like the non-switched single-number converter with the axes swapped: one row
			// per column item and one column per row item, still read as values[rowIndex,
			// columnIndex]. Results go to the switched tables, and totals are kept per row item.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			int currentSelectedOrder;

			m_tableRCSwitched = new DataTable();
			DataTable table = m_tableRCSwitched;
			m_rankingTableRCSwitched = new DataTable();
			DataTable rankingTable = m_rankingTableRCSwitched;

			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			for ( int rowIndex = 0; rowIndex < rowSize; ++rowIndex )
				{
				table.Columns.Add( rowList[rowIndex].Name, System.Type.GetType( "System.Double" ) );
				rankingTable.Columns.Add( rowList[rowIndex].Name, System.Type.GetType( "System.Double" ) );
				}

			currentSelectedOrder = m_spec.NumSelection.GetSelectedNumId( 0 );
			m_minMaxCurrent = cross.GetMinMaxValue( currentSelectedOrder );
			double[,] values = cross.GetInnerValues( currentSelectedOrder );
			int[,] rankings = cross.Rankings[currentSelectedOrder];
			m_totalsForDoughnut = new double[rowSize];
			for ( int rowIndex = 0; rowIndex < rowSize; ++rowIndex )
				{
				m_totalsForDoughnut[rowIndex] = 0.0;
				}
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{
				DataRow row = table.NewRow();
				row["legend"] = colList[columnIndex].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = colList[columnIndex].Name;
				for ( int rowIndex = 0; rowIndex < rowSize; ++rowIndex )
					{
					double currentValue = values[rowIndex, columnIndex];
					if ( double.IsNaN( currentValue ) )
						{
						currentValue = 0.0;
						}
					else
						{
						isRealData = true;
						}

					row[rowList[rowIndex].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;
					if ( cross.IsRankingEnabled( currentSelectedOrder ) )
						{
						rankingRow[rowList[rowIndex].Name] = rankings[rowIndex, columnIndex];
						}

					m_totalsForDoughnut[rowIndex] += currentValue;
					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}




		//各セルに数値を詰める場合の変換メソッド
		protected
		void
			ConvertForMultiPieRCSOffMultiNumRow()
			{
			// Lays out one row per selected numeric item and one column per column item, all read
			// from a single row line of each item's value grid.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			List<CNumDataItem> numList = cross.NumDataItems;
			int arySize = numList.Count;
			long currentItemSelection;

			m_table = new DataTable();
			DataTable table = m_table;
			m_rankingTable = new DataTable();
			DataTable rankingTable = m_rankingTable;

			//キャッシュ
			List<double[,]> doubleCashe = new List<double[,]>();
			List<int[,]> intCashe = new List<int[,]>();

			// Fetches each numeric item's values and rankings once, so the cell loops index these
			// lists instead of asking the cross table per cell. List index i matches numeric item
			// i.
			for ( int i = 0; i < arySize; ++i )
				{
				doubleCashe.Add( cross.GetInnerValues( i ) );
				intCashe.Add( cross.Rankings[i] );
				m_spec.NumSelection.Selected( i );
				}


			//出力用テーブルの初期化
			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{
				table.Columns.Add( colList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				rankingTable.Columns.Add( colList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				}

			// The selected orders feed only the min/max range; the row loop below checks
			// Selected(i) itself.
			List<int> currentSelectedOrder = m_spec.NumSelection.ExtractSelectedOrders( numList );
			currentItemSelection = m_spec.ItemSelection;
			// -1 selects the line at index rowSize, one past the last row item, paired with the
			// total-row min/max. For example, with 4 row items, -1 reads row 4 of each grid, so
			// the grids need that extra row or indexing throws IndexOutOfRangeException.
			if ( currentItemSelection == -1 )
				{
				currentItemSelection = rowSize;
				m_minMaxCurrent = cross.GetMinMaxValueTotalRow( currentSelectedOrder );
				}
			else
				{
				// Any other value is used directly as the row index and is cast to int when
				// indexing.
				m_minMaxCurrent = cross.GetMinMaxValueSpecifiedRow( currentItemSelection, currentSelectedOrder );
				}
			m_totalsForDoughnut = new double[columnSize];
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{
				m_totalsForDoughnut[columnIndex] = 0.0;
				}
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int i = 0; i < arySize; ++i )
				{
				// An unselected numeric item adds no row and adds nothing to the totals.
				if ( !m_spec.NumSelection.Selected( i ) )
					{
					continue;
					}

				DataRow row = table.NewRow();
				row["legend"] = numList[i].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = numList[i].Name;
				for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
					{
					double currentValue = doubleCashe[i][(int)currentItemSelection, columnIndex];
					if ( double.IsNaN( currentValue ) )
						{
						currentValue = 0.0;
						}
					else
						{
						isRealData = true;
						}

					row[colList[columnIndex].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;
					// Ranking is checked per numeric item index here, not per selection order.
					if ( cross.IsRankingEnabled( i ) )
						{
						rankingRow[colList[columnIndex].Name] = intCashe[i][(int)currentItemSelection, columnIndex];
						}

					m_totalsForDoughnut[columnIndex] += currentValue;

					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}



		//各セルに数値を詰める場合の変換メソッド
		protected
		void
			ConvertForMultiPieRCSOffMultiNumCol()
			{
			// Lays out one row per row item and one column per selected numeric item, reading a
			// single column line of each item's grid.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			List<CNumDataItem> numList = cross.NumDataItems;
			int arySize = numList.Count;
			long currentItemSelection;

			m_table = new DataTable();
			DataTable table = m_table;
			m_rankingTable = new DataTable();
			DataTable rankingTable = m_rankingTable;

			//キャッシュ
			List<double[,]> doubleCashe = new List<double[,]>();
			List<int[,]> intCashe = new List<int[,]>();

			for ( int i = 0; i < arySize; ++i )
				{
				doubleCashe.Add( cross.GetInnerValues( i ) );
				intCashe.Add( cross.Rankings[i] );
				}


			//出力用テーブルの初期化
			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			// Columns exist only for selected items, and the cell loop applies the same
			// Selected(i) test, so every write hits an existing column.
			for ( int i = 0; i < arySize; ++i )
				{
				if ( m_spec.NumSelection.Selected( i ) )
					{
					table.Columns.Add( numList[i].Name, System.Type.GetType( "System.Double" ) );
					rankingTable.Columns.Add( numList[i].Name, System.Type.GetType( "System.Double" ) );
					}
				}

			List<int> currentSelectedOrder = m_spec.NumSelection.ExtractSelectedOrders( numList );
			currentItemSelection = m_spec.ItemSelection;
			// -1 maps to index columnSize, the column past the last column item, paired with the
			// total-column min/max.
			if ( currentItemSelection == -1 )
				{
				currentItemSelection = columnSize;
				m_minMaxCurrent = cross.GetMinMaxValueTotalColumn( currentSelectedOrder );
				}
			else
				{
				m_minMaxCurrent = cross.GetMinMaxValueSpecifiedColumn( currentItemSelection, currentSelectedOrder );
				}
			// Totals are indexed by numeric item, so entries of unselected items stay 0.
			m_totalsForDoughnut = new double[arySize];
			for ( int i = 0; i < arySize; ++i )
				{
				m_totalsForDoughnut[i] = 0.0;
				}
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int rowIndex = 0; rowIndex < rowSize; ++rowIndex )
				{

				DataRow row = table.NewRow();
				row["legend"] = rowList[rowIndex].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = rowList[rowIndex].Name;
				for ( int i = 0; i < arySize; ++i )
					{
					if ( m_spec.NumSelection.Selected( i ) )
						{
						double currentValue = doubleCashe[i][rowIndex, (int)currentItemSelection];
						if ( double.IsNaN( currentValue ) )
							{
							currentValue = 0.0;
							}
						else
							{
							isRealData = true;
							}

						row[numList[i].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;

						m_totalsForDoughnut[i] += currentValue;

						if ( cross.IsRankingEnabled( i ) )
							{
							rankingRow[numList[i].Name] = intCashe[i][rowIndex, (int)currentItemSelection];
							}
						}
					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}




		protected
		void
			ConvertForMultiPieRCSOnMultiNumRow()
			{
			// Switched form of the multi-number row layout: one row per selected numeric item and
			// one column per row item, with values taken from column currentItemSelection of each
			// grid. The loop variable columnIndex below walks row items.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			List<CNumDataItem> numList = cross.NumDataItems;
			int arySize = numList.Count;
			long currentItemSelection;

			m_tableRCSwitched = new DataTable();
			DataTable table = m_tableRCSwitched;
			m_rankingTableRCSwitched = new DataTable();
			DataTable rankingTable = m_rankingTableRCSwitched;

			//キャッシュ
			List<double[,]> doubleCashe = new List<double[,]>();
			List<int[,]> intCashe = new List<int[,]>();

			for ( int i = 0; i < arySize; ++i )
				{
				doubleCashe.Add( cross.GetInnerValues( i ) );
				intCashe.Add( cross.Rankings[i] );
				m_spec.NumSelection.Selected( i );
				}


			//出力用テーブルの初期化
			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			for ( int columnIndex = 0; columnIndex < rowSize; ++columnIndex )
				{
				table.Columns.Add( rowList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				rankingTable.Columns.Add( rowList[columnIndex].Name, System.Type.GetType( "System.Double" ) );
				}

			List<int> currentSelectedOrder = m_spec.NumSelection.ExtractSelectedOrders( numList );
			currentItemSelection = m_spec.ItemSelection;
			// -1 maps to columnSize and the total-column min/max, so this layout fixes a column,
			// while the non-switched row layout fixes a row.
			if ( currentItemSelection == -1 )
				{
				currentItemSelection = columnSize;
				m_minMaxCurrent = cross.GetMinMaxValueTotalColumn( currentSelectedOrder );
				}
			else
				{
				m_minMaxCurrent = cross.GetMinMaxValueSpecifiedColumn( currentItemSelection, currentSelectedOrder );
				}
			// Totals are kept per row item.
			m_totalsForDoughnut = new double[rowSize];
			for ( int columnIndex = 0; columnIndex < rowSize; ++columnIndex )
				{
				m_totalsForDoughnut[columnIndex] = 0.0;
				}
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int i = 0; i < arySize; ++i )
				{
				if ( !m_spec.NumSelection.Selected( i ) )
					{
					continue;
					}

				DataRow row = table.NewRow();
				row["legend"] = numList[i].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = numList[i].Name;
				for ( int columnIndex = 0; columnIndex < rowSize; ++columnIndex )
					{
					// The row item index comes first and the fixed column second.
					double currentValue = doubleCashe[i][columnIndex, (int)currentItemSelection];
					if ( double.IsNaN( currentValue ) )
						{
						currentValue = 0.0;
						}
					else
						{
						isRealData = true;
						}

					row[rowList[columnIndex].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;
					if ( cross.IsRankingEnabled( i ) )
						{
						rankingRow[rowList[columnIndex].Name] = intCashe[i][columnIndex, (int)currentItemSelection];
						}

					m_totalsForDoughnut[columnIndex] += currentValue;
					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}



		//各セルに数値を詰める場合の変換メソッド
		protected
		void
			ConvertForMultiPieRCSOnMultiNumCol()
			{
			// Switched form of the multi-number column layout: one row per column item and one
			// column per selected numeric item, reading row currentItemSelection of each grid.
			CCrossTableContents cross = ( ( CChartSourceCross ) m_source ).CrossTable;
			int rowSize = cross.RowDataList.Count;
			int columnSize = cross.ColDataList.Count;
			List<CDataUnit> rowList = cross.RowDataList;
			List<CDataUnit> colList = cross.ColDataList;
			List<CNumDataItem> numList = cross.NumDataItems;
			int arySize = numList.Count;
			long currentItemSelection;

			m_tableRCSwitched = new DataTable();
			DataTable table = m_tableRCSwitched;
			m_rankingTableRCSwitched = new DataTable();
			DataTable rankingTable = m_rankingTableRCSwitched;

			//キャッシュ
			List<double[,]> doubleCashe = new List<double[,]>();
			List<int[,]> intCashe = new List<int[,]>();

			for ( int i = 0; i < arySize; ++i )
				{
				doubleCashe.Add( cross.GetInnerValues( i ) );
				intCashe.Add( cross.Rankings[i] );
				}


			//出力用テーブルの初期化
			table.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			rankingTable.Columns.Add( "legend", System.Type.GetType( "System.String" ) );
			for ( int i = 0; i < arySize; ++i )
				{
				if ( m_spec.NumSelection.Selected( i ) )
					{
					table.Columns.Add( numList[i].Name, System.Type.GetType( "System.Double" ) );
					rankingTable.Columns.Add( numList[i].Name, System.Type.GetType( "System.Double" ) );
					}
				}

			List<int> currentSelectedOrder = m_spec.NumSelection.ExtractSelectedOrders( numList );
			currentItemSelection = m_spec.ItemSelection;
			// -1 maps to rowSize with the total-row min/max, so this layout fixes a row.
			if ( currentItemSelection == -1 )
				{
				currentItemSelection = rowSize;
				m_minMaxCurrent = cross.GetMinMaxValueTotalRow( currentSelectedOrder );
				}
			else
				{
				m_minMaxCurrent = cross.GetMinMaxValueSpecifiedRow( currentItemSelection, currentSelectedOrder );
				}
			// Totals are indexed by numeric item, so unselected items keep 0.
			m_totalsForDoughnut = new double[arySize];
			for ( int i = 0; i < arySize; ++i )
				{
				m_totalsForDoughnut[i] = 0.0;
				}
			bool isRealData = false;

			//行ごとにいくつかのデータ列を生成する。
			for ( int columnIndex = 0; columnIndex < columnSize; ++columnIndex )
				{

				DataRow row = table.NewRow();
				row["legend"] = colList[columnIndex].Name;

				DataRow rankingRow = rankingTable.NewRow();
				rankingRow["legend"] = colList[columnIndex].Name;
				for ( int i = 0; i < arySize; ++i )
					{
					if ( m_spec.NumSelection.Selected( i ) )
						{
						double currentValue = doubleCashe[i][(int)currentItemSelection, columnIndex];
						if ( double.IsNaN( currentValue ) )
							{
							currentValue = 0.0;
							}
						else
							{
							isRealData = true;
							}

						row[numList[i].Name] = ( currentValue >= 0.0 ) ? currentValue : -currentValue;
						m_totalsForDoughnut[i] += currentValue;

						if ( cross.IsRankingEnabled( i ) )
							{
							rankingRow[numList[i].Name] = intCashe[i][(int)currentItemSelection, columnIndex];
							}
						}
					}

				table.Rows.Add( row );
				rankingTable.Rows.Add( rankingRow );
				}

			if ( !isRealData )
				{
				throw new CExceptionOfNoData( "対象データがありません。" );
				}
			}


		/// <summary>
		/// Registers one CCustomTooltipValue under FOR_DUMMY and makes that key the whole format
		/// string. Every tooltip therefore goes through that object, which carries the spec's
		/// value, name and rank visibility flags, a value of 0.0 and this creator.
		/// </summary>
		protected
		override
		void
			ProcessTooltip( UltraChart chart )
			{
			//データラベルのデフォルトデータはあえて使わない。
			CCustomTooltipValue labelOfDummy = new CCustomTooltipValue(
				m_spec.NumAxis.VisibleTooltipValue,
				m_spec.NumAxis.VisibleTooltipName,
				m_spec.NumAxis.VisibleTooltipRank,
				0.0,
				this
				);
			m_labelHash.Add( "FOR_DUMMY", labelOfDummy );
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
			}


		/// <summary>
		/// The chart's column context counts the legend column at index 0, so 1 is subtracted to
		/// get the data column index passed to GetDataStringOfPies.
		/// </summary>
		public
		override
		string
			GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
			{
			return SCSpecElement.GetDataStringOfPies( ( ( CChartSourceCross ) m_source ).CrossTable, m_spec, IdentChartCategory(), rowContext, columnContext - 1 );
			}
		/// <summary>
		/// The column context is used without the -1 of GetDataStringAt, so it indexes the ranking
		/// table's own columns, legend included.
		/// </summary>
		public
		override
		string
			GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
			{
			// An unset (DBNull) cell, of an item without ranking, is shown as no text.
			if ( RankingTableForUltraChart.Rows[rowContext].IsNull( columnContext ) ) return "";
			// The cast works because rank columns are created as Double. A rank of 0 is shown as
			// empty text, like an unset cell.
			double value = ( double ) RankingTableForUltraChart.Rows[rowContext][columnContext];
			if ( value == 0 )
				{
				return "";
				}
			return value.ToString();
			}

        }
    }
