/*
 * Builds a combined bar-and-line UltraChart from a cross table and keeps it updated. For the chart
 * category derived from the spec, it converts the cross table into a chart DataTable. It scans the
 * numeric values for an overall range plus separate ranges for bar series and line series,
 * classing each series through BarLineSpecs. DrawChart then lays out one chart area with two X and
 * two Y axes, a column layer on Y, a line layer on Y2, and a third zero-size layer whose series go
 * to the legend setup. The AxisRange getter must run before DrawChart reads the per-layer auto
 * ranges, and the value-text, scene-graph, scroll and scale handlers expect layers 0 and 1 to be
 * the column and line layers DrawChart creates.
 */
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.Win.UltraWinChart;
using System.Collections;

using System.Data;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.UltraChart.Core;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Methods that read the cross table cast m_source straight to CChartSourceCross, so any other
	/// source type makes them throw InvalidCastException.
	/// </summary>
	class CChartCreatorBarLine : VCChartCreatorCross
	{
		/// <summary>
		/// Reports the composite kind, which matches the ChartType.Composite that DrawChart sets on
		/// the chart.
		/// </summary>
		public override EWhichUltraChart CategoryOfUltraChart
		{
			get{ return EWhichUltraChart.WUC_COMPO;}
		}

		/// <summary>
		/// Pixel width of the bar Y axis computed by SetAxisExtent and capped at 500. Zero means it
		/// has not been computed yet, and NumAxisExtent uses that as its trigger.
		/// </summary>
		protected int m_numAxisExtent;

		protected override DataTable TableForUltraChart
		{
			get
			{
				// チャート用テーブル
				switch(IdentChartCategory())
				{
					// Each category first runs its converter and then returns the table that
					// converter fills. The row/column-switched (RCSWON) categories read
					// m_tableRCSwitched and the others read m_table.
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
						ConvertType1(false);
						return m_table;

					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						ConvertType2(false);
						return m_tableRCSwitched;

					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						ConvertType7(false);
						return m_table;

					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						ConvertType8(false);
						return m_tableRCSwitched;

					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						ConvertType71(false);
						return m_table;

					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						ConvertType81(false);
						return m_tableRCSwitched;

					// Unknown categories fall back to the same conversion as the unswitched
					// single-numeric case.
					default:
						ConvertType1(false);
						return m_table;
				}
			}
		}

		/// <summary>
		/// Item count, taken from the row count of the chart table in DrawChart. Together with
		/// m_barCount it sizes the line axis margins.
		/// </summary>
		private int m_itemCount;
		/// <summary>
		/// Number of series placed on the column layer by the last DrawChart. Zero means every
		/// series is a line, which changes the X2 labels and how the two Y ranges are copied.
		/// </summary>
		private int m_barCount;

		private System.Windows.Forms.Label m_labelCaptionMulti = new System.Windows.Forms.Label();

		protected override CMinMaxVal AxisRange
		{
			get
			{
				// A cached range that is present and enabled is returned as is. Otherwise the
				// range is recomputed from the cross table, together with the two per-layer auto
				// ranges.
				if(m_axisRange != null && m_axisRange.m_enabled)
					return m_axisRange;

				CCrossTableDummyValContents contents = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
				int crossTableRows = contents.RowDataList.Count;
				int crossTableCols = contents.ColDataList.Count;
				int numParamId = m_spec.NumSelection.GetSelectedNumId(0);
				long itemSelecton = m_spec.ItemSelection;

				m_spec.NumSelection.ExtractSelectedOrders(contents.NumDataItems);

				EChartCategoryFromSpec category = IdentChartCategory();

				CMinMaxVal minMaxBar = null;
				CMinMaxVal minMaxLine = null;

				// 全く不均質なデータでも対応できるに.
				switch(category)
				{
					// Each extractor returns the overall range and, through out parameters,
					// separate ranges for bar series and line series. All four single-numeric
					// categories share one extractor, which handles the switched layout itself.
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOffSingleNum(out minMaxBar, out minMaxLine);
						break;

					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
						m_minMaxCurrent = ExtractMinMaxValRCSOffMultiNumRow(out minMaxBar, out minMaxLine);
						break;

					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOnMultiNumRow(out minMaxBar, out minMaxLine);
						break;

					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						m_minMaxCurrent = ExtractMinMaxValRCSOffMultiNumCol(out minMaxBar, out minMaxLine);
						break;

					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						m_minMaxCurrent = ExtractMinMaxValRCSOnMultiNumCol(out minMaxBar, out minMaxLine);
						break;

					// Unrecognised categories take the plain range of the first selected numeric
					// item and leave both per-layer ranges null.
					default:
						m_minMaxCurrent = contents.GetMinMaxValue(numParamId);
						break;
				}

				// All three ranges are rounded through CalcNumAxisMinMax. The bar and line results
				// are kept for DrawChart's Y and Y2 axes, so this getter has to run before
				// DrawChart reads them.
				m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);
				m_autoRangeBarAxis = VCChartCreator.CalcNumAxisMinMax(minMaxBar);
				m_autoRangeLineAxis = VCChartCreator.CalcNumAxisMinMax(minMaxLine);

				return m_axisRange;
			}
		}

		/// <summary>
		/// Rounded auto ranges for the column layer's Y axis and the line layer's Y2 axis. Only the
		/// AxisRange getter writes them.
		/// </summary>
		private CMinMaxVal m_autoRangeBarAxis;
		private CMinMaxVal m_autoRangeLineAxis;

		protected override void ProcessItemAxis(Infragistics.Win.UltraWinChart.UltraChart chart, AxisAppearance itemAxis)
		{
			// Every orientation except columnar uses the scale font. Columnar switches to a custom
			// label format resolved through the label hash and uses the axis font instead.
			switch(m_spec.ItemAxis.OrientationType)
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
					// The spec angle is passed negated, so a spec value of 45 becomes -45 on the
					// chart.
					itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
					break;
				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					Hashtable labelHash = m_labelHash;

					// The VERT renderer is added only when the hash is empty. The <VERT> format
					// string below looks up this key, and the hash is handed to the chart so the
					// chart can resolve it.
					if(labelHash.Count == 0)
						labelHash.Add("VERT", new CCustomLabelSeries());

					itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.Custom;
					itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
					itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.Font;

					chart.LabelHash = labelHash;

					break;
			}

			// Both label levels take the colour that GetReverseColor derives from the main
			// background colour.
			Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
			itemAxis.Labels.FontColor = reverseColor;
			itemAxis.Labels.SeriesLabels.FontColor = reverseColor;
		}

		private int IndexOfFirstBarElement
		{
			get
			{
				CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
				int rows = contents.RowDataList.Count;
				int cols = contents.ColDataList.Count;

				CSpecForBarLineChart forBarline = m_spec.ForOwnChartTypes.ForBarLineChart;

				// Starts from the spec's stored index, where -1 stands for no bar element.
				int index = forBarline.IndexOfFirstBarElement;

				// When numeric items are the series, the index comes from the spec relative to the
				// numeric selection. Otherwise the stored index is a row position, or a column
				// position when switched, and it is reset to -1 if it lies outside the current
				// table; for example, stored 5 with 4 rows unswitched gives -1.
				if(IsUseNumericDataAsItemData())
				{
					index = forBarline.GetIndexOfFirstBarElement(m_spec.NumSelection);
				}
				else
				{
					if(index != -1)
					{
						if(!m_spec.RowColSwitched && index >= rows)
							index = -1;
						else if(m_spec.RowColSwitched && index >= cols)
							index = -1;
					}
				}
				return index;
			}
		}

		/// <summary>
		/// Mirrors IndexOfFirstBarElement for the first line element, with the same range check and
		/// the same -1 sentinel.
		/// </summary>
		private int IndexOfFirstLineElement
		{
			get
			{
				CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
				int rows = contents.RowDataList.Count;
				int cols = contents.ColDataList.Count;

				CSpecForBarLineChart forBarline = m_spec.ForOwnChartTypes.ForBarLineChart;

				int index = forBarline.IndexOfFirstLineElement;

				if(IsUseNumericDataAsItemData())
				{
					index = forBarline.GetIndexOfFirstLineElement(m_spec.NumSelection);
				}
				else
				{
					if(index != -1)
					{
						if(!m_spec.RowColSwitched && index >= rows)
							index = -1;
						else if(m_spec.RowColSwitched && index >= cols)
							index = -1;
					}
				}
				return index;
			}
		}

		// ロー＆カラムスイッチOFF、単一数値データの最大値、最小値
		private CMinMaxVal ExtractMinMaxValRCSOffSingleNum(out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine)
		{
			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
			int crossTableRows = contents.RowDataList.Count;
			int crossTableCols = contents.ColDataList.Count;
			int numParamId = m_spec.NumSelection.GetSelectedNumId(0);

			// An empty table returns three fresh CMinMaxVal objects before any cell is read, which
			// also keeps the [0,0] seed below in bounds.
			if(crossTableRows == 0 || crossTableCols == 0)
			{
				minMaxBar  = new CMinMaxVal();
				minMaxLine = new CMinMaxVal();
				return new CMinMaxVal();
			}

			List<double[,]> data = contents.NumDataValues;

			// The overall range is seeded from cell [0,0]. A NaN seed becomes 0, which puts 0
			// inside the range: cells NaN, 5 and 8 give 0..8, not 5..8.
			double min = data[numParamId][0, 0];
			double max = data[numParamId][0, 0];

			if(double.IsNaN(min))
				min = max = 0;

			// NaN cells are skipped in every scan, so they never widen the range.
			for(int row = 0; row < crossTableRows; row++)
			{
				for(int col = 0; col < crossTableCols; col++)
				{
					if(!double.IsNaN(data[numParamId][row, col]))
					{
						if(data[numParamId][row, col] > max)
							max = data[numParamId][row, col];

						if(data[numParamId][row, col] < min)
							min = data[numParamId][row, col];
					}
				}
			}

			CMinMaxVal ret = new CMinMaxVal();
			ret.m_enabled = true;
			ret.m_dMax = max;
			ret.m_dMin = min;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			int indexOfFirstBarElement = IndexOfFirstBarElement;
			int indexOfFirstLineElement = IndexOfFirstLineElement;

			// If either first index is -1, both per-layer ranges become independent clones of the
			// overall range and the bar/line split below is skipped.
			if(indexOfFirstBarElement == -1 || indexOfFirstLineElement == -1)
			{
				minMaxBar  = (CMinMaxVal)ret.Clone();
				minMaxLine = (CMinMaxVal)ret.Clone();
				return ret;
			}

			double minBar;
			double maxBar;

			// Each per-layer range is seeded from the first cell of its first element: column 0 of
			// that row, or row 0 of that column when switched. An out-of-range index gives NaN,
			// which the next step turns into 0.
			if(!m_spec.RowColSwitched && indexOfFirstBarElement < crossTableRows)
			{
				minBar = data[numParamId][indexOfFirstBarElement, 0];
				maxBar = data[numParamId][indexOfFirstBarElement, 0];
			}
			else if(m_spec.RowColSwitched && indexOfFirstBarElement < crossTableCols)
			{
				minBar = data[numParamId][0, indexOfFirstBarElement];
				maxBar = data[numParamId][0, indexOfFirstBarElement];
			}
			else
			{
				minBar = double.NaN;
				maxBar = double.NaN;
			}

			double minLine;
			double maxLine;

			if(!m_spec.RowColSwitched && indexOfFirstLineElement < crossTableRows)
			{
				minLine = data[numParamId][indexOfFirstLineElement, 0];
				maxLine = data[numParamId][indexOfFirstLineElement, 0];
			}
			else if(m_spec.RowColSwitched && indexOfFirstLineElement < crossTableCols)
			{
				minLine = data[numParamId][0, indexOfFirstLineElement];
				maxLine = data[numParamId][0, indexOfFirstLineElement];
			}
			else
			{
				minLine = double.NaN;
				maxLine = double.NaN;
			}

			if(double.IsNaN(minBar))
				minBar = maxBar = 0;

			if(double.IsNaN(minLine))
				minLine = maxLine = 0;

			// Unswitched, the series are rows, so each cell is classed by its row's BarLineSpecs
			// entry. The index wraps at MAX_LEGEND_BAR_LINE_COUNT, so that row number reuses entry
			// 0's setting. Example with rows [bar, line], row0 = 3, 5 and row1 = 10, NaN: overall
			// 3..10, bar seeded at 3 gives 3..5, line seeded at 10 gives 10..10.
			if(!m_spec.RowColSwitched)
			{
				for(int row = 0; row < crossTableRows; row++)
				{
					for(int col = 0; col < crossTableCols; col++)
					{
						if(!double.IsNaN(data[numParamId][row, col]))
						{
							if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
							{
								if(data[numParamId][row, col] > maxBar)
									maxBar = data[numParamId][row, col];

								if(data[numParamId][row, col] < minBar)
									minBar = data[numParamId][row, col];
							}
							else
							{
								if(data[numParamId][row, col] > maxLine)
									maxLine = data[numParamId][row, col];

								if(data[numParamId][row, col] < minLine)
									minLine = data[numParamId][row, col];
							}
						}
					}
				}
			}
			else
			{
				// Switched, the series are columns, so the column's spec decides whether a cell
				// counts as bar or line.
				for(int col = 0; col < crossTableCols; col++)
				{
					for(int row = 0; row < crossTableRows; row++)
					{
						if(!double.IsNaN(data[numParamId][row, col]))
						{
							if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
							{
								if(data[numParamId][row, col] > maxBar)
									maxBar = data[numParamId][row, col];

								if(data[numParamId][row, col] < minBar)
									minBar = data[numParamId][row, col];
							}
							else
							{
								if(data[numParamId][row, col] > maxLine)
									maxLine = data[numParamId][row, col];

								if(data[numParamId][row, col] < minLine)
									minLine = data[numParamId][row, col];
							}
						}
					}
				}
			}

			// The per-layer results are enabled and returned through the out parameters, while the
			// return value is the overall range computed before the split.
			minMaxBar = new CMinMaxVal();
			minMaxBar.m_enabled = true;
			minMaxBar.m_dMax = maxBar;
			minMaxBar.m_dMin = minBar;

			minMaxLine = new CMinMaxVal();
			minMaxLine.m_enabled = true;
			minMaxLine.m_dMax = maxLine;
			minMaxLine.m_dMin = minLine;

			return ret;
		}

		// ロー＆カラムスイッチOff、複数数値データ、行方向データの最大値、最小値
		private CMinMaxVal ExtractMinMaxValRCSOffMultiNumRow(out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine)
		{
			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
			int crossTableRows = contents.RowDataList.Count;
			int crossTableCols = contents.ColDataList.Count;
			// The selected item is a fixed row. -1 maps to crossTableRows, one past the listed
			// rows, so the data arrays are then read at that extra row index.
			long row = m_spec.ItemSelection;

			if(-1 == row)
				row = crossTableRows;

			// Here the series are the selected numeric items. columns holds their ids in selection
			// order, and each id indexes its own value array in NumDataValues.
			List<int> columns = m_spec.NumSelection.ExtractSelectedOrders(contents.NumDataItems);
			List<double[,]> data = contents.NumDataValues;

			if(crossTableRows == 0 || crossTableCols == 0)
			{
				minMaxBar  = new CMinMaxVal();
				minMaxLine = new CMinMaxVal();
				return new CMinMaxVal();
			}

			// The seed reads columns[0], so at least one numeric item must be selected. As in the
			// single-numeric case, a NaN seed becomes 0.
			double min = data[columns[0]][row, 0];
			double max = data[columns[0]][row, 0];

			if(double.IsNaN(min))
				min = max = 0;

			// Scans the selected row across every table column of every selected numeric array.
			for(int index = 0; index < columns.Count; index++)
			{
				for(int col = 0; col < crossTableCols; col++)
				{
					if(!double.IsNaN(data[columns[index]][row, col]))
					{
						if(data[columns[index]][row, col] > max)
							max = data[columns[index]][row, col];

						if(data[columns[index]][row, col] < min)
							min = data[columns[index]][row, col];
					}
				}
			}

			CMinMaxVal ret = new CMinMaxVal();
			ret.m_enabled = true;
			ret.m_dMax = max;
			ret.m_dMin = min;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			int indexOfFirstBarElement = IndexOfFirstBarElement;
			int indexOfFirstLineElement = IndexOfFirstLineElement;

			if(indexOfFirstBarElement == -1 || indexOfFirstLineElement == -1)
			{
				minMaxBar  = (CMinMaxVal)ret.Clone();
				minMaxLine = (CMinMaxVal)ret.Clone();
				return ret;
			}

			double minBar;
			double maxBar;

			// Here the first indices are numeric item ids. A seed is read only when the row lies
			// inside the table and that id is selected, so the -1 row gives NaN seeds, which then
			// become 0.
			if(row < crossTableRows && m_spec.NumSelection.Selected(indexOfFirstBarElement))
			{
				minBar = data[indexOfFirstBarElement][row, 0];
				maxBar = data[indexOfFirstBarElement][row, 0];
			}
			else
			{
				minBar = double.NaN;
				maxBar = double.NaN;
			}

			double minLine;
			double maxLine;

			if(row < crossTableRows && m_spec.NumSelection.Selected(indexOfFirstLineElement))
			{
				minLine = data[indexOfFirstLineElement][row, 0];
				maxLine = data[indexOfFirstLineElement][row, 0];
			}
			else
			{
				minLine = double.NaN;
				maxLine = double.NaN;
			}

			if(double.IsNaN(minBar))
				minBar = maxBar = 0;

			if(double.IsNaN(minLine))
				minLine = maxLine = 0;

			// Each numeric item's own id picks its BarLineSpecs entry, so bar or line is decided
			// per numeric item rather than per row or column.
			for(int index = 0; index < columns.Count; index++)
			{
				for(int col = 0; col < crossTableCols; col++)
				{
					if(!double.IsNaN(data[columns[index]][row, col]))
					{
						if(forBarLineChart.BarLineSpecs[columns[index] % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
						{
							if(data[columns[index]][row, col] > maxBar)
								maxBar = data[columns[index]][row, col];

							if(data[columns[index]][row, col] < minBar)
								minBar = data[columns[index]][row, col];
						}
						else
						{
							if(data[columns[index]][row, col] > maxLine)
								maxLine = data[columns[index]][row, col];

							if(data[columns[index]][row, col] < minLine)
								minLine = data[columns[index]][row, col];
						}
					}
				}
			}

			minMaxBar = new CMinMaxVal();
			minMaxBar.m_enabled = true;
			minMaxBar.m_dMax = maxBar;
			minMaxBar.m_dMin = minBar;

			minMaxLine = new CMinMaxVal();
			minMaxLine.m_enabled = true;
			minMaxLine.m_dMax = maxLine;
			minMaxLine.m_dMin = minLine;

			return ret;
		}

		// ロー＆カラムスイッチOn、複数数値データ、行方向データの最大値、最小値
		private CMinMaxVal ExtractMinMaxValRCSOnMultiNumRow(out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine)
		{
			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
			int crossTableRows = contents.RowDataList.Count;
			int crossTableCols = contents.ColDataList.Count;
			// Switched, the selected item is a column, with -1 mapped to crossTableCols, one past
			// the listed columns.
			long col = m_spec.ItemSelection;

			if(-1 == col)
				col = crossTableCols;

			List<int> columns = m_spec.NumSelection.ExtractSelectedOrders(contents.NumDataItems);
			List<double[,]> data = contents.NumDataValues;

			if(crossTableRows == 0 || crossTableCols == 0)
			{
				minMaxBar  = new CMinMaxVal();
				minMaxLine = new CMinMaxVal();
				return new CMinMaxVal();
			}

			// Follows the unswitched row version with the roles of row and column swapped. The
			// selected column is scanned down every row of each selected numeric array, and cells
			// are classed by numeric id.
			double min = data[columns[0]][0, col];
			double max = data[columns[0]][0, col];

			if(double.IsNaN(min))
				min = max = 0;

			for(int index = 0; index < columns.Count; index++)
			{
				for(int row = 0; row < crossTableRows; row++)
				{
					if(!double.IsNaN(data[columns[index]][row, col]))
					{
						if(data[columns[index]][row, col] > max)
							max = data[columns[index]][row, col];

						if(data[columns[index]][row, col] < min)
							min = data[columns[index]][row, col];
					}
				}
			}

			CMinMaxVal ret = new CMinMaxVal();
			ret.m_enabled = true;
			ret.m_dMax = max;
			ret.m_dMin = min;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			int indexOfFirstBarElement = IndexOfFirstBarElement;
			int indexOfFirstLineElement = IndexOfFirstLineElement;

			if(indexOfFirstBarElement == -1 || indexOfFirstLineElement == -1)
			{
				minMaxBar  = (CMinMaxVal)ret.Clone();
				minMaxLine = (CMinMaxVal)ret.Clone();
				return ret;
			}

			double minBar;
			double maxBar;

			// Seeds are read from row 0 of the selected column only when that column lies inside
			// the table and the id is selected.
			if(col < crossTableCols && m_spec.NumSelection.Selected(indexOfFirstBarElement))
			{
				minBar = data[indexOfFirstBarElement][0, col];
				maxBar = data[indexOfFirstBarElement][0, col];
			}
			else
			{
				minBar = double.NaN;
				maxBar = double.NaN;
			}

			double minLine;
			double maxLine;

			if(col < crossTableCols && m_spec.NumSelection.Selected(indexOfFirstLineElement))
			{
				minLine = data[indexOfFirstLineElement][0, col];
				maxLine = data[indexOfFirstLineElement][0, col];
			}
			else
			{
				minLine = double.NaN;
				maxLine = double.NaN;
			}

			if(double.IsNaN(minBar))
				minBar = maxBar = 0;

			if(double.IsNaN(minLine))
				minLine = maxLine = 0;

			for(int index = 0; index < columns.Count; index++)
			{
				for(int row = 0; row < crossTableRows; row++)
				{
					if(!double.IsNaN(data[columns[index]][row, col]))
					{
						if(forBarLineChart.BarLineSpecs[columns[index] % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
						{
							if(data[columns[index]][row, col] > maxBar)
								maxBar = data[columns[index]][row, col];

							if(data[columns[index]][row, col] < minBar)
								minBar = data[columns[index]][row, col];
						}
						else
						{
							if(data[columns[index]][row, col] > maxLine)
								maxLine = data[columns[index]][row, col];

							if(data[columns[index]][row, col] < minLine)
								minLine = data[columns[index]][row, col];
						}
					}
				}
			}

			minMaxBar = new CMinMaxVal();
			minMaxBar.m_enabled = true;
			minMaxBar.m_dMax = maxBar;
			minMaxBar.m_dMin = minBar;

			minMaxLine = new CMinMaxVal();
			minMaxLine.m_enabled = true;
			minMaxLine.m_dMax = maxLine;
			minMaxLine.m_dMin = minLine;

			return ret;
		}

		// ロー＆カラムスイッチOff、複数数値データ、列方向データの最大値、最小値
		private CMinMaxVal ExtractMinMaxValRCSOffMultiNumCol(out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine)
		{
			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
			int crossTableRows = contents.RowDataList.Count;
			int crossTableCols = contents.ColDataList.Count;
			// Numeric items run along columns here, so the selected item is a column, with -1
			// mapped to crossTableCols.
			long col = m_spec.ItemSelection;

			if(-1 == col)
				col = crossTableCols;

			// rows holds the selected numeric ids in selection order; each id indexes its value
			// array in NumDataValues.
			List<int> rows = m_spec.NumSelection.ExtractSelectedOrders(contents.NumDataItems);
			List<double[,]> data = contents.NumDataValues;

			if(crossTableRows == 0 || crossTableCols == 0)
			{
				minMaxBar  = new CMinMaxVal();
				minMaxLine = new CMinMaxVal();
				return new CMinMaxVal();
			}

			double min = data[rows[0]][0, col];
			double max = data[rows[0]][0, col];

			if(double.IsNaN(min))
				min = max = 0;

			for(int index = 0; index < rows.Count; index++)
			{
				for(int row = 0; row < crossTableRows; row++)
				{
					if(!double.IsNaN(data[rows[index]][row, col]))
					{
						if(data[rows[index]][row, col] > max)
							max = data[rows[index]][row, col];

						if(data[rows[index]][row, col] < min)
							min = data[rows[index]][row, col];
					}
				}
			}

			CMinMaxVal ret = new CMinMaxVal();
			ret.m_enabled = true;
			ret.m_dMax = max;
			ret.m_dMin = min;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			int indexOfFirstBarElement = IndexOfFirstBarElement;
			int indexOfFirstLineElement = IndexOfFirstLineElement;

			if(indexOfFirstBarElement == -1 || indexOfFirstLineElement == -1)
			{
				minMaxBar  = (CMinMaxVal)ret.Clone();
				minMaxLine = (CMinMaxVal)ret.Clone();
				return ret;
			}

			double minBar;
			double maxBar;

			if(col < crossTableCols && m_spec.NumSelection.Selected(indexOfFirstBarElement))
			{
				minBar = data[indexOfFirstBarElement][0, col];
				maxBar = data[indexOfFirstBarElement][0, col];
			}
			else
			{
				minBar = double.NaN;
				maxBar = double.NaN;
			}

			double minLine;
			double maxLine;

			if(col < crossTableCols && m_spec.NumSelection.Selected(indexOfFirstLineElement))
			{
				minLine = data[indexOfFirstLineElement][0, col];
				maxLine = data[indexOfFirstLineElement][0, col];
			}
			else
			{
				minLine = double.NaN;
				maxLine = double.NaN;
			}

			if(double.IsNaN(minBar))
				minBar = maxBar = 0;

			if(double.IsNaN(minLine))
				minLine = maxLine = 0;

			for(int index = 0; index < rows.Count; index++)
			{
				for(int row = 0; row < crossTableRows; row++)
				{
					if(!double.IsNaN(data[rows[index]][row, col]))
					{
						// Unlike the row-numeric extractors, each cell is classed by its table
						// row's spec. This matches DrawChart, which makes the series the table row
						// units in this category.
						if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
						{
							if(data[rows[index]][row, col] > maxBar)
								maxBar = data[rows[index]][row, col];

							if(data[rows[index]][row, col] < minBar)
								minBar = data[rows[index]][row, col];
						}
						else
						{
							if(data[rows[index]][row, col] > maxLine)
								maxLine = data[rows[index]][row, col];

							if(data[rows[index]][row, col] < minLine)
								minLine = data[rows[index]][row, col];
						}
					}
				}
			}

			minMaxBar = new CMinMaxVal();
			minMaxBar.m_enabled = true;
			minMaxBar.m_dMax = maxBar;
			minMaxBar.m_dMin = minBar;

			minMaxLine = new CMinMaxVal();
			minMaxLine.m_enabled = true;
			minMaxLine.m_dMax = maxLine;
			minMaxLine.m_dMin = minLine;

			return ret;
		}

		// ロー＆カラムスイッチOn、複数数値データ、列方向データの最大値、最小値
		private CMinMaxVal ExtractMinMaxValRCSOnMultiNumCol(out CMinMaxVal minMaxBar, out CMinMaxVal minMaxLine)
		{
			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;
			int crossTableRows = contents.RowDataList.Count;
			int crossTableCols = contents.ColDataList.Count;
			// Switched, the selected item is a row, with -1 mapped to crossTableRows.
			long row = m_spec.ItemSelection;

			if(-1 == row)
				row = crossTableRows;

			List<int> rows = m_spec.NumSelection.ExtractSelectedOrders(contents.NumDataItems);
			List<double[,]> data = contents.NumDataValues;

			if(crossTableRows == 0 || crossTableCols == 0)
			{
				minMaxBar  = new CMinMaxVal();
				minMaxLine = new CMinMaxVal();
				return new CMinMaxVal();
			}

			double min = data[rows[0]][row, 0];
			double max = data[rows[0]][row, 0];

			if(double.IsNaN(min))
				min = max = 0;

			for(int index = 0; index < rows.Count; index++)
			{
				for(int col = 0; col < crossTableCols; col++)
				{
					if(!double.IsNaN(data[rows[index]][row, col]))
					{
						if(data[rows[index]][row, col] > max)
							max = data[rows[index]][row, col];

						if(data[rows[index]][row, col] < min)
							min = data[rows[index]][row, col];
					}
				}
			}

			CMinMaxVal ret = new CMinMaxVal();
			ret.m_enabled = true;
			ret.m_dMax = max;
			ret.m_dMin = min;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			int indexOfFirstBarElement = IndexOfFirstBarElement;
			int indexOfFirstLineElement = IndexOfFirstLineElement;

			if(indexOfFirstBarElement == -1 || indexOfFirstLineElement == -1)
			{
				minMaxBar  = (CMinMaxVal)ret.Clone();
				minMaxLine = (CMinMaxVal)ret.Clone();
				return ret;
			}

			double minBar;
			double maxBar;

			if(row < crossTableRows && m_spec.NumSelection.Selected(indexOfFirstBarElement))
			{
				minBar = data[indexOfFirstBarElement][row, 0];
				maxBar = data[indexOfFirstBarElement][row, 0];
			}
			else
			{
				minBar = double.NaN;
				maxBar = double.NaN;
			}

			double minLine;
			double maxLine;

			if(row < crossTableRows && m_spec.NumSelection.Selected(indexOfFirstLineElement))
			{
				minLine = data[indexOfFirstLineElement][row, 0];
				maxLine = data[indexOfFirstLineElement][row, 0];
			}
			else
			{
				minLine = double.NaN;
				maxLine = double.NaN;
			}

			if(double.IsNaN(minBar))
				minBar = maxBar = 0;

			if(double.IsNaN(minLine))
				minLine = maxLine = 0;

			for(int index = 0; index < rows.Count; index++)
			{
				for(int col = 0; col < crossTableCols; col++)
				{
					if(!double.IsNaN(data[rows[index]][row, col]))
					{
						// Cells are classed by their table column's spec, because the switched
						// series are the table columns.
						if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
						{
							if(data[rows[index]][row, col] > maxBar)
								maxBar = data[rows[index]][row, col];

							if(data[rows[index]][row, col] < minBar)
								minBar = data[rows[index]][row, col];
						}
						else
						{
							if(data[rows[index]][row, col] > maxLine)
								maxLine = data[rows[index]][row, col];

							if(data[rows[index]][row, col] < minLine)
								minLine = data[rows[index]][row, col];
						}
					}
				}
			}

			minMaxBar = new CMinMaxVal();
			minMaxBar.m_enabled = true;
			minMaxBar.m_dMax = maxBar;
			minMaxBar.m_dMin = minBar;

			minMaxLine = new CMinMaxVal();
			minMaxLine.m_enabled = true;
			minMaxLine.m_dMax = maxLine;
			minMaxLine.m_dMin = minLine;

			return ret;
		}

		public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
		{
			// valid is never changed, so the method always returns true, and every branch assigns
			// both row and column.
			bool valid = true;

			// レイヤー番号(0:棒、1:線)
			string le = e.LayerID.Substring(e.LayerID.Length - 1);
			// dataId starts as the unit count along the series direction. It is passed with the
			// event's order to the spec's lookup, whose result replaces it.
			int dataId = 0;

			switch(IdentChartCategory())
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					dataId = ((CChartSourceCross)m_source).CrossTable.RowDataList.Count;
					// With layer suffix 1, DataColumn is the order given to the bar lookup and
					// DataRow becomes the table column. With other suffixes, DataRow is the order
					// given to the line lookup and DataColumn becomes the table column.
					if(le == "1")
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromBarOrder(e.DataColumn, dataId);

						row = dataId;
						column = e.DataRow;
					}
					else
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromLineOrder(e.DataRow, dataId);

						row = dataId;
						column = e.DataColumn;
					}
					break;

				// The switched single-numeric case mirrors the case above, with row and column
				// swapped in the output.
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					dataId = ((CChartSourceCross)m_source).CrossTable.ColDataList.Count;
					if(le == "1")
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromBarOrder(e.DataColumn, dataId);

						column = dataId;
						row = e.DataRow;
					}
					else
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromLineOrder(e.DataRow, dataId);

						column = dataId;
						row = e.DataColumn;
					}
					break;

				// Row-numeric multi categories fix the selected item on one coordinate and take
				// the other straight from the event, either DataRow or DataColumn depending on the
				// layer, with no order lookup.
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					if(le == "1")
					{
						row = m_spec.ItemSelection;
						column = e.DataRow;
					}
					else
					{
						row = m_spec.ItemSelection;
						column = e.DataColumn;
					}
					break;

				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					if(le == "1")
					{
						row = e.DataRow;
						column = m_spec.ItemSelection;
					}
					else
					{
						row = e.DataColumn;
						column = m_spec.ItemSelection;
					}
					break;

				// Column-numeric categories map the event's order to a series id on one coordinate
				// and fix the selected item on the other.
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					dataId = ((CChartSourceCross)m_source).CrossTable.RowDataList.Count;
					if(le == "1")
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromBarOrder(e.DataColumn, dataId);

						row = dataId;
					}
					else
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromLineOrder(e.DataRow, dataId);

						row = dataId;
					}
					column = m_spec.ItemSelection;
					break;

				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					row = m_spec.ItemSelection;
					dataId = ((CChartSourceCross)m_source).CrossTable.ColDataList.Count;
					if(le == "1")
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromBarOrder(e.DataColumn, dataId);

						column = dataId;
					}
					else
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromLineOrder(e.DataRow, dataId);

						column = dataId;
					}
					break;

				// Falls back to the unswitched single-numeric mapping.
				default:
					dataId = ((CChartSourceCross)m_source).CrossTable.RowDataList.Count;
					if(le == "1")
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromBarOrder(e.DataColumn, dataId);

						row = dataId;
						column = e.DataRow;
					}
					else
					{
						dataId = m_spec.ForOwnChartTypes.ForBarLineChart.GetDataIdFromLineOrder(e.DataRow, dataId);

						row = dataId;
						column = e.DataColumn;
					}
					break;
			}

			return valid;
		}

		protected override void ProcessTooltip(Infragistics.Win.UltraWinChart.UltraChart chart)
		{
			// Registers a tooltip renderer under FOR_DUMMY and makes that single tag the tooltip
			// format string. The renderer receives this creator and the num-axis flags for value,
			// name and rank. Hashtable.Add throws ArgumentException on an existing key, so the
			// hash must not already hold FOR_DUMMY.
			CCustomTooltipValue customToolTipVal;
			customToolTipVal = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0, this);
			m_labelHash.Add("FOR_DUMMY", customToolTipVal);
			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
		}

		public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
		{
			// When the row and column names match, the row name is replaced by the name of the
			// rowContext-th line element. The loop counts only non-bar specs, and the matching
			// spec index selects a row unit, or a column unit when switched. With specs bar, line,
			// bar, line and rowContext 1, it stops at index 3.
			if(RowItemName == ColumnItemName)
			{
				int order = 0;

				for(int lineBarOrder = 0; lineBarOrder < m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Length; ++ lineBarOrder)
				{
					if(!m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[lineBarOrder].IsBar)
					{
						if(order == rowContext)
						{
							if(m_spec.RowColSwitched)
								RowItemName = m_spec.DataUnitInfo.ColumnDataList[lineBarOrder].Name;
							else
								RowItemName = m_spec.DataUnitInfo.RowDataList[lineBarOrder].Name;

							break;
						}

						order++;
					}
				}
			}
			// The text itself comes from SCSpecElement, using the row name as it stands after any
			// replacement above.
			return SCSpecElement.GetDataStringOfBarLine(((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(), RowItemName, ColumnItemName);
		}

		public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
		{
			// Delegates to SCSpecElement, passing the ranking table along with the cross table and
			// the category.
			return SCSpecElement.GetRankingStringofBarLine(((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(), RankingTableForUltraChart, RowItemName, ColumnItemName);
		}

		protected override void DrawChart(UltraChart chart)
		{
			SCSpecElement.SetChartType(chart, ChartType.Composite);

			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

			CChartSourceCross cSource = (CChartSourceCross)ChartSource;

			// Vertical start of the plot area, taken from CalcOffsetYAfterSubtitle.
			int chartTitleOffsetY = this.CalcOffsetYAfterSubtitle();
			int legendWidth = 0;
			int chartAreaOffsetX = 0;
			int chartAreaOffsetY = 0;

			// rate is the share of the chart left for the plot: 0.75 when a visible legend has
			// SizeRateInFloat 0.25, and 1.0 when the legend is hidden.
			float rate = 1.0f;

			if(m_spec.Legend.Visible)
				rate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);

			int fellowWidth = 0;
			int fellowHeight = 0;

			fellowWidth  = chart.Width;
			fellowHeight = chart.Height;

			// legendWidth holds the plot width, not the legend's. For 800x600, rate 0.75 and title
			// offset 40: left gives 600 wide at x 200, 560 high at y 40; right gives the same at x
			// 0; top gives 420 high at y 180, flush with the bottom; bottom gives 420 high at y
			// 40. Top and bottom use the full width minus 4.
			switch(m_spec.Legend.Location)
			{
				case CSpecLegend.ELegendLocation.LC_LEFT:
					legendWidth = (int)(fellowWidth * rate);
					chartAreaOffsetX = (fellowWidth - legendWidth);
					m_chartAreaHeight = fellowHeight - chartTitleOffsetY;
					chartAreaOffsetY = chartTitleOffsetY;
					break;

				case CSpecLegend.ELegendLocation.LC_RIGHT:
					legendWidth = (int)(fellowWidth * rate);
					chartAreaOffsetX = 0;
					m_chartAreaHeight = fellowHeight - chartTitleOffsetY;
					chartAreaOffsetY = chartTitleOffsetY;
					break;

				case CSpecLegend.ELegendLocation.LC_TOP:
					legendWidth = fellowWidth-4; // :チャート外観エデットを作るまでの応急処置
					chartAreaOffsetX = 0;
					m_chartAreaHeight = (int)((fellowHeight - chartTitleOffsetY) * rate);
					chartAreaOffsetY = fellowHeight - m_chartAreaHeight;
					break;

				case CSpecLegend.ELegendLocation.LC_BOTTOM:
					legendWidth = fellowWidth-4; // 同上
					chartAreaOffsetX = 0;
					m_chartAreaHeight = (int)((fellowHeight - chartTitleOffsetY) * rate);
					chartAreaOffsetY = chartTitleOffsetY;
					break;
			}
	
			// The border is then subtracted. A 1-pixel border shifts the origin by 1 and trims 2
			// from the width and the height, so 600x560 becomes 598x558.
			chartAreaOffsetX += chart.Border.Thickness;
			chartAreaOffsetY += chart.Border.Thickness;

			// チャートエリアのサイズは、チャート描画領域から枠線の太さを差し引いたもの
			m_chartAreaWidth = legendWidth - chart.Border.Thickness * 2; 
			m_chartAreaHeight = m_chartAreaHeight - chart.Border.Thickness * 2;

			// Areas and layers from a previous draw are cleared, so layer indices 0 and 1, used by
			// the value-text, scroll and scene-graph handlers, refer to the layers built here.
			chart.CompositeChart.ChartAreas.Clear();
			chart.CompositeChart.ChartLayers.Clear();

			// Reading TableForUltraChart runs the category's converter, and the resulting table
			// feeds every series below.
			DataTable tmpTable = TableForUltraChart;

			// チャートエリア作る
			ChartArea chartArea = new ChartArea();
			chartArea.Bounds = new Rectangle(chartAreaOffsetX, chartAreaOffsetY, m_chartAreaWidth, m_chartAreaHeight);
			chartArea.Border.Color = Color.Transparent;
			chart.CompositeChart.ChartAreas.Add(chartArea);

			Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			// 第0軸はアイテム
			AxisItem xAxisXY = new AxisItem();
			// The first X axis belongs to the column layer and labels continuous items.
			xAxisXY.LineThickness = 1;
			xAxisXY.OrientationType = AxisNumber.X_Axis;
			xAxisXY.DataType = AxisDataType.String;
			xAxisXY.SetLabelAxisType = SetLabelAxisType.ContinuousData;
			xAxisXY.Labels.Orientation = TextOrientation.Horizontal;

			xAxisXY.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			xAxisXY.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			xAxisXY.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

			// for ROR-194
			xAxisXY.Labels.FontColor = reverseColor;
			xAxisXY.Labels.SeriesLabels.FontColor = reverseColor;

			xAxisXY.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			xAxisXY.Labels.SeriesLabels.VerticalAlign   = System.Drawing.StringAlignment.Center;

			// 第0軸はアイテム
			AxisItem xAxisXY2 = new AxisItem();
			// The second X axis serves the line layer and is grouped by series. Its near and far
			// margins are set to LocationType.Value, and their values are filled from lr further
			// down.
			xAxisXY2.LineThickness = 1;
			xAxisXY2.OrientationType = AxisNumber.X_Axis;
			xAxisXY2.DataType = AxisDataType.String;
			xAxisXY2.SetLabelAxisType = SetLabelAxisType.GroupBySeries;

			xAxisXY2.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
			xAxisXY2.Labels.Orientation = TextOrientation.Horizontal;

			// for ROR-194
			xAxisXY2.Labels.FontColor = reverseColor;
			xAxisXY2.Labels.SeriesLabels.FontColor = reverseColor;

			xAxisXY2.Labels.Font = m_spec.ItemAxis.Font;
			xAxisXY2.Margin.Near.MarginType = LocationType.Value;
			xAxisXY2.Margin.Far.MarginType = LocationType.Value;
			xAxisXY2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
			xAxisXY2.Labels.SeriesLabels.VerticalAlign   = System.Drawing.StringAlignment.Center;

			// selectedNumDataItems and numSelectionCount decide below whether the series are
			// numeric items or table units.
			List<CNumDataItem> selectedNumDataItems =  m_spec.NumSelection.ExtractSelected(cSource.CrossTable.NumDataItems);
			int numSelectionCount = m_spec.NumSelection.GetSelectedCount();
			CCrossTableSpec.ENumDirection numDirection = cSource.CrossTable.CrossSpec.NumDirection;

			// 第1軸は数値
			AxisItem yAxisNum = new AxisItem();
			yAxisNum.LineThickness = 1;
			yAxisNum.OrientationType = AxisNumber.Y_Axis;
			yAxisNum.DataType = AxisDataType.Numeric;
			yAxisNum.TickmarkStyle = AxisTickStyle.Smart;
			yAxisNum.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			// With an automatic range, Y takes the bar range and interval computed by AxisRange
			// and writes the range back into the spec's RangeMin and RangeMax. Otherwise the
			// spec's manual range and interval are used.
			if(m_spec.NumAxis.AutoMinMaxRange)
			{
				yAxisNum.RangeMin = m_autoRangeBarAxis.m_dMin;
				yAxisNum.RangeMax = m_autoRangeBarAxis.m_dMax;
				m_spec.NumAxis.RangeMin = m_autoRangeBarAxis.m_dMin;
				m_spec.NumAxis.RangeMax = m_autoRangeBarAxis.m_dMax;

				yAxisNum.TickmarkStyle = AxisTickStyle.DataInterval;
				yAxisNum.TickmarkInterval = m_autoRangeBarAxis.m_IntervalValue;
			}
			else
			{
				yAxisNum.RangeMin = m_spec.NumAxis.RangeMin;
				yAxisNum.RangeMax = m_spec.NumAxis.RangeMax;

				yAxisNum.TickmarkStyle = AxisTickStyle.DataInterval;
				yAxisNum.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}

			SCSpecElement.SetNumericAxisItemFormat(yAxisNum, m_spec.NumAxis.ScaleComma);

			yAxisNum.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			yAxisNum.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
			yAxisNum.Labels.FontColor = reverseColor;
			yAxisNum.Labels.Font = m_spec.NumAxis.ScaleFont;

			// 第2軸も数値(チャートにある誤差バーを再現するためには必要だった)
			AxisItem yAxisNum2 = new AxisItem();
			// Y2 gets only its style here. Its range is chosen after the series are split, because
			// it depends on how many line series exist.
			yAxisNum2.LineThickness = 1;
			yAxisNum2.OrientationType = AxisNumber.Y2_Axis;
			yAxisNum2.DataType = AxisDataType.Numeric;
			yAxisNum2.TickmarkStyle = AxisTickStyle.Smart;
			yAxisNum2.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			yAxisNum2.Labels.FontColor = reverseColor;
			yAxisNum2.Labels.Font = m_spec.NumAxis.ScaleFont;

			// Axes are added in the order X, X2, Y, Y2, and SetAxisExtent addresses the first
			// three by positions 0, 1 and 2.
			chartArea.Axes.Add(xAxisXY);
			chartArea.Axes.Add(xAxisXY2);
			chartArea.Axes.Add(yAxisNum);
			chartArea.Axes.Add(yAxisNum2);

			// ProcessItemAxis may replace fonts set above, and the no-bar branch further down may
			// replace them again, so the order of these calls decides which font applies.
			ProcessItemAxis(chart, xAxisXY);
			ProcessItemAxis(chart, xAxisXY2);

			PaintElement pe = new PaintElement(m_spec.MainBackColor);
			PaintElement chartBackground = new PaintElement(m_spec.ChartBackColor);

			// The chart area is filled with the main background and its grid with the chart
			// background, with no grid outline.
			chartArea.PE = pe;
			chartArea.GridPE = chartBackground;
			chartArea.GridPE.StrokeWidth = 0;

			chart.BackColor = m_spec.MainBackColor;
  
			List<CDataUnit> seriesDataUnits;

			// Series units come from the columns when switched and from the rows otherwise.
			if(m_spec.RowColSwitched)
				seriesDataUnits = cSource.CrossTable.ColDataList;
			else
				seriesDataUnits = cSource.CrossTable.RowDataList;

			int seriess = 0;

			// With one numeric item there is one series per unit. With several, there is one per
			// selected item when numeric data runs along rows (ND_ROW) and one per unit otherwise;
			// for example, 3 rows with 2 selected items and ND_ROW give 2 series.
			if(1 == numSelectionCount)
				seriess = seriesDataUnits.Count;
			else
			{
				if(CCrossTableSpec.ENumDirection.ND_ROW == numDirection)
					seriess = numSelectionCount;
				else
					seriess = seriesDataUnits.Count;
			}

			// Two parallel series arrays are built from the same table and columns. series1s go to
			// the visible column and line layers, and series2s go to the hidden layer added last.
			NumericSeries[] series1s = new NumericSeries[seriess];
			NumericSeries[] series2s = new NumericSeries[seriess];

			chart.CompositeChart.Series.Clear();

			m_itemCount = tmpTable.Rows.Count;

			for(int index = 0; index < seriess; ++ index)
			{
				// Each series reads the "name" column for its labels and a value column named
				// after its unit or numeric item, so the converted table must contain columns with
				// those exact names.
				NumericSeries series1 = new NumericSeries();
				series1.Data.DataSource = tmpTable;
				series1.Data.LabelColumn = "name";

				if(1 == numSelectionCount)
				{
					series1.Label = seriesDataUnits[index].Name;
					series1.Data.ValueColumn = seriesDataUnits[index].Name;
				}
				else
				{
					if(CCrossTableSpec.ENumDirection.ND_ROW == numDirection)
					{
						series1.Label = selectedNumDataItems[index].Name;
						series1.Data.ValueColumn = selectedNumDataItems[index].Name;
					}
					else
					{
						series1.Label = seriesDataUnits[index].Name;
						series1.Data.ValueColumn = seriesDataUnits[index].Name;
					}
				}
	  
				chart.CompositeChart.Series.Add(series1);

				series1s[index] = series1;
			}

			// The second set is built the same way. Every series of both sets is also added to the
			// composite's Series collection.
			for(int index = 0; index < seriess; ++ index)
			{
				NumericSeries series2 = new NumericSeries();
				series2.Data.DataSource = tmpTable;
				series2.Data.LabelColumn = "name";

				if(1 == numSelectionCount)
				{
					series2.Label = seriesDataUnits[index].Name;
					series2.Data.ValueColumn = seriesDataUnits[index].Name;
				}
				else
				{
					if(CCrossTableSpec.ENumDirection.ND_ROW == numDirection)
					{
						series2.Label = selectedNumDataItems[index].Name;
						series2.Data.ValueColumn = selectedNumDataItems[index].Name;
					}
					else
					{
						series2.Label = seriesDataUnits[index].Name;
						series2.Data.ValueColumn = seriesDataUnits[index].Name;
					}
				}
	  
				chart.CompositeChart.Series.Add(series2);

				series2s[index] = series2;
			}

			// The column layer uses X and Y with SwapRowsAndColumns on. The ranking text code
			// reflects this by putting the item in Row and the bar order in Column.
			ChartLayerAppearance chartLayerAppearance1 = new ChartLayerAppearance();
			chartLayerAppearance1.ChartType = ChartType.ColumnChart;
			chartLayerAppearance1.ChartArea = chartArea;
			chartLayerAppearance1.AxisX = xAxisXY;
			chartLayerAppearance1.AxisY = yAxisNum;
			chartLayerAppearance1.AxisY2 = yAxisNum2;
  
			chartLayerAppearance1.SwapRowsAndColumns = true;

			// The line layer has its own X axis and uses Y2 for both Y slots, so lines are scaled
			// only by Y2.
			ChartLayerAppearance chartLayerAppearance2 = new ChartLayerAppearance();
			chartLayerAppearance2.ChartType = ChartType.LineChart;
			chartLayerAppearance2.ChartArea = chartArea;
			chartLayerAppearance2.AxisX = xAxisXY2;
			chartLayerAppearance2.AxisY = yAxisNum2;
			chartLayerAppearance2.AxisY2 = yAxisNum2;
  
			(chartLayerAppearance2.ChartTypeAppearance as LineChartAppearance).LineAppearances.Clear();

			// The LineAppearances list was emptied just above, so the entries added in the loop
			// line up one-to-one, in order, with the line series.
			CSpecColor[] tmp = m_spec.ElementColorSetting.ElementColors;

			// The transparency percentage becomes an alpha byte that is applied to every fill
			// colour below.
			byte transparentLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

			m_barCount = 0;

			// Only zero and do-not-plot are mapped. Any other setting leaves the layers' default
			// null handling.
			switch(m_spec.NullHandling)
			{
				case ENullHandling.NH_ZERO:
					(chartLayerAppearance1.ChartTypeAppearance as ColumnChartAppearance).NullHandling = NullHandling.Zero;
					(chartLayerAppearance2.ChartTypeAppearance as LineChartAppearance).NullHandling   = NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					(chartLayerAppearance1.ChartTypeAppearance as ColumnChartAppearance).NullHandling = NullHandling.DontPlot;
					(chartLayerAppearance2.ChartTypeAppearance as LineChartAppearance).NullHandling   = NullHandling.DontPlot;
					break;
			}

			// numYOrNReversalCount counts unselected numeric ids that have been skipped. When
			// numeric items are the series, index walks numeric ids and index minus the count is
			// the series slot, and each skip raises the loop bound by one. Example: with ids 0 and
			// 2 selected and seriess 2, id 0 fills slot 0, id 1 is skipped, and id 2 fills slot 1.
			int numYOrNReversalCount = 0;

			for(int index = 0; index < seriess + numYOrNReversalCount; ++ index)
			{
				if(IsUseNumericDataAsItemData() && !m_spec.NumSelection.Selected(index))
				{
					++ numYOrNReversalCount;
					continue;
				}

				// The bar/line spec and the colour are both picked by slot, each wrapping at its
				// own maximum count, so slot MAX_LEGEND_COLOR_COUNT reuses the first colour.
				CSpecForBarLineChart.CSpecBarLine bl = m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[(index - numYOrNReversalCount) % CChartConst.MAX_LEGEND_BAR_LINE_COUNT];

				series1s[index - numYOrNReversalCount].PEs.Clear();
				series2s[index - numYOrNReversalCount].PEs.Clear();

				// カラーは数値データごとだから、おかしくなる...。
				PaintElement pe2 = new PaintElement();

				CSpecColor curElementColor = tmp[(index - numYOrNReversalCount) % CChartConst.MAX_LEGEND_COLOR_COUNT];

				pe2.FillGradientStyle = curElementColor.FillGradientStyle;
				pe2.Hatch = curElementColor.Hatch;

				// Hatch swaps the colours: the sub colour becomes the fill and the main colour the
				// stop colour.
				switch(curElementColor.PaintType)
				{
					case CSpecColor.EPaintType.PT_PLAIN:
						pe2.ElementType = PaintElementType.SolidFill;
						pe2.Fill = Color.FromArgb(transparentLevel, curElementColor.MainColor);
						pe2.FillStopColor = Color.FromArgb(transparentLevel, curElementColor.SubColor);
						pe2.FillOpacity = transparentLevel;
						break;
					case CSpecColor.EPaintType.PT_GRADIATION:
						pe2.ElementType = PaintElementType.Gradient;
						pe2.Fill = Color.FromArgb(transparentLevel, curElementColor.MainColor);
						pe2.FillStopColor = Color.FromArgb(transparentLevel, curElementColor.SubColor);
						pe2.FillOpacity = transparentLevel;
						break;
					case CSpecColor.EPaintType.PT_HATCH:
						pe2.ElementType = PaintElementType.Hatch;
						pe2.Fill = Color.FromArgb(transparentLevel, curElementColor.SubColor);
						pe2.FillStopColor = Color.FromArgb(transparentLevel, curElementColor.MainColor);
						pe2.FillOpacity = transparentLevel;
						break;
				}

				// Bars keep the chosen paint type. They get a 1-pixel frame in the frame colour
				// when DrawFrame is set; otherwise the stroke is the main colour, with width 0 for
				// gradients and 1 for other types.
				if(bl.IsBar)
				{
					// チャートシートレゴの色と合わせるため
					if(curElementColor.DrawFrame)
					{
						pe2.Stroke = curElementColor.FrameColor;
						pe2.StrokeWidth = 1;
					}
					else
					{
						pe2.Stroke = curElementColor.MainColor;
						pe2.StrokeWidth = curElementColor.PaintType == CSpecColor.EPaintType.PT_GRADIATION ? 0 : 1; // for ROR-194
					}
				}
				else
				{
					// ROR-175 Change starts (chang window reverve)
					pe2.ElementType = PaintElementType.SolidFill;
					// Lines always get a solid fill of the main colour with stroke width 1,
					// whatever paint type the colour spec holds.
					pe2.Fill = Color.FromArgb(transparentLevel, curElementColor.MainColor);
					pe2.FillStopColor = Color.FromArgb(transparentLevel, curElementColor.SubColor);
					pe2.FillOpacity = transparentLevel;
					// ROR-175 Change ends (chang window reverve)

					pe2.StrokeWidth = 1; // ROR-111
				}

				// The same PaintElement instance goes to both series of the slot, so the hidden
				// layer's series carry the visible series' colours.
				series1s[index - numYOrNReversalCount].PEs.Add(pe2);
				series2s[index - numYOrNReversalCount].PEs.Add(pe2);

				// Bar slots go to the column layer and are counted in m_barCount. Line slots go to
				// the line layer with a LineAppearance built from the spec's thickness, style and
				// icon, with the icon size fixed at extra small.
				if(bl.IsBar)
				{
					chartLayerAppearance1.Series.Add(series1s[index - numYOrNReversalCount]);
					++ m_barCount;
				}
				else
				{
					chartLayerAppearance2.Series.Add(series1s[index - numYOrNReversalCount]);
					LineAppearance la = new LineAppearance();
					la.Thickness = (int)bl.LineAppearance.Thickness;
					la.LineStyle = bl.LineAppearance.LineStyle;

					la.IconAppearance.Icon = bl.LineAppearance.IconAppearance.Icon;
					la.IconAppearance.IconSize = SymbolIconSize.SizeXSmall;

					(chartLayerAppearance2.ChartTypeAppearance as LineChartAppearance).LineAppearances.Add(la);
				}
			}

			// With no bars, the line layer's X axis shows the item labels in the item font. With
			// bars, its item format string is cleared.
			if(m_barCount == 0)
			{
				xAxisXY2.Labels.ItemFormatString = "<ITEM_LABEL>";
				xAxisXY2.Labels.Font = m_spec.ItemAxis.Font;
				xAxisXY2.Labels.SeriesLabels.Font = m_spec.ItemAxis.Font;
			}
			else
			{
				xAxisXY2.Labels.ItemFormatString = "";
			}

			// With no line series, Y2 copies Y. Otherwise the line axis type decides: AUTO uses
			// AxisRange's line range and interval and writes the range to the spec; SAMEASBAR
			// copies Y's range and ticks, or takes the line auto range without an interval when
			// there are no bars; MANUAL uses the spec's range and interval.
			if(seriess - m_barCount == 0)
			{
				yAxisNum2.RangeMin = yAxisNum.RangeMin;
				yAxisNum2.RangeMax = yAxisNum.RangeMax;
			}
			else
			{
				switch(m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType)
				{
					case CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO:
						yAxisNum2.RangeMin = m_autoRangeLineAxis.m_dMin;
						yAxisNum2.RangeMax = m_autoRangeLineAxis.m_dMax;

						yAxisNum2.TickmarkStyle = AxisTickStyle.DataInterval;
						yAxisNum2.TickmarkInterval = m_autoRangeLineAxis.m_IntervalValue;

						m_spec.ForOwnChartTypes.ForBarLineChart.RangeMin = m_autoRangeLineAxis.m_dMin;
						m_spec.ForOwnChartTypes.ForBarLineChart.RangeMax = m_autoRangeLineAxis.m_dMax;
						break;

					case CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR:
						if(m_barCount == 0)
						{
							yAxisNum2.RangeMin = m_autoRangeLineAxis.m_dMin;
							yAxisNum2.RangeMax = m_autoRangeLineAxis.m_dMax;
						}
						else
						{
							yAxisNum2.RangeMin = yAxisNum.RangeMin;
							yAxisNum2.RangeMax = yAxisNum.RangeMax;

							yAxisNum2.TickmarkInterval = yAxisNum.TickmarkInterval;
							yAxisNum2.TickmarkStyle    = yAxisNum.TickmarkStyle;
						}
						break;

					case CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL:
						yAxisNum2.RangeMin = m_spec.ForOwnChartTypes.ForBarLineChart.RangeMin;
						yAxisNum2.RangeMax = m_spec.ForOwnChartTypes.ForBarLineChart.RangeMax;

						yAxisNum2.TickmarkStyle = AxisTickStyle.DataInterval;
						yAxisNum2.TickmarkInterval = m_spec.ForOwnChartTypes.ForBarLineChart.IntervalValue;
						break;
				}
			}

			// With no bars, Y is then given Y2's range so that both axes agree.
			if(m_barCount == 0)
			{
				yAxisNum.RangeMin = yAxisNum2.RangeMin;
				yAxisNum.RangeMax = yAxisNum2.RangeMax;
			}

			// Y2 uses commas when it has its own scale and the line spec asks for commas, or when
			// it follows the bar axis and the numeric axis uses commas.
			bool numComleft = false;

			if((m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType != CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR &&
				m_spec.ForOwnChartTypes.ForBarLineChart.Comma || m_spec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType == CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR && m_spec.NumAxis.ScaleComma))
				numComleft = true;

			SCSpecElement.SetNumericAxisItemFormat(yAxisNum2, numComleft);

			chart.CompositeChart.ChartLayers.Add(chartLayerAppearance1);
			chart.CompositeChart.ChartLayers.Add(chartLayerAppearance2);

			// 文字数によって決まるバーのピクセル幅
			int widthForBar = SCSpecElement.GetBarLineChartLayerWidth(fellowWidth, m_spec);

			// The line X axis gets near and far margins of lr pixels. The bar layer width is split
			// into divideCount slots: one per bar per item plus one per gap between items.
			// Example: 4 items and 2 bars in 660 pixels give 4*2+3 = 11 slots, 660/11 = 60, and lr
			// = 60*2/2 = 60. The integer division happens first.
			int divideCount = m_itemCount * m_barCount + m_itemCount - 1;

			// One item with no bars gives 0 slots, which is replaced by 1 to avoid dividing by
			// zero.
			if(divideCount == 0)
				divideCount = 1;

			int lr = (widthForBar / (divideCount)) * m_barCount / 2;

			// With a single item, lr is forced to 0.
			if(1 == m_itemCount)
				lr = 0;

			((AxisAppearance)m_chart.CompositeChart.ChartLayers[1].AxisX).Margin.Near.Value = lr;
			((AxisAppearance)m_chart.CompositeChart.ChartLayers[1].AxisX).Margin.Far.Value = lr;

			// A third column layer holds series2s in a 0x0 chart area and uses the same axes as
			// the column layer. This layer and its series, which share paint elements with the
			// visible series, are what SetupLegendForCompo receives.
			ChartLayerAppearance chartLayerAppearanceError = new ChartLayerAppearance();
			chartLayerAppearanceError.ChartType = ChartType.ColumnChart;

			// 誤差用
			ChartArea chartAreaError = new ChartArea();
			chartAreaError.Bounds = new Rectangle(0, 0, 0, 0);
			chartAreaError.Border.Color = Color.Transparent;
			chart.CompositeChart.ChartAreas.Add(chartAreaError);

			chartLayerAppearanceError.ChartArea = chartAreaError;

			chartLayerAppearanceError.AxisX = xAxisXY;
			chartLayerAppearanceError.AxisY = yAxisNum;
			chartLayerAppearanceError.AxisY2 = yAxisNum2;

			chartLayerAppearanceError.SwapRowsAndColumns = true;

			for(int index = 0; index < seriess; ++ index)
			{
				chartLayerAppearanceError.Series.Add(series2s[index]);
			}
			chart.CompositeChart.ChartLayers.Add(chartLayerAppearanceError);

			SetupLegendForCompo(chartLayerAppearanceError, m_chartAreaWidth, m_chartAreaHeight, chartAreaOffsetY, chartTitleOffsetY, seriess);

			// Extents are set after all layers exist, and SetAxisExtent reads AxisRange when the
			// range is automatic. DataBind comes last, once every series and layer is in place.
			SetAxisExtent();

			chart.DataBind();
		}

		private bool IsUseNumericDataAsItemData()
		{
			bool doit = false;

			bool doit_addCondition = false;

			EChartCategoryFromSpec category = IdentChartCategory();

			// The result is true only for the two row-numeric multi categories, switched or not,
			// and only when more than one numeric item is selected.
			switch(category)
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF: //行、列、行
					doit_addCondition = true;
					break;

				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON: //行、行、列
					doit_addCondition = true;
					break;
			}

			if(doit_addCondition)
			{
				if(1 < m_spec.NumSelection.GetSelectedCount()) // 注意: これがないと、「数値」=「数値」とかだめになる。塗りが効かない
					doit = true; // 複数数値の時は、矩形周りに目盛を表示するためのダミーに置き換え【かつ】数値の複数を列にする
			}

			return doit;
		}

		protected override void ProcessValueText()
		{
			// Assumes DrawChart has built layer 0 as the column layer and layer 1 as the line
			// layer; otherwise these casts throw.
			ColumnChartAppearance chartAppearance1 = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
			LineChartAppearance chartAppearance2 = (LineChartAppearance)m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance;

			ChartTextCollection chartTextColl1 = chartAppearance1.ChartText;
			ChartTextCollection chartTextColl2 = chartAppearance2.ChartText;

			// Both text collections are emptied first, so SV_HIDE leaves no value text. Any type
			// other than hide, value or name is handled as ranking.
			chartTextColl1.Clear();
			chartTextColl2.Clear();

			if(CSpecNumAxis.EShowValueType.SV_HIDE == m_spec.NumAxis.ShowValueType)
			{
				return;
			}
			else if(CSpecNumAxis.EShowValueType.SV_VALUE == m_spec.NumAxis.ShowValueType)
			{
				ProcessValueTextForNum();
			}
			else if(CSpecNumAxis.EShowValueType.SV_NAME == m_spec.NumAxis.ShowValueType)
			{
				ProcessValueTextForName();
			}
			else
			{
				ProcessValueTextForRanking();
			}
		}

		protected override void ProcessValueTextForNum()
		{
			ColumnChartAppearance chartAppearance1 = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
			LineChartAppearance chartAppearance2 = (LineChartAppearance)m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance;
			// Passes both layer appearances with the cross table and category, so SCSpecElement
			// can place value texts on each layer.
			SCSpecElement.ProcessValueTextForNum(chartAppearance1, chartAppearance2, ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory());
		}

		protected override void ProcessValueTextForName()
		{
			ColumnChartAppearance chartAppearance1 = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
			LineChartAppearance chartAppearance2 = (LineChartAppearance)m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance;
			// Works like the value case, but SCSpecElement fills both layers with name texts.
			SCSpecElement.ProcessValueTextForName(chartAppearance1, chartAppearance2, ((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory());
		}

		protected override void ProcessValueTextForRanking()
		{
			// GetChartTextCollection runs first. The layers' ChartText collections read below are
			// not cleared here; ProcessValueText clears them before dispatching.
			GetChartTextCollection();

			CCrossTableContents contents = ((CChartSourceCross)m_source).CrossTable;

			List<int[,]> rankings = contents.Rankings;

			ColumnChartAppearance chartAppearance1 = (ColumnChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance;
			LineChartAppearance chartAppearance2 = (LineChartAppearance)m_chart.CompositeChart.ChartLayers[1].ChartTypeAppearance;

			ChartTextCollection chartTextColl1 = chartAppearance1.ChartText;
			ChartTextCollection chartTextColl2 = chartAppearance2.ChartText;

			CSpecForBarLineChart forBarLineChart = m_spec.ForOwnChartTypes.ForBarLineChart;

			EChartCategoryFromSpec category = IdentChartCategory();

			switch(category)
			{
				// Single numeric, unswitched: for each column (item) it walks the rows (series),
				// keeping per-item counts of bars and lines seen. Cells without ranking still
				// advance their counter so later texts keep their positions; with rows bar, line,
				// bar and row 0 unranked, row 2's text lands at bar order 1.
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
				{
					List<CDataUnit> cols = contents.ColDataList;
					List<CDataUnit> rows = contents.RowDataList;
					int numParamId = m_spec.NumSelection.GetSelectedNumId(0);

					// If ranking is off for the whole numeric item, no ranking text is added at
					// all.
					if(!contents.IsRankingEnabled(numParamId))
						return;

					for(int col = 0; col < cols.Count; col++)
					{
						int barOrder = 0;
						int lineOrder = 0;
						
						for(int row = 0; row < rows.Count; row++)
						{
							if(!contents.IsRankingEnabled(numParamId, row, col))
							{
								if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
									barOrder++;
								else
									lineOrder++;

								continue;
							}

							ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

							chartTextApp2.Visible = true;
							chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();
							
							// Bar texts put the item in Row and the bar order in Column, matching
							// the swapped column layer. Line texts use lineOrder as Row and the
							// item as Column.
							if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
							{
								chartTextApp2.Row = col; // 二つのcolを固定するためのコマンド
								chartTextApp2.Column = barOrder;
							
								chartTextApp2.ItemFormatString = rankings[numParamId][row, col].ToString() + "位";

 								chartTextColl1.Add(chartTextApp2);

								barOrder++;
							}
							else
							{
								chartTextApp2.Row = lineOrder;
								chartTextApp2.Column = col;

								chartTextApp2.ItemFormatString = rankings[numParamId][row, col].ToString() + "位";

 								chartTextColl2.Add(chartTextApp2);

								lineOrder++;
							}

						}
					}

				}
					break;

				// Switched single numeric: the items are rows and the series are columns, with the
				// same counting as above.
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
				{

					List<CDataUnit> rows = contents.RowDataList;
					List<CDataUnit> cols = contents.ColDataList;
					int numParamId = m_spec.NumSelection.GetSelectedNumId(0);

					if(!contents.IsRankingEnabled(numParamId))
						return;

					for(int row = 0; row < rows.Count; row++)
					{
						int barOrder = 0;
						int lineOrder = 0;

						for(int col = 0; col < cols.Count; col++)
						{
							if(!contents.IsRankingEnabled(numParamId, row, col))
							{
								if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
									barOrder++;
								else
									lineOrder++;

								continue;
							}

							ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

							chartTextApp2.Visible = true;
							chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();

							if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
							{
								chartTextApp2.Row = row;
								chartTextApp2.Column = barOrder;

								chartTextApp2.ItemFormatString = rankings[numParamId][row, col].ToString() + "位";

 								chartTextColl1.Add(chartTextApp2);

								barOrder++;
							}
							else
							{
								chartTextApp2.Row = lineOrder;
								chartTextApp2.Column = row;

								chartTextApp2.ItemFormatString = rankings[numParamId][row, col].ToString() + "位";

 								chartTextColl2.Add(chartTextApp2);

								lineOrder++;
							}
						}
					}

				}
					break;

				// Row-numeric, unswitched: the series are the selected numeric items in selection
				// order, and order counts them. The row is fixed to the selected item, with -1
				// mapped to the row count. Unselected items are skipped without advancing any
				// counter.
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
				{
					List<CDataUnit> cols = contents.ColDataList;
					List<CNumDataItem> rows = contents.NumDataItems;
					int rowItemId = m_spec.ItemSelection;

					if(-1 == rowItemId)
						rowItemId = contents.RowDataList.Count;

					for(int col = 0; col < cols.Count; col++)
					{
						int barOrder = 0;
						int lineOrder = 0;
						int order = 0;

						for(int row = 0; row < rows.Count; row++)
						{
							if(m_spec.NumSelection.Selected(row))
							{
								if(!contents.IsRankingEnabled(row))
								{
									if(forBarLineChart.BarLineSpecs[order % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									order++;
									continue;
								}

								if(!contents.IsRankingEnabled(row, rowItemId, col))
								{
									if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									order++;
									continue;
								}

								ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

								chartTextApp2.Visible = true;
								chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();
								chartTextApp2.ItemFormatString = rankings[row][rowItemId, col].ToString() + "位";

								if(forBarLineChart.BarLineSpecs[order % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
								{
									chartTextApp2.Row = col; // 二つのcolを固定するためのコマンド
									chartTextApp2.Column = barOrder;
									
									chartTextColl1.Add(chartTextApp2);
									barOrder++;
								}
								else
								{
									chartTextApp2.Row = lineOrder;
									chartTextApp2.Column = col;
									
									chartTextColl2.Add(chartTextApp2);
									lineOrder++;
								}

								order++;
							}
						}

					}

				}
					break;

				// Switched form: the inner loop walks numeric items as series, the outer loop
				// walks table rows as items, and the selected item is a fixed column, with -1
				// mapped to the column count.
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
				{
					List<CDataUnit> rows = contents.RowDataList;
					List<CNumDataItem> cols = contents.NumDataItems;
					int colItemId = m_spec.ItemSelection;

					if(-1 == colItemId)
						colItemId = contents.ColDataList.Count;

					for(int row = 0; row < rows.Count; row++)
					{
						int barOrder = 0;
						int lineOrder = 0;
						int order = 0;

						for(int col = 0; col < cols.Count; col++)
						{
							if(m_spec.NumSelection.Selected(col))
							{
								if(!contents.IsRankingEnabled(col))
								{
									if(forBarLineChart.BarLineSpecs[order % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									order++;
									continue;
								}

								if(!contents.IsRankingEnabled(col, row, colItemId))
								{
									if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									order++;
									continue;
								}

								ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

								chartTextApp2.Visible = true;
								chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();
								chartTextApp2.ItemFormatString = rankings[col][row, colItemId].ToString() + "位";

								if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
								{
									// 注意: こっちはこっちでなぜかrows⇔colが逆順になる
									chartTextApp2.Row = row;
									chartTextApp2.Column = barOrder;

									chartTextColl1.Add(chartTextApp2);
									barOrder++;
								}
								else
								{
									chartTextApp2.Row = lineOrder;
									chartTextApp2.Column = row;
									chartTextColl2.Add(chartTextApp2);
									lineOrder++;
								}

								order++;
							}
						}
					}

				}
					break;

				// Column-numeric, unswitched: the outer loop walks numeric items, and preOrder,
				// the position among selected items, is the item index used for Row or Column. The
				// series are table rows, each classed by its own spec, and the selected item is a
				// fixed column, with -1 mapped to the column count.
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
				{
					List<CNumDataItem> rows = contents.NumDataItems;
					List<CDataUnit> cols = contents.RowDataList;
					int colItemId = m_spec.ItemSelection;

					if(-1 == colItemId)
						colItemId = contents.ColDataList.Count;

					int preOrder = 0;

					for(int row = 0; row < rows.Count; row++)
					{
						if(m_spec.NumSelection.Selected(row))
						{
							// An item with ranking off still advances preOrder, so later items
							// keep their positions.
							if(!contents.IsRankingEnabled(row))
							{
								++preOrder;
								continue;
							}

							int barOrder = 0;
							int lineOrder = 0;

							for(int col = 0; col < cols.Count; col++)
							{
								if(!contents.IsRankingEnabled(row, col, colItemId))
								{
									if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									continue;
								}

								ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

								chartTextApp2.Visible = true;
								chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();
								chartTextApp2.ItemFormatString = rankings[row][col, colItemId].ToString() + "位";

								if(forBarLineChart.BarLineSpecs[col % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
								{
									chartTextApp2.Row = preOrder;
									chartTextApp2.Column = barOrder;

									chartTextColl1.Add(chartTextApp2);
									barOrder++;
								}
								else
								{
									chartTextApp2.Row = lineOrder;
									chartTextApp2.Column = preOrder;

									chartTextColl2.Add(chartTextApp2);
									lineOrder++;
								}

							}

							++preOrder;
						}
					}

				}
					break;

				// Switched form: the series are table columns, and the fixed item is a row, with
				// -1 mapped to the row count.
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
				{
					List<CNumDataItem> cols = contents.NumDataItems;
					List<CDataUnit> rows = contents.ColDataList;
					int rowItemId = m_spec.ItemSelection;

					if(-1 == rowItemId)
						rowItemId = contents.RowDataList.Count;

					int preOrder = 0;

					for(int col = 0; col < cols.Count; col++)
					{
						if(m_spec.NumSelection.Selected(col))
						{
							if(!contents.IsRankingEnabled(col))
							{
								++preOrder;
								continue;
							}

							int barOrder = 0;
							int lineOrder = 0;

							for(int row = 0; row < rows.Count; row++)
							{
								if(!contents.IsRankingEnabled(col, rowItemId, row))
								{
									if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
										barOrder++;
									else
										lineOrder++;

									continue;
								}

								ChartTextAppearance chartTextApp2 = new ChartTextAppearance();

								chartTextApp2.Visible = true;
								chartTextApp2.VerticalAlign = m_spec.GetValueTextPosition();
								chartTextApp2.ItemFormatString = rankings[col][rowItemId, row].ToString() + "位";

								if(forBarLineChart.BarLineSpecs[row % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
								{
									chartTextApp2.Row = preOrder;
									chartTextApp2.Column = barOrder;

									chartTextColl1.Add(chartTextApp2);
									barOrder++;
								}
								else
								{
									chartTextApp2.Row = lineOrder;
									chartTextApp2.Column = preOrder;

									chartTextColl2.Add(chartTextApp2);
									lineOrder++;
								}
							}
							++preOrder;
						}
					}
				}
					break;

				default:
					break;
			}
		}


		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			// Base processing runs first. The extra work is skipped while drawing is in progress,
			// when there is no chart, or before any layer exists.
			base.FillSceneGraph(sender, e);

			// チャート関係の処理を行っている途中はスキップする
			if(DrawProcessing)
				return;

			if(null == m_chart)
				return;

			if(m_chart.CompositeChart.ChartLayers.Count == 0)
				return;

			// Text primitives with no Path are collected from the sender's scene graph and
			// appended again at its end. They are collected first and added after the loop, so the
			// graph is not changed while it is being enumerated.
			List<Text> tmpTextArray = new List<Text>();

			if(sender is Infragistics.Win.UltraWinChart.UltraChart)
			{
				foreach(object tmpPrimitive in e.SceneGraph)
				{
					Text tmpText = tmpPrimitive as Text;

					if(null != tmpText && null == tmpText.Path)
						tmpTextArray.Add(tmpText);
				}
			}

			foreach(Text text in tmpTextArray)
			{
				e.SceneGraph.Add(text);
			}

			if((CChartSourceCross)m_source == null)
				return;

			// Draws the item axis, then the numeric axis, either at the top or in the standard
			// place depending on AxisVisibleTop.
			FillSceneGraphItemAxisXStd(sender, e);

			if(m_spec.NumAxis.AxisVisibleTop)
				FillSceneGraphNumAxisYStdTop(sender, e);
			else
				FillSceneGraphNumAxisYStd(sender, e);

			CSpecNumAxis na = m_spec.NumAxis;

			if(false == na.ShowTargetLine)
				return;

			// The target value is mapped through layer 0's Y axis, the bar axis. The line spans
			// the X axis from its minimum to its maximum mapped position, and its label shows the
			// value at the left end.
			double value = na.TargetValue;
			IAdvanceAxis iaaY = (m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["Y"] as IAdvanceAxis);
			IAdvanceAxis iaaX = (m_chart.CompositeChart.ChartLayers[0].ChartLayer.Grid["X"] as IAdvanceAxis);

			int y   = (int)(iaaY.Map(value));
			int xm  = (int)(iaaX.MapMinimum);
			int xmx = (int)(iaaX.MapMaximum);

			Line line = new Line(new Point(xm, y), new Point(xmx, y), na.TargetLine.LineAppearance.LineStyle);

			line.PE.Stroke = na.TargetLine.LineColor;
			line.PE.StrokeWidth = (int)na.TargetLine.LineAppearance.Thickness; // short と int

			e.SceneGraph.Add(line);

			Text targetValueText = new Text();
			targetValueText.SetTextString(value.ToString());
			// The label box is measured with Platform.GetLabelSizePixels, rounded up, and placed
			// with its bottom edge on the line.
			Size sz = Size.Ceiling(Platform.GetLabelSizePixels(targetValueText.GetTextString(), targetValueText.labelStyle));
			targetValueText.bounds = new Rectangle(xm, y - sz.Height, sz.Width, sz.Height);
			e.SceneGraph.Add(targetValueText);
		}

		protected void SetAxisExtent()
		{
			// A Graphics from this control is used for text measurement and is disposed at the
			// end.
			Graphics g = this.CreateGraphics();

			CChartSourceCross cSource = (CChartSourceCross)ChartSource;
			int maxAxisLength = 0;
			int maxAxisHeight = 0;
			int totalExtent = 0;

			// Item axis depth depends on label orientation. Vertical labels need the widest unit
			// name (columns unswitched, rows switched), custom angles take that width times |sin
			// angle| plus one character height, horizontal needs one character height, and
			// columnar uses the stacked height. Example: 30 degrees, widest name 120, character
			// height 16 give 60 + 16 = 76.
			switch(m_spec.ItemAxis.OrientationType)
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					if(!m_spec.RowColSwitched)
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
					else
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					double rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
					if(!m_spec.RowColSwitched)
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.Font);
					else
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.Font);
					maxAxisLength  = Math.Abs((int)(maxAxisLength * Math.Sin(rad)));
					maxAxisLength += (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					maxAxisLength = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;
					break;

                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:

					if(!m_spec.RowColSwitched)
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.Font);
					else
						maxAxisLength = (int)cSource.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.Font);
					
					break;
			}

			// Adds 10 pixels of padding; a visible axis adds its title height plus 17 more.
			// Example: 76 + 10 = 86, and if visible 86 + 16 + 17 = 119. The result is capped at
			// 500 and given to both X axes.
			maxAxisLength += 10;
			maxAxisHeight = (int)(g.MeasureString("高", m_spec.ItemAxis.Font)).Height;

			totalExtent = maxAxisLength;

			if(m_spec.ItemAxis.AxisVisible)
				totalExtent += maxAxisHeight + 12 + 5;

			if(totalExtent >= 500)
				totalExtent = 500;

			m_chart.CompositeChart.ChartAreas[0].Axes[0].Extent = totalExtent;
			m_chart.CompositeChart.ChartAreas[0].Axes[1].Extent = totalExtent;

			//NumAxisExtent

			double boundaryValueMin = 0.0;
			double boundaryValueMax = 0.0;
			// The numeric axis depth is based on the wider of the min and max strings, taken from
			// AxisRange when the range is automatic and from the spec otherwise.
			if(m_spec.NumAxis.AutoMinMaxRange)
			{
				boundaryValueMin = AxisRange.m_dMin;
				boundaryValueMax = AxisRange.m_dMax;
			}
			else
			{
				boundaryValueMin = m_spec.NumAxis.RangeMin;
				boundaryValueMax = m_spec.NumAxis.RangeMax;
			}

			int lengthOfBoundaryMin = (int)(g.MeasureString(boundaryValueMin.ToString(), m_spec.NumAxis.ScaleFont)).Width;
			int lengthOfBoundaryMax = (int)(g.MeasureString(boundaryValueMax.ToString(), m_spec.NumAxis.ScaleFont)).Width;

			// 数値ラベルの長さが軸の最大幅となるため、短い方は捨てる
			if(lengthOfBoundaryMin > lengthOfBoundaryMax)
				m_numAxisExtent = lengthOfBoundaryMin;
			else
				m_numAxisExtent = lengthOfBoundaryMax;

			// A unit label adds the width of one wide character when the numeric axis is visible
			// and not at the top, and comma formatting doubles the fixed 15-pixel padding to 30.
			// Example: label 40, unit 14, commas: 40 + 14 + 30 = 84. The result is capped at 500
			// and set on Axes[2], the bar Y axis.
			int magOfUnitLabel = 0;

			if(m_spec.IsVisibleNumericAxis() && !m_spec.IsVisibleNumericAxisTop())
				magOfUnitLabel = (int)(g.MeasureString("幅", m_spec.NumAxis.Font)).Width;

			int magOfComma = 1;

			if(m_spec.NumAxis.ScaleComma)
				magOfComma = 2;

			m_numAxisExtent += magOfUnitLabel + 15 * magOfComma;

			if(m_numAxisExtent >= 500)
				m_numAxisExtent = 500;

			m_chart.CompositeChart.ChartAreas[0].Axes[2].Extent = m_numAxisExtent;

			g.Dispose();
		}

		protected int NumAxisExtent
		{
			get
			{
				// Zero triggers SetAxisExtent on the first read. That method always adds at least
				// 15, so one call leaves a nonzero, cached width.
				if(0 == m_numAxisExtent)
					SetAxisExtent();

				return m_numAxisExtent;
			}
		}

		private int GetColorElementIndex(bool type, int order)
		{
			int cnt = 0;
			int cnt2 = 0;
			int count = m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Count();

			for(int index = 0; index < count; ++ index)
			{
				if(m_spec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[index % CChartConst.MAX_LEGEND_BAR_LINE_COUNT].IsBar)
				{
					if(type && cnt == order)
						return index;

					cnt ++;
				}
				else
				{
					if(!type && cnt2 == order)
						return index;

					cnt2 ++;
				}
			}
			return 0;
		}

		public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
		{
			// Base handling runs first. Nothing more is done while drawing is in progress or for
			// primitives with a negative Column.
			base.ChartDrawItem(sender, e);

			// チャート関係の処理を行っている途中はスキップする
			if(DrawProcessing)
				return;

			if(e.Primitive.Column < 0)
				return;

			byte transparentLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);

			if(e.Primitive is Box)
			{
				Box box = (Box)e.Primitive;

				return;
			}
			else if(e.Primitive is Polyline)
			{
				Polyline polyline = (Polyline)e.Primitive;
				return;
			}
		}
    
		public override void Scrolling(object sender, ChartScrollScaleEventArgs e)
		{
			base.Scrolling(sender, e);

			// チャート関係の処理を行っている途中はスキップする
			if(DrawProcessing)
				return;

			if(m_chart.CompositeChart.ChartLayers.Count == 0)
				return;

			// X-axis scrolls go to the X axes of layers 0 and 1. Any other axis number is applied
			// to the Y axes of those two layers.
			if(e.AxisNumber == AxisNumber.X_Axis)
			{
				m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scroll = e.NewValue;
				m_chart.CompositeChart.ChartLayers[1].AxisX.ScrollScale.Scroll = e.NewValue;
			}
			else
			{
				m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scroll = e.NewValue;
				m_chart.CompositeChart.ChartLayers[1].AxisY.ScrollScale.Scroll = e.NewValue;
			}
		}

		public override void Scaling(object sender, ChartScrollScaleEventArgs e)
		{
			base.Scaling(sender, e);

			// チャート関係の処理を行っている途中はスキップする
			if(DrawProcessing)
				return;

			if(m_chart.CompositeChart.ChartLayers.Count == 0)
				return;

			// Uses the same split as Scrolling, applied to the scale instead of the scroll
			// position.
			if(e.AxisNumber == AxisNumber.X_Axis)
			{
				m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scale = e.NewValue;
				m_chart.CompositeChart.ChartLayers[1].AxisX.ScrollScale.Scale = e.NewValue;
			}
			else
			{
				m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scale = e.NewValue;
				m_chart.CompositeChart.ChartLayers[1].AxisY.ScrollScale.Scale = e.NewValue;
			}
		}
	} 
}
