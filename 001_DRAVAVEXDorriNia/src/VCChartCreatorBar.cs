/*
 * Builds Infragistics UltraChart stacked bar charts from a cross-tabulated data source. The
 * abstract class uses the category from IdentChartCategory to choose two things: which ConvertType
 * method fills the chart table, and which extractor finds the raw numeric range. Each extractor
 * sums the positive values and the non-positive values of every stacked bar separately. The axis
 * range therefore reaches both the highest positive stack and the lowest negative stack. AxisRange
 * expands that raw range and caches it. The horizontal class sets up axes, range, label extents
 * and data binding in DrawChart, and adds axis drawing and an optional target line while the scene
 * graph is filled.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
	#region VCChartCreatorBarDeviaStack

	/// <summary>
	/// Abstract stacked-bar creator. Its table conversion and its numeric-axis range both follow
	/// IdentChartCategory, which gives six named categories plus a default.
	/// </summary>
	internal abstract class VCChartCreatorBarDeviaStack : VCChartCreatorBarStack
	{
		/// <summary>
		/// Each category maps to one ConvertType method, all called with false. Unlisted categories
		/// fall back to ConvertType1, the same conversion used for the single-numeric RCSWOFF
		/// cases.
		/// </summary>
		protected override void CreateChartTable()
		{
			EChartCategoryFromSpec category = IdentChartCategory();
			switch(category)
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					ConvertType1(false);
					break;

				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					ConvertType2(false);
					break;

				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					ConvertType7(false);
					break;
				
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					ConvertType8(false);
					break;
				
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					ConvertType71(false);
					break;
				
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					ConvertType81(false);
					break;

				default:
					ConvertType1(false);
					break;
			}
		}
		/// <summary>
		/// Returns the cached m_axisRange while it is non-null and enabled. Otherwise it recomputes
		/// the stacked min/max for the current category, stores it in m_minMaxCurrent, expands it
		/// through VCChartCreator.CalcNumAxisMinMax and caches the result. A change in data or
		/// selection only shows up once m_axisRange is cleared or disabled.
		/// </summary>
		protected override CMinMaxVal AxisRange			
		{
			get
			{
				if((m_axisRange != null) && m_axisRange.m_enabled)
				{
					return m_axisRange;
				}	

				CCrossTableDummyValContents cdummy = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

				int nRowNum = cdummy.RowDataList.Count;
				int nColNum = cdummy.ColDataList.Count;

				int nDispNumId = m_spec.NumSelection.GetSelectedNumId(0);
				long lDispItemId = m_spec.ItemSelection;

				m_spec.NumSelection.ExtractSelectedOrders(cdummy.NumDataItems);				
				
				// The category split here matches CreateChartTable case for case, so each range
				// extractor pairs with one table conversion.
				EChartCategoryFromSpec category = IdentChartCategory();
				switch(category)
				{
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
						m_minMaxCurrent = ExtractMinMaxValRCSOffSingleNum();
						break;

					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOnSingleNum();
						break;

					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						m_minMaxCurrent = ExtractMinMaxValRCSOffMultiNumRow();
						break;
				
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOnMultiNumRow();
						break;
				
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						m_minMaxCurrent = ExtractMinMaxValRCSOffMultiNumCol();
						break;
				
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOnMultiNumCol();
						break;

					default:
						m_minMaxCurrent = ExtractMinMaxValRCSOffSingleNum();
						break;
				}

				// Only the expanded result is cached as the axis range; the raw stacked min/max
				// stays in m_minMaxCurrent.
				m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);
				return m_axisRange;
			}
		}

		#region 各系統でのデータ値の最大・最小を抽出

		/// <summary>
		/// Builds one stack per column from the first selected numeric item (GetSelectedNumId(0)):
		/// each column sums its rows into a positive total and a non-positive total. If the row
		/// list or the column list is empty, it returns a default CMinMaxVal without scanning.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOffSingleNum()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			int nDispNumId = m_spec.NumSelection.GetSelectedNumId(0);

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			List<double[,]> dataCell = cSrc.NumDataValues;
			double[] dStackPlus			= new double[nColNum];
			double[] dStackMinus		= new double[nColNum];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			for(int j=0; j<nColNum; j++)
			{
				dStackPlus[j]	= 0;
				dStackMinus[j]	= 0;

				for(int i=0; i<nRowNum; i++)
				{			
					// NaN cells contribute to neither stack and do not set either found flag.
					if(double.IsNaN(dataCell[nDispNumId][i, j]))
					{
						continue;
					}

					// Zero goes to the minus stack. It adds nothing there but sets bIsFoundMinus,
					// so a table of zeros ends up as the range 0..0.
					if(dataCell[nDispNumId][i, j] > 0)
					{
						dStackPlus[j]	+= dataCell[nDispNumId][i, j];
						bIsFoundPlus	= true;
					}
					else
					{	
						dStackMinus[j]	+= dataCell[nDispNumId][i, j];
						bIsFoundMinus	= true;
					}
				}
			}

			double dMin;
			double dMax;
			
			// Seeds from element 0 of the positive stacks if any positive value was seen, else
			// from the negative stacks. If every cell is NaN, neither flag is set, the seed is the
			// zero the stack started with, and the result is the enabled range 0..0.
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			// Comparisons against NaN are always false, so a NaN seed would never be replaced;
			// this resets it to zero first.
			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}


			// Example: column 0 holds 3, -2, 5 and column 1 holds 4, NaN, -6, giving plus stacks
			// [8, 4] and minus stacks [-2, -6]. The seed is 8, the plus scan gives max 8 and min
			// 4, and the minus scan lowers min to -6, so the result is -6..8. With only the plus
			// stacks [8, 4], the result would be 4..8, not starting at zero.
			if(bIsFoundPlus)
			{
				for(int i=0; i<nColNum; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nColNum; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			// The raw stacked extremes are returned with m_enabled set; expansion to axis values
			// happens in AxisRange.
			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}

		/// <summary>
		/// Same method as the column version, but the stacks run along rows: each row i sums across
		/// its columns for the first selected numeric item, and the arrays are sized by the row
		/// count.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOnSingleNum()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			int nDispNumId = m_spec.NumSelection.GetSelectedNumId(0);

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			List<double[,]> dataCell = cSrc.NumDataValues;
			double[] dStackPlus			= new double[nRowNum];
			double[] dStackMinus		= new double[nRowNum];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			for(int i=0; i<nRowNum; i++)
			{			
				dStackPlus[i]	= 0;
				dStackMinus[i]	= 0;

				for(int j=0; j<nColNum; j++)
				{
					if(double.IsNaN(dataCell[nDispNumId][i,j]))
					{
						continue;
					}

					if(dataCell[nDispNumId][i, j] > 0)
					{
						dStackPlus[i]	+= dataCell[nDispNumId][i, j];
						bIsFoundPlus	= true;
					}
					else
					{	
						dStackMinus[i]	+= dataCell[nDispNumId][i, j];
						bIsFoundMinus	= true;
					}
				}
			}

			double dMin;
			double dMax;
			
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}


			if(bIsFoundPlus)
			{
				for(int i=0; i<nRowNum; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nRowNum; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}
		
		/// <summary>
		/// One stack per column, summed across the selected numeric items in numIdx order (its
		/// first nNumCount entries, so nNumCount must not exceed numIdx.Count). With ItemSelection
		/// -1, each value comes from NumDataValuesColTotal indexed by column; otherwise it comes
		/// from row lDispItemId of each item's cell grid.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOffMultiNumRow()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			long lDispItemId = m_spec.ItemSelection;
			List<int> numIdx = m_spec.NumSelection.ExtractSelectedOrders(cSrc.NumDataItems);
			int nNumCount = m_spec.NumSelection.GetSelectedCount();

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			double[] dStackPlus			= new double[nColNum];
			double[] dStackMinus		= new double[nColNum];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			if(lDispItemId == -1)
			{
				List<double[]> dataRowTotal = cSrc.NumDataValuesColTotal;

				for(int j=0; j<nColNum; j++)
				{
					dStackPlus[j]	= 0;
					dStackMinus[j]	= 0;

					for(int i=0; i<nNumCount; i++)
					{			
						if(double.IsNaN(dataRowTotal[numIdx[i]][j]))
						{
							continue;
						}

						if(dataRowTotal[numIdx[i]][j] > 0)
						{
							dStackPlus[j]	+= dataRowTotal[numIdx[i]][j];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[j]	+= dataRowTotal[numIdx[i]][j];
							bIsFoundMinus	= true;
						}
					}
				}
			}
			else
			{
				// lDispItemId is used directly as the row index, so outside the -1 case it must
				// lie in 0..nRowNum-1.
				List<double[,]> dataCell = cSrc.NumDataValues;

				for(int j=0; j<nColNum; j++)
				{
					dStackPlus[j]	= 0;
					dStackMinus[j]	= 0;

					for(int i=0; i<nNumCount; i++)
					{			
						if(double.IsNaN(dataCell[numIdx[i]][lDispItemId, j]))
						{
							continue;
						}

						if(dataCell[numIdx[i]][lDispItemId, j] > 0)
						{
							dStackPlus[j]	+= dataCell[numIdx[i]][lDispItemId, j];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[j]	+= dataCell[numIdx[i]][lDispItemId, j];
							bIsFoundMinus	= true;
						}
					}
				}
			}

			double dMin;
			double dMax;
			
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}


			if(bIsFoundPlus)
			{
				for(int i=0; i<nColNum; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nColNum; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}

		/// <summary>
		/// One stack per row, summed across the selected numeric items. With ItemSelection -1, each
		/// value comes from NumDataValuesRowTotal indexed by row; otherwise it comes from column
		/// lDispItemId of each item's grid, which must then be a valid column index.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOnMultiNumRow()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			long lDispItemId = m_spec.ItemSelection;
			List<int> numIdx = m_spec.NumSelection.ExtractSelectedOrders(cSrc.NumDataItems);
			int nNumCount = m_spec.NumSelection.GetSelectedCount();

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			double[] dStackPlus			= new double[nRowNum];
			double[] dStackMinus		= new double[nRowNum];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			if(lDispItemId == -1)
			{
				List<double[]> dataRowTotal = cSrc.NumDataValuesRowTotal;

				for(int i=0; i<nRowNum; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nNumCount; j++)
					{			
						if(double.IsNaN(dataRowTotal[numIdx[j]][i]))
						{
							continue;
						}

						if(dataRowTotal[numIdx[j]][i] > 0)
						{
							dStackPlus[i]	+= dataRowTotal[numIdx[j]][i];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataRowTotal[numIdx[j]][i];
							bIsFoundMinus	= true;
						}
					}
				}
			}
			else
			{
				List<double[,]> dataCell = cSrc.NumDataValues;

				for(int i=0; i<nRowNum; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nNumCount; j++)
					{			
						if(double.IsNaN(dataCell[numIdx[j]][i, lDispItemId]))
						{
							continue;
						}

						if(dataCell[numIdx[j]][i, lDispItemId] > 0)
						{
							dStackPlus[i]	+= dataCell[numIdx[j]][i, lDispItemId];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataCell[numIdx[j]][i, lDispItemId];
							bIsFoundMinus	= true;
						}
					}
				}
			}

			double dMin;
			double dMax;
			
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}

			if(bIsFoundPlus)
			{
				for(int i=0; i<nRowNum; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nRowNum; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}
		
		/// <summary>
		/// One stack per selected numeric item instead of per row or column. With ItemSelection -1,
		/// each item sums NumDataValuesRowTotal over its nRowNum entries; otherwise it sums column
		/// lDispItemId down all rows. The arrays are sized by nNumCount and the seed reads element
		/// 0, so at least one numeric item must be selected.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOffMultiNumCol()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			long lDispItemId = m_spec.ItemSelection;
			List<int> numIdx = m_spec.NumSelection.ExtractSelectedOrders(cSrc.NumDataItems);
			int nNumCount = m_spec.NumSelection.GetSelectedCount();

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			double[] dStackPlus			= new double[nNumCount];
			double[] dStackMinus		= new double[nNumCount];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			if(lDispItemId == -1)
			{
				List<double[]> dataRowTotal = cSrc.NumDataValuesRowTotal;

				for(int i=0; i<nNumCount; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nRowNum; j++)
					{			
						if(double.IsNaN(dataRowTotal[numIdx[i]][j]))
						{
							continue;
						}

						if(dataRowTotal[numIdx[i]][j] > 0)
						{
							dStackPlus[i]	+= dataRowTotal[numIdx[i]][j];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataRowTotal[numIdx[i]][j];
							bIsFoundMinus	= true;
						}
					}
				}
			}
			else
			{
				List<double[,]> dataCell = cSrc.NumDataValues;

				for(int i=0; i<nNumCount; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nRowNum; j++)
					{			
						if(double.IsNaN(dataCell[numIdx[i]][j, lDispItemId]))
						{
							continue;
						}

						if(dataCell[numIdx[i]][j, lDispItemId] > 0)
						{
							dStackPlus[i]	+= dataCell[numIdx[i]][j, lDispItemId];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataCell[numIdx[i]][j, lDispItemId];
							bIsFoundMinus	= true;
						}
					}
				}
			}

			double dMin;
			double dMax;
			
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}


			if(bIsFoundPlus)
			{
				for(int i=0; i<nNumCount; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nNumCount; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}

		/// <summary>
		/// Also one stack per selected numeric item, summing along columns: NumDataValuesColTotal
		/// over nColNum entries when ItemSelection is -1, otherwise row lDispItemId across every
		/// column. As above, the seed needs at least one selected item.
		/// </summary>
		private CMinMaxVal ExtractMinMaxValRCSOnMultiNumCol()
		{
			CCrossTableContents cSrc = ((CChartSourceCross)m_source).CrossTable;
			int nRowNum = cSrc.RowDataList.Count;
			int nColNum = cSrc.ColDataList.Count;
			long lDispItemId = m_spec.ItemSelection;
			List<int> numIdx = m_spec.NumSelection.ExtractSelectedOrders(cSrc.NumDataItems);
			int nNumCount = m_spec.NumSelection.GetSelectedCount();

			if((nRowNum == 0) || (nColNum == 0))
			{
				return new CMinMaxVal();
			}

			double[] dStackPlus			= new double[nNumCount];
			double[] dStackMinus		= new double[nNumCount];
			
			bool bIsFoundPlus	= false;
			bool bIsFoundMinus	= false;

			if(lDispItemId == -1)
			{
				List<double[]> dataColTotal = cSrc.NumDataValuesColTotal;

				for(int i=0; i<nNumCount; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nColNum; j++)
					{			
						if(double.IsNaN(dataColTotal[numIdx[i]][j]))
						{
							continue;
						}

						if(dataColTotal[numIdx[i]][j] > 0)
						{
							dStackPlus[i]	+= dataColTotal[numIdx[i]][j];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataColTotal[numIdx[i]][j];
							bIsFoundMinus	= true;
						}
					}
				}
			}
			else
			{
				List<double[,]> dataCell = cSrc.NumDataValues;

				for(int i=0; i<nNumCount; i++)
				{
					dStackPlus[i]	= 0;
					dStackMinus[i]	= 0;

					for(int j=0; j<nColNum; j++)
					{			
						if(double.IsNaN(dataCell[numIdx[i]][lDispItemId, j]))
						{
							continue;
						}

						if(dataCell[numIdx[i]][lDispItemId, j] > 0)
						{
							dStackPlus[i]	+= dataCell[numIdx[i]][lDispItemId, j];
							bIsFoundPlus	= true;
						}
						else
						{	
							dStackMinus[i]	+= dataCell[numIdx[i]][lDispItemId, j];
							bIsFoundMinus	= true;
						}
					}
				}
			}

			double dMin;
			double dMax;
			
			if(bIsFoundPlus)
			{
				dMin = dStackPlus[0];
				dMax = dStackPlus[0];
			}
			else
			{
				dMin = dStackMinus[0];
				dMax = dStackMinus[0];
			}

			if(double.IsNaN(dMin))
			{
				dMin = dMax = 0;
			}


			if(bIsFoundPlus)
			{
				for(int i=0; i<nNumCount; i++)
				{	
					if(double.IsNaN(dStackPlus[i]))
					{
						continue;
					}

					if(dStackPlus[i] > dMax)
					{
						dMax = dStackPlus[i];
					}

					if(dStackPlus[i] < dMin)
					{
						dMin = dStackPlus[i];
					}
				}
			}
			
			if(bIsFoundMinus)
			{
				for(int i=0; i<nNumCount; i++)
				{	
					if(double.IsNaN(dStackMinus[i]))
					{
						continue;
					}

					if(dStackMinus[i] > dMax)
					{
						dMax = dStackMinus[i];
					}

					if(dStackMinus[i] < dMin)
					{
						dMin = dStackMinus[i];
					}
				}
			}

			return new CMinMaxVal()
			{
				m_enabled = true,
				m_dMax = dMax,
				m_dMin = dMin,
				};
		}
		#endregion
	}
	#endregion

	#region CChartCreatorBar2DHorStack

	/// <summary>
	/// Horizontal stacked bar creator for the standard UltraChart. Y is the item axis and X is the
	/// numeric axis: DrawChart sets the range on X, and FillSceneGraph maps the target value along
	/// X.
	/// </summary>
	internal class CChartCreatorBar2DHorStack : VCChartCreatorBarStdStackNatural
	{
		/// <summary>
		/// Backing field for NumAxisExtent; the getter treats zero as not yet measured.
		/// </summary>
		protected int m_numAxisExtent;

		public override EWhichUltraChart CategoryOfUltraChart
		{
			get
			{
				return EWhichUltraChart.WUC_STD;
			}
		}

		#region eチャート情報の取得

		protected override Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
		{
			return m_chart.BarChart.ChartText;
		}
		/// <summary>
		/// Numeric value labels use the cross table and the current category, are centred, and take
		/// their position flag from GetReverseValueTextPosition.
		/// </summary>
		protected override void ProcessValueTextForNum()
		{
			SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable,
				m_spec, IdentChartCategory(), System.Drawing.StringAlignment.Center, m_spec.GetReverseValueTextPosition(), true);
		}
		/// <summary>
		/// Name value labels are placed the same way as the numeric ones, into the same bar-chart
		/// text collection.
		/// </summary>
		protected override void ProcessValueTextForName()
		{
			SCSpecElement.ProcessValueTextForName(GetChartTextCollection(), ((CChartSourceCross)m_source).CrossTable,
				m_spec, IdentChartCategory(), System.Drawing.StringAlignment.Center, m_spec.GetReverseValueTextPosition(), true);
		}

		#endregion

		/// <summary>
		/// The base handler runs first, and the method stops there while DrawProcessing is set.
		/// Otherwise it draws the item axis on Y (at the top when AxisVisibleTop is set), then the
		/// numeric axis on X. If ShowTargetLine is set, it then draws a vertical target line and
		/// its label.
		/// </summary>
		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{			
			//軸
			base.FillSceneGraph(sender, e);
			if(DrawProcessing)
			{
				return;
			}

			if(m_spec.ItemAxis.AxisVisibleTop)
			{
				FillSceneGraphItemAxisYStdTop(sender, e);
			}
			else
			{
				FillSceneGraphItemAxisYStd(sender, e);
			}
			FillSceneGraphNumAxisXStd(sender, e);

			//目標ライン
			CSpecNumAxis numAxis = m_spec.NumAxis;
			if(!numAxis.ShowTargetLine)
			{
				return;
			}
			
			double targetVal = numAxis.TargetValue;
			// When the axis minimum is negative, the target is shifted by that minimum before
			// mapping. For example, with min -20 and target 50, X maps 70. The label still shows
			// the unshifted TargetValue.
			if(AxisRange.m_dMin < 0)
			{
				targetVal = targetVal - AxisRange.m_dMin;
			}
			//長さ
			IAdvanceAxis axisY = e.Grid["Y"] as IAdvanceAxis;
			IAdvanceAxis axisX = e.Grid["X"] as IAdvanceAxis;
			int mapPointX = (int)axisX.Map(targetVal);
			// The line is inset 15 pixels from each end of Y's mapped span.
			int mapPointMinY = (int)axisY.MapMinimum + 15;
			int mapPointMaxY = (int)axisY.MapMaximum - 15;
			Line l = new Line(new Point(mapPointX, mapPointMinY), new Point(mapPointX, mapPointMaxY), numAxis.TargetLine.LineAppearance.LineStyle);
			l.PE.Stroke = numAxis.TargetLine.LineColor;
			l.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
			e.SceneGraph.Add(l);

			//ラベル
			Infragistics.UltraChart.Core.Primitives.Text tx = new Infragistics.UltraChart.Core.Primitives.Text();
			tx.SetTextString(numAxis.TargetValue.ToString());
			Size tsize = Size.Ceiling(Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels(tx.GetTextString(), tx.labelStyle));
			// The label's left edge sits on the line, and its bottom edge sits at the line's inset
			// start. Its size is measured with the text's own label style.
			tx.bounds = new System.Drawing.Rectangle(mapPointX, mapPointMinY-tsize.Height, tsize.Width, tsize.Height);
			e.SceneGraph.Add(tx);
		}

		/// <summary>
		/// Calls SetAxisExtent whenever the field is zero, then returns the field.
		/// </summary>
		protected int NumAxisExtent
		{
			get
			{
				if(m_numAxisExtent == 0)
				{
					SetAxisExtent();
				}
				return m_numAxisExtent;
			}
		}
		/// <summary>
		/// Sets Axis.Y.Extent from the item-label width and Axis.X.Extent from the numeric-label
		/// height, each capped at 500 pixels. It measures with a Graphics from CreateGraphics,
		/// which is disposed at the end. Example: with a 12-pixel glyph height, a vertical item
		/// orientation gives 36; when the item axis is visible, a 12-pixel glyph width and 15
		/// pixels of padding are added, for a Y extent of 63.
		/// </summary>
		protected void SetAxisExtent()
		{
			CChartSourceCross chartSourceCross = (CChartSourceCross)ChartSource;
			System.Drawing.Graphics g = CreateGraphics();

			//Axis.Xは数値軸で、通常、目盛り線と数値ラベルを表示するが
			//それには、軸上部(Axis.X.Extent)にスペースがあるために
			//ラベルがチャートエリアに足りないので、ここで凡その足りない幅を求める

			//Yは項目軸　項目ラベルの幅を調べる
			int itemLabelWidth = 0;
			// Vertical orientations reserve three glyph heights. Custom and horizontal use the
			// widest column label, or the widest row label when rows and columns are switched.
			// Columnar uses three glyph widths in ScaleFont. Any other value leaves 0.
			switch(m_spec.ItemAxis.OrientationType)
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					itemLabelWidth = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
					itemLabelWidth = itemLabelWidth * 3;
					break;
				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					if(!m_spec.RowColSwitched)
					{
						itemLabelWidth = (int)chartSourceCross.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
					}
					else
					{
						itemLabelWidth = (int)chartSourceCross.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
					}
					break;
				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					if(!m_spec.RowColSwitched)
					{
						itemLabelWidth = (int)chartSourceCross.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
					}
					else
					{
						itemLabelWidth = (int)chartSourceCross.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
					}
					break;
				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					itemLabelWidth = (int)g.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
					itemLabelWidth = itemLabelWidth * 3;
					break;
				default:
					break;
			}
			//項目軸ラベルにスペースつける
			if(m_spec.ItemAxis.AxisVisible)
			{
				int nItemAxisTextWidth = (int)g.MeasureString("幅", m_spec.ItemAxis.Font).Width;
				itemLabelWidth = itemLabelWidth + nItemAxisTextWidth + 10/*項目ラベル表示位置待避*/ + 5/*罫線とラベルの分*/ ;
			}
			//(項目軸ラベルが軸幅をオーバーしている場合)
			if(itemLabelWidth >= 500)
			{
				//この数値は適当にした
				itemLabelWidth = 500;
			}
			m_chart.Axis.Y.Extent = itemLabelWidth;


			//X軸
			//●本来は必要ないスペースを開けておかないと、項目軸ラベルが表示されないので、その幅を足す
			int numLabelExtent = 0;
			// A visible numeric axis gets two glyph heights of NumAxis.Font plus 17 pixels; for
			// example, 12-pixel glyphs give 41. A hidden numeric axis gets an extent of 0.
			if(m_spec.IsVisibleNumericAxis())
			{
				int nItemAxisTextHeight = 0;

				//項目軸高さ分を看過
				nItemAxisTextHeight += (int)g.MeasureString("高", m_spec.NumAxis.Font).Height;
				//項目軸ラベルにスペースつける
				nItemAxisTextHeight += ((int)g.MeasureString("高", m_spec.NumAxis.Font).Height) + 12/*項目ラベル表示位置待避*/ + 5/*罫線とラベルがついてる*/ ;
				numLabelExtent = nItemAxisTextHeight;

			}
			//(数値軸ラベルが軸幅をオーバーしている場合)
			if(numLabelExtent >= 500)
			{
				//この数値は適当にした
				numLabelExtent = 500;
			}
			m_chart.Axis.X.Extent = numLabelExtent;

			g.Dispose();
		}
	
		/// <summary>
		/// Sets up the chart in this order: chart type and axis styles, item axis and legend,
		/// background, data source, numeric range and ticks, label format, axis extents. DataBind
		/// comes last, after every setting is in place.
		/// </summary>
		protected override void DrawChart(UltraChart chart)
		{
			// Reset here because ChartDrawItem adds into m_nInnerWidth by reference through
			// AdjustYAxisMarginLine while the chart draws.
			m_nInnerWidth = 0;

			// Axis and series labels take the reverse of the main background colour, so the label
			// colour follows whatever background the spec sets.
			Color cReverceColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			SCSpecElement.SetChartType(chart, ChartType.StackBarChart);
			chart.StackChart.StackStyle = StackStyle.Normal;
			chart.Axis.X.LineThickness  = 1;
			chart.Axis.Y.LineThickness  = 1;
			chart.Axis.Y.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			chart.Axis.X.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;	
			chart.Axis.X.Labels.Font			  = m_spec.NumAxis.ScaleFont;
			chart.Axis.X.Labels.Orientation		  = TextOrientation.Horizontal;
			chart.Axis.X.RangeType				  = AxisRangeType.Custom;
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;
			chart.Axis.X.Labels.FontColor		  = cReverceColor;
			chart.Axis.Y.Labels.FontColor		  = cReverceColor;
			chart.Axis.X.Labels.SeriesLabels.FontColor = cReverceColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = cReverceColor;
			// Both axis margins are reset before the Y margin alone is set blank.
			SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
			SCSpecElement.SetBlankAxisMargin(chart.Axis.Y.Margin);
			chart.ColorModel.ModelStyle		      = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise    = false;

			ProcessItemAxis(chart, chart.Axis.Y);
			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

			ProcessLegend(chart);

			PaintElement pe = new PaintElement(m_spec.ChartBackColor);
			chart.BackColor  = m_spec.MainBackColor;
			chart.Axis.PE	 = pe;
			chart.Axis.PE.StrokeWidth = 0;

			chart.Data.DataSource			      = TableForUltraChart;
			// In auto mode, the cached AxisRange supplies the range and the tick interval, and its
			// min and max are also written back into the spec's RangeMin and RangeMax. In manual
			// mode, the spec's range and ScaleInterval drive the axis.
			if(m_spec.NumAxis.AutoMinMaxRange)
			{				
				chart.Axis.X.RangeMin         = AxisRange.m_dMin;
				chart.Axis.X.RangeMax         = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin		  = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax		  = AxisRange.m_dMax;
				chart.Axis.X.TickmarkStyle	  = AxisTickStyle.DataInterval;
				chart.Axis.X.TickmarkInterval = AxisRange.m_IntervalValue;
			}
			else
			{
				chart.Axis.X.RangeMin         = m_spec.NumAxis.RangeMin;
				chart.Axis.X.RangeMax         = m_spec.NumAxis.RangeMax;
				chart.Axis.X.TickmarkStyle	  = AxisTickStyle.DataInterval;
				chart.Axis.X.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			// The format string is built from the final X range, whichever branch set it, together
			// with the spec's comma flag.
			chart.Axis.X.Labels.ItemFormatString = 
				SCSpecElement.CreateItemFormatString(chart.Axis.X.RangeMax, chart.Axis.X.RangeMin, m_spec.NumAxis.ScaleComma);

			//軸拡張
			SetAxisExtent();
		        
			chart.DataBind();
		}

		/// <summary>
		/// After the base handler, each draw item goes to AdjustYAxisMarginLine, which updates
		/// m_nInnerWidth by reference. DrawChart reset that field to 0.
		/// </summary>
		public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
		{
			base.ChartDrawItem(sender, e);
			SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
		}
	}
	#endregion
}
