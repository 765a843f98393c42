/*
 * Builds the chart data and decorations for area-style cross-table charts. CreateChartTable picks
 * one of six Convert methods from IdentChartCategory, which depends on whether there are one or
 * several selected numeric items and on the row/column switch. Each Convert method fills a value
 * table and a parallel ranking table, either m_table/m_rankingTable or their RCSwitched
 * counterparts, and reads AxisRange first so the value-axis range is cached before values are
 * copied. The other overrides use the same category to place axis labels, value, name and ranking
 * texts and tooltips, and to map chart click events back to cross-table cells. SetAxisExtent
 * measures label text to size both axes, and NumAxisExtent runs it lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 「100%帯グラフ」「帯グラフ」「面グラフ」「面グラフ(複数設定値)」のための ChartCreator です。
	/// </summary>
    abstract class VCChartCreatorArea : VCChartCreatorStandardCross
	{
		/// <summary>
		/// Pixel extent of the numeric (Y) axis as computed by SetAxisExtent. Zero means it has not
		/// been computed yet; after SetAxisExtent runs it is at least 15, so NumAxisExtent measures
		/// only once.
		/// </summary>
		protected int m_numAxisExtent;

		/// <summary>
		/// Sets label orientation and font for the item axis from the spec, then sets the label
		/// colour to the reverse of the main background colour. An orientation type outside the
		/// five cases changes neither the orientation nor the font, but the colour is still
		/// applied.
		/// </summary>
		protected override void ProcessItemAxis( Infragistics.Win.UltraWinChart.UltraChart chart, Infragistics.UltraChart.Resources.Appearance.AxisAppearance itemAxis )
		{
			Color c;

			switch( m_spec.ItemAxis.OrientationType )
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
					itemAxis.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
					itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					itemAxis.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
					itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					itemAxis.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
					itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					itemAxis.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
					// The spec angle is negated before it is handed to the chart. For example, a
					// spec angle of 30 becomes -30 with no flip.
					itemAxis.Labels.OrientationAngle = - m_spec.ItemAxis.OrientationAngle;
					itemAxis.Labels.Flip = false;

					// A negative spec angle gets 180 added and Flip turned on. For example, -30
					// becomes 30 and then 210, so the text reads the other way round.
					if( m_spec.ItemAxis.OrientationAngle < 0 )
					{
						itemAxis.Labels.OrientationAngle = itemAxis.Labels.OrientationAngle + 180;
						itemAxis.Labels.Flip = true;
					}
					
					itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					// For columnar text a CCustomLabelItem is registered under the key "VERT" in
					// the shared label hash, and the "<VERT>" format string tells the chart to use
					// it. Hashtable.Add throws if "VERT" is already present, so this path may run
					// only once per m_labelHash.
					Hashtable hash = m_labelHash;
					hash.Add( "VERT", new CCustomLabelItem() );
					itemAxis.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.UseItemFormatString;
					itemAxis.Labels.ItemFormatString = "<VERT>";
					itemAxis.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
					itemAxis.Labels.OrientationAngle = 0;
					itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
					chart.LabelHash = hash;
					break;
			}

			// The same reversed colour is used for item labels and series labels so that both
			// contrast with MainBackColor.
			c = CChartConst.GetReverseColor( m_spec.MainBackColor );
			itemAxis.Labels.FontColor = c;
			itemAxis.Labels.SeriesLabels.FontColor = c;

		}

		/// <summary>
		/// m_table または m_tableRCSwitched に値を代入する
		/// </summary>
		protected override void CreateChartTable()
		{
			// Each category calls exactly one Convert method. The RCSWOFF methods fill m_table and
			// m_rankingTable; the RCSWON methods fill the RCSwitched tables. An unknown category
			// falls back to the single-value, unswitched layout.
			switch( IdentChartCategory() )
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					ConvertForRCSOffSingleNum();
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					ConvertForRCSOnSingleNum();
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					ConvertForRCSOffMultiNumRow();
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					ConvertForRCSOnMultiNumRow();
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					ConvertForRCSOffMultiNumCol();
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					ConvertForRCSOnMultiNumCol();
					break;
				default:
					ConvertForRCSOffSingleNum();
					break;
			}
		}

		/// <summary>
		/// Returns the cached range while it is non-null and enabled. Otherwise it recomputes the
		/// minimum and maximum from a CCrossTableDummyValContents built over the cross table,
		/// passes them through CalcNumAxisMinMax, and stores the result in both m_minMaxCurrent and
		/// m_axisRange.
		/// </summary>
		protected override CMinMaxVal AxisRange
		{
			get{
				if( m_axisRange != null ){
					if( m_axisRange.m_enabled )
						return m_axisRange;
				}

				CCrossTableDummyValContents ct_dummy = new CCrossTableDummyValContents( (((CChartSourceCross)m_source).CrossTable) );
				int rowNum = ct_dummy.RowDataList.Count;
				int colNum = ct_dummy.ColDataList.Count;
				// numId is the first selected numeric item and is used only by the single-value
				// categories. orders holds the selected numeric items and is used by the
				// multi-value categories.
				int numId = m_spec.NumSelection.GetSelectedNumId( 0 );
				long itemId = m_spec.ItemSelection;
				List<int> orders = m_spec.NumSelection.ExtractSelectedOrders( ct_dummy.NumDataItems );

				switch( this.IdentChartCategory() )
				{
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						m_minMaxCurrent = ct_dummy.GetMinMaxValue( numId);
						break;
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						// An ItemSelection of -1 takes the min/max over the total column. Any
						// other value limits it to the selected row, across the selected numeric
						// items.
						if( itemId == -1 ){
							m_minMaxCurrent = ct_dummy.GetMinMaxValueTotalColumn( orders );
						}else{
							m_minMaxCurrent = ct_dummy.GetMinMaxValueSpecifiedRow( itemId, orders );
						}
						break;
					// With the switch on, the row-numeric case uses the total row or a specified
					// column. This is the opposite orientation of the case above.
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						if( itemId == -1 ){
							m_minMaxCurrent = ct_dummy.GetMinMaxValueTotalRow( orders );
						}else{
							m_minMaxCurrent = ct_dummy.GetMinMaxValueSpecifiedColumn( itemId, orders );
						}
						break;
					// The column-numeric case without the switch uses the same row/column choice
					// as the switched row-numeric case.
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						if( itemId == -1 ){
							m_minMaxCurrent = ct_dummy.GetMinMaxValueTotalRow( orders );
						}else{
							m_minMaxCurrent = ct_dummy.GetMinMaxValueSpecifiedColumn( itemId, orders );
						}
						break;
					// The column-numeric case with the switch mirrors the unswitched row-numeric
					// case.
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						if( itemId == -1 ){
							m_minMaxCurrent = ct_dummy.GetMinMaxValueTotalColumn( orders );
						}else{
							m_minMaxCurrent = ct_dummy.GetMinMaxValueSpecifiedRow( itemId, orders );
						}
						break;
					default:
						m_minMaxCurrent = ct_dummy.GetMinMaxValue( numId);
						break;
				}

				m_axisRange = VCChartCreator.CalcNumAxisMinMax( m_minMaxCurrent );
				return m_axisRange;
			}
		}


		/// <summary>
		/// Maps a chart data event to a cross-table row and column for the current category.
		/// e.DataColumn is reduced by one because column 0 of the chart tables is the string "name"
		/// column. In the multi-value categories, one coordinate comes from ItemSelection instead
		/// of the event. The method returns false only for an unrecognised category, which still
		/// gets the single-value, unswitched mapping.
		/// </summary>
		public override bool DetectRowColumnFromEventArg( Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e, out int row, out int column )
		{
			bool contain = true;
			int dataColumn = e.DataColumn;

			switch( IdentChartCategory() )
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					// Example: a click on chart row 2, data column 3 maps to cross-table row 2,
					// column 2.
					row = e.DataRow;
					column = dataColumn - 1;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					// With the switch on, the chart rows are cross-table columns, so the two
					// coordinates trade places.
					row = dataColumn - 1;
					column = e.DataRow;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					// In the row-numeric multi-value layout every chart point belongs to the
					// selected row item, so row comes from ItemSelection. That value may be -1,
					// meaning the total.
					row = m_spec.ItemSelection;
					column = dataColumn -1;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					row = dataColumn -1;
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
					column = dataColumn - 1;
					contain = false;
					break;
			}
			return contain;
		}

		/// <summary>
		/// All value, name and ranking texts are added to the area chart's ChartText collection.
		/// </summary>
		protected override Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
		{ 
			return m_chart.AreaChart.ChartText;
		}

		

		/// <summary>
		/// Plain and composite area charts delegate to SCSpecElement with centred alignment. Other
		/// chart types add generic value-text entries instead of per-cell ones.
		/// </summary>
		protected override void ProcessValueTextForNum()
		{
			if( m_spec.ChartType == EChartType.CT_2D_AREA || m_spec.ChartType == EChartType.CT_2D_AREA_COMPO )
			{
				SCSpecElement.ProcessValueTextForNum(
					GetChartTextCollection(),
					((CChartSourceCross)m_source).CrossTable,
					m_spec,
					IdentChartCategory(),
					m_spec.GetValueTextPosition(),
					StringAlignment.Center,
					false );
			}
			else
			{
				CChartSourceCross ccs = (CChartSourceCross)m_source;
				List<CDataUnit> dus;
				// The number of entries follows the data units on the chart's series side: column
				// units when switched, row units otherwise.
				if( m_spec.RowColSwitched )
				{
					dus = ccs.CrossTable.ColDataList;
				}
				else
				{
					dus = ccs.CrossTable.RowDataList;
				}

				int count;
				int numItemCnt = m_spec.NumSelection.GetSelectedCount();
				// With one numeric item the count is the number of data units. With several, it is
				// the number of selected numeric items. For example, 3 selected items with 10 row
				// units give 3 entries.
				if( numItemCnt == 1 )
				{
					count = dus.Count;
				}
				else
				{
					count = numItemCnt;
				}

				Infragistics.UltraChart.Resources.Appearance.ChartTextCollection textCol = this.GetChartTextCollection();
				// Shows the data value with up to two decimal places.
				string textFormatString = "<DATA_VALUE:0.##>";
				for( int i = 0; i < count; i++ )
				{
					Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance textAppr = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
					textAppr.Visible = true;
					textAppr.HorizontalAlign = m_spec.GetValueTextPosition();
					// Every entry uses -2 for both Row and Column instead of a specific cell
					// index. The horizontal alignment comes from the spec's value-text position.
					textAppr.Row = -2;
					textAppr.Column = -2;
					textAppr.ItemFormatString = textFormatString;
					textAppr.ChartTextFont = m_spec.NumAxis.ValueFont;

					textCol.Add( textAppr );
				}
			}
		}

		/// <summary>
		/// Name labels are delegated to SCSpecElement with the same arguments as the area value
		/// texts.
		/// </summary>
		protected override void ProcessValueTextForName()
		{
			SCSpecElement.ProcessValueTextForName(
				GetChartTextCollection(),
				((CChartSourceCross)m_source).CrossTable,
				m_spec,
				IdentChartCategory(),
				m_spec.GetValueTextPosition(),
				StringAlignment.Center,
				false );
		}

		/// <summary>
		/// Adds one text entry, showing the rank number followed by "位", for each cell whose
		/// ranking is enabled. Chart row and column indexes are chosen per category so that the
		/// text lands on the right point. An unrecognised category adds nothing.
		/// </summary>
		protected override void ProcessValueTextForRanking()
		{
			Infragistics.UltraChart.Resources.Appearance.ChartTextCollection col = GetChartTextCollection();
			CCrossTableContents ct = ((CChartSourceCross)m_source).CrossTable;
			List<int[,]> rankings = ct.Rankings;
			EChartCategoryFromSpec cat = this.IdentChartCategory();
			switch( cat )
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					List<CDataUnit> cols = ct.ColDataList;
					List<CDataUnit> rows = ct.RowDataList;
					int numId = m_spec.NumSelection.GetSelectedNumId(0);
					// In single-value mode, nothing is added unless ranking is enabled for the
					// selected numeric item as a whole. Each cell is then also checked
					// individually.
					if( !ct.IsRankingEnabled( numId ) )
						return;
					for( int c = 0; c < cols.Count; c ++ )
					{
						for( int r = 0; r < rows.Count; r ++ )
						{
							if( ct.IsRankingEnabled( numId, r, c ) )
							{
								Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
									app.Visible = true;
									app.VerticalAlign = m_spec.GetValueTextPosition();
                                    app.Row = r;
                                    app.Column = c;
									app.ItemFormatString= rankings[numId][r,c].ToString() + "位";
									app.ChartTextFont = m_spec.NumAxis.ValueFont;
								col.Add( app );
							}
						}
					}
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					List<CDataUnit> rows2 = ct.RowDataList;
					List<CDataUnit> cols2 = ct.ColDataList;
					int numID = m_spec.NumSelection.GetSelectedNumId(0);
					if( !ct.IsRankingEnabled( numID ) )
						return;
					for( int r = 0; r < rows2.Count; r ++ )
					{
						for( int c = 0; c < cols2.Count; c ++ )
						{
							if( ct.IsRankingEnabled( numID, r, c ) )
							{
								Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
								app.Visible = true;
								app.VerticalAlign = m_spec.GetValueTextPosition();
								// With the switch on, the chart row is the cross-table column and
								// the chart column is the cross-table row. The rankings array is
								// still indexed [row, column].
								app.Row = c;
								app.Column = r;
                                app.ItemFormatString = rankings[numID][r, c].ToString() + "位";
                                app.ChartTextFont = m_spec.NumAxis.ValueFont;
								col.Add( app );
							}
						}
					}
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					List<CDataUnit> cols3 = ct.ColDataList;
					List<CNumDataItem> numItems3 = ct.NumDataItems;
					// -1 means the total, which maps to index RowDataList.Count, the slot after
					// the last row unit. The rankings arrays must then have at least that many
					// plus one rows.
					int target = m_spec.ItemSelection;
					if( target == -1 )
						target = ct.RowDataList.Count;
					for( int c = 0; c < cols3.Count; c ++ )
					{
						// numScaleIndex counts selected numeric items, including ones whose cell
						// is not ranked, so chart rows stay aligned with the selected series. For
						// example, with items 0, 2 and 3 selected and item 2 unranked, item 0 goes
						// to row 0 and item 3 to row 2.
						int numScaleIndex = 0;
						for( int n = 0; n < numItems3.Count; n ++ )
						{
							// Unselected numeric items are skipped without advancing
							// numScaleIndex, because they have no row in the chart table.
							if( m_spec.NumSelection.Selected( n ) )
							{
								if( !ct.IsRankingEnabled( n, target, c ) )
								{
									numScaleIndex ++;
									continue;
								}
								Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
									app.Visible = true;
									app.VerticalAlign = m_spec.GetValueTextPosition();
									app.Row = numScaleIndex;
									app.Column= c;
									app.ItemFormatString = rankings[n][target,c].ToString() + "位";
									app.ChartTextFont = m_spec.NumAxis.ValueFont;
								col.Add( app );
								numScaleIndex ++;
							}
						}
					}
					break;
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					List<CDataUnit> rows4 = ct.RowDataList;
					List<CNumDataItem> numItems4 = ct.NumDataItems;
					// The switched row-numeric layout fixes the column instead: -1 maps to
					// ColDataList.Count, and rows are iterated.
					int target4 = m_spec.ItemSelection;
					if( target4 == -1 )
						target4 = ct.ColDataList.Count;
					for( int r = 0; r < rows4.Count; r ++ )
					{
						int numScaleIndex = 0;
						for( int n = 0; n < numItems4.Count; n ++ )
						{
							if( m_spec.NumSelection.Selected( n ) )
							{
								if( !ct.IsRankingEnabled( n, r, target4 ) )
								{
									numScaleIndex ++;
									continue;
								}
								Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
								app.Visible = true;
								app.VerticalAlign = m_spec.GetValueTextPosition();
								app.Row = numScaleIndex;
								app.Column= r;
                                app.ItemFormatString = rankings[n][r, target4].ToString() + "位";
								app.ChartTextFont = m_spec.NumAxis.ValueFont;
								col.Add( app );
								numScaleIndex ++;
							}
						}
					}
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					List<CNumDataItem> numItems5 = ct.NumDataItems;
					List<CDataUnit> rows5 = ct.RowDataList;
					// In the column-numeric layout each selected numeric item is a chart column
					// (idx5), and the cross-table rows are chart rows at the fixed column target5.
					int target5 = m_spec.ItemSelection;
					if( target5 == -1 )
						target5 = ct.ColDataList.Count;
					int idx5 = 0;
					for( int n = 0; n < numItems5.Count; n ++ )
					{
						if( m_spec.NumSelection.Selected( n ) )
						{
							// A numeric item whose ranking is disabled is skipped as a whole, but
							// idx5 still advances so the following items keep their chart columns.
							if( !ct.IsRankingEnabled( n ) )
							{
								idx5++;
								continue;
							}
							for( int r = 0; r < rows5.Count; r ++ )
							{
								if( ct.IsRankingEnabled( n, r, target5 ) )
								{
									Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
									app.Visible = true;
									app.VerticalAlign = m_spec.GetValueTextPosition();
									app.Row = r;
									app.Column = idx5;
									app.ItemFormatString = rankings[n][r, target5].ToString() + "位";
									app.ChartTextFont = m_spec.NumAxis.ValueFont;
									col.Add( app );
								}
							}
							idx5 ++;
						}
					}
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					List<CNumDataItem> numItems6 = ct.NumDataItems;
					List<CDataUnit> cols6 = ct.ColDataList;
					// The mirror case fixes the row (-1 maps to RowDataList.Count) and uses each
					// cross-table column as a chart row.
					int target6 = m_spec.ItemSelection;
					if( target6 == -1 )
						target6 = ct.RowDataList.Count;
					int idx6 = 0;
					for( int n = 0; n < numItems6.Count; n ++ )
					{
						if( m_spec.NumSelection.Selected( n ) )
						{
							if( !ct.IsRankingEnabled( n ) )
							{
								idx6++;
								continue;
							}
							for( int c = 0; c < cols6.Count; c ++ )
							{
								if( ct.IsRankingEnabled( n, target6, c ) )
								{
									Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance app = new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
									app.Visible = true;
									app.VerticalAlign = m_spec.GetValueTextPosition();
									app.Row = c;
									app.Column = idx6;
									app.ItemFormatString = rankings[n][target6, c].ToString() + "位";
									app.ChartTextFont = m_spec.NumAxis.ValueFont;
									col.Add( app );
								}
							}
							idx6 ++;
						}
					}
					break;
				default :
					return;
			}
		}


		/// <summary>
		/// Registers a CCustomTooltipValue under the key "FOR_DUMMY" and points the tooltip format
		/// at it. The value, name and rank visibility flags come from the numeric-axis spec. Like
		/// "VERT", the key can be added to m_labelHash only once.
		/// </summary>
		protected override void ProcessTooltip( Infragistics.Win.UltraWinChart.UltraChart chart )
		{
			CCustomTooltipValue ctv = new CCustomTooltipValue(  m_spec.NumAxis.VisibleTooltipValue,
																m_spec.NumAxis.VisibleTooltipName,
																m_spec.NumAxis.VisibleTooltipRank,
																0,
																this);
			m_labelHash.Add( "FOR_DUMMY", ctv );
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
		}



		/// <summary>
		/// Subtracts one from columnContext to skip the "name" column and delegates to the
		/// vertical-bar data string helper with the current category.
		/// </summary>
		public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			return SCSpecElement.GetDataStringOfVerBar( ( (CChartSourceCross)m_source).CrossTable, m_spec, this.IdentChartCategory(), columnContext-1, rowContext );
		}


		/// <summary>
		/// Reads the ranking table that is exposed to the chart. Cells are DBNull where ranking was
		/// disabled when the table was built, and both DBNull and a rank of 0 produce an empty
		/// string. The cast to double works because every ranking column is created with type
		/// Double.
		/// </summary>
		public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
		{
			object cell = RankingTableForUltraChart.Rows[ rowContext ][ columnContext ];
			if( cell == DBNull.Value )
				return "";
			// An int stored into a Double DataColumn is converted on assignment, so the boxed cell
			// is a double here.
			double ranking = (double)cell;
			if( ranking == 0 )
				return "";
			return ranking.ToString();
		}

		/// <summary>
		/// Builds the unswitched single-value tables: one row per row data unit, one Double column
		/// per column data unit, and a leading string "name" column. Column names are data-unit
		/// names, so duplicate names, or a unit named "name", would make Columns.Add throw.
		/// </summary>
		protected void ConvertForRCSOffSingleNum()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;			
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			
			m_table = new DataTable();
			m_rankingTable = new DataTable();
			DataColumn column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_table.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTable.Columns.Add( column );

			for( int j = 0; j < colNum; j ++ )
			{
				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				// The caption keeps the column's position index, while the column name carries the
				// unit's display name.
				column.Caption = System.Convert.ToString( j );
				column.ColumnName = colDataUnits[j].Name;
				this.m_table.Columns.Add( column );

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( j );
				column.ColumnName = colDataUnits[j].Name;
				this.m_rankingTable.Columns.Add( column );
			}
			int numId = m_spec.NumSelection.GetSelectedNumId( 0 );

			// Reading AxisRange here computes and caches the axis range before the values are
			// copied.
			m_axisRange = AxisRange;
			// Only the first selected numeric item is charted in single-value mode.
			double[,] vals = contents.NumDataAbsValues[ numId ];
			int[,] rankings = contents.Rankings[ numId ];
			bool contentsExist = false;
			for( int i = 0; i < rowNum; i ++ )
			{
				DataRow dr = m_table.NewRow();
				dr[ "name" ] = rowDataUnits[i].Name;
				DataRow dr2 = m_rankingTable.NewRow();
				dr2[ "name" ] = rowDataUnits[i].Name;
				for( int j = 0; j < colNum; j ++ )
				{
					double val = vals[i,j];
					// NaN is stored as 0 and does not count as content. Negative values are stored
					// as their absolute value, so -12.5 becomes 12.5 and a real 0 counts as
					// content.
					if( double.IsNaN( val ) )
					{
						dr[ colDataUnits[j].Name ] = 0;
					}
					else
					{
						if( val < 0 )
							val = -val;
						dr[ colDataUnits[j].Name ] = val;
						contentsExist = true;
					}
						
					// When ranking is disabled for this numeric item, the ranking cells stay
					// DBNull, which GetRankingStringAt turns into "".
					if( contents.IsRankingEnabled( numId ) )
					{
						dr2[ colDataUnits[j].Name ] = rankings[i,j];
					}
				}
				this.m_table.Rows.Add( dr );
				this.m_rankingTable.Rows.Add( dr2 );
			}
			// Throws when no cell held a non-NaN value, including when there are no rows or
			// columns at all.
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}

		/// <summary>
		/// Same as ConvertForRCSOffSingleNum but transposed into the RCSwitched tables: one row per
		/// column data unit and one Double column per row data unit. The values array is still read
		/// as [row, column].
		/// </summary>
		protected void ConvertForRCSOnSingleNum()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;			
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			
			m_tableRCSwitched = new DataTable();
			m_rankingTableRCSwitched = new DataTable();

			DataColumn column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_tableRCSwitched.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTableRCSwitched.Columns.Add( column );


			for( int i = 0; i < rowNum; i ++ )
			{
				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( i );
				column.ColumnName = rowDataUnits[i].Name;
				this.m_tableRCSwitched.Columns.Add( column );

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( i );
				column.ColumnName = rowDataUnits[i].Name;
				this.m_rankingTableRCSwitched.Columns.Add( column );
			}

			int numId = m_spec.NumSelection.GetSelectedNumId( 0 );

			m_axisRange = AxisRange;
			double[,] vals = contents.NumDataAbsValues[ numId ];
			int[,] rankings = contents.Rankings[ numId ];
			bool contentsExist = false;
			// The outer loop runs over column units, so each chart row is one cross-table column.
			for( int j = 0; j < colNum; j ++ )
			{
				DataRow dr = m_tableRCSwitched.NewRow();
				dr[ "name" ] = colDataUnits[j].Name;
				DataRow dr2 = m_rankingTableRCSwitched.NewRow();
				dr2[ "name" ] = colDataUnits[j].Name;
				for( int i = 0; i < rowNum; i ++ )
				{
					double val = vals[i,j];
					if( double.IsNaN( val ) )
					{
						dr[ rowDataUnits[i].Name ] = 0;
					}
					else
					{
						if( val < 0 )
							val = -val;
						dr[ rowDataUnits[i].Name ] = val;
						contentsExist = true;
					}
						
					if( contents.IsRankingEnabled( numId ) )
					{
						dr2[ rowDataUnits[i].Name ] = rankings[i,j];
					}
				}
				this.m_tableRCSwitched.Rows.Add( dr );
				this.m_rankingTableRCSwitched.Rows.Add( dr2 );
			}
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}


		/// <summary>
		/// Builds the unswitched multi-value tables for the row-numeric layout. Each selected
		/// numeric item becomes a chart row, each column data unit a Double column, and the values
		/// come from the single row chosen by ItemSelection.
		/// </summary>
		protected void ConvertForRCSOffMultiNumRow()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			List<CNumDataItem> numDataItems = contents.NumDataItems;
			int numDataCount = numDataItems.Count;

			m_table = new DataTable();
			m_rankingTable = new DataTable();
			DataColumn column;
			List<double[,]> rowValsList = new List<double[,]>();
			List<int[,]> rankingsList = new List<int[,]>();

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_table.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTable.Columns.Add( column );

			List<int> sltdNumIdxs = m_spec.NumSelection.ExtractSelectedOrders( numDataItems );
			int itemIndex = m_spec.ItemSelection;
			// -1 selects index rowNum, the slot after the last row unit, so the value and ranking
			// arrays must hold at least rowNum + 1 rows in that case.
			if( itemIndex == - 1 )
				itemIndex = rowNum;


			m_axisRange = AxisRange;
			DataRow dr,dr2;

			// The arrays for every numeric item are collected, not only the selected ones, so list
			// indexes match numeric item indexes.
			for( int i = 0; i < numDataCount; i ++ )
			{
				rowValsList.Add( contents.NumDataAbsValues[ i ] );
				rankingsList.Add( contents.Rankings[ i ] );
			}

			for( int j = 0; j < colNum; j ++ )
			{
				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( j );
				column.ColumnName = colDataUnits[ j ].Name;
				this.m_table.Columns.Add( column );

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( j );
				column.ColumnName = colDataUnits[ j ].Name;
				this.m_rankingTable.Columns.Add( column );
			}


			bool contentsExist = false;
			for( int i = 0; i < numDataCount; i ++ )
			{
				// Unselected numeric items get no row, so the number of chart rows equals the
				// number of selected items.
				if( m_spec.NumSelection.Selected( i ) )
				{
					dr = m_table.NewRow();
					dr[ "name" ] = numDataItems[ i ].Name;
					dr2 = m_rankingTable.NewRow();
					dr2[ "name" ] = numDataItems[ i ].Name;
					for( int j = 0; j < colNum; j ++ )
					{
						// Example: with ItemSelection 2, the row for item 1 takes values[1][2, j]
						// for each column j.
						double val = rowValsList[i][itemIndex,j];
						if( double.IsNaN( val ) )
						{
							dr[ colDataUnits[ j ].Name ] = 0;
						}
						else
						{
							if( val < 0 )
								val = -val;
							dr[ colDataUnits[ j ].Name ] = val;
							contentsExist = true;
						}
						if( contents.IsRankingEnabled( i ) )
						{
							dr2[ colDataUnits[ j ].Name ] = rankingsList[i][itemIndex, j];
						}
					}
					this.m_table.Rows.Add( dr );
					this.m_rankingTable.Rows.Add( dr2 );
				}
			}
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}

		/// <summary>
		/// Switched counterpart of ConvertForRCSOffMultiNumRow. One column unit is fixed and the
		/// row data units become the chart's Double columns.
		/// </summary>
		protected void ConvertForRCSOnMultiNumRow()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			List<CNumDataItem> numDataItems = contents.NumDataItems;
			int numDataCount = numDataItems.Count;

			m_tableRCSwitched = new DataTable();
			m_rankingTableRCSwitched = new DataTable();
			DataColumn column;
			List<double[,]> rowValsList = new List<double[,]>();
			List<int[,]> rankingsList = new List<int[,]>();

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_tableRCSwitched.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTableRCSwitched.Columns.Add( column );

			List<int> sltdNumIdxs = m_spec.NumSelection.ExtractSelectedOrders( numDataItems );
			int itemIndex = m_spec.ItemSelection;
			// -1 selects index colNum, the slot after the last column unit, for the fixed column.
			if( itemIndex == - 1 )
				itemIndex = colNum;


			m_axisRange = AxisRange;
			DataRow dr,dr2;

			for( int i = 0; i < numDataCount; i ++ )
			{
				rowValsList.Add( contents.NumDataAbsValues[ i ] );
				rankingsList.Add( contents.Rankings[ i ] );
			}

			for( int i = 0; i < rowNum; i ++ )
			{
				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( i );
				column.ColumnName = rowDataUnits[ i ].Name;
				this.m_tableRCSwitched.Columns.Add( column );

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString( i );
				column.ColumnName = rowDataUnits[ i ].Name;
				this.m_rankingTableRCSwitched.Columns.Add( column );
			}


			bool contentsExist = false;
			for( int i = 0; i < numDataCount; i ++ )
			{
				if( m_spec.NumSelection.Selected( i ) )
				{
					dr = m_tableRCSwitched.NewRow();
					dr[ "name" ] = numDataItems[ i ].Name;
					dr2 = m_rankingTableRCSwitched.NewRow();
					dr2[ "name" ] = numDataItems[ i ].Name;
					for( int j = 0; j < rowNum; j ++ )
					{
						// The row index varies and the column is fixed at itemIndex. For example,
						// with itemIndex 0, item i's row holds values[i][j, 0] for each row unit
						// j.
						double val = rowValsList[i][j,itemIndex];
						if( double.IsNaN( val ) )
						{
							dr[ rowDataUnits[ j ].Name ] = 0;
						}
						else
						{
							if( val < 0 )
								val = -val;
							dr[ rowDataUnits[ j ].Name ] = val;
							contentsExist = true;
						}
						if( contents.IsRankingEnabled( i ) )
						{
							dr2[ rowDataUnits[ j ].Name ] = rankingsList[i][j,itemIndex];
						}
					}
					this.m_tableRCSwitched.Rows.Add( dr );
					this.m_rankingTableRCSwitched.Rows.Add( dr2 );
				}
			}
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}

		/// <summary>
		/// Builds the unswitched column-numeric tables. Each row data unit is a chart row, and each
		/// selected numeric item is a Double column holding that row's value at the fixed column
		/// chosen by ItemSelection.
		/// </summary>
		protected void ConvertForRCSOffMultiNumCol()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			List<CNumDataItem> numDataItems = contents.NumDataItems;
			int numDataCount = numDataItems.Count;

			m_table = new DataTable();
			m_rankingTable = new DataTable();
			DataColumn column;
			List<double[,]> rowValsList = new List<double[,]>();
			List<int[,]> rankingsList = new List<int[,]>();

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_table.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTable.Columns.Add( column );

			List<int> sltdNumIdxs = m_spec.NumSelection.ExtractSelectedOrders( numDataItems );
			int itemIndex = m_spec.ItemSelection;
			// -1 selects index colNum, the column slot after the last column unit.
			if( itemIndex == - 1 )
				itemIndex = colNum;


			m_axisRange = AxisRange;
			DataRow dr,dr2;

			for( int i = 0; i < numDataCount; i ++ )
			{
				rowValsList.Add( contents.NumDataAbsValues[ i ] );
				rankingsList.Add( contents.Rankings[ i ] );

				// Columns are added only for selected items, while the array lists keep every item
				// so that index n stays valid below.
				if( m_spec.NumSelection.Selected( i ) )
				{
					column = new DataColumn();
					column.DataType = System.Type.GetType("System.Double");
					column.Caption = System.Convert.ToString( i );
					column.ColumnName = numDataItems[ i ].Name;
					this.m_table.Columns.Add( column );

					column = new DataColumn();
					column.DataType = System.Type.GetType("System.Double");
					column.Caption = System.Convert.ToString( i );
					column.ColumnName = numDataItems[ i ].Name;
					this.m_rankingTable.Columns.Add( column );					
				}
			}

			bool contentsExist = false;
			for( int i = 0; i < rowNum; i ++ )
			{
				dr = m_table.NewRow();
				dr[ "name" ] = rowDataUnits[ i ].Name;
				dr2 = m_rankingTable.NewRow();
				dr2[ "name" ] = rowDataUnits[ i ].Name;
				// Only selected numeric items are written, matching the columns created above. The
				// cell is looked up by the item's name.
				for( int n = 0; n < numDataCount; n ++ )
				{
					if( m_spec.NumSelection.Selected( n ) )
					{
						double val = rowValsList[n][i,itemIndex];
						if( double.IsNaN( val ) )
						{
							dr[ numDataItems[ n ].Name ] = 0;
						}
						else
						{
							if( val < 0 )
								val = -val;
							dr[ numDataItems[ n ].Name ] = val;
							contentsExist = true;
						}
						if( contents.IsRankingEnabled( n ) )
						{
							dr2[ numDataItems[n].Name ] = rankingsList[n][i, itemIndex];
						}
					}
				}
				this.m_table.Rows.Add( dr );
				this.m_rankingTable.Rows.Add( dr2 );
			}
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}

		/// <summary>
		/// Switched counterpart of ConvertForRCSOffMultiNumCol. Each column data unit is a chart
		/// row, and each selected numeric item is a Double column read from the fixed row chosen by
		/// ItemSelection.
		/// </summary>
		protected void ConvertForRCSOnMultiNumCol()
		{
			CCrossTableContents contents = ( (CChartSourceCross)m_source ).CrossTable;
			int rowNum = contents.RowDataList.Count;
			int colNum = contents.ColDataList.Count;
			List<CDataUnit> rowDataUnits = contents.RowDataList;
			List<CDataUnit> colDataUnits = contents.ColDataList;
			List<CNumDataItem> numDataItems = contents.NumDataItems;
			int numDataCount = numDataItems.Count;

			m_tableRCSwitched = new DataTable();
			m_rankingTableRCSwitched	 = new DataTable();
			DataColumn column;
			List<double[,]> rowValsList = new List<double[,]>();
			List<int[,]> rankingsList = new List<int[,]>();

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_tableRCSwitched.Columns.Add( column );

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			this.m_rankingTableRCSwitched.Columns.Add( column );

			List<int> sltdNumIdxs = m_spec.NumSelection.ExtractSelectedOrders( numDataItems );
			int itemIndex = m_spec.ItemSelection;
			// -1 selects index rowNum, the row slot after the last row unit.
			if( itemIndex == - 1 )
				itemIndex = rowNum;


			m_axisRange = AxisRange;
			DataRow dr,dr2;

			for( int i = 0; i < numDataCount; i ++ )
			{
				rowValsList.Add( contents.NumDataAbsValues[ i ] );
				rankingsList.Add( contents.Rankings[ i ] );

				if( m_spec.NumSelection.Selected( i ) )
				{
					column = new DataColumn();
					column.DataType = System.Type.GetType("System.Double");
					column.Caption = System.Convert.ToString( i );
					column.ColumnName = numDataItems[ i ].Name;
					this.m_tableRCSwitched.Columns.Add( column );

					column = new DataColumn();
					column.DataType = System.Type.GetType("System.Double");
					column.Caption = System.Convert.ToString( i );
					column.ColumnName = numDataItems[ i ].Name;
					this.m_rankingTableRCSwitched.Columns.Add( column );					
				}
			}

			bool contentsExist = false;
			for( int i = 0; i < colNum; i ++ )
			{
				dr = m_tableRCSwitched.NewRow();
				dr[ "name" ] = colDataUnits[ i ].Name;
				dr2 = m_rankingTableRCSwitched.NewRow();
				dr2[ "name" ] = colDataUnits[ i ].Name;
				for( int n = 0; n < numDataCount; n ++ )
				{
					if( m_spec.NumSelection.Selected( n ) )
					{
						double val = rowValsList[n][itemIndex, i];
						if( double.IsNaN( val ) )
						{
							dr[ numDataItems[ n ].Name ] = 0;
						}
						else
						{
							if( val < 0 )
								val = -val;
							dr[ numDataItems[ n ].Name ] = val;
							contentsExist = true;
						}
						if( contents.IsRankingEnabled( n ) )
						{
							dr2[ numDataItems[ n].Name ] = rankingsList[n][itemIndex, i];
						}
					}
				}
				this.m_tableRCSwitched.Rows.Add( dr );
				this.m_rankingTableRCSwitched.Rows.Add( dr2 );
			}
			if( !contentsExist )
			{
				throw new CExceptionOfNoData( "対象データがありません。");
			}
		}

		/// <summary>
		/// Measures label text with a temporary Graphics to set the pixel extents of the X (item)
		/// axis and the Y (numeric) axis, each capped at 500. When the value range is automatic,
		/// the computed range is also written back to the spec.
		/// </summary>
		protected void SetAxisExtent()
		{
			Graphics g = this.CreateGraphics();

			int axisExtent = 0, itemAxisExtent = 0, numAxisExtent = 0, heightOfItemFontPixel = 0;
			
			double ideographWidth = g.MeasureString( "高", m_spec.ItemAxis.Font ).Height;
			CChartSourceCross source = (CChartSourceCross)ChartSource;
			switch( m_spec.ItemAxis.OrientationType )
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					// For vertical text the extent is the widest column-unit name, or row-unit
					// name when switched, since the labels are turned on end.
					if( !m_spec.RowColSwitched )
						itemAxisExtent = (int)source.CrossTable.MeasureMaxColDataStringWidth( m_spec.ItemAxis.Font );
					else
						itemAxisExtent = (int)source.CrossTable.MeasureMaxRowDataStringWidth( m_spec.ItemAxis.Font );
					break;
				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					// A custom angle uses the widest label times |sin(angle)| plus one line
					// height. For example, width 80 at 30 degrees gives 40 + 16 = 56 with a
					// 16-pixel line.
					double radian = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
					if( !m_spec.RowColSwitched )
						itemAxisExtent = (int)source.CrossTable.MeasureMaxColDataStringWidth( m_spec.ItemAxis.Font );
					else
						itemAxisExtent = (int)source.CrossTable.MeasureMaxRowDataStringWidth( m_spec.ItemAxis.Font );
					itemAxisExtent = Math.Abs( (int)( itemAxisExtent * Math.Sin( radian ) ) );
					itemAxisExtent += (int)g.MeasureString( "高", m_spec.ItemAxis.Font ).Height;
					break;
				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					// Horizontal labels need only one line height, measured with the glyph "高".
					itemAxisExtent = (int)g.MeasureString( "高", m_spec.ItemAxis.Font ).Height;
					break;
				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					if( !m_spec.RowColSwitched )
						itemAxisExtent = (int)source.CrossTable.MeasureMaxColDataStringColumnarHeight( m_spec.ItemAxis.Font );
					else
						itemAxisExtent = (int)source.CrossTable.MeasureMaxRowDataStringColumnarHeight( m_spec.ItemAxis.Font );

					break;
			}
			
			// Adds a 10-pixel margin to whatever the orientation case produced. An orientation
			// outside the cases leaves 10.
			itemAxisExtent = itemAxisExtent + 10;

			heightOfItemFontPixel = (int)( g.MeasureString( "高", m_spec.ItemAxis.Font ).Height );

			// A visible item-axis title adds its line height plus 17 pixels, and 24 pixels are
			// then taken off. For example, 26 + (16 + 17) - 24 = 35.
			axisExtent = itemAxisExtent + ( m_spec.ItemAxis.AxisVisible ? ( heightOfItemFontPixel + 12 + 5 ) : 0 );

			axisExtent -= 24;
			if( axisExtent >= 500 )
				axisExtent = 500;

			m_chart.Axis.X.Extent = axisExtent;

			double minVal;
			double maxVal;
			// In automatic mode, reading AxisRange may compute the range. The result is then
			// stored into the spec's RangeMin and RangeMax.
			if( m_spec.NumAxis.AutoMinMaxRange )
			{
				minVal = this.AxisRange.m_dMin;
				maxVal = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = minVal;
				m_spec.NumAxis.RangeMax = maxVal;
			}
			else
			{
				minVal = m_spec.NumAxis.RangeMin;
				maxVal = m_spec.NumAxis.RangeMax;
			}

			// The wider of the two formatted bound values sets the base numeric-axis width. For
			// example, "0" and "1200" give the width of "1200".
			int lengthMinVal = (int)g.MeasureString( minVal.ToString(), m_spec.NumAxis.ScaleFont ).Width;
			int lengthMaxVal = (int)g.MeasureString( maxVal.ToString(), m_spec.NumAxis.ScaleFont ).Width;
			if( lengthMinVal > lengthMaxVal )
				m_numAxisExtent = lengthMinVal;
			else
				m_numAxisExtent = lengthMaxVal;

			int nameExtent = 0;
			// A visible numeric-axis name that is not placed at the top adds the width of one
			// glyph "幅" in the axis font.
			if( this.m_spec.IsVisibleNumericAxis() && !this.m_spec.IsVisibleNumericAxisTop() )
				nameExtent = (int)g.MeasureString( "幅", this.m_spec.NumAxis.Font ).Width;

			int comma = 1;
			// With comma-separated scale numbers, the padding below becomes 45 pixels instead of
			// 15.
			if( m_spec.NumAxis.ScaleComma )
			{
				comma = 3;
			}

			// A composite area chart is sized for the text "100%" instead of the range bounds, and
			// always uses 15 pixels of padding.
			if( m_spec.ChartType == EChartType.CT_2D_AREA_COMPO )
			{
				string s = "100%";
				m_numAxisExtent = (int)g.MeasureString( s.ToString(), m_spec.NumAxis.ScaleFont ).Width;
				comma = 1;
			}

			// Example: a label width of 30, a name width of 14 and comma mode give 30 + 14 + 45 =
			// 89. Results of 500 or more are capped at 500.
			m_numAxisExtent = m_numAxisExtent + nameExtent + 15 * comma;
			if( m_numAxisExtent >= 500 )
				m_numAxisExtent = 500;

			m_chart.Axis.Y.Extent = m_numAxisExtent;
            
			g.Dispose();

		} // protected void SetAxisExtent()

		/// <summary>
		/// Returns the cached numeric-axis extent and calls SetAxisExtent on first use. That call
		/// also sets both chart axis extents as a side effect.
		/// </summary>
		protected int NumAxisExtent
		{
			get{
				if( m_numAxisExtent == 0 )
					SetAxisExtent();
				return m_numAxisExtent;
			}
		}
	}
}
