/*
 * Builds a grid of small radar charts inside one composite chart, with one radar per value column.
 * The TableForUltraChart getter picks the cross-table layout from IdentChartCategory and runs one
 * converter. That converter fills m_table or m_tableRCSwitched plus a ranking table, and through
 * AxisRange it also sets m_axisRange and m_minMaxCurrent. DrawChart reads that table and creates a
 * series, chart area, radar layer and caption for each value column, up to 36. It then applies the
 * numeric axis range and adds hidden column-chart series in a zero-size area so the legend shows
 * one colored entry per radar. DetectRowColumnFromEventArg maps a chart event back to a
 * cross-table row and column using the same category switch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Composite-chart creator that lays out one radar per value column; besides the caption label
	/// it works through the inherited m_spec, m_source, table and range fields.
	/// </summary>
	class CChartCreatorRadarDivorced : VCChartCreatorCross
	{
		/// <summary>
		/// Never shown on screen: DrawChart sets its Text and Font to each caption in turn and
		/// reads its Width and the font height to place the caption annotation.
		/// </summary>
		private Label m_labelCaptionMulti = new Label();

		//-----------------------------------------------------------------------
		//内　　容：コンストラクタ
		//引　　数：なし
		//戻 り 値：なし
		//-----------------------------------------------------------------------
		public CChartCreatorRadarDivorced()
            : base()
		{
		}
		//-----------------------------------------------------------------------
		//内　　容：ウルトラチャートに対応したカテゴリを特定する
		//引　　数：なし
		//戻 り 値：レポートビルダーのChartTypesOnSpec
		//-----------------------------------------------------------------------
		public override EWhichUltraChart CategoryOfUltraChart
		{
			// Reports the composite category, which matches DrawChart setting ChartType.Composite.
			get
			{
//COMPO
				return EWhichUltraChart.WUC_COMPO;
			}
		}
		//-----------------------------------------------------------------------
		protected override DataTable TableForUltraChart
		{
			get
			{
				// The category combines three things: whether numbers run along rows or columns,
				// whether one or several numerics are selected, and the row/column switch. Every
				// RCSWOFF case returns m_table and every RCSWON case returns m_tableRCSwitched,
				// the field its converter fills.
				EChartCategoryFromSpec eToken = IdentChartCategory();
				switch ( eToken )
				{
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
						// Single-numeric layouts reuse the inherited converters; the default
						// branch falls back to the same switch-off path.
						ConvertType6();
						return m_table;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						ConvertType5();
						return m_tableRCSwitched;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						ConvertRCSOffMultiNumRow();
						return m_table;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						ConvertRCSOnMultiNumRow();
						return m_tableRCSwitched;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						ConvertRCSOffMultiNumCol();
						return m_table;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						ConvertRCSOnMultiNumCol();
						return m_tableRCSwitched;
					//---------------------------------------------
					default:
						ConvertType6();
						return m_table;
				}
			}
		}
		//-----------------------------------------------------------------------
		//内　　容：数値軸の範囲
		//引　　数：なし
		//-----------------------------------------------------------------------
		protected override CMinMaxVal AxisRange
		{
			get
			{
				// An enabled, explicit range is returned as is; otherwise the range is recomputed
				// from the data on each call and cached in m_axisRange.
				if ( m_axisRange != null && m_axisRange.m_enabled == true )
				{//自動的でない
					return m_axisRange;
				}
				//自動計算
				CCrossTableDummyValContents cContents
					= new CCrossTableDummyValContents((
					(CChartSourceCross)m_source).CrossTable);
				int nRow = cContents.RowDataList.Count;
				int nCol = cContents.ColDataList.Count;
				// Only the first selected numeric's id is used, and only by the single-numeric and
				// default cases.
				int nNum = m_spec.NumSelection.GetSelectedNumId( 0 );//NOTE:マルチか1以外での実行は不可
				long lItem = m_spec.ItemSelection;
				// Positions of the selected numerics, passed to the multi-numeric min/max helpers
				// so unselected numerics do not widen the range.
				List<int> nSelectedNameOrders = m_spec.NumSelection.ExtractSelectedOrders(cContents.NumDataItems);
				EChartCategoryFromSpec eToken = IdentChartCategory();
				switch ( eToken )
				{
					//---------------------------------------------合計値
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						// With one numeric selected, the range spans that numeric over the whole
						// table.
						m_minMaxCurrent = cContents.GetMinMaxValue( nNum );
						break;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						// ItemSelection -1 stands for the total (合計): the range then covers the
						// total row across the selected numerics, otherwise just the chosen item's
						// row. This matches ConvertRCSOffMultiNumRow, which reads row lItem.
						if ( lItem == -1 ) //合計
						{
							m_minMaxCurrent = cContents.GetMinMaxValueTotalRow( nSelectedNameOrders );
						}
						else
						{
							m_minMaxCurrent = cContents.GetMinMaxValueSpecifiedRow( lItem, nSelectedNameOrders );
						}
						break;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						// The switched row layout reads column lItem in ConvertRCSOnMultiNumRow,
						// so the range is taken over a column here.
						if ( lItem == -1 ) //合計
						{
							m_minMaxCurrent = cContents.GetMinMaxValueTotalColumn( nSelectedNameOrders );
						}
						else
						{
							m_minMaxCurrent = cContents.GetMinMaxValueSpecifiedColumn( lItem, nSelectedNameOrders );
						}
						break;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						if ( lItem == -1 ) //合計
						{
							lItem = nCol;
							// With numbers along columns and the switch off,
							// ConvertRCSOffMultiNumCol reads column lItem, so both the total and
							// the specified case use the column helpers.
							m_minMaxCurrent = cContents.GetMinMaxValueTotalColumn( nSelectedNameOrders );
						}
						else
						{
							m_minMaxCurrent = cContents.GetMinMaxValueSpecifiedColumn( lItem, nSelectedNameOrders );
						}
						break;
					//---------------------------------------------
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						if ( lItem == -1 ) //合計
						{
							lItem = nRow;
							// The switched column layout reads row lItem, so the row helpers are
							// used.
							m_minMaxCurrent = cContents.GetMinMaxValueTotalRow( nSelectedNameOrders );
						}
						else
						{
							m_minMaxCurrent = cContents.GetMinMaxValueSpecifiedRow( lItem, nSelectedNameOrders );
						}
						break;
					//---------------------------------------------
					default:
						m_minMaxCurrent = cContents.GetMinMaxValue( nNum );
						break;
				}

				//---------------------------------------------
				m_axisRange = CalcNumAxisMinMax( m_minMaxCurrent );
				return m_axisRange;
			}
		}
		//-----------------------------------------------------------------------
		protected void ConvertRCSOffMultiNumRow()
		{
			//チャートスペックにしたがって
			//インデックス     軸方向名     項目名 Val順位
			//dr["idx"]など    向こう側   手前側　 値の   同左
			//---------------------------------------------------------------------
			CCrossTableContents	cContents = ((CChartSourceCross)m_source).CrossTable;
			int nRow = cContents.RowDataList.Count;
			int nCol = cContents.ColDataList.Count;
			List<CDataUnit> cCols = cContents.ColDataList;

            //--------------
			m_table = new DataTable();
			// Output shape: one row per cross-table column item, labelled in "legend", and one
			// Double column per selected numeric, named after it. For a 3-row, 4-column cross
			// table with two selected numerics and ItemSelection 1, m_table gets four rows, each
			// holding both numerics' values from row 1.
			DataTable dtable = m_table;
			
			// The ranking table mirrors m_table's rows but only gains a column for a selected
			// numeric whose ranking is enabled.
			m_rankingTable = new DataTable();
			DataTable rtable = m_rankingTable;

			dtable.Columns.Add( "legend" , Type.GetType("System.String") );
			rtable.Columns.Add( "legend" , Type.GetType("System.String") );
			//---------------------
			List<CNumDataItem> cNums = cContents.NumDataItems;
			int nNum = cNums.Count;

			List<double [,]> aInnerValues = new List<double [,]>();
			List<int [,]> aRankings = new List<int [,]>();

			// Inner values and rankings are fetched for every numeric, selected or not, so
			// aInnerValues[n] and aRankings[n] stay aligned with index n in cNums.
			for ( int n = 0; n < nNum; n++ )
			{
				aInnerValues.Add( cContents.GetInnerValues( n ) );
				aRankings.Add( cContents.Rankings[ n ] );
				if ( m_spec.NumSelection.Selected( n ) == true )
				{

					// Column names come from the numeric names, so two selected numerics sharing a
					// name would make Columns.Add throw a DuplicateNameException.
					dtable.Columns.Add(cNums[n].Name, Type.GetType("System.Double"));
					if (cContents.IsRankingEnabled(n) == true)
					{
						rtable.Columns.Add(cNums[n].Name, Type.GetType("System.Double"));
					}
				}
			}

			m_spec.NumSelection.ExtractSelectedOrders( cNums );
			long lItem = m_spec.ItemSelection;
			// -1 means the total; it is redirected to index nRow, one past the last real row, so
			// the inner value and ranking arrays must have a slot at that index.
			if ( lItem == -1 )
			{
				lItem = nRow;
			}
			// Evaluating AxisRange here computes and caches m_axisRange and m_minMaxCurrent
			// alongside the table.
			m_axisRange = AxisRange;
			bool existsNonNull = false;

			for ( int c = 0; c < nCol; c++ )
			{
				// dr and rr are created and added together, so both tables keep the same row
				// order.
				DataRow dr = dtable.NewRow();
				dr["legend"] = cCols[c].Name;
				DataRow rr = rtable.NewRow();
				rr["legend"] = cCols[c].Name;

				for ( int n = 0; n < nNum; n++ )
				{
					//チェックがついていればDataRowに追加する
					if ( m_spec.NumSelection.Selected( n ) == true )
					{
                        // データ一枚あたりの値
						double val = aInnerValues[n][lItem, c];
						// NaN marks a missing cell. It is stored as DBNull so the radar's null
						// handling (zero or not plotted) applies instead of a NaN being drawn.
						if (double.IsNaN(val))
						{
							dr[cNums[n].Name] = DBNull.Value;
						}
						else
						{
							dr[cNums[n].Name] = val;
							// A single real value anywhere is enough to avoid the no-data
							// exception.
							existsNonNull = true;
                        }

                        // データ一枚あたりのランキング
						if (cContents.IsRankingEnabled(n) == true)
						{
							// Ranking cells are written only for ranking-enabled numerics, the
							// only ones with a column in rtable.
							rr[cNums[n].Name] = aRankings[n][lItem, c];
						}
					}

				}
				dtable.Rows.Add(dr);
				rtable.Rows.Add(rr);
			}

			// Thrown when every selected cell was NaN, when no numeric is selected, or when there
			// are no column items, since the flag then never becomes true.
			if (existsNonNull == false)
			{
				throw new CExceptionOfNoData("対象データがありません。");
			}
		}
		//-----------------------------------------------------------------------
		protected void ConvertRCSOffMultiNumCol()
		{
			//チャートスペックにしたがって
			//インデックス     軸方向名     項目名 Val順位
			//dr["idx"]など    手前側   向こう側   同左   値の
			//---------------------------------------------------------------------
			CCrossTableContents	cContents = ((CChartSourceCross)m_source).CrossTable;
			int nRow = cContents.RowDataList.Count;
			int nCol = cContents.ColDataList.Count;
			List<CDataUnit> cRows = cContents.RowDataList;
			List<CDataUnit> cCols = cContents.ColDataList;

            //--------------
			m_table = new DataTable();
			// Transposed relative to the row version: one row per selected numeric, labelled with
			// its name, and one Double column per cross-table row item, named by its index "0",
			// "1" and so on. With two selected numerics, three row items and ItemSelection 2, the
			// table has two rows whose columns "0" to "2" hold the values at [r, 2].
			DataTable dtable = m_table;

			m_rankingTable = new DataTable();
			DataTable rtable = m_rankingTable;

			dtable.Columns.Add( "legend" , Type.GetType("System.String") );
			rtable.Columns.Add( "legend" , Type.GetType("System.String") );
			//---------------------
			List<CNumDataItem> cNums = cContents.NumDataItems;
			int nNum = cNums.Count;

			List<double [,]> aInnerValues = new List<double [,]>();
			List<int [,]> aRankings = new List<int [,]>();

			for ( int n = 0; n < nNum; n++ )
			{
				aInnerValues.Add( cContents.GetInnerValues( n ) );
				aRankings.Add( cContents.Rankings[ n ] );
			}

			for ( int r = 0; r < nRow; r++ )
			{
				// Both tables get a column for every row item, whether or not any numeric has
				// ranking.
				dtable.Columns.Add( r.ToString() , Type.GetType("System.Double") );
				rtable.Columns.Add( r.ToString() , Type.GetType("System.Double") );
			}

			m_spec.NumSelection.ExtractSelectedOrders( cNums );
			long lItem = m_spec.ItemSelection;
			// -1 selects the total, placed at column index nCol, one past the last real column.
			if ( lItem == -1 )
			{
				lItem = nCol;
			}
			m_axisRange = AxisRange;
			bool existsNonNull = false;

			for ( int n = 0; n < nNum; n++ )
			{
				//チェックがついているもののみ
				if ( m_spec.NumSelection.Selected( n ) == true )
				{
					DataRow dr = dtable.NewRow();
					dr["legend"] = cNums[n].Name;
					DataRow rr = rtable.NewRow();
					rr["legend"] = cNums[n].Name;

					for ( int r = 0; r < nRow; r++ )
					{
						//全部取る
						double val = aInnerValues[n][r, lItem];
						if (double.IsNaN(val))
						{
							dr[r.ToString()] = DBNull.Value;
						}
						else
						{
							dr[r.ToString()] = val;
							existsNonNull = true;
						}
						if (cContents.IsRankingEnabled(n) == true)
						{
							// Ranking cells of numerics without ranking stay null rather than
							// being removed, since the columns are shared.
							rr[r.ToString()] = aRankings[n][r, lItem];
						}
					}
					// Both rows are added together, so the ranking table keeps one row per
					// selected numeric in the same order as m_table.
					dtable.Rows.Add( dr );
					rtable.Rows.Add( rr );
				}
			}

			if (existsNonNull == false)
			{
				throw new CExceptionOfNoData("対象データがありません。");
			}
		}
		//-----------------------------------------------------------------------
		//戻 り 値：なし
		//-----------------------------------------------------------------------
		protected void ConvertRCSOnMultiNumRow()
		{
			//チャートスペックにしたがって
			//インデックス     軸方向名     項目名 Val順位
			//向こう側   手前側	dr["idx"]など  　値の   手前同様
			//---------------------------------------------------------------------
			CCrossTableContents	cContents = ((CChartSourceCross)m_source).CrossTable;
			int nRow = cContents.RowDataList.Count;
			int nCol = cContents.ColDataList.Count;
			List<CDataUnit> cRows = cContents.RowDataList;

            //--------------
			m_tableRCSwitched = new DataTable();
			// Switched counterpart of ConvertRCSOffMultiNumRow: one row per cross-table row item
			// and one column per selected numeric. Values are taken from column lItem and written
			// to m_tableRCSwitched and m_rankingTableRCSwitched.
			DataTable dtable = m_tableRCSwitched;

			m_rankingTableRCSwitched = new DataTable();
			DataTable rtable = m_rankingTableRCSwitched;

			dtable.Columns.Add( "legend" , Type.GetType("System.String") );
			rtable.Columns.Add( "legend" , Type.GetType("System.String") );
			//---------------------
			List<CNumDataItem> cNums = cContents.NumDataItems;
			int nNum = cNums.Count;

			List<double [,]> aInnerValues = new List<double [,]>();
			List<int [,]> aRankings = new List<int [,]>();

			for ( int n = 0; n < nNum; n++ )
			{
				aInnerValues.Add( cContents.GetInnerValues( n ) );
				aRankings.Add( cContents.Rankings[ n ] );
				if ( m_spec.NumSelection.Selected( n ) == true )
				{
					dtable.Columns.Add(cNums[n].Name, Type.GetType("System.Double"));
					// Unlike the unswitched version, every selected numeric gets a ranking column;
					// cells of numerics without ranking are left null.
					rtable.Columns.Add(cNums[n].Name, Type.GetType("System.Double"));
				}
			}

			m_spec.NumSelection.ExtractSelectedOrders( cNums );
			long lItem = m_spec.ItemSelection;
			if ( lItem == -1 )
			{
				// -1 maps to the total at column index nCol.
				lItem = nCol;
			}
			m_axisRange = AxisRange;
			bool existsNonNull = false;

			for ( int r = 0; r < nRow; r++ )
			{
				DataRow dr = dtable.NewRow();
				dr["legend"] = cRows[r].Name;
				DataRow rr = rtable.NewRow();
				rr["legend"] = cRows[r].Name;

				for ( int n = 0; n < nNum; n++ )
				{
					//チェックがついていればDataRowに追加する
					if ( m_spec.NumSelection.Selected( n ) == true )
					{
                        // データ一枚あたりの値
						double val = aInnerValues[n][r, lItem];
						if (double.IsNaN(val))
						{
							dr[cNums[n].Name] = DBNull.Value;
						}
						else
						{
							dr[cNums[n].Name] = val;
							existsNonNull = true;
                        }

                        // データ一枚あたりのランキング
						if (cContents.IsRankingEnabled(n) == true)
						{
							rr[cNums[n].Name] = aRankings[n][r, lItem];
						}
					}

				}
				dtable.Rows.Add( dr );
				rtable.Rows.Add( rr );
			}

			if (existsNonNull == false)
			{
				throw new CExceptionOfNoData("対象データがありません。");
			}
		}
		//-----------------------------------------------------------------------
		//戻 り 値：なし
		//-----------------------------------------------------------------------
		protected void ConvertRCSOnMultiNumCol()
		{
			//チャートスペックにしたがって
			//インデックス     軸方向名     項目名 Val順位
			//向こう側   手前側	dr["idx"]など  　値の   向こう側同様
			//---------------------------------------------------------------------
			CCrossTableContents	cContents = ((CChartSourceCross)m_source).CrossTable;
			int nRow = cContents.RowDataList.Count;
			int nCol = cContents.ColDataList.Count;

            //--------------
			m_tableRCSwitched = new DataTable();
			// Switched counterpart of ConvertRCSOffMultiNumCol: one row per selected numeric and
			// columns "0" to nCol-1 for the column items. Values are taken from row lItem.
			DataTable dtable = m_tableRCSwitched;

			m_rankingTableRCSwitched = new DataTable();
			DataTable rtable = m_rankingTableRCSwitched;

			dtable.Columns.Add( "legend" , Type.GetType("System.String") );
			rtable.Columns.Add( "legend" , Type.GetType("System.String") );
			//---------------------
			List<CNumDataItem> cNums = cContents.NumDataItems;
			int nNum = cNums.Count;

			List<double [,]> aInnerValues = new List<double [,]>();
			List<int [,]> aRankings = new List<int [,]>();

			for ( int n = 0; n < nNum; n++ )
			{
				aInnerValues.Add( cContents.GetInnerValues( n ) );
				aRankings.Add( cContents.Rankings[ n ] );
			}

			for ( int c = 0; c < nCol; c++ )
			{
				dtable.Columns.Add( c.ToString()  , Type.GetType("System.Double") );
				rtable.Columns.Add( c.ToString()  , Type.GetType("System.Double") );
			}

			m_spec.NumSelection.ExtractSelectedOrders( cNums );
			long lItem = m_spec.ItemSelection;
			if ( lItem == -1 )
			{
				// -1 maps to the total at row index nRow.
				lItem = nRow;
			}
			m_axisRange = AxisRange;
			bool existsNonNull = false;

			for ( int n = 0; n < nNum; n++ )
			{
				//チェックがついているもののみ
				if ( m_spec.NumSelection.Selected( n ) == true )
				{
					DataRow dr = dtable.NewRow();
					dr["legend"] = cNums[n].Name;
					DataRow rr = rtable.NewRow();
					rr["legend"] = cNums[n].Name;

					for ( int c = 0; c < nCol; c++ )
					{
						//全部取る
						double val = aInnerValues[n][lItem, c];
						if (double.IsNaN(val))
						{
							dr[c.ToString()] = DBNull.Value;
						}
						else
						{
							dr[c.ToString()] = val;
							existsNonNull = true;
						}
						if (cContents.IsRankingEnabled(n) == true)
						{
							rr[c.ToString()] = aRankings[n][lItem, c];
						}
					}
					dtable.Rows.Add( dr );
					// A ranking row is added here only for a ranking-enabled numeric, so the
					// ranking table can hold fewer rows than m_tableRCSwitched and its row
					// positions need not line up with it.
					if ( cContents.IsRankingEnabled( n ) == true )
					{
						rtable.Rows.Add( rr );
					}
				}
			}

			if (existsNonNull == false)
			{
				throw new CExceptionOfNoData("対象データがありません。");
			}
		}
		//---------------------------------------------------
		//イベント引数から行と列を特定する
		//---------------------------------------------------
		public override bool DetectRowColumnFromEventArg( Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e,
			out int row, out int column )
		{
			bool retVal = true;
			// Layer ids are read as "chartLayer" followed by a 1-based number: for "chartLayer3",
			// lineName is "3" and the parsed index is 2. A shorter id makes Substring throw, and a
			// non-numeric suffix makes int.Parse throw a FormatException.
			string lineName = e.LayerID.Substring( "chartLayer".Length );

			//---------------------------------------------
			EChartCategoryFromSpec eToken = IdentChartCategory();
			switch ( eToken )
			{
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					// Switch off: the layer number picks the row and the event's data column picks
					// the column.
					row = int.Parse( lineName ) - 1;
					column = e.DataColumn;
					break;
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					// Switched: the same values with row and column exchanged.
					column = int.Parse( lineName ) - 1;
					row = e.DataColumn;
					break;
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					// Multi-numeric cases take the fixed index from ItemSelection as it stands. A
					// total selection therefore passes -1 through, not the nRow or nCol index the
					// converters read.
					row = m_spec.ItemSelection;
					column = e.DataColumn;
					break;
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					row = e.DataColumn;
					column = m_spec.ItemSelection;
					break;
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					row = int.Parse( lineName ) - 1;
					column = m_spec.ItemSelection;
					break;
				//---------------------------------------------
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					row = m_spec.ItemSelection;
					column = int.Parse( lineName ) - 1;
					break;
				//---------------------------------------------
				default:
					row = int.Parse( lineName ) - 1;
					column = e.DataColumn;
					break;
			}
// Always reports success; failures surface only as exceptions from parsing.
return retVal;
		}
		//-----------------------------------------------------------------------
		protected override ChartTextCollection GetChartTextCollection()
		{
			// No chart text is supplied for this chart kind.
			return null;
		}
		//-----------------------------------------------------------------------
		protected override void ProcessTooltip( Infragistics.Win.UltraWinChart.UltraChart chart )
		{
			//---------------------
			//タイトル		見出し表示あり	不可		TRUEにする
			//同上			見出し表示なし	不可		TRUEにする
			//Stack			見出し表示あり	不可		TRUEにする
			//Stack			見出し表示なし	不可		TRUEにする
			//FloatingBar	見出し表示あり	不可		TRUEにする
			//FloatingBar	見出し表示なし	不可		TRUEにする
			//
			CCustomTooltipValue stringTable =
				new CCustomTooltipValue(
					m_spec.NumAxis.VisibleTooltipValue,
					m_spec.NumAxis.VisibleTooltipName,
					m_spec.NumAxis.VisibleTooltipRank,
					0.0,
					this );

			// The tooltip value object is stored under the key FOR_DUMMY, and the format string
			// names that key in angle brackets, so the chart fills tooltips from that object.
			m_labelHash.Add( "FOR_DUMMY", stringTable );
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
		}
		//-----------------------------------------------------------------------
		//内　　容：文字列形式の値を取得する
		//-----------------------------------------------------------------------
		public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			// Returns an empty string for every cell, whatever the arguments.
			return "";
		}
		//-----------------------------------------------------------------------
		//内　　容：文字列形式のランキングを取得する
		//-----------------------------------------------------------------------
		public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			// Likewise empty for every ranking.
			return "";
		}
		//---------------------------------------------------------------------
		//内　　容：項目軸の書式を設定する。
		//戻 り 値：なし
		//-----------------------------------------------------------------------
		
		protected override void ProcessItemAxis( Infragistics.Win.UltraWinChart.UltraChart chart, AxisAppearance itemAxis )
		{
			//考慮しない
		}
		//-----------------------------------------------------------------------
		//内　　容：チャートを描画する
		//戻 り 値：なし
		//-----------------------------------------------------------------------
		protected override void DrawChart( Infragistics.Win.UltraWinChart.UltraChart chart )
		{
			//チャートの種類
			SCSpecElement.SetChartType( chart, ChartType.Composite );

			CSpecForRadarChart forRadarAxisChart = m_spec.ForOwnChartTypes.ForRadarChart;

			// CustomSkin makes the chart take its colors from the PaintElements added to each
			// series below.
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

			CChartSourceCross source = (CChartSourceCross)m_source;

//************************************************************
			PaintElement cPaintChartBackground 
				= new PaintElement( m_spec.ChartBackColor );

			chart.BackColor = m_spec.MainBackColor;

			// The plot background uses ChartBackColor with no outline, while MainBackColor fills
			// the whole control.
			chart.Axis.PE = cPaintChartBackground;
			chart.Axis.PE.StrokeWidth = 0;

			// Reading this property runs the converter for the current category, which also
			// refreshes m_axisRange and m_minMaxCurrent used further down.
			DataTable dataTable = TableForUltraChart;
			bool needToTranspose = false;
			int numOfValueColumn = -1;
			int numCount = source.CrossTable.NumDataItems.Count;
			int selectedNums = m_spec.NumSelection.GetSelectedCount();
			// With more than one numeric selected and numbers running along columns, the
			// converters name the value columns "0", "1" and so on. Series then bind by index
			// name, and captions come from the row items.
			if ( selectedNums > 1 &&  source.CrossTable.CrossSpec.NumDirection == CCrossTableSpec.ENumDirection.ND_COL)
			{
				needToTranspose = true;
			}

			//数が３６を超える場合には、３６のみ分割描画
			NumericSeries [] numericSeries;
			// Each column after legend becomes one radar; beyond 36, only the first 36 are drawn.
			// For example, 40 value columns give 36 radars.
			numOfValueColumn = dataTable.Columns.Count - 1;
			if ( numOfValueColumn > 36 )
			{
				numOfValueColumn = 36;
			}
			numericSeries = new NumericSeries [numOfValueColumn];
			
			// Series, areas and layers are cleared first so redrawing the same control does not
			// accumulate them.
			chart.CompositeChart.Series.Clear();

			if ( needToTranspose == true )
			{
				for ( int i = 0; i < numOfValueColumn; i++ )
				{
					numericSeries[i] = new NumericSeries();
					numericSeries[i].Key = (i).ToString();
					// All series share the same table; each picks its own value column, and legend
					// supplies the labels.
					numericSeries[i].Data.DataSource = dataTable;
					numericSeries[i].Data.LabelColumn = "legend";
					// Index names match the columns created by the multi-numeric column
					// converters.
					numericSeries[i].Data.ValueColumn = (i).ToString();
					chart.CompositeChart.Series.Add(numericSeries[i]);
				}
			}
			else
			{
				for ( int i = 0; i < numOfValueColumn; i++ )
				{
					numericSeries[i] = new NumericSeries();
					numericSeries[i].Key = (i).ToString();
					numericSeries[i].Data.DataSource = dataTable;
					numericSeries[i].Data.LabelColumn = "legend";
					numericSeries[i].Data.ValueColumn = dataTable.Columns[i + 1].ColumnName; //先頭は凡例用なので除外する
					chart.CompositeChart.Series.Add(numericSeries[i]);
				}
			}

			chart.CompositeChart.ChartAreas.Clear();
			chart.CompositeChart.ChartLayers.Clear();

			//---------------------------------------------------------------
			//軸間の数
			int gridUnitNumX = 0;
			int gridUnitNumY = 0;
			int i2;
			// Finds the smallest grid that holds all radars: a square i×i if it fits, otherwise
			// i×(i+1). For 5 radars, i=1 gives 1 and 2; i=2 gives 4 (too few) and then 6, so the
			// grid is 2 by 3. 9 radars give 3 by 3, 36 give 6 by 6, and zero radars stop at 1 by
			// 1.
			for ( i2 = 1; true; i2++ )
			{
				if ( i2 * i2 >= numOfValueColumn )
				{
					gridUnitNumX = i2;
					gridUnitNumY = i2;
					break;
				}
				if ( i2 * i2 + i2 >= numOfValueColumn )
				{
					gridUnitNumX = i2;
					gridUnitNumY = i2 + 1;
					break;
				}
			}

			//下端の項目名のスペース
			int offsetYAfterSubtitle = CalcOffsetYAfterSubtitle();

			//軸の総表示域の設定
			int totalWidth = 0;
			int totalHeight = 0;
			int startTotalX = 0;
			int startTotalY = 0;

			// legendSizeRate is the share left for the radars: with SizeRateInFloat 0.2 it is 0.8,
			// and with the legend hidden the whole size is used.
			float legendSizeRate = 1.0f;
			if ( m_spec.Legend.Visible == true )
			{
				legendSizeRate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
			}

			CSpecLegend.ELegendLocation eloc = m_spec.Legend.Location;

			// The legend side decides which edge is freed. Left: width 800 and rate 0.8 give
			// totalWidth 640 and startTotalX 800-640-9 = 151, pushing the grid right; right keeps
			// x at 0. Top and bottom shrink only the height below the subtitle offset: top puts
			// the grid at the bottom edge, and bottom starts it at the offset.
			switch ( eloc )
			{
				case CSpecLegend.ELegendLocation.LC_LEFT	:
					totalWidth = ( int ) ( chart.Width * legendSizeRate );
					startTotalX = chart.Width - totalWidth - 9;
					totalHeight = chart.Height - offsetYAfterSubtitle;
					startTotalY = offsetYAfterSubtitle;
					break;
				case CSpecLegend.ELegendLocation.LC_RIGHT	:
					totalWidth = ( int ) ( chart.Width * legendSizeRate );
					startTotalX = 0;
					totalHeight = chart.Height - offsetYAfterSubtitle;
					startTotalY = offsetYAfterSubtitle;
					break;
				case CSpecLegend.ELegendLocation.LC_TOP		:
					totalWidth = chart.Width - 4; //上端になるので左側を0にして左右ともあける
					startTotalX = 0;
					totalHeight = ( int ) ( ( chart.Height - offsetYAfterSubtitle ) * legendSizeRate );
					startTotalY = chart.Height - totalHeight;
					break;
				case CSpecLegend.ELegendLocation.LC_BOTTOM	:
					totalWidth = chart.Width - 4;
					startTotalX = 0;
					totalHeight = ( int ) ( ( chart.Height - offsetYAfterSubtitle ) * legendSizeRate );
					startTotalY = offsetYAfterSubtitle;
					break;
			}

			//軸の横縦の数が縦に長い表示域だったら）、向きを入れ替える
			int realXGridUnitNum;
			int realYGridUnitNum;

			// The larger grid count goes along the longer side, so a 2 by 3 grid in a wide area
			// becomes 3 across and 2 down.
			if ( totalWidth >= totalHeight )
			{
				//横に長い場合は横方向の数を多くする
				realXGridUnitNum = gridUnitNumY;
				realYGridUnitNum = gridUnitNumX;
			}
			else
			{
				//縦に長い場合は縦方向の数を多くする
				realXGridUnitNum = gridUnitNumX;
				realYGridUnitNum = gridUnitNumY;
			}

			ChartType unitChartType = ChartType.RadarChart;

			//ChartArea定義用配列
			ChartArea[] ca = new ChartArea [numOfValueColumn];

			//アノテーションはChartAreaの内側に描画されるので、
			//外側に描画するためには、何かひと工夫が必要。

			Font captionFont = new Font( "Meiryo UI", 8 );
			// Caption and axis label color is derived from the main background color.
			Color fontColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			// Integer division, so any leftover pixels stay unused at the right and bottom.
			int unitWidth = totalWidth / realXGridUnitNum;
			int unitHeight = totalHeight / realYGridUnitNum;

			int margineX = unitWidth / 2;
			int margineY = unitHeight / 2;

			List<CDataUnit> cDataItemsRealRows;

            // In the transposed or single-numeric case, captions and legend entries come from
            // these items: the row items, or the column items when rows and columns are switched.
            if (m_spec.RowColSwitched == false)
            {//表組一覧からの数値軸方向が横:表示数値が各行に「件名」の状態
                cDataItemsRealRows = source.CrossTable.RowDataList;
            }
            else
            {//表示数値の各列に件名が表示される状態
                cDataItemsRealRows = source.CrossTable.ColDataList;
            }

			////レーダー媒体用
			
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
			chart.Axis.Y.RangeType = AxisRangeType.Custom;
			//------------------------------
			double implMin;
			double implMax;
			// In automatic mode the bottom comes from the rounded AxisRange minimum, but the top
			// is the raw data maximum from m_minMaxCurrent. Both are written back into the spec's
			// NumAxis range. Manual mode uses the spec's range and interval directly.
			if ( m_spec.NumAxis.AutoMinMaxRange == true )
			{
				implMin = AxisRange.m_dMin;
				implMax = m_minMaxCurrent.m_dMax;
				m_spec.NumAxis.RangeMin = implMin;
				m_spec.NumAxis.RangeMax = implMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				//間隔文字列
                chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
			}
			else
			{
				//ダイアログの値になっているはずだ
				implMin = m_spec.NumAxis.RangeMin;
				implMax = m_spec.NumAxis.RangeMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				//間隔文字列
				chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}

            chart.Axis.Y.RangeMin = implMin;
            chart.Axis.Y.RangeMax = implMax;
			chart.Axis.Y.Labels.FontColor = fontColor;
			// The label format is derived from the final range and the comma setting.
			chart.Axis.Y.Labels.ItemFormatString 
				= SCSpecElement.CreateItemFormatString( chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma );
			chart.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
			chart.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			chart.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
			chart.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
			chart.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;

            //------------------------
			for ( int u = 0; u < numOfValueColumn; u++ )
			{
				ca[u] = new ChartArea();
				chart.CompositeChart.ChartAreas.Add( ca[u] );
				// Fills the grid row by row: with 3 across, radar 4 sits at xIndex 1, yIndex 1.
				// Subtracting the index makes neighbouring areas overlap by one pixel, so with
				// unitWidth 200 that area starts at startTotalX + 199.
				int xIndex = u % realXGridUnitNum;
				int yIndex = u / realXGridUnitNum;

				ca[u].Bounds = new Rectangle
					( startTotalX + xIndex * unitWidth - xIndex, 
					startTotalY + yIndex * unitHeight - yIndex, 
					unitWidth, 
					unitHeight );

				ca[u].Border.Color = Color.Blue;
				////ChartLayerAppearanceの準備
				ChartLayerAppearance chartLayerAppearance
					= new ChartLayerAppearance ();
				chartLayerAppearance.ChartType = unitChartType;
				RadarChartAppearance radarAppearance = null;
				radarAppearance = new RadarChartAppearance();
                // Spline rendering uses tension 0.5; 0 draws straight segments.
                if (m_spec.ForOwnChartTypes.ForRadarChart.Spline == true)
                {
                    radarAppearance.SplineTension = 0.5f;
                }
                else
                {
                    radarAppearance.SplineTension = 0f;
                }

                // Null handling values other than zero and don't-plot leave the appearance's
                // default.
                switch (m_spec.NullHandling)
                {
                    case ENullHandling.NH_ZERO:
                        radarAppearance.NullHandling = NullHandling.Zero;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        radarAppearance.NullHandling = NullHandling.DontPlot;
                        break;
                }
				radarAppearance.LineThickness = 3;
                chartLayerAppearance.ChartTypeAppearance = radarAppearance;
				chartLayerAppearance.ChartArea = ca[u];
				// Each radar gets its own layer, bound to its area and holding only its series.
				chart.CompositeChart.ChartLayers.Add( chartLayerAppearance );
				chartLayerAppearance.Series.Add( numericSeries[u] );
				PaintElement pe = new PaintElement();
				// Colors cycle through the spec palette by modulo, with the same index the legend
				// entry uses below, so each radar matches its legend color.
				pe.Fill = m_spec.ElementColorSetting.ElementColors[u % CChartConst.MAX_LEGEND_COLOR_COUNT].MainColor;
				chart.Series[u].PEs.Add( pe );

				//文字列作って
				//ピタッと左隅に出す
				//キャプション
				CDraggableAnnotation captionMulti = new CDraggableAnnotation();
				captionMulti.Draggable =  CDraggableAnnotation.EDraggable.INDRAGGABLE;
				string currentSeriesValueColumn;
				// Caption text is the item name in the transposed or single-numeric case,
				// otherwise the numeric name stored as the series value column. cDataItemsRealRows
				// must have at least as many items as there are radars here.
				if (needToTranspose == true || selectedNums == 1)
                {
					currentSeriesValueColumn = cDataItemsRealRows[u].Name;
				}
				else
				{
					currentSeriesValueColumn = numericSeries[u].Data.ValueColumn;
				}
				captionMulti.Text = currentSeriesValueColumn;
				captionMulti.TextStyle.Font = captionFont;
				captionMulti.TextStyle.FontColor = fontColor;//色
				m_labelCaptionMulti.Text = currentSeriesValueColumn;
				m_labelCaptionMulti.Font = captionFont;
				// Position is given in plot coordinates so the caption can be pinned near the
				// area's top-left corner.
				captionMulti.Location.Type = LocationType.PlotCoordinates;
				//FillColor と PEFillorの両方が必要
				captionMulti.FillColor = Color.Transparent;
				captionMulti.PE.FillOpacity = 0;
				captionMulti.Border.Thickness = 0;

				// The offset from the area's top-left is half the measuring label's width plus 2
				// across and one font height plus 1 down. It uses the same one-pixel overlap shift
				// as the area bounds.
				int offsetXPosition = startTotalX + xIndex * unitWidth - xIndex + m_labelCaptionMulti.Width / 2 + 2;
				int offsetYPosition = startTotalY + yIndex * unitHeight - yIndex + ( int ) m_labelCaptionMulti.Font.GetHeight() + 1;

				captionMulti.Location.LocationX = offsetXPosition;
				captionMulti.Location.LocationY = offsetYPosition;

				chart.Annotations.Add( captionMulti );
			}

			//凡例用ダミーテーブルの作成
			DataTable dummyTableForLegend = DummyTableForUltraChartLegend;
			//凡例のためNumericSeries
			NumericSeries[] dummyNumericSeriesForLegend 
				= new NumericSeries [numOfValueColumn];

			//--------------------
			//------------------------
			for ( int i = 0; i < numOfValueColumn; i++ )
			{//凡例の分の新しいNumericSeriesを作る
				// One hidden series per radar, bound to the legend dummy table through the column
				// named after the caption text; its Label is what the legend shows.
				NumericSeries ns = new NumericSeries();
				ns.Data.DataSource = dummyTableForLegend;
				ns.Data.LabelColumn = "name";
				if (needToTranspose == true || selectedNums == 1)
                {
					ns.Label = cDataItemsRealRows[i].Name;
					ns.Data.ValueColumn = cDataItemsRealRows[i].Name;
				}
				else
				{
					ns.Label = numericSeries[i].Data.ValueColumn;
					ns.Data.ValueColumn = numericSeries[i].Data.ValueColumn;
				}
				chart.CompositeChart.Series.Add( ns );
				dummyNumericSeriesForLegend[i] = ns;
			}
			//------------------------
			////凡例のX軸用の設定
			AxisItem xAxis = new AxisItem();
			xAxis.LineThickness = 1;
			xAxis.OrientationType = AxisNumber.X_Axis;
			xAxis.DataType = AxisDataType.String;
			xAxis.SetLabelAxisType = Infragistics.UltraChart.Core.Layers.SetLabelAxisType.ContinuousData;
			xAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			xAxis.Labels.FontColor = fontColor;
			////凡例のY軸用の設定
			AxisItem yAxis = new AxisItem();
			yAxis.LineThickness = 1;
			yAxis.OrientationType = AxisNumber.Y_Axis;
			yAxis.DataType = AxisDataType.Numeric;
			yAxis.Labels.ItemFormat = AxisItemLabelFormat.Percent;
			yAxis.RangeType = AxisRangeType.Automatic;
			yAxis.TickmarkStyle = AxisTickStyle.DataInterval;
			yAxis.Labels.FontColor = fontColor;

			AxisItem yAxis2 = new AxisItem();
			yAxis2.LineThickness = 1;
			yAxis2.OrientationType = AxisNumber.Y2_Axis;
			yAxis2.DataType = AxisDataType.Numeric;
			yAxis2.Labels.ItemFormat = AxisItemLabelFormat.Percent;
			yAxis2.RangeType = AxisRangeType.Automatic;
			yAxis2.TickmarkStyle = AxisTickStyle.DataInterval;
			yAxis2.Labels.FontColor = fontColor;

			////凡例相手用のChartLayer
			ChartLayerAppearance chartLayerAppearanceForLegend = new ChartLayerAppearance();
			// The legend series live in a column-chart layer whose area has zero size, so only the
			// legend entries it produces are visible.
			chartLayerAppearanceForLegend.ChartType = ChartType.ColumnChart;
			ChartArea caLegend = new ChartArea();
			caLegend.Bounds = new Rectangle( 0, 0, 0, 0 );
			caLegend.Border.Color = Color.Transparent;
			chart.CompositeChart.ChartAreas.Add( caLegend );
			chartLayerAppearanceForLegend.ChartArea = caLegend;
			chartLayerAppearanceForLegend.AxisX = xAxis;
			chartLayerAppearanceForLegend.AxisY = yAxis;
			chartLayerAppearanceForLegend.AxisY2 = yAxis2;
			chartLayerAppearanceForLegend.SwapRowsAndColumns = true;

			CSpecColor[] ElementColorsForLegend = m_spec.ElementColorSetting.ElementColors;
			// The palette's transparency percentage becomes an alpha byte, applied to both
			// gradient colors and to the opacity.
			byte transLevelForLegend = CChartConst.ConvertTransPercentToAlphaLevel( m_spec.ElementColorSetting.TransparentPercent );

			for ( int i = 0; i < numOfValueColumn; i++ )
			{
				chartLayerAppearanceForLegend.Series.Add( dummyNumericSeriesForLegend[i] );//本来はchartのコレクションだがやっつけ
				// Paint elements already on the series are removed first so only the one built
				// here is used.
				dummyNumericSeriesForLegend[i].PEs.Clear();
				PaintElement wPETF = new PaintElement();
				CSpecColor csp = ElementColorsForLegend[i % CChartConst.MAX_LEGEND_COLOR_COUNT];
				wPETF.FillGradientStyle = csp.FillGradientStyle;
				wPETF.Hatch = csp.Hatch;
				wPETF.ElementType = PaintElementType.Gradient;
				wPETF.Fill = Color.FromArgb( transLevelForLegend, csp.MainColor );
				wPETF.FillStopColor = Color.FromArgb( transLevelForLegend, csp.SubColor );
				wPETF.FillOpacity = transLevelForLegend;
				dummyNumericSeriesForLegend[i].PEs.Add( wPETF );
			}

			chart.CompositeChart.ChartLayers.Add( chartLayerAppearanceForLegend );

			// Legend placement uses the grid area and subtitle offset computed above; the DataBind
			// that follows binds every series added in this method.
			SetupLegendForCompo( chartLayerAppearanceForLegend, totalWidth, totalHeight, startTotalY, offsetYAfterSubtitle, numOfValueColumn );
			
			//DataBindが必要
			chart.DataBind();
		}
	}
}
