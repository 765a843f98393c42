/*
 * Builds the data table for stacked bar charts and works out the number-axis range from the same
 * cross-table data. CreateChartTable and the AxisRange getter each branch on IdentChartCategory.
 * CreateChartTable hands off to one of six abstract conversions. AxisRange hands off to one of six
 * private extractors. Each extractor adds up the stacked values of every bar and returns the
 * smallest and largest total. The getter stores the raw extremes in m_minMaxCurrent and the
 * adjusted range in m_axisRange. A later call returns that enabled cache until something else
 * resets it.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia{
	/// <summary>
	/// base class creator for vertical/horizontal bar standard graphs.
	/// </summary>
	abstract class VCChartCreatorBarStdStack: VCChartCreatorBarStack
	{
		/// <summary>
		/// Create ChartTable acceptable by UltraChart.
		/// </summary>
		protected override void		CreateChartTable()
		{
			// Single-number categories share one conversion for each switch state, whichever side
			// holds the number. Each multi-number category has its own conversion. Each case here
			// should match the extractor that AxisRange picks for the same category, so that the
			// drawn stacks and the axis scale agree.
			switch(IdentChartCategory()){
			case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
			case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
				ConvertForRCSOffSingleNum();
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
			case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
				ConvertForRCSOnSingleNum();
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
				ConvertForRCSOffMultiNumRow();
				break;
			case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
				ConvertForRCSOnMultiNumRow();
				break;
			case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
				ConvertForRCSOffMultiNumCol();
				break;
			case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
				ConvertForRCSOnMultiNumCol();
				break;
			// Unknown categories fall back to the switch-off single-number conversion, which is
			// also the fallback in AxisRange.
			default:
				ConvertForRCSOffSingleNum();
				break;
			}
		}
		
		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOffSingleNum();

		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOnSingleNum();

		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOffMultiNumRow();

		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOnMultiNumRow();

		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOffMultiNumCol();

		/// <summary>
		/// Convert Dnapper data into a UltraChart-acceptable data structure.
		/// </summary>
		protected abstract	void	ConvertForRCSOnMultiNumCol();

		/// <summary>
		/// Acquire min and max value of number axis based on the current condition.
		/// </summary>
		protected override	CMinMaxVal	AxisRange
		{
			get{
				// A range that has already been computed and enabled is returned as it is, so the
				// sums are not recomputed on every access.
				if(m_axisRange != null && m_axisRange.m_enabled)	return			m_axisRange;
				CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
				int	rowCount							= crossTable.RowDataList.Count;
				int	columnCount							= crossTable.ColDataList.Count;
				int	numVariableCount					= m_spec.NumSelection.GetSelectedNumId(0);
				long itemOrder							= m_spec.ItemSelection;
				List<int>	numOrders					= m_spec.NumSelection.ExtractSelectedOrders(crossTable.NumDataItems);

				// The category decides which way the values stack. For example, with the switch
				// off and a single number, each column's cells are summed over all rows.
				switch(IdentChartCategory())
				{
				case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					m_minMaxCurrent	= ExtractMinMaxValRCSOffSingleNum();
					break;
				case	EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case	EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					m_minMaxCurrent	= ExtractMinMaxValRCSOnSingleNum();
					break;
				case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					m_minMaxCurrent	= ExtractMinMaxValRCSOffMultiNumRow();
					break;
				case	EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					m_minMaxCurrent	= ExtractMinMaxValRCSOnMultiNumRow();
					break;
				case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					m_minMaxCurrent	= ExtractMinMaxValRCSOffMultiNumCol();
					break;
				case	EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					m_minMaxCurrent	= ExtractMinMaxValRCSOnMultiNumCol();
					break;
				default:
					m_minMaxCurrent	= ExtractMinMaxValRCSOffSingleNum();
					break;
				}
				// m_minMaxCurrent keeps the raw extremes of the stack totals. Only the result
				// adjusted by CalcNumAxisMinMax becomes the cached axis range.
				m_axisRange			= VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);
				return				m_axisRange;
			}
		}

		/// <summary>
		/// Takes the grid of the number from GetSelectedNumId(0) and gives one stack per column,
		/// whose height is that column's sum over all rows. NaN cells are skipped. For example,
		/// rows [1, NaN, 4] and [2, 3, -6] give column sums 3, 3 and -2, so the result is min -2
		/// and max 3.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOffSingleNum()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			int	numVariableCount					= m_spec.NumSelection.GetSelectedNumId(0);
			double	minVal, maxVal;

			// An empty table returns a default CMinMaxVal without indexing any array, because the
			// code below reads element 0.
			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			List<double[,]> valueSets				= crossTable.NumDataAbsValues;
			double[]		valuesColSum			= new double[columnCount];
			for(int iCol = 0; iCol < columnCount; iCol++){
				valuesColSum[iCol]					= 0.0;
				for(int iRow = 0; iRow < rowCount; iRow++){
					if(!double.IsNaN(valueSets[numVariableCount][iRow, iCol])){
						valuesColSum[iCol]			+= valueSets[numVariableCount][iRow, iCol];
					}
				}
			}
			// Min and max start from the first sum rather than from 0, so all-positive sums such
			// as 3 and 5 give min 3, not 0.
			minVal								= valuesColSum[0];
			maxVal								= valuesColSum[0];
			// The first sum is only NaN if adding the values produces NaN. In that case both
			// bounds start at 0.0, and NaN sums are skipped in the scan below.
			if(double.IsNaN(minVal))	minVal = maxVal	= 0.0;
			for(int iCol = 0; iCol < columnCount; iCol++){
				if(!double.IsNaN(valuesColSum[iCol])){
					if(valuesColSum[iCol] > maxVal)	maxVal	= valuesColSum[iCol];
					if(valuesColSum[iCol] < minVal)	minVal	= valuesColSum[iCol];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}

		/// <summary>
		/// This is the transposed form of the switch-off single-number case. Each row is one stack,
		/// summed over all columns of the selected number's grid. For example, rows [1, 2] and
		/// [NaN, 5] give row sums 3 and 5, so min is 3 and max is 5.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOnSingleNum()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			int	numVariableCount					= m_spec.NumSelection.GetSelectedNumId(0);
			double	minVal, maxVal;

			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			List<double[,]> valueSets				= crossTable.NumDataAbsValues;
			double[]		valuesRowSum			= new double[rowCount];
			for(int iRow = 0; iRow < rowCount; iRow++){
				valuesRowSum[iRow]					= 0.0;
				for(int iCol = 0; iCol < columnCount; iCol++){
					if(!double.IsNaN(valueSets[numVariableCount][iRow, iCol])){
						valuesRowSum[iRow]			+= valueSets[numVariableCount][iRow, iCol];
					}
				}
			}
			minVal								= valuesRowSum[0];
			maxVal								= valuesRowSum[0];
			if(double.IsNaN(minVal))	minVal = maxVal	= 0.0;
			for(int iRow = 0; iRow < rowCount; iRow++){
				if(!double.IsNaN(valuesRowSum[iRow])){
					if(valuesRowSum[iRow] > maxVal)	maxVal	= valuesRowSum[iRow];
					if(valuesRowSum[iRow] < minVal)	minVal	= valuesRowSum[iRow];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}

		/// <summary>
		/// Each column is one stack made of the selected numbers. numOrders maps the i-th selection
		/// to its index in the value lists, and it is read up to numCount - 1.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOffMultiNumRow()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			long itemOrder							= m_spec.ItemSelection;
			List<int>	numOrders					= m_spec.NumSelection.ExtractSelectedOrders(crossTable.NumDataItems);
			int	numCount							= m_spec.NumSelection.GetSelectedCount();
			double	minVal, maxVal;

			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			double[]		valuesColSum			= new double[columnCount];
			// When itemOrder is -1, each number's column-total vector is used. Otherwise only the
			// single row at itemOrder is read from each number's grid. For example, with two
			// selected numbers whose column totals are [1, 2] and [3, NaN], the column sums are 4
			// and 2.
			if(itemOrder == -1){	// Item sum selected.
				List<double[]>	valueSets			= crossTable.NumDataAbsValuesColTotal;
				for(int iCol = 0; iCol < columnCount; iCol++){
					valuesColSum[iCol]				= 0.0;
					for(int iSel = 0; iSel < numCount; iSel++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iCol]))	valuesColSum[iCol] += valueSets[numOrders[iSel]][iCol];
					}
				}
			}else{					//Item detailed info.
				List<double[,]>	valueSets			= crossTable.NumDataAbsValues;
				for(int iCol = 0; iCol < columnCount; iCol++){
					valuesColSum[iCol]				= 0.0;
					for(int iSel = 0; iSel < numCount; iSel++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][(int)itemOrder, iCol]))
							valuesColSum[iCol]		+= valueSets[numOrders[iSel]][(int)itemOrder, iCol];
					}
				}
			}
			// The same NaN-guarded min/max scan as in the single-number case, run over the
			// per-column stack heights.
			minVal								= valuesColSum[0];
			maxVal								= valuesColSum[0];
			if(double.IsNaN(minVal))	minVal	= maxVal	= 0.0;
			for(int iCol = 0; iCol < columnCount; iCol++){
				if(!double.IsNaN(valuesColSum[iCol])){
					if(valuesColSum[iCol] > maxVal)	maxVal	= valuesColSum[iCol];
					if(valuesColSum[iCol] < minVal)	minVal	= valuesColSum[iCol];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}

		/// <summary>
		/// The row-wise counterpart of the switch-off multi-number row case. Each row stacks the
		/// selected numbers. The values come from the row-total vectors when itemOrder is -1, and
		/// otherwise from column itemOrder of each number's grid.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOnMultiNumRow()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			long itemOrder							= m_spec.ItemSelection;
			List<int>	numOrders					= m_spec.NumSelection.ExtractSelectedOrders(crossTable.NumDataItems);
			int	numCount							= m_spec.NumSelection.GetSelectedCount();
			double	minVal, maxVal;

			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			double[]		valuesRowSum			= new double[rowCount];
			if(itemOrder == -1){	// Item sum selected.
				List<double[]>	valueSets			= crossTable.NumDataAbsValuesRowTotal;
				for(int iRow = 0; iRow < rowCount; iRow++){
					valuesRowSum[iRow]				= 0.0;
					for(int iSel = 0; iSel < numCount; iSel++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iRow]))	valuesRowSum[iRow] += valueSets[numOrders[iSel]][iRow];
					}
				}
			}else{					//Item detailed info.
				List<double[,]>	valueSets			= crossTable.NumDataAbsValues;
				for(int iRow = 0; iRow < rowCount; iRow++){
					valuesRowSum[iRow]				= 0.0;
					for(int iSel = 0; iSel < numCount; iSel++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iRow, (int)itemOrder]))
							valuesRowSum[iRow]		+= valueSets[numOrders[iSel]][iRow, (int)itemOrder];
					}
				}
			}
			minVal								= valuesRowSum[0];
			maxVal								= valuesRowSum[0];
			if(double.IsNaN(minVal))	minVal = maxVal	= 0.0;
			for(int iRow = 0; iRow < rowCount; iRow++){
				if(!double.IsNaN(valuesRowSum[iRow])){
					if(valuesRowSum[iRow] > maxVal)	maxVal	= valuesRowSum[iRow];
					if(valuesRowSum[iRow] < minVal)	minVal	= valuesRowSum[iRow];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}

		/// <summary>
		/// Here each selected number is one stack, so the array has numCount entries instead of one
		/// per row or column. Each entry sums a number's values down all rows.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOffMultiNumCol()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			long itemOrder							= m_spec.ItemSelection;
			List<int>	numOrders					= m_spec.NumSelection.ExtractSelectedOrders(crossTable.NumDataItems);
			int	numCount							= m_spec.NumSelection.GetSelectedCount();
			double	minVal, maxVal;

			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			double[]		valuesRowSum			= new double[numCount];
			// With -1 the row-total vector of the number is summed. Otherwise column itemOrder of
			// its grid is summed. For example, a number whose row totals are [2, NaN, 5] gives a
			// stack of 7.
			if(itemOrder == -1){	// Item sum selected.
				List<double[]>	valueSets			= crossTable.NumDataAbsValuesRowTotal;
				for(int iSel = 0; iSel < numCount; iSel++){
					valuesRowSum[iSel]				= 0.0;
					for(int iRow = 0; iRow < rowCount; iRow++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iRow]))	valuesRowSum[iSel] += valueSets[numOrders[iSel]][iRow];
					}
				}
			}else{					//Item detailed info.
				List<double[,]>	valueSets			= crossTable.NumDataAbsValues;
				for(int iSel = 0; iSel < numCount; iSel++){
					valuesRowSum[iSel]				= 0.0;
					for(int iRow = 0; iRow < rowCount; iRow++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iRow, (int)itemOrder]))
							valuesRowSum[iSel]		+= valueSets[numOrders[iSel]][iRow, (int)itemOrder];
					}
				}
			}
			minVal								= valuesRowSum[0];
			maxVal								= valuesRowSum[0];
			if(double.IsNaN(minVal))	minVal = maxVal	= 0.0;
			for(int iSel = 0; iSel < numCount; iSel++){
				if(!double.IsNaN(valuesRowSum[iSel])){
					if(valuesRowSum[iSel] > maxVal)	maxVal	= valuesRowSum[iSel];
					if(valuesRowSum[iSel] < minVal)	minVal	= valuesRowSum[iSel];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}

		/// <summary>
		/// One stack per selected number, summed across all columns. The values come either from
		/// the column totals or from row itemOrder of the number's grid.
		/// </summary>
		private	CMinMaxVal	ExtractMinMaxValRCSOnMultiNumCol()
		{
			CCrossTableContents	  crossTable			= ((CChartSourceCross)m_source).CrossTable;
			int	rowCount							= crossTable.RowDataList.Count;
			int	columnCount							= crossTable.ColDataList.Count;
			long itemOrder							= m_spec.ItemSelection;
			List<int>	numOrders					= m_spec.NumSelection.ExtractSelectedOrders(crossTable.NumDataItems);
			int	numCount							= m_spec.NumSelection.GetSelectedCount();
			double	minVal, maxVal;

			if(rowCount == 0 || columnCount == 0)	return	new CMinMaxVal();
			double[]		valuesColSum			= new double[numCount];
			if(itemOrder == -1){	// Item sum selected.
				// The total case reads the column-total list and indexes it by column.
				List<double[]>	valueSets			= crossTable.NumDataAbsValuesColTotal;
				for(int iSel = 0; iSel < numCount; iSel++){
					valuesColSum[iSel]				= 0.0;
					for(int iCol = 0; iCol < columnCount; iCol++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][iCol]))	valuesColSum[iSel] += valueSets[numOrders[iSel]][iCol];
					}
				}
			}else{					//Item detailed info.
				// The detailed case fixes the row at itemOrder and walks the columns. Its
				// counterpart for the switch-off case fixes a column and walks the rows.
				List<double[,]>	valueSets			= crossTable.NumDataAbsValues;
				for(int iSel = 0; iSel < numCount; iSel++){
					valuesColSum[iSel]				= 0.0;
					for(int iCol = 0; iCol < columnCount; iCol++){
						if(!double.IsNaN(valueSets[numOrders[iSel]][(int)itemOrder, iCol]))
							valuesColSum[iSel]		+= valueSets[numOrders[iSel]][(int)itemOrder, iCol];
					}
				}
			}
			minVal								= valuesColSum[0];
			maxVal								= valuesColSum[0];
			if(double.IsNaN(minVal))	minVal	= maxVal	= 0.0;
			// For example, stacks of 7 and -3 for two selected numbers give min -3 and max 7.
			for(int iSel = 0; iSel < numCount; iSel++){
				if(!double.IsNaN(valuesColSum[iSel])){
					if(valuesColSum[iSel] > maxVal)	maxVal	= valuesColSum[iSel];
					if(valuesColSum[iSel] < minVal)	minVal	= valuesColSum[iSel];
				}
			}
			return	new	CMinMaxVal(){m_enabled = true, m_dMax = maxVal, m_dMin = minVal};
		}
	}
}
