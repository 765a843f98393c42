/*
 * Builds an Infragistics composite chart that draws the selected numeric data as bars on the
 * primary Y axis and as lines on the secondary Y2 axis, over the same item categories. DrawChart
 * does the main work: it lays out the chart area from the legend and caption, builds two item axes
 * and two numeric axes, creates two identical series per name, and puts the first set into a
 * column layer or a line layer according to each bar/line spec. A third, zero-size layer holds the
 * second set for the legend. The AxisRange getter is the only code that fills the auto bar and
 * line ranges DrawChart reads. The event handlers and value-text methods index layers and axes by
 * the positions DrawChart adds them in.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace DRAVAVEX
{
	namespace DorriNia
	{
		/// <summary>
		/// 棒グラフ＋折れ線グラフのチャート作成者リスト
		/// </summary>
		class CChartCreatorBarLineList : VCChartCreatorList
		{
			#region メンバ変数

			/// <summary>
			/// 数値軸の目盛りの表示のための領域
			/// </summary>
			protected int m_numAxisExtent;

			/// <summary>
			/// Row count of the table bound in the last DrawChart; used with m_barCount to work out
			/// the line layer's X margin.
			/// </summary>
			private int m_itemCount;
			/// <summary>
			/// How many series DrawChart put on the column layer; zero means every series is a
			/// line, which changes the item labels and axis ranges.
			/// </summary>
			private int m_barCount;

			/// <summary>
			/// Axis range worked out from the bar-series values only, filled by the AxisRange
			/// getter; DrawChart copies it into the bar axis when the numeric axis is on automatic
			/// range.
			/// </summary>
			private CMinMaxVal m_autoRangeBarAxis;
			/// <summary>
			/// Axis range worked out from the line-series values only, filled by the AxisRange
			/// getter; used for the Y2 axis in auto mode, and in same-as-bar mode when there are no
			/// bars.
			/// </summary>
			private CMinMaxVal m_autoRangeLineAxis;

			#endregion

			#region プロパティ

			/// <summary>
			/// Reports the composite chart kind, since bars and lines share one chart.
			/// </summary>
			public override EWhichUltraChart CategoryOfUltraChart
			{
				get { return EWhichUltraChart.WUC_COMPO; }
			}

			/// <summary>
			/// Picks the table that matches the row/column orientation, calling the matching
			/// conversion on each read before it returns the paired field, so both conversion and
			/// field follow RowColSwitched.
			/// </summary>
			protected override DataTable TableForUltraChart
			{
				get
				{
					if( m_spec.RowColSwitched )
					{
						ConvertTypeList2( false ) ;

						return m_tableRCSwitched;
					}

					ConvertTypeList1( false ) ;

					return m_table;
				}
			}

			/// <summary>
			/// Returns the cached range while it is enabled; otherwise it recomputes the overall,
			/// bar and line ranges from the list data, caching the overall one and storing the
			/// other two for DrawChart.
			/// </summary>
			protected override CMinMaxVal AxisRange
			{
				get
				{
					if( m_axisRange != null && m_axisRange.m_enabled )
					{
						return m_axisRange;
					}
					List<CNumDataItem> items = ( ( CChartSourceList )m_source ).ListTable.ListSpec.NumDataItems ;
					m_spec.NumSelection.ExtractSelectedOrders( items ) ;

					CMinMaxVal minMaxBar, minMaxLine ;
					// ExtractMinMaxVal returns the range over all selected values and gives the
					// bar-only and line-only ranges through its out parameters; each one is then
					// rounded to axis limits by CalcNumAxisMinMax.
					m_minMaxCurrent = ExtractMinMaxVal( out minMaxBar, out minMaxLine ) ;
					m_axisRange = CalcNumAxisMinMax( m_minMaxCurrent ) ;

					m_autoRangeBarAxis = CalcNumAxisMinMax( minMaxBar ) ;
					m_autoRangeLineAxis = CalcNumAxisMinMax( minMaxLine ) ;

					return m_axisRange ;
				}
			}

			#endregion

            /// <summary>
            /// Applies the spec's item-axis text orientation and scale font to the series labels of
            /// the given axis, then sets the label colours from the main background colour.
            /// </summary>
            protected override void ProcessItemAxis(Infragistics.Win.UltraWinChart.UltraChart chart, AxisAppearance itemAxis)
			{
				Color reverseColor ;

				switch( m_spec.ItemAxis.OrientationType )
				{
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING  :	// 文字縦書き
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Orientation = TextOrientation.VerticalLeftFacing ;//左向き
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Font = m_spec.ItemAxis.ScaleFont ;

						break;

					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING :	// 文字縦書き
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Orientation = TextOrientation.VerticalRightFacing ;//右向き
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Font = m_spec.ItemAxis.ScaleFont ;

						break;

					case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL           :	// 文字横書き
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Orientation = TextOrientation.Horizontal ;//0度
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Font = m_spec.ItemAxis.ScaleFont ;
						break;

					case CSpecItemAxis.ETextOrientation.TO_CUSTOM               :	// 文字角度調整
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Orientation = TextOrientation.Custom ;//任意の角度で表記する場合、Outlink指定を有効とする。
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).OrientationAngle = -m_spec.ItemAxis.OrientationAngle ;
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Font = m_spec.ItemAxis.ScaleFont ;

						break;

					case CSpecItemAxis.ETextOrientation.TO_COLUMNAR              :	// 積文字
						
						// Stacked text is drawn by a custom renderer registered under the "VERT"
						// key, and the "<VERT>" format string makes the axis look it up;
						// Hashtable.Add throws on a duplicate key, so the key must not be in
						// m_labelHash yet.
						Hashtable hashTable = m_labelHash ;

						hashTable.Add( "VERT", new CCustomLabelSeries() ) ;
						itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.Custom ;
						itemAxis.Labels.SeriesLabels.FormatString = "<VERT>" ;
						
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Orientation = TextOrientation.Horizontal ;//0度
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).OrientationAngle = 0;
						( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).Font = m_spec.ItemAxis.ScaleFont ;

						chart.LabelHash = hashTable ;
						break;
				}

				// Both the axis labels and the series labels take the colour
				// CChartConst.GetReverseColor derives from the main background colour.
				reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor ) ;

				( ( AxisLabelAppearanceBase )itemAxis.Labels ).FontColor = reverseColor ;
				( ( AxisLabelAppearanceBase )itemAxis.Labels.SeriesLabels ).FontColor = reverseColor ;
			}

			/// <summary>
			/// Cartesian面積を調整する
			/// </summary>
			/// <param name="chart">チャートデータ</param>
			protected void SetAxisExtent( UltraChart chart )
			{
				// Sizes the two item axes from the label orientation: vertical text uses the
				// widest data string, horizontal uses one line height of a sample glyph, stacked
				// text uses the tallest stacked string. The item-axis title height plus 15 is then
				// added, and the result is capped at 500.
				int extent = 0 ;
				Graphics graphics = CreateGraphics() ;

				CChartSourceList source = ( CChartSourceList )ChartSource ;

				switch( m_spec.ItemAxis.OrientationType )
				{
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING  :	// 文字縦書き
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING :	// 文字縦書き
						if( !m_spec.RowColSwitched )
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}
						else
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}

						break;

					case CSpecItemAxis.ETextOrientation.TO_CUSTOM               :	// 文字角度調整
						double radian = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0 ;
						extent = Math.Abs( Math.Abs( ( int )( extent * Math.Sin( radian ) ) ) ) ;
						break;

					case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL           :	// 文字横書き
						// One line of text in the scale font: the height of a single glyph
						// measured with the graphics object.
						extent = ( int )graphics.MeasureString( "高", m_spec.ItemAxis.ScaleFont ).Height ;
						break;

					case CSpecItemAxis.ETextOrientation.TO_COLUMNAR              :	// 積文字
						if( !m_spec.RowColSwitched )
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) ;
						}
						else
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) ;
						}
						break;
				}

				// 項目軸のテキストの高さを足す
				extent += ( int )graphics.MeasureString( "高", m_spec.ItemAxis.Font ).Height + 15 ;

				// Cap at 500 so very long labels cannot take over the chart area.
				if( extent >= 500 )
				{
					extent = 500 ;
				}

                // With DrawChart's add order, axes 0 and 1 are the bar-layer and line-layer item
                // axes, so both get the same extent.
                chart.CompositeChart.ChartAreas[0].Axes[0].Extent = extent;
                chart.CompositeChart.ChartAreas[0].Axes[1].Extent = extent;

				graphics.Dispose() ;
			}

			#region 棒グラフに使用したindex

			/// <summary>
			/// Position of the first bar series. When series come from numeric columns, the spec
			/// works it out against the current selection. Otherwise the stored index is used, and
			/// an index at or past the record count becomes -1 (for example, 5 records and a stored
			/// index of 5 give -1).
			/// </summary>
			private int IndexOfFirstBarElement
			{
				get
				{
					int rowCount = ( ( CChartSourceList )m_source ).ListTable.RecordDataList.Count ;
					CSpecForBarLineChart barLineSpecs = m_spec.ForOwnChartTypes.ForBarLineChart ;
					int numSelectionCount = m_spec.NumSelection.NumericIDs.Count ;

					// -1 means there is no such element; ExtractMinMaxVal then falls back to the
					// overall range for both axes.
					int index = m_spec.ForOwnChartTypes.ForBarLineChart.IndexOfFirstBarElement ;
					if( IsUseNumericDataAsItemData() )
					{
						index = m_spec.ForOwnChartTypes.ForBarLineChart.GetIndexOfFirstBarElement( m_spec.NumSelection ) ;
					}
					else
					{
						if( index != -1 )
						{
							if( ( !m_spec.RowColSwitched && index >= numSelectionCount ) ||
								( m_spec.RowColSwitched && index >= rowCount ) )
							{
								index = -1 ;
							}
						}
					}

					return index ;
				}
			}

			#endregion

			#region 線グラフに使用したindex

			/// <summary>
			/// Same rule as IndexOfFirstBarElement but for line series: worked out from the
			/// selection in numeric-column mode, or taken from the stored index and reset to -1
			/// once it reaches the record count.
			/// </summary>
			private int IndexOfFirstLineElement
			{
				get
				{
					int rowCount = ( ( CChartSourceList )m_source ).ListTable.RecordDataList.Count ;
					CSpecForBarLineChart barLineSpecs = m_spec.ForOwnChartTypes.ForBarLineChart ;
					int numSelectionCount = m_spec.NumSelection.NumericIDs.Count ;

					int index = barLineSpecs.IndexOfFirstLineElement ;
					if( IsUseNumericDataAsItemData() )
					{
						index = barLineSpecs.GetIndexOfFirstLineElement( m_spec.NumSelection ) ;
					}
					else
					{
						if( index != -1 )
						{
							if( ( !m_spec.RowColSwitched && index >= numSelectionCount ) ||
								( m_spec.RowColSwitched && index >= rowCount ) )
							{
								index = -1 ;
							}
						}
					}

					return index ;
				}
			}
			#endregion

			/// <summary>
			/// 棒グラフと線グラフの表示範囲付近の最大値、最小値を抽出する
			/// </summary>
			/// <param name="minMaxBar">棒グラフの最大値・最小値</param>
			/// <param name="minMaxLine">線グラフの最大値・最小値</param>
			/// <returns>チャートが表示できない場合はnull</returns>
			private CMinMaxVal ExtractMinMaxVal( out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine )
			{
				// Scans the selected numeric values of every record for the overall min and max,
				// then for separate bar and line ranges. A bar or line set with no values of its
				// own falls back to the overall range or to 0.
				CListTableContents listTable = ( ( CChartSourceList )m_source ).ListTable ;
				int rowCount = listTable.RecordDataList.Count ;
				// With no records, all three ranges are default-constructed and none of the
				// scanning below runs.
				if( rowCount == 0 )
				{
					minMaxBar  = new CMinMaxVal() ;
					minMaxLine = new CMinMaxVal() ;

					return new CMinMaxVal() ;
				}

				List<CNumDataItem> listNumItem = listTable.ListSpec.NumDataItems ;
				// Orders are indexes into each record's NumDataValues; the seed below reads
				// selectedOrders[0], so at least one column must be selected.
				List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders( listNumItem ) ;

				double lowNum1 = listTable.RecordDataList[0].NumDataValues[selectedOrders[0]] ;
				double highNum1 = lowNum1 ;
				// A NaN seed becomes 0, so 0 then lies inside the range: for values NaN, 5 and 8
				// the result is min 0 and max 8. Later NaN cells never win a comparison and are
				// skipped.
				if( double.IsNaN( lowNum1 ) )
				{
					lowNum1 = highNum1 = 0.0000 ;
				}

				#region MinMax値を求める

				for( int n = 0 ; n < selectedOrders.Count ; n++ )
				{
					for( int i = 0 ; i < rowCount ; i++ )
					{
						if( listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] > highNum1 )
						{
							highNum1 = listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] ;
						}

						if( listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] < lowNum1 )
						{
							lowNum1 = listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] ;
						}
					}
				}

				CMinMaxVal minMaxAxis = new CMinMaxVal() ;
				minMaxAxis.m_enabled = true ;
				minMaxAxis.m_dMax = highNum1 ;
				minMaxAxis.m_dMin = lowNum1 ;

				CSpecForBarLineChart barLineSpec = m_spec.ForOwnChartTypes.ForBarLineChart ;
				int barFirstIndex = IndexOfFirstBarElement ;
				int lineFirstIndex = IndexOfFirstLineElement ;
				// Without both a bar and a line element there is no split, so both outputs are
				// independent clones of the overall range.
				if( barFirstIndex == -1 || lineFirstIndex == -1 )
				{
					minMaxBar  = ( CMinMaxVal )minMaxAxis.Clone() ;
					minMaxLine = ( CMinMaxVal )minMaxAxis.Clone() ;

					return minMaxAxis ;
				}

				double lowNumBar, highNumBar ;
				double lowNumLine, highNumLine ;
				// Not switched: each selected column is a series, and its bar/line kind comes from
				// its position n, cycling every MAX_LEGEND_BAR_LINE_COUNT specs.
				if( !m_spec.RowColSwitched )
				{
					// NaN marks "no value yet", so the first value of each kind is taken
					// unconditionally and later ones only replace it when larger or smaller.
					highNumBar  = lowNumBar  = double.NaN ;
					highNumLine = lowNumLine = double.NaN ;
					for( int i = 0 ; i < rowCount ; i++ )
					{
						for( int n = 0 ; n < selectedOrders.Count ; n++ )
						{
							double val = listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] ;
							if( barLineSpec.BarLineSpecs[n % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
							{
								if( ( val > highNumBar ) || double.IsNaN( highNumBar ) )
								{
									highNumBar = val ;
								}
								if( ( val < lowNumBar ) || double.IsNaN( lowNumBar ) )
								{
									lowNumBar = val ;
								}
							}
							else
							{
								if( ( val > highNumLine ) || double.IsNaN( highNumLine ) )
								{
									highNumLine = val ;
								}
								if( ( val < lowNumLine ) || double.IsNaN( lowNumLine ) )
								{
									lowNumLine = val ;
								}
							}
						}
					}
					// A kind with no usable value at all ends up as 0 to 0, not NaN.
					if( double.IsNaN( highNumBar ) )
					{
						highNumBar = 0.0 ;
					}
					if( double.IsNaN( lowNumBar ) )
					{
						lowNumBar = 0.0 ;
					}
					if( double.IsNaN( highNumLine ) )
					{
						highNumLine = 0.0 ;
					}
					if( double.IsNaN( lowNumLine ) )
					{
						lowNumLine = 0.0 ;
					}
				}
				else
				{
					// Switched: each record is a series and its kind comes from its row index, so
					// the seeds are the first bar row and the first line row at the first selected
					// column.
					lowNumBar = listTable.RecordDataList[barFirstIndex].NumDataValues[selectedOrders[0]] ;
					highNumBar = lowNumBar ;
					lowNumLine = listTable.RecordDataList[lineFirstIndex].NumDataValues[selectedOrders[0]] ;
					highNumLine = lowNumLine ;
					if( double.IsNaN( lowNumBar ) )
					{
						lowNumBar = highNumBar = 0.0000 ;
					}
					if( double.IsNaN( lowNumLine ) )
					{
						lowNumLine = highNumLine = 0.0000 ;
					}

					for( int i = 0 ; i < rowCount ; i++ )
					{
						for( int n = 0 ; n < selectedOrders.Count ; n++ )
						{
							double val = listTable.RecordDataList[i].NumDataValues[selectedOrders[n]] ;
							// Unlike the loop above, the spec is chosen by the record index i,
							// because in this orientation records are the series.
							if( barLineSpec.BarLineSpecs[i % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
							{
								if( val > highNumBar )
								{
									highNumBar = val ;
								}
								if( val < lowNumBar )
								{
									lowNumBar = val ;
								}
							}
							else
							{
								if( val > highNumLine )
								{
									highNumLine = val ;
								}
								if( val < lowNumLine )
								{
									lowNumLine = val ;
								}
							}
						}
					}
				}

				#endregion

				// Both split ranges are marked enabled; the caller gets the overall range as the
				// return value.
				minMaxBar = new CMinMaxVal() ;
				minMaxBar.m_enabled = true ;
				minMaxBar.m_dMax = highNumBar ;
				minMaxBar.m_dMin = lowNumBar ;

				minMaxLine = new CMinMaxVal() ;
				minMaxLine.m_enabled = true ;
				minMaxLine.m_dMax = highNumLine ;
				minMaxLine.m_dMin = lowNumLine ;

				return minMaxAxis ;
			}

			#region チャートクリック時の処理

			/// <summary>
			/// Maps a clicked data point back to the list's row and column. The layer id suffix "1"
			/// sets the flag. Unswitched, the row is DataRow for that layer and DataColumn
			/// otherwise. Switched, the event index counts only specs whose IsBar equals the flag,
			/// and the loop turns it back into an absolute spec index. This method always returns
			/// true.
			/// </summary>
			public override bool DetectRowColumnFromEventArg( ChartDataEventArgs e, out int row, out int column )
			{
				row = e.DataRow ;
				column = e.DataColumn ;
				bool flag = ( e.LayerID.Substring( "chartLayer".Length ) == "1" ) ;
				if( !m_spec.RowColSwitched )
				{
					if( flag )
					{
						row = e.DataRow ;
					}
					else
					{
						row = e.DataColumn ;
					}
				}
				else
				{
					// Example: specs bar, line, bar, line with the flag set and num 1 stop at the
					// second bar, so row becomes 2.
					int num = e.DataRow ;
					if( flag )
					{
						num = e.DataColumn ;
					}
					int num2 = 0 ;
					for( int i = 0 ; i < m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Length ; i++ )
					{
						if( m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i].IsBar == flag )
						{
							if( num2 == num )
							{
								row = i ;
								break ;
							}
							num2 ++ ;
						}
					}
				}

				return true ;
			}
			#endregion

			/// <summary>
			/// Registers a custom tooltip renderer under the "FOR_DUMMY" key and points the format
			/// string at it, so every tooltip goes through CCustomTooltipValue; the key must not
			/// already be in m_labelHash.
			/// </summary>
			protected override void ProcessTooltip( Infragistics.Win.UltraWinChart.UltraChart chart )
			{
				CCustomTooltipValue customTooltip = new CCustomTooltipValue( m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0.0, this ) ;

				m_labelHash.Add( "FOR_DUMMY", customTooltip ) ;

				chart.Tooltips.FormatString = "<FOR_DUMMY>" ;
				chart.Tooltips.Font = m_spec.NumAxis.TooltipFont ;
			}

			/// <summary>
			/// contextの値が示す文字列を取得する。
			/// </summary>
			/// <param name="rowContext">アイテム軸（縦）側の値</param>
			/// <param name="columnContext">数値軸（横）側の値</param>
			/// <param name="RowItemName">項目軸（縦）側の値</param>
			/// <param name="ColumnItemName">数値軸（横）側の値</param>
			public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
			{
				// When both names are equal, rowContext is read as a position among the line specs
				// only and turned into the real item name. For specs bar, line, line, a rowContext
				// of 1 lands on spec 2.
				if( RowItemName == ColumnItemName )
				{
					int num = 0 ;
					for( int i = 0 ; i < m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Length ; i++ )
					{
						if( !m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i].IsBar )
						{
							if( num == rowContext )
							{
								if( m_spec.RowColSwitched )
								{
									RowItemName = m_spec.DataUnitInfo.ColumnDataList[i].Name;
								}
								else
								{
									RowItemName = m_spec.DataUnitInfo.RowDataList[i].Name;
								}
								break ;
							}
							num ++ ;
						}
					}
				}

				return SCSpecElement.GetDataStringOfBarLine( ( ( CChartSourceList )m_source ).ListTable, m_spec, RowItemName, ColumnItemName );
			}

			/// <summary>
			/// contextの値が示す文字列を取得する
			/// </summary>
			public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName )
			{
				// Ranking text is built by the shared helper from the list table, the spec and the
				// ranking table.
				return SCSpecElement.GetRankingStringofBarLine( ( ( CChartSourceList )m_source ).ListTable, m_spec, RankingTableForUltraChart,
					RowItemName, ColumnItemName );
			}

			/// <summary>
			/// Rebuilds the whole composite chart: layout, axes, series, layers, the legend-only
			/// layer and axis extents, then binds the data. When AutoMinMaxRange is set it reads
			/// m_autoRangeBarAxis, so AxisRange must have been read first.
			/// </summary>
			protected override void DrawChart( Infragistics.Win.UltraWinChart.UltraChart chart )
			{
				SCSpecElement.SetChartType( chart, ChartType.CompositeChart ) ;
				chart.ColorModel.ModelStyle = ColorModels.CustomLinear ;

				CChartSourceList source = ( CChartSourceList )ChartSource ;
				// The offset returned here is used as the top edge of the chart area, so caption
				// and subtitle stay above it.
				int captionExtent = CalcOffsetYAfterSubtitle() ;

				int chartViewWidth = 0;	// 描画する描画エリアの幅
				int chartViewHeight = 0;// 描画する描画エリアの高さ	

				chartViewWidth = chart.Width ;
				chartViewHeight = chart.Height ;

				int controlA_Width = 0 ;
				int controlA_Height = 0 ;
				int offsetX_ForControlA = 0 ;
				int offsetY_ForControlA = 0 ;
				// Fraction of the view left for the plot when a legend is shown; a legend rate of
				// 0.25 leaves 0.75.
				float width_Rate = 1f ;
				if( m_spec.Legend.Visible )
				{
					width_Rate = ( float )( 1 - m_spec.Legend.SizeRateInFloat ) ;
				}

				// A left legend pushes the area right: for an 800 px view at rate 0.75 the area is
				// 600 wide at x = 800 - 600 - 9 = 191. Top and bottom legends scale the height
				// instead. Any other location leaves width and height at 0.
				switch( m_spec.Legend.Location )
				{
					case CSpecLegend.ELegendLocation.LC_LEFT   ://左
						{
							controlA_Width = ( int )( chartViewWidth * width_Rate ) ;
							offsetX_ForControlA = ( chartViewWidth - controlA_Width ) - 9 ;
							controlA_Height = chartViewHeight - captionExtent ;
							offsetY_ForControlA = captionExtent ;
							break ;
						}

					case CSpecLegend.ELegendLocation.LC_RIGHT  ://右
						{
							controlA_Width = ( int )( chartViewWidth * width_Rate ) ;
							offsetX_ForControlA = 0 ;
							controlA_Height = chartViewHeight - captionExtent ;
							offsetY_ForControlA = captionExtent ;
							break ;
						}

					case CSpecLegend.ELegendLocation.LC_TOP    ://上
						{
							controlA_Width = chartViewWidth - 4 ;
							offsetX_ForControlA = 0 ;
							controlA_Height = ( int )( ( chartViewHeight - captionExtent ) * width_Rate ) ;
							offsetY_ForControlA = ( chartViewHeight - controlA_Height ) ;
							break ;
						}

					case CSpecLegend.ELegendLocation.LC_BOTTOM ://下
						{
							controlA_Width = chartViewWidth - 4 ;
							offsetX_ForControlA = 0 ;
							controlA_Height = ( int )( ( chartViewHeight - captionExtent ) * width_Rate ) ;
							offsetY_ForControlA = captionExtent ;
							break ;
						}
				}

				// The area moves in by the border thickness and shrinks by twice it; a 600 px
				// width with a 2 px border becomes 596 px starting 2 px further in.
				offsetX_ForControlA = offsetX_ForControlA + chart.Border.Thickness;
				offsetY_ForControlA = offsetY_ForControlA + chart.Border.Thickness;

				m_chartAreaWidth = controlA_Width - chart.Border.Thickness * 2;
				m_chartAreaHeight = controlA_Height - chart.Border.Thickness * 2;

				// --------------------------------------------------------------------------
				// チャートクリア
				// --------------------------------------------------------------------------
				chart.CompositeChart.ChartAreas.Clear() ;
				// With the area clear above, the composite chart starts empty, which keeps the
				// Axes[n] and ChartLayers[n] positions used by other methods in the order added
				// below.
				chart.CompositeChart.ChartLayers.Clear() ;

				// --------------------------------------------------------------------------
				// チャート情報をを登録
				// --------------------------------------------------------------------------

				// 描画するテーブルデータを入れる
				DataTable dtForUC = TableForUltraChart ;

				#region ChartAreaを作成

				ChartArea chartArea = new ChartArea() ;
				chartArea.Bounds = new Rectangle( offsetX_ForControlA, offsetY_ForControlA, m_chartAreaWidth, m_chartAreaHeight ) ;

				chartArea.Border.Color = System.Drawing.Color.Transparent;

				chart.CompositeChart.ChartAreas.Add( chartArea );

				#endregion

				#region 項目軸を登録

				Color reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor ) ;

				#region 項目軸

				// Item axis for the bar layer and the legend layer; GroupBySeries groups the
				// column labels by series.
				AxisItem itemAxis1 = new AxisItem();
				itemAxis1.LineThickness = 1;
				itemAxis1.OrientationType = AxisNumber.X_Axis;
                itemAxis1.DataType = AxisDataType.String;
                itemAxis1.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
                itemAxis1.Labels.Orientation = TextOrientation.Horizontal;
				itemAxis1.MajorGridLines.Thickness = ( int )m_spec.ItemAxis.Grid.LineAppearance.Thickness ;
				itemAxis1.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle ;
				itemAxis1.Labels.FontColor = reverseColor ;
				itemAxis1.Labels.SeriesLabels.FontColor = reverseColor ;

				itemAxis1.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center ;
				itemAxis1.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center ;

				#endregion

				#region 項目名　(下段)

				// Item axis for the line layer, with continuous data and no grid; the 10% margins
				// set here are overwritten later by the computed left value.
				AxisItem itemAxis2 = new AxisItem();
				itemAxis2.LineThickness = 1;
				itemAxis2.OrientationType = AxisNumber.X_Axis;
                itemAxis2.DataType = AxisDataType.String;
                itemAxis2.SetLabelAxisType = SetLabelAxisType.ContinuousData;
				itemAxis2.MajorGridLines.Visible = false;
				itemAxis2.Labels.Orientation = TextOrientation.Horizontal;
                
				itemAxis2.Labels.FontColor = reverseColor ;
				itemAxis2.Labels.Font = m_spec.ItemAxis.ScaleFont ;
				itemAxis2.Margin.Near.MarginType = LocationType.Percentage ;
				itemAxis2.Margin.Near.Value= 10.0 ;

				itemAxis2.Margin.Far.MarginType = LocationType.Percentage ;
				itemAxis2.Margin.Far.Value = 10.0 ;
				#endregion

				m_spec.NumSelection.ExtractSelected( source.ListTable.ListSpec.NumDataItems ) ;
				m_spec.NumSelection.GetSelectedCount() ;

				#region 棒系軸

				AxisItem numAxis1 = new AxisItem();
				numAxis1.LineThickness = 1;
				numAxis1.OrientationType = AxisNumber.Y_Axis;
                numAxis1.DataType = AxisDataType.Numeric;

				numAxis1.TickmarkStyle = AxisTickStyle.Smart;
				numAxis1.RangeType = AxisRangeType.Custom;

				// In automatic mode the bar axis takes the range worked out by AxisRange, and the
				// spec gets the same values back so it holds what is shown; otherwise the spec's
				// manual range and interval are used.
				if( m_spec.NumAxis.AutoMinMaxRange )
				{
					numAxis1.RangeMin = m_autoRangeBarAxis.m_dMin ;
					numAxis1.RangeMax = m_autoRangeBarAxis.m_dMax ;

					m_spec.NumAxis.RangeMin = m_autoRangeBarAxis.m_dMin ;
					m_spec.NumAxis.RangeMax = m_autoRangeBarAxis.m_dMax ;

					numAxis1.TickmarkStyle = AxisTickStyle.DataInterval ;
					numAxis1.TickmarkInterval = m_autoRangeBarAxis.m_IntervalValue ;
				}
				else
				{
					numAxis1.RangeMin = m_spec.NumAxis.RangeMin ;
					numAxis1.RangeMax = m_spec.NumAxis.RangeMax ;

					numAxis1.TickmarkStyle = AxisTickStyle.DataInterval ;
					numAxis1.TickmarkInterval = m_spec.NumAxis.ScaleInterval ;
				}

				SCSpecElement.SetNumericAxisItemFormat( numAxis1, m_spec.NumAxis.ScaleComma ) ;

				numAxis1.MajorGridLines.Thickness = ( int )m_spec.NumAxis.Grid.LineAppearance.Thickness ;
				numAxis1.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle ;

				numAxis1.Labels.FontColor = reverseColor ;				
				numAxis1.Labels.Font = m_spec.NumAxis.ScaleFont;

				#endregion

				#region 線系軸

				// Y2 axis for line series; its range is set only after the bar/line split is
				// known, further down.
				AxisItem numAxis2 = new AxisItem();
				numAxis2.LineThickness = 1;
				numAxis2.OrientationType = AxisNumber.Y2_Axis;
                numAxis2.DataType = AxisDataType.Numeric;

                numAxis2.Labels.ItemFormat = AxisItemLabelFormat.Custom;

				numAxis2.TickmarkStyle = AxisTickStyle.Smart;
				numAxis2.RangeType = AxisRangeType.Custom;

				numAxis2.Labels.FontColor = reverseColor ;
				numAxis2.Labels.Font = m_spec.NumAxis.ScaleFont;

				#endregion

				// --------------------------------------------------------------------------
				// Axisを登録する
				// --------------------------------------------------------------------------
				chartArea.Axes.Add( itemAxis1 );
				// Add order is fixed: 0 bar item axis, 1 line item axis, 2 bar numeric axis, 3
				// line numeric axis; SetAxisExtent writes extents by these indexes.
				chartArea.Axes.Add( itemAxis2 );
				chartArea.Axes.Add( numAxis1 );
				chartArea.Axes.Add( numAxis2 );

				// 項目軸の角度を設定する
				ProcessItemAxis( chart, itemAxis1 ) ;

				#endregion

				PaintElement paintElement1 = new PaintElement( m_spec.MainBackColor ) ;
				PaintElement paintElement2 = new PaintElement( m_spec.ChartBackColor ) ;
				chartArea.PE = paintElement1 ;
				chartArea.GridPE = paintElement2 ;

				#region グラフの背景の線の色を描かない

				chart.Axis.PE.StrokeWidth = 0 ;

				#endregion

				// 描画を実施
				chart.BackColor = m_spec.MainBackColor ;

				#region 指定された単位名を元に系列名一覧を取得する

				// Series names are record unit names when switched, or the selected numeric item
				// names otherwise; each name is also used as a value column of dtForUC, so the
				// table must have a column of that name.
				List<string> strLayerName = new List<string>() ;
				
				int Count;

				if( m_spec.RowColSwitched )
				{
					Count = source.ListTable.RecordDataList.Count ;

					for( int index = 0 ; index < Count ; index++ )
					{
						strLayerName.Add( source.ListTable.RecordDataList[index].DataUnit.Name ) ;
					}
				}
				else
				{
					Count = m_spec.NumSelection.GetSelectedCount() ;

					for( int index = 0 ; index < Count ; index++ )
					{
						int selectedID = m_spec.NumSelection.GetSelectedNumId( index ) ;
						strLayerName.Add( source.ListTable.ListSpec.NumDataItems[selectedID].Name ) ;
					}
				}
				#endregion

				// Two parallel sets of series: the first goes into the bar or line layer, the
				// second only feeds the legend layer built at the end.
				NumericSeries[] numericSeries1 = new NumericSeries[Count] ;	// 棒系のSeries
				NumericSeries[] numericSeries2 = new NumericSeries[Count] ;	// 線系のSeries

				chart.CompositeChart.Series.Clear() ;

				m_itemCount = dtForUC.Rows.Count ;

				// Every series reads its labels from the "name" column and its values from the
				// column named after the series.
				for( int index = 0 ; index < Count ; index++ )
				{
					NumericSeries hoge = new NumericSeries();
					hoge.Data.DataSource = dtForUC;
					hoge.Data.LabelColumn = "name";
					hoge.Label = strLayerName[index];
					hoge.Data.ValueColumn = strLayerName[index];

					chart.CompositeChart.Series.Add( hoge );
					numericSeries1[index] = hoge;
				}

				// Second, identical set of series, kept apart so the legend layer does not share
				// series objects with the visible layers.
				for( int index = 0 ; index < Count ; index++ )
				{
					NumericSeries hogehoge = new NumericSeries();
					hogehoge.Data.DataSource = dtForUC;
					hogehoge.Data.LabelColumn = "name";
					hogehoge.Label = strLayerName[index];
					hogehoge.Data.ValueColumn = strLayerName[index];

					chart.CompositeChart.Series.Add( hogehoge );

					numericSeries2[index] = hogehoge;
				}

				#region ChartLayerを作成

				// 棒系ChartLayer
				ChartLayerAppearance chartLayer1 = new ChartLayerAppearance();
				// Bar layer: SwapRowsAndColumns lets each series appear as one bar per item; it
				// carries both numeric axes.
				chartLayer1.ChartType = ChartType.ColumnChart;
				chartLayer1.ChartArea = chartArea;
				chartLayer1.AxisX = itemAxis1;
				chartLayer1.AxisY = numAxis1;
				chartLayer1.AxisY2 = numAxis2;
				chartLayer1.SwapRowsAndColumns = true ;

				// 線系ChartLayer
				ChartLayerAppearance chartLayer2 = new ChartLayerAppearance();
				// Line layer: it uses the second item axis, and its Y axis is the Y2 numeric axis.
				chartLayer2.ChartType = ChartType.LineChart;
				chartLayer2.ChartArea = chartArea;
				chartLayer2.AxisX = itemAxis2;
				chartLayer2.AxisY = numAxis2;

				chartLayer2.AxisY2 = numAxis2;

				#region 棒グラフの色, 線グラフの色

				LineChartAppearance line = (LineChartAppearance)chartLayer2.ChartTypeAppearance;
				// Cleared so that the LineAppearances added below line up, one for one and in
				// order, with the line series added to this layer.
				line.LineAppearances.Clear();
				
				CSpecColor[] colorSetting = m_spec.ElementColorSetting.ElementColors ;
				// The transparency percentage is turned into the alpha byte used for every fill
				// colour below.
				byte byTransparentPercent = CChartConst.ConvertTransPercentToAlphaLevel(
					m_spec.ElementColorSetting.TransparentPercent ) ;

				m_barCount = 0 ;

				// Only the two listed handling modes are set; any other value leaves both layers'
				// null handling as it was.
				switch( m_spec.NullHandling )
				{
					case ENullHandling.NH_ZERO :
					{
						(( ColumnChartAppearance )chartLayer1.ChartTypeAppearance ).NullHandling = NullHandling.Zero;
						(( LineChartAppearance )chartLayer2.ChartTypeAppearance).NullHandling = NullHandling.Zero ;
						
						break ;
					}

					case ENullHandling.NH_DONTPLOT :
					{
						(( ColumnChartAppearance )chartLayer1.ChartTypeAppearance ).NullHandling =  NullHandling.DontPlot;
						(( LineChartAppearance )chartLayer2.ChartTypeAppearance).NullHandling = NullHandling.DontPlot ;

						break ;
					}
				}

				int numSelOrder, actualCnt ;
				CSpecForBarLineChart.CSpecBarLine barLineSpec ;

				// In numeric-column mode, unselected orders are skipped and actualCnt raises the
				// bound, so exactly Count selected ones are processed and numSelOrder - actualCnt
				// is the position among them. Example: Count 2 with orders 0 unselected, 1 and 2
				// selected gives positions 0 and 1 for orders 1 and 2.
				for( actualCnt = 0, numSelOrder = 0 ; numSelOrder < Count + actualCnt ; numSelOrder++ )
				{
					if( IsUseNumericDataAsItemData() && !m_spec.NumSelection.Selected( numSelOrder ) )
					{
						actualCnt ++ ;
						continue ;
					}
					// Specs cycle every MAX_LEGEND_BAR_LINE_COUNT entries and colours every
					// MAX_LEGEND_COLOR_COUNT, so a series past either count reuses an earlier
					// entry.
					barLineSpec = m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[( numSelOrder - actualCnt ) % CChartConst.MAX_LEGEND_BAR_LINE_COUNT] ;

					// シリーズのPEを削除する
					numericSeries1[numSelOrder - actualCnt].PEs.Clear() ;
					numericSeries2[numSelOrder - actualCnt].PEs.Clear() ;

					PaintElement pe = new PaintElement() ;
					CSpecColor element = colorSetting[( numSelOrder - actualCnt ) % CChartConst.MAX_LEGEND_COLOR_COUNT] ;
					pe.FillGradientStyle = element.FillGradientStyle;
					pe.Hatch = element.Hatch;

					switch( element.PaintType )
					{
						case CSpecColor.EPaintType.PT_PLAIN :
						{
							pe.ElementType = PaintElementType.SolidFill ;
							pe.Fill = Color.FromArgb( byTransparentPercent, element.MainColor ) ;
							pe.FillStopColor = Color.FromArgb( byTransparentPercent, element.SubColor ) ;
							pe.FillOpacity = byTransparentPercent ;
							break ;
						}

						case CSpecColor.EPaintType.PT_GRADIATION :
						{
							pe.ElementType = PaintElementType.Gradient ;
							pe.Fill = Color.FromArgb( byTransparentPercent, element.MainColor ) ;
							pe.FillStopColor = Color.FromArgb( byTransparentPercent, element.SubColor ) ;
							pe.FillOpacity = byTransparentPercent ;
							break ;
						}

						case CSpecColor.EPaintType.PT_HATCH :
						{
							// Hatch fills use SubColor as the fill and MainColor as the stop
							// colour, the reverse of the plain and gradient cases.
							pe.ElementType = PaintElementType.Hatch ;
							pe.Fill = Color.FromArgb( byTransparentPercent, element.SubColor );
							pe.FillStopColor = Color.FromArgb( byTransparentPercent, element.MainColor );
							pe.FillOpacity = byTransparentPercent;
							break ;
						}
					}

					if( barLineSpec.IsBar )
					{
						// Bars get a 1 px frame in the frame colour, or a MainColor outline;
						// gradient bars get no outline.
						if( element.DrawFrame )
						{
							pe.Stroke = element.FrameColor;
							pe.StrokeWidth = 1;
						}
						else
						{
							pe.Stroke = element.MainColor;
							pe.StrokeWidth = ( element.PaintType == CSpecColor.EPaintType.PT_GRADIATION ) ? 0 : 1 ;
						}
					}
					else
					{
						// Lines always get a solid fill in MainColor, whatever the paint type.
						pe.ElementType = PaintElementType.SolidFill;
						pe.Fill = Color.FromArgb( byTransparentPercent, element.MainColor ) ;
						pe.FillStopColor = Color.FromArgb( byTransparentPercent, element.SubColor );
						pe.FillOpacity = byTransparentPercent;
                        pe.StrokeWidth = 1;
					}

					// シリーズにPEを設定する
					numericSeries1[numSelOrder - actualCnt].PEs.Add( pe );
					numericSeries2[numSelOrder - actualCnt].PEs.Add( pe );			// PaintElementの色

					if( barLineSpec.IsBar )
					{
						// Only the first set is added here; m_barCount counts bar series and
						// decides the axis and margin handling below.
						chartLayer1.Series.Add( numericSeries1[numSelOrder - actualCnt] );	// 棒系ChartLayerに棒系Seriesを足す
						m_barCount++ ;
					}
					else
					{
						chartLayer2.Series.Add( numericSeries1[numSelOrder - actualCnt] );	// 線系ChartLayerにSeriesを足す

						// 線系LineChartAppearanceに線設定を行う
						LineAppearance lineAppearance = new LineAppearance() ;
						lineAppearance.Thickness = barLineSpec.LineAppearance.Thickness ;
						lineAppearance.LineStyle = barLineSpec.LineAppearance.LineStyle ;
						lineAppearance.IconAppearance.Icon = barLineSpec.LineAppearance.IconAppearance.Icon ;
                        lineAppearance.IconAppearance.IconSize = SymbolIconSize.Custom_11x11;

						( ( LineChartAppearance )chartLayer2.ChartTypeAppearance ).LineAppearances.Add( lineAppearance ) ;
					}
				}

				#endregion

				// When there are no bars, the line layer's item axis shows the item names;
				// otherwise the bar axis already shows them and this axis shows an empty string.
				if( m_barCount == 0 )
				{
					itemAxis2.Labels.ItemFormatString = "<ITEM_LABEL>";	// 項目名 取得
					itemAxis2.Labels.Font = m_spec.ItemAxis.Font ;

					itemAxis2.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont ;
				}
				else
				{
					itemAxis2.Labels.ItemFormatString = "";		// 表示しないので空文字
				}

				// When every series is a bar, Y2 copies the bar range so both axes show the same
				// scale.
				if( Count - m_barCount == 0 )
				{
					numAxis2.RangeMin = numAxis1.RangeMin ;
					numAxis2.RangeMax = numAxis1.RangeMax ;
				}
				else
				{
					switch( m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType )
					{
						// Auto mode applies the line-only range and interval and writes them back
						// into the bar/line spec.
						case CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO :	// 指定値を自動算出された値で設定し直す
							numAxis2.RangeMin = m_autoRangeLineAxis.m_dMin ;
							numAxis2.RangeMax = m_autoRangeLineAxis.m_dMax ;

							numAxis2.TickmarkStyle = AxisTickStyle.DataInterval ;
							numAxis2.TickmarkInterval = m_autoRangeLineAxis.m_IntervalValue ;

							m_spec.ForOwnChartTypes.ForBarLineChart.RangeMin = m_autoRangeLineAxis.m_dMin ;
							m_spec.ForOwnChartTypes.ForBarLineChart.RangeMax = m_autoRangeLineAxis.m_dMax ;

							break ;

						case CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR :	// 棒系と同値
							// Same-as-bar mode without bars falls back to the line-only auto
							// range, since the bar axis has no data of its own.
							if( m_barCount == 0 )
							{
								numAxis2.RangeMin = m_autoRangeLineAxis.m_dMin ;
								numAxis2.RangeMax = m_autoRangeLineAxis.m_dMax ;
								break;
							}
							numAxis2.RangeMin = numAxis1.RangeMin ;
							numAxis2.RangeMax = numAxis1.RangeMax ;

							numAxis2.TickmarkInterval = numAxis1.TickmarkInterval ;
							numAxis2.TickmarkStyle = numAxis1.TickmarkStyle ;
							break;

						// Manual mode takes the range and interval stored in the bar/line spec.
						case CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL :	// CSpecForBarLineChartと同値
							numAxis2.RangeMin = m_spec.ForOwnChartTypes.ForBarLineChart.RangeMin ;
							numAxis2.RangeMax = m_spec.ForOwnChartTypes.ForBarLineChart.RangeMax ;

							numAxis2.TickmarkStyle = AxisTickStyle.DataInterval ;
							numAxis2.TickmarkInterval = m_spec.ForOwnChartTypes.ForBarLineChart.IntervalValue ;
							break ;
					}
				}

				// With no bars, the primary axis copies Y2 so both sides show the same scale.
				if( m_barCount == 0 )
				{
					numAxis1.RangeMin = numAxis2.RangeMin ;
					numAxis1.RangeMax = numAxis2.RangeMax ;
				}

				#region 目盛としてカンマ付き表示を使用するか否か

				// Unless the line axis shares the bar axis settings, the comma flag of the
				// bar/line spec decides; when it shares them, the numeric axis comma flag decides.
				bool comma = false ;

				// 2500→2,500(3桁区切り表示) のような表示を使用するか否か
				if( ( ( m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR ) && m_spec.ForOwnChartTypes.ForBarLineChart.Comma ) ||
					( ( m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR ) && m_spec.NumAxis.ScaleComma ) )
				{
					comma = true ;
				}
				SCSpecElement.SetNumericAxisItemFormat( numAxis2, comma ) ;

				#endregion
				
				// --------------------------------------------------------------------------
				// 棒系ChartLayerを登録する
				// --------------------------------------------------------------------------
				chart.CompositeChart.ChartLayers.Add( chartLayer1 ) ;
				// --------------------------------------------------------------------------
				// 線系ChartLayerを登録する
				// --------------------------------------------------------------------------
				chart.CompositeChart.ChartLayers.Add( chartLayer2 ) ;

				#endregion

                int barLineWidth = SCSpecElement.GetBarLineChartLayerWidth( chartViewWidth, m_spec );

				// Splits the width into m_itemCount times m_barCount bar slots plus the gaps
				// between items; 0 becomes 1 so the division below cannot fail.
				int divisional = m_itemCount * m_barCount + m_itemCount - 1 ;

				if( divisional == 0 )
				{
					divisional = 1 ;
				}

				// 上を開け
				int left = barLineWidth / divisional * m_barCount / 2 ;

				if ( 1 == m_itemCount)
				{
					left = 0;
				}

                // Layer 1 is the line layer, since the bar layer was added first; its X axis is
                // the second item axis, so this replaces the margins set when that axis was
                // created.
                m_chart.CompositeChart.ChartLayers[1].AxisX.Margin.Near.Value = left;
                m_chart.CompositeChart.ChartLayers[1].AxisX.Margin.Far.Value = left;

				#region 線と数値軸用

				// Legend-only layer in a zero-size area: it shares the bar item axis and both
				// numeric axes and holds the second set of series, so the legend can list bars and
				// lines together.
				ChartLayerAppearance numAxisLayer = new ChartLayerAppearance();
				numAxisLayer.ChartType = ChartType.ColumnChart;
				ChartArea areaNumAxis = new ChartArea();
				areaNumAxis.Bounds = new Rectangle( 0, 0, 0, 0 ) ;
				areaNumAxis.Border.Color = System.Drawing.Color.Transparent;
				chart.CompositeChart.ChartAreas.Add( areaNumAxis );
				numAxisLayer.ChartArea = areaNumAxis;
				numAxisLayer.AxisX = itemAxis1;
				numAxisLayer.AxisY = numAxis1;
				numAxisLayer.AxisY2 = numAxis2;
				numAxisLayer.SwapRowsAndColumns = true ;

				for( int index = 0 ; index < Count ; index++ )
				{
					numAxisLayer.Series.Add( numericSeries2[index] );
				}

				chart.CompositeChart.ChartLayers.Add( numAxisLayer ) ;

				#endregion

				#region 各種の描画設定を行う

				#region Legend

				// The legend is built from the legend-only layer, with the plot size, offsets and
				// series count.
				SetupLegendForCompo( numAxisLayer, m_chartAreaWidth, m_chartAreaHeight, offsetY_ForControlA, captionExtent, Count ) ;
								
				#endregion

				// Sets the item and numeric axis extents on the axes already in the chart area.
				SetAxisExtent() ;
				#endregion

				#region 描画

				// Binds all series to the table after everything else is set up.
				chart.DataBind() ;
				#endregion
			}

			/// <summary>
			/// Series are the numeric columns exactly when rows and columns are not switched.
			/// </summary>
			private bool IsUseNumericDataAsItemData()
			{
				return !m_spec.RowColSwitched ;
			}

			/// <summary>
			/// 棒、線上の文字列の設定を行う
			/// </summary>
			protected override void ProcessValueText()
			{
                // Clears the value text on both layers, then either stops (hide), shows values, or
                // shows rankings; layer 0 must be the bar layer and layer 1 the line layer.
                ColumnChartAppearance colAppearance = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
                LineChartAppearance lineAppearance = (LineChartAppearance)m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance;

				ChartTextCollection barText = colAppearance.ChartText ;
				ChartTextCollection lineText = lineAppearance.ChartText ;
				barText.Clear() ;
				lineText.Clear() ;

				if( m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_HIDE )
				{
					return ;
				}

				if( m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE )
				{
					ProcessValueTextForNum() ;
					return ;
				}

				ProcessValueTextForRanking() ;
			}

			/// <summary>
			/// 棒、線の上に値を表示する設定を行う
			/// </summary>
			protected override void ProcessValueTextForNum()
			{
                // Both layer appearances go to the shared helper, which places the value text.
                ColumnChartAppearance colAppearance = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
				LineChartAppearance lineAppearance = ( LineChartAppearance )m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance ;
				
				SCSpecElement.ProcessValueTextForNum( colAppearance, lineAppearance, ( ( CChartSourceList )m_source ).ListTable, m_spec ) ;
			}

			/// <summary>
			/// 棒、線の上に値を表示する設定を行う
			/// </summary>
			protected override void ProcessValueTextForName()
			{
                // Both layer appearances go to the shared helper, which places the name text.
                ColumnChartAppearance colAppearance = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
				LineChartAppearance lineAppearance = ( LineChartAppearance )m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance ;

				SCSpecElement.ProcessValueTextForName( colAppearance, lineAppearance, ( ( CChartSourceList )m_source ).ListTable, m_spec ) ;
			}

			/// <summary>
			/// 棒、線の上に値を表示する設定を行う
			/// </summary>
			protected override void ProcessValueTextForRanking()
			{
				// Places rank labels, the rank number followed by "位", on each bar and line point.
				// Points whose ranking is disabled get no label but still move their counters, so
				// later labels stay on the right points.
				CListTableContents listTable = ( ( CChartSourceList )m_source ).ListTable ;

				int rowCount ;

				if( m_spec.RowColSwitched )
				{
					rowCount = listTable.RecordDataList.Count ;
				}
				else
				{
					rowCount = listTable.ListSpec.NumDataItems.Count ;
				}

				GetChartTextCollection() ;

                ColumnChartAppearance colAppearance = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
				LineChartAppearance lineAppearance = ( LineChartAppearance )m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance ;

				ChartTextCollection barText = colAppearance.ChartText ;
				ChartTextCollection lineText = lineAppearance.ChartText; 
				barText.Clear() ;
				lineText.Clear() ;

				CSpecForBarLineChart barLineSpec = m_spec.ForOwnChartTypes.ForBarLineChart ;

				if( m_spec.RowColSwitched )
				{
					// Switched: outer loop over selected numeric items, inner loop over records,
					// each record's kind picked by its index. Bar text uses Row = item counter and
					// Column = bar position; line text swaps them because the line layer is not
					// swapped.
					List<CListTableRecord> listRecord = listTable.RecordDataList ;
					List<CNumDataItem> listNumItem = listTable.ListSpec.NumDataItems ;

					int barCnt = 0;
					for( int m = 0 ; m < listNumItem.Count ; m++ )
					{
						if( m_spec.NumSelection.Selected( m ) == false )
						{
							continue ;
						}

						// An item with ranking disabled still moves barCnt, keeping it equal to
						// the position of the item among the selected ones.
						if( !listTable.ListSpec.IsRankingEnabled( m ) )
						{
							barCnt ++ ;
							continue ;
						}

						int numBar = 0 ; int numLine = 0 ;
						for( int n = 0 ; n < listRecord.Count ; n++ )
						{
							if( !listRecord[n].IsRankingEnabled( m ) )
							{
								if( barLineSpec.BarLineSpecs[n % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
								{
									numBar++ ;
								}
								else
								{
									numLine++ ;
								}
								continue ;
							}

							ChartTextAppearance chartTextAppearance = new ChartTextAppearance() ;
							chartTextAppearance.Visible = true ;
							chartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition() ;
							chartTextAppearance.ItemFormatString = listRecord[n].Rankings[m].ToString() + "位" ;

							if( barLineSpec.BarLineSpecs[n % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
							{
								chartTextAppearance.Row = barCnt ;
								chartTextAppearance.Column = numBar;
								barText.Add( chartTextAppearance );
								numBar++;
							}
							else
							{
								chartTextAppearance.Row = numLine ;
                                chartTextAppearance.Column = barCnt;
								lineText.Add( chartTextAppearance );
								numLine++ ;
							}
						}

						barCnt ++ ;
					}
				}
				else
				{
					List<CListTableRecord> listRecord = listTable.RecordDataList ;
					List<CNumDataItem> listNumItem = listTable.ListSpec.NumDataItems ;

					// Not switched: per record, numItemCount counts selected items and picks each
					// one's kind. With items A bar, B line, C bar in record 3, A goes to Row 3 Col
					// 0, B to Row 0 Col 3, and C to Row 3 Col 1.
					for( int i = 0 ; i < listRecord.Count ; i++ )
					{
						int numBar = 0 ; int numLine = 0 ; int numItemCount = 0 ;
						for( int n = 0 ; n < listNumItem.Count ; n++ )
						{
							if( m_spec.NumSelection.Selected( n ) == false )
							{
								continue ;
							}
							if( !listTable.ListSpec.IsRankingEnabled( n ) )
							{
								if( barLineSpec.BarLineSpecs[numItemCount % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
								{
									numBar++ ;
								}
								else
								{
									numLine++ ;
								}
								numItemCount ++ ;
								continue ;
							}
							if( !listRecord[i].IsRankingEnabled( n ) )
							{
								if( barLineSpec.BarLineSpecs[numItemCount % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
								{
									numBar++;
								}
								else
								{
									numLine++;
								}
								numItemCount ++;
								continue;
							}

							ChartTextAppearance chartTextAppearance = new ChartTextAppearance() ;
							chartTextAppearance.Visible = true ;
							chartTextAppearance.VerticalAlign = m_spec.GetValueTextPosition();
							chartTextAppearance.ItemFormatString = listRecord[i].Rankings[n].ToString() + "位" ;

							if( barLineSpec.BarLineSpecs[numItemCount % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
							{
								chartTextAppearance.Row = i ;
								chartTextAppearance.Column = numBar ;
								barText.Add( chartTextAppearance ) ;
								numBar ++ ;
							}
							else
							{
								chartTextAppearance.Row = numLine ;
								chartTextAppearance.Column = i ;
								lineText.Add( chartTextAppearance ) ;
								numLine++ ;
							}
							numItemCount ++ ;
						}
					}
				}
			} //ProcessValueTextForRanking()

			// ****************************************************************

			/// <summary>
			/// グラフ描画後に呼び出される
			/// グラフの目盛り毎の値を取得することが出来る
			/// </summary>
            public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
			{
                // Runs after the base handler has built the scene graph; it does nothing while
                // drawing is in progress or before a chart and source exist.
                base.FillSceneGraph(sender, e);	// スーパークラスの呼出

				if( DrawProcessing || m_chart == null )
				{
					return ;
				}

				if( ( CChartSourceList )m_source == null )
				{
					return ;
				}

				#region 棒グラフの上部分に数字を表示する

				// Text primitives without a path are copied and appended again at the end of the
				// scene graph, after every primitive already in it.
				List<Text> list = new List<Text>();

                if (sender is Infragistics.Win.UltraWinChart.UltraChart)
				{
					foreach( Primitive image in e.SceneGraph )
					{
						Text text = image as Text;
						if( ( text != null ) && ( text.Path == null ) )
						{
							list.Add( text );
						}
					}
				}

				foreach( Text text in list )
				{
					e.SceneGraph.Add( text );
				}
				#endregion

				#region 目標値が設定してある場合にラインを表示する設定を行う
				CSpecNumAxis numAxis = m_spec.NumAxis ;
				if( !numAxis.ShowTargetLine )
				{
					return ;
				}

				double value = numAxis.TargetValue ;

				// The target line uses the bar layer's grid, so the value is mapped on the primary
				// Y axis and spans the full mapped X range.
				IAdvanceAxis yAxis = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["Y"] as IAdvanceAxis;
				IAdvanceAxis xAxis = m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["X"] as IAdvanceAxis;

				int nTargetYPosInPix = ( int )yAxis.Map( value );			// 上記目標値を位置をピクセルで示した値
				int nStartXPosInPix = ( int )xAxis.MapMinimum;				// 目標値ラインの始点位置
				int nEndXPosInPix = ( int )xAxis.MapMaximum;				// 目標値ラインの終点位置

				Line line = new Line( new Point( nStartXPosInPix, nTargetYPosInPix ),
									  new Point( nEndXPosInPix, nTargetYPosInPix ),
									  numAxis.TargetLine.LineAppearance.LineStyle ) ;
				line.PE.Stroke = numAxis.TargetLine.LineColor ;
				line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness ;
				
				e.SceneGraph.Add( line );

				// 目標値を文字で示す
				Text valueTextPrimitive = new Text();
				valueTextPrimitive.SetTextString(value.ToString());
				SizeF labelSizeF = Platform.GetLabelSizePixels( valueTextPrimitive.GetTextString(), valueTextPrimitive.labelStyle );
				Size labelSize = Size.Ceiling(labelSizeF);
				// The label's top is placed one label height above the line, so the value text
				// sits just above the line at its left end.
				valueTextPrimitive.bounds = new Rectangle( nStartXPosInPix, nTargetYPosInPix - labelSize.Height, labelSize.Width, labelSize.Height );
				e.SceneGraph.Add( valueTextPrimitive );
				#endregion
			} //FillSceneGraph()

			// ****************************************************************

			private System.Windows.Forms.Label m_labelCaptionMulti = new System.Windows.Forms.Label() ;

			/// <summary>
			/// 数値軸のフォントの値によって、事前にチャートの幅を求める
			/// </summary>
			protected int NumAxisExtent
			{
				// 0 means not measured yet; SetAxisExtent always adds at least 15, so after one
				// call the value is not 0 and later reads use the stored value.
				get
				{
					if( m_numAxisExtent == 0 )
					{
						SetAxisExtent() ;
					}

					return m_numAxisExtent ;
				}
			}

			/// <summary>
			/// 数値軸目盛間値指定の文字を元に数値軸の余白を設定する
			/// </summary>
			protected void SetAxisExtent()
			{
				// Sets the item-axis extents as the overload taking a chart does, but on m_chart,
				// and also sizes the bar numeric axis from the wider of its min and max labels.
				Graphics graphics = CreateGraphics() ;

				// 目盛文字の項目値(項目名or数値)の最大幅を取得する
				CChartSourceList source = ( CChartSourceList )ChartSource ;
				int extent = 0 ;
				switch( m_spec.ItemAxis.OrientationType )
				{
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING  :	// 文字縦書き
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING :	// 文字縦書き
						if( !m_spec.RowColSwitched )
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}
						else
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}

						break ;

					case CSpecItemAxis.ETextOrientation.TO_CUSTOM               :	// 文字角度調整
						double radian = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0 ;
						if( !m_spec.RowColSwitched )
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}
						else
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) ;
						}
						// The rotated label's height is its width times the sine of the angle: 100
						// px at 30 degrees gives 50.
						extent = Math.Abs( ( int )( extent * Math.Sin( radian ) ) ) ;
						break;

					case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL           :	// 文字横書き
						extent = ( int )graphics.MeasureString( "高", m_spec.ItemAxis.ScaleFont ).Height ;
						break;

					case CSpecItemAxis.ETextOrientation.TO_COLUMNAR              :	// 積文字
						if( !m_spec.RowColSwitched )
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) ;
						}
						else
						{
							extent = ( int )source.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) ;
						}
						break;
				}

				// The item-axis title height and 15 px padding are added, then the total is capped
				// at 500.
				extent += ( int )graphics.MeasureString( "高", m_spec.ItemAxis.Font ).Height + 15 ;

				if( extent >= 500 )
				{
					extent = 500 ;
				}

				( m_chart.CompositeChart.ChartAreas[0].Axes[0] as AxisAppearance ).Extent = extent ;
				( m_chart.CompositeChart.ChartAreas[0].Axes[1] as AxisAppearance ).Extent = extent ;

				// 目盛文字の数値軸の最大幅を取得する
				double rangeMin ;	// 数値軸の目盛最小値
				// In automatic mode the range comes from AxisRange, which may recompute and cache
				// it; otherwise the spec's manual limits are used.
				double rangeMax ;	// 数値軸の目盛最大値
				if( m_spec.NumAxis.AutoMinMaxRange )	// 最小値・最大値の設定の自動設定
				{
					rangeMin = AxisRange.m_dMin ;
					rangeMax = AxisRange.m_dMax ;
				}
				else
				{
					rangeMin = m_spec.NumAxis.RangeMin ;
					rangeMax = m_spec.NumAxis.RangeMax ;
				}

				// Example: "-1000" measuring 40 and "5000" measuring 38 give 40, then 55 after the
				// 15 px added below.
				int minExtent = ( int )graphics.MeasureString( rangeMin.ToString(), m_spec.NumAxis.ScaleFont ).Width ;
				int maxExtent = ( int )graphics.MeasureString( rangeMax.ToString(), m_spec.NumAxis.ScaleFont ).Width ;

				if( minExtent > maxExtent )
				{
					m_numAxisExtent = minExtent ;
				}
				else
				{
					m_numAxisExtent = maxExtent ;
				}

				// The title area contributes nothing, so only the 10 + 5 padding is added.
				int unit = 0 ;	// グラフタイトル領域

				m_numAxisExtent += unit + 10 + 5 ;

				if( m_numAxisExtent >= 500 )
				{
					m_numAxisExtent = 500 ;
				}

                 ( m_chart.CompositeChart.ChartAreas[0].Axes[2] as AxisAppearance ).Extent = m_numAxisExtent ;

				graphics.Dispose() ;
			}

			#region 棒 or 線に使用した要素色のインデックスを返す

			/// <summary>
			/// Returns the absolute spec index of the order-th bar (type true) or order-th line
			/// (type false); for specs bar, line, bar, asking for bar 1 gives 2. When nothing
			/// matches, the result is 0.
			/// </summary>
			private int GetColorElementIndex( bool type, int order )
			{
				int barNum = 0 ;
				int lineNum = 0 ;

				int COUNT = m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Count() ;

				for( int index = 0 ; index < COUNT ; index++ )
				{
					if( m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[index % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar )
					{
						if( type && barNum == order )				// Bar and first one
						{
							return index ;
						}
						barNum++ ;
					}
					else
					{
						if( !type && lineNum == order )				// Line and first one
						{
							return index ;
						}
						lineNum++ ;
					}
				}

				return 0 ;
			}

            public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
			{
                // After the base handling, it returns early while drawing is in progress or when
                // the primitive has a negative column.
                base.ChartDrawItem(sender, e);

				if( DrawProcessing )
				{
					return ;
				}

				if( e.Primitive.Column < 0 )
				{
					return ;
				}

				byte byTransparentPercent = CChartConst.ConvertTransPercentToAlphaLevel(
					m_spec.ElementColorSetting.TransparentPercent ) ;

				if( e.Primitive is Box ) //棒部分
				{
				}
				else if( e.Primitive is Polyline ) //線部分
				{
				}
			}
			#endregion

            public override void Scrolling(object sender, ChartScrollScaleEventArgs e)
			{
                // Passes the new scroll position to layer 0's Y axis, the bar numeric axis;
                // nothing happens while drawing or before any layer exists.
                base.Scrolling(sender, e);
				// デザイナー処理用

				if( DrawProcessing )
				{
					return ;
				}
				if( m_chart.CompositeChart.ChartLayers.Count == 0 )
				{
					return ;
				}
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scroll = e.NewValue;
			}

            public override void Scaling(object sender, ChartScrollScaleEventArgs e)
			{
                // Passes the new scale to layer 0's Y axis; nothing happens while drawing or
                // before any layer exists.
                base.Scaling(sender, e);
				// デザイナー処理用

				if( DrawProcessing )
				{
					return ;
				}
				if( m_chart.CompositeChart.ChartLayers.Count == 0 )
				{
					return ;
				}
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scale = e.NewValue;
			}
		}
	}
}
