using System.Collections;
using System.Drawing;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia{
	/// <summary>
	/// Class creator for vertical/horizontal bar graphs.
	/// </summary>
	abstract class VCChartCreatorBarStack: VCChartCreatorStandardCross
	{
		/// <summary>
		/// Nescesarry additional processings specified for 2D bar/line/area graphs.
		/// </summary>
		protected override void	ProcessItemAxis(UltraChart	chart, AxisAppearance itemAxis)
		{
			Color	revColor;

			// Label orientation and font come from the item-axis spec; any orientation not listed
			// falls to the default branch and keeps the chart's own label settings.
			switch(m_spec.ItemAxis.OrientationType){
			case	CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				itemAxis.Labels.SeriesLabels.Orientation	= Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
				itemAxis.Labels.SeriesLabels.Font			= m_spec.ItemAxis.ScaleFont;
				break;
			case	CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
				itemAxis.Labels.SeriesLabels.Orientation	= Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing;
				itemAxis.Labels.SeriesLabels.Font			= m_spec.ItemAxis.ScaleFont;
				break;
			case	CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
				itemAxis.Labels.SeriesLabels.Orientation	= Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
				itemAxis.Labels.SeriesLabels.Font			= m_spec.ItemAxis.ScaleFont;
				break;
			case	CSpecItemAxis.ETextOrientation.TO_CUSTOM:
				itemAxis.Labels.SeriesLabels.Orientation	= Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
				// The spec angle is negated before it reaches the chart, so the chart turns labels
				// the opposite way from the sign stored in the spec.
				itemAxis.Labels.SeriesLabels.OrientationAngle	= -m_spec.ItemAxis.OrientationAngle;
				itemAxis.Labels.SeriesLabels.Font			= m_spec.ItemAxis.ScaleFont;
				itemAxis.Labels.SeriesLabels.HorizontalAlign	= System.Drawing.StringAlignment.Center;
				break;
			case	CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
				// This is the shared m_labelHash, not a copy, so the key added here stays in it
				// and the tooltip setup adds to the same table.
				Hashtable	labelHash			= m_labelHash;
				                                   
				// Hashtable.Add throws if "VERT" is already present, so this branch can run only
				// once per label table.
				labelHash.Add("VERT", new	CCustomLabelSeries());
				itemAxis.Labels.SeriesLabels.Format			= AxisSeriesLabelFormat.Custom;
				itemAxis.Labels.SeriesLabels.FormatString	= "<VERT>";
				itemAxis.Labels.SeriesLabels.Orientation	= Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
				itemAxis.Labels.SeriesLabels.OrientationAngle	= 0;
				itemAxis.Labels.SeriesLabels.Font			= m_spec.ItemAxis.ScaleFont;
				// The FormatString "<VERT>" is resolved through chart.LabelHash, so the table must
				// hold the "VERT" entry before the chart draws.
				chart.LabelHash	= labelHash;
				break;
			default:
				break;
			}
			// Process axis color.
			revColor	= CChartConst.GetReverseColor(m_spec.MainBackColor);
			// Both the axis labels and the series labels get the reversed back colour so they stay
			// readable on the chart background.
			itemAxis.Labels.FontColor				= revColor;
			itemAxis.Labels.SeriesLabels.FontColor	= revColor;
		}

		/// <summary>
		/// Detect row/column index from ChartData event info.
		/// </summary>
		/// <param name="e">[in]  ChartData event information.</param>
		/// <param name="row">[out] Identified row index.</param>
		/// <param name="column">[out] Identified column index.</param>
		public override	bool		DetectRowColumnFromEventArg(ChartDataEventArgs	e, out int row, out int column)
		{
			// The method always returns true; only the out values depend on the layout.
			bool	dispDetect	= true;
			int		dataColumn	= e.DataColumn;
			EChartCategoryFromSpec	chartCategory		= IdentChartCategory();
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;

			switch(chartCategory)
			{
			case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
			case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
				// The chart's data column is shifted down by one against the table index; the
				// shift suggests column 0 of the chart table holds the labels.
				row		= dataColumn - 1;
				column	= e.DataRow;
				if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
				{
					// The horizontal stacked chart lists items in reverse, so the index is
					// mirrored; with 5 columns, chart item 0 maps to table column 4.
					column	= crossTable.ColDataList.Count - column - 1;
				}
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
			case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
				row		= e.DataRow;
				column	= dataColumn - 1;
				if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
				{
					row		= crossTable.RowDataList.Count - row - 1;
				}
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
				// With several measures on rows, the row is the single selected item and the
				// clicked series picks the column.
				row		= m_spec.ItemSelection;
				column	= e.DataRow;
				if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
				{
					column	= crossTable.ColDataList.Count - column - 1;
				}
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
				row		= e.DataRow;
				column	= m_spec.ItemSelection;
				if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
				{
					row		= crossTable.RowDataList.Count - row - 1;
				}
				break;
			case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
				// Unlike the other cases, this layout is not mirrored for the horizontal stacked
				// chart.
				row		= dataColumn - 1;
				column	= m_spec.ItemSelection;
				break;
			case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
				row		= m_spec.ItemSelection;
				column	= dataColumn - 1;
				if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
				{
					column	= crossTable.ColDataList.Count - column - 1;
				}
				break;
			// Any other layout is read like the single-measure case with the switch off.
			default:
				row		= dataColumn - 1;
				column	= e.DataRow;
				break;
			}
			return	dispDetect;
		}

		/// <summary>
		/// Process tooltip of ChartCreator.
		/// </summary>
		protected override void		ProcessTooltip(UltraChart	chart)	//!< [in] Target chart.
		{
			CCustomTooltipValue	customTip	= new CCustomTooltipValue(	m_spec.NumAxis.VisibleTooltipValue,
																			m_spec.NumAxis.VisibleTooltipName,
																			m_spec.NumAxis.VisibleTooltipRank, 0.0, this);

			// 実際には使用されない他を描画されないようにする為に横棒グラフのダミーを使用する
			m_labelHash.Add("FOR_DUMMY", customTip);
			// Tooltip text comes from the custom value object stored under "FOR_DUMMY" in the
			// label hash.
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
		}

		/// <summary>
		/// Get data value string which corresponds to given cell position.
		/// </summary>
		public override	string		GetDataStringAt(int		rowContext,		//!< [in]  Row number of context. (zero origin).
													int		columnContext,	//!< [in]  Column number of context. (zero origin).
													string	RowItemName,	//!< [in]  Nessesary for under drill-down state.
													string	ColumnItemName)	//!< [in]  Nessesary for under drill-down state.
		{
			if(m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
			{
				// columnContext is one above the table column here for the same reason as the
				// click mapping, so one is taken off before the lookup.
				return		SCSpecElement.GetDataStringOfHorStack(((CChartSourceCross)m_source).CrossTable,	m_spec, IdentChartCategory(),
																 rowContext, columnContext - 1);
			}
			else
			{
				return		SCSpecElement.GetDataStringOfVerBar(((CChartSourceCross)m_source).CrossTable,	m_spec, IdentChartCategory(),
																rowContext, columnContext - 1);
			}
		}

		/// <summary>
		/// Get ranking value string which corresponds to given cell position.
		/// </summary>
		public override	string		GetRankingStringAt(int		rowContext,		//!< [in]  Row number of context. (zero origin).
													   int		columnContext,	//!< [in]  Column number of context. (zero origin).
													   string	RowItemName,	//!< [in]  Nessesary for under drill-down state.
													   string	ColumnItemName)	//!< [in]  Nessesary for under drill-down state.
		{
			// The ranking table is indexed without that shift; an unset (DBNull) cell, of an item
			// without ranking, is shown as an empty string.
			if(RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext))	return	"";
			double	rankingVal = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];

			// A rank of zero is shown as an empty string rather than "0".
			if(rankingVal == 0.0)		return	"";
			else						return	rankingVal.ToString();
		}
	}
}
